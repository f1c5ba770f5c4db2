// Names that Hr_Work_Online_Detail_List.cs, Hr_Time_Work_Import.cs read as TableNames.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class TableNames
    {
        public const string ALEVFULNAME = "ALEVFULNAME";
        public const string ALFRI = "ALFRI";
        public const string ALMON = "ALMON";
        public const string ALMPLCODE = "ALMPLCODE";
        public const string ALSAT = "ALSAT";
        public const string ALSUN = "ALSUN";
        public const string ALTHU = "ALTHU";
        public const string ALTIMEDATE = "ALTIMEDATE";
        public const string ALTUE = "ALTUE";
        public const string ALWED = "ALWED";
        public const string COLUMN_COMMENT = "COLUMN_COMMENT";
        public const string COLUMN_NAME = "COLUMN_NAME";
        public const string DATA_TYPE = "DATA_TYPE";
        public const string DAY_COLUMN_NAME = "DAY_COLUMN_NAME";
        public const string DAY_END_SEGMENT = "DAY_END_SEGMENT";
        public const string EMPLOYEE_STATUS = "EMPLOYEE_STATUS";
        public const string ERROR = "ERROR";
        public const string FROM_DATE = "FROM_DATE";
        public const string FROM_DATE_SEGMENT = "FROM_DATE_SEGMENT";
        public const string INCOME_TYPE_ID = "INCOME_TYPE_ID";
        public const string PR_EMPLOYEE_ID = "PR_EMPLOYEE_ID";
        public const string PR_ORGANIZATION_ID = "PR_ORGANIZATION_ID";
        public const string PR_ORGANIZATION_NAME = "PR_ORGANIZATION_NAME";
        public const string PR_POSITION_ID = "PR_POSITION_ID";
        public const string PR_POSITION_NAME = "PR_POSITION_NAME";
        public const string STATUS = "STATUS";
        public const string TBL_HR_EMPLOYEE = "TBL_HR_EMPLOYEE";
        public const string TBL_HR_WORK_ONLINE_DETAIL_LIST = "TBL_HR_WORK_ONLINE_DETAIL_LIST";
        public const string TBL_SH_CODE_NAME_LIST = "TBL_SH_CODE_NAME_LIST";
        public const string TO_DATE = "TO_DATE";
        public const string TO_DATE_SEGMENT = "TO_DATE_SEGMENT";
        public const string TYPE_COLUMN = "TYPE_COLUMN";
        public const string WORKSHIFT_ID = "WORKSHIFT_ID";
    }
}
