/*
 * Configures the salary evaluation grid from column configuration rows, saves the user's layout
 * changes, and handles cell edits and tree focus changes. Each column's configuration row is found
 * by a three-part key: the upper-cased form name, the fixed grid name "PR_FRM_EMPLOYEE_SALARY",
 * and the field name. That row sets the column's tooltip, colour, edit permission, position type
 * and numeric format. ApplyColumnSettings reads currentRow, which CheckSecUser fills from the
 * security check. Committed cell edits go back to salaryEvaBusiness through the row's INVOICE_EMP
 * value.
 */
namespace GARRERIA.HRMUI.PR
{
    using DevExpress.Data;
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraTreeList.Nodes;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Controls;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;
    using GARRERIA.HRMBusiness.PR;
    using GARRERIA.ShareBusiness.Security;
    using GARRERIA.ShareUI;
    using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class FrmPr_Employee_Salary_Eva_NS : FrmDataEditList
    {
        /// <summary>
        /// Walks every grid column. A column with a matching configuration row gets all of its
        /// settings from that row. Whether or not a row matches, a column is hidden when its name
        /// appears in the not-calculated list.
        /// </summary>
        private void ApplyColumnSettings()
        {
            decimal decimalPlaces = 0M;
            // Holds the names of columns to hide, checked against column.Name with InList at the
            // end of each pass.
            string str = currentRow[PR_Const.NOT_CALC_COLUMN].ToString();
            // A user who is not a super user gets a read-only form: the toolbar buttons are
            // disabled, the grid cannot be edited and the configuration item is hidden. The column
            // settings below are still applied.
            if (!Convert.ToBoolean(currentRow[Sec.IS_SUPPER_USER]))
            {
                addButton.Enabled = false;
                calculateButton.Enabled = false;
                deleteButton.Enabled = false;
                exportButton.Enabled = false;
                cancelButton.Enabled = false;
                grid.ViewGrid.OptionsBehavior.Editable = false;
                ToolBar.ConfigVisible = BarItemVisibility.Never;
            }
            foreach (GridColumn column in this.grid.ViewGrid.Columns)
            {
                DataRowCollection rows = this.salaryEvaBusiness.mPr_Employee_Salary_Config.DataTable.Rows;
                // Rows.Find matches these values against the table's primary key in this order. It
                // throws if the table has no primary key.
                object[] keys = new object[] { this.Name.ToUpper(), "PR_FRM_EMPLOYEE_SALARY", column.FieldName };
                DataRow row2 = rows.Find(keys);
                if (row2 != null)
                {
                    string[] filter = new string[] { column.FieldName, "' AND ", column.Caption, " = '", row2[Resources.StringTable.Get(384467)].ToString() };
                    string toolTipText = string.Concat(filter);
                    // The tooltip gets either the column's unbound expression or SQL_BASE, never
                    // both; a non-empty expression takes precedence.
                    if (column.UnboundExpression.ToString() != string.Empty)
                    {
                        toolTipText = toolTipText + " AND " + column.UnboundExpression.ToString();
                    }
                    else if (row2["SQL_BASE"].ToString().Trim().Length > 0)
                    {
                         toolTipText = toolTipText + " AND " + row2["SQL_BASE"].ToString();
                    }
                    column.ToolTip = toolTipText;
                    // The colour is stored either as an integer ARGB value or as text for
                    // String2Color. For example, "-65536" parses to -65536 (0xFFFF0000), which
                    // Color.FromArgb turns into opaque red.
                    if (row2["COL_COLOR_IN_CALC_TAB"].ToString() != string.Empty)
                    {
                        int result = 0;
                        if (int.TryParse(row2["COL_COLOR_IN_CALC_TAB"].ToString(), out result))
                        {
                            Color color = Color.FromArgb(Convert.ToInt32(result));
                            column.AppearanceCell.BackColor = color;
                        }
                        else
                        {
                            column.AppearanceCell.BackColor=GARRERIA.Base.Utilities.Functions.String2Color((string)row2["COL_COLOR_IN_CALC_TAB"]);
                        }
                    }
                    // Only columns whose row has IS_SYSTEM set become editable. Ordinary fields
                    // are also appended to columnImport, each followed by the separator text from
                    // the string table, so columns A then B yield A, separator, B, separator.
                    if (Convert.ToBoolean(row2["IS_SYSTEM"]))
                    {
                        if (!column.FieldName.ToUpper().StartsWith("U_") && !column.FieldName.ToUpper().StartsWith("UI_"))
                        {
                            column.OptionsColumn.AllowEdit = true;
                            if (columnImport == string.Empty)
                            {
                                columnImport = column.Name + Resources.StringTable.Get(11829);
                            }
                            else
                            {
                                columnImport = columnImport + column.Name + Resources.StringTable.Get(11829);
                            }
                        }
                        else
                        {
                            // For U_ and UI_ fields the flag is cleared in the configuration row
                            // and committed with EndEdit, yet the column stays editable. From then
                            // on IsColumnEditable returns false for that field.
                            row2["IS_SYSTEM"] = false;
                            row2.EndEdit();
                            column.OptionsColumn.AllowEdit = true;
                        }
                    }
                    else
                    {
                        column.OptionsColumn.AllowEdit = false;
                    }
                    // A position type other than NONE registers the column with the business
                    // object. Otherwise any earlier entry for COL_NAME is removed, so
                    // mColumn_Pos_Type holds only columns that currently have a type.
                    if (row2["COL_TYPE_REAL_LIST"].ToString() != string.Empty && row2["COL_TYPE_REAL_LIST"].ToString() != Pr_Calculate_Position_Type.NONE)
                    {
                        salaryEvaBusiness.UpdateColumnPosType(row2["COL_NAME"].ToString(), row2["COL_TYPE_REAL_LIST"].ToString());
                    }
                    else if (salaryEvaBusiness.mColumn_Pos_Type.ContainsKey(row2["COL_NAME"].ToString()))
                    {
                        salaryEvaBusiness.mColumn_Pos_Type.Remove(row2["COL_NAME"].ToString());
                    }
                    // decimalPlaces is reset for each numeric column so one column's value never
                    // carries into the next. A COL_DECIMAL of 0 or less gives 0, and 2 appends "2"
                    // to the format prefix.
                    if (column.ColumnEdit.DisplayFormat.FormatType == FormatType.Numeric)
                    {
                        decimalPlaces = 0M;
                        if (Convert.ToInt16(row2["COL_DECIMAL"]) > 0)
                        {
                            decimalPlaces = Convert.ToInt16(row2["COL_DECIMAL"]);
                        }
                        RepositoryItemTextEdit repositoryItem = column.ColumnEdit as RepositoryItemTextEdit;
                        // BeginInit and EndInit group the display, edit and mask changes into a
                        // single update of the editor.
                        repositoryItem.BeginInit();
                        repositoryItem.DisplayFormat.FormatString = Resources.StringTable.Get(384623) + decimalPlaces.ToString();
                        repositoryItem.EditFormat.FormatString = Resources.StringTable.Get(384623) + decimalPlaces.ToString();
                        repositoryItem.Mask.EditMask = Resources.StringTable.Get(384623) + decimalPlaces.ToString();
                        repositoryItem.EndInit();
                    }
                }
                // This check runs for every column, including those without a configuration row.
                // Turning off ShowInCustomizationForm stops the user from bringing the column back
                // through the customization form.
                if (Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(column.Name, str))
                {
                    column.Visible = false;
                    column.OptionsColumn.ShowInCustomizationForm = false;
                }
            }
        }

        /// <summary>
        /// Compares each column with its stored GridManager entry. If any setting differs, all
        /// current values are written. If only the position or width differs, the stored settings
        /// are kept and only the new index and width are written. An exception shows a message and
        /// skips the remaining columns.
        /// </summary>
        protected override void SaveGridLayout()
        {
            try
            {
                foreach (GridColumn column in ((GridView)grid.ViewGrid).Columns)
                {
                    IRequire require = column as IRequire;
                    bool require2 = false;
                    int index = 0;
                    if (require != null)
                    {
                        // The required flag is also passed as 1 or 0. A column that does not
                        // implement IRequire counts as not required.
                        index = ((require.Require) ? 1 : 0);
                        require2 = require.Require;
                    }
                    string summaryText = string.Empty;
                    string empty2 = string.Empty;
                    // summaryText stays empty when the column has no summary, and that empty text
                    // is what gets compared with the stored SumType.
                    bool isSum = column.SummaryItem.SummaryType != SummaryItemType.None ? true : false;
                    bool fixColumn = column.Fixed == FixedStyle.Left ? true : false;
                    if (isSum)
                    {
                        summaryText = GARRERIAMain.GridManager.SummaryItemText(column.SummaryItem.SummaryType);
                    }
                    GARRERIAGridColumnInfo info = GARRERIAMain.GridManager.GetColumn(Name, "PR_FRM_EMPLOYEE_SALARY", column.FieldName);
                    if (((((info.Enabled != column.OptionsColumn.AllowEdit) || (info.Visible != column.Visible)) || ((info.Filtered != column.OptionsFilter.AllowFilter) || (info.Require != require2))) || (((info.FixColumn != fixColumn) || (info.IsSum != isSum)) || (info.SumType != summaryText))))
                    {
                        GARRERIAMain.GridManager.UpdateGridColumn(Name, "PR_FRM_EMPLOYEE_SALARY", column.FieldName, column.OptionsColumn.AllowEdit, column.Visible, column.Width, column.VisibleIndex, index, column.OptionsFilter.AllowFilter, fixColumn, isSum, summaryText, empty2);
                    }
                    else if ((info.VisibleIndex != column.VisibleIndex) || (info.Width != column.Width))
                    {
                        GARRERIAMain.GridManager.UpdateGridColumn(Name, "PR_FRM_EMPLOYEE_SALARY", column.FieldName, info.Enabled, info.Visible, column.Width, column.VisibleIndex, index, info.Filtered, info.FixColumn, info.IsSum, summaryText, info.SumType);
                    }
                }
            }
            catch (Exception exception)
            {
                GARRERIAMessageBox.ShowErrorMessage(exception.Message);
            }
        }

        /// <summary>
        /// Only delegates to the base form.
        /// </summary>
        public override void CloseForm()
        {
            base.CloseForm();
        }

        /// <summary>
        /// Returns the IS_SYSTEM flag of the field's configuration row, the same flag
        /// ApplyColumnSettings uses for edit permission. A missing row gives false; an error shows
        /// a message and also gives false.
        /// </summary>
        private bool IsColumnEditable(string fieldName)
        {
            try
            {
                DataRowCollection rows = salaryEvaBusiness.mPr_Employee_Salary_Config.DataTable.Rows;
                object[] keys = new object[] { Name.ToUpper(), "PR_FRM_EMPLOYEE_SALARY", fieldName };
                DataRow row = rows.Find(keys);
                if (row != null)
                {
                    return Convert.ToBoolean(row["IS_SYSTEM"]);
                }
                return false;
            }
            catch (Exception exception)
            {
                GARRERIAMessageBox.ShowErrorMessage(exception.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns the IS_VISIBLE flag from the same configuration row. A missing row or an error
        /// gives false, and an error also shows a message.
        /// </summary>
        private bool IsColumnRequired(string fieldName)
        {
            try
            {
                DataRowCollection rows = salaryEvaBusiness.mPr_Employee_Salary_Config.DataTable.Rows;
                object[] keys = new object[] { Name.ToUpper(), "PR_FRM_EMPLOYEE_SALARY", fieldName };
                DataRow row = rows.Find(keys);
                if (row != null)
                {
                    return Convert.ToBoolean(row["IS_VISIBLE"]);
                }
                return false;
            }
            catch (Exception exception)
            {
                GARRERIAMessageBox.ShowErrorMessage(exception.Message);
                return false;
            }
        }

        /// <summary>
        /// Stores the security row in currentRow. A null row throws a GARRERIAException with the
        /// message key and partner phone and email as binding parameters, so the method never
        /// returns false.
        /// </summary>
        private bool CheckSecUser()
        {
            currentRow = Pr_Employee_Salary_Eva_Sec_User.Check_Sec_User(base.GARRERIAMain);
            if (currentRow == null)
            {
                string message = "VALIDATE_CURRENT_USER_PARTNER";
                object[] bindingParams = new object[] { GARRERIA.ShareUI.PARTNER.PHONE, GARRERIA.ShareUI.PARTNER.EMAIL };
                throw new GARRERIAException(message, bindingParams);
            }
            return true;
        }

        /// <summary>
        /// The filter fields are cleared before the base call, so a failure leaves them empty
        /// rather than holding the previous node's values.
        /// </summary>
        public override void FocusedNodeChanged(TreeListNode node)
        {
            try
            {
                employeeFilter = string.Empty;
                focusedParentId = string.Empty;
                base.FocusedNodeChanged(node);
                // employeeFilter gets the record's related-grid id and focusedParentId gets its
                // parent relation field. Both are read from the focused node's DataRowView.
                employeeFilter = ((DataRowView)base.TreeList.GetDataRecordByNode(node))[base.RelTreeListIdField].ToString();
                focusedParentId = ((DataRowView)base.TreeList.GetDataRecordByNode(node))[base.ParentRelGridIdField].ToString();
                // The row indicator is resized to the current row count after the base form has
                // handled the node.
                base.grid.SetIndicatorWidth(base.grid.ViewGrid.RowCount);
            }
            catch (Exception exception)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
        }

        /// <summary>
        /// Both dictionary lookups delegate to GetTypeDic by table name.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Acts only when a text or check editor with a non-null Tag is active on a data row
        /// (handle 0 or more). The new value is committed to the data source and DataObject before
        /// UpdateEmployeeColumn runs with the row's INVOICE_EMP. U_ and UI_ fields are committed
        /// but not sent to the business object. Errors are shown in a message box.
        /// </summary>
        public override void GridValidatingCell(GridView gridview, BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                BaseEdit activeEditor = gridview.ActiveEditor;
                try
                {
                    bool flag = Convert.ToBoolean(activeEditor.Tag);
                }
                catch (Exception)
                {
                }
                if (((gridview.ActiveEditor is TextEdit && activeEditor != null) || gridview.ActiveEditor is CheckEdit) && (activeEditor.Tag != null))
                {
                    if (gridview.FocusedColumn != null)
                    {
                        if (gridview.FocusedRowHandle >= 0)
                        {
                            DevExpress.XtraGrid.Columns.GridColumn focusedColumn = gridview.FocusedColumn;
                            int focusedRowHandle = gridview.FocusedRowHandle;
                            grid.SetValue(focusedRowHandle, focusedColumn.FieldName, e.Value);
                            // Ends the current edit on the grid's binding so the value set above
                            // reaches the bound data before DataObject.EndEdit.
                            base.grid.BindingContext[grid.DataSource, grid.DataMember].EndCurrentEdit();
                            DataObject.EndEdit();
                            string invoiceEmp = gridview.GetRowCellValue(focusedRowHandle, "INVOICE_EMP").ToString();
                            if (!focusedColumn.FieldName.ToUpper().StartsWith("U_"))
                            {
                                if (!focusedColumn.FieldName.ToUpper().StartsWith("UI_"))
                                {
                                    salaryEvaBusiness.UpdateEmployeeColumn(invoiceEmp, focusedColumn.FieldName, focusedColumn.ColumnType.Name);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                GARRERIAMessageBox.ShowErrorMessage(exception.Message);
            }
        }

        /// <summary>
        /// Centres and wraps each header's text. Any exception while drawing is ignored so header
        /// painting continues.
        /// </summary>
        public override void GridColumnHeaderCustomDraw(ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column != null)
                {
                    e.Column.AppearanceHeader.TextOptions.HAlignment=HorzAlignment.Center;
                    e.Column.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
                }
            }
            catch
            {
            }
        }
    }
}
