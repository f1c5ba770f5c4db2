// Names that Hr_Employee_Leave_About_New.LoadFields.cs reads as HRAlias.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class HRAlias
    {

        internal static class Field
        {
            public const string Action = "Action";
            public const string Available_Date = "Available_Date";
            public const string Ben_Plan = "Ben_Plan";
            public const string Budget_Num = "Budget_Num";
            public const string Comment = "Comment";
            public const string Create_Date = "Create_Date";
            public const string Create_User = "Create_User";
            public const string Disapprv_Status_Susp_Time = "Disapprv_Status_Susp_Time";
            public const string Disapprv_Status_Susp_Usr = "Disapprv_Status_Susp_Usr";
            public const string Effective_Date = "Effective_Date";
            public const string Effective_Sequence = "Effective_Sequence";
            public const string Geo_Cd = "Geo_Cd";
            public const string NOT_USED_NOT_USED_OLD_FIELDS_OLD = "NOT_USED_NOT_USED_OLD_FIELDS_OLD";
            public const string NOT_USED_OLD_NOT_USED_OLD_NOT_USED_OLD = "NOT_USED_OLD_NOT_USED_OLD_NOT_USED_OLD";
            public const string OpenEnrollmentComplete = "OpenEnrollmentComplete";
            public const string Paygroup = "Paygroup";
            public const string Process_Instance = "Process_Instance";
            public const string Reason_Cd = "Reason_Cd";
            public const string Regular_Contractor = "Regular_Contractor";
            public const string SEQ_NUM = "SEQ_NUM";
            public const string Sec_Pay_Unemployed = "Sec_Pay_Unemployed";
            public const string Soc_Security_Percent = "Soc_Security_Percent";
            public const string Status = "Status";
            public const string Update_Date = "";
            public const string Username = "Username";
            public const string Work_Days = "Work_Days";
        }
    }
}
