/*
 * Handles printing of a leave-decision record and the form's UI events. It also keeps a single-row
 * data table on mHr_Employee_Leave_About in step with the editors. Several period-related handlers
 * all rebuild the leave details from the start date, the end date and the combo selection. The
 * save handler copies the day count into the row and calls UpdateRecord. For sabbatical decisions
 * it then recalculates and stores the yearly sabbatical through a lazily created, reused object.
 * The checklist handler fills the description memo from a dialog.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraBars;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Tools;
using GARRERIA.HRMBusiness.HR;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Leave_About_EditDetail : FrmDataEditDetail
    {
        public override void PrintRecord()
        {        
            // Printing goes ahead only when the toolbar allows it and exactly one row is loaded.
            // The print dialog gets the business object, that row's Employee_Id and the employee
            // code.
            if (this.ToolBar.PrintEnable)
            {
                if (mHr_Employee_Leave_About != null )
                {
                    if (mHr_Employee_Leave_About.DataTable.Rows.Count == 1 )
                    {
                        DialogResult vReturn;

                        vReturn = new FrmHr_Employee_Leave_About_Print(GARRERIAMain, mHr_Employee_Leave_About, mHr_Employee_Leave_About.DataTable.Rows[0]["Employee_Id"], this.employeeCode).ShowDialog();
                    }
                }
            }
        }

        #region Events

        private void OnPeriodChanged(object sender, EventArgs e)
        {
            // Rebuilds the leave details for the range between the two date editors, filtered by
            // the combo's value. Convert.ToDateTime turns a null EditValue into DateTime.MinValue.
            GenerateLeaveDetails(Convert.ToDateTime(startDate.DateTime.EditValue), Convert.ToDateTime(endDate.DateTime.EditValue), comboCom2.ComboBox.EditValue.ToString());
        }

        private void OnPeriodEdited(object sender, EventArgs e)
        {
            // Editing the period triggers the same rebuild as a change.
            GenerateLeaveDetails(Convert.ToDateTime(startDate.DateTime.EditValue), Convert.ToDateTime(endDate.DateTime.EditValue), comboCom2.ComboBox.EditValue.ToString());
        }
        private void OnPeriodValidated(object sender, EventArgs e)
        {
            GenerateLeaveDetails(Convert.ToDateTime(startDate.DateTime.EditValue), Convert.ToDateTime(endDate.DateTime.EditValue), comboCom2.ComboBox.EditValue.ToString());
        }
        private void OnSaveClicked(object sender, EventArgs e)
        {
            try
            {
                // The day count is copied only when exactly one row exists and the numeric editor
                // holds a real value. Null and DBNull both leave Total_Day_Offered as it was.
                if (this.mHr_Employee_Leave_About.DataTable != null)
                {
                    if(this.mHr_Employee_Leave_About.DataTable.Rows.Count == 1 )
                    {
                        if (this.daysNumeric.NumericTextBox.EditValue != null)
                        {
                            if (this.daysNumeric.NumericTextBox.EditValue != DBNull.Value)
                            {
                                this.mHr_Employee_Leave_About.DataTable.Rows[0]["Total_Day_Offered"] = this.daysNumeric.NumericTextBox.EditValue;
                                // EndEdit commits the pending column change so that UpdateRecord
                                // sees the new value.
                                this.mHr_Employee_Leave_About.DataTable.Rows[0].EndEdit();
                            }                            
                        }
                    }
                }
                // UpdateRecord runs whether or not the day count was copied.
                this.UpdateRecord();

                string strError = string.Empty;

                // Recalculation runs only for employee codes longer than one character. The row's
                // Decision_Job_Title_Id must also match Sabbatical_Reason_Id, compared
                // case-insensitively by upper-casing both.
                if (this.employeeCode.Length > 1)
                {
                    if (this.mHr_Employee_Leave_About.DataTable.Rows[0]["Decision_Job_Title_Id"].ToString().ToUpper().Equals(this.mHr_Employee_Leave_About.Sabbatical_Reason_Id.ToUpper()))
                    {
                        DateTime vFDate = Convert.ToDateTime(this.mHr_Employee_Leave_About.DataTable.Rows[0]["Date_Apply"]);

                        if (this.sabbatical == null)
                        {
                            // The range is the calendar year of Date_Apply: a date in any year
                            // gives 1 January to 31 December of that year. The object is built
                            // only on the first qualifying save and reused afterwards.
                            this.sabbatical = new Dm_Timesheet_Year_Sabbatical(GARRERIAMain, new DateTime(vFDate.Year, 1, 1), new DateTime(vFDate.Year, 12, 31));
                        }

                        // strError is passed by reference to receive the recalculation's error
                        // text. UpdateData then persists the sabbatical object.
                        bool vReturn = this.sabbatical.Re_Calc_Sabbatical(true, this.employeeCode, ref strError);

                        this.sabbatical.UpdateData();
                    }                    
                }

                // A value of one character or less leaves the followers column untouched.
                if (Convert.ToString(this.descriptionMemo.Memo.EditValue).Length > 1)
                {
                    this.mHr_Employee_Leave_About.DataTable.Rows[0]["sFann_Followers_Empl"] = this.mHr_Employee_Leave_About.GetSubEmployee(this.descriptionMemo.Memo.EditValue.ToString());
                }               
            }
            catch (GARRERIAException exx)
            {                
                // Only GARRERIAException is caught and handed to the exception manager. Other
                // exception types propagate to the caller.
                GARRERIAMain.ExceptionManager.ProcessException(exx);
            }
        }


        private void OnPeriodSelectionChanged(object sender, EventArgs e)
        {
            GenerateLeaveDetails(Convert.ToDateTime(startDate.DateTime.EditValue), Convert.ToDateTime(endDate.DateTime.EditValue), comboCom2.ComboBox.EditValue.ToString());
        }

        private void OnEnableCheckChanged(object sender, EventArgs e)
        {
            // The detail group's enabled state follows the check box.
            if (this.enableCheck.CheckBox.Checked)
            {
                this.detailGroup.Enabled = true;
            }
            else
            {
                this.detailGroup.Enabled = false;
            }
        }

        private void OnRefreshClicked(object sender, EventArgs e)
        {
            // SaveLotStatus runs before the details are regenerated from the current period and
            // combo value.
            SaveLotStatus();
            GenerateLeaveDetails(Convert.ToDateTime(startDate.DateTime.EditValue), Convert.ToDateTime(endDate.DateTime.EditValue), comboCom2.ComboBox.EditValue.ToString());
        }

        private void OnRefreshAfterReset(object sender, EventArgs e)
        {
            SaveLotStatus();
            GenerateLeaveDetails(Convert.ToDateTime(startDate.DateTime.EditValue), Convert.ToDateTime(endDate.DateTime.EditValue), comboCom2.ComboBox.EditValue.ToString());
        }

        private void OnPeriodRefresh(object sender, EventArgs e)
        {
            GenerateLeaveDetails(Convert.ToDateTime(startDate.DateTime.EditValue), Convert.ToDateTime(endDate.DateTime.EditValue), comboCom2.ComboBox.EditValue.ToString());
        }

        private void OnChecklistClicked(object sender, EventArgs e)
        {
            // The memo's value is passed to the checklist dialog as the list id. On OK, the
            // dialog's list_checked replaces the memo content. Any other result leaves the memo
            // unchanged.
            string lstId = ((object)this.descriptionMemo.Memo.EditValue).ToString();

            GARRERIA.HRMUI.PR.FrmHr_CheckList_Employee vFrmHr_CheckList_Employee = new PR.FrmHr_CheckList_Employee(GARRERIAMain, lstId);

            DialogResult vreturn = vFrmHr_CheckList_Employee.ShowDialog();

            if (vreturn == DialogResult.OK)
            {
                this.descriptionMemo.Memo.EditValue = vFrmHr_CheckList_Employee.list_checked;
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose. The base class disposal runs in
            // both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            
            base.Dispose(disposing);
        }
    }
}
