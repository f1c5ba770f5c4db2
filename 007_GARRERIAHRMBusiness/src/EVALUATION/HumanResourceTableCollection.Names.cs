// Names that Hr_Employee_Check_Point.cs read as HumanResourceTableCollection.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class HumanResourceTableCollection
	{
		public const string HR_DEPARTMENT = "HR_DEPARTMENT";
		public const string HR_EVA_COM_COM_TEMPLATE = "HR_EVA_COM_COM_TEMPLATE";
		public const string HR_EVA_CONVERT_RESULT_CURRENCY = "HR_EVA_CONVERT_RESULT_CURRENCY";
		public const string HR_EVA_TEMPLATE = "HR_EVA_TEMPLATE";
		public const string HR_EVA_TEMPLATE_GROUP = "HR_EVA_TEMPLATE_GROUP";
		public const string HR_ORGANIZATION = "HR_ORGANIZATION";
		public const string HR_PC01_LABOR_CONTRACT = "HR_PC01_LABOR_CONTRACT";
		public const string HR_RECEIVE_PAID_CONTROL = "HR_RECEIVE_PAID_CONTROL";
	}
}
