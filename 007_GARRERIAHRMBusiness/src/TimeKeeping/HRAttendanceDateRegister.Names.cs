// Names that Hr_Time_Work_V4.GetUsp_CalculateHrTimeWorkV4.cs read as HRAttendanceDateRegister.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class HRAttendanceDateRegister
    {
        public const string ATTENDANCEDATEREGISTERID_FIELD = "ATTENDANCEDATEREGISTERID_FIELD";
    }
}
