using System;

namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// The comparison and conversion steps and the names the sabbatical, group-salary and import
    /// classes read as Globals.X.
    /// </summary>
    internal static class Globals
    {
        public const string ORGANIZATION_ID = "ORGANIZATION_ID";
        internal static class Variables
        {
            public const string STR_CARD_NO = "STR_CARD_NO";
            public const string STR_EMPLOYEE_TYPE_DEFAULT = "STR_EMPLOYEE_TYPE_DEFAULT";
            public const string STR_MARK_EACH_OF = "STR_MARK_EACH_OF";
            public const string STR_NEW = "STR_NEW";
        }
        public const string cEmployee_Id_Check = "cEmployee_Id_Check";
        public const string cnameTableQuery = "";

        public static bool AreEqual(string a, string b)
        {
            return string.Equals(a, b);
        }

        internal static class ObjectCheck
        {
            public static bool CheckEquals(object a, object b)
            {
                return string.Equals(Convert.ToString(a), Convert.ToString(b));
            }

            public static bool IsGreaterThanEquals(decimal a, decimal b)
            {
                return a >= b;
            }
        }

        internal static class ObjectConverter
        {
            public static decimal ConvertToDecimal(object value)
            {
                return value == null || value == DBNull.Value || Convert.ToString(value) == string.Empty ? 0m : Convert.ToDecimal(value);
            }

            public static string ConvertToString(object value)
            {
                return value == null || value == DBNull.Value ? string.Empty : Convert.ToString(value);
            }
        }
    }
}
