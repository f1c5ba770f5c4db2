using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Systems;
using GARRERIA.ReportBase;
using GARRERIA.ShareUI.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Xunit;

namespace GARRERIA.Tests
{
	/// <summary>
	/// Report base: the number format the report viewer gives a cell of a column with decimals,
	/// the print condition the filter dialog of the report window writes back to the report, and
	/// the right the dialog that imports a configuration package asks for.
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

		/// <summary>
		/// Online, a function with no rights row is open to all; a user denied the import right is
		/// refused by the dialog that imports a configuration package.
		/// </summary>
		[Fact]
		public void ConfigImportIsRefusedToAUserDeniedTheImportRight()
		{
			List<string> messages = new List<string>();
			GARRERIAMain main = new GARRERIAMain();
			StartTests.Start(messages, () =>
			{
				main.Run();
				main.UserInfo.UserGroupID = "USER";
				main.DbMain.WorkingMode = WorkingMode.Online8;
				typeof(SecurityManager).GetField("hTablePermission", Private).SetValue(main.SecurityManager, new Hashtable { { "IMPORT_REPORT", new object[] { false, false, false, false, false, false } } });
				using (FrmImportConfig form = new FrmImportConfig(main))
					typeof(FrmImportConfig).GetMethod("cmdOK_Click", Private).Invoke(form, new object[] { null, null });
			}, form => { }, "admin");
			Assert.Equal(new[] { "Lỗi xảy ra trong quá trình kiểm tra chức năng !" }, messages);
		}
	}
}
