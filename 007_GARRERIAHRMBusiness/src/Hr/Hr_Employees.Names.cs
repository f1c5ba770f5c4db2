// Names that Import_Dm_From_Excel.12.cs reads as Hr_Employees.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Employees
    {
        public const string DB_TableSchema = "DB_TableSchema";
    }
}
