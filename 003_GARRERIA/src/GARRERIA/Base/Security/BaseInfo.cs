using Col = GARRERIA.Base.Security.Sec_User_Group_Permission_Table_Column;

namespace GARRERIA.Global
{
    /// <summary>Table names, resource-key prefixes and message ids of the security objects, each
    /// its own name; the group-permission table and its columns are those of GARRERIA.Base.Security.</summary>
    internal static class BaseInfo
    {
        public const string Sec_User_Group_Permission = GARRERIA.Base.Security.Sec_User_Group_Permission_Table.TABLE_NAME;
        public const string Sec_Permission_New_Type = "Sec_Permission_New_Type";
        public const string Error_Not_Permit_Empty_ColumData = "Error_Not_Permit_Empty_ColumData";
        public const string Error_Not_Permit_Empty_ColumData_Column = "Error_Not_Permit_Empty_ColumData_Column";

        internal static class Sec_User_Group_Permission_Table_Column
        {
            public const string User_Group_Permission_ID = Col.User_Group_Permission_ID;
            public const string Form_Id = Col.Form_Id;
            public const string Function_Id = Col.Function_Id;
            public const string User_Group_ID = Col.User_Group_ID;
            public const string Permission_New_Type = Col.Permission_New_Type;
            public const string Flag_Deny = Col.Flag_Deny;
            public const string Created_Id = Col.Created_Id;
            public const string Modified_Id = Col.Modified_Id;
            public const string Approved_Id = Col.Approved_Id;
        }
    }
}
