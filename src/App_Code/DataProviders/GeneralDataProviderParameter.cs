/*
 * One filter value of a provider, which stays null until a page sets it.
 */
namespace PROJETO.DataProviders
{
    public class GeneralDataProviderParameter
    {
        public readonly GeneralDataField Parameter = new GeneralDataField();
    }
}
