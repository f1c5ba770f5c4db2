/*
 * Configures the time-keeping grid's columns and handles the form's lookup, organization, overtime
 * and print actions. Column settings come from config rows in timeWorkData.mHr_Time_Work_Config,
 * looked up by the pair (Key.ModuleName, column field name). Those rows drive each column's
 * tooltip, back color, editability and numeric format. SaveTmpData passes a row and the same
 * config table to Hr_Time_Work_V4_Tmp.UpdateAllColumn, and ReplaceFieldValue writes values back
 * into that table. The overtime and print handlers share the period and type fields dayStart,
 * dayEnd and timeWorkTypeId. They pass these to child dialogs or to SaveTimeRecords.
 */
using GARRERIA.Base.Controls;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TimeKeeping;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using GARRERIA.Base.Classes;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.HRMUI.PR;
using GARRERIA.Base.Systems;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Security;
using GARRERIA.Base.Business;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V4_Month_Tmp_EditList : Base.Forms.FrmDataEditList
    {
        #region Local Function

        /// <summary>
        /// Walks every grid column and leaves any column with no matching config row exactly as it
        /// was.
        /// </summary>
        private void ApplyColumnSettings()
        {
            foreach (GridColumn column in grid.ViewGrid.Columns)
            {
                // The config table's primary key must be the pair (module name, field name) for
                // Rows.Find to accept this two-value key.
                DataRow drField = timeWorkData.mHr_Time_Work_Config.DataTable.Rows.Find(new object[] { Key.ModuleName, column.FieldName });
                if (drField != null)
                {
                    // Builds the tooltip in layers. For example, field TimeIn1 captioned "In 1"
                    // starts as "TimeIn1: In 1". Header notes go on the next line, then the
                    // readable expression, then formula notes after a blank line.
                    string toolTip = StringUtil.Format("{0}: {1}", column.FieldName, column.Caption);
                    if (drField[TimeColumn.HeaderNotes.ToString()].ToString().Trim().Length > 0)
                    {
                        toolTip = StringUtil.Format("{0}{1}{2}", toolTip, System.Environment.NewLine, drField[TimeColumn.HeaderNotes.ToString()].ToString());
                    }
                    if (!column.UnboundExpression.ToString().Equals(string.Empty))
                    {
                        string strExpress = column.UnboundExpression.ToString();
                        // Plain text replacement of each "[FieldName]" with that column's caption.
                        // An expression "[A]+[B]" with captions "Alpha" and "Beta" becomes
                        // "Alpha+Beta".
                        foreach (GridColumn colBove in grid.ViewGrid.Columns)
                        {
                            strExpress = strExpress.Replace(StringUtil.Format("[{0}]", colBove.FieldName), colBove.Caption);
                        }
                        toolTip = StringUtil.Format("{0}{1}{2}", toolTip, System.Environment.NewLine, strExpress);
                    }
                    if (drField[TimeColumn.FormulaNotes.ToString()].ToString().Trim().Length > 0)
                    {
                        // The repeated {1} inserts two newlines, leaving a blank line before the
                        // formula notes.
                        toolTip = StringUtil.Format("{0}{1}{1}{2}", toolTip, System.Environment.NewLine, drField[TimeColumn.FormulaNotes.ToString()].ToString());
                    }
                    column.ToolTip = toolTip;

                    // An empty color value keeps the column's current back color.
                    if (!drField[TimeColumn.ColColor.ToString()].ToString().Equals(""))
                    {
                        int iColor;

                        // A numeric value is taken as 32-bit ARGB, so -65536 (0xFFFF0000) gives
                        // opaque red. Any other text is handed to Functions.String2Color instead.
                        if (int.TryParse(drField[TimeColumn.ColColor.ToString()].ToString(), out iColor))
                        {
                            Color color = Color.FromArgb(Convert.ToInt32(iColor));
                            column.AppearanceCell.BackColor = color;
                        }
                        else
                        {
                            column.AppearanceCell.BackColor = Functions.String2Color((string)drField[TimeColumn.ColColor.ToString()]);
                        }
                    }

                    // The IsEdit field is always editable, and the print handler reads it to
                    // select rows. Columns whose Name starts with one of the six time prefixes
                    // follow the config row's Würden flag. All other configured columns are
                    // read-only.
                    if (column.FieldName.Equals(SystemColumn.IsEdit.ToString()))
                    {
                        column.OptionsColumn.AllowEdit = true;
                    }
                    else if (column.Name.StartsWith(TimeColumn.TimeIn.ToString()) ||
                        column.Name.StartsWith(TimeColumn.TimeOut.ToString()) ||
                        column.Name.StartsWith(TimeColumn.TimeHours.ToString()) ||
                        column.Name.StartsWith(TimeColumn.StatusCode.ToString()) ||
                        column.Name.StartsWith(TimeColumn.BeLate.ToString()) ||
                        column.Name.StartsWith(TimeColumn.EarlyBack.ToString()))
                    {
                        if (Convert.ToBoolean(drField[TimeColumn.Würden.ToString()]))
                        {
                            column.OptionsColumn.AllowEdit = true;
                        }
                        else
                        {
                            column.OptionsColumn.AllowEdit = false;
                        }
                    }
                    else
                    {
                        column.OptionsColumn.AllowEdit = false;
                    }

                    // Only numeric-formatted editors are touched. RoundOptionCode sets the number
                    // of decimals: 2 gives "f2", so 7.456 shows as 7.46. Zero or a negative code
                    // falls back to "f0".
                    if (column.ColumnEdit != null && column.ColumnEdit.DisplayFormat.FormatType == DevExpress.Utils.FormatType.Numeric)
                    {
                        decimal iRound = 0;
                        if (Convert.ToInt16(drField[TimeColumn.RoundOptionCode.ToString()]) > 0)
                        {
                            iRound = Convert.ToInt16(drField[TimeColumn.RoundOptionCode.ToString()]);
                        }

                        RepositoryItemTextEdit editCell = (RepositoryItemTextEdit)column.ColumnEdit;
                        // BeginInit/EndInit group the display format, edit format and mask changes
                        // so the editor applies them together.
                        editCell.BeginInit();
                        editCell.DisplayFormat.FormatString = StringUtil.Format("f{0}", iRound);
                        editCell.EditFormat.FormatString = StringUtil.Format("f{0}", iRound);
                        editCell.Mask.EditMask = StringUtil.Format("f{0}", iRound);
                        editCell.EndInit();

                    }

                }

            }

        }
        /// <summary>
        /// Returns true only when UpdateAllColumn leaves the ref error string empty. A reported
        /// error or any exception is shown in a message box and returns false.
        /// </summary>
        private bool SaveTmpData(DataRow dataRow)
        {
            try
            {
                WaitDialogSetCaption(LanguageID.HR_TIME_UPDATE_ALL_MACHINE_DATA);
                string strError = string.Empty;
                Hr_Time_Work_V4_Tmp.UpdateAllColumn(null, dataRow, timeWorkData.mHr_Time_Work_Config.DataTable, ref strError, false);
                if (!strError.Equals(string.Empty))
                {
                    GARRERIAMessageBox.ShowErrorMessage(strError);
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                return false;
            }
            finally
            {
                // Runs on every path, including the early returns, so the wait dialog opened above
                // is always closed.
                WaitDialogHide();
            }
        }
        private void ReplaceFieldValue(string cColumn, string cValue)
        {
            // Only column names starting with TimeIn, TimeOut or Source, in any letter case, are
            // written back. Other names are ignored.
            if (cColumn.ToUpper().StartsWith(TimeColumn.TimeIn.ToString().ToUpper()) || cColumn.ToUpper().StartsWith(TimeColumn.TimeOut.ToString().ToUpper()) ||
                cColumn.ToUpper().StartsWith(TimeColumn.Source.ToString().ToUpper()))
            {
                DataRow dr = timeWorkData.mHr_Time_Work_Config.DataTable.Rows.Find(new object[] { Key.ModuleName, cColumn });
                if (dr != null)
                {
                    // The comparison ignores case, so "abc" against a stored "ABC" leaves the row
                    // untouched. A differing value is assigned and committed with EndEdit.
                    if (!dr[TimeColumn.Value.ToString()].ToString().ToUpper().Equals(cValue.ToUpper()))
                    {
                        dr[TimeColumn.Value.ToString()] = cValue;
                        dr.EndEdit();
                    }
                }
            }
        }

        #endregion

        #region Event Function

        private void OnLookupChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Loads the overtime plan detail table and binds the employee combo only the first
                // time. IndexOf returns -1 while the table is absent, and later calls skip
                // straight to the lookup.
                if (timeWorkData.DataSet.Tables.IndexOf(Hr_Plan_Overtime_New_Detail_Table.Name) < 0)
                {
                    timeWorkData.LoadOtherDm(Hr_Plan_Overtime_New_Detail_Table.Name);
                    employeeCombo.SetTextLength(base.DataObject.GetFieldInfo(TimeColumn.Em_ID.ToString()));
                    employeeCombo.Set(base.GARRERIAMain, timeWorkData.DataSet, Hr_Plan_Overtime_New_Detail_Table.Name, (Base.Controls.ListType)ListSource.PlanLongTerm, true);
                }
                ((DevExpress.XtraEditors.BaseEdit)sender).ProcessLookup();

                // EndCurrentEdit pushes the changed lookup value from the control into the bound
                // row of the form's data object.
                if (((DevExpress.XtraEditors.BaseEdit)sender).IsChanged)
                {
                    BindingContext[base.DataObject.DataSet, base.DataObject.TableName].EndCurrentEdit();
                }
            }
            catch (GARRERIAException garreriaEx)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(garreriaEx);
            }
            catch (System.Exception ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }


        }
        private void OnSelectOrganization(object sender, System.EventArgs e)
        {
            try
            {
                // A null EditValue becomes an empty string. The picker receives the current
                // selection and the organization filter from timeWorkData.
                string strPr_Organization = ((DevExpress.XtraEditors.BaseEdit)organizationBox.Textbox).EditValue == null ? string.Empty : ((DevExpress.XtraEditors.BaseEdit)organizationBox.Textbox).EditValue.ToString();

                FrmDm_Hr_Organization_List frmDm_Organization = new FrmDm_Hr_Organization_List(base.GARRERIAMain, true, strPr_Organization, timeWorkData.GetPrOrganizationFilter());
                // The chosen organization list replaces the textbox value only when the picker
                // returns OK. Cancelling keeps the old value.
                if (frmDm_Organization.ShowDialog(this) == DialogResult.OK)
                {
                    ((DevExpress.XtraEditors.BaseEdit)organizationBox.Textbox).EditValue = frmDm_Organization.Pr_Organizaiton_List;
                }
            }
            catch (Exception ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        private void OnShowInfoClick(object sender, System.EventArgs e)
        {
            try
            {
                GARRERIAMessageBox.ShowInfoMessage(LanguageID.HR_TIME_WORK_SCAN_NAME_IN);
            }
            catch (Exception ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            finally
            {
                base.WaitDialogHide();
            }
        }
        private void OnAddOvertimeClick(object sender, System.EventArgs e)
        {
            try
            {
                // The security check runs first. IsBlocked(true) then ends the handler without
                // opening the dialog.
                base.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_PLAN_OVERTIME_NEW_ADDTIME, MIRORIAFunctionCollection.CRUD_HR_PLAN_OVERTIME_NEW_ADDTIME, DataAction.ViewAction, "");
                if (IsBlocked(true))
                {
                    return;
                }

                FrmHr_Plan_OverTime_New_AddTime_EditList frm = new FrmHr_Plan_OverTime_New_AddTime_EditList(base.GARRERIAMain, dayStart, dayEnd, timeWorkTypeId);
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    if (frm.TblOTAddTime.Rows.Count > 0)
                    {
                        string strMsg = string.Empty;
                        // Each row returned by the add-time dialog saves time records for its Date
                        // and Em_ID. One message string is passed by ref through every call.
                        foreach (DataRow drRow in frm.TblOTAddTime.Rows)
                        {
                            SaveTimeRecords(Convert.ToDateTime(drRow["Date"]), drRow["Em_ID"].ToString(), true, ref strMsg, null, false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors here go straight to a message box, unlike the other handlers, which use
                // the exception manager.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void OnPrintClick(object sender, System.EventArgs e)
        {
            try
            {
                // Printing needs loaded rows, an OK from the filter dialog and its GetMonth flag.
                // The dialog then chooses between checked employees, the focused row or everyone.
                if (timeWorkData.DataTable.Rows.Count > 0)
                {
                    FrmChoose_Condition_Filter frm = new FrmChoose_Condition_Filter(base.GARRERIAMain);
                    if (frm.ShowDialog() == DialogResult.OK && frm.GetMonth)
                    {
                        #region In nhung nguoi duoc chon
                        if (frm.GetList_Em)
                        {
                            string tmpEm_ID_list = string.Empty;
                            string tmpRemark_list = string.Empty;

                            // Collects Em_ID and Remark of every row whose IsEdit box is checked
                            // into two parallel lists. Both are appended on the same rows, so
                            // their entries line up by position.
                            foreach (System.Data.DataRow dr in timeWorkData.DataTable.Rows)
                            {
                                if (Convert.ToBoolean(dr[SystemColumn.IsEdit.ToString()]))
                                {
                                    tmpEm_ID_list = StringUtil.Format("{0}{1}{2}", tmpEm_ID_list, dr[TimeColumn.Em_ID.ToString()].ToString().Trim(), GARRERIA.Base.Classes.StringCondition.Comma);
                                    tmpRemark_list = StringUtil.Format("{0}{1}{2}", tmpRemark_list, dr[TimeColumn.Remark.ToString()].ToString().Trim(), GARRERIA.Base.Classes.StringCondition.Comma);
                                }
                            }

                            if (tmpEm_ID_list.Trim().Length > 0)
                            {
                                // Each append adds a separator after the value, so Remove drops
                                // the final character of each list. The Remark list is trimmed
                                // unchecked because it grows on exactly the same rows as the Em_ID
                                // list.
                                tmpEm_ID_list = tmpEm_ID_list.Remove(tmpEm_ID_list.Length - 1);
                                tmpRemark_list = tmpRemark_list.Remove(tmpRemark_list.Length - 1);

                                FrmHr_Time_Work_V4_Print frmReport = new FrmHr_Time_Work_V4_Print(base.GARRERIAMain, dayStart, dayEnd, timeWorkTypeId, tmpEm_ID_list, tmpRemark_list);
                                DialogResult result = frmReport.ShowDialog();

                            }

                        }
                        #endregion
                        #region In tren dong nay
                        else if (frm.GetEmployee)
                        {
                            // Printing needs a data row in focus (FocusedRowHandle of zero or
                            // more) and a non-blank Em_ID. Otherwise nothing opens.
                            string strEm_ID = Convert.ToString(grid.ViewGrid.GetFocusedRowCellValue(TimeColumn.Em_ID.ToString())).Trim();
                            if (grid.ViewGrid.FocusedRowHandle >= 0)
                            {
                                if (strEm_ID.Length > 0)
                                {
                                    FrmHr_Time_Work_V4_Print frm1 = new FrmHr_Time_Work_V4_Print(base.GARRERIAMain, dayStart, dayEnd, timeWorkTypeId, strEm_ID, string.Empty);
                                    DialogResult result = frm1.ShowDialog();

                                }
                            }
                        }
                        #endregion
                        #region In all
                        else
                        {
                            // Empty employee and remark strings ask the print form for the whole
                            // period and type.
                            FrmHr_Time_Work_V4_Print frm1 = new FrmHr_Time_Work_V4_Print(base.GARRERIAMain, dayStart, dayEnd, timeWorkTypeId, string.Empty, string.Empty);
                                DialogResult result = frm1.ShowDialog();
                        }
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion
    }
}
