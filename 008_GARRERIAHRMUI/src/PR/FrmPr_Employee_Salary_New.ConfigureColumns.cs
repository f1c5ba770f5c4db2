/*
 * Sets up the salary grid's columns from per-form configuration rows, and handles grid events for
 * custom sums, cell colouring and a filter check. ConfigureColumns reads `currentRow`, sets action
 * buttons and toolbar items, then looks up a config row for each grid column and applies its
 * layout, edit rights, tooltip, colour, position type and number format. Along the way it appends
 * read-only column names to `expressionColumnNames` and updates `salaryBusiness.Column_Pos_Type`.
 * UpdateConfigValue writes a cell value back into a config row's description.
 * CalculateCustomSummary keeps its running total in the shared field `customSummaryTotal` across
 * the Start, Calculate and Finalize calls.
 */
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.ShareBusiness;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;
using Resources;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_New : FrmDataEditList
    {
        private void ConfigureColumns()
        {
            // Declared outside the loop, but reset at the start of each numeric-format column, so
            // no digit count carries over from one column to the next.
            decimal digitCount = 0m;
            // Holds the list that is tested with InList at the end of each iteration; that check
            // runs after the config settings, so it overrides their Visible value.
            string ColumnVisible = currentRow["INIT_COLUMN_VISIBILIT"].ToString();
            // When IS_COLUMN_INFO_FIND is false, button enabled states and toolbar visibility come
            // from integer constants; when it is true, these controls keep their current state.
            if (!System.Convert.ToBoolean(currentRow[base.GenEnum.EmployeeSalary.IS_COLUMN_INFO_FIND]))
            {
                this.actionButton1.Enabled = (IntConstants.Get(157172) != 0);
                this.actionButton4.Enabled = (IntConstants.Get(157176) != 0);
                this.actionButton8.Enabled = (IntConstants.Get(157180) != 0);
                this.actionButton5.Enabled = (IntConstants.Get(157184) != 0);
                this.actionButton6.Enabled = (IntConstants.Get(157188) != 0);
                this.actionButton7.Enabled = (IntConstants.Get(157192) != 0);
                this.actionButton3.Enabled = (IntConstants.Get(157196) != 0);
                this.actionButton2.Enabled = (IntConstants.Get(157200) != 0);
                grid.ViewGrid.OptionsBehavior.Editable = (IntConstants.Get(157204) != 0);
                // The constant is cast straight to the BarItemVisibility enum, so it must hold a
                // valid member value.
                base.ToolBar.ConfigVisible = (BarItemVisibility)IntConstants.Get(157208);
                base.ToolBar.SaveNewVisible = (BarItemVisibility)IntConstants.Get(157212);
                base.ToolBar.SaveCloseVisible = (BarItemVisibility)IntConstants.Get(157216);
                base.ToolBar.SaveVisible = (BarItemVisibility)IntConstants.Get(157220);
                base.ToolBar.CopyVisible = (BarItemVisibility)IntConstants.Get(157224);
                base.ToolBar.ImportExcelVisible = (BarItemVisibility)IntConstants.Get(157228);
                base.ToolBar.AddExpressionVisible = (BarItemVisibility)IntConstants.Get(157232);
                base.ToolBar.ExpressionCalculationVisible = (BarItemVisibility)IntConstants.Get(157236);
            }
            foreach (GridColumn column in grid.ViewGrid.Columns)
            {
                // Key order must match the config table's primary key; DataRowCollection.Find
                // throws MissingPrimaryKeyException if the table has no primary key.
                object[] objArr = new object[] { base.Name.ToUpper(), base.GenEnum.EmployeeSalary.ORG, column.FieldName };
                DataRow configRow = salaryBusiness.mPr_Employee_Salary_New_Config.DataTable.Rows.Find(objArr);
                // Columns without a config row get none of the settings below, but the
                // ColumnVisible check after this block still applies to them.
                if (configRow != null)
                {
                    GARRERIAGridColumnInfo Settings = Pr_Data_Config.LoadUpdateConfigGrid(configRow);
                    column.VisibleIndex = Settings.VisibleIndex;
                    column.Visible = Settings.Visible;
                    column.Width = Settings.Width;
                    // This AllowEdit value can be overwritten further down by the IS_READ_ONLY and
                    // HED_PER_YEAR_TOTAL branches.
                    column.OptionsColumn.AllowEdit = Settings.Enabled;
                    column.OptionsFilter.AllowFilter = Settings.Filtered;
                    column.Caption = Settings.DisplayName;
                    column.Fixed = (Settings.FixColumn ? FixedStyle.Left : FixedStyle.None);
                    if (Settings.IsSum)
                    {
                        grid.SetSummary(column, Settings.SumType);
                    }
                    // Only columns that implement IRequire receive the required flag. Their Info
                    // back colour can be replaced by BACKGROUND_COLOR further down.
                    var controlRequired = column as IRequire;
                    if (controlRequired != null)
                    {
                        controlRequired.Require = Settings.Require;
                        if (controlRequired.Require)
                        {
                            column.AppearanceCell.BackColor = SystemColors.Info;
                            column.AppearanceCell.Options.UseBackColor = true;
                        }
                    }
                    // The tooltip starts as field name, NameExpressionKey, then caption, and gets
                    // more parts appended depending on the column kind.
                    string ToolTip = column.FieldName + base.GenEnum.NameExpressionKey + column.Caption;
                    string CheckCol = salaryBusiness.CheckColumnIsExpressionNew(column.FieldName);
                    // A non-empty result marks an expression column. Its tooltip gets the raw
                    // expression, then a readable copy in which each reference (NameExpressionKey
                    // + FieldName + string-table suffix) is replaced by that column's caption.
                    if (CheckCol != string.Empty)
                    {
                        ToolTip = ToolTip + base.GenEnum.EmployeeSalary.SPACE + CheckCol + base.GenEnum.EmployeeSalary.SPE;
                        foreach (GridColumn col in grid.ViewGrid.Columns)
                        {
                            CheckCol = CheckCol.Replace(base.GenEnum.NameExpressionKey + col.FieldName + StringTable.Get(26857), col.Caption);
                        }
                        ToolTip = ToolTip + base.GenEnum.EmployeeSalary.CHINH + CheckCol + base.GenEnum.EmployeeSalary.SPE;
                    }
                    else
                    {
                        // For non-expression columns the tooltip can add, in order, the
                        // description, the unbound expression with captions substituted, and the
                        // procedure name.
                        if (configRow[base.GenEnum.EmployeeSalary.DESCRIPTION].ToString().Trim().Length > 0)
                        {
                            ToolTip = ToolTip + base.GenEnum.EmployeeSalary.SPACE + (configRow[base.GenEnum.EmployeeSalary.DESCRIPTION].ToString()) + base.GenEnum.EmployeeSalary.SPE;
                        }
                        if (column.UnboundExpression.ToString() != string.Empty)
                        {
                            string caption2 = column.UnboundExpression.ToString();
                            foreach (GridColumn col2 in grid.ViewGrid.Columns)
                            {
                                caption2 = caption2.Replace(base.GenEnum.NameExpressionKey + col2.FieldName + StringTable.Get(26857), col2.Caption);
                            }
                            ToolTip = ToolTip + base.GenEnum.EmployeeSalary.CHINH + caption2 + base.GenEnum.EmployeeSalary.SPE;
                        }
                        if (configRow[base.GenEnum.EmployeeSalary.PROCEDURE_NAME].ToString().Trim().Length > 0)
                        {
                            ToolTip = ToolTip + base.GenEnum.EmployeeSalary.HETTHU + configRow[base.GenEnum.EmployeeSalary.PROCEDURE_NAME].ToString();
                        }
                    }
                    column.ToolTip = ToolTip;
                    // A colour that parses as an integer is used as a packed ARGB value, e.g.
                    // "-65536" gives FromArgb(-65536) = 0xFFFF0000, opaque red. Any other text
                    // goes through String2Color.
                    if (configRow[base.GenEnum.EmployeeSalary.BACKGROUND_COLOR].ToString() != string.Empty)
                    {
                        int colorText;
                        if (int.TryParse(configRow[base.GenEnum.EmployeeSalary.BACKGROUND_COLOR].ToString(), out colorText))
                        {
                            Color forColor = Color.FromArgb(Convert.ToInt32(colorText));
                            column.AppearanceCell.BackColor = forColor;
                        }
                        else
                        {
                            column.AppearanceCell.BackColor = GARRERIA.Base.Utilities.Functions.String2Color((string)configRow[base.GenEnum.EmployeeSalary.BACKGROUND_COLOR]);
                        }
                    }
                    // For read-only non-CELL_TIME columns, AllowEdit comes from a constant and the
                    // column Name is appended with a trailing comma. For example, columns A then B
                    // give "A,B,".
                    if (Convert.ToBoolean(configRow[base.GenEnum.IS_READ_ONLY]))
                    {
                        if (!column.FieldName.ToUpper().StartsWith(base.GenEnum.EmployeeSalary.CELL_TIME))
                        {
                            column.OptionsColumn.AllowEdit = (IntConstants.Get(157276) != 0);
                            if (expressionColumnNames == string.Empty)
                            {
                                expressionColumnNames = column.Name + ",";
                            }
                            else
                            {
                                expressionColumnNames = string.Concat(new string[]
                                {
                                    expressionColumnNames,
                                    column.Name,
                                    ","
                                });
                            }
                        }
                        else
                        {
                            // CELL_TIME columns have their read-only flag rewritten in the shared
                            // config table and committed with EndEdit, so later lookups of this
                            // row see the new value.
                            configRow[base.GenEnum.IS_READ_ONLY] = IntConstants.Get(157280);
                            configRow.EndEdit();
                            column.OptionsColumn.AllowEdit = (IntConstants.Get(157284) != 0);
                        }
                    }
                    else
                    {
                        // Editable columns take AllowEdit from a constant; HED_PER_YEAR_TOTAL uses
                        // a separate constant from all other columns.
                        if (column.FieldName == base.GenEnum.EmployeeSalary.HED_PER_YEAR_TOTAL)
                        {
                            column.OptionsColumn.AllowEdit = (IntConstants.Get(157288) != 0);
                        }
                        else
                        {
                            column.OptionsColumn.AllowEdit = (IntConstants.Get(157292) != 0);
                        }
                    }
                    // A position type other than empty or NONE is registered through
                    // UpdateColumnPosType. Otherwise, any entry left in Column_Pos_Type for this
                    // COLUMN_NAME is removed so it does not persist. The key is the config's
                    // COLUMN_NAME, not column.FieldName.
                    if (configRow[base.GenEnum.INDEX_COLUMN_OPTIONS].ToString() != string.Empty
                        && configRow[base.GenEnum.INDEX_COLUMN_OPTIONS].ToString() != Pr_Calculate_Position_Type.NONE)
                    {
                        salaryBusiness.UpdateColumnPosType(configRow[base.GenEnum.EmployeeSalary.COLUMN_NAME].ToString(), configRow[base.GenEnum.INDEX_COLUMN_OPTIONS].ToString());
                    }
                    else if (salaryBusiness.Column_Pos_Type.ContainsKey(configRow[base.GenEnum.EmployeeSalary.COLUMN_NAME].ToString()))
                    {
                        salaryBusiness.Column_Pos_Type.Remove(configRow[base.GenEnum.EmployeeSalary.COLUMN_NAME].ToString());
                    }
                    // Assumes every configured column has a ColumnEdit; for a matching format type
                    // it must be a RepositoryItemTextEdit, or the `as` cast below yields null.
                    if ((int)column.ColumnEdit.DisplayFormat.FormatType == IntConstants.Get(157296))
                    {
                        digitCount = 0m;
                        // digitCount stays 0 unless MaxDigit exceeds one constant threshold; at or
                        // above a second threshold it is reduced by a third constant.
                        if (Convert.ToInt16(configRow[base.GenEnum.MaxDigit]) > IntConstants.Get(157300))
                        {
                            digitCount = Convert.ToInt16(configRow[base.GenEnum.MaxDigit]);
                            if (digitCount >= IntConstants.Get(157304))
                            {
                                digitCount = System.Convert.ToDecimal(digitCount - IntConstants.Get(157308));
                            }
                        }
                        RepositoryItemTextEdit repository = column.ColumnEdit as RepositoryItemTextEdit;
                        // BeginInit/EndInit batch the three format changes. Display, edit and mask
                        // all use the same string, MASKFORMAT followed by digitCount.
                        repository.BeginInit();
                        repository.DisplayFormat.FormatString = base.GenEnum.EmployeeSalary.MASKFORMAT + digitCount.ToString();
                        repository.EditFormat.FormatString = base.GenEnum.EmployeeSalary.MASKFORMAT + digitCount.ToString();
                        repository.Mask.EditMask = base.GenEnum.EmployeeSalary.MASKFORMAT + digitCount.ToString();
                        repository.EndInit();
                    }
                }
                // Columns listed in ColumnVisible get visibility and customization-form presence
                // from constants, overriding whatever the config row set.
                if (Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(column.Name, ColumnVisible))
                {
                    column.Visible = (IntConstants.Get(157312) != 0);
                    column.OptionsColumn.ShowInCustomizationForm = (IntConstants.Get(157316) != 0);
                }
            }
        }

        /// <summary>
        /// Acts only on columns whose upper-cased name starts with the CELL_TIME, IF_C or STAY
        /// prefix. The Find key uses ColumnName as passed, not upper-cased.
        /// </summary>
        private void UpdateConfigValue(string ColumnName, string CellValue)
        {
            if (ColumnName.ToUpper().StartsWith(GenEnum.EmployeeSalary.CELL_TIME)
                || ColumnName.ToUpper().StartsWith(GenEnum.EmployeeSalary.IF_C)
                || ColumnName.ToUpper().StartsWith(GenEnum.EmployeeSalary.STAY))
            {
                DataRowCollection dataRows = salaryBusiness.mPr_Employee_Salary_New_Config.DataTable.Rows;
                object[] keyArray = new object[]
                {
                    base.Name.ToUpper(),
                    base.GenEnum.EmployeeSalary.ORG,
                    ColumnName
                };
                DataRow configRow = dataRows.Find(keyArray);
                if (configRow != null)
                {
                    // The comparison ignores case, so a value that differs only in letter case
                    // causes no write.
                    if (configRow[base.GenEnum.EmployeeSalary.DESCRIPTION].ToString().ToUpper() != CellValue.ToUpper())
                    {
                        // Columns that Check_Column_IsImport reports as imported keep their
                        // existing description.
                        if (!salaryBusiness.Check_Column_IsImport(ColumnName))
                        {
                            configRow[base.GenEnum.EmployeeSalary.DESCRIPTION] = CellValue;
                            configRow.EndEdit();
                        }
                    }
                }
            }
        }

        private void CalculateCustomSummary(object sender, CustomSummaryEventArgs e)
        {
            // Only summaries of type Custom are computed here; other summary types are left to the
            // grid.
            if ((e.Item as GridSummaryItem).SummaryType == DevExpress.Data.SummaryItemType.Custom)
            {
                // The grid calls Start once, then Calculate for each row, then Finalize. The
                // shared customSummaryTotal carries the sum between these calls, so Start must
                // reset it.
                switch (e.SummaryProcess)
                {
                    case DevExpress.Data.CustomSummaryProcess.Start:
                        {
                            customSummaryTotal = 0;
                            break;
                        }
                    case DevExpress.Data.CustomSummaryProcess.Calculate:
                        {
                            // A row's value is added only when its SUMMARY_NOT_SUM cell converts
                            // to true. For example, values 100, 200 and 50 with flags true, false
                            // and true give a total of 150.
                            if (Convert.ToBoolean(grid.ViewGrid.GetRowCellValue(e.RowHandle, base.GenEnum.EmployeeSalary.SUMMARY_NOT_SUM)))
                            {
                                customSummaryTotal = customSummaryTotal + Convert.ToDecimal(grid.ViewGrid.GetRowCellValue(e.RowHandle, (e.Item as GridSummaryItem).FieldName));
                            }

                            break;
                        }
                    case DevExpress.Data.CustomSummaryProcess.Finalize:
                        {
                            e.TotalValue = customSummaryTotal;

                            break;
                        }
                }
            }
        }

        /// <summary>
        /// RowCellStyle handler. For row handles at or above a constant threshold, a C_STAT_EMP
        /// cell equal to a constant is painted red.
        /// </summary>
        private void HighlightCell(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                if (e.RowHandle >= IntConstants.Get(157340))
                {
                    // Convert.ToInt16 throws on non-numeric cell values; the catch below hands
                    // such errors to the exception manager instead of letting them escape the
                    // paint event.
                    if (e.Column.FieldName == "C_STAT_EMP" && System.Convert.ToInt16(e.CellValue) == IntConstants.Get(157344))
                    {
                        e.Appearance.BackColor = Color.Red;
                        // Also records the field, display text and colour through
                        // AddListItemCellColor, alongside painting the cell.
                        grid.AddListItemCellColor(e.Column.FieldName, grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName).ToString(), Color.Red);
                    }
                }
            }
            catch (Exception ex)
            {

                base.GARRERIAMain.ExceptionManager.ProcessException(ex);

            }

        }

        /// <summary>
        /// Shows the NO_DATA_EDIT info message whenever ApplyRowFilter returns false; when it
        /// returns true, nothing further happens.
        /// </summary>
        private void ValidateAndNotify(object sender, EventArgs e)
        {
            if (!ApplyRowFilter())
            {
                GARRERIAMessageBox.ShowInfoMessage(SystemMessage.NO_DATA_EDIT);
            }

        }
    }
}
