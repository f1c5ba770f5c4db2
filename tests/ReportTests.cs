using System.Globalization;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using GARRERIA.ReportBase;
using Xunit;

namespace GARRERIA.Tests
{
	/// <summary>
	/// Report base: the number format the report viewer gives a cell of a column with decimals,
	/// and the print condition the filter dialog of the report window writes back to the report.
	/// </summary>
	public class ReportTests
	{
		const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

		[Fact]
		public void NumberCellPrintsTheReportsDecimals()
		{
			XRTableCell cell = new XRTableCell();
			cell.DataBindings.Add("Text", null, "AMOUNT");
			typeof(GARRERIAReportViewer).GetMethod("ApplyCellFormat", Private).Invoke(FormatterServices.GetUninitializedObject(typeof(GARRERIAReportViewer)), new object[] { cell, 2, "D" });
			Assert.Equal("1,234.50", 1234.5m.ToString(cell.DataBindings[0].FormatString, CultureInfo.InvariantCulture));
		}

		[Fact]
		public void FilterDialogClearsAnEmptiedCondition()
		{
			GARRERIAReport report = new GARRERIAReport("RPT", null) { Print_Condition = "Code = 'A'", Print_Condition_Extra = "Code = 'A'" };
			// Without a main object: a failure in the dialog ends in a catch that reports through it.
			using (FrmFilter form = new FrmFilter(report, null))
			{
				GARRERIA.Base.Controls.GARRERIATextCom condition = (GARRERIA.Base.Controls.GARRERIATextCom)typeof(FrmFilter).GetField("txtPrint_Condition", Private).GetValue(form);
				condition.Textbox.EditValue = null;
				typeof(FrmFilter).GetMethod("btnClose_Click", Private).Invoke(form, new object[] { null, null });
				Assert.Equal(DialogResult.OK, form.DialogResult);
				Assert.Equal("", report.Print_Condition);
				Assert.Equal("", report.Print_Condition_Extra);
			}
		}
	}
}
