// Names that Hr_Time_Work_V4.CalcDayMinus.cs read as tbHRS_HR_EMP_PROFILE.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class tbHRS_HR_EMP_PROFILE
    {
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
    }
}
