/*
 * Partial-class event handlers for the form's toolbar. Each one works on the shared pitData
 * object, the dayStart/dayEnd range and the isPitFinal and dataType fields. Recalculate rebuilds
 * the data for the range, then reapplies column expressions and configuration formulas, so the
 * grid shows derived values from the new data. Configure saves the grid layout and pushes the
 * current configuration before opening its editor, then reloads the configuration and reapplies
 * captions. Export validates the tax level, tax ID and quarter before writing HTKK XML files into
 * a folder chosen in a dialog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.HRMUI.PR;

namespace GARRERIA.HRMUI.PIT
{
    public partial class FrmPr_Pit_Data : FrmDataEditList
    {
        private void OnRecalculateClick(object sender, EventArgs e)
        {
            // A locked dataset stops recalculation before the wait dialog is created, so nothing
            // has to be disposed on this path.
            if (pitData.Is_lock) { GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("COM_MSG_HM_PIT_LOCK", "Không thể xóa vì đã khóa dữ liệu!")); return; }
            waitDialog = new DevExpress.Utils.WaitDialogForm("Hệ thống đang cập nhật...", GARRERIAMain.ResourceManager.GetLocalizedText("FRMPR_BATCHADD_CAPTION", ""), new System.Drawing.Size(400, 50));
            System.Diagnostics.Stopwatch stopWatch = new System.Diagnostics.Stopwatch();
            try
            {
                stopWatch.Start();
                // The two branches differ only in the flag, which is isPitFinal itself.
                if (isPitFinal)
                {
                    pitData.ReCalculationDependent(this.dayStart, this.dayEnd, true);
                }
                else
                {
                    pitData.ReCalculationDependent(this.dayStart, this.dayEnd, false);
                }
                // Expressions and formulas run after recalculation because they derive grid values
                // from the freshly computed data.
                ApplyColumnExpressions();
                ApplyConfigFormulas();
                // Only the final mode also loads dependent reductions for the same day range.
                if (isPitFinal)
                {
                    pitData.GetAllDependentReduction(dayStart, dayEnd);
                }
                // The dialog is closed before the timing message appears, so the message box is
                // not covered by it.
                waitDialog.Hide();
                waitDialog.Dispose();
                stopWatch.Stop();
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("COM_MSG_HM_RECALCULATION_SUCCESS", "Dữ liệu đã được cập nhật!") + " (" + GARRERIAMain.ResourceManager.GetLocalizedText("COM_MSG_HM_CALCULATING", "Tính toán") + ": " + stopWatch.Elapsed.ToString("hh\\:mm\\:ss") + ")");
            }
            catch (Exception error)
            {
                // The failure path repeats the cleanup so the wait dialog never stays open after
                // an exception.
                waitDialog.Hide();
                waitDialog.Dispose();
                stopWatch.Stop();
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("COM_MSG_HM_RECALCULATION_ERROR", "Dữ liệu không cập nhật được!") + "\n" + error.Message);
            }
        }

        private void OnOpenSalaryLockClick(object sender, EventArgs e)
        {
            try
            {
                // The check runs inside the try, so any exception it raises goes to the background
                // exception handler instead of the caller.
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIA.Base.Security.GARRERIAFunctionCollection.PR_SA_LOCK, GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_PR_SA_LOCK, DataAction.ExecuteAction, DataAction.ViewAction);

                GARRERIA.Base.Systems.ReportPeriod reportPeriod = (GARRERIA.Base.Systems.ReportPeriod)periodCombo.ComboBox.SelectedItem;
                // The lock type key is the PR_PIT_DATA name with dataType appended, so each data
                // type has its own locks.
                FrmPr_Sa_Lock_EditList frmSaLock = new FrmPr_Sa_Lock_EditList(this.GARRERIAMain, reportPeriod.DayStart, reportPeriod.DayEnd, HRMBusiness.PR.Pr_Sa_Lock_Type.PR_PIT_DATA.ToString() + dataType);
                DialogResult tField = frmSaLock.ShowDialog();
                bool isLocked = this.pitData.Check_LockData(this.pitData.Day_Start);
            }
            catch (Exception exp)
            {
                GARRERIAMain.ExceptionManager.BackgroundProcessException(exp);
            }
        }

        private void OnPrintSalaryClick(object sender, EventArgs e)
        {
            // This check sits outside the try, so an exception from it reaches the caller rather
            // than ProcessException.
            GARRERIAMain.SecurityManager.CheckSecurity(GARRERIA.Base.Security.GARRERIAFunctionCollection.PR_SALARY_PRINTSALARY, GARRERIA.Base.Security.MIRORIAFunctionCollection.EXECU_PR_SALARY_PRINTSALARY, DataAction.ExecuteAction, "");
            try
            {
                if (this.pitData.DataTable.Rows.Count == 0)
                    return;
            }
            catch (Exception exp) { GARRERIAMain.ExceptionManager.ProcessException(exp); }
        }

        private void OnConfigureClick(object sender, EventArgs e)
        {
            try
            {
                // The layout is saved first so the configuration dialog works from the current
                // column state.
                base.SaveGridLayout();
                this.pitData.Pr_Data_Config.UpdateData();
                List<ItemCombobox> tItem = new List<ItemCombobox>();
                // The dialog's column list is built from every grid column, as name and caption
                // pairs.
                foreach (GridColumn item in this.grid.ViewGrid.Columns)
                {
                    tItem.Add(new ItemCombobox(item.Name, item.Caption));
                }
                FrmPr_Data_Config_EditList frm = new FrmPr_Data_Config_EditList(this.GARRERIAMain,
                    tItem,
                    this.Name.ToUpper(),
                    this.dataType, dayStart, dayEnd, isPitFinal);
                DialogResult dr = frm.ShowDialog();
                // Reloading after the dialog closes picks up any change made in it, whatever
                // DialogResult it returns.
                this.pitData.Pr_Data_Config.LoadData();
                this.ApplyColumnConfigWithCaptions();
            }
            catch (Exception ex)
            {
                GARRERIA.Base.Systems.ExceptionManager.SaveLogError("log_error_pit_config: ", ex);
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void OnExportTaxClick(object sender, EventArgs e)
        {
            try
            {
                if (this.taxLevelCombo.ComboBox.SelectedItem != null)
                {
                    // A tax level of zero or less cancels silently. A non-numeric item makes
                    // Convert.ToInt16 throw, and the outer catch handles it.
                    if ((Convert.ToInt16(this.taxLevelCombo.ComboBox.SelectedItem) <= 0)) return;

                    // Dashes and surrounding spaces are removed before the length test. For
                    // example, " - " becomes empty and shows the error, while "12-34" becomes
                    // "1234" and passes.
                    if ((pitData.TaxIDNum.Trim().Replace("-", "").Length == 0))
                    {
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("COM_MSG_PR_PIT_TAX_ID_NUM_NOT_ENTERED", "Không tìm thấy mã số thuế, vui lòng kiểm tra lại \n Người sử dụng lao động > Đăng ký thuế > Thông tin đăng ký thuế và Đăng ký mã số thuế của nhân viên!"));
                        return;
                    }

                    // The checkbox state is stored in the registry as "Checked" or "Unchecked"
                    // under HM_Msthue.
                    var isCheckTaxIdNum = createSubFolderCheck.CheckBox.Checked ? "Checked" : "Unchecked";
                    RegManager.WriteKey("HM_Msthue", isCheckTaxIdNum);

                    bool isChecked = this.createSubFolderCheck.CheckBox.Checked;
                    if (this.quarterCombo.ComboBox.SelectedItem != null)
                    {
                        String rowtype = this.quarterCombo.ComboBox.SelectedItem.ToString();
                        // A quarter text of six characters or fewer cancels the export. For
                        // example, "Q1/24" (5 characters) returns here.
                        if (rowtype.Length <= 6) return;
                        FrmExportTax frm = new FrmExportTax(GARRERIAMain, pitData.TaxIDNum);
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            // Files are written only when the folder dialog returns OK, using the
                            // folder it selected.
                            this.ExportHtkkXmlFiles(frm.mTaxFolder, rowtype, true, isChecked);
                        }
                    }
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.MsgManager.Localize("COM_ERR_MONTH_NULL"));
                }
            }
            catch (Exception exp) { this.GARRERIAMain.ExceptionManager.ProcessException(exp); }
        }

        /// <summary>
        /// Looks up the configured column mapping for an HTKK field name in the PIT data
        /// configuration.
        /// </summary>
        public string GetHTKKMappingCol(string htkkname)
        {
            return pitData.Pr_Data_Config.GetColumnMappingHTKK(htkkname);
        }
    }
}
