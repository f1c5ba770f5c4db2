// Config.GARRERIAConfig.GetIniGARRERIAConfigDecimal, which Pr_Sa_Qty_Plan.cs reads a numeric setting with.
using System;
using System.Configuration;
using System.Globalization;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class Config
    {
        internal static class GARRERIAConfig
        {
            /// <summary>The appSettings value of key as a number; 0 when it is missing or no number.</summary>
            internal static decimal GetIniGARRERIAConfigDecimal(string key)
            {
                decimal configValue;
                return decimal.TryParse(ConfigurationManager.AppSettings[key], NumberStyles.Number, CultureInfo.InvariantCulture, out configValue) ? configValue : 0m;
            }
        }
    }
}
