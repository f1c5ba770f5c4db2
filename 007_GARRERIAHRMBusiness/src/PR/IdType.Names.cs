// Names that Pr_Employee_salary_New.ImportData.cs read as IdType.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class IdType
    {
        public const System.Data.DbType Code = System.Data.DbType.AnsiString;
    }
}
