// Names that Import_Dm_From_Excel.ImportEmp.cs reads as Hr_Employees.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Employees
    {
        public const string DB_TableSchema = "DB_TableSchema";
    }
}
