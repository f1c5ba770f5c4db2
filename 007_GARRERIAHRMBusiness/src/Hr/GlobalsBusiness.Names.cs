// Names that Dm_Group_Document.cs, Dm_Group_Group_Salary.cs, Dm_Group_Meal_Item.cs ... read as GlobalsBusiness.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class GlobalsBusiness
    {
        public const string DESCRIPTION = "DESCRIPTION";
        public const string DESCRIPTION_2 = "DESCRIPTION_2";
        public const string DES_COL_GROUPSALARYTYPE = "DES_COL_GROUPSALARYTYPE";
        public const string FIELD_DESCRIPTION = "FIELD_DESCRIPTION";
        public const string FIELD_DESCRIPTION1 = "FIELD_DESCRIPTION1";
        public const string FIELD_DESCRIPTION_2 = "FIELD_DESCRIPTION_2";
        public const string FIELD_DOCUMENT = "FIELD_DOCUMENT";
        public const string FIELD_DOCUMENT_DETAIL = "FIELD_DOCUMENT_DETAIL";
        public const string FIELD_GROUP = "FIELD_GROUP";
        public const string FIELD_GROUPREGISTER = "FIELD_GROUPREGISTER";
        public const string FIELD_GROUPSALARYTYPE = "FIELD_GROUPSALARYTYPE";
        public const string FIELD_MEALTYPE = "FIELD_MEALTYPE";
        public const string FIELD_PREFIX = "FIELD_PREFIX";
        public const string FIELD_REASON = "FIELD_REASON";
        public const string FIELD_TIMEEATEN = "FIELD_TIMEEATEN";
        public const string FIELD_TYPE = "FIELD_TYPE";
        public const string FIELD_VALUE = "FIELD_VALUE";
        public const string TB_DM_GROUP_DOCUMENT = "TB_DM_GROUP_DOCUMENT";
        public const string TB_DM_GROUP_GROUPSALARY = "TB_DM_GROUP_GROUPSALARY";
        public const string TB_DM_GROUP_MEAL_ITEM = "TB_DM_GROUP_MEAL_ITEM";
        public const string TB_DM_GROUP_REGISTER = "TB_DM_GROUP_REGISTER";
        public const string TB_DM_GROUP_REWARDS_FAULTS = "TB_DM_GROUP_REWARDS_FAULTS";
    }
}
