// Names that Hr_Emp_Kpi_New.LoadDataByID.cs read as Job_Tran_Id_Not_Required.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class Job_Tran_Id_Not_Required
	{
		public const string DEFAULT = "DEFAULT";
	}
}
