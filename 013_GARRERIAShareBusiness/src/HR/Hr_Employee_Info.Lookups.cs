namespace GARRERIA.ShareBusiness.HR
{
    // The organization, department and group tables Hr_Employee_Info.LoadOtherDm loads, and
    // the columns the HR lists load and show them by.
    public static class Dm_Hr_Organization
    {
        public const string TableName = "DM_HR_ORGANIZATION";
        public const string ORGANIZATION_ID = "ORGANIZATION_ID";
        public const string HIERARCHY_ID = "HIERARCHY_ID";
        public const string Organization_Name_Column = "ORGANIZATION_NAME";
        public const string Pr_organization_id_Column = "PR_ORGANIZATION_ID";
        public const string Pr_organization_id_ColumnName = "PR_ORGANIZATION_ID";
    }

    public static class Dm_Hr_Department
    {
        public const string TableName = "DM_HR_DEPARTMENT";
        public const string TABLE_NAME = TableName;
        public const string DEPARTMENT_ID = "DEPARTMENT_ID";
    }

    public static class Dm_Hr_Group
    {
        public const string TableName = "DM_HR_GROUP";
    }
}
