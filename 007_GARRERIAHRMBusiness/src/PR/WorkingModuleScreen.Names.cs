// Names that Pr_Employee_Salary_Eva_NS.LoadData.cs read as WorkingModuleScreen.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class WorkingModuleScreen
    {
        public const Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode NORMAL = Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.Normal;
    }
}
