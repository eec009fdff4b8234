/*
 * A row held as a map from names to fields. The constructor makes an empty field for each name
 * given, and the indexer throws KeyNotFoundException for any other name, so a column that is
 * written by name must be declared up front.
 */
using System.Collections.Generic;

namespace PROJETO.DataProviders
{
    // One row: its fields by column name.
    public class GeneralDataProviderItem
    {
        public readonly Dictionary<string, GeneralDataField> Fields = new Dictionary<string, GeneralDataField>();
        public readonly GeneralErrors Errors = new GeneralErrors();

        public GeneralDataProviderItem(params string[] Campos)
        {
            foreach (string Campo in Campos)
                Fields[Campo] = new GeneralDataField();
        }

        public GeneralDataField this[string Campo]
        {
            get { return Fields[Campo]; }
        }
    }
}
