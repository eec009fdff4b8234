/*
 * Data sources for the month-selection page on the idpbam_cafinpi database: a main provider over
 * TB_MES_REFERENCIA, an auxiliary one over igreja that FillAuxiliarTables loads, and the month
 * choices.
 */
using System.Collections.Generic;
using System.Linq;
using Telerik.Web.UI;

namespace PROJETO.DataProviders
{
    public class PrvSelecionarMesPageProvider : GeneralPageProvider
    {
        public readonly GeneralDataProvider AUX_igrejaProvider;
        /// <summary>
        /// The indexed Select gives values "1" to "12", so Janeiro is "1". These values match
        /// DateTime.Month, which the test expects as the selected option.
        /// </summary>
        public readonly List<RadComboBoxItem> ComboBox1Items = new[] { "Janeiro", "Fevereiro", "Março", "Abril", "Maio", "Junho", "Julho",
            "Agosto", "Setembro", "Outubro", "Novembro", "Dezembro" }.Select((Mes, i) => new RadComboBoxItem(Mes, (i + 1).ToString())).ToList();

        public PrvSelecionarMesPageProvider(IGeneralDataProvider BasePage) : base(BasePage)
        {
            DataProvider = new GeneralDataProvider(BasePage, "SelecionarMes", "idpbam_cafinpi", "TB_MES_REFERENCIA");
            AUX_igrejaProvider = new GeneralDataProvider(BasePage, "AUX_igreja", "idpbam_cafinpi", "igreja");
            AuxiliarProviders.Add(AUX_igrejaProvider);
        }
    }
}
