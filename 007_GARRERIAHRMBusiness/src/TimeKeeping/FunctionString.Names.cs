// Names that Hr_Time_Work_V4.ServiceCalculateTimeWork.cs read as FunctionString.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class FunctionString
    {
        public const string NVarchar = "NVarchar";

        /// <summary>The text as a quoted SQL literal ('2024-01-31'); quotes inside are doubled.</summary>
        public static string CreateSqlValue(string value)
        {
            return "'" + (value ?? string.Empty).Replace("'", "''") + "'";
        }
    }
}
