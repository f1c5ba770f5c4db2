// Names that Hr_Time_Work_V4_Tmp.GetUsp_CalculateHrTimeWorkV4.cs read as Data.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Data
    {
        public const string TN_Hr_Exception_Employee = "TN_Hr_Exception_Employee";
        public const string TN_Hr_Hour_Time_Work_System_View = "TN_Hr_Hour_Time_Work_System_View";
        public const string TN_Hr_Reason = "TN_Hr_Reason";
    }
}
