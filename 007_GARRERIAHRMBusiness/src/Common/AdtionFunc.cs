using System;

namespace GARRERIA.HRMBusiness.Common
{
    /// <summary>The number steps BI_Data's headcount summaries are counted with.</summary>
    internal static class AdtionFunc
    {
        /// <summary>The value as a number; null, DBNull and empty text give 0.</summary>
        public static decimal StrToDecimal(object value)
        {
            return value == null || value == DBNull.Value || Convert.ToString(value).Trim() == string.Empty ? 0m : Convert.ToDecimal(value);
        }

        public static decimal Plus(decimal a, decimal b) { return a + b; }

        public static decimal Except(decimal a, decimal b) { return a - b; }
    }
}
