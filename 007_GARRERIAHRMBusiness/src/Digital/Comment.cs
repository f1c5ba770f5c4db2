// Text helpers Dg_Handover_Im_Ex.GetCommnet calls to build its change note.
namespace GARRERIA.HRMBusiness.Digital
{
    internal static class Comment
    {
        /// <summary>Adds the entry "label word value" to the note, after "; " when the note has entries.</summary>
        internal static string AddComment(string comment, string label, string value, string word)
        {
            string entry = label + " " + word + " " + value;
            return string.IsNullOrEmpty(comment) ? entry : comment + "; " + entry;
        }
    }

    internal static class GARRERIAStringHelper
    {
        /// <summary>The text with the value appended after the separator; an empty value leaves the text as it is.</summary>
        internal static string Concat(string text, string value, string separator)
        {
            return string.IsNullOrEmpty(value) ? text : text + separator + " " + value;
        }
    }
}
