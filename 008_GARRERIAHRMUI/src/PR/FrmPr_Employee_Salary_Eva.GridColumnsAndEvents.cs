/*
 * Sets up the salary evaluation grid from per-column configuration rows, applies access limits,
 * validates cell edits and saves layout changes. ConfigureGridColumns indexes dataRow, which
 * HasSecUserAccess assigns from the security check, so that check has to succeed before the grid
 * is configured. Column settings come from employeeSalaryEva.mPr_Employee_Salary_Config, looked up
 * by the upper-cased form name, the PR module constant and the column's field name. Validated cell
 * values are committed through the grid binding and DataObject, and edits to bound columns are
 * then passed to employeeSalaryEva.UpdateEmployeeColumn. SaveGridLayout compares each column with
 * the settings GridManager has stored and writes only the columns that differ.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraLayout;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.HRMReport;
using GARRERIA.HRMReport.Administrator.ComboData;
using GARRERIA.HRMReport.ReportViewer;
using GARRERIA.ReportBase;
using GARRERIA.ShareUI.Common;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions;
using DataColumn = System.Data.DataColumn;
using Functions = Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_Eva : FrmDataEditList
    {
        #region --- Private Methods ---

        /// <summary>
        /// Applies each column's configuration row: tooltip, back color, edit lock, position-type
        /// registration and numeric format. Calculated columns are also appended to
        /// columnImportList, and columns named in PAY_HIDDEN_COLUMN are hidden.
        /// </summary>
        private void ConfigureGridColumns()
        {
            // Holds the number of fraction digits appended to the "n0" format string. It is reset
            // for each numeric column so one column's digits never carry over to the next.
            decimal currFontSize = 0;

            // A list of column names, read once and tested with Functions.InList at the end of
            // each loop pass.
            string _Hidden_Salary = dataRow["PAY_HIDDEN_COLUMN"].ToString();
            // For non-managers, the action buttons are disabled, the grid is made read-only and
            // the config toolbar item is hidden, whatever the per-column settings below allow.
            if (!Convert.ToBoolean(dataRow["IS_MANAGER"]))
            {
                firstButton.Enabled = false;
                fifthButton.Enabled = false;
                fourthButton.Enabled = false;
                lastButton.Enabled = false;
                firstButton2.Enabled = false;
                grid.ViewGrid.OptionsBehavior.Editable = false;
                ToolBar.ConfigVisible = BarItemVisibility.Never;
            }

            foreach (GridColumn clmn in grid.ViewGrid.Columns)
            {
                // Rows.Find with three values needs the config table's primary key to be exactly
                // these three columns in this order.
                DataRow _G_Row = employeeSalaryEva.mPr_Employee_Salary_Config.DataTable.Rows.Find(new object[]
                {
                    Name.ToUpper(),
                    CONSTANT_MODULE_HRM.PR,
                    clmn.FieldName
                });
                // A column with no config row keeps its designer settings and only goes through
                // the hidden-column check.
                if (_G_Row != null)
                {
                    clmn.ToolTip = string.Concat(
                        new object[]
                        {
                            clmn.FieldName,
                            Environment.NewLine,
                            clmn.Caption,
                            " (",
                            _G_Row[CONSTANT_TABLE.FIELD_DESCRIPTION].ToString()
                        });
                    // An unbound expression takes priority over GRID_CAPTION, so the tooltip gets
                    // at most one of the two extra lines.
                    if (!string.IsNullOrEmpty(clmn.UnboundExpression))
                        clmn.ToolTip = clmn.ToolTip + Environment.NewLine + clmn.UnboundExpression;
                    else if (_G_Row["GRID_CAPTION"].ToString().Trim().Length>0)
                        clmn.ToolTip = clmn.ToolTip + Environment.NewLine + _G_Row["GRID_CAPTION"];


                    // BACKGROUND may hold an integer ARGB value or a color string. For example,
                    // "-65536" parses to 0xFFFF0000, an opaque red, while text that does not parse
                    // goes to String2Color.
                    if (!string.IsNullOrEmpty(_G_Row["BACKGROUND"].ToString()))
                    {
                        Int32 _intBackColor = 0;
                        if (Int32.TryParse(
                            _G_Row["BACKGROUND"].ToString(),
                            out _intBackColor))
                        {
                            Color _clsBackColor = System.Drawing.Color.FromArgb(
                                Convert.ToInt32(_intBackColor));
                            clmn.AppearanceCell.BackColor = _clsBackColor;
                        }
                        else
                            clmn.AppearanceCell.BackColor = GARRERIA.Base.Utilities.Functions.String2Color(
                                _G_Row["BACKGROUND"].ToString());
                    }

                    // Calculated columns that are not unbound are locked and added to
                    // columnImportList as "name;" entries, for example "colA;colB;". Unbound or
                    // unbound-calculate columns have the flag cleared instead and stay editable.
                    if (Convert.ToBoolean(_G_Row["IS_NEED_CAL"]))
                    {
                        if (!clmn.FieldName.ToUpper().StartsWith(CONSTANT_SALARY_FIELDS_ADD.UNBOUND_FIELD)
                            && !clmn.FieldName.ToUpper().StartsWith(CONSTANT_SALARY_FIELDS_ADD.UNBOUND_FIELD_CACULATE))
                        {
                            clmn.OptionsColumn.AllowEdit = false;
                            if (string.IsNullOrEmpty(columnImportList))
                                columnImportList = clmn.Name + ";";
                            else
                                columnImportList = columnImportList + clmn.Name + ";";
                        }
                        else
                        {
                            // Clearing IS_NEED_CAL in the shared config row also makes
                            // IsColumnEditable return false for this field afterwards.
                            _G_Row["IS_NEED_CAL"] = 0;
                            _G_Row.EndEdit();
                            clmn.OptionsColumn.AllowEdit = true;
                        }
                    }
                    else clmn.OptionsColumn.AllowEdit = true;

                    // A real position type is registered under the formula name. An empty type or
                    // NONE removes any existing entry, so mColumn_Pos_Type follows the current
                    // config.
                    if (!string.Equals(_G_Row["POS_TYPE"].ToString(), string.Empty)
                        && !string.Equals(_G_Row["POS_TYPE"].ToString(), Pr_Calculate_Position_Type.NONE))
                    {
                        employeeSalaryEva.UpdateColumnPosType(
                            _G_Row[CONSTANT_TABLE.FIELD_FORMULA_NAME].ToString(),
                            _G_Row["POS_TYPE"].ToString());
                    }
                    else if (employeeSalaryEva.mColumn_Pos_Type.ContainsKey(
                        _G_Row[CONSTANT_TABLE.FIELD_FORMULA_NAME].ToString()))
                        employeeSalaryEva.mColumn_Pos_Type.Remove(
                            _G_Row[CONSTANT_TABLE.FIELD_FORMULA_NAME].ToString());
                    // Only columns whose editor displays numbers get the decimal format.
                    if (clmn.ColumnEdit.DisplayFormat.FormatType == FormatType.Numeric)
                    {
                        currFontSize = 0;

                        // Zero or negative FRACTION_DIGITLENGTH leaves 0, giving "n00" and whole
                        // numbers. A value of 2 gives "n02", so 1234.5 shows with two decimals,
                        // such as 1,234.50 depending on culture.
                        if (Convert.ToInt16(_G_Row["FRACTION_DIGITLENGTH"]) > 0)
                        {
                            currFontSize = Convert.ToInt16(_G_Row["FRACTION_DIGITLENGTH"]);
                        }

                        RepositoryItemTextEdit txt = clmn.ColumnEdit as RepositoryItemTextEdit;
                        // BeginInit/EndInit group the display format, edit format and mask changes
                        // so the editor applies them together.
                        txt.BeginInit();
                        txt.DisplayFormat.FormatString = "n0" + currFontSize.ToString();
                        txt.EditFormat.FormatString = "n0" + currFontSize.ToString();
                        txt.Mask.EditMask = "n0" + currFontSize.ToString();
                        txt.EndInit();
                    }
                }
                // Runs for every column, with or without a config row. Removing the column from
                // the customization form stops the user from showing it again.
                if (Functions.InList(clmn.Name, _Hidden_Salary))
                {
                    clmn.Visible = false;
                    clmn.OptionsColumn.ShowInCustomizationForm = false;
                }
            }

        }

        /// <summary>
        /// Saves the grid layout column by column, writing only columns whose stored settings
        /// differ from the grid.
        /// </summary>
        protected override void SaveGridLayout()
        {
            try
            {
                foreach (GridColumn _clm in grid.ViewGrid.Columns)
                {
                    // Columns that do not implement IRequire count as not required, with
                    // _RequiredPos 0. Otherwise _RequiredPos is 1 for required and 0 for not
                    // required.
                    IRequire _Required = _clm as IRequire;
                    bool _IsRequired = false;
                    int _RequiredPos = 0;

                    if (_Required != null)
                    {
                        _RequiredPos = _Required.Require ? 1 : 0;
                        _IsRequired = _Required.Require;
                    }

                    //Get Sum Type
                    string _SumType = "", _Format = "";
                    // Only Sum summaries are recorded. Any other summary type is saved as no
                    // summary with an empty _SumType.
                    bool _IsSum = (_clm.SummaryItem.SummaryType == DevExpress.Data.SummaryItemType.Sum);
                    bool _IsFix = (_clm.Fixed == DevExpress.XtraGrid.Columns.FixedStyle.Left);

                    if (_IsSum) _SumType = GARRERIAMain.GridManager.GetStringSummaryType(
                        _clm.SummaryItem.SummaryType);

                    GARRERIAGridColumnInfo _gInfo = GARRERIAMain.GridManager.LoadColumnInfo(
                        this.Name,
                        CONSTANT_MODULE_HRM.PR,
                        _clm.FieldName); // Get old values;

                    // When any edit, visibility, filter, required, fixed or summary setting
                    // changed, the column's whole current state is written. When only the position
                    // or width changed, the stored settings are sent back with the current width
                    // and visible index.
                    if ((_gInfo.Enabled != _clm.OptionsColumn.AllowEdit) || (_gInfo.Visible != _clm.Visible)
                        || (_gInfo.Filtered != _clm.OptionsFilter.AllowFilter) || (_gInfo.Require != _IsRequired)
                        || (_gInfo.FixColumn != _IsFix)
                        || (_gInfo.IsSum != _IsSum) || (_gInfo.SumType != _SumType))
                    {
                        GARRERIAMain.GridManager.UpdateGridColumn(
                            this.Name,
                            CONSTANT_MODULE_HRM.PR,
                            _clm.FieldName,
                            _clm.OptionsColumn.AllowEdit,
                            _clm.Visible,
                            _clm.Width,
                            _clm.VisibleIndex,
                            _RequiredPos,
                            _clm.OptionsFilter.AllowFilter,
                            _IsFix,
                            _IsSum,
                            _SumType,
                            _Format);
                    }
                    else if ((_gInfo.VisibleIndex != _clm.VisibleIndex) || (_gInfo.Width != _clm.Width))
                        GARRERIAMain.GridManager.UpdateGridColumn(
                            this.Name,
                            CONSTANT_MODULE_HRM.PR,
                            _clm.FieldName,
                            _gInfo.Enabled,
                            _gInfo.Visible,
                            _clm.Width,
                            _clm.VisibleIndex,
                            _RequiredPos,
                            _gInfo.Filtered,
                            _gInfo.FixColumn,
                            _gInfo.IsSum,
                            _SumType,
                            _gInfo.SumType);
                }
            }
            catch (Exception ex)
            {
                // An exception ends the loop, so columns after the failing one are not saved for
                // this call.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        #endregion

        #region --- Protected Methods ---

        public override void CloseForm()
        {
            base.CloseForm();
        }

        /// <summary>
        /// Returns the IS_NEED_CAL flag of the field's config row, which is the flag
        /// ConfigureGridColumns uses to lock columns. Returns false when there is no row, or after
        /// showing the error message if the lookup throws.
        /// </summary>
        private bool IsColumnEditable(string argTable_Name)
        {
            try
            {
                DataRowCollection _RCol = employeeSalaryEva.mPr_Employee_Salary_Config.DataTable.Rows;
                DataRow _FindRow = _RCol.Find(
                    new Object[] {Name.ToUpper(), CONSTANT_MODULE_HRM.PR, argTable_Name});
                if (_FindRow != null)
                    return Convert.ToBoolean(_FindRow["IS_NEED_CAL"]);
                return false;
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns the IS_PERFORM flag of the field's config row. Returns false when the row is
        /// missing or the lookup fails.
        /// </summary>
        private bool IsColumnHidden(string argTable_Name)
        {
            try
            {
                DataRowCollection _RCol = employeeSalaryEva.mPr_Employee_Salary_Config.DataTable.Rows;
                DataRow _FindRow = _RCol.Find(
                    new Object[] {Name.ToUpper(), CONSTANT_MODULE_HRM.PR, argTable_Name});
                if (_FindRow != null)
                    return Convert.ToBoolean(_FindRow["IS_PERFORM"]);
                return false;
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Stores the security row in dataRow for ConfigureGridColumns. A null result throws
        /// GARRERIAException with the access-manager message, so the method returns true or throws
        /// and never returns false.
        /// </summary>
        private bool HasSecUserAccess()
        {
            dataRow = Pr_Employee_Salary_Eva_Sec_User.Check_Sec_User(GARRERIAMain);
            if (dataRow == null)
            {
                string paramException = CONSTANT_FORM.FRMPR_EMPLOYEE_SALARY_EVA;
                object[] paramMessages = new object[2] { CONSTANT_UIMESSAGE.DATABASE, "Exception_AccessManager" };
                throw new GARRERIAException(paramException, paramMessages);
            }
            return true;
        }

        #endregion

        #region --- Event Handlers ---

        /// <summary>
        /// Both filter fields are cleared before the base handler runs, then filled from the
        /// focused node's data record. The row indicator is then resized to the new row count.
        /// </summary>
        public override void FocusedNodeChanged(TreeListNode node)
        {
            try
            {
                employeeListFilter = string.Empty;
                extraNote = string.Empty;
                base.FocusedNodeChanged(node);

                employeeListFilter = ((DataRowView) base.TreeList.GetDataRecordByNode(node))[base.RelTreeListIdField].ToString();
                extraNote = ((DataRowView)base.TreeList.GetDataRecordByNode(node))[base.ParentRelGridIdField].ToString();
                grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
            }
            catch (Exception ex)
            {
                // Errors here go to the framework exception manager instead of a message box.
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #endregion

        #region This is override Functions

        /// <summary>
        /// Both overrides resolve the dictionary list and edit-detail form types by table name
        /// through GetTypeDic.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }

        #endregion

        /// <summary>
        /// Acts only when the active editor is a TextEdit or CheckEdit with a Tag, a column is
        /// focused and the focused handle is a data row, since DevExpress uses negative handles for
        /// group and new-item rows.
        /// </summary>
        public override void GridValidatingCell(GridView gridview, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                BaseEdit _Activeditor = gridview.ActiveEditor;
                if (_Activeditor is TextEdit || _Activeditor is CheckEdit)
                    if (_Activeditor.Tag != null)
                        if (gridview.FocusedColumn != null)
                            if (gridview.FocusedRowHandle >= 0)
                            {
                                GridColumn _clm = gridview.FocusedColumn;
                                int _row = gridview.FocusedRowHandle;
                                // The value is written first and the binding and DataObject edits
                                // are ended, so the row is committed before the employee code is
                                // read and the update is passed on.
                                grid.SetValue(_row, _clm.FieldName, e.Value);

                                // update edited row
                                grid.BindingContext[grid.DataSource, grid.DataMember].EndCurrentEdit();
                                DataObject.EndEdit();
                                string colValue =  gridview. GetRowCellValue(_row, CONSTANT_SALARY_FIELDS_ADD.CONST_GRIDCTL_EMPLOYEE_CODE).ToString();
                                // Unbound and unbound-calculate columns stop at the grid. Only
                                // bound fields are sent to UpdateEmployeeColumn with the employee
                                // code and the column's type name.
                                if (!_clm.FieldName.ToUpper().StartsWith(CONSTANT_SALARY_FIELDS_ADD.UNBOUND_FIELD))
                                    if (!_clm.FieldName.ToUpper().StartsWith(
                                        CONSTANT_SALARY_FIELDS_ADD.UNBOUND_FIELD_CACULATE))
                                        employeeSalaryEva.UpdateEmployeeColumn(colValue, _clm.FieldName, _clm.ColumnType.Name);
                            }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Centers and wraps every header caption. Any exception is swallowed so header painting is
        /// never interrupted.
        /// </summary>
        public override void GridColumnHeaderCustomDraw(DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)

        {
            try
            {
                if (e.Column != null)
                {
                        e.Column.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                        e.Column.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                 }
            }
            catch { }

        }

        private void HandleFormEvent(object sender, EventArgs e)
        {
        }
    }
}
