/*
 * Writes the installment rows for one entry. ExecutePreDefinedProcess reads the first due date and
 * the count from AliasVariables. For each installment it asks the page for a new item, copies
 * twelve alias values into their columns, sets the due date and the installment number, and
 * inserts the row. AliasVariables must be assigned before the call and must hold
 * ParamDataPrimeiroVenc and every alias in Campos.
 */
using System;
using System.Collections.Generic;

namespace PROJETO.DataProviders
{
    // The "Gerar" process: one TB_LANCAMENTO row per installment, each due a month after the one before.
    public class Processo_GerarProcessProvider
    {
        /// <summary>
        /// A missing key throws KeyNotFoundException; no default value is taken.
        /// </summary>
        public Dictionary<string, object> AliasVariables;
        private readonly IGeneralDataProvider BasePage;
        private readonly GeneralDataProvider AUX_TB_LANCAMENTOProvider;

        // Each column and the alias variable it is written from.
        private static readonly string[,] Campos =
        {
            { "LAN_DESCRICAO", "ParamDescrica" }, { "LAN_TIPO", "ParamTipo" }, { "CAT_ID", "ParamCategoria" },
            { "CAT_NOME", "ParamCatNome" }, { "CON_ID", "ParamConta" }, { "CC_ID", "ParamCC" }, { "CG_ID", "ParamCG_ID" },
            { "LAN_VALOR", "ParamValor" }, { "LAN_CORRENTISTA", "ParamCorrentista" }, { "LAN_ROL_MEMBRO", "ParamRolMembro" },
            { "LAN_TIPO_OFERTANTE", "ParamTipoOFertante" }, { "LAN_QTD_PARCELAS", "ParamQuantidade" }
        };

        public Processo_GerarProcessProvider(IGeneralDataProvider BasePage)
        {
            this.BasePage = BasePage;
            AUX_TB_LANCAMENTOProvider = new GeneralDataProvider(BasePage, "AUX_TB_LANCAMENTO", "bradator_cafinpi", "TB_LANCAMENTO");
        }

        public void ExecutePreDefinedProcess()
        {
            // A null date throws InvalidOperationException here, before any row is inserted.
            DateTime PrimeiroVencimento = ((DateTime?)AliasVariables["ParamDataPrimeiroVenc"]).Value;
            // Convert.ToInt32 turns "3" into 3 and null into 0. A count of zero or less writes
            // nothing.
            int Quantidade = Convert.ToInt32(AliasVariables["ParamQuantidade"]);
            for (int Parcela = 1; Parcela <= Quantidade; Parcela++)
            {
                GeneralDataProviderItem Item = BasePage.GetDataProviderItem(AUX_TB_LANCAMENTOProvider);
                for (int i = 0; i < Campos.GetLength(0); i++)
                    Item[Campos[i, 0]].SetValue(AliasVariables[Campos[i, 1]]);
                // Each date is taken from the first one, not from the previous date. From
                // 2027-01-31, AddMonths clamps the second date to 2027-02-28 and still gives
                // 2027-03-31 for the third.
                Item["LAN_DATA_VENCIMENTO"].SetValue(PrimeiroVencimento.AddMonths(Parcela - 1));
                Item["LAN_PARCELA"].SetValue(Parcela);
                AUX_TB_LANCAMENTOProvider.InsertItem(Item);
            }
        }
    }
}
