namespace PROJETO.DataProviders
{
    // What a provider asks of the page that owns it.
    public interface IGeneralDataProvider
    {
        void SetParametersValues(GeneralDataProvider Provider);
        /// <summary>
        /// Processo_GerarProcessProvider asks for one item per installment it inserts.
        /// </summary>
        GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider);
    }
}
