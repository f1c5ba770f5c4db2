namespace GARRERIA.Base.Security
{
    /// <summary>
    /// The group-permission and function tables with their column names, each the name it states.
    /// The id and name columns of their lookups (NAME_PROPERTY, NAMES_PROPERTY) are not in the
    /// source tree (empty).
    /// </summary>
    public static partial class Sec_User_Group_Permission_Table
    {
        public const string TABLE_NAME = "SEC_USER_GROUP_PERMISSION";
        public static readonly string NAME_PROPERTY = string.Empty;
        public static readonly string NAMES_PROPERTY = string.Empty;
    }

    public static partial class Sec_Function_Table
    {
        public const string TABLE_NAME = "SEC_FUNCTION";
        public static readonly string NAME_PROPERTY = string.Empty;
        public static readonly string NAMES_PROPERTY = string.Empty;
    }

    public static partial class Sec_User_Group_Permission_Table_Column
    {
        public const string Approved_Id = "Approved_Id";
        public const string Created_Id = "Created_Id";
        public const string FORM_ID = "FORM_ID";
        public const string FUNCTION_ID = "FUNCTION_ID";
        public const string Flag_Deny = "Flag_Deny";
        public const string Form_Id = "Form_Id";
        public const string Function_Id = "Function_Id";
        public const string Modified_Id = "Modified_Id";
        public const string Permission_New_Type = "Permission_New_Type";
        public const string User_Group_ID = "User_Group_ID";
        public const string User_Group_Permission_ID = "User_Group_Permission_ID";
    }
}
