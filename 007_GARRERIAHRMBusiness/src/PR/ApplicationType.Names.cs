// Names that Pr_Employee_Salary_V1.ExpressionsAndDefaults.cs read as ApplicationType.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class ApplicationType
    {
        public const string ItemEditValue = "ItemEditValue";
    }
}
