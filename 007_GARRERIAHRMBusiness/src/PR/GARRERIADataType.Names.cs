// Names that Pr_Employee_Salary_New_Day.ImportData.cs read as GARRERIADataType.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class GARRERIADataType
    {
        public const System.Data.DbType String = System.Data.DbType.AnsiString;
    }
}
