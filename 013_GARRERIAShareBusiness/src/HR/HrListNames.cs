namespace GARRERIA.ShareBusiness.HR
{
    /// <summary>
    /// Tables of the HR lists Dm_Shift_Group, Dm_Skill, Dm_Specialized and Dm_State_Management.
    /// </summary>
    internal static class DMObjects
    {
        public const string DM_SHIFT_GROUP = "DM_SHIFT_GROUP";
        public const string DM_SKILL = "DM_SKILL";
        public const string DM_SPECIALIZED = "DM_SPECIALIZED";
        public const string DM_STATE_MANAGEMENT = "DM_STATE_MANAGEMENT";
    }

    /// <summary>
    /// Columns those HR lists share.
    /// </summary>
    internal static class META_FIELD
    {
        public const string CODE = "CODE";
        public const string CREATED_BY = "CREATED_BY";
        public const string DESCRIPTION = "DESCRIPTION";
        public const string NAME = "NAME";
        public const string STATUS = "STATUS";
    }

    /// <summary>
    /// The table PR_SALARY_TO_ACC and its columns; DEFAULT_WHERE_CLAUSE loads every row of the lists it reads.
    /// </summary>
    internal static class Pr_Salary_To_AccTableName_Fields
    {
        public const string APPLIED_PER = "APPLIED_PER";
        public const string APPLIED_YEAR = "APPLIED_YEAR";
        public const string CHANGER = "CHANGER";
        public const string CHECK_DATE = "CHECK_DATE";
        public const string CREATOR = "CREATOR";
        public const string DEFAULT_WHERE_CLAUSE = "1=1";
        public const string DEP_CODE = "DEP_CODE";
        public const string ID_EX = "ID_EX";
        public const string IS_LOCK = "IS_LOCK";
        public const string PL_CODE = "PL_CODE";
        public const string SPL_CODE = "SPL_CODE";
        public const string TABLE_NAME = "PR_SALARY_TO_ACC";
        public const string TOTAL_WORK_DAY = "TOTAL_WORK_DAY";
    }

    /// <summary>
    /// The table ORG_ORGANIZATION.
    /// </summary>
    internal static class Org_OrganizationTableName_Fields
    {
        public const string TABLE_NAME = "ORG_ORGANIZATION";
    }

    /// <summary>
    /// The table PR_SHIFTS.
    /// </summary>
    internal static class Pr_ShiftsTableName_Fields
    {
        public const string TABLE_NAME = "PR_SHIFTS";
    }

    /// <summary>
    /// The table PR_SALARY_BONUS_PAY.
    /// </summary>
    internal static class Pr_Salary_Bonus_PayTableName_Fields
    {
        public const string TABLE_NAME = "PR_SALARY_BONUS_PAY";
    }

    /// <summary>
    /// Tables of the HR classes that name theirs as HR.TableName.X.
    /// </summary>
    internal static class TableName
    {
        public const string HR_MAP_COLUMN_API_PARTNER = "HR_MAP_COLUMN_API_PARTNER";
    }

    /// <summary>
    /// The tables PR_SALARY_INSURANCE_KPL, PR_SALARY_SETUP and PR_SALARY_YEAR.
    /// </summary>
    internal static class Pr_Salary_Insurance_KPLTableName_Fields
    {
        public const string TABLE_NAME = "PR_SALARY_INSURANCE_KPL";
    }

    internal static class Pr_Salary_SetupTableName_Fields
    {
        public const string TABLE_NAME = "PR_SALARY_SETUP";
    }

    internal static class Pr_Salary_YearTableName_Fields
    {
        public const string TABLE_NAME = "PR_SALARY_YEAR";
    }

    /// <summary>
    /// The table PR_HR_ORGANIZATION and the column Pr_Salary_To_Acc loads it by.
    /// </summary>
    internal static class Pr_Hr_OrganizationTableName_Fields
    {
        public const string ID = "ID";
        public const string TABLE_NAME = "PR_HR_ORGANIZATION";
    }
}
