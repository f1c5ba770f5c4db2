namespace GARRERIA.Base.Security
{
    public partial class Sec_Permission_New
    {
        /// <summary>The table of the permissions.</summary>
        public const string TABLE_NAME = "SEC_PERMISSION_NEW";
    }

    /// <summary>The view the permission monitor reads. Its name is not in the source tree (empty).</summary>
    public static class Table_View_Monitor_01
    {
        public static readonly string TABLE_NAME_ORIG = string.Empty;
    }

    /// <summary>Parameter names of the permission queries, each the name it states.</summary>
    public static class Sec_PermissionFname
    {
        public const string UserGroupId = "UserGroupId";
    }
}
