// Names that Hr_Employee_Leave_About_New.LoadDataByOrg.cs reads as EproVariable.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class EproVariable
    {
        public const string SHOW_USER_NAME = "SHOW_USER_NAME";
        public const string sync_both_hr_mss = "sync_both_hr_mss";
    }
}
