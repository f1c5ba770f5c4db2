/*
 * Applies per-column configuration and user rights to the employee salary grid.
 * ConfigureGridColumns reads currentDataRow, which CheckSecUserRights fills and which must be
 * non-null before the grid is configured. It may make the form read-only, then looks up each grid
 * column's config row to set its tooltip, back colour, edit rights, position type and numeric
 * precision. HasFieldPermission uses the same three-part lookup for a named function.
 * FocusedNodeChanged records two ids from the focused tree node, and the dictionary overrides
 * delegate to a shared type lookup.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPdfViewer;
using GARRERIA.Base.Classes;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraBars;
using GARRERIA.HRMBusiness.PR;
using Resources;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary : FrmDataEditList
    {
        /// <summary>
        /// Load system Grid config
        /// </summary>
        private void ConfigureGridColumns()
        {
            // Reassigned for every column and null whenever that column has no config row.
            DataRow drColumnConfig = null;
            // Names of columns to hide; these are hidden at the end of each pass, whether or not
            // the column has a config row.
            string hiddenColumnNames = currentDataRow[StringTable.Get(384325)].ToString();
            // When the user's flag is false, the toolbar buttons are disabled, grid editing is
            // turned off and the config bar item is hidden.
            if (!Convert.ToBoolean(currentDataRow[StringTable.Get(384364)]))
            {
                refreshButton.Enabled = false;
                toolButtonTwo.Enabled = false;
                closeButton.Enabled = false;
                printButton.Enabled = false;
                exportButton.Enabled = false;
                filterButton2.Enabled = false;
                copyButton.Enabled = false;
                saveButton.Enabled = false;
                grid.ViewGrid.OptionsBehavior.Editable = false;
                ToolBar.ConfigVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
            foreach (GridColumn gridColumn in grid.ViewGrid.Columns)
            {
                // Rows.Find relies on the config table's three-part primary key, given in this
                // order: the upper-cased form name, a fixed key and the column's field name.
                drColumnConfig = salaryBusiness.mPr_Employee_Salary_Config.DataTable.Rows.Find(new object[]
                {
                    this.Name.ToUpper(),
                    StringTable.Get(24628),
                    gridColumn.FieldName
                });
                if (drColumnConfig != null)
                {
                    string toolTipText = gridColumn.FieldName + StringTable.Get(8584) + gridColumn.Caption;
                    // Values of two characters or fewer after trimming are left out of the
                    // tooltip.
                    if (drColumnConfig[StringTable.Get(307930)].ToString().Trim().Length > 2)
                    {
                        toolTipText = toolTipText + StringTable.Get(384387) + drColumnConfig[StringTable.Get(307930)].ToString() + StringTable.Get(384416);
                    }
                    // For a column with an unbound expression, each field name wrapped in the two
                    // looked-up delimiters is replaced by that column's caption. If the expression
                    // refers to a field captioned "Base pay", the tooltip shows "Base pay" in
                    // place of the field reference.
                    if (!(string.Empty == gridColumn.UnboundExpression.ToString()))
                    {
                        string readableExpression = gridColumn.UnboundExpression.ToString();
                        foreach (GridColumn otherColumn in grid.ViewGrid.Columns)
                        {
                           readableExpression = readableExpression.Replace(StringTable.Get(384423) + otherColumn.FieldName + StringTable.Get(26857), otherColumn.Caption);
                        }
                        toolTipText = toolTipText + StringTable.Get(384426) + readableExpression + StringTable.Get(384416);
                    }
                    if (drColumnConfig[StringTable.Get(384467)].ToString().Trim().Length > 0)
                    {
                        toolTipText = toolTipText + StringTable.Get(384498) + drColumnConfig[StringTable.Get(384467)].ToString();
                    }
                    gridColumn.ToolTip = toolTipText;
                    // A value that parses as an integer is read as ARGB through Color.FromArgb;
                    // any other non-empty text is passed to String2Color.
                    if (!(drColumnConfig[StringTable.Get(384525)].ToString() == string.Empty))
                    {
                        int argbValue = 0;
                        if (int.TryParse(drColumnConfig[StringTable.Get(384525)].ToString(), out argbValue))
                        {
                            Color backColor = Color.FromArgb(Convert.ToInt32(argbValue));
                            gridColumn.AppearanceCell.BackColor = backColor;
                        }
                        else
                        {
                            gridColumn.AppearanceCell.BackColor = GARRERIA.Base.Utilities.Functions.String2Color(drColumnConfig[StringTable.Get(384525)] as string);
                        }
                    }
                    // With this flag set, a column whose upper-cased field name does not start
                    // with the looked-up prefix is locked and its Name is appended to
                    // editableColumnNames. A column that has the prefix stays editable, and the
                    // flag in its config row is rewritten to 1.
                    if (Convert.ToBoolean(drColumnConfig[StringTable.Get(384550)]))
                    {
                        if (!gridColumn.FieldName.ToUpper().StartsWith(StringTable.Get(383711)))
                        {
                            gridColumn.OptionsColumn.AllowEdit = false;
                            // Both branches leave a separator after each name, so locked columns X
                            // and Y give X, separator, Y, separator.
                            if (editableColumnNames == string.Empty)
                            {
                                this.editableColumnNames = gridColumn.Name + StringTable.Get(11829);
                            }
                            else
                            {
                                this.editableColumnNames = editableColumnNames + gridColumn.Name + StringTable.Get(11829);
                            }
                        }
                        else
                        {
                            drColumnConfig[StringTable.Get(384550)] = 1;
                            drColumnConfig.EndEdit();
                            gridColumn.OptionsColumn.AllowEdit = true;
                        }
                    }
                    else
                    {
                        // Without the flag, only the column whose field name matches the looked-up
                        // value stays read-only.
                        if (gridColumn.FieldName == StringTable.Get(23236))
                        {
                            gridColumn.OptionsColumn.AllowEdit = false;
                        }
                        else
                        {
                            gridColumn.OptionsColumn.AllowEdit = true;
                        }
                    }
                    // A position type that is neither empty nor NONE is registered through
                    // UpdateColumnPosType, keyed by another config column. Otherwise any existing
                    // entry for that key is removed from Column_Pos_Type, so a type from an
                    // earlier pass does not remain.
                    if (!(drColumnConfig[StringTable.Get(384569)].ToString() == string.Empty)
                        && !(drColumnConfig[StringTable.Get(384569)].ToString() == Pr_Calculate_Position_Type.NONE))
                    {
                        this.salaryBusiness.UpdateColumnPosType(drColumnConfig[StringTable.Get(383861)].ToString(), drColumnConfig[StringTable.Get(384569)].ToString());
                    }
                    else if (this.salaryBusiness.Column_Pos_Type.ContainsKey(drColumnConfig[StringTable.Get(383861)].ToString()))
                    {
                        this.salaryBusiness.Column_Pos_Type.Remove(drColumnConfig[StringTable.Get(383861)].ToString());
                    }
                    // Precision comes from the config row, and zero or negative values fall back
                    // to 0. A value of 2 gives the looked-up prefix followed by "2" for the
                    // display format, the edit format and the mask. BeginInit and EndInit wrap the
                    // three changes as one update.
                    if (gridColumn.ColumnEdit.DisplayFormat.FormatType == FormatType.Numeric)
                    {
                        decimal decimalPlaces = 0;
                        if (Convert.ToInt16(drColumnConfig[StringTable.Get(384594)]) > 0)
                        {
                            decimalPlaces = Convert.ToInt16(drColumnConfig[StringTable.Get(384594)]);
                        }
                        RepositoryItemTextEdit repositoryItemTextEdit = gridColumn.ColumnEdit as RepositoryItemTextEdit;
                        repositoryItemTextEdit.BeginInit();
                        repositoryItemTextEdit.DisplayFormat.FormatString = StringTable.Get(384623) + decimalPlaces.ToString();
                        repositoryItemTextEdit.EditFormat.FormatString = StringTable.Get(384623) + decimalPlaces.ToString();
                        repositoryItemTextEdit.Mask.EditMask = StringTable.Get(384623) + decimalPlaces.ToString();
                        repositoryItemTextEdit.EndInit();
                    }
                }
                // Hiding the column from the customization form as well stops the user from
                // showing it again.
                if (Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(gridColumn.Name, hiddenColumnNames))
                {
                    gridColumn.Visible = false;
                    gridColumn.OptionsColumn.ShowInCustomizationForm = false;
                }
            }
        }
        public override void CloseForm()
        {
            base.CloseForm();
        }
        /// <summary>
        /// Uses the same lookup as the grid columns, keyed by the function name. With no config row
        /// the function is allowed, and if an exception occurs the error is shown and the function
        /// is denied.
        /// </summary>
        private bool HasFieldPermission(string mStrFunction)
        {
            try
            {
                DataRow functionConfigRow = this.salaryBusiness.mPr_Employee_Salary_Config.DataTable.Rows.Find(new object[]
                {
                    this.Name.ToUpper(),
                    StringTable.Get(24628),
                    mStrFunction
                });
                if (functionConfigRow != null)
                {
                    return Convert.ToBoolean(functionConfigRow[StringTable.Get(384626)]);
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
        /// Loads the current user's security row into currentDataRow, which ConfigureGridColumns
        /// reads. When no row exists a GARRERIAException is thrown, so this returns true only when
        /// a row was found.
        /// </summary>
        private bool CheckSecUserRights()
        {
            this.currentDataRow = Pr_Employee_Salary_Sec_User.Check_Sec_User(base.GARRERIAMain, this.currentUserCode);
            if (this.currentDataRow == null)
            {
                throw new GARRERIAException(StringTable.Get(385905), new object[]
                {
                    StringTable.Get(385956),
                    StringTable.Get(385995)
                });
            }
            return true;
        }
        public override void FocusedNodeChanged(TreeListNode node)
        {
            try
            {
                // Both texts are cleared before the base call, so if anything below throws they
                // stay empty instead of keeping the previous node's ids.
                this.extraText1 = string.Empty;
                this.extraText2 = string.Empty;
                base.FocusedNodeChanged(node);
                // The focused node's record is read as a DataRowView, and the fields named by
                // RelTreeListIdField and ParentRelGridIdField are taken from it.
                this.extraText1 = ((DataRowView)base.TreeList.GetDataRecordByNode(node))[this.RelTreeListIdField].ToString();
                this.extraText2 = ((DataRowView)base.TreeList.GetDataRecordByNode(node))[this.ParentRelGridIdField].ToString();
                // Resizes the row indicator to fit the grid's current row count.
                grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
            }
            catch (Exception exception)
            {
                // Exceptions are passed to the exception manager and not rethrown.
                base.GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
        }

        /// <summary>
        /// Maps a table name to its dictionary list form type through the shared GetTypeDic lookup;
        /// GetFrmDicEditDetail does the same for the edit-detail form.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }
    }
}
