/*
 * Event handlers for an employee salary evaluation list form, covering employee lookups, period
 * selection and the calculate, print, column-config, lock and tax-reduction buttons. The period
 * handler sets the dayStart and dayEnd fields, and the print and config dialogs later read them.
 * The business object salaryEvaBusiness carries the loaded data and a lock flag. While that flag
 * is set, calculation and tax reduction both stop before doing any work. Failures go to the main
 * object's exception manager, except in the tax handler, which shows the error text directly.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR;
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using DevExpress.XtraGrid;


namespace GARRERIA.HRMUI.PR
{
	public partial class FrmPr_Employee_Salary_Eva_NS : FrmDataEditList
	{
		/// <summary>
		/// Lookup
		/// </summary>
		public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol)
		{
			try
			{
				// The tree lookup opens only when the upper-cased field name matches EMPLOYEECODE
				// and Usertype equals 5; in every other case the handler does nothing.
				if (ncol.FieldName.ToUpper().In("EMPLOYEECODE") && GARRERIAMain.Usertype == 5)
				{
					// Looks up LOOKUPEMPLOYEE keyed on EMPLOYEECODE, passing one list of display
					// columns and a second list of two fields.
					base.ProcessLookupColumnTree(gr,
												 textbox,
												 "LOOKUPEMPLOYEE",
												 "EMPLOYEECODE",
												 nrow,
												 ncol,
												 new string[] {
														"EMPLOYEECODE",
														"FULLNAME|Name employee",
														"DEPARTMENTNAME",
														"TITLEPOSITIONNAME",
														"GROUPPAYROLLNAME",
												 },
												 new string[] {
														"EMPLOYEECODE",
														"FULLNAME",
												 });
				}
			}
			catch (GARRERIAException ex)
			{
				// Only GARRERIAException is caught here, so other exception types propagate to the
				// caller.
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
		private void OnPeriodChanged(object sender, ComboChangedEventArgs e)
		{
			try
			{
				// If nothing is selected, the cast yields null and reading DayStart throws, which
				// the catch below handles.
				ReportPeriod item = (ReportPeriod)periodCombo.ComboBox.SelectedItem;
				// Fills the dayStart and dayEnd fields that the print and config dialogs read, so
				// a period must be chosen before they are used.
				Period_Payroll.GetPeriodDate(GARRERIAMain, item.DayStart, item.DayEnd, out dayStart, out dayEnd);
			}
			catch (Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
		private void OnCalculateClick(object sender, EventArgs e)
		{
			string Message = string.Empty;
			try
			{
				// When the period is locked, the handler returns before the wait dialog is
				// created.
				if(salaryEvaBusiness.Is_lock)
				{
					GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("KHÓA DỮ LIỆU", "Dữ liệu tháng này bị khóa, không thể load dữ liệu"));
					return;
				}
				// The wait dialog is created before the business calls so the catch block can hide
				// and dispose it on failure.
				waitDialog = new DevExpress.Utils.WaitDialogForm("Please Wait...", GARRERIAMain.ResourceManager.GetLocalizedText("Load Data", "Loading..."), new System.Drawing.Size(450, 50));
				var watch = new System.Diagnostics.Stopwatch();
				watch.Start();
				// The condition and the column-import list must be set on the business object
				// before CreateTimeSheet_TP runs.
				salaryEvaBusiness.Condittion = condition;
				bool is_SortColBonus = Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("SortColumnBonus"));
				
				salaryEvaBusiness.List_column_import = columnImport;
				// Load problems come back as text in Message rather than as an exception, and are
				// reported after the grid is rebound.
				salaryEvaBusiness.CreateTimeSheet_TP(out Message);
				salaryEvaBusiness.UpdateAllColumn(true);
				// Rebinding after UpdateAllColumn makes the grid show the recalculated columns.
				grid.BindData();
				waitDialog.Hide();
				waitDialog.Dispose();
				watch.Stop();
				if (Message.Length > 0)
				{
					GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Lỗi", "Load dữ liệu bị lỗi ,") + " " + Message);
				}
				else
				{
					// Shows elapsed time as minutes, seconds and milliseconds; for example, 65.25
					// seconds displays as 1:05.250.
					GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Kết thúc", "Finish") + ": " + watch.Elapsed.ToString(@"m\:ss\.fff"));
				}


			}
			catch (Exception ex)
			{
				waitDialog.Hide();
				waitDialog.Dispose();
				GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Lỗi", "Load dữ liệu bị lỗi ,"));
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}

		}
		private void OnPrintClick(object sender, EventArgs e)
		{
			// This permission check sits outside the try, so a failure here is not handled by this
			// handler's catch.
			GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PR_SALARY_PRINTSALARY, MIRORIAFunctionCollection.EXECU_PR_SALARY_PRINTSALARY, DataAction.ExecuteAction, "");
			try
			{
				// With no loaded rows, nothing is printed.
				if (salaryEvaBusiness.DataTable.Rows.Count > 0)
				{

					FrmChoose_Condition_Filter frmChoose_Condition_Filter = new FrmChoose_Condition_Filter(GARRERIAMain);
					// Printing continues only when the dialog returns OK and GetMonth is true,
					// then branches on the selected scope.
					if (frmChoose_Condition_Filter.ShowDialog() == DialogResult.OK && frmChoose_Condition_Filter.GetMonth)
					{
						if (frmChoose_Condition_Filter.GetList_Em)
						{
							// The list scope uses the current employee filter; an empty filter
							// prints nothing.
							if (this.employeeFilter.Length > 0)
							{
								var i = new FrmPr_Employee_Salary_Eva_Print(GARRERIAMain, dayStart, dayEnd, "", this.employeeFilter,"","","").ShowDialog();

							}

						}
						else if (frmChoose_Condition_Filter.GetEmployee)
						{

							string EmployeeCode = Convert.ToString(grid.ViewGrid.GetFocusedRowCellValue("EMPLOYEECODE")).Trim();
							string FullName = Convert.ToString(grid.ViewGrid.GetFocusedRowCellValue("FULLNAME")).Trim();
							string CenterCost = Convert.ToString(grid.ViewGrid.GetFocusedRowCellValue("CENTERCOST")).Trim();
							// A negative focused handle means no data row is focused, so nothing
							// is printed.
							if (grid.ViewGrid.FocusedRowHandle >= 0)
							{
								if (EmployeeCode.Length > 0)
								{
									var i = new FrmPr_Employee_Salary_Eva_Print(GARRERIAMain, dayStart, dayEnd, "","", EmployeeCode, FullName, CenterCost).ShowDialog();

								}
							}
						}
						else
						{
							// With no narrower scope chosen, every filter argument is empty.
							var i = new FrmPr_Employee_Salary_Eva_Print(GARRERIAMain, dayStart, dayEnd, "", "","","","").ShowDialog();
						}
					}

				}


			}
			catch (Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
		private void OnStopwatchTestClick(object sender, EventArgs e)
		{
			Stopwatch sw = new Stopwatch();
		}
		private void OnConfigClick(object sender, EventArgs e)
		{
			try
			{
				// The layout is saved and the config data is written before the config dialog
				// opens. Afterwards the config is reloaded and the column settings are reapplied,
				// whatever the dialog returns.
				SaveGridLayout();
				((ObjectBase)salaryEvaBusiness.mPr_Employee_Salary_Config).UpdateData();
				DialogResult dialog = new FrmPr_Employee_Salary_Config_EditList(GARRERIAMain, grid, Name.ToUpper(), configFilter, dayStart).ShowDialog();
				((ObjectBase)salaryEvaBusiness.mPr_Employee_Salary_Config).LoadData();
				ApplyColumnSettings();
			}
			catch (Exception ex) { GARRERIAMain.ExceptionManager.ProcessException(ex); }
		}
		private void OnLockClick(object sender, EventArgs e)
		{
			try
			{
				// Inside the try, so a permission failure goes to the background exception
				// handler.
				GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PR_SA_LOCK, MIRORIAFunctionCollection.CRUD_PR_SA_LOCK, DataAction.ExecuteAction, DataAction.ViewAction);
				ReportPeriod item = (ReportPeriod)periodCombo.ComboBox.SelectedItem;

				// Opens the lock dialog for the selected period's start and end days with the
				// PR_SALARY_EVA lock type.
				FrmPr_Sa_Lock sa_Pr_Sa_Lock_Type = new FrmPr_Sa_Lock(GARRERIAMain, item.DayStart, item.DayEnd, Pr_Sa_Lock_Type.PR_SALARY_EVA, true);
				if (sa_Pr_Sa_Lock_Type.ShowDialog() == DialogResult.OK)
				{
					// After OK, the lock state is re-read for the business object's start day.
					bool isLocked = salaryEvaBusiness.Check_LockData(salaryEvaBusiness.Day_Start);
				}
			}
			catch (Exception ex) { GARRERIAMain.ExceptionManager.BackgroundProcessException(ex); }
		}
		private void OnReduceTaxClick(object sender, EventArgs e)
		{
			try
			{
				if (salaryEvaBusiness.Is_lock)
				{
					GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("KHÓA DỮ LIỆU", "Dữ liệu tháng này bị khóa, không thể load dữ liệu"));
					return;
				}
				FrmPr_Employee_Reduce_Tax_EditList frm = new FrmPr_Employee_Reduce_Tax_EditList(GARRERIAMain);
				// Making the main form the owner keeps the dialog attached to it.
				frm.Owner = global::Resources.MainFormHolder.MainForm;
				if (frm.ShowDialog() == DialogResult.OK)
				{
					if (salaryEvaBusiness != null)
					{
						if (frm.TBLWORKING_DAYS != null)
						{
							// The tax step runs only when the dialog returned a non-empty table.
							if (frm.TBLWORKING_DAYS.Rows.Count > 0)
							{
								DevExpress.Utils.WaitDialogForm taxWaitDialog = new DevExpress.Utils.WaitDialogForm("Please Wait...", GARRERIAMain.ResourceManager.GetLocalizedText("Load Data", "Loading..."), new Size(400, 50));
								try
								{
									// DoEvents lets the wait dialog paint before the blocking tax
									// update starts.
									System.Windows.Forms.Application.DoEvents();
									salaryEvaBusiness.SetPIT("4-9", frm.TBLWORKING_DAYS);
									// Column expressions are refreshed after SetPIT so the grid
									// formulas reflect the new tax values.
									UpdateColumnExpressions();
								}
								catch { taxWaitDialog.Hide(); taxWaitDialog.Dispose(); GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Lỗi", "Load dữ liệu bị lỗi ,")); return; }
								taxWaitDialog.Hide(); taxWaitDialog.Dispose();
								GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Kết thúc", "Finish"));

							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// This catch shows both the message and the full exception text instead of routing
				// them to the exception manager.
				GARRERIAMessageBox.ShowErrorMessage(ex.Message + "\r\n" + ex.ToString());
			}
		}
	}
	
}
