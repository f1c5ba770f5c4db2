/*
 * Handlers and setup that shape the salary grid's look and totals: a custom total summary,
 * gradient painting for rows and footer cells, and blanking of zero values in most columns.
 * ConfigureColumns reads the "PriceStep" table of employeeSalary's DataSet to caption the
 * price-step columns and gives sums to every column outside a fixed name list. It must run after
 * grid.ViewAdv holds its banded columns and that table is loaded.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Forms;
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Utilities = Microsoft.Practices.EnterpriseLibrary.Global.Utilities;

namespace GARRERIA.HRMUI.PR_ITEM
{
    public partial class FrmPr_Employee_Salary_Sp : FrmBaseForm
    {
        private void CalculateTotalSummary(object sender, CustomSummaryEventArgs e)
        {
            // Only the grand total is computed here; group summaries are left to the grid's own
            // Sum items.
            if (e.IsTotalSummary)
            {
                Decimal value1 = Decimal.Parse("0.0000");
                Decimal value2 = Decimal.Parse("0.0000");
                Decimal value3 = Decimal.Parse("0.0000");
                // All three operands parse to zero, so the result is (0 − 0) × 0 = 0 and the total
                // shows zero.
                e.TotalValue = Decimal.Multiply(Decimal.Subtract(value1, value2), value3);
                e.TotalValueReady = true;
            }
        }

        private void DrawGradientRow(object sender, RowObjectCustomDrawEventArgs e)
        {
            // The brush comes from the draw cache, so the handler does not dispose it.
            Brush gradientBrush = e.Cache.GetGradientBrush(e.Bounds, Color.Cornsilk, Color.DarkKhaki, LinearGradientMode.ForwardDiagonal);
            e.Graphics.FillRectangle(gradientBrush, e.Bounds);
            ControlPaint.DrawBorder3D(e.Graphics, e.Bounds, Border3DStyle.SunkenInner);
            // Leaving Handled false lets the grid still run its default painting after this
            // gradient and border.
            e.Handled = false;
        }

        private void DrawFooterCell(object sender, FooterCellCustomDrawEventArgs e)
        {
            int height = e.Bounds.Height;
            Brush gradientBrush = e.Cache.GetGradientBrush(e.Bounds, Color.Wheat, Color.FloralWhite, LinearGradientMode.ForwardDiagonal);
            Rectangle bounds = e.Bounds;
            ControlPaint.DrawBorder3D(e.Graphics, bounds, Border3DStyle.SunkenInner);
            // The border is drawn on the full bounds first; shrinking by 1 px left and right and 3
            // px top and bottom keeps the fill inside it.
            bounds.Inflate(-1, -3);
            e.Graphics.FillRectangle(gradientBrush, bounds);
            // Net of both inflates, the text area is 1 px wider on each side and 7 px shorter at
            // top and bottom than the cell. For an 80×30 cell: 78×24 after the fill, then 82×16
            // for the text.
            bounds.Inflate(2, -4);
            e.Appearance.DrawString(e.Cache, e.Info.DisplayText, bounds);
            e.Handled = false;
        }

        private void HideZeroDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            try
            {
                // The five named fields keep showing their zeros; every other column shows a blank
                // instead.
                if (!e.Column.FieldName.Equals("Quantity"))
                {
                    if (!e.Column.FieldName.Equals("Amount_VND"))
                    {
                        if (!e.Column.FieldName.Equals("Amount_Including"))
                        {
                            if (!e.Column.FieldName.Equals("Amount_QC"))
                            {
                                if (!e.Column.FieldName.Equals("Employee_Base_VND"))
                                {
                                    // A null value converts to zero and is blanked. Values that
                                    // cannot convert, such as DBNull or text, throw, and the empty
                                    // catch keeps their default text.
                                    if (Convert.ToDecimal(e.Value) == Decimal.Zero)
                                    {
                                        e.DisplayText = string.Empty;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        private void ConfigureColumns()
        {
            foreach (BandedGridColumn bandedGridColumn in ((BandedGridView)grid.ViewAdv).Columns)
            {
                bandedGridColumn.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Top;
                // Columns named in this list skip price-step captions and summaries, keep
                // top-aligned headers and their own width, but still get the header font settings
                // below.
                if (!Utilities.Functions.InList(bandedGridColumn.Name, "amount_qc0", "stock0", "the_rest0", "double_wages0", "bonus_nameA"))
                {
                    foreach (DataRow dataRow in employeeSalary.DataSet.Tables["PriceStep"].Rows)
                    {
                        // Both the plain column and its "_SUM" partner get the price value as
                        // caption, e.g. 1500000 shows as "1,500,000".
                        if (bandedGridColumn.Name.Equals(dataRow["Price_Step_Name"].ToString().Trim()) || bandedGridColumn.Name.Equals($"{dataRow["Price_Step_Name"].ToString().Trim()}_SUM"))
                        {
                            decimal price_Step = employeeSalary.GetPriceStepItem(dataRow["Code"].ToString());
                            bandedGridColumn.Caption = price_Step.ToString("0,#");
                        }
                        // For "_SUM" columns this overwrites the price caption just set, so they
                        // end up captioned with the production step name and editable.
                        if (bandedGridColumn.Name.Equals($"{dataRow["Price_Step_Name"].ToString().Trim()}_SUM"))
                        {
                            bandedGridColumn.Caption = employeeSalary.GetProduction_Step_Name(dataRow["Code"].ToString());
                            bandedGridColumn.OptionsColumn.ReadOnly = false;
                        }
                    }
                    // The format joins "sum:{0}", the column editor's display format string and
                    // "{0:N0}".
                    bandedGridColumn.SummaryItem.SetSummary(SummaryItemType.Sum, string.Concat("sum:{0}", bandedGridColumn.ColumnEdit.DisplayFormat.FormatString, "{0:N0}"));
                    // Each call adds another group summary item, so running this method twice
                    // gives each column a duplicate group sum.
                    GridGroupSummaryItem gridGroupSummaryItem = ((GridView)grid.ViewAdv).GroupSummary.Add(SummaryItemType.Sum, bandedGridColumn.FieldName, bandedGridColumn, string.Concat("sum:{0}", bandedGridColumn.ColumnEdit.DisplayFormat.FormatString, "{0:N0}"));
                    bandedGridColumn.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                    bandedGridColumn.Width = 60;
                }
                bandedGridColumn.AppearanceHeader.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
                bandedGridColumn.AppearanceHeader.Options.UseFont = true;
                bandedGridColumn.AppearanceHeader.Options.UseTextOptions = true;
                bandedGridColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                bandedGridColumn.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            }
        }
    }
}
