// Dm_Time_Device.cs joins the finger templates it reads from a terminal with
// StringManager.StringManager.ObjectToString.
namespace GARRERIA.HRMBusiness.TimeKeeping.StringManager
{
    internal static class StringManager
    {
        /// <summary>The text with the item added after the separator (the item alone when the text is empty).</summary>
        public static string ObjectToString(string text, string item, string separator)
        {
            return string.IsNullOrEmpty(text) ? item : text + separator + item;
        }
    }
}
