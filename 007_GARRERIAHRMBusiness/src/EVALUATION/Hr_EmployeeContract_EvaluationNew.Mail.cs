// Steps Hr_EmployeeContract_EvaluationNew.SendMailSync.cs calls when it sends its mails: Hr_CommonFunction.StringCompareNotNull,
// StaticMain.ConvertDataTable (the recipient list a row carries as JSON) and Sys_Language.GetLanguageText.
using System.Data;

namespace GARRERIA.HRMBusiness.EVALUATION
{
    internal static class Hr_CommonFunction
    {
        /// <summary>True when the first text is set and equals the second.</summary>
        internal static bool StringCompareNotNull(string first, string second)
        {
            return first != null && string.Equals(first, second);
        }
    }

    internal static class StaticMain
    {
        /// <summary>The table a row carries as JSON text; an empty table for an empty text.</summary>
        internal static DataTable ConvertDataTable(string json)
        {
            if (string.IsNullOrEmpty(json))
                return new DataTable();
            return Newtonsoft.Json.JsonConvert.DeserializeObject<DataTable>(json);
        }
    }

    internal static class Sys_Language
    {
        /// <summary>The text of the language key (the texts are not in the tree: the key is its id).</summary>
        internal static string GetLanguageText(string key, string variant)
        {
            return key;
        }
    }
}
