namespace GARRERIA.Base.Security
{
    /// <summary>
    /// Names the permission report gives its tables, columns, relation and parameters, each the
    /// name it states; DataType.String is the type name of a text column.
    /// </summary>
    public static partial class D
    {
        public static partial class Tables
        {
            public const string SecPermission = "SecPermission";
            public const string SecCoDepartment = "SecCoDepartment";
            public const string SecUserGroup = "SecUserGroup";
            public const string SecUser = "SecUser";
        }

        public static partial class CojbName
        {
            public const string CurCount = "CurCount";
            public const string Count = "Count";
            public const string SameRowSkipNumber = "SameRowSkipNumber";
        }

        public static partial class Columns
        {
            public const string CurrencyId = "CurrencyId";
            public const string Count = "Count";

            public static partial class DataType
            {
                public const string String = "System.String";
            }
        }

        public static partial class FieldsGroup
        {
            public const string Relation = "Relation";
        }

        public static partial class CommonParameter
        {
            public const string Language = "Language";
        }
    }

    /// <summary>Column names of the permission report, each the name it states.</summary>
    public static partial class SecPermissionInfo
    {
        public const string UserId = "UserId";
    }

    /// <summary>The date formats of the permission report: not in the source tree (empty).</summary>
    public static partial class FormatStyle
    {
        public static readonly string DateFormat = string.Empty;
        public static readonly string DateTimeFormat = string.Empty;
    }

    /// <summary>SQL of the permission report: not in the source tree (empty).</summary>
    public static partial class SqlStore
    {
        public static readonly string Get_Report_Sec_Per = string.Empty;
        public static readonly string Get_Report_Sec_Per_New = string.Empty;
    }
}
