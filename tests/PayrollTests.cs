using System.Data;
using System.Globalization;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using GARRERIA.HRMUI.TimeKeeping;
using GARRERIA.IIBusiness.PR;
using Xunit;

namespace GARRERIA.Tests
{
	/// <summary>
	/// HRM and payroll: the taxable-income formula the salary setup writes for a hidden column, and
	/// the print of the overtime plan the form has already loaded.
	/// </summary>
	public class PayrollTests
	{
		[Fact]
		public void TaxableIncomeFormulaUsesAPointOnAVietnameseMachine()
		{
			DataTable setup = new DataTable("CONFIG");
			setup.Columns.Add("COLUMN_NAME");
			setup.Columns.Add("IS_HIDDEN_FORM", typeof(int));
			setup.Columns.Add("FACTOR", typeof(decimal));
			setup.Rows.Add("X", 1, 1.5m);
			Pr_Employee_Salary_Config config = (Pr_Employee_Salary_Config)FormatterServices.GetUninitializedObject(typeof(Pr_Employee_Salary_Config));
			config.DataSet = new DataSet();
			config.DataSet.Tables.Add(setup);
			typeof(Pr_Employee_Salary_Config).BaseType.GetField("mTableName", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(config, "CONFIG");
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			Thread.CurrentThread.CurrentCulture = new CultureInfo("vi-VN");
			try
			{
				Assert.Contains("([X] * 1.5)", config.Get_Expression_Auto_Sa_Taxable_Income());
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = culture;
			}
		}

		[Fact]
		public void OvertimePlanPrintShowsTheLoadedRows()
		{
			DataTable plan = new DataTable();
			plan.Columns.Add("EMPLOYEE_ID");
			plan.Rows.Add("E1");
			plan.Rows.Add("E2");
			using (Rpt_Hr_Plan_OverTime_New_Print report = new Rpt_Hr_Plan_OverTime_New_Print(null, "T", "", 0, plan))
				Assert.Equal(2, ((DataSet)report.DataSource).Tables["T"].Rows.Count);
		}
	}
}
