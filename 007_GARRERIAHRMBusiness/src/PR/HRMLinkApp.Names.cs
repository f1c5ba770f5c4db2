// Names that Pr_Employee_Salary_NS.15.cs read as HRMLinkApp.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class HRMLinkApp
    {
        public static class Lib
        {
            public static class Utility
            {
                public static class Util_EnumDataHelper
                {
                    public static class TypeID
                    {
                        public const System.Data.DbType Integer = System.Data.DbType.AnsiString;
                        public const string Long = "Long";
                        public const string Short = "Short";
                        public const System.Data.DbType String = System.Data.DbType.AnsiString;
                        public const System.Data.DbType String_Guid = System.Data.DbType.AnsiString;
                    }
                }
            }
        }
    }
}
