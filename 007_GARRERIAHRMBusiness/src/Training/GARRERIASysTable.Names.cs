// Names that Hr_Training_Employee_Evaluation_Tmp.cs read as GARRERIASysTable.X.
namespace GARRERIA.HRMBusiness.Training
{
	internal static partial class GARRERIASysTable
	{
		public static class HrCompanyPolicyRegister
		{
			public const string OrderNo = "OrderNo";
		}
		public static class HrPosition
		{
			public const string TableName = "HrPosition";
		}
		public static class HrTrainingEmployeeEval
		{
			public const string AutoId = "AutoId";
			public const string EmployeeID = "EmployeeID";
			public const string EmployeeName = "EmployeeName";
			public const string Evaluation_ID = "Evaluation_ID";
			public const string Evaluation_Point = "Evaluation_Point";
			public const string FromDate = "FromDate";
			public const string Note = "Note";
			public const string OrganizationID = "OrganizationID";
			public const string OrganizationIDParent = "OrganizationIDParent";
			public const string PositionID = "PositionID";
			public const string TableName = "HrTrainingEmployeeEval";
			public const string ToDate = "ToDate";
			public const string TrainResultAvg = "TrainResultAvg";
			public const string TrainingDate = "TrainingDate";
			public const string TrainingDateTo = "TrainingDateTo";
			public const string TrainingEmployeeResisterID = "TrainingEmployeeResisterID";
			public const string TrainingNo = "TrainingNo";
			public const string UD1_Code = "UD1_Code";
			public const string UserID = "UserID";
			public const string Value = "Value";
		}
		public static class HrTrainingEvaluationContent
		{
			public const string Evaluation_ID = "Evaluation_ID";
			public const string TableAlias = "TableAlias";
			public const string TableName = "HrTrainingEvaluationContent";
		}
		public static class HrTrainingSubject
		{
			public const string TableName = "HrTrainingSubject";
		}
		public static class SHrOrganization
		{
			public const string TableName = "SHrOrganization";
		}
		public static class SysNumberDefaultRows
		{
			public const int HundredThousand = 0;
		}
	}
}
