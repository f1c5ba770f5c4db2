// Names that Pr_Employee_salary_New.ImportData.cs read as ImportStatus.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class ImportStatus
    {
        public const string Imported = "Imported";
        public const string NotImport = "NotImport";
    }
}
