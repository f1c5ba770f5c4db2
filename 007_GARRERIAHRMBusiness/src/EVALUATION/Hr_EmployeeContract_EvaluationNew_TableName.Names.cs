// Names that Hr_EmployeeContract_EvaluationNew.CalculateAndSubmit.cs read as Hr_EmployeeContract_EvaluationNew_TableName.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class Hr_EmployeeContract_EvaluationNew_TableName
	{
		public const string Hr_EmployeeContract_Evaluation_Compliance = "Hr_EmployeeContract_Evaluation_Compliance";
		public const string Hr_EmployeeContract_Evaluation_Contract_PeriodType_cd = "Hr_EmployeeContract_Evaluation_Contract_PeriodType_cd";
		public const string Hr_EmployeeContract_Evaluation_Employee_cd = "Hr_EmployeeContract_Evaluation_Employee_cd";
		public const string Hr_EmployeeContract_Evaluation_Job_Tran_Reference = "Hr_EmployeeContract_Evaluation_Job_Tran_Reference";
		public const string Hr_EmployeeContract_Evaluation_Job_Tran_Status = "Hr_EmployeeContract_Evaluation_Job_Tran_Status";
		public const string Hr_EmployeeContract_Evaluation_PrKey = "Hr_EmployeeContract_Evaluation_PrKey";
		public const string Hr_EmployeeContract_Evaluation_Result = "Hr_EmployeeContract_Evaluation_Result";
		public const string Hr_EmployeeContract_Evaluation_Result_Attitude1 = "Hr_EmployeeContract_Evaluation_Result_Attitude1";
		public const string Hr_EmployeeContract_Evaluation_Result_Attitude2 = "Hr_EmployeeContract_Evaluation_Result_Attitude2";
		public const string Hr_EmployeeContract_Evaluation_Result_Attitude3 = "Hr_EmployeeContract_Evaluation_Result_Attitude3";
		public const string Hr_EmployeeContract_Evaluation_Result_Attitude4 = "Hr_EmployeeContract_Evaluation_Result_Attitude4";
		public const string Hr_EmployeeContract_Evaluation_Result_Attitude5 = "Hr_EmployeeContract_Evaluation_Result_Attitude5";
		public const string Hr_EmployeeContract_Evaluation_Result_PRA = "Hr_EmployeeContract_Evaluation_Result_PRA";
		public const string Hr_EmployeeContract_Evaluation_Result_PRB = "Hr_EmployeeContract_Evaluation_Result_PRB";
		public const string Hr_EmployeeContract_Evaluation_Result_Type = "Hr_EmployeeContract_Evaluation_Result_Type";
	}
}
