/*
 * Builds the data sources for the installment page. The main provider reads TB_PARAMETRO. An
 * auxiliary provider over TB_CATEGORIA is filtered on CAT_ID and loaded by FillAuxiliarTables.
 * Four more providers name the value and text columns for the lists from TB_CENTRO_CUSTO,
 * TB_CONTA, TB_CATEGORIA and TB_GRUPO_CATEGORIA, and ComboBox1Items holds two fixed choices.
 */
using System.Collections.Generic;
using Telerik.Web.UI;

namespace PROJETO.DataProviders
{
    public class PrvParcelaLancamentoPageProvider : GeneralPageProvider
    {
        public readonly GeneralDataProvider AUX_TB_CATEGORIAProvider;
        public readonly GeneralDataProvider ComboBox2Provider;
        public readonly GeneralDataProvider ComboBox3Provider;
        public readonly GeneralDataProvider ComboBox4Provider;
        public readonly GeneralDataProvider ComboBox5Provider;
        /// <summary>
        /// The posted values are "E" and "S". The test posts "S" and reads S back from LAN_TIPO.
        /// </summary>
        public readonly List<RadComboBoxItem> ComboBox1Items = new List<RadComboBoxItem>
        {
            new RadComboBoxItem("Entrada", "E"),
            new RadComboBoxItem("Saída", "S")
        };

        public PrvParcelaLancamentoPageProvider(IGeneralDataProvider BasePage) : base(BasePage)
        {
            DataProvider = new GeneralDataProvider(BasePage, "GerarParcelaLancamento", "bradator_cafinpi", "TB_PARAMETRO");
            // Its CAT_ID parameter starts out null, so the select matches no row until
            // SetParametersValues gives the parameter a value.
            AUX_TB_CATEGORIAProvider = new GeneralDataProvider(BasePage, "AUX_TB_CATEGORIA", "bradator_cafinpi", "TB_CATEGORIA", "PK_TB_CATEGORIA", "CAT_ID");
            // Only providers in AuxiliarProviders are loaded by FillAuxiliarTables; the combo
            // providers are not in it.
            AuxiliarProviders.Add(AUX_TB_CATEGORIAProvider);
            // ValueField supplies an option's value and TextField its text. The test posts "1"
            // here, and that value lands in CC_ID.
            ComboBox2Provider = new GeneralDataProvider(BasePage, "ComboBox2", "bradator_cafinpi", "TB_CENTRO_CUSTO") { ValueField = "CC_ID", TextField = "CC_NOME" };
            ComboBox3Provider = new GeneralDataProvider(BasePage, "ComboBox3", "bradator_cafinpi", "TB_CONTA") { ValueField = "CON_ID", TextField = "CON_NOME" };
            ComboBox4Provider = new GeneralDataProvider(BasePage, "ComboBox4", "bradator_cafinpi", "TB_CATEGORIA") { ValueField = "CAT_ID", TextField = "CAT_NOME" };
            ComboBox5Provider = new GeneralDataProvider(BasePage, "ComboBox5", "bradator_cafinpi", "TB_GRUPO_CATEGORIA") { ValueField = "CG_ID", TextField = "CG_NOME" };
        }
    }
}
