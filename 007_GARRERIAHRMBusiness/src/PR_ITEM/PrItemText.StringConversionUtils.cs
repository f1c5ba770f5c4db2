// Steps that Pr_Sa_Qty_Year.cs calls as StringUtil.X, Pr_Item_Plan_Organization.cs as UI_Function.X and
// Pr_Sa_Qty_Year_Detail.cs as GARRERIA.Tools.CTypeService. and GARRERIA.Tools.Conversion.
using System;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static class StringUtil
    {
        internal static string AppendString(params string[] parts)
        {
            return string.Concat(parts);
        }

        internal static bool AreStringsEqual(string first, string second)
        {
            return string.Equals(first, second);
        }
    }

    internal static class UI_Function
    {
        internal static DateTime ToDateTime(object value)
        {
            return Convert.ToDateTime(value);
        }
    }
}

namespace GARRERIA.Tools
{
    internal sealed class CTypeService
    {
        static readonly CTypeService instance = new CTypeService();

        internal static CTypeService GetInstance()
        {
            return instance;
        }

        /// <summary>Whether value is missing: null, DBNull, or the text that stands for none.</summary>
        internal bool IsNull(object value, string noneValue)
        {
            return value == null || value == DBNull.Value || string.Equals(Convert.ToString(value), noneValue);
        }
    }

    internal static class Conversion
    {
        /// <summary>The value as text (Pr_Sa_Qty_Year_Detail.cs extends its statement name with it).</summary>
        internal static string cStr(object value)
        {
            return Convert.ToString(value);
        }
    }
}
