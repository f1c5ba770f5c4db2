// Names that Hr_Setup_Employee_KPI.cs read as CategoryPerformanceName.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class CategoryPerformanceName
	{
		public const string CATEGORY_PERFORMANCE = "CATEGORY_PERFORMANCE";
	}
}
