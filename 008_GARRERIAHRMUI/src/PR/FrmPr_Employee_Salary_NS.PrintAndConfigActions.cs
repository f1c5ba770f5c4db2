/*
 * Launches the salary screen's print, configuration, lock, working-day and tax-reduction dialogs,
 * and toggles a grid filter. Each handler checks access or lock state, opens a modal form, and
 * then pushes that form's result into the shared salaryBusiness object before refreshing the grid.
 * Printing reads the tick flags on rows and the focused grid row. It also uses focusedNodeId,
 * salaryDate, dayEnd and currentUserId, which the rest of the form keeps current. Most handlers
 * route exceptions to a message or to ExceptionManager instead of letting them reach the caller.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using DevExpress.XtraGrid.Columns;
using GARRERIA.HRMReport.Salary;
using GARRERIA.ShareUI;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.Diagram.Core;
using Resources;

namespace GARRERIA.HRMUI.PR
{
	public partial class FrmPr_Employee_Salary_NS : FrmDataEditList
	{
		private void PrintSalary(object sender, EventArgs e)
		{
			GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PR_SALARY_PRINTSALARY, MIRORIAFunctionCollection.EXECU_PR_SALARY_PRINTSALARY, DataAction.ExecuteAction, string.Empty);
			try
			{
				// Nothing is offered when the salary table has no rows. The filter dialog's flags
				// then choose monthly or yearly output, and the scope: ticked employees, the
				// focused employee, or everyone.
				if (salaryBusiness.DataTable.Rows.Count > 0)
				{
					FrmChoose_Condition_Filter frm_Ch = new FrmChoose_Condition_Filter(GARRERIAMain);

					if (frm_Ch.ShowDialog() == DialogResult.OK)
					{
						// The monthly print form receives salaryBusiness itself. The yearly form
						// is built only from the dates and code strings.
						if (frm_Ch.GetMonth)
						{
							if (frm_Ch.GetList_Em)
							{
								// Collects the employee codes of ticked rows into one string. Each
								// code is preceded by "','" and followed by a suffix looked up
								// from StringTable.
								string _str = string.Empty;
								foreach (DataRow dr in salaryBusiness.DataTable.Rows)
								{
									// Rows deleted in the grid stay in the loop source but their
									// values cannot be read, so they are skipped before Is_Tick is read.
									if (dr.RowState != DataRowState.Detached && dr.RowState != DataRowState.Deleted)
									{
										if (Convert.ToBoolean(dr["Is_Tick"]))
										{
											_str += "','" + dr["Em_Code"].ToString().Trim() + StringTable.Get(182151);
										}
									}
								}
								// The ticked list prints only when a tree node is focused and at
								// least one row was ticked. The last two characters of the
								// accumulated string are removed before it is passed to the print
								// form.
								if (focusedNodeId.Length > 0)
								{
									if (_str.Trim().Length > 0)
									{
										_str = _str.Remove(_str.Length - 2);
										var frm = new FrmPr_Employee_Salary_Print_NS(GARRERIAMain, salaryBusiness, salaryDate, dayEnd, currentUserId, focusedNodeId, _str, string.Empty, string.Empty, string.Empty);
										var result = frm.ShowDialog();
									}
								}
							}
							else if (frm_Ch.GetEmployee)
							{
								// The codes come from the focused grid row. The print form opens
								// only when a row is focused and its Em_Code is not blank.
								string emp_code = grid.ViewGrid.GetFocusedRowCellValue("Em_Code").ToString().Trim();
								string grp_code = grid.ViewGrid.GetFocusedRowCellValue(StringTable.Get(1110)).ToString().Trim();
								string dept_code = grid.ViewGrid.GetFocusedRowCellValue(StringTable.Get(49513)).ToString().Trim();
								if ((grid.ViewGrid.FocusedRowHandle) >= 0)
								{
									if (emp_code.Length > 0)
									{
										var frm = new FrmPr_Employee_Salary_Print_NS(GARRERIAMain, salaryBusiness, salaryDate, dayEnd, currentUserId, string.Empty, string.Empty, emp_code, grp_code, dept_code);
										var result = frm.ShowDialog();
									}
								}
							}
							else
							{
								var frm = new FrmPr_Employee_Salary_Print_NS(GARRERIAMain, salaryBusiness, salaryDate, dayEnd, currentUserId, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
								var result = frm.ShowDialog();
							}
						}
						else
						{
							if (frm_Ch.GetList_Em)
							{
								if (focusedNodeId.Length > 0)
								{
									// The yearly list print is scoped by focusedNodeId alone, so
									// the grid's tick flags are not consulted in this branch.
									var frm = new FrmPr_Employee_Salary_Year_Print(GARRERIAMain, salaryDate, dayEnd, focusedNodeId, string.Empty, string.Empty, string.Empty);
									var result = frm.ShowDialog();
								}
							}
							else if (frm_Ch.GetEmployee)
							{
								string emp_code = grid.ViewGrid.GetFocusedRowCellValue("Em_Code").ToString().Trim();
								string grp_code = grid.ViewGrid.GetFocusedRowCellValue(StringTable.Get(1110)).ToString().Trim();
								string dept_code = grid.ViewGrid.GetFocusedRowCellValue(StringTable.Get(49513)).ToString().Trim();
								if ((grid.ViewGrid.FocusedRowHandle) >= 0)
								{
									if (emp_code.Length > 0)
									{
										var frmEmp_Year = new FrmPr_Employee_Salary_Year_Print(GARRERIAMain, salaryDate, dayEnd, string.Empty, emp_code, grp_code, dept_code);
										var result = frmEmp_Year.ShowDialog();
									}
								}
							}
							else
							{
								var frm = new FrmPr_Employee_Salary_Year_Print(GARRERIAMain, salaryDate, dayEnd, string.Empty, string.Empty, string.Empty, string.Empty);
								var result = frm.ShowDialog();
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
		private void EditConfig(object sender, EventArgs e)
		{
			try
			{
				// The layout is saved and the config is pushed to storage before the editor opens.
				// Afterwards the config is reloaded and column settings are reapplied whatever the
				// dialog returns.
				SaveGridLayout();
				salaryBusiness.mPr_Employee_Salary_Config.UpdateData();
				var frm = new FrmPr_Employee_Salary_Config_EditList(GARRERIAMain, grid, this.Name.ToUpper(), currentUserId, salaryDate);
				DialogResult result = frm.ShowDialog();
				salaryBusiness.mPr_Employee_Salary_Config.LoadData();
				ApplyColumnSettings();
			}
			catch (Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
		private void ShowSalaryLock(object sender, EventArgs e)
		{
			try
			{
				GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PR_SA_LOCK, MIRORIAFunctionCollection.CRUD_PR_SA_LOCK, DataAction.ExecuteAction, DataAction.ViewAction);
				// The lock list covers the DayStart to DayEnd range of the period selected in the
				// combo. Its key is the PR_SALARY lock type name followed by the current user id.
				GARRERIA.Base.Systems.ReportPeriod mreportPeriod = (GARRERIA.Base.Systems.ReportPeriod)periodCombo.ComboBox.SelectedItem;
				FrmPr_Sa_Lock_EditList frmlock = new FrmPr_Sa_Lock_EditList(GARRERIAMain, mreportPeriod.DayStart, mreportPeriod.DayEnd, Pr_Sa_Lock_Type.PR_SALARY.ToString() + currentUserId);
				var frm = frmlock.ShowDialog();
				var checklock = salaryBusiness.Check_LockData(salaryBusiness.Day_Start);
			}
			catch (Exception ex)
			{
				// Errors here use BackgroundProcessException, unlike the ProcessException used by
				// the print and config handlers.
				GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
			}
		}
		private void SetWorkingDays(object sender, EventArgs e)
		{
			try
			{
				// A locked month stops the action before any dialog opens.
				if (salaryBusiness.CheckLockSalary(salaryDate))
				{
					GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("msgprlockmonth", StringTable.Get(288759)));
					return;
				}
				FrmPr_Actual_WorkingDays frm;
				// When this system variable is true, the working-days form is opened with an empty
				// user id. Otherwise it is scoped to the current user.
				if (Convert.ToBoolean(GARRERIAMain.SystemVars[StringTable.Get(90317)]))
				{
					frm = new FrmPr_Actual_WorkingDays(GARRERIAMain, salaryDate, dayEnd, string.Empty, "");
				}
				else
				{
					frm = new FrmPr_Actual_WorkingDays(GARRERIAMain, salaryDate, dayEnd, currentUserId, "");
				}
				if (frm != null)
				{
					frm.ShowDialog();
					Application.DoEvents();
					decimal day_works = frm.DAY_WORKS;
					// Day totals are written only after the user confirms. The form's
					// TBLWORKING_DAYS is applied to the TOTALWORKING total, then unbound
					// expressions are refreshed so derived grid columns recalculate.
					if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.MsgManager.Localize("msgconfirmsetdayworks")) == DialogResult.Yes)
					{
						if (salaryBusiness != null)
						{
							WaitDialogForm fProgress = new WaitDialogForm("Please wait.....", GARRERIAMain.ResourceManager.GetLocalizedText("MsgAddingData", "W@it..."), new Size(300, 50));
							try
							{
								Application.DoEvents();
								salaryBusiness.SetDefaultDayTotal("TOTALWORKING", frm.TBLWORKING_DAYS);
								RefreshUnboundExpressions();
							}
							catch
							{
								// Any failure in the update hides and disposes the wait dialog,
								// shows the empty-table message and returns, so the success
								// message appears only after a completed update.
								fProgress.Hide();
								fProgress.Dispose();
								GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("MsgEmptTbl", "T@ble HR_ACTUAL_WORKINGDAYS is empty"));
								return;
							}
							fProgress.Hide();
							fProgress.Dispose();
							GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("msgupgraded", StringTable.Get(204257)));
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Unexpected errors show both the message and the full exception text.
				GARRERIAMessageBox.ShowErrorMessage(ex.Message + StringTable.Get(92772) + ex.ToString());
			}
		}
		private void EditReduceTax(object sender, EventArgs e)
		{
			try
			{
				// Uses the Is_lock flag held by the business object rather than calling
				// CheckLockSalary as SetWorkingDays does.
				if (salaryBusiness.Is_lock)
				{
					GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("msgprlockmonth", StringTable.Get(288759)));
					return;
				}
				FrmPr_Employee_Reduce_Tax_EditList frm = new FrmPr_Employee_Reduce_Tax_EditList(GARRERIAMain);
				frm.MdiParent = null;
				// Tax reductions apply only on OK with a non-empty returned table. Any other
				// outcome changes nothing and shows no message.
				if (frm.ShowDialog() == DialogResult.OK)
				{
					if (salaryBusiness != null)
					{
						if (frm.TBLWORKING_DAYS != null)
						{
							if (frm.TBLWORKING_DAYS.Rows.Count > 0)
							{
								WaitDialogForm fProgress = new WaitDialogForm("Please wait.....", GARRERIAMain.ResourceManager.GetLocalizedText("MsgAddingData", "W@it..."), new Size(300, 50));
								try
								{
									Application.DoEvents();
									// The returned table is written into the PERSONALINCOMETAX
									// values, and the expressions are refreshed in the same way as
									// for working days.
									salaryBusiness.SetPIT("PERSONALINCOMETAX", frm.TBLWORKING_DAYS);
									RefreshUnboundExpressions();
								}
								catch
								{
									fProgress.Hide();
									fProgress.Dispose();
									GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("MsgEmptTbl", "T@ble HR_ACTUAL_WORKINGDAYS is empty"));
									return;
								}
								fProgress.Hide();
								fProgress.Dispose();
								GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("msgupgraded", StringTable.Get(204257)));
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				GARRERIAMessageBox.ShowErrorMessage(ex.Message + StringTable.Get(92772) + ex.ToString());
			}
		}

		private void ApplyGridFilter()
		{
			try
			{
				// Any error, such as the GRP_NAME column being absent, is swallowed and leaves the
				// grid unchanged.
				grid.ViewGrid.Columns["GRP_NAME"].FilterInfo = new ColumnFilterInfo(ColumnFilterType.AutoFilter, "", "[GRP_NAME] LIKE '%%'");
				grid.ViewGrid.UpdateSummary();
			}
			catch { }
		}
		private void ToggleFilter(object sender, EventArgs e)
		{
			// The parity of filterToggleCount picks the action: 0 applies the filter, 1 clears it,
			// 2 applies again. Only this handler advances the counter, so clicks alternate.
			if (filterToggleCount % 2 == 0)
			{
				ApplyGridFilter();
				filterButton.ToolTip = "Label Over Time Wwork";
			}
			else
			{
				grid.ViewGrid.ClearColumnsFilter();
				filterButton.ToolTip = "Clear Filter";
			}
			filterToggleCount += 1;
		}
	}
}
