/*
 * An item for one installment-entry row, made with an empty field for each of its fifteen columns.
 * Writing any of those columns by name then finds a field, and InsertItem leaves out the ones
 * still null.
 */
using PROJETO.DataProviders;

namespace PROJETO.DataBase
{
    public class bradator_cafinpi_TB_LANCAMENTOItem : GeneralDataProviderItem
    {
        public bradator_cafinpi_TB_LANCAMENTOItem(string DataBaseName)
            : base("LAN_ID", "LAN_DESCRICAO", "LAN_DATA_VENCIMENTO", "LAN_TIPO", "CAT_ID", "CAT_NOME", "CON_ID", "CC_ID", "CG_ID",
                   "LAN_VALOR", "LAN_CORRENTISTA", "LAN_ROL_MEMBRO", "LAN_TIPO_OFERTANTE", "LAN_PARCELA", "LAN_QTD_PARCELAS")
        {
        }
    }
}
