/*
 * Holds one column value as an object. GetFormattedValue writes it in the current culture, so
 * under pt-BR 150.5 gives "150,5", and null gives an empty string.
 */
using System;
using System.Globalization;

namespace PROJETO.DataProviders
{
    public class GeneralDataField
    {
        private object Value;

        public object GetValue()
        {
            return Value;
        }

        public string GetFormattedValue()
        {
            return Convert.ToString(Value, CultureInfo.CurrentCulture);
        }

        public void SetValue(object Value)
        {
            this.Value = Value;
        }
    }
}
