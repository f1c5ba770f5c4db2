/*
 * Sets up the banded salary grid's layout each time it is configured. ConfigGrid first applies the
 * view's general look, then shows or hides bands and columns by matching their names against the
 * rows of the Pr_SalaryField_Def table in employeeSalary's DataSet, so the grid follows that field
 * definition data. A fixed set of names keeps its own visibility, and several of those columns get
 * a localized caption, a width, read-only editing and sum summaries. Every column then gets the
 * same bold, centered, wrapping header, and ConfigureColumns runs last.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.PR_ITEM;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.PR_ITEM
{
    public partial class FrmPr_Employee_Salary_Sp : FrmBaseForm
    {
        #region Grid Events
        /// <summary>
        /// Reads both the current rows of grid.ViewAdv and the Pr_SalaryField_Def table, so it
        /// belongs after the data has been loaded. Calling it again recomputes band and column
        /// visibility from the table as it stands then.
        /// </summary>
        protected void ConfigGrid()
        {
            ((GridOptionsView)grid.ViewAdv.OptionsView).ShowGroupPanel = false;
            ((GridOptionsView)grid.ViewAdv.OptionsView).ShowFooter = true;
            ((ColumnViewOptionsSelection)grid.ViewAdv.OptionsSelection).MultiSelect = false;
            ((GridOptionsView)grid.ViewAdv.OptionsView).EnableAppearanceEvenRow = true;
            ((GridOptionsView)grid.ViewAdv.OptionsView).EnableAppearanceOddRow = true;
            ((GridViewAppearances)((BandedGridView)grid.ViewAdv).Appearance).EvenRow.BackColor = Color.WhiteSmoke;
            ((GridOptionsView)grid.ViewAdv.OptionsView).ShowAutoFilterRow = true;
            ((GridOptionsView)grid.ViewAdv.OptionsView).AllowHtmlDrawHeaders = true;
            ((GridView)grid.ViewAdv).ColumnPanelRowHeight = 40;
            // RowCount counts only the rows left after filtering, so a zero here also covers a
            // filter that hides every row. Clearing the column filters brings those rows back
            // instead of leaving an empty grid.
            if (((BaseView)grid.ViewAdv).RowCount == 0)
            {
                ((ColumnView)grid.ViewAdv).ClearColumnsFilter();
            }
            ((BaseView)grid.ViewAdv).BorderStyle = BorderStyles.Default;
            // Focuses the first row only when one exists, because there is no row 0 to focus in an
            // empty view.
            if (((BaseView)grid.ViewAdv).RowCount > 0)
            {
                ((ColumnView)grid.ViewAdv).FocusedRowHandle = 0;
            }
            // The indicator width is set from the row count after any filter has been cleared, so
            // it matches the rows actually shown.
            grid.SetIndicatorWidth(((BaseView)grid.ViewAdv).RowCount);
            bool focus = ((Control)grid).Focus();

            // Holds the VisibleIndex of the last matching definition row while the bands are
            // scanned. Only band visibility is set in this loop.
            int visibleIndex = 30;
            foreach (GridBand band in ((BandedGridView)grid.ViewAdv).Bands)
            {
                // Bands named in this list, and gridBand1, are skipped, so their visibility stays
                // as it already was.
                if (Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(band.Name, "InMonth,Code,Period,Notpay,ATTCODE")
                    || band.Name == "gridBand1")
                {
                    continue;
                }

                bool visible = false;
                visibleIndex = 30;
                // Scans every definition row with no early exit, so when several rows match, the
                // last one decides the index.
                foreach (DataRow row in (InternalDataCollectionBase)((ObjectBase)employeeSalary).DataSet.Tables["Pr_SalaryField_Def"].Rows)
                {
                    // A band matches either the trimmed ColumnName or that name with "_Amt" added.
                    // For example, a row with ColumnName "OT " matches both "OT" and "OT_Amt".
                    if (band.Name == row["ColumnName"].ToString().Trim()
                        || band.Name == string.Concat(row["ColumnName"].ToString().Trim(), "_Amt"))
                    {
                        visible = true;
                        visibleIndex = Convert.ToInt16(row["VisibleIndex"]);
                    }
                }

                // A band with no matching definition row is hidden.
                band.Visible = visible;
            }

            foreach (DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn item in ((CollectionBase)((BandedGridView)grid.ViewAdv).Columns).OfType<DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn>())
            {
                item.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                // Both branches below overwrite this value before it is used: the first resets it
                // to 30, and the second never reads it.
                visibleIndex = 2;
                // Columns in this list skip the definition lookup and keep their current
                // visibility and order. Only the names handled in the branches below get extra
                // settings.
                if (!Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(item.Name, "AdvanceAmt,TIN,Address,BankAcctNo,InMonth,Code,Period,Notpay,HSL_NLD,Total_Amt,Total_TC,ATTCODE"))
                {
                    bool visible = false;

                    // 30 is the fallback position for a column that has no definition row. Such a
                    // column is hidden anyway in the next steps.
                    visibleIndex = 30;

                    foreach (DataRow row in ((ObjectBase)employeeSalary).DataSet.Tables["Pr_SalaryField_Def"].Rows)
                    {
                        // Uses the same trimmed name or name plus "_Amt" match as the band loop,
                        // and again the last matching row wins. A matching row must hold a numeric
                        // VisibleIndex, because Convert.ToInt16 throws on DBNull or on text it
                        // cannot parse.
                        if (item.Name == row["ColumnName"].ToString().Trim()
                            || item.Name == row["ColumnName"].ToString().Trim() + "_Amt")
                        {
                            visible = true;
                            visibleIndex = Convert.ToInt16(row["VisibleIndex"]);
                        }
                    }

                    // The order comes from the definition row, for example VisibleIndex 5 places
                    // the column fifth. Visibility is then set to whether any row matched.
                    item.VisibleIndex = visibleIndex;
                    item.Visible = visible;
                }
                else
                {
                    if (item.Name == "AdvanceAmt")
                    {
                        // The second argument is the fallback caption used by GetLocalizedText for
                        // this resource key.
                        item.Caption = this.GARRERIAMain.ResourceManager.GetLocalizedText("Pr_Employee_Salary_Sp.AdvanceAmt", "Kì trước");
                        item.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                        item.OptionsColumn.ReadOnly = true;
                        item.Width = 80;
                    }
                    else if (item.Name == "ThueTNCN")
                    {
                        item.Caption = this.GARRERIAMain.ResourceManager.GetLocalizedText("Pr_Employee_Salary_Sp.ThueTNCN", "Thuế TNCN");
                        item.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                        item.OptionsColumn.ReadOnly = true;
                        item.Width = 80;
                        // The footer and group sums reuse the editor's display format string, so a
                        // format of "n0" gives the pattern "{0:n0}". This needs ColumnEdit to be
                        // set on the column.
                        item.SummaryItem.SetSummary(DevExpress.Data.SummaryItemType.Sum, "{0:" + item.ColumnEdit.DisplayFormat.FormatString + "}");
                        DevExpress.XtraGrid.GridGroupSummaryItem sumAmt = ((GridView)grid.ViewAdv).GroupSummary.Add(DevExpress.Data.SummaryItemType.Sum, item.FieldName, item, "{0:" + item.ColumnEdit.DisplayFormat.FormatString + "}");
                        item.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                    }
                    else if (item.Name == "NettAmt")
                    {
                        item.Caption = this.GARRERIAMain.ResourceManager.GetLocalizedText("Pr_Employee_Salary_Sp.NettAmt", "Tổng");
                        item.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                        item.OptionsColumn.ReadOnly = true;
                        item.Width = 90;

                    }
                    else if (item.Name == "BonusB")
                    {
                        item.Caption = this.GARRERIAMain.ResourceManager.GetLocalizedText("Pr_Employee_Salary_Sp.BonusB", "KK chuyên cần");
                        item.SummaryItem.SetSummary(DevExpress.Data.SummaryItemType.Sum, "{0:" + item.ColumnEdit.DisplayFormat.FormatString + "}");
                        // Adds sums to both the column footer and the group rows for this field,
                        // in the editor's format.
                        DevExpress.XtraGrid.GridGroupSummaryItem sumAmt = ((GridView)grid.ViewAdv).GroupSummary.Add(DevExpress.Data.SummaryItemType.Sum, item.FieldName, item, "{0:" + item.ColumnEdit.DisplayFormat.FormatString + "}");
                        item.SummaryItem.SetSummary(DevExpress.Data.SummaryItemType.Sum, "{0:" + item.ColumnEdit.DisplayFormat.FormatString + "}");
                        ((GridView)grid.ViewAdv).GroupSummary.Add(DevExpress.Data.SummaryItemType.Sum, item.FieldName, item, "{0:" + item.ColumnEdit.DisplayFormat.FormatString + "}");
                        item.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                        item.OptionsColumn.ReadOnly = true;
                        item.Width = 80;
                    }
                    else if (item.Name == "BonusA")
                    {
                        item.Caption = this.GARRERIAMain.ResourceManager.GetLocalizedText("Pr_Employee_Salary_Sp.BonusA", "KK thâm niên");
                        item.SummaryItem.SetSummary(DevExpress.Data.SummaryItemType.Sum, "{0:" + item.ColumnEdit.DisplayFormat.FormatString + "}");
                        DevExpress.XtraGrid.GridGroupSummaryItem sumAmt = ((GridView)grid.ViewAdv).GroupSummary.Add(DevExpress.Data.SummaryItemType.Sum, item.FieldName, item, "{0:" + item.ColumnEdit.DisplayFormat.FormatString + "}");
                        item.SummaryItem.SetSummary(DevExpress.Data.SummaryItemType.Sum, "{0:" + item.ColumnEdit.DisplayFormat.FormatString + "}");
                        ((GridView)grid.ViewAdv).GroupSummary.Add(DevExpress.Data.SummaryItemType.Sum, item.FieldName, item, "{0:" + item.ColumnEdit.DisplayFormat.FormatString + "}");
                        item.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                        item.OptionsColumn.ReadOnly = true;
                        item.Width = 80;
                    }
                    else if (item.Name == "BHYTAmt")
                    {
                        // The caption and width are set, but OptionsColumn.ReadOnly is not
                        // changed, so this column keeps whatever editability it already had.
                        item.Caption = this.GARRERIAMain.ResourceManager.GetLocalizedText("Pr_Employee_Salary_Sp.BHYTAmt", "Bảo Hiểm Y Tế");
                        item.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                        item.Width = 80;
                    }
                    else if (item.Name == "BHXHAmt")
                    {
                        item.Caption = this.GARRERIAMain.ResourceManager.GetLocalizedText("Pr_Employee_Salary_Sp.BHXHAmt", "Bảo Hiểm XH");
                        item.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                        item.OptionsColumn.ReadOnly = true;
                        item.Width = 80;
                    }

                }

                // Applied to every column, whether or not it was listed above, so all headers get
                // the same bold Tahoma font. They are centered and wrap within the 40-pixel header
                // row set earlier.
                item.AppearanceHeader.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
                item.AppearanceHeader.Options.UseFont = true;
                item.AppearanceHeader.Options.UseTextOptions = true;
                item.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                item.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            }
            // Runs after all of the defaults above, so any column settings it makes take effect
            // last.
            ConfigureColumns();
        }
        #endregion
    }
}
