// Names that Hr_Employee_Politics_Level.cs reads as Hr_Employee_Politics_LevelTable.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Employee_Politics_LevelTable
    {
        public const string CREATED_BY = "CREATED_BY";
        public const string CREATED_DATE = "CREATED_DATE";
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string ENDDATE = "ENDDATE";
        public const string ID = "ID";
        public const string ISDEFAULT = "ISDEFAULT";
        public const string LAST_EDITED_BY = "LAST_EDITED_BY";
        public const string LAST_EDITED_DATE = "LAST_EDITED_DATE";
        public const string POLITICS_LEVEL_AUTH = "POLITICS_LEVEL_AUTH";
        public const string POLITICS_LEVEL_AUTHID = "POLITICS_LEVEL_AUTHID";
        public const string POLITICS_LEVEL_DATE = "POLITICS_LEVEL_DATE";
        public const string POLITICS_LEVEL_DOCDATE = "POLITICS_LEVEL_DOCDATE";
        public const string POLITICS_LEVEL_DOCNO = "POLITICS_LEVEL_DOCNO";
        public const string POLITICS_LEVEL_NO = "POLITICS_LEVEL_NO";
        public const string POLITICS_LEVEL_OVER_TIME_END = "";
        public const string POLITICS_LEVEL_RESIGN_DATE = "POLITICS_LEVEL_RESIGN_DATE";
        public const string POLITICS_LEVEL_RESIGN_FROMDATE = "POLITICS_LEVEL_RESIGN_FROMDATE";
        public const string POLITICS_LEVEL_RESIGN_REASON = "POLITICS_LEVEL_RESIGN_REASON";
        public const string POLITICS_LEVEL_RESIGN_TODATE = "POLITICS_LEVEL_RESIGN_TODATE";
        public const string POLITICS_LEVEL_SPECIALIZATION = "POLITICS_LEVEL_SPECIALIZATION";
        public const string POLITICS_LEVEL_SPEC_GRADE = "POLITICS_LEVEL_SPEC_GRADE";
        public const string POLITICS_LEVEL_TYPE = "POLITICS_LEVEL_TYPE";
        public const string REMARK = "REMARK";
        public const string SIGN = "SIGN";
        public const string STARTDATE = "STARTDATE";
        public const string TABLE_NAME = "TABLE_NAME";
    }
}
