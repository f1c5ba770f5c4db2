// Names that Hr_Employee_Leave_About_Web.LoadDataByID.cs reads as SQLCommon.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class SQLCommon
    {
        public const string PARAM_USERID = "PARAM_USERID";
    }
}
