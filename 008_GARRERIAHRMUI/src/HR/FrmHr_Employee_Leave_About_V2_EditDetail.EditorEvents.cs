/*
 * Handles the user actions on the leave-record edit form. These cover printing the single loaded
 * record and choosing a checklist of sub-employees. When the employee lookup changes, they fill in
 * the employee code, job position and a summary text. They rebuild the leave detail rows whenever
 * the dates or leave type change, or when refresh or reset is clicked. Each date and type handler
 * passes the from-date, to-date and type controls to BuildLeaveDetails. SaveDetail copies the day
 * count and sub-employees into row 0, saves through UpdateRecord, and then recalculates the yearly
 * sabbatical totals when the leave type is the sabbatical reason.
 */
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMUI.PR;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{

    public partial class FrmHr_Employee_Leave_About_V2_EditDetail : FrmDataEditDetail_Layout
    {
        #region Normal Record
        /// <summary>
        /// Prints only when the toolbar allows it and exactly one leave row is loaded; otherwise
        /// nothing happens. The print dialog receives the data object, that row's leave id and the
        /// current employeeId.
        /// </summary>
        public override void PrintRecord()
        {
            if (ToolBar.PrintEnable)
            {
                if (mHr_Employee_Leave_About != null)
                {
                    if (mHr_Employee_Leave_About.DataTable.Rows.Count == 1)
                    {
                        FrmHr_Employee_Leave_About_Print frm = new FrmHr_Employee_Leave_About_Print(
                                                            GARRERIAMain, mHr_Employee_Leave_About,
                                                            mHr_Employee_Leave_About.DataTable.Rows[0][Hr_Employee_Leave_About._Hr_Employee_Leave_NewID],
                                                            employeeId);
                        frm.ShowDialog();
                    }
                }
            }
        }

        private void OnCheckListClick(object sender, EventArgs e)
        {
            // The current memo text goes to the checklist dialog. The memo is replaced with
            // list_checked only on an OK result, so cancelling keeps the previous list.
            string list_check_types = employeeMemo.Memo.EditValue.ToString();
            FrmHr_CheckList_Employee frm = new FrmHr_CheckList_Employee(GARRERIAMain, list_check_types);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                employeeMemo.Memo.EditValue = frm.list_checked;
            }
        }

        private void OnEmployeeValidating(object sender, EventArgs e)
        {
            try
            {
                GARRERIANameIDCom mComBase = (GARRERIANameIDCom)sender;
                // ProcessLookup resolves the typed value before IsChanged is read, so the rest
                // runs only when the lookup result actually changed.
                mComBase.ProcessLookup();
                if (mComBase.IsChanged)
                {
                    // Ending the current edit commits pending bound values into the row before the
                    // fields below are read and overwritten.
                    BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();

                    if (mComBase.Name == __Hr_Employee._EmpId)
                    {
                        employeeId = employeeLookup2.txtID.EditValue.ToString();
                        // Rows.Find needs a primary key on the employee table; if no matching
                        // employee is found, every field is left untouched.
                        DataRow dr = DataObject.DataSet.Tables[__Hr_Employee._tableOfName].Rows.Find(employeeId);
                        if (dr != null)
                        {
                            firstText.Textbox.EditValue = dr[__Hr_Employee._EmpCode].ToString();
                            firstText.EndEdit();

                            // Each EndEdit pushes the new text into its bound column right away.
                            attachmentText.Textbox.EditValue = dr[__Hr_Employee._JobpositionID].ToString();
                            attachmentText.EndEdit();

                            // Name and code are written straight into row 0 of the leave table,
                            // alongside the bound controls.
                            DataObject.DataTable.Rows[0][Hr_Employee_Leave_About._Employee_Name] = employeeLookup2.txtName.Text;
                            DataObject.DataTable.Rows[0][__Hr_Employee._EmpCode] = firstText.Textbox.EditValue.ToString();

                            try
                            {
                                // Builds the summary by interleaving lookup strings with four
                                // decimal columns of the employee row, each formatted with the
                                // same format string.
                                calcResult = string.Concat(new string[] {
                                    Lookups.StringLookup.Get(1670784),
                                    Convert.ToDecimal(dr[Lookups.StringLookup.Get(510344)]).ToString(Lookups.StringLookup.Get(1670853)),
                                    Lookups.StringLookup.Get(1670860),
                                    Convert.ToDecimal(dr[Lookups.StringLookup.Get(510140)]).ToString(Lookups.StringLookup.Get(1670853)),
                                    Lookups.StringLookup.Get(1670889),
                                    Convert.ToDecimal(dr[Lookups.StringLookup.Get(510355)]).ToString(Lookups.StringLookup.Get(1670853)),
                                    Lookups.StringLookup.Get(93624),
                                    Convert.ToDecimal(dr[Lookups.StringLookup.Get(1470421)]).ToString(Lookups.StringLookup.Get(1670853)),
                                    Lookups.StringLookup.Get(92772) });
                                commentMemo.Memo.EditValue = calcResult;
                            }
                            catch
                            {
                                // Any failure here falls back to a localized message in the
                                // comment memo, such as a missing column or a DBNull that cannot
                                // convert to decimal.
                                calcResult = GARRERIAMain.ResourceManager.GetLocalizedText(Lookups.StringLookup.Get(1670912), Lookups.StringLookup.Get(1670959));
                                commentMemo.Memo.EditValue = calcResult;
                            }
                        }
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        private void OnTypeChanged(object sender, EventArgs e)
        {
            // Convert.ToDateTime turns a null date into DateTime.MinValue, so an empty date still
            // reaches BuildLeaveDetails.
            BuildLeaveDetails(Convert.ToDateTime(dateInputF.DateTime.EditValue), Convert.ToDateTime(dateInputE.DateTime.EditValue), comboInputD.ComboBox.EditValue.ToString());
        }
        /// <summary>
        /// Rebuilding on validation as well as on change means leaving the type control also
        /// refreshes the details.
        /// </summary>
        private void OnTypeValidating(object sender, CancelEventArgs e)
        {
            BuildLeaveDetails(Convert.ToDateTime(dateInputF.DateTime.EditValue), Convert.ToDateTime(dateInputE.DateTime.EditValue), comboInputD.ComboBox.EditValue.ToString());
        }
        private void SaveDetail(object sender, EventArgs e)
        {
            try
            {
                // The day count is copied to maternity_day_birth only when exactly one row is
                // loaded and the control holds a real value. A null or DBNull entry keeps the
                // stored value.
                if (mHr_Employee_Leave_About.DataTable != null)
                {
                    if (mHr_Employee_Leave_About.DataTable.Rows.Count == 1)
                    {
                        if (dayCountNumeric.NumericTextBox.EditValue != null)
                        {
                            if (dayCountNumeric.NumericTextBox.EditValue != DBNull.Value)
                            {
                                mHr_Employee_Leave_About.DataTable.Rows[0]["maternity_day_birth"] = dayCountNumeric.NumericTextBox.EditValue;
                                mHr_Employee_Leave_About.DataTable.Rows[0].EndEdit();
                            }
                        }
                    }
                }

                #region Get Sub Employee
                // Convert.ToString turns null into an empty string, so an empty memo skips the
                // sub-employee lookup and leaves the column as it was.
                if (Convert.ToString(employeeMemo.Memo.EditValue).Length > 0)
                {
                    mHr_Employee_Leave_About.DataTable.Rows[0][__Hr_Employee_Leave_About._arrSubEmployee] = mHr_Employee_Leave_About.GetSubEmployee(employeeMemo.Memo.EditValue.ToString());
                }
                #endregion

                // Saving comes before the sabbatical step. If UpdateRecord throws, the catch
                // blocks take over and no recalculation runs.
                UpdateRecord();

                string messError = string.Empty;

                #region Calc Sabbatical

                // Runs only when an employee is selected and the saved leave type equals
                // Sabbatical_Reason_Id, compared without regard to case.
                if (employeeId.Length > 0 && mHr_Employee_Leave_About.DataTable.Rows[0][Hr_Employee_Leave_About._Hr_Employee_Leave_Type].ToString().ToUpper() == mHr_Employee_Leave_About.Sabbatical_Reason_Id.ToUpper())
                {
                    DateTime dFrom = Convert.ToDateTime(mHr_Employee_Leave_About.DataTable.Rows[0][Hr_Employee_Leave_About._Hr_Leave_FromDate]);
                    // The calculator is created on the first qualifying save and covers January 1
                    // to December 31 of the from-date's year. Later saves reuse this cached
                    // instance.
                    if (sabbaticalYear == null)
                        sabbaticalYear = new Dm_Timesheet_Year_Sabbatical(GARRERIAMain
                                                         , new DateTime(dFrom.Year, 1, 1)
                                                         , new DateTime(dFrom.Year, 12, 31));

                    // Recalculates for this employee alone, and UpdateData then writes the
                    // recalculated figures back.
                    bool bResult = sabbaticalYear.Re_Calc_Sabbatical(false, employeeId, ref messError);
                    sabbaticalYear.UpdateData();
                }

                #endregion

            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void OnToDateValidating(object sender, CancelEventArgs e)
        {
            // The to-date validation rebuilds with the same three inputs as every other trigger.
            BuildLeaveDetails(Convert.ToDateTime(dateInputF.DateTime.EditValue), Convert.ToDateTime(dateInputE.DateTime.EditValue), comboInputD.ComboBox.EditValue.ToString());
        }

        private void OnEnableCheckChanged(object sender, EventArgs e)
        {
            // The detail group is editable exactly while the check box is checked.
            if (enableCheck.CheckBox.Checked)
                detailGroup.Enabled = true;
            else detailGroup.Enabled = false;
        }

        private void OnToDateChanged(object sender, EventArgs e)
        {
            BuildLeaveDetails(Convert.ToDateTime(dateInputF.DateTime.EditValue), Convert.ToDateTime(dateInputE.DateTime.EditValue), comboInputD.ComboBox.EditValue.ToString());
        }

        private void OnFromDateChanged(object sender, EventArgs e)
        {
            BuildLeaveDetails(Convert.ToDateTime(dateInputF.DateTime.EditValue), Convert.ToDateTime(dateInputE.DateTime.EditValue), comboInputD.ComboBox.EditValue.ToString());
        }

        private void OnRefreshClick(object sender, EventArgs e)
        {
            // SaveLotStatusToRows is called before the rebuild, so it works on the rows as they
            // stand before BuildLeaveDetails regenerates them.
            SaveLotStatusToRows();
            BuildLeaveDetails(Convert.ToDateTime(dateInputF.DateTime.EditValue), Convert.ToDateTime(dateInputE.DateTime.EditValue), comboInputD.ComboBox.EditValue.ToString());
        }

        private void OnResetClick(object sender, EventArgs e)
        {
            // Reset performs the same two steps, in the same order, as refresh.
            SaveLotStatusToRows();
            BuildLeaveDetails(Convert.ToDateTime(dateInputF.DateTime.EditValue), Convert.ToDateTime(dateInputE.DateTime.EditValue), comboInputD.ComboBox.EditValue.ToString());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposes designer components only during explicit disposal, then always lets the
                // base form release its own resources.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

    }
}
