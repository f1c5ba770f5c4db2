/*
 * Handles the sabbatical timesheet grid's context-menu commands. It reads the focused row's
 * employee and date range, then branches on the clicked menu item's name. Depending on the item,
 * it bulk-writes one value into the selected rows, edits the current column's configuration or
 * unbound expression, or opens a related employee form as a modal dialog. Most dialog branches
 * reset the grid focus to the row that was focused before the dialog opened. After an expression
 * change, ApplyColumnToRows copies each row's computed `_Unbound` value into the bound column.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMUI.TimeKeeping;
using GARRERIA.ShareUI.HRM;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmDm_Timesheet_Year_Sabbatical_V1 : FrmDataEditList
    {
        /// <summary>
        /// The sender must be a ToolStripMenuItem because of the cast below. Any other sender makes
        /// that cast throw, and the generic catch only shows the message.
        /// </summary>
        private void EditGridRow(object sender, EventArgs e)
        {
            try
            {
                string EmployeeID = string.Empty;
                string EmployeeCode = string.Empty;
                DateTime DateFrom = DateTime.Today;
                DateTime DateTo = DateTime.Today;

                // The focused handle, column name, edit flag and selection are captured before any
                // dialog opens, so the branches can restore focus to the same row afterwards.
                int nFocusedRowHandle = grid.ViewGrid.FocusedRowHandle;
                string strFieldName = grid.CurrentColumnName;
                bool isAllowUpdate = grid.ViewGrid.Columns[strFieldName].OptionsColumn.AllowEdit;
                int[] selectedRows = grid.ViewGrid.GetSelectedRows();

                // Only a non-negative handle is a data row. With no focus or a group row focused,
                // EmployeeID stays empty and the method returns before any command runs.
                if (grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    EmployeeID = grid.ViewGrid.GetFocusedRowCellValue("EmployeeID").ToString();
                    EmployeeCode = grid.ViewGrid.GetFocusedRowCellValue("EmployeeCode").ToString();
                    DateFrom = Convert.ToDateTime(grid.ViewGrid.GetFocusedRowCellValue("DateFrom"));
                    DateTime DateTo_temp = Convert.ToDateTime(grid.ViewGrid.GetFocusedRowCellValue("DateTo"));
                    // DateTo is pushed to the end of its day: midnight plus one day minus 10
                    // minutes is 1430 minutes into the same day, which is 23:50.
                    DateTo_temp = DateTo_temp.AddDays(1);
                    DateTo = DateTo_temp.AddMinutes(-10);
                }

                if (EmployeeID == string.Empty)
                {
                    return;
                }

                // The menu item's Name selects the action. A name that matches no case leaves the
                // switch without doing anything.
                string ObjectType = ((ToolStripMenuItem)sender).Name;
                switch (ObjectType)
                {
                    case "grid.AddColumn_AddDepartmentID":
                        ArrayList alChangeDepartmentID;
                        GridColumn colChangeDepartmentID;
                        FrmAdd_Value_Column frmAddValCol;

                        // Bulk update is allowed only when the current column is editable.
                        // Otherwise control falls through to the error message after this block.
                        if (isAllowUpdate == true)
                        {
                            if (selectedRows.Length == 0)
                                return;

                            alChangeDepartmentID = new ArrayList();
                            // The loop index runs over the selection array. Negative entries are
                            // group-row handles with no DataRow, so they are skipped.
                            for (int iRowHandle = 0; iRowHandle < grid.ViewGrid.SelectedRowsCount; iRowHandle++)
                            {
                                if (selectedRows[iRowHandle] >= 0)
                                    alChangeDepartmentID.Add(grid.ViewGrid.GetDataRow(selectedRows[iRowHandle]));
                            }
                            colChangeDepartmentID = grid.ViewGrid.Columns[strFieldName];
                            // The value dialog is built for the current column, and its value
                            // property supplies the single value written to every collected row.
                            frmAddValCol = new FrmAdd_Value_Column(GARRERIAMain, colChangeDepartmentID);
                            DialogResult result = frmAddValCol.ShowDialog();
                            // Any result other than OK cancels the command before any row is
                            // touched.
                            if (frmAddValCol.DialogResult != DialogResult.OK)
                                return;

                            try
                            {
                                // BeginUpdate holds back grid repainting while the rows change.
                                // The finally block calls EndUpdate even if a write throws, for
                                // example on a value the column type rejects; rows written before
                                // the failure keep the new value.
                                grid.ViewGrid.BeginUpdate();
                                for (int i = 0; i < alChangeDepartmentID.Count; i++)
                                {
                                    DataRow drowUpdate = (DataRow)alChangeDepartmentID[i];
                                    drowUpdate[strFieldName] = frmAddValCol.value;
                                    drowUpdate.EndEdit();
                                }
                            }
                            finally
                            {
                                grid.ViewGrid.EndUpdate();
                            }
                            return;
                        }

                        // Reached only when the current column does not allow editing.
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("M_MESS_ALLOW_EDIT", "Cập nhật hàng loạt"));
                        break;

                    case "grid.AddColumn_AddEmployeePositionID":
                        if (strFieldName == null || strFieldName == string.Empty)
                        {
                            return;
                        }

                        DataRowCollection drowColl = sabbaticalBusiness.mForm_Config.DataTable.Rows;
                        // Find with two key values needs a two-column primary key on the config
                        // table. The key here is this form's Name plus the field name, and a
                        // missing row ends the command quietly.
                        DataRow drow = drowColl.Find(new object[] { Name, strFieldName });
                        if (drow == null)
                        {
                            return;
                        }

                        // UpdateData runs before the config editor opens, and LoadData runs after
                        // it closes, so the table is re-read whatever the dialog returned.
                        // ApplyColumnStyles then reapplies styling from the reloaded data.
                        sabbaticalBusiness.mForm_Config.UpdateData();
                        // If the stored GUID text cannot be parsed, the Guid constructor throws,
                        // and the message reaches the user through the catch below.
                        Guid mGuiID = new Guid(drow["GUID"].ToString());
                        DialogResult dialogResult1 = new FrmDm_Timesheet_Year_Sabbatical_Config_EditDetail(GARRERIAMain, false, true, mGuiID, "", strFieldName)
                        {
                            MdiParent = null
                        }.ShowDialog(this);
                        grid.ViewGrid.FocusedRowHandle = nFocusedRowHandle;
                        sabbaticalBusiness.mForm_Config.LoadData();
                        ApplyColumnStyles();
                        break;

                    case "grid.AddColumn_AddUnboundColumnType":
                        // The security check runs before any expression work. If it throws, the
                        // catch blocks show the message and nothing changes.
                        GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.DM_TIMESHEET_YEAR_SABBATICAL_CONFIG,
                                                        MIRORIAFunctionCollection.CRUD_DM_TIMESHEET_YEAR_SABBATICAL_CONFIG,
                                                        DataAction.EditAction, "");

                        // Only quantity-style columns accept expressions. Any name starting with
                        // ShiftQty, AmountQty or PlusMinus qualifies; for example, ShiftQtyNormal
                        // passes.
                        if (strFieldName.Equals("ShiftQty") || strFieldName.Equals("ShiftQtyNormal") ||
                            strFieldName.StartsWith("AmountQty") || strFieldName.StartsWith("PlusMinus") ||
                            strFieldName.StartsWith("ShiftQty"))
                        {
                            string ExpressionBefore = string.Empty;
                            // The expression is captured before the editor opens and compared
                            // after it closes. An unchanged expression skips storing, row copying
                            // and restyling.
                            ExpressionBefore = grid.ViewGrid.Columns[strFieldName].UnboundExpression;
                            grid.ViewGrid.Columns[strFieldName].View.ShowUnboundExpressionEditor(grid.ViewGrid.Columns[strFieldName]);
                            if (ExpressionBefore != grid.ViewGrid.Columns[strFieldName].UnboundExpression)
                            {
                                ExpressionBefore = grid.ViewGrid.Columns[strFieldName].UnboundExpression;
                                // The new expression goes to the business object and the matching
                                // row first. After that the computed values are copied into the
                                // bound column. If copying fails, the early return also skips the
                                // UpdateData call at the end of this case.
                                sabbaticalBusiness.SetExpression(ExpressionBefore, strFieldName);
                                UpdateMatchingRow(strFieldName, ExpressionBefore);
                                if (ApplyColumnToRows(strFieldName) == false)
                                {
                                    return;
                                }
                                ApplyColumnStyles();
                            }
                        }
                        else
                        {
                            GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("M_MESS_ALLOW_TYPE_EXPRESSION",
                                                        "M_MESS_ERROR_CHANGE_UNBOUNDCOLTYPE"));
                        }
                        // Runs after the error message and after the expression path, but not
                        // after the early return on a failed copy.
                        sabbaticalBusiness.mForm_Config.UpdateData();

                        break;

                    case "grid.AddAction":
                        if (string.IsNullOrEmpty(EmployeeID))
                        {
                            return;
                        }

                        // The leave dialog is prefilled with the focused employee and the DateFrom
                        // to DateTo range, where DateTo ends at 23:50.
                        DialogResult resultAddLeave = new FrmHr_Employee_Leave_New_By_Employee(
                            GARRERIAMain,
                            DateFrom,
                            DateTo,
                            EmployeeID,
                            EmployeeCode,
                            true
                        )
                        {
                            MdiParent = null
                        }.ShowDialog();

                        if (resultAddLeave == DialogResult.OK)
                        {
                            grid.ViewGrid.FocusedRowHandle = nFocusedRowHandle;
                        }

                        break;

                    case "grid.EditTimeWork":
                        // This branch passes the form's startDate and endDate members rather than
                        // the focused row's dates.
                        DialogResult resultTimeWork = new FrmHr_Time_Work_V3_Month_EditList(GARRERIAMain, EmployeeID, startDate, endDate, string.Empty)
                        {
                            MdiParent = null
                        }.ShowDialog();

                        if (resultTimeWork == DialogResult.OK)
                        {
                            grid.ViewGrid.FocusedRowHandle = nFocusedRowHandle;
                        }

                        break;

                    case "grid.OpenWorkPosition":
                        FrmHr_Employee_Position_EditList frmEmployeePositionEditList =
                            new FrmHr_Employee_Position_EditList(GARRERIAMain,
                                                                 EmployeeID,
                                                                 true,
                                                                 true,
                                                                 string.Empty,
                                                                 (List<UserPermission>)null);
                        string textFrmEmployeePositionEditList = frmEmployeePositionEditList.Text;
                        // The dialog title is extended with the employee ID and code while it is
                        // shown, then set back to the saved text after it closes.
                        frmEmployeePositionEditList.Text = string.Format("{0} - {1} - {2}", textFrmEmployeePositionEditList, EmployeeID, EmployeeCode);
                        if (frmEmployeePositionEditList.ShowDialog() == DialogResult.OK)
                        {
                            grid.ViewGrid.FocusedRowHandle = nFocusedRowHandle;
                        }
                        frmEmployeePositionEditList.Text = textFrmEmployeePositionEditList;
                        break;

                    case "grid.OpenContractEditList":
                        FrmHr_Employee_Contract_EditList frmContractEditList =
                            new FrmHr_Employee_Contract_EditList(GARRERIAMain,
                                                                 EmployeeID,
                                                                 true,
                                                                 true,
                                                                 (List<UserPermission>)null);
                        string textFrmContractEditList = frmContractEditList.Text;
                        frmContractEditList.Text = string.Format("{0} - {1} - {2}", textFrmContractEditList, EmployeeID, EmployeeCode);
                        if (frmContractEditList.ShowDialog() == DialogResult.OK)
                        {
                            grid.ViewGrid.FocusedRowHandle = nFocusedRowHandle;
                        }
                        frmContractEditList.Text = textFrmContractEditList;
                        break;

                    case "grid.OpenStatusEditList":
                        FrmHr_Employee_Status_EditList frmStatusEditList =
                            new FrmHr_Employee_Status_EditList(GARRERIAMain,
                                                                EmployeeID,
                                                                true,
                                                                true,
                                                                (List<UserPermission>)null);
                        string textFrmStatusEditList = frmStatusEditList.Text;
                        frmStatusEditList.Text = string.Format("{0} - {1} - {2}", textFrmStatusEditList, EmployeeID, EmployeeCode);
                        if (frmStatusEditList.ShowDialog() == DialogResult.OK)
                        {
                            grid.ViewGrid.FocusedRowHandle = nFocusedRowHandle;
                        }
                        frmStatusEditList.Text = textFrmStatusEditList;
                        break;

                    case "grid.OpenProfileDetail":
                        GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_MAINBOARD_VIEW_EMPLOYEE,
                                                        MIRORIAFunctionCollection.EXECU_MAINBOARD_EDIT,
                                                        DataAction.EditAction, DataAction.ExecuteAction);
                        // The detail form receives a copy of the DataSet, so anything it changes
                        // stays out of the DataSet behind this grid.
                        DataSet dsParent = sabbaticalBusiness.DataSet.Copy();
                        FrmHrMain_EditDetail frmProfile = new FrmHrMain_EditDetail(GARRERIAMain, (FrmDataList)null, dsParent,
                            EmployeeID, true, true, "", "", false, "", (List<UserPermission>)null);
                        var oldText = frmProfile.Text;
                        frmProfile.Text = string.Format("{0} - {1} - {2}", oldText, EmployeeID, EmployeeCode);
                        // Unlike the other dialog branches, this one does not reset the focused
                        // row afterwards.
                        DialogResult resultProfile = frmProfile.ShowDialog();
                        frmProfile.Text = oldText;
                        break;
                }

            }
            catch (GARRERIAException ex)
            {
                // Both handlers only display the message. Any exception stops the rest of the
                // current case, and changes already made stay in place.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Walks every row of DataObject's table and writes the decimal form of the `FieldName +
        /// "_Unbound"` column into `FieldName`; for example, AmountQty1 is filled from
        /// AmountQty1_Unbound. The first failing row makes the method return false, and rows before
        /// it keep their new values. A DBNull unbound value is one such failure, because
        /// Convert.ToDecimal throws on it.
        /// </summary>
        private bool ApplyColumnToRows(string FieldName)
        {
            try
            {
                foreach (DataRow row in DataObject.DataTable.Rows)
                {
                    row[FieldName] = Convert.ToDecimal(row[FieldName + "_Unbound"]);
                    // EndEdit closes each row's edit at once, so the new value is committed before
                    // the next row is processed.
                    row.EndEdit();
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
    }
}
