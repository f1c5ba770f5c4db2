// Names that Pr_Employee_Salary_NS.SalaryLockAndCopy.cs read as HRMLinkApp.X.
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
                        public const System.Data.DbType Integer = System.Data.DbType.Int32;
                        public const System.Data.DbType Long = System.Data.DbType.Int64;
                        public const System.Data.DbType Short = System.Data.DbType.Int16;
                        public const System.Data.DbType String = System.Data.DbType.String;
                        public const System.Data.DbType String_Guid = System.Data.DbType.Guid;
                    }
                }
            }
        }
    }
}
