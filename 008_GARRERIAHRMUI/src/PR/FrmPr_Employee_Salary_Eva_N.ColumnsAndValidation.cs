/*
 * Sets up and maintains the salary evaluation grid from a per-form column config table, and pushes
 * edited cell values into the salary business object. ConfigureColumns reads currentRow, which
 * CheckSecUserAccess assigns, and applies config rows to tooltips, colors, editability, number
 * formats and visibility. It also fills columnImportList and salaryEvaBusiness.mColumn_Pos_Type.
 * SaveGridLayout compares each column with the layout stored by GridManager and writes back only
 * columns that differ. IsColumnEditable and IsColumnRequired look up the same config rows with the
 * same three-part key. GridValidatingCell commits a cell edit and then asks the business object to
 * update that employee's column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Microsoft.Practices.EnterpriseLibrary.Global;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareUI.Common;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.Base.Classes;
using Resources;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_Eva_N : GARRERIA.Base.Forms.FrmDataEditList
    {
        #region Form Event

        private void ConfigureColumns()
        {
            // Declared outside the loop but reset to zero for every column whose editor uses the
            // checked format type, so one column's decimal count never carries into the next.
            decimal baseFormatString = decimal.Zero;
            // List string checked with InList at the end of the loop; columns whose Name appears
            // in it are hidden, whether or not they have a config row.
            string viewOnlySalaryBaseField = currentRow[StringTable.Get(384325)].ToString();

            // Only when this flag in the user's access row is false are the buttons, grid
            // editability and toolbar visibility overwritten with configured constants; otherwise
            // they keep their current state.
            if (!Convert.ToBoolean(currentRow[StringTable.Get(384364)]))
            {
                this.btnAdd.Enabled = IntConstants.Get(145392) != 0;
                this.btnEdit.Enabled = IntConstants.Get(145396) != 0;
                this.btnDelete.Enabled = IntConstants.Get(145400) != 0;
                this.btnCopy.Enabled = IntConstants.Get(145404) != 0;
                this.btnExport.Enabled = IntConstants.Get(145408) != 0;
                this.grid.ViewGrid.OptionsBehavior.Editable = IntConstants.Get(145412) != 0;
                this.ToolBar.ConfigVisible = (BarItemVisibility)IntConstants.Get(145416);
            }

            //Config Grid        
            foreach (GridColumn gridColumn in ((ColumnView)grid.ViewGrid).Columns)
            {
                // Find with three values needs the config DataTable to have a three-column primary
                // key in this order: uppercased form name, a fixed grid key, then the column's
                // field name.
                DataRow drGridCol = salaryEvaBusiness.mPr_Employee_Salary_Config.DataTable.Rows.Find(
                    new object[] { Name.ToUpper(), StringTable.Get(24628), gridColumn.FieldName });


                // Columns with no config row skip tooltip, color, edit and format setup and fall
                // through to the hidden-field check only.
                if (drGridCol != null)
                {
                    string tooltipcol = gridColumn.FieldName + StringTable.Get(8584) + gridColumn.Caption
                        + StringTable.Get(384498) + drGridCol[StringTable.Get(384467)].ToString();

                    // An unbound expression on the column wins; the config text is appended only
                    // when there is no expression and its trimmed length exceeds the configured
                    // constant.
                    if (gridColumn.UnboundExpression.ToString() != string.Empty)
                        tooltipcol = tooltipcol + StringTable.Get(384387) + gridColumn.UnboundExpression.ToString();
                    else if (drGridCol[StringTable.Get(307930)].ToString().Trim().Length > IntConstants.Get(145460))
                        tooltipcol = tooltipcol + StringTable.Get(384387) + drGridCol[StringTable.Get(307930)].ToString();

                    gridColumn.ToolTip = tooltipcol;

                    if (drGridCol[StringTable.Get(384525)].ToString() != string.Empty)
                    {
                        int objColor = IntConstants.Get(145464);
                        // A numeric value is read as a packed ARGB integer, for example "-65536"
                        // gives Color.FromArgb(-65536), opaque red; any other text goes through
                        // String2Color.
                        if (int.TryParse(drGridCol[StringTable.Get(384525)].ToString(), out objColor))
                        {
                            Color color = Color.FromArgb(Convert.ToInt32(objColor));
                            gridColumn.AppearanceCell.BackColor = color;
                        }
                        else
                        {
                            gridColumn.AppearanceCell.BackColor = GARRERIA.Base.Utilities.Functions.String2Color((string)drGridCol[StringTable.Get(384525)]);
                        }
                    }
                    if (Convert.ToBoolean(drGridCol[StringTable.Get(384550)]))
                    {
                        // Columns whose uppercased field name starts with either prefix are never
                        // made editable, even when the config says so.
                        if (!(gridColumn.FieldName.ToUpper().StartsWith(StringTable.Get(383711))) &&
                            !(gridColumn.FieldName.ToUpper().StartsWith(StringTable.Get(383723))))
                        {
                            gridColumn.OptionsColumn.AllowEdit = IntConstants.Get(145468) != 0;

                            // Each name is followed by the separator, so two editable columns give
                            // name1, separator, name2, separator.
                            if (columnImportList == string.Empty)
                                columnImportList = gridColumn.Name + StringTable.Get(11829);
                            else
                                columnImportList = columnImportList + gridColumn.Name + StringTable.Get(11829);
                        }
                        else
                        {
                            // Writing the flag back and calling EndEdit changes the shared config
                            // row, so later IsColumnEditable calls for this column return the
                            // rewritten value rather than the original setting.
                            drGridCol[StringTable.Get(384550)] = IntConstants.Get(145472) != 0;
                            drGridCol.EndEdit();
                            gridColumn.OptionsColumn.AllowEdit = IntConstants.Get(145476) != 0;
                        }
                    }
                    else
                    {
                        gridColumn.OptionsColumn.AllowEdit = IntConstants.Get(145480) != 0;
                    }

                    //Nếu tính lại Hệ số lv=""NONE"" thì xóa column ra khỏi Dictionary
                    if (drGridCol[StringTable.Get(384569)].ToString() != string.Empty &&
                        drGridCol[StringTable.Get(384569)].ToString() != Pr_Calculate_Position_Type.NONE)
                    {
                        // A non-empty position type other than NONE registers the column with the
                        // business object; any other value removes its key from mColumn_Pos_Type.
                        salaryEvaBusiness.UpdateColumnPosType(drGridCol[StringTable.Get(383861)].ToString(),
                            drGridCol[StringTable.Get(384569)].ToString());
                    }
                    else
                    {
                        if (salaryEvaBusiness.mColumn_Pos_Type.ContainsKey(
                            drGridCol[StringTable.Get(383861)].ToString()))
                        {
                            salaryEvaBusiness.mColumn_Pos_Type.Remove(
                                drGridCol[StringTable.Get(383861)].ToString());
                        }
                    }

                    //Set displayformat display cho salary base manager
                    if ((int)gridColumn.ColumnEdit.DisplayFormat.FormatType == IntConstants.Get(145484))
                    {
                        baseFormatString = decimal.Zero;

                        // The decimal count comes from config only when it is above the constant;
                        // otherwise it stays zero. For example, 2 gives the format prefix followed
                        // by "2".
                        if (Convert.ToInt16(drGridCol[StringTable.Get(384594)]) > IntConstants.Get(145488))
                        {
                            baseFormatString = Convert.ToInt16(drGridCol[StringTable.Get(384594)]);
                        }
                        //Xác đinh Format number
                        RepositoryItemTextEdit txt1 = gridColumn.ColumnEdit as RepositoryItemTextEdit;
                        // BeginInit and EndInit wrap the display, edit and mask changes so the
                        // editor takes all three together.
                        txt1.BeginInit();
                        txt1.DisplayFormat.FormatString = StringTable.Get(384623) + baseFormatString.ToString();
                        txt1.EditFormat.FormatString = StringTable.Get(384623) + baseFormatString.ToString();
                        txt1.Mask.EditMask = StringTable.Get(384623) + baseFormatString.ToString();
                        txt1.EndInit();
                    }
                }

                if (Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(gridColumn.Name, viewOnlySalaryBaseField))
                {
                    gridColumn.Visible = IntConstants.Get(145492) != 0;
                    gridColumn.OptionsColumn.ShowInCustomizationForm = IntConstants.Get(145496) != 0;
                }
            }
        }

        #endregion

        #region Methods
        //save layout gird
        protected override void SaveGridLayout()
        {
            try
            {
                foreach (GridColumn grdColumn in ((ColumnView)grid.ViewGrid).Columns)
                {
                    // Columns that do not implement IRequire keep the constant defaults for intFix
                    // and blRequire.
                    IRequire obRequire = grdColumn as IRequire;
                    bool blRequire = IntConstants.Get(145500) != 0;
                    int intFix = IntConstants.Get(145504);

                    if (obRequire != null)
                    {
                        // Both values derive from Require compared with the same kind of constant,
                        // so intFix is the 0/1 form of the required state.
                        intFix = (obRequire.Require ? 1 : 0) > IntConstants.Get(145508) ? 1 : 0;
                        blRequire = (obRequire.Require ? 1 : 0) > IntConstants.Get(145512);
                    }

                    string sumaryType = string.Empty;
                    string colorDefault = string.Empty;

                    // The column counts as a sum column when the result of comparing its summary
                    // type with the constant equals the configured boolean.
                    bool isSumColumn = ((int)grdColumn.SummaryItem.SummaryType == IntConstants.Get(145516)) == (IntConstants.Get(145520) != 0);
                    bool isFixColumn = (int)grdColumn.Fixed == IntConstants.Get(145524);

                    if (isSumColumn)
                    {
                        sumaryType = GARRERIAMain.GridManager.ConvertSummaryItemType(grdColumn.SummaryItem.SummaryType);
                    }
                    // Loads the stored layout for this form, grid key and field, used as the
                    // baseline for the comparison below.
                    GARRERIAGridColumnInfo gridColumnInfo =
                        GARRERIAMain.GridManager.LoadColumnInfo(Name, StringTable.Get(24628), grdColumn.FieldName);

                    // When any behavioral setting differs, the column's current state is saved.
                    // When only position or width changed, the stored flags are kept and only the
                    // new width and index are written. Columns that match in every compared field
                    // are not written.
                    if (gridColumnInfo.Enabled != grdColumn.OptionsColumn.AllowEdit ||
                        gridColumnInfo.Visible != grdColumn.Visible ||
                        gridColumnInfo.Filtered != grdColumn.OptionsFilter.AllowFilter ||
                        gridColumnInfo.Require != blRequire ||
                        gridColumnInfo.FixColumn != isFixColumn ||
                        gridColumnInfo.IsSum != isSumColumn ||
                        gridColumnInfo.SumType != sumaryType)
                    {
                        GARRERIAMain.GridManager.UpdateGridColumn(Name, StringTable.Get(24628),
                            grdColumn.FieldName,
                            grdColumn.OptionsColumn.AllowEdit,
                            grdColumn.Visible, grdColumn.Width,
                            grdColumn.VisibleIndex, intFix, grdColumn.OptionsFilter.AllowFilter,
                            isFixColumn, isSumColumn, sumaryType, colorDefault);
                    }
                    else if (gridColumnInfo.VisibleIndex != grdColumn.VisibleIndex ||
                             gridColumnInfo.Width != grdColumn.Width)
                    {
                        GARRERIAMain.GridManager.UpdateGridColumn(Name, StringTable.Get(24628),
                            grdColumn.FieldName,
                            gridColumnInfo.Enabled,
                            gridColumnInfo.Visible, grdColumn.Width,
                            grdColumn.VisibleIndex, intFix, gridColumnInfo.Filtered,
                            gridColumnInfo.FixColumn, gridColumnInfo.IsSum, sumaryType, gridColumnInfo.SumType);
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is shown and the remaining columns in the loop are not processed.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        public override void CloseForm()
        {
            base.CloseForm();
        }
        /// <summary>
        /// Same key as ConfigureColumns. A missing row returns one constant and an exception
        /// returns another after the message box, so callers always get a boolean.
        /// </summary>
        private bool IsColumnEditable(string clumnName)
        {
            try
            {
                DataRowCollection rowCollection = salaryEvaBusiness.mPr_Employee_Salary_Config.DataTable.Rows;

                object[] keyValue = new object[] { Name.ToUpper(), StringTable.Get(24628), clumnName };

                DataRow drFind = rowCollection.Find(keyValue);

                return (drFind == null) ? IntConstants.Get(145544) != 0 : Convert.ToBoolean(drFind[StringTable.Get(384550)]);
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                return IntConstants.Get(145548) != 0;
            }
            

        }
        /// <summary>
        /// Mirrors IsColumnEditable but reads the required flag from the config row.
        /// </summary>
        private bool IsColumnRequired(string clumnName)
        {
            try
            {
                DataRowCollection rowCollection = salaryEvaBusiness.mPr_Employee_Salary_Config.DataTable.Rows;
                object[] keyValue = new object[] { Name.ToUpper(), StringTable.Get(24628), clumnName };
                DataRow drFind = rowCollection.Find(keyValue);
                return drFind != null ? Convert.ToBoolean(drFind[StringTable.Get(384626)]) : IntConstants.Get(145568) != 0;
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                return IntConstants.Get(145572) != 0;
            }
        }
        /// <summary>
        /// Assigns currentRow, which ConfigureColumns reads. A null result throws a
        /// GARRERIAException with a message and two arguments, and this method does not catch it.
        /// </summary>
        private bool CheckSecUserAccess()
        {
            currentRow = Pr_Employee_Salary_Sec_User.Check_Sec_User(GARRERIAMain, dataType);
            if (currentRow == null)
            {
                string message = StringTable.Get(385905);
                throw new GARRERIAException(message, new object[]
                {
                    StringTable.Get(385956),
                    StringTable.Get(385995)
                });
            }
            return IntConstants.Get(145936) != 0;
        }
        //xu ly selectednoderow
        public override void FocusedNodeChanged(TreeListNode node)
        {
            try
            {
                // Both fields are cleared before the base call, so they stay empty if reading the
                // node's record fails afterward.
                employeeList = string.Empty;
                extraFilter = string.Empty;
                base.FocusedNodeChanged(node);
                // The node's record is cast to DataRowView. The employee list and extra filter
                // come from the tree and grid relation id fields.
                employeeList =
                    ((DataRowView)TreeList.GetDataRecordByNode(node))[RelTreeListIdField].ToString();
                extraFilter =
                    ((DataRowView)TreeList.GetDataRecordByNode(node))[ParentRelGridIdField].ToString();
                // Resizes the row indicator to fit the current row count after the base node
                // change.
                grid.SetIndicatorWidth(((BaseView)grid.ViewGrid).RowCount);
            }
            catch (Exception ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        //get type Dic of table
        public override Type GetFrmDicList(string tablename)
        {
            // Maps a table name to its dictionary list form type through GetTypeDic.
            return GetTypeDic.GetTypeList(tablename);
        }
        //get type dic form of table
        public override Type GetFrmDicEditDetail(string tablename)
        {
            // Maps a table name to its dictionary edit detail form type through GetTypeDic.
            return GetTypeDic.GetTypeEditDetail(tablename);
        }

     

        #endregion       

        /// <summary>
        /// Acts only for non-lookup text or check editors that carry a Tag, with a focused column
        /// and a row handle at or above the constant.
        /// </summary>
        public override void GridValidatingCell(GridView gridview, BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                BaseEdit edit = gridview.ActiveEditor;

                if ((gridview.ActiveEditor as LookUpEdit) == null)
                {
                    
                    if (((gridview.ActiveEditor as TextEdit) != null && edit != null) || (gridview.ActiveEditor as CheckEdit) != null)
                    {
                        if (edit.Tag != null)
                        {
                            if (gridview.FocusedColumn != null)
                            {
                                if (gridview.FocusedRowHandle >= IntConstants.Get(145940))
                                {
                                    GridColumn gridColumn = gridview.FocusedColumn;
                                    int intGridRowHandle = gridview.FocusedRowHandle;

                                    // The value is written to the grid, and both the binding edit
                                    // and DataObject edit are ended. This commits the new value to
                                    // the data source before UpdateEmployeeColumn runs.
                                    grid.SetValue(intGridRowHandle, gridColumn.FieldName, e.Value);
                                    grid.BindingContext[grid.DataSource, grid.DataMember].EndCurrentEdit();
                                    DataObject.EndEdit();

                                    // ToString on the employee id cell requires that cell to be
                                    // non-null on the focused row.
                                    string emp_id_s = gridview.GetRowCellValue(intGridRowHandle, StringTable.Get(4996)).ToString();
                                    // Applies the same two prefix exclusions as ConfigureColumns,
                                    // and only columns whose type name matches one of three
                                    // configured names are recalculated.
                                    if (!(gridColumn.FieldName.ToUpper().StartsWith(StringTable.Get(383711))) &&
                                        !(gridColumn.FieldName.ToUpper().StartsWith(StringTable.Get(383723))) &&
                                        (gridColumn.ColumnType.Name == StringTable.Get(289506) ||
                                        gridColumn.ColumnType.Name == StringTable.Get(289534) ||
                                        gridColumn.ColumnType.Name == StringTable.Get(289541)))
                                    {
                                        salaryEvaBusiness.UpdateEmployeeColumn(emp_id_s, gridColumn.FieldName, gridColumn.ColumnType.Name);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors only show a message; e is not marked invalid, so the editor still accepts
                // the value.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

    }
}
