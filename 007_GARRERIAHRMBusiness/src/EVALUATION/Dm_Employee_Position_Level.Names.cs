// Names that Hr_Employee_Contract_Evaluation.cs read as Dm_Employee_Position_Level.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class Dm_Employee_Position_Level
	{
		public const string DEPARTMENT_HEAD = "DEPARTMENT_HEAD";
		public const string RECRUITMENT = "RECRUITMENT";
	}
}
