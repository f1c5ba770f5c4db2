/*
 * Applies stored per-column grid settings and user security rights to the employee salary grid,
 * and drives its custom totals and the marking of rows by the shen_Mod_Formul flag.
 * ApplyColumnConfig looks up each grid column's config row by form name, salary module and field
 * name. It copies layout, edit rights, colour, tooltip, number format and position type from that
 * row onto the column and into salaryBusiness. The custom summary handler keeps a running total in
 * the salaryTotal field across its Start, Calculate and Finalize calls. ValidateRowsAndFilter and
 * the cell-style handler both read the formula flag on each row.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.Base.Classes;
using System.Collections.Generic;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;
using DevExpress.XtraGrid.Columns;
using DevExpress.Data;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_V1 : FrmDataEditList
    {
        #region Private Methods
        /// <summary>
        /// Needs currentRow, salaryBusiness and its loaded config table to be set first; it also
        /// appends to the shared columnNameList field, so a second call adds the same names again.
        /// </summary>
        void ApplyColumnConfig()
        {
            string columnLock = currentRow["Column_Lock"].ToString();
            // The toolbar buttons and grid editing are set from SecurityRight only when the row's
            // Security flag is false; otherwise they keep their current state.
            if (Convert.ToBoolean(currentRow["Security"]) == false)
            {
                actionButton1.Enabled = SecurityRight.DCALCDATA != 0;
                actionButton2.Enabled = SecurityRight.DSALARYPERIOD != 0;
                actionButton5.Enabled = SecurityRight.DCALCTAX != 0;
                actionButton3.Enabled = SecurityRight.DBANK != 0;
                actionButton4.Enabled = SecurityRight.DBANKTAX != 0;
                actionButton42.Enabled = SecurityRight.DCALCVOUCHER != 0;
                actionButton32.Enabled = SecurityRight.DLSTVOUCHER != 0;
                actionButton22.Enabled = SecurityRight.DREFRSEFRESH != 0;
                // Edit
                grid.ViewGrid.OptionsBehavior.Editable = (SecurityRight.DEDIT != 0);
                ToolBar.ConfigVisible = (SecurityRight.DCONFIG == 0) ? DevExpress.XtraBars.BarItemVisibility.Never : DevExpress.XtraBars.BarItemVisibility.Always;
            }
            var iEnum = grid.ViewGrid.Columns.GetEnumerator();
            while (iEnum.MoveNext())
            {
                var iGridItem = (DevExpress.XtraGrid.Columns.GridColumn)iEnum.Current;
                // Find takes the three key values in this order, so the config table's primary key
                // must be form name (upper case), salary module and field name; a column with no
                // config row keeps its designer settings.
                var iRow = salaryBusiness.mPr_Employee_Salary_Config_V1.DataTable.Rows.Find(new object[] { Name.ToUpper(), Pr_Data_Config.PR_ModSalaryStd_SALARY, iGridItem.FieldName });

                if (iRow != null)
                {
                    var iGridInfo = Pr_Data_Config.LoadUpdateConfigGrid(iRow);
                    iGridItem.VisibleIndex = iGridInfo.VisibleIndex;
                    iGridItem.Visible = iGridInfo.Visible;
                    iGridItem.Width = iGridInfo.Width;
                    iGridItem.OptionsColumn.AllowEdit = iGridInfo.Enabled;
                    iGridItem.OptionsFilter.AllowFilter = iGridInfo.Filtered;
                    iGridItem.Caption = iGridInfo.DisplayName;
                    // This tooltip is replaced at the end of the block by the longer one built
                    // from CODE_VIEW, the unbound expression and DESCRIPTION.
                    iGridItem.ToolTip = string.Format("{0}. {1}. {2}", iGridItem.FieldName, iGridItem.Caption, iRow["DESCRIPTION"].ToString());
                    iGridItem.Fixed = (iGridInfo.FixColumn) ? FixedStyle.Left : FixedStyle.None;
                    //*********************** Show SUM **********
                    if (iGridInfo.IsSum)
                    {
                        grid.SetSummary(iGridItem, iGridInfo.SumType);
                    }
                    //*********************** Show Required *****
                    var iCtrlChk = iGridItem as IRequire;
                    if (iCtrlChk != null)
                    {
                        iCtrlChk.Require = iGridInfo.Require;
                        if (iCtrlChk.Require)
                        {
                            // Required columns get the system Info colour; a COLOR value further
                            // down, when present, overrides this background.
                            iGridItem.AppearanceCell.BackColor = SystemColors.Info;
                            iGridItem.AppearanceCell.Options.UseBackColor = true;
                        }
                    }
                    var sToolTip = iGridItem.FieldName + ". " + iGridItem.Caption;
                    if (iRow["CODE_VIEW"].ToString().Trim().Length > 0)
                    {
                        sToolTip = sToolTip + ". Loại hiển thị: " + iRow["CODE_VIEW"].ToString() + ".";
                    }
                    // The unbound expression is made readable by swapping each bracketed field
                    // name for its caption, e.g. "[A]+[B]" with captions Basic and Bonus becomes
                    // "Basic+Bonus".
                    if (iGridItem.UnboundExpression.ToString() != string.Empty)
                    {
                        var shen_Sql = iGridItem.UnboundExpression.ToString();
                        foreach (GridColumn iGridCol in grid.ViewGrid.Columns)
                        {
                            shen_Sql = shen_Sql.Replace("[" + iGridCol.FieldName + "]", iGridCol.Caption);
                        }
                        sToolTip = sToolTip + ". Cách tính: " + shen_Sql + ".";
                    }
                    if (iRow["DESCRIPTION"].ToString().Trim().Length > 0)
                    {
                        sToolTip = sToolTip + ". " + iRow["DESCRIPTION"].ToString();
                    }
                    iGridItem.ToolTip = sToolTip;
                    //*********************** Add Color *****
                    if (!(iRow["COLOR"].ToString() == string.Empty))
                    {
                        int color = 0;
                        // A numeric COLOR is a packed ARGB value, e.g. -65536 is 0xFFFF0000,
                        // opaque red; any other text goes through String2Color.
                        if (int.TryParse(iRow["COLOR"].ToString(), out color))
                        {
                            Color rtn_color = Color.FromArgb(Convert.ToInt32(color));
                            iGridItem.AppearanceCell.BackColor = rtn_color;
                        }
                        else
                        {
                            iGridItem.AppearanceCell.BackColor = GARRERIA.Base.Utilities.Functions.String2Color((string)iRow["COLOR"]);
                        }
                    }
                    //*********************** Add Event Caculating
                    if (Convert.ToBoolean(iRow["CAL_EVENT"]))
                    {
                        if (iGridItem.FieldName.ToUpper().StartsWith("SHEN") == false)
                        {
                            iGridItem.OptionsColumn.AllowEdit = !SecurityRight.DCALL_EDIT;
                            if (columnNameList == string.Empty)
                            {
                                columnNameList = iGridItem.Name + @",";
                            }
                            else
                            {
                                columnNameList = columnNameList + iGridItem.Name + @",";
                            }
                        }
                        else
                        {
                            // Columns whose field starts with SHEN are not kept as calculated: the
                            // config row's CAL_EVENT is cleared in memory and the column follows
                            // the plain DEDIT right instead.
                            iRow["CAL_EVENT"] = 0;
                            iRow.EndEdit();
                            iGridItem.OptionsColumn.AllowEdit = SecurityRight.DEDIT != 0;
                        }
                    }
                    else
                    {
                        // B_MfgTime alone among non-calculated columns is governed by DMan rather
                        // than DEDIT.
                        if (iGridItem.FieldName == "B_MfgTime")
                        {
                            iGridItem.OptionsColumn.AllowEdit = !SecurityRight.DMan;
                        }
                        else
                        {
                            iGridItem.OptionsColumn.AllowEdit = SecurityRight.DEDIT != 0;
                        }
                    }

                    // A POS_TYPE other than NONE is registered with salaryBusiness for the column;
                    // an empty value or NONE removes any earlier entry from Column_Pos_Type, so
                    // the dictionary matches the config.
                    if (iRow["POS_TYPE"].ToString() != string.Empty)
                    {
                        if (iRow["POS_TYPE"].ToString() != Pr_Calculate_Position_Type.NONE)
                        {
                            salaryBusiness.UpdateColumnPosType(iRow["COLUMN_NAME"].ToString(), iRow["POS_TYPE"].ToString());
                        }
                        else
                        {
                            if (salaryBusiness.Column_Pos_Type.ContainsKey(iRow["COLUMN_NAME"].ToString()))
                            {
                                salaryBusiness.Column_Pos_Type.Remove(iRow["COLUMN_NAME"].ToString());
                            }
                        }
                    }
                    else
                    {
                        if (salaryBusiness.Column_Pos_Type.ContainsKey(iRow["COLUMN_NAME"].ToString()))
                        {
                            salaryBusiness.Column_Pos_Type.Remove(iRow["COLUMN_NAME"].ToString());
                        }
                    }
                    if (iGridItem.ColumnEdit.DisplayFormat.FormatType == DevExpress.Utils.FormatType.Numeric)
                    {
                        decimal digit = new decimal();
                        // PLACES of zero or less leaves digit at 0, so values show with no
                        // decimals; PLACES = 2 gives the format and mask "n2".
                        if (Convert.ToInt16(iRow["PLACES"]) > 0)
                        {
                            digit = Convert.ToInt16(iRow["PLACES"]);
                        }
                        DevExpress.XtraEditors.Repository.RepositoryItemTextEdit rpEdit = iGridItem.ColumnEdit as DevExpress.XtraEditors.Repository.RepositoryItemTextEdit;

                        // BeginInit and EndInit wrap the three format changes so the editor
                        // applies them together.
                        rpEdit.BeginInit();
                        rpEdit.DisplayFormat.FormatString = "n" + digit.ToString();
                        rpEdit.EditFormat.FormatString = "n" + digit.ToString();
                        rpEdit.Mask.EditMask = "n" + digit.ToString();

                        rpEdit.EndInit();
                    }
                }
                //*****************Visible Salary Origin
                if (Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(iGridItem.Name, columnLock))
                {
                    iGridItem.Visible = SecurityRight.DVisible != 0;
                    iGridItem.OptionsColumn.ShowInCustomizationForm = SecurityRight.DVisible != 0;
                }
            }
        }
        /// <summary>
        /// Only columns whose name starts with SHEN or CAL_ (any case) are touched. CODE_VIEW is
        /// replaced when the new value differs ignoring case and salaryBusiness does not report the
        /// column as imported.
        /// </summary>
        void UpdateImportedValue(string sColumnName, string sColumnValue)
        {
            if (sColumnName.ToUpper().StartsWith("SHEN") || sColumnName.ToUpper().StartsWith("CAL_"))
            {
                var iRows = salaryBusiness.mPr_Employee_Salary_Config_V1.DataTable.Rows;
                var iKeys = new object[] { Name.ToUpper(), Pr_Data_Config.PR_ModSalaryStd_SALARY, sColumnName };
                var iRow = iRows.Find(iKeys);
                if (iRow != null)
                {
                    if (iRow["CODE_VIEW"].ToString().ToUpper() != sColumnValue.ToUpper())
                    {
                        if (!salaryBusiness.Check_Column_IsImport(sColumnName))
                        {
                            iRow["CODE_VIEW"] = sColumnValue;
                            iRow.EndEdit();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Handles only Custom summary items and uses the salaryTotal field as the accumulator, so
        /// the grid must run Start, Calculate and Finalize in order for one item at a time.
        /// </summary>
        void CalculateCustomSummary(object sender, DevExpress.Data.CustomSummaryEventArgs e)
        {
            if ((e.Item as DevExpress.XtraGrid.GridSummaryItem).SummaryType == SummaryItemType.Custom)
            {
                switch (e.SummaryProcess)
                {
                    case CustomSummaryProcess.Start:
                        //Gán Gia tri tổng = 0;
                        salaryTotal = new decimal();
                        break;
                    case CustomSummaryProcess.Calculate:
                        //Gán Gia tri tổng += fieldname;
                        if (Convert.ToBoolean(((DevExpress.XtraGrid.Views.Base.ColumnView)this.grid.ViewGrid).GetRowCellValue(e.RowHandle, "shen_Mod_Formul")))
                            salaryTotal = (salaryTotal + Convert.ToDecimal(((DevExpress.XtraGrid.Views.Base.ColumnView)this.grid.ViewGrid).GetRowCellValue(e.RowHandle, (e.Item as DevExpress.XtraGrid.GridSummaryItem).FieldName)));
                        break;
                    case CustomSummaryProcess.Finalize:
                        //Gán Gia tri tổng vào kết quả
                        e.TotalValue = salaryTotal;
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// The message appears when ValidateRowsAndFilter finds no added or modified row with the
        /// formula flag off.
        /// </summary>
        private void ShowValidationMessage(object sender, EventArgs e)
        {
            if (ValidateRowsAndFilter() == false)
            {
                GARRERIAMessageBox.ShowInfoMessage("Kiểm tra lại các công ty đã chọn");
            }
        }
        private void HighlightInvalidCells(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            try
            {
                // Negative handles are group and special rows, which have no data cells to colour.
                if (e.RowHandle >= 0)
                {
                    if (e.Column.FieldName == "Shen_Mod_Formul")
                    {
                        // Cells whose formula flag converts to 0 are painted red so those rows
                        // stand out.
                        if (Convert.ToInt16(e.CellValue) == 0)
                        {
                            e.Appearance.BackColor = Color.Red;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors, such as a cell value that cannot convert to Int16, go to the exception
                // manager instead of breaking grid painting.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Gathers the company codes of added or modified rows whose Shen_Mod_Formul is false.
        /// Returns true and hides those companies when any exist; otherwise it clears the column
        /// filters and returns false.
        /// </summary>
        bool ValidateRowsAndFilter()
        {
            string cc_List = string.Empty;
            foreach (DataRow iRow in salaryBusiness.DataTable.Rows)
            {
                if (iRow.RowState == DataRowState.Added || iRow.RowState == DataRowState.Modified)
                {
                    if (Convert.ToBoolean(iRow["Shen_Mod_Formul"]) == false)
                    {
                        if (cc_List == string.Empty)
                        {
                            // Single quotes in a code are doubled so the value stays a valid
                            // quoted literal in the filter string, e.g. O'Neil becomes 'O''Neil'.
                            cc_List = "'" + iRow["COMPANY_CODE"].ToString().Replace("'", "''") + "'";
                        }
                        else
                        {
                            cc_List = cc_List + ",'" + iRow["COMPANY_CODE"].ToString().Replace("'", "''") + "'";
                        }
                    }
                }
            }
            if (cc_List != string.Empty)
            {
                // Column filters are cleared first so the new filter string is the only one
                // applied, and the summary is then recalculated over the rows still shown.
                grid.ViewGrid.ClearColumnsFilter();
                grid.ViewGrid.ActiveFilterString = "[COMPANY_CODE] Not In (" + cc_List + ")";
                grid.ViewGrid.UpdateSummary();
                return true;
            }
            else
            {
                grid.ViewGrid.ClearColumnsFilter();
                return false;
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Releases the designer component container only on an explicit dispose, then lets the
            // base form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
