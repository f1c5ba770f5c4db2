// Names that Pr_Employee_Salary_Base_V1.cs read as IdFieldValueType.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class IdFieldValueType
    {
        public const System.Data.DbType INTEGER = System.Data.DbType.AnsiString;
        public const System.Data.DbType INTEGER_FORIEGN = System.Data.DbType.AnsiString;
        public const System.Data.DbType INTEGER_SELF_REF = System.Data.DbType.AnsiString;
        public const System.Data.DbType STRING = System.Data.DbType.AnsiString;
    }
}
