// Names that Hr_Time_Work_V4.GetUsp_CalculateHrTimeWorkV4.cs, HR_Plan_Overtime_New_Tmp.cs, Hr_Shift_Slot_Config.cs read as Lib.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Lib
    {
        /// <summary>True when the value is empty or equals the given empty value.</summary>
        public static bool IsEmptyData(string value, string emptyValue)
        {
            return string.IsNullOrEmpty(value) || value == emptyValue;
        }

        /// <summary>The parts of a comma separated text.</summary>
        public static string[] SplitComma(string text)
        {
            return text.Split(',');
        }

        public static class Constant
        {
            public const string WorkTypeID_Work = "WorkTypeID_Work";
        }
    }
}
