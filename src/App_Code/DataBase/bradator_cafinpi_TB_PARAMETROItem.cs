/*
 * An item for one parameter row, made with an empty field for each of its eight columns, so that
 * reading or writing those names by indexer never misses.
 */
using PROJETO.DataProviders;

namespace PROJETO.DataBase
{
    public class bradator_cafinpi_TB_PARAMETROItem : GeneralDataProviderItem
    {
        public bradator_cafinpi_TB_PARAMETROItem(string DataBaseName)
            : base("PAR_ID", "PAR_CAT_TRANSF", "CC_SAIDA_CONTRIBUICAOMM", "PAR_CENTROCUSTO", "PERC_REPASSE_AM",
                   "PERC_REPASSE_NACIONAL", "CAT_MISSOES_AM", "CAT_MISSOES_NACIONAL")
        {
        }
    }
}
