// Text, number and date steps that the PR_ITEM classes call as QueryOperation.X (Pr_Item_First_Line.cs),
// StringHandle.X (Pr_Item_Criteria.cs), StringUtilities.X and NumberUtilities.X (PR_ITEM_PRICE_STEP.cs),
// KeyCode.X (Pr_Bonus_Rate.cs), DataBaseUtil.X, DataManipulationUtil.X and ResourceUtil.X (Dm_Pr_Project.cs)
// and GARRERIAStringUtils.X (Pr_Employees_Group_Sap.cs).
using System;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static class QueryOperation
    {
        internal static string Format(string format, params object[] args)
        {
            return string.Format(format, args);
        }

        /// <summary>The parts of the statement joined with a space.</summary>
        internal static string Format(string[] parts)
        {
            return string.Join(" ", parts);
        }
    }

    internal static class StringHandle
    {
        internal static string Join(string[] parts)
        {
            return string.Concat(parts);
        }

        internal static bool IsEquals(string first, string second)
        {
            return string.Equals(first, second);
        }
    }

    internal static class StringUtilities
    {
        internal static bool IsEquals(string first, string second)
        {
            return string.Equals(first, second);
        }
    }

    internal static class NumberUtilities
    {
        /// <summary>The part of amount that percent per cent makes.</summary>
        internal static decimal PercentDecrements(decimal percent, decimal amount)
        {
            return amount * percent / 100m;
        }

        internal static decimal AddTwoAmount(decimal first, decimal second)
        {
            return first + second;
        }
    }

    internal static class KeyCode
    {
        /// <summary>Whether the comma or semicolon separated list holds the code.</summary>
        internal static bool Contains(string list, string code)
        {
            if (list == null || code == null)
                return false;
            foreach (string item in list.Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (string.Equals(item.Trim(), code.Trim(), StringComparison.OrdinalIgnoreCase))
                    return true;
            }
            return false;
        }
    }

    internal static class DataBaseUtil
    {
        /// <summary>The text trimmed; the default when it is null.</summary>
        internal static string Trim(string value, string defaultValue)
        {
            return value == null ? defaultValue : value.Trim();
        }
    }

    internal static class DataManipulationUtil
    {
        internal static bool isGreaterDate(DateTime first, DateTime second)
        {
            return first > second;
        }
    }

    internal static class ResourceUtil
    {
        /// <summary>The message id GARRERIAException takes for the message key.</summary>
        internal static string getResMsg(string key)
        {
            return key;
        }
    }

    internal static class GARRERIAStringUtils
    {
        /// <summary>The statement text without surrounding white space.</summary>
        internal static string FormatString(string sql)
        {
            return sql.Trim();
        }
    }
}
