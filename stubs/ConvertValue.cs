// Stand-in for the scale maker's Kcms.Class.ConvertValue: text with a decimal comma, as in pt-BR.
using System.Globalization;

namespace Kcms.Class
{
    public static class ConvertValue
    {
        public static decimal ToDecimal(string valor)
        {
            NumberFormatInfo formato = new NumberFormatInfo { NumberDecimalSeparator = ",", NumberGroupSeparator = "." };
            decimal.TryParse(valor, NumberStyles.Number, formato, out decimal resultado);
            return resultado;
        }
    }
}
