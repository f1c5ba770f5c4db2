// Names that callers read as SQLString.X.
namespace GARRERIA.HRMBusiness.HR
{
    partial class SQLString
    {
        public const string CHECK_EXITST_OVERTIME = "CHECK_EXITST_OVERTIME";
        public const string CHECK_EXITST_OVERTIME_ORG = "CHECK_EXITST_OVERTIME_ORG";
        public const string GET_TIME_OVERTIME = "GET_TIME_OVERTIME";
        public const string GET_TIME_OVERTIME_ORG = "GET_TIME_OVERTIME_ORG";
        public const string HR_PLAN_OVERTIME_LOAD = "HR_PLAN_OVERTIME_LOAD";
        public const string HR_PLAN_OVERTIME_TABLE_WEB = "HR_PLAN_OVERTIME_TABLE_WEB";
        public const string SP_GET_LEVEL_ORG = "SP_GET_LEVEL_ORG";
        public static class SQLString
        {
            public static class StringQuery
            {
                public const string SP_Ixvilia_Hr_Employee_Econtract_ByEmployeeID_BetweenDay = "SP_Ixvilia_Hr_Employee_Econtract_ByEmployeeID_BetweenDay";
                public const string SP_Ixvilia_Hr_Employee_Econtract_ByID = "SP_Ixvilia_Hr_Employee_Econtract_ByID";
                public const string SP_Ixvilia_Hr_Employee_Econtract_ById_ByID = "SP_Ixvilia_Hr_Employee_Econtract_ById_ByID";
                public const string SP_Ixvilia_Hr_Employee_Econtract_Sign_ByEmployeeID_BetweenDay = "SP_Ixvilia_Hr_Employee_Econtract_Sign_ByEmployeeID_BetweenDay";
                public const string SP_Location_Department_List_ByUser_Employee_with_type = "SP_Location_Department_List_ByUser_Employee_with_type";
                public const string SP_Location_Department_List_ByUser_Only = "SP_Location_Department_List_ByUser_Only";
            }
        }
    }
}
