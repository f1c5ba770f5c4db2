// Names that Pr_Employee_Salary.AddNewAndImport.cs read as GARRERIARecordStatus.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class GARRERIARecordStatus
    {
        public const int AddNew = 0;
        public const int Modified = 0;
    }
}
