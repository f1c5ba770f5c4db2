/*
 * Partial form logic for the monthly time-work edit list: it styles the grid, recalculates single
 * rows and handles the lookup, organization-filter, email and overtime actions. Per-column
 * settings come from timeWorkBusiness.mHr_Time_Work_Config.DataTable, looked up by the two-part
 * key "WH" plus the column field name. ApplyColumnSettings and ReplaceRowValue read and write that
 * same table. The button handlers first pass Hr_Time_Work_V4.CheckTimeCalcuTimeWork and security
 * checks, then open a dialog and act on the shared timeWorkBusiness only when it returns OK.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using GARRERIA.Base.Business;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TimeKeeping;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.TimeKeeping
{
    /// <summary>
    /// Class FrmHr_Time_Work_V4_Month_EditList.
    /// Implements the <see cref="GARRERIA.Base.Forms.FrmDataEditList" />
    /// </summary>
    /// <seealso cref="GARRERIA.Base.Forms.FrmDataEditList" />
    public partial class FrmHr_Time_Work_V4_Month_EditList : FrmDataEditList
    {
        #region CustomFunction
        /// <summary>
        /// Applies tooltips, colors, edit rights and number formats to the grid columns.
        /// </summary>
        private void ApplyColumnSettings()
        {
            // Only columns that have a configuration row are changed; the others keep their
            // designer settings.
            foreach (GridColumn column in grid.ViewGrid.Columns)
            {
                // Rows.Find with a two-element array matches a two-column primary key, here the
                // group "WH" and the column field name; it returns null when no row matches.
                DataRow colRow = timeWorkBusiness.mHr_Time_Work_Config.DataTable.Rows.Find(new object[2] { "WH", column.FieldName });
                if (colRow != null)
                {
                    var tooltip = string.Format("{0} {1} - {2}", column.FieldName, "Hệ số", column.Caption);
                    // A non-empty result means the column is computed from a formula; the formula
                    // is then shown twice in the tooltip, once raw and once readable.
                    string unboundExpression = timeWorkBusiness.CheckColumnIsExpressionNew(column.FieldName);
                    if (unboundExpression != string.Empty)
                    {
                        tooltip = string.Concat(tooltip, "\n Ghi chú = ", unboundExpression);
                        // Plain text replacement turns every "[FieldName]" into that column's
                        // caption, e.g. "[A]+[B]" becomes "Caption A+Caption B"; it also hits any
                        // other text that matches a bracketed field name.
                        foreach (GridColumn col in grid.ViewGrid.Columns)
                            unboundExpression = unboundExpression.Replace(string.Concat("[", col.FieldName, "]"), col.Caption);

                        tooltip = string.Concat(tooltip, "\n ", unboundExpression);
                    }
                    else
                    {
                        // Without a formula from the business layer, the tooltip is built from the
                        // configured Description, the grid's own unbound expression and
                        // DescriptionT, in that order, each skipped when empty.
                        if (colRow["Description"].ToString().Trim().Length > 0)
                        {
                            tooltip = string.Concat(tooltip, "\n ", colRow["Description"].ToString());
                        }

                        if (column.UnboundExpression.ToString() != string.Empty)
                        {
                            string formula = column.UnboundExpression.ToString();
                            foreach (GridColumn col in grid.ViewGrid.Columns)
                                formula = formula.Replace(string.Concat("[", col.FieldName, "]"), col.Caption);

                            tooltip = string.Concat(tooltip, "\n Ghi chú = ", formula);
                        }

                        if (colRow["DescriptionT"].ToString().Trim().Length > 0)
                        {
                            tooltip = string.Concat(tooltip, "\n ", colRow["DescriptionT"].ToString());
                        }
                    }

                    column.ToolTip = tooltip;

                    // BackColor may hold an integer ARGB value or a text colour; the integer form
                    // is tried first and anything else goes to Functions.String2Color.
                    if (colRow["BackColor"].ToString() != string.Empty)
                    {
                        int colorArbg;
                        if (int.TryParse(colRow["BackColor"].ToString(), out colorArbg))
                        {
                            var color = Color.FromArgb(Convert.ToInt32(colorArbg));
                            column.AppearanceCell.BackColor = color;
                        }
                        else
                        {
                            column.AppearanceCell.BackColor = Functions.String2Color((string)colRow["BackColor"]);
                        }
                    }

                    // Edit rights: Pr_OrganizationId is always read-only, a column whose Name
                    // starts with "_yes" is editable only when its config row is not an
                    // expression, and every other configured column is read-only.
                    if (column.FieldName.Equals("Pr_OrganizationId"))
                    {
                        column.OptionsColumn.AllowEdit = false;
                    }
                    else if (column.Name.StartsWith("_yes"))
                    {
                        if (Convert.ToBoolean(colRow["IsExpression"]))
                        {
                            column.OptionsColumn.AllowEdit = false;
                        }
                        else
                        {
                            column.OptionsColumn.AllowEdit = true;
                        }
                    }
                    else
                    {
                        column.OptionsColumn.AllowEdit = false;
                    }

                    // For numeric columns the decimals shown, edited and masked are one fewer than
                    // the configured Rounding. For example, Rounding 3 gives "N2", Rounding 1
                    // gives "N0", and 0 or a negative value leaves "N0".
                    if (column.ColumnEdit.DisplayFormat.FormatType == FormatType.Numeric)
                    {
                        decimal limitRounding = 0m;
                        if (Convert.ToInt16(colRow["Rounding"]) > 0)
                        {
                            limitRounding = (decimal)Convert.ToInt16(colRow["Rounding"]);
                            if (limitRounding >= 1)
                            {
                                limitRounding -= 1m;
                            }
                        }

                        var colorText = column.ColumnEdit as RepositoryItemTextEdit;
                        // BeginInit/EndInit groups the three format changes so the repository item
                        // applies them together.
                        colorText.BeginInit();
                        colorText.DisplayFormat.FormatString = "N" + limitRounding.ToString();
                        colorText.EditFormat.FormatString = "N" + limitRounding.ToString();
                        colorText.Mask.EditMask = "N" + limitRounding.ToString();
                        colorText.EndInit();
                    }
                }
            }
        }

        /// <summary>
        /// Recalculates all columns of the specified row.
        /// </summary>
        /// <param name="rowDetail">The row.</param>
        private bool SaveRow(DataRow rowDetail)
        {
            // The result is true only when UpdateAllColumn finished without throwing and left
            // errorMes empty; both failure paths show the message to the user before returning
            // false.
            try
            {
                WaitDialogSetCaption("Đang tính công...");
                var errorMes = string.Empty;
                // Recomputes the row's columns in place against the configuration table, so the
                // caller sees the new values directly in rowDetail.
                Hr_Time_Work_V4.UpdateAllColumn(
                    null,
                    rowDetail,
                    timeWorkBusiness.mHr_Time_Work_Config.DataTable,
                    ref errorMes,
                    true);
                if (errorMes != string.Empty)
                {
                    GARRERIAMessageBox.ShowErrorMessage(errorMes);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                return false;
            }
            finally
            {
                // Runs on every path, including exceptions, so the wait dialog opened above is
                // always closed.
                WaitDialogHide();
            }
        }

        /// <summary>
        /// Stores the value as the description of the configuration row of the column.
        /// </summary>
        /// <param name="colField">The col field.</param>
        /// <param name="value">The value.</param>
        private void ReplaceRowValue(string colField, string value)
        {
            // Only field names starting with _POSITIONCODE, _SECTION or _STYLE, compared
            // case-insensitively, are stored; other fields are ignored without notice.
            if (colField.ToUpper().StartsWith("_POSITIONCODE")
                || colField.ToUpper().StartsWith("_SECTION")
                || colField.ToUpper().StartsWith("_STYLE"))
            {
                DataRow rowWorkConfig = timeWorkBusiness.mHr_Time_Work_Config.DataTable.Rows.Find(new object[2] { "WH", colField });
                if (rowWorkConfig != null)
                {
                    // The comparison ignores case, so a value differing only in letter case from
                    // the stored description is not written, and the row stays unmodified.
                    if (rowWorkConfig["Description"].ToString().ToUpper() != value.ToUpper())
                    {
                        rowWorkConfig["Description"] = value;
                        // EndEdit commits the pending change on the configuration row.
                        rowWorkConfig.EndEdit();
                    }
                }
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Handles a change of the lookup control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void HandleLookupChanged(object sender, EventArgs e)
        {
            try
            {
                // The Hr_Time_Work_V4 table is loaded into the business DataSet only on the first
                // call; later calls reuse it and skip setting up employeeCombo again.
                if (timeWorkBusiness.DataSet.Tables.IndexOf("Hr_Time_Work_V4") < 0)
                {
                    timeWorkBusiness.LoadOtherDm("Hr_Time_Work_V4");
                    employeeCombo.SetTextLength(DataObject.GetFieldInfo("Pr_EmployeeId"));
                    employeeCombo.Set(GARRERIAMain, timeWorkBusiness.DataSet, "Hr_Time_Work_V4", ListType.GRID, true);
                }
                ((GARRERIANameIDCom)sender).ProcessLookup();
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    // When the lookup reports a change, EndCurrentEdit pushes the pending edit of
                    // the bound current row into DataObject's table.
                    BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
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

        /// <summary>
        /// Lets the user pick the organizations used as filter.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void SelectOrganization(object sender, EventArgs e)
        {
            try
            {
                string prOrganizationIDs;
                // A null filter value becomes an empty string so the organization dialog always
                // receives a string of preselected IDs.
                if (filterText.Textbox.EditValue == null)
                {
                    prOrganizationIDs = string.Empty;
                }
                else
                {
                    prOrganizationIDs = filterText.Textbox.EditValue.ToString();
                }

                FrmDm_Hr_Organization_List frmOrganizationNew = new FrmDm_Hr_Organization_List(this.GARRERIAMain, true, prOrganizationIDs, timeWorkBusiness.GetPrOrganizationFilter());
                if (frmOrganizationNew.ShowDialog(this) == DialogResult.OK)
                {
                    // The textbox is overwritten only on OK; cancelling keeps the previous
                    // organization filter.
                    filterText.Textbox.EditValue = frmOrganizationNew.Pr_Organizaiton_List;
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion

        #region Button Clicks
        /// <summary>
        /// Sends the time sheet by email.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void SendTimeSheet(object sender, EventArgs e)
        {
            try
            {
                string errorMes = string.Empty;
                // The time-calculation check runs before the security check; a failure shows its
                // message and stops the handler.
                if (!Hr_Time_Work_V4.CheckTimeCalcuTimeWork(GARRERIAMain, ref errorMes))
                {
                    GARRERIAMessageBox.ShowErrorMessage(errorMes);
                    return;
                }

                if (!CheckEditSecurity())
                {
                    return;
                }

                // UpdateData runs only when CanProceed(true) returns false and the business object
                // exists; the options dialog opens in both cases.
                if (!CanProceed(true) && timeWorkBusiness != null)
                {
                    timeWorkBusiness.UpdateData();
                }

                FrmOption_Send_TimeSheet frmOption = new FrmOption_Send_TimeSheet(GARRERIAMain, timeWorkBusiness);
                if (frmOption.ShowDialog() == DialogResult.OK)
                {
                    // The wait caption is shown only after the options dialog returns OK, and the
                    // finally block hides it even when sending throws.
                    WaitDialogSetCaption(GARRERIAMain.ResourceManager.GetLocalizedText("hrmres.MsgSendMailToEmployee", "Đã gửi khó khủng khiếp này đi rồi mà...mới xong"));
                    bool isInLate = frmOption.IsInLate;
                    bool isOutEarly = frmOption.IsOutEarly;
                    bool isForGet = frmOption.IsForGet;
                    bool isNoCheck = frmOption.IsNoCheck;
                    bool sendMailAgain = frmOption.SendMailAgain;
                    var strReturn = string.Empty;
                    var orgID = string.Empty;
                    int sendStatus = 0;
                    // orgID and sendStatus are passed by reference, so Sent_Email may fill them. A
                    // non-empty return string is treated as success and appended to the success
                    // message; an empty one is reported as failure.
                    strReturn = timeWorkBusiness.Sent_Email(ref orgID, ref sendStatus, isInLate, isOutEarly, isForGet, sendMailAgain);
                    if (strReturn != string.Empty)
                    {
                        GARRERIAMessageBox.ShowInfoMessage(string.Concat(GARRERIAMain.ResourceManager.GetLocalizedText("hrmres.msgSendMailEmployeeSuccessful", "Gửi mail đến nhân viên thành công!"), strReturn));
                    }
                    else
                    {
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("hrmres.msgSendMailEmployeeUnSuccessful", "Gửi mail đến nhân viên không thành công!"));
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            finally
            {
                WaitDialogHide();
            }
        }

        /// <summary>
        /// Adds the overtime records.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void AddOvertimeRecords(object sender, EventArgs e)
        {
            try
            {
                string errorMes = string.Empty;
                if (!Hr_Time_Work_V4.CheckTimeCalcuTimeWork(GARRERIAMain, ref errorMes))
                {
                    GARRERIAMessageBox.ShowErrorMessage(errorMes);
                    return;
                }

                // Requires both view and execute rights for the overtime add-time function before
                // any dialog is opened.
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_PLAN_OVERTIME_NEW_ADDTIME, MIRORIAFunctionCollection.CRUD_HR_PLAN_OVERTIME_NEW_ADDTIME, GARRERIA.Base.Classes.DataAction.ViewAction, GARRERIA.Base.Classes.DataAction.ExecuteAction);
                // When CanProceed(true) returns true the handler stops here, so the overtime
                // dialog opens only when it returns false.
                if (CanProceed(true))
                {
                    return;
                }

                // The dialog receives endDate before startDate, followed by the current time-work
                // type.
                FrmHr_Plan_OverTime_New_AddTime_EditList frmOptionOverTime = new FrmHr_Plan_OverTime_New_AddTime_EditList(
                    GARRERIAMain,
                    endDate,
                    startDate,
                    timeWorkTypeId);
                if (frmOptionOverTime.ShowDialog(this) == DialogResult.OK)
                {
                    // Nothing is recalculated when the user cancels or when the dialog's result
                    // table is empty.
                    if (frmOptionOverTime.TblOTAddTime.Rows.Count > 0)
                    {
                        // errorMes is cleared once and then shared by reference across every
                        // RecalculateWorkTime call in the loop.
                        errorMes = string.Empty;
                        foreach (DataRow row in frmOptionOverTime.TblOTAddTime.Rows)
                        {
                            // Each returned row supplies its first column as the work date and
                            // Pr_EmployeeId as the employee, so the work time is recalculated one
                            // employee-day at a time.
                            RecalculateWorkTime(Convert.ToDateTime(row[0]), row["Pr_EmployeeId"].ToString(), true, ref errorMes, null, false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, exceptions here are only shown as a message box and
                // are not passed to the exception manager.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
        #endregion
    }
}
