// Names that Hr_Setup_Employee_KPI.cs read as ProductTypeQueryMessage.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class ProductTypeQueryMessage
	{
		public const string QueryselectDataById = "";
	}
}
