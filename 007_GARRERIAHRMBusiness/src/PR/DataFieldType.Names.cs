// Names that Pr_Employee_Salary_Year.DeleteUpdateData.cs read as DataFieldType.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class DataFieldType
    {
        public const System.Data.DbType IsDateTime = System.Data.DbType.AnsiString;
        public const System.Data.DbType IsGuid = System.Data.DbType.AnsiString;
        public const System.Data.DbType IsInteger = System.Data.DbType.AnsiString;
        public const System.Data.DbType IsString = System.Data.DbType.AnsiString;
    }
}
