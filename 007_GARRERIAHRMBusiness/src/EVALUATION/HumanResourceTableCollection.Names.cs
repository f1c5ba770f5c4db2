// Names that Hr_Employee_Check_Point.cs read as HumanResourceTableCollection.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class HumanResourceTableCollection
	{
		public const int HR_DEPARTMENT = 0;
		public const string HR_EVA_COM_COM_TEMPLATE = "HR_EVA_COM_COM_TEMPLATE";
		public const int HR_EVA_CONVERT_RESULT_CURRENCY = 0;
		public const int HR_EVA_TEMPLATE = 0;
		public const int HR_EVA_TEMPLATE_GROUP = 0;
		public const int HR_ORGANIZATION = 0;
		public const int HR_PC01_LABOR_CONTRACT = 0;
		public const int HR_RECEIVE_PAID_CONTROL = 0;
	}
}
