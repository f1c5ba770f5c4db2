// Names that Dm_Timesheet_Year_Sabbatical.UpdateListEm.cs reads as HrConstant.COLUMN.X and HrConstant.TABLE.X; each is the name it stands for.
namespace GARRERIA.IIBusiness.HR
{
    internal static class HrConstant
    {
        internal static class COLUMN
        {
            internal const string ADDRESS = "ADDRESS";
            internal const string COMEBACK_EMPLOYEE_DATE = "COMEBACK_EMPLOYEE_DATE";
            internal const string ComeBackExpired = "ComeBackExpired";
            internal const string EMPLOYEE_CODE = "EMPLOYEE_CODE";
            internal const string EMPLOYEE_CYCLE = "EMPLOYEE_CYCLE";
            internal const string EMPLOYEE_ID = "EMPLOYEE_ID";
            internal const string EMPLOYEE_STATUS = "EMPLOYEE_STATUS";
            internal const string EMPLOYEE_STATUS_ACCEPT = "EMPLOYEE_STATUS_ACCEPT";
            internal const string FIRST_NAME = "FIRST_NAME";
            internal const string FROM = "FROM";
            internal const string HIRE_DATE = "HIRE_DATE";
            internal const string HOME_NO = "HOME_NO";
            internal const string IsOrganizationUnit = "IsOrganizationUnit";
            internal const string LAST_NAME = "LAST_NAME";
            internal const string ON_MY_DAY = "ON_MY_DAY";
            internal const string OrgUnitCode = "OrgUnitCode";
            internal const string OrgUnitID = "OrgUnitID";
            internal const string OrgUnitName = "OrgUnitName";
            internal const string SABBATICAL_FROM_DATE = "SABBATICAL_FROM_DATE";
            internal const string SABBATICAL_TO_DATE = "SABBATICAL_TO_DATE";
            internal const string TO = "TO";
            internal const string VILLAGE = "VILLAGE";
            internal const string WORK_STATUS = "WORK_STATUS";
            internal const string YearOfService = "YearOfService";
        }
        internal static class TABLE
        {
            internal const string LIST_EM_2 = "LIST_EM_2";
        }
    }
}
