// Names that Cd_Rq_Declaration.cs read as Rq_Declaration.X.
namespace GARRERIA.HRMBusiness.CDM
{
	internal static partial class Rq_Declaration
	{
		public const string C_TFL_Amount_Paid_Tax = "C_TFL_Amount_Paid_Tax";
		public const string C_TFL_Amount_Payable_Tax = "C_TFL_Amount_Payable_Tax";
		public const string C_TFL_Declaration_Id = "C_TFL_Declaration_Id";
		public const string C_TFL_Employee_Id = "C_TFL_Employee_Id";
		public const string C_TFL_Feedback = "C_TFL_Feedback";
		public const string C_TFL_Finish_Date = "C_TFL_Finish_Date";
		public const string C_TFL_General_Deduction = "C_TFL_General_Deduction";
		public const string C_TFL_Income_Dependent = "C_TFL_Income_Dependent";
		public const string C_TFL_Income_Expended = "C_TFL_Income_Expended";
		public const string C_TFL_Income_Other = "C_TFL_Income_Other";
		public const string C_TFL_Period = "C_TFL_Period";
		public const string C_TFL_QTGC = "C_TFL_QTGC";
		public const string C_TFL_Recorded_Total_Deduction = "C_TFL_Recorded_Total_Deduction";
		public const string C_TFL_Recorded_Total_Income = "C_TFL_Recorded_Total_Income";
		public const string C_TFL_Recorded_Total_Tax = "C_TFL_Recorded_Total_Tax";
		public const string C_TFL_Salary = "C_TFL_Salary";
		public const string C_TFL_Status = "C_TFL_Status";
		public const string C_TFL_Total_Deduction = "C_TFL_Total_Deduction";
		public const string C_TFL_Total_Income = "C_TFL_Total_Income";
		public const string C_TFL_Total_Tax = "C_TFL_Total_Tax";
		public const string C_TFL_Type_Data = "C_TFL_Type_Data";
		public const string C_TFL_Type_Tax = "C_TFL_Type_Tax";
	}
}
