/*
 * Click handlers for the employee list form, which refresh, check, import and bulk-correct
 * employee data. Most handlers follow the same path: create the shared waitDialog field, set flags
 * on employeeViewQuick (Refresh_Data, Check_Future, Check_Duplicate), call LoadData, then hide the
 * dialog. Several first call Hr_Employee_Infor.Update_EmployeeNow so that the reload reads the
 * updated snapshot. Other handlers load the position or employee-info tables, edit rows in place
 * and save them with UpdateData. Errors are passed to the ExceptionManager of GARRERIAMain, except
 * in OnUpdateEmployeeNames, which rethrows them, and OnRecalculateBasicSalary, which has no
 * handler.
 */
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.SI;
using GARRERIA.Tools;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
	public partial class FrmHr_ViewEmployee_V2 : FrmDataList
	{
		/// <summary>
		/// Runs the local refresh, reload and form-calculation check first. Only then does it offer
		/// the payroll sync.
		/// </summary>
		private void OnSyncEmployeeClick(object sender, EventArgs e)
		{
			try
			{
				waitDialog = new WaitDialogForm(GARRERIAUtils.BUSY_WAIT_CAPTION.GetText(), (base.GARRERIAMain as GARRERIAMainBase).ResourceManager.GetString("BusyDialog_WaitMess"), new Size(300, 50));
				Hr_Employee_Infor.Update_EmployeeNow(base.GARRERIAMain);
				// Both flags are reset because OnCheckFutureClick leaves Check_Future set to true.
				// Without this reset, an earlier future check would still apply to this reload.
				employeeViewQuick.Refresh_Data = false;
				employeeViewQuick.Check_Future = false;
				employeeViewQuick.LoadData();
				string calculationMessage = string.Empty;
				// The check works on the DataTable that LoadData just produced. Any message it
				// creates is returned through calculationMessage by reference.
				bool bdata = Functions.CheckSysFormCalculation(base.GARRERIAMain, base.Name, null, employeeViewQuick.DataTable, isprefix: false, isauto_calc: false, ref calculationMessage);
				waitDialog.Hide();
				// The payroll sync is offered only for the QUALALIO customer and only after the
				// local refresh has finished and its wait dialog is closed.
				if ((GARRERIA_Customers)base.GARRERIAMain.Customer == GARRERIA_Customers.QUALALIO && GARRERIAMessageBox.ShowYesNoMessage((base.GARRERIAMain as GARRERIAMainBase).ResourceManager.GetString("MessageBox_AppFTSHRM_ExportDataOrg"), (base.GARRERIAMain as GARRERIAMainBase).ResourceManager.GetString("MessageBox_AppFTSHRM_ExportDataOrgDescription")) == DialogResult.Yes)
				{
					waitDialog = new WaitDialogForm(GARRERIAUtils.BUSY_WAIT_CAPTION.GetText(), (base.GARRERIAMain as GARRERIAMainBase).ResourceManager.GetString("AppFTSHRM_SyncDepartment"), new Size(360, 50));
					string orgAlmaPay = (base.GARRERIAMain as GARRERIAMainBase).SystemVars["Org_ALMA_PAY"].ToString();
					// An empty Org_ALMA_PAY setting stops the sync before it starts, and only an
					// error message is shown.
					if (orgAlmaPay.Length == 0)
					{
						GARRERIAMessageBox.ShowErrorMessage((base.GARRERIAMain as GARRERIAMainBase).ResourceManager.GetString("MessageBox_AppFTSHRM_OrgUpdateInfo"), (base.GARRERIAMain as GARRERIAMainBase).ResourceManager.GetString("MessageBox_AppFTSHRM_OrgUpdateInfoDescriptions"));
					}
					else
					{
						DateTime now = DateTime.Today;
						string orgAlmaSetup = (base.GARRERIAMain as GARRERIAMainBase).SystemVars["Org_ALMA_SETUP"].ToString();
						string orgSi = (base.GARRERIAMain as GARRERIAMainBase).SystemVars["Org_SI_ORG"].ToString();
						// A return value of 0 leads to the info message; any other value leads to
						// the error message. DateTime.Today passes the current date with its time
						// set to midnight.
						if (Hr_Employee_Infor.RunSyncEmployeeInfo(base.GARRERIAMain, now, orgAlmaPay, orgAlmaSetup, orgSi) == 0)
						{
							waitDialog.Hide();
							GARRERIAMessageBox.ShowInfoMessage((base.GARRERIAMain as GARRERIAMainBase).ResourceManager.GetString("MessageBox_AppFTSHRM_OrgUpdateInfo"), (base.GARRERIAMain as GARRERIAMainBase).ResourceManager.GetString("MessageBox_AppFTSHRM_OrgUpdateInfoDescriptions"));
						}
						else
						{
							waitDialog.Hide();
							GARRERIAMessageBox.ShowErrorMessage((base.GARRERIAMain as GARRERIAMainBase).ResourceManager.GetString("MessageBox_AppFTSHRM_OrgUpdateError"), (base.GARRERIAMain as GARRERIAMainBase).ResourceManager.GetString("MessageBox_AppFTSHRM_OrgUpdateErrorDescriptions"));
						}
					}
				}
			}
			catch (Exception ex)
			{
				// The null check covers a failure that happens before the waitDialog field has
				// ever been assigned.
				if (waitDialog != null)
				{
					waitDialog.Hide();
				}
				base.GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
			}
		}

		/// <summary>
		/// Check_Future is set to true and is not reset here, so it stays in effect until another
		/// handler clears it.
		/// </summary>
		private void OnCheckFutureClick(object sender, EventArgs e)
		{
			try
			{
				waitDialog = new WaitDialogForm(GARRERIAUtils.BUSY_WAIT_CAPTION.GetText(), (base.GARRERIAMain as GARRERIAMainBase).ResourceManager.GetString("BusyDialog_WaitMess"), new Size(300, 50));
				employeeViewQuick.Check_Future = true;
				employeeViewQuick.LoadData();
				waitDialog.Hide();
			}
			catch (Exception ex)
			{
				if (waitDialog != null)
				{
					waitDialog.Hide();
				}
				base.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		private void OnCheckStartDateStatus(object sender, EventArgs e)
		{
			try
			{
				waitDialog = new WaitDialogForm(GARRERIAUtils.BUSY_WAIT_CAPTION.GetText(), (base.GARRERIAMain as GARRERIAMainBase).ResourceManager.GetString("BusyDialog_WaitMess"), new Size(450, 50));
				employeeViewQuick.Refresh_Data = false;
				employeeViewQuick.Check_Future = false;
				employeeViewQuick.LoadData();
				string Emp_Co2 = string.Empty;
				// The out value is placed word for word inside the parentheses of the "in" filter
				// below. For example, 'A01','A02' gives ([Emp_Code] in ('A01','A02')). An empty
				// value means no employee was found.
				employeeViewQuick.Check_Start_Date_Status_Contract_Position(out Emp_Co2);
				waitDialog.Hide();
				if (Emp_Co2.Length > 0)
				{
					grid.ViewGrid.Columns["Emp_Code"].FilterInfo = new ColumnFilterInfo(ColumnFilterType.Custom, "", "([Emp_Code] in (" + Emp_Co2 + "))");
					// The summary is recalculated so that footer totals count only the filtered
					// rows.
					grid.ViewGrid.UpdateSummary();
					GARRERIAMessageBox.ShowInfoMessage((base.GARRERIAMain as GARRERIAMainBase).ResourceManager.GetString("MessageBox_AppFTSHRM_ContractDMart_Check"), 6055.GetText() + Emp_Co2);
				}
				else
				{
					GARRERIAMessageBox.ShowInfoMessage((base.GARRERIAMain as GARRERIAMainBase).ResourceManager.GetString("MessageBox_AppFTSHRM_ContractDMart_NotCheck"), (base.GARRERIAMain as GARRERIAMainBase).ResourceManager.GetString("MessageBox_AppFTSHRM_ContractDMart_NotCheckDescrption"));
					// When nothing is found, any Emp_Code filter left from an earlier check is
					// removed so the full list shows again.
					grid.ViewGrid.Columns["Emp_Code"].ClearFilter();
					grid.ViewGrid.UpdateSummary();
				}
			}
			catch (Exception ex)
			{
				if (waitDialog != null)
				{
					waitDialog.Hide();
				}
				base.GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
			}
		}

		/// <summary>
		/// Matches every position row to the first employee row in the loaded "DataEmp" table with
		/// the same Emp_Code. When their Emp_StartWorkDate strings differ, the employee's date is
		/// copied onto the position row. The view must already be loaded for the table to hold
		/// data.
		/// </summary>
		private void OnUpdateEmployeeNames(object sender, EventArgs e)
		{
			try
			{
				Hr_Employee_Position hr_Employee_Position = new Hr_Employee_Position(base.GARRERIAMain, "1");
				foreach (DataRow positionRow in hr_Employee_Position.DataTable.Rows)
				{
					foreach (DataRow employeeRow in employeeViewQuick.DataSet.Tables["DataEmp"].Rows)
					{
						if (object.Equals(positionRow["Emp_Code"].ToString(), employeeRow["Emp_Code"].ToString()))
						{
							// The dates are compared as strings. In both branches the loop stops
							// at the first matching employee row, so any later duplicates are
							// ignored.
							if (string.Equals(positionRow["Emp_StartWorkDate"].ToString(), employeeRow["Emp_StartWorkDate"].ToString()))
							{
								break;
							}
							positionRow["Emp_StartWorkDate"] = employeeRow["Emp_StartWorkDate"];
							positionRow.EndEdit();
							break;
						}
					}
				}
				// Changes are saved first and the snapshot is refreshed afterwards, so the refresh
				// reads the updated start dates.
				hr_Employee_Position.UpdateData();
				Hr_Employee_Infor.Update_EmployeeNow(base.GARRERIAMain);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// For each row that is not newly added, computes SalaryValueBasic as (Pos_PaymentType +
		/// Psa_SalaryValueMonth) × the basic salary in force on the start date. For example, (2 +
		/// 1.5) × 1000 = 3500.
		/// </summary>
		private void OnRecalculateBasicSalary(object sender, EventArgs e)
		{
			Hr_Employee_Position hr_Employee_Position = new Hr_Employee_Position(base.GARRERIAMain, "1");
			foreach (DataRow row in hr_Employee_Position.DataTable.Rows)
			{
				if (row.RowState != DataRowState.Added)
				{
					decimal basicSalary = Si_Ins_Employee.GetBasicSalary(base.GARRERIAMain, Convert.ToDateTime(row["Emp_StartWorkDate"]));
					// If the basic salary is zero or negative, the stored SalaryValueBasic is left
					// unchanged, but EndEdit still runs.
					if (basicSalary > 0m)
					{
						row["SalaryValueBasic"] = (Convert.ToDecimal(row["Pos_PaymentType"]) + Convert.ToDecimal(row["Psa_SalaryValueMonth"])) * basicSalary;
					}
					row.EndEdit();
				}
			}
			hr_Employee_Position.UpdateData();
		}

		/// <summary>
		/// The outer try handles failures of the import dialog. The inner try handles only the
		/// reload that follows it.
		/// </summary>
		private void OnImportCvEmployees(object sender, EventArgs e)
		{
			try
			{
				// The list is reloaded only when the import form returns DialogResult.Yes. Any
				// other result leaves the grid as it was.
				if (new FrmImport_CVEmployee_List(base.GARRERIAMain).ShowDialog(this) == DialogResult.Yes)
				{
					try
					{
						waitDialog = new WaitDialogForm(GARRERIAUtils.BUSY_WAIT_CAPTION.GetText(), (base.GARRERIAMain as GARRERIAMainBase).ResourceManager.GetString("BusyDialog_WaitMess"), new Size(450, 50));
						Hr_Employee_Infor.Update_EmployeeNow(base.GARRERIAMain);
						employeeViewQuick.Refresh_Data = false;
						employeeViewQuick.Check_Future = false;
						employeeViewQuick.LoadData();
						waitDialog.Hide();
					}
					catch (Exception ex)
					{
						if (waitDialog != null)
						{
							waitDialog.Hide();
						}
						base.GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
					}
				}
			}
			catch (Exception ex)
			{
				base.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		private void OnCheckDuplicateDate(object sender, EventArgs e)
		{
			try
			{
				waitDialog = new WaitDialogForm(GARRERIAUtils.BUSY_WAIT_CAPTION.GetText(), (base.GARRERIAMain as GARRERIAMainBase).ResourceManager.GetString("BusyDialog_WaitMess"), new Size(300, 50));
				// Check_Duplicate is set for this one LoadData call and cleared right after it,
				// and also in the catch block. This way later reloads run in normal mode.
				employeeViewQuick.Check_Duplicate = true;
				// The date comes from dateEdit and is converted using the application culture's
				// date format.
				employeeViewQuick.Date_Check = Convert.ToDateTime(dateEdit.DateTime.EditValue, (base.GARRERIAMain as GARRERIAMainBase).GARRERIACultureInfo.DateTimeFormat);
				employeeViewQuick.LoadData();
				employeeViewQuick.Check_Duplicate = false;
				waitDialog.Hide();
			}
			catch (Exception ex)
			{
				employeeViewQuick.Check_Duplicate = false;
				if (waitDialog != null)
				{
					waitDialog.Hide();
				}
				base.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		/// <summary>
		/// For every employee-info row that is not deleted, splits Emp_Name into Emp_Firstname and
		/// Emp_Lastname. It also removes '-' and '.' from Emp_Taxno, so "12-34.5" becomes "12345".
		/// All rows are then saved in one UpdateData call.
		/// </summary>
		private void OnSplitEmployeeNames(object sender, EventArgs e)
		{
			try
			{
				Hr_Employee_Infor hr_Employee_Infor = new Hr_Employee_Infor(base.GARRERIAMain);
				hr_Employee_Infor.DataTable.PrimaryKey = new DataColumn[1]
				{
					hr_Employee_Infor.DataTable.Columns["Emp_Code"]
				};
				foreach (DataRow row in hr_Employee_Infor.DataTable.Rows)
				{
					// Only deleted rows are skipped, so rows loaded straight from the store are
					// split. The primary key set above does not change the row states.
					if (row.RowState != DataRowState.Deleted)
					{
						string employeeName = row["Emp_Name"].ToString();
						string firstname = string.Empty;
						string lastname = string.Empty;
						Functions.Split_First_Last_Name(employeeName, out firstname, out lastname);
						row["Emp_Firstname"] = firstname;
						row["Emp_Lastname"] = lastname;
						row["Emp_Taxno"] = row["Emp_Taxno"].ToString().Replace("-", "");
						row["Emp_Taxno"] = row["Emp_Taxno"].ToString().Replace(".", "");
						row.EndEdit();
					}
				}
				hr_Employee_Infor.UpdateData();
			}
			catch (Exception ex)
			{
				base.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
	}
}
