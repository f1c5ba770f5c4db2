// Names that Hr_Employee_Kpi_Detail.cs read as Hrm_Job_Tran.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class Hrm_Job_Tran
	{
		public const string TableName = "Hrm_Job_Tran";
	}
}
