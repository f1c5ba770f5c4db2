// Names that Dm_Timesheet_Year_Sabbatical_New.CalcSabbaticalService.cs, Hr_Notification.cs read as SQL.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class SQL
    {
        public const string AND = "AND";
        public const string AND_CONDITION = "AND_CONDITION";
        public const string EMPTY_GUID = "EMPTY_GUID";
        public const string EQUAL = "EQUAL";
        public const string Hr_Notification_Condition_Draft = "Hr_Notification_Condition_Draft";
        public const string Hr_Notification_Condition_EmployeeId = "Hr_Notification_Condition_EmployeeId";
        public const string Hr_Notification_Condition_Employee_Id_1 = "Hr_Notification_Condition_Employee_Id_1";
        public const string Hr_Notification_Condition_ListPrKey = "Hr_Notification_Condition_ListPrKey";
        public const string Hr_Notification_Condition_Org4 = "Hr_Notification_Condition_Org4";
        public const string Hr_Notification_Condition_Org5 = "Hr_Notification_Condition_Org5";
        public const string Hr_Notification_Condition_Org_2 = "Hr_Notification_Condition_Org_2";
        public const string Hr_Notification_Condition_Org_3 = "Hr_Notification_Condition_Org_3";
        public const string Hr_Notification_Condition_Org_3_Employee = "Hr_Notification_Condition_Org_3_Employee";
        public const string Hr_Notification_Condition_Org_3_End = "";
        public const string Hr_Notification_Condition_Org_3_Note = "Hr_Notification_Condition_Org_3_Note";
        public const string Hr_Notification_Condition_Org_3_Note2 = "Hr_Notification_Condition_Org_3_Note2";
        public const string Hr_Notification_Condition_Org_End = "";
        public const string Hr_Notification_Condition_Org_ListId = "Hr_Notification_Condition_Org_ListId";
        public const string Hr_Notification_Condition_Org_Reject = "Hr_Notification_Condition_Org_Reject";
        public const string Hr_Notification_Condition_Org_Step = "Hr_Notification_Condition_Org_Step";
        public const string Hr_Notification_Condition_Org_Where = "";
        public const string Hr_Notification_Condition_Withdraw = "Hr_Notification_Condition_Withdraw";
        public const string Hr_Notification_Condition_Withdraw_End = "";
        public const string Hr_Notification_Employee_Select = "";
        public const string Hr_Notification_Select_By_Id = "";
        public const string Hr_Notification_Select_Empty = "";
        public const string Hr_Notification_Select_WITH_Condittion_SendEmail = "";
        public const string Hr_Notification_Select_WITH_Condittion_chitiet = "";
        public const string Hr_Notification_Selects_1 = "";
        public const string Hr_Notification_Selects_2 = "";
        public const string Hr_Notification_Selects_2_End = "";
        public const string Hr_Notification_Selects_2_User = "";
        public const string Hr_Notification_Selects_3 = "";
        public const string Hr_Notification_Selects_4 = "";
        public const string Hr_Notification_Step_Alias = "Hr_Notification_Step_Alias";
        public const string Hr_Notification_Step_Select = "";
        public const string Hr_Position_With_Ability = "Hr_Position_With_Ability";
        public const string Hr_Position_With_Ability_End = "";
        public const string LIKE_END = "";
        public const string LIKE_START = "LIKE_START";
        public const string QUOTE = "";
        public const string SELECT_BY_ID = "";
        public const string SELECT_WITH_CONDITION = "";
        public const string SELECT_WITH_CONDITION_3 = "";
        public const string SabbaticalLastYear_And = "";
        public const string SabbaticalLastYear_End = "";
        public const string SabbaticalLastYear_Select = "";
        public const string SelectTimesheetSabbaticalStructure = "";
        public const string StringChoice = "StringChoice";
        public const string WHERE_OTHER_CONDITION = "";
        public const string WHERE_POSITION = "";
        public const string WHERE_POSITION_ID = "";
        public const string WHERE_PR_ORG_ID = "";
    }
}
