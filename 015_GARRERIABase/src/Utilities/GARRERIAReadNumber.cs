using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace GARRERIA.Base.Utilities
{
    /// <summary>
    /// Amounts and quantities in Vietnamese words, for the "in words" lines of vouchers
    /// ("Một triệu hai trăm nghìn đồng").
    /// </summary>
    public class GARRERIAReadNumberVN
    {
        private static readonly string[] Digits = { "không", "một", "hai", "ba", "bốn", "năm", "sáu", "bảy", "tám", "chín" };
        private static readonly string[] Groups = { "", " nghìn", " triệu", " tỷ" };

        /// <summary>An amount in words with its currency: VND reads "đồng", other currencies their id.</summary>
        public string DocRenbevan(object amount, string currencyId, int decimals)
        {
            string name = (currencyId ?? string.Empty).Trim().ToUpper();
            return DocRenbevan(amount, currencyId, name == "VND" || name == string.Empty ? "đồng" : currencyId, decimals);
        }

        /// <summary>An amount in words followed by currencyName, with up to decimals decimals.</summary>
        public string DocRenbevan(object amount, string currencyId, string currencyName, int decimals)
        {
            string words = ReadDecimal(Functions.ConvertTodecimal(amount), decimals);
            return Capitalize(words + " " + currencyName).Trim();
        }

        /// <summary>A quantity in words, with up to decimals decimals.</summary>
        public string DocSoLuong(object quantity, int decimals)
        {
            return Capitalize(ReadDecimal(Functions.ConvertTodecimal(quantity), decimals));
        }

        private static string Capitalize(string text)
        {
            text = text.Trim();
            return text.Length == 0 ? text : char.ToUpper(text[0]) + text.Substring(1);
        }

        private static string ReadDecimal(decimal value, int decimals)
        {
            bool negative = value < 0;
            value = Math.Round(Math.Abs(value), Math.Max(decimals, 0), MidpointRounding.AwayFromZero);
            decimal whole = decimal.Truncate(value);
            string words = ReadWhole(whole);
            string fraction = (value - whole).ToString(CultureInfo.InvariantCulture).TrimStart('0').TrimStart('.').TrimEnd('0');
            if (fraction.Length > 0)
                words += " phẩy " + ReadWhole(decimal.Parse(fraction, CultureInfo.InvariantCulture));
            return (negative ? "âm " : "") + words;
        }

        /// <summary>A whole number in words, read in groups of three digits.</summary>
        private static string ReadWhole(decimal number)
        {
            if (number == 0)
                return Digits[0];
            StringBuilder sb = new StringBuilder();
            string digits = number.ToString("0", CultureInfo.InvariantCulture);
            int groupCount = (digits.Length + 2) / 3;
            digits = digits.PadLeft(groupCount * 3, '0');
            for (int g = 0; g < groupCount; g++)
            {
                int groupValue = int.Parse(digits.Substring(g * 3, 3));
                int level = groupCount - 1 - g;
                if (groupValue == 0)
                {
                    // Whole billions still say "tỷ" so that "nghìn tỷ" reads right.
                    if (level % 3 == 0 && level > 0 && sb.Length > 0 && !sb.ToString().EndsWith(" tỷ"))
                        sb.Append(" tỷ");
                    continue;
                }
                bool full = sb.Length > 0;
                sb.Append(" ").Append(ReadGroup(groupValue, full));
                sb.Append(level % 3 == 0 && level > 0 ? " tỷ" : Groups[level % 3]);
            }
            return sb.ToString().Trim();
        }

        /// <summary>Three digits in words; full says "không trăm" / "linh" for the inner groups.</summary>
        private static string ReadGroup(int value, bool full)
        {
            int hundreds = value / 100, tens = value / 10 % 10, units = value % 10;
            StringBuilder sb = new StringBuilder();
            if (hundreds > 0 || full)
                sb.Append(Digits[hundreds]).Append(" trăm");
            if (tens == 0)
            {
                if (units > 0 && sb.Length > 0)
                    sb.Append(" linh");
            }
            else if (tens == 1)
                sb.Append(" mười");
            else
                sb.Append(" ").Append(Digits[tens]).Append(" mươi");
            if (units == 1 && tens > 1)
                sb.Append(" mốt");
            else if (units == 5 && tens > 0)
                sb.Append(" lăm");
            else if (units > 0)
                sb.Append(" ").Append(Digits[units]);
            return sb.ToString().Trim();
        }
    }

    /// <summary>Amounts in English words ("One thousand two hundred Vietnam Dong").</summary>
    public class GARRERIAReadNumberEN
    {
        private static readonly string[] Ones = { "zero", "one", "two", "three", "four", "five", "six", "seven", "eight", "nine", "ten",
            "eleven", "twelve", "thirteen", "fourteen", "fifteen", "sixteen", "seventeen", "eighteen", "nineteen" };
        private static readonly string[] Tens = { "", "", "twenty", "thirty", "forty", "fifty", "sixty", "seventy", "eighty", "ninety" };
        private static readonly string[] Scales = { "", " thousand", " million", " billion", " trillion" };

        /// <summary>A whole number in English words.</summary>
        public static string NumberToWords2(long number)
        {
            if (number == 0)
                return Ones[0];
            if (number < 0)
                return "minus " + NumberToWords2(-number);
            StringBuilder sb = new StringBuilder();
            int scale = 0;
            while (number > 0)
            {
                int group = (int)(number % 1000);
                if (group > 0)
                    sb.Insert(0, " " + ReadGroup(group) + Scales[scale]);
                number /= 1000;
                scale++;
            }
            return sb.ToString().Trim();
        }

        private static string ReadGroup(int value)
        {
            StringBuilder sb = new StringBuilder();
            if (value >= 100)
            {
                sb.Append(Ones[value / 100]).Append(" hundred");
                value %= 100;
                if (value > 0)
                    sb.Append(" ");
            }
            if (value >= 20)
            {
                sb.Append(Tens[value / 10]);
                if (value % 10 > 0)
                    sb.Append("-").Append(Ones[value % 10]);
            }
            else if (value > 0)
                sb.Append(Ones[value]);
            return sb.ToString();
        }

        private static string Capitalize(string text)
        {
            text = text.Trim();
            return text.Length == 0 ? text : char.ToUpper(text[0]) + text.Substring(1);
        }

        /// <summary>
        /// A number given as text in words; with isCurrency the cents are read as "and ... cents"
        /// and the currency follows.
        /// </summary>
        public static string NumberchangeToWords(string number, bool isCurrency, string currency)
        {
            decimal amount = decimal.Parse(number.Trim(), NumberStyles.Any, CultureInfo.InvariantCulture);
            decimal whole = decimal.Truncate(Math.Abs(amount));
            string words = (amount < 0 ? "minus " : "") + NumberToWords2((long)whole);
            int cents = (int)Math.Round((Math.Abs(amount) - whole) * 100, MidpointRounding.AwayFromZero);
            if (isCurrency)
            {
                if (!string.IsNullOrEmpty(currency))
                    words += " " + currency;
                if (cents > 0)
                    words += " and " + NumberToWords2(cents) + " cents";
            }
            else if (cents > 0)
                words += " point " + NumberToWords2(cents);
            return Capitalize(words);
        }

        /// <summary>
        /// Text holding a number followed by its currency (" 1200  Vietnam Dong"): the number in
        /// words followed by the rest of the text.
        /// </summary>
        public static string changeCurrencyToWords(string text)
        {
            Match m = Regex.Match(text ?? string.Empty, @"-?\d+(\.\d+)?");
            if (!m.Success)
                return text;
            string rest = (text.Substring(0, m.Index) + " " + text.Substring(m.Index + m.Length)).Trim();
            rest = Regex.Replace(rest, @"\s+", " ");
            return NumberchangeToWords(m.Value, true, rest);
        }
    }

    /// <summary>Amounts in English words with their currency, for the "_EN" voucher lines.</summary>
    public static class GARRERIAReadNumber
    {
        public static string changeCurrencyToWords(double amount, string currency)
        {
            string name = (currency ?? string.Empty).Trim().ToUpper() == "VND" ? "Vietnam Dong" : currency;
            return GARRERIAReadNumberEN.NumberchangeToWords(((decimal)amount).ToString(CultureInfo.InvariantCulture), true, name);
        }
    }
}
