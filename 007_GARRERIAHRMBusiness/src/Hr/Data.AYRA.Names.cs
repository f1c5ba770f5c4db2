// Names that Dm_Timesheet_Year_Sabbatical_Tmp.cs reads as GARRERIA.Base.Data.AYRA.X.
namespace GARRERIA.Base.Data
{
    internal static class AYRA
    {
        internal static class FieldNames
        {
            public const string CONTRACTDATEBEGIN = "CONTRACTDATEBEGIN";
            public const string CREATEDBY = "CREATEDBY";
            public const string CREATEDDATE = "CREATEDDATE";
            public const string EMPLOYEEID = "EMPLOYEEID";
            public const string EMPLOYEEORGREF = "EMPLOYEEORGREF";
            public const string ENDDATE = "ENDDATE";
            public const string FULLNAME = "FULLNAME";
            public const string GROUPNAME = "GROUPNAME";
            public const string JOBPOSITIONNAME = "JOBPOSITIONNAME";
            public const string ORGANIZATIONID = "ORGANIZATIONID";
            public const string ORGANIZATIONNAME = "ORGANIZATIONNAME";
            public const string PROBATIONENDDATE = "PROBATIONENDDATE";
            public const string RECORDSTATUS = "RECORDSTATUS";
            public const string SBF_1COMPANY = "SBF_1COMPANY";
            public const string SBF_6COMPANY = "SBF_6COMPANY";
            public const string SBF_CASH_YEAR = "SBF_CASH_YEAR";
            public const string SBF_COMPANY_YEAR = "SBF_COMPANY_YEAR";
            public const string SBF_DATE_YEAR = "SBF_DATE_YEAR";
            public const string SB_BASIS_DAY = "SB_BASIS_DAY";
            public const string SB_BASIS_REMAINDER = "SB_BASIS_REMAINDER";
            public const string SB_NONAPPLICABLE = "SB_NONAPPLICABLE";
            public const string STARTDATE = "STARTDATE";
            public const string STATUS = "STATUS";
        }
        internal static class ParameterNames
        {
            public const string DATEVIEW = "DATEVIEW";
            public const string ERRORCODE = "ERRORCODE";
            public const string ISCALCALL = "ISCALCALL";
            public const string ISLOADEMPTY = "ISLOADEMPTY";
            public const string LISTEMPLOYEEID = "LISTEMPLOYEEID";
            public const string TIMEWORKTYPEID = "TIMEWORKTYPEID";
            public const string USERID = "USERID";
            public const string USERORGID = "USERORGID";
        }
        internal static class StoredProcedureNames
        {
            public const string P_HRM_INS_USP_LOADTIMESHEETSABHISTORY = "P_HRM_INS_USP_LOADTIMESHEETSABHISTORY";
            public const string P_HRM_INS_USP_LOAD_SABBATICAL = "P_HRM_INS_USP_LOAD_SABBATICAL";
            public const string P_HRM_INS_USP_RECORDEDITTEMP = "P_HRM_INS_USP_RECORDEDITTEMP";
            public const string USP_LOADTIMESHEETSABHISTORY = "USP_LOADTIMESHEETSABHISTORY";
            public const string USP_LOAD_DATA_SABBTN = "USP_LOAD_DATA_SABBTN";
        }
        internal static class TableNames
        {
            public const string DM_TIMESHEET_YEAR_SABBATICAL_TMP = "DM_TIMESHEET_YEAR_SABBATICAL_TMP";
            public const string ORGANIZATION = "ORGANIZATION";
            public const string PR_HR_CONTRACT = "PR_HR_CONTRACT";
            public const string RECORDEDITTEMP = "RECORDEDITTEMP";
            public const string SABBTN = "SABBTN";
            public const string TMP_SABHISTORY = "TMP_SABHISTORY";
            public const string USPINSRECORDEDITTEMP = "USPINSRECORDEDITTEMP";
        }
    }
}
