// Text helpers that the HR classes call as StringTools.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static partial class StringTools
    {
        /// <summary>The list with one more item, after the separator when the list is not empty.</summary>
        public static string StrAdd(string list, string item, string separator) { return string.IsNullOrEmpty(list) ? item : list + separator + item; }

        /// <summary>The range written as from, the word between, to.</summary>
        public static string ConvertDateRangeToVN(string from, string between, string to) { return from + between + to; }
    }
}
