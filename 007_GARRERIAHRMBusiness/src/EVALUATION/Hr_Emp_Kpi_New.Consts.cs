// Names that Hr_Emp_Kpi_New.UtilityMethods.cs read as Hr_Emp_Kpi_New.X.Y.
using System;
using System.Data;
namespace GARRERIA.HRMBusiness.EVALUATION
{
	public partial class Hr_Emp_Kpi_New
	{
		/// <summary>The row belongs to the signed-in evaluator (its KPI_EVALUATION_ID is the user's employee id).</summary>
		bool IsEvaluatorRow(DataRow row)
		{
			return row[UDF.KPI_EVALUATION_ID].ToString() == this.GARRERIAMain.UserInfo.EmployeeId.ToString();
		}
		public static class UDF
		{
			public const string ALL_EVALUATION_ID = "ALL_EVALUATION_ID";
			public const string EMPLOYEE_ID = "EMPLOYEE_ID";
			public const string IS_EVALUATION = "IS_EVALUATION";
			public const string KPI_CODE_NAME = "KPI_CODE_NAME";
			public const string KPI_EVALUATION_ID = "KPI_EVALUATION_ID";
			public const string KPI_GROUP_NAME = "KPI_GROUP_NAME";
			public const string KPI_ID = "KPI_ID";
			public const string KPI_IS_GROUP = "KPI_IS_GROUP";
			public const string PERIOD_ID = "PERIOD_ID";
			public const string TRAN_STATUS = "TRAN_STATUS";
		}
	}
}
