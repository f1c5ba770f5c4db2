// Names that Pr_Employee_Salary.ImportModifyAndConfig.cs read as IdFieldDataType.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class IdFieldDataType
    {
        public const System.Data.DbType CHAR = System.Data.DbType.AnsiString;
    }
}
