// Names that HR_TIME_WORK_V4_TMP.UpdateTimeWorkEmployee.cs read as Hr_Workday_Information.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Workday_Information
    {
        public const string Hr_Workday_Type = "Hr_Workday_Type";
    }
}
