// Names that Hr_Training_Employee_Evaluation_Tmp.cs read as GARRERIASysSQL.X.
namespace GARRERIA.HRMBusiness.Training
{
	internal static partial class GARRERIASysSQL
	{
		public const string SqlLoadFormatEmpty = "";
		public const string SqlLoadHrTrainingEmployeeEvalByTrainingNo = "";
		public const string SqlLoadHrTrainingEmployeeEval_1 = "";
		public const string SqlLoadHrTrainingEmployeeEval_2 = "";
		public const string SqlLoadHrTrainingEmployeeEval_3 = "";
		public const string SqlLoadHrTrainingEmployeeEval_4 = "";
	}
}
