// Names that Dm_Group_Document.cs, Dm_Group_Group_Salary.cs, Dm_Group_Meal_Item.cs ... read as GlobalsBusiness.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class GlobalsBusiness
    {
        public const string DESCRIPTION = "DESCRIPTION";
        public const string DESCRIPTION_2 = "DESCRIPTION_2";
        public const string DES_COL_GROUPSALARYTYPE = "DES_COL_GROUPSALARYTYPE";
        public const string FIELD_DESCRIPTION = "DESCRIPTION";
        public const string FIELD_DESCRIPTION1 = "DESCRIPTION1";
        public const string FIELD_DESCRIPTION_2 = "DESCRIPTION_2";
        public const string FIELD_DOCUMENT = "DOCUMENT";
        public const string FIELD_DOCUMENT_DETAIL = "DOCUMENT_DETAIL";
        public const string FIELD_GROUP = "GROUP";
        public const string FIELD_GROUPREGISTER = "GROUPREGISTER";
        public const string FIELD_GROUPSALARYTYPE = "GROUPSALARYTYPE";
        public const string FIELD_MEALTYPE = "MEALTYPE";
        public const string FIELD_PREFIX = "PREFIX";
        public const string FIELD_REASON = "REASON";
        public const string FIELD_TIMEEATEN = "TIMEEATEN";
        public const string FIELD_TYPE = "TYPE";
        public const string FIELD_VALUE = "VALUE";
        public const string TB_DM_GROUP_DOCUMENT = "TB_DM_GROUP_DOCUMENT";
        public const string TB_DM_GROUP_GROUPSALARY = "TB_DM_GROUP_GROUPSALARY";
        public const string TB_DM_GROUP_MEAL_ITEM = "TB_DM_GROUP_MEAL_ITEM";
        public const string TB_DM_GROUP_REGISTER = "TB_DM_GROUP_REGISTER";
        public const string TB_DM_GROUP_REWARDS_FAULTS = "TB_DM_GROUP_REWARDS_FAULTS";
    }
}
