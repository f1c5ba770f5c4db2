/*
 * Sets up the salary grid's columns from a per-form configuration table and the current user's
 * security row, saves changed column layout back through the grid manager, and answers per-column
 * read-only and display questions. CheckSecUser assigns secUserRow, which ConfigureColumns reads,
 * so it has to run first. Configuration rows are found by a three-part key: the upper-cased form
 * name, Constant.INITIAL.FIELD and the column's field name. ConfigureColumns also keeps
 * salaryBusiness.mColumn_Pos_Type in step with the position types in the configuration, and it can
 * clear the read-only flag in that table, which CanEditColumn later reads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.ShareUI.Common;
using Microsoft.Practices.EnterpriseLibrary.Global.Data;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_12_Month : FrmDataEditList
    {
        /// <summary>
        /// Runs once over all grid columns, applying tooltip, colour, editability, position type
        /// and numeric format from each column's configuration row, then forcing visible the
        /// columns named in the user's field list.
        /// </summary>
        private void ConfigureColumns()
        {
            // Reset to zero for each numeric column, so one column's rounding never carries over
            // to the next.
            decimal numMaskLength = 0;

            DataRow drData = null;
            // Holds the user's list of column names that must be shown, tested with InList at the
            // end of the loop.
            string strValueOfField = secUserRow[Pr_Employee_Salary_12_Month.Employee_Salary_12_Month.strINIT_NON_FILED].ToString();
            // Only a user row that is not read-only turns on the action buttons, grid editing and
            // the config toolbar item; a read-only user leaves them in whatever state they already
            // had.
            if (!Convert.ToBoolean(secUserRow[Pr_Employee_Salary_12_Month.Employee_Salary_12_Month.strINIT_READ_ONLY]))
            {
                actionButton1.Enabled = true;
                actionButton4.Enabled = true;
                actionButton7.Enabled = true;
                actionButton5.Enabled = true;
                actionButton6.Enabled = true;
                actionButton3.Enabled = true;
                actionButton2.Enabled = true;
                grid.ViewGrid.OptionsBehavior.Editable = true;
                base.ToolBar.ConfigVisible = BarItemVisibility.Always;
            }

            foreach (GridColumn dgCol in grid.ViewGrid.Columns)
            {
                // DataRowCollection.Find with an object array needs the table's primary key to
                // have three columns in this order; without a primary key Find throws.
                DataRowCollection dtbDevEpressRows = this.salaryBusiness.mPr_Employee_Salary_Config.DataTable.Rows;
                object[] prablFind = new object[]{
                        base.Name.ToUpper(),
                        Constant.INITIAL.FIELD,
                        dgCol.FieldName
                    };

                drData = dtbDevEpressRows.Find(prablFind) as DataRow;
                if (drData != null)
                {
                    // For field "MNY01" with caption "Basic" the tooltip starts as "MNY01", a new
                    // line, then "Basic: " followed by the stored unbound expression text.
                    string[] drem = new string[] { dgCol.FieldName, Environment.NewLine, dgCol.Caption, ": ", drData[Pr_Employee_Salary_12_Month.Employee_Salary_12_Month.strINIT_UNBOUND_EPRESSION].ToString() };
                    string tooltip = string.Concat(drem);
                    // At most one extra line is added: the column's own unbound expression wins,
                    // and the configuration remark is used only when that expression is empty.
                    if (!dgCol.UnboundExpression.ToString().Equals(string.Empty))
                    {
                        tooltip += Environment.NewLine + GARRERIAMessageManager.GetInstance.Message094 + ": " +
                            dgCol.UnboundExpression.ToString();
                    }
                    else if (drData[Pr_Employee_Salary_12_Month.Employee_Salary_12_Month.strINIT_REMARK].ToString().Trim().Length > 0)
                    {
                        tooltip += Environment.NewLine + GARRERIAMessageManager.GetInstance.Message094 + ": " +
                            drData[Pr_Employee_Salary_12_Month.Employee_Salary_12_Month.strINIT_REMARK].ToString();
                    }
                    dgCol.ToolTip = tooltip;

                    // A colour stored as an integer is taken as an ARGB value, so "-1" gives
                    // opaque white; any other non-empty text is handed to Functions.String2Color.
                    if (!Convert.ToString(drData[Pr_Employee_Salary_12_Month.Employee_Salary_12_Month.strINIT_COLOR]).Equals(string.Empty))
                    {
                        int intColor = 0;
                        if (int.TryParse(drData[Pr_Employee_Salary_12_Month.Employee_Salary_12_Month.strINIT_COLOR].ToString(), out intColor))
                        {
                            Color currentColor = Color.FromArgb(Convert.ToInt32(intColor));
                            dgCol.AppearanceCell.BackColor = currentColor;
                        }
                        else
                            dgCol.AppearanceCell.BackColor = Functions.String2Color((string)drData[Pr_Employee_Salary_12_Month.Employee_Salary_12_Month.strINIT_COLOR]);
                    }
                    // Configured read-only columns are locked unless the field name starts with
                    // MNY or CALC, in any case. Locked columns have their Name, not FieldName,
                    // appended with a ";" after it, so locking colA and then colB gives
                    // "colA;colB;".
                    if (Convert.ToBoolean(drData[Pr_Employee_Salary_12_Month.Employee_Salary_12_Month.strINIT_READ_ONLY]))
                    {
                        if (!(dgCol.FieldName.ToUpper().StartsWith("MNY") ||
                            dgCol.FieldName.ToUpper().StartsWith("CALC")))
                        {
                            dgCol.OptionsColumn.AllowEdit = false;
                            if (allowEditFieldNames == string.Empty)
                            {
                                allowEditFieldNames = dgCol.Name + ";";
                            }
                            else
                            {
                                allowEditFieldNames = allowEditFieldNames + dgCol.Name + ";";
                            }
                        }
                        else
                        {
                            // Clears the read-only flag in the in-memory config row so that later
                            // CanEditColumn calls for MNY/CALC columns return false.
                            drData[Pr_Employee_Salary_12_Month.Employee_Salary_12_Month.strINIT_READ_ONLY] = 0;
                            drData.EndEdit();

                            dgCol.OptionsColumn.AllowEdit = true;
                        }
                    }
                    else
                    {
                        dgCol.OptionsColumn.AllowEdit = true;
                    }
                    // A real position type (not empty and not NONE) is registered under the
                    // column's salary code; otherwise any earlier entry for that code is removed,
                    // so the dictionary matches the current configuration.
                    if (!Convert.ToString(drData[Pr_Employee_Salary_12_Month.Employee_Salary_12_Month.strINIT_POS_TYPE]).Equals(string.Empty)
                        && !Convert.ToString(drData[Pr_Employee_Salary_12_Month.Employee_Salary_12_Month.strINIT_POS_TYPE]).Equals(Pr_Calculate_Position_Type.NONE))
                    {
                        this.salaryBusiness.UpdateColumnPosType(drData[Pr_Employee_Salary_12_Month.Employee_Salary_12_Month.strINIT_SALARY_CODE].ToString(), drData[Pr_Employee_Salary_12_Month.Employee_Salary_12_Month.strINIT_POS_TYPE].ToString());
                    }
                    else if (this.salaryBusiness.mColumn_Pos_Type.ContainsKey(drData[Pr_Employee_Salary_12_Month.Employee_Salary_12_Month.strINIT_SALARY_CODE].ToString()))
                    {
                        this.salaryBusiness.mColumn_Pos_Type.Remove(drData[Pr_Employee_Salary_12_Month.Employee_Salary_12_Month.strINIT_SALARY_CODE].ToString());
                    }
                    // For numeric columns the ROUTINE_ROUND value sets the decimal places; zero or
                    // negative values give 0. A value of 2 makes the display, edit and mask
                    // formats Constant.Decimal.FORMAT followed by "2".
                    if (dgCol.ColumnEdit.DisplayFormat.FormatType == DevExpress.Utils.FormatType.Numeric)
                    {
                        numMaskLength = 0;
                        if (Convert.ToInt16(drData[Pr_Employee_Salary_12_Month.Employee_Salary_12_Month.strINIT_ROUTINE_ROUND]) > 0)
                        {
                            numMaskLength = Convert.ToInt16(drData[Pr_Employee_Salary_12_Month.Employee_Salary_12_Month.strINIT_ROUTINE_ROUND]);
                        }

                        DevExpress.XtraEditors.Repository.RepositoryItemTextEdit newEdt = dgCol.ColumnEdit as DevExpress.XtraEditors.Repository.RepositoryItemTextEdit;

                        // BeginInit and EndInit group the three format changes into a single
                        // update of the repository item.
                        newEdt.BeginInit();
                        newEdt.DisplayFormat.FormatString = Constant.Decimal.FORMAT + numMaskLength.ToString();
                        newEdt.EditFormat.FormatString = Constant.Decimal.FORMAT + numMaskLength.ToString();
                        newEdt.Mask.EditMask = Constant.Decimal.FORMAT + numMaskLength.ToString();
                        newEdt.EndInit();
                    }
                }
                // This check runs whether or not a configuration row was found, and it only ever
                // shows columns, never hides them.
                if (Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(dgCol.Name, strValueOfField))
                {
                    dgCol.Visible = true;
                    dgCol.OptionsColumn.ShowInCustomizationForm = true;
                }

            }
        }

        /// <summary>
        /// Compares each column with its stored GARRERIAGridColumnInfo and writes back only when
        /// something differs. A change in editability, visibility, filtering, required state, left
        /// fixing or summary stores every current value. A change in only order or width keeps the
        /// stored flags and updates just width and visible index.
        /// </summary>
        protected override void SaveGridLayout()
        {
            try
            {
                foreach (GridColumn dgColumn in grid.ViewGrid.Columns)
                {
                    IRequire IREQ = dgColumn as IRequire;
                    bool Req = false;
                    int MinLen = 0;

                    // MinLen is 1 only for columns that implement IRequire and report Require; all
                    // others store 0.
                    if (IREQ != null)
                    {
                        Req = IREQ.Require;
                        MinLen = IREQ.Require ? 1 : 0;
                    }

                    string SumType = string.Empty;
                    string SumValue = string.Empty;
                    bool IsSummary = dgColumn.SummaryItem.SummaryType != DevExpress.Data.SummaryItemType.None;
                    // Only left-fixed columns count as fixed; right-fixed columns are saved as not
                    // fixed.
                    bool blnFix = dgColumn.Fixed == DevExpress.XtraGrid.Columns.FixedStyle.Left ? true : false;
                    //*** Check Sum Column
                    if (IsSummary)
                        SumType = GARRERIAMain.GridManager.GetShortSumType(dgColumn.SummaryItem.SummaryType);

                    GARRERIAGridColumnInfo colinfo = GARRERIAMain.GridManager.FindGridColumnInfo(Name, Constant.INITIAL.FIELD, dgColumn.FieldName);
                    if ((colinfo.Enabled != dgColumn.OptionsColumn.AllowEdit) || (colinfo.Visible != dgColumn.Visible) ||
                    (colinfo.Filtered != dgColumn.OptionsFilter.AllowFilter) || colinfo.Require != Req ||
                    colinfo.FixColumn != blnFix || colinfo.IsSum != IsSummary || colinfo.SumType != SumType)
                    {
                        GARRERIAMain.GridManager.UpdateGARRERIAGridColumnInfo(Name, Constant.INITIAL.FIELD, dgColumn.FieldName,
                               dgColumn.OptionsColumn.AllowEdit, dgColumn.Visible,
                               dgColumn.Width, dgColumn.VisibleIndex, MinLen, dgColumn.OptionsFilter.AllowFilter,
                                blnFix, IsSummary, SumType, SumValue);
                    }
                    else if (colinfo.VisibleIndex != dgColumn.VisibleIndex || colinfo.Width != dgColumn.Width)
                    {
                        GARRERIAMain.GridManager.UpdateGARRERIAGridColumnInfo(Name, Constant.INITIAL.FIELD, dgColumn.FieldName,
                                colinfo.Enabled, colinfo.Visible, dgColumn.Width, dgColumn.VisibleIndex, MinLen, colinfo.Filtered,
                                colinfo.FixColumn, colinfo.IsSum, SumType, colinfo.SumType);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception ends the loop, so columns after the failing one are not saved; the
                // error is only shown to the user.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        public override void CloseForm()
        {
            // Adds nothing to the base class's close behaviour.
            base.CloseForm();
        }

        #region Function.

        /// <summary>
        /// Returns the config row's read-only flag for the field, which ConfigureColumns may
        /// already have cleared for MNY/CALC columns. It returns false when no row matches or when
        /// the lookup fails.
        /// </summary>
        private bool CanEditColumn(string EncodeNicknameField)
        {
            try
            {
                DataRowCollection dtbDevEpressRows = this.salaryBusiness.mPr_Employee_Salary_Config.DataTable.Rows;
                object[] prablFind = new object[]{
                        base.Name.ToUpper(),
                        Constant.INITIAL.FIELD,
                        EncodeNicknameField
                    };

                DataRow newDr = dtbDevEpressRows.Find(prablFind) as DataRow;
                if (newDr != null)
                {
                    return Convert.ToBoolean(newDr[Pr_Employee_Salary_12_Month.Employee_Salary_12_Month.strINIT_READ_ONLY]);
                }
                return false;
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Returns the config row's display flag. A missing row gives true, but any exception gives
        /// false after the error is shown.
        /// </summary>
        private bool IsColumnRequired(string EncodeNicknameField)
        {
            try
            {
                DataRowCollection dtbDevEpressRows = this.salaryBusiness.mPr_Employee_Salary_Config.DataTable.Rows;
                object[] prablFind = new object[]{
                        base.Name.ToUpper(),
                        Constant.INITIAL.FIELD,
                        EncodeNicknameField
                    };

                DataRow newDr = dtbDevEpressRows.Find(prablFind) as DataRow;
                if (newDr != null)
                {
                    return Convert.ToBoolean(newDr[Pr_Employee_Salary_12_Month.Employee_Salary_12_Month.strINIT_ALLOW_DISPLY]) == true ? true : false;
                }
                return true;
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Loads the user's security row into secUserRow. It returns true whenever a row is found
        /// and throws a GARRERIAException with administrator-contact arguments when none is found,
        /// so it never returns false.
        /// </summary>
        private bool CheckSecUser()
        {
            secUserRow = Pr_Employee_Salary_Sec_User.Check_Sec_User(GARRERIAMain, configFilter);
            if (secUserRow == null)
            {
                string strMessage = Srt_Errors.USER_SHEET_HOLIDAY_NOT_FOUND;
                object[] arrMessage = new object[] { Srt_Errors.CONTACT_USER_ADMINISTRATOR, Srt_App_Message.Message117 };
                throw new GARRERIAException(strMessage, arrMessage);
            }
            return true;
        }
        #endregion Function.

        #region Row Events.
        public override void FocusedNodeChanged(TreeListNode node)
        {
            try
            {
                // Both values are cleared before the base call, so they stay empty if the base
                // handler or the record cast below throws.
                employeeListFilter = string.Empty;
                selectedParentId = string.Empty;
                base.FocusedNodeChanged(node);
                // The filter and parent id come from the focused node's DataRowView, read through
                // the base class's tree-list and parent-grid id field names.
                employeeListFilter = ((DataRowView)base.TreeList.GetDataRecordByNode(node))[base.RelTreeListIdField].ToString();
                selectedParentId = ((DataRowView)base.TreeList.GetDataRecordByNode(node))[base.ParentRelGridIdField].ToString();
                // Sizes the grid's row indicator to the current row count after the node change.
                grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #endregion Row Events.

        #region Abstract functions.

        /// <summary>
        /// Get form list type.
        /// </summary>
        /// <param name="tablename">Table name.</param>
        /// <returns>Form list type.</returns>
        public override Type GetFrmDicList(string tablename)
        {
            // Maps the table name to a list form type through GetTypeDic.
            return GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Get form edit detail Type.
        /// </summary>
        /// <param name="tablename">Table name.</param>
        /// <returns>Form edit detail type.</returns>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            // Maps the table name to an edit-detail form type through GetTypeDic.
            return GetTypeDic.GetTypeEditDetail(tablename);
        }
        #endregion Abstract functions.
    }
}
