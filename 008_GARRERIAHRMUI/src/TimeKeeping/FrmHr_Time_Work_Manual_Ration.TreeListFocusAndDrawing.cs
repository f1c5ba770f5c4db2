/*
 * Keeps a banded timekeeping grid in step with an organisation tree and custom-paints the grid.
 * When a tree node gains focus, the grid's column filters are reset and, unless a root node is
 * focused while editing is allowed, rebuilt from that node's key; FocusedNodeChanged then receives
 * the node. Band headers whose names are not in captionText are read as day numbers in StartDate's
 * month and shaded for Sundays and for holidays reported by businessObject. Cells are coloured
 * from a colour stored in a lookup table, or by comparing a numeric value with one.
 */
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TimeKeeping;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_Manual_Ration : FrmBaseForm
    {

        #region Events

        //treelist
        private void OnTreeListFocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {

            if (e.Node != null)
            {
                // A root node with editing allowed only clears the filters, so the whole grid
                // stays visible; in every other case the grid is narrowed to the focused node's
                // key.
                if (e.Node.ParentNode == null)
                {
                    if (allowEdit == true)
                    {
                        grid.ViewAdv.ClearColumnsFilter();
                    }
                    else
                    {
                        grid.ViewAdv.ClearColumnsFilter();

                        // The node's bound row supplies the key used in every filter below; a null
                        // record or a missing keyColumnName would throw here.
                        string orgCode = ((DataRowView)this.treeList.GetDataRecordByNode(e.Node))[keyColumnName].ToString();

                        if (!descriptionColumnName.Equals(string.Empty))
                        {
                            // Nodes with children match every grid row whose description starts
                            // with their code, e.g. code 01 with description column Path gives
                            // [Path].StartsWith('01'). Childless nodes match on leafColumnName
                            // instead.
                            if (e.Node.HasChildren == true)
                            {
                                BandedGridColumn clm = ((BandedGridView)grid.ViewAdv).Columns[descriptionColumnName];
                                string[] filterValues = new string[]{
                                    "[",
                                    descriptionColumnName,
                                    "].StartsWith('",
                                    orgCode,
                                    "')"
                                };
                                string filter = string.Join(string.Empty, filterValues);
                                // Unlike the non-root branch, the display text passed here is the
                                // bare code, without quotes.
                                clm.FilterInfo = new ColumnFilterInfo(filter, string.Empty, orgCode, ColumnFilterType.Custom);
                            }
                            else
                            {
                                // The filter string is built by joining the pieces, so for leaf
                                // column Org and code A01 it reads [Org]=A01= exactly as
                                // concatenated.
                                BandedGridColumn clm = ((BandedGridView)grid.ViewAdv).Columns[leafColumnName];
                                string[] filterValues = new string[]{
                                    "[",
                                    leafColumnName,
                                    "]=",
                                    orgCode,
                                    "="
                                };
                                string filter = string.Join(string.Empty, filterValues);
                                clm.FilterInfo = new ColumnFilterInfo(filter, string.Empty, orgCode, ColumnFilterType.Custom);
                            }
                        }
                        else
                        {
                            // With no description column configured, the leaf column filter is
                            // used whether or not the node has children.
                            BandedGridColumn clm = ((BandedGridView)grid.ViewAdv).Columns[leafColumnName];
                            string[] filterValues = new string[]{
                                "[",
                                leafColumnName,
                                "]=",
                                orgCode,
                                "="
                            };
                            string filter = string.Join(string.Empty, filterValues);
                            clm.FilterInfo = new ColumnFilterInfo(filter, string.Empty, orgCode, ColumnFilterType.Custom);
                        }
                    }

                }
                else
                {
                    // Child nodes are always filtered, whatever allowEdit holds; clearing first
                    // drops any filter set by the previously focused node.
                    grid.ViewAdv.ClearColumnsFilter();

                    string orgCode = ((DataRowView)this.treeList.GetDataRecordByNode(e.Node))[keyColumnName].ToString();

                    if (!descriptionColumnName.Equals(string.Empty))
                    {
                        if (e.Node.HasChildren == true)
                        {
                            BandedGridColumn clm = ((BandedGridView)grid.ViewAdv).Columns[descriptionColumnName];
                            string[] filterValues = new string[]{
                                "[",
                                descriptionColumnName,
                                "].StartsWith('",
                                orgCode,
                                "')"
                            };
                            string filter = string.Join(string.Empty, filterValues);
                            // The display text here wraps the code in single quotes, e.g. '01'.
                            clm.FilterInfo = new ColumnFilterInfo(filter, string.Empty, string.Format("'{0}'", orgCode), ColumnFilterType.Custom);
                        }
                        else
                        {
                            BandedGridColumn clm = ((BandedGridView)grid.ViewAdv).Columns[leafColumnName];
                            string[] filterValues = new string[]{
                                "[",
                                leafColumnName,
                                "]=",
                                orgCode,
                                "="
                            };
                            string filter = string.Join(string.Empty, filterValues);
                            clm.FilterInfo = new ColumnFilterInfo(filter, string.Empty, orgCode, ColumnFilterType.Custom);
                        }
                    }
                    else
                    {
                        BandedGridColumn clm = ((BandedGridView)grid.ViewAdv).Columns[leafColumnName];
                        string[] filterValues = new string[]{
                                "[",
                                leafColumnName,
                                "]=",
                                orgCode,
                                "="
                            };
                        string filter = string.Join(string.Empty, filterValues);
                        clm.FilterInfo = new ColumnFilterInfo(filter, string.Empty, orgCode, ColumnFilterType.Custom);
                    }
                }
                // Runs for every non-null node, after the filter has been applied, so the handler
                // sees the grid already narrowed.
                this.FocusedNodeChanged(e.Node);
            }
        }

        /// <summary>
        /// Paints every band header by hand: orange fill and caption first, then a red or dark red
        /// overlay for day bands, then dark blue edges.
        /// </summary>
        private void DrawBandHeader(object sender, BandHeaderCustomDrawEventArgs e)
        {
            try
            {
                e.Graphics.FillRectangle(Brushes.Orange, e.Bounds);
                e.Appearance.DrawString(e.Cache, e.Info.Caption, e.Info.CaptionRect);

                // Bands named in captionText are fixed headers and get no date shading; all other
                // band names must end in a day number.
                if (!Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(e.Band.Name, captionText))
                {
                    // The day is the text after the first underscore, e.g. Day_15 gives i = 4 and
                    // Substring(4, 2) = 15. With no underscore IndexOf returns -1, i becomes 0 and
                    // the whole name is parsed.
                    int i = e.Band.Name.IndexOf("_");
                    i = i + 1;

                    // Non-numeric text makes Convert.ToInt16 throw, and a day beyond the month's
                    // length makes the DateTime constructor throw.
                    int columnIndex = Convert.ToInt16(e.Band.Name.Substring(i, e.Band.Name.Length-i));
                    DateTime d = new DateTime(StartDate.Year, StartDate.Month, columnIndex);

                    if (d.DayOfWeek == DayOfWeek.Sunday || businessObject.IsHoliday(d))
                    {
                        var bounds = e.Info.Bounds;
                        // Holidays take precedence, so a holiday falling on a Sunday is drawn red
                        // rather than dark red.
                        if (businessObject.IsHoliday(d))
                        {
                            using (SolidBrush brush = new SolidBrush(Color.Red))
                            {
                                e.Cache.Graphics.FillRectangle(brush, bounds);
                            }
                        }
                        else
                        {
                            using (SolidBrush brush = new SolidBrush(Color.DarkRed))
                            {
                                e.Cache.Graphics.FillRectangle(brush, bounds);
                            }
                        }

                        // The overlay covers the caption drawn earlier, so it is drawn again on
                        // top in the appearance's fore colour.
                        using (SolidBrush brush = new SolidBrush(e.Appearance.ForeColor))
                        {
                            SizeF size = e.Graphics.MeasureString(e.Info.Caption, e.Appearance.Font);
                            bounds.X = (captionPaddingRight + captionPaddingLeft + captionPaddingExtra + 5 - Convert.ToInt32(size.Width)) / 2;
                            e.Cache.DrawString(e.Info.Caption, e.Appearance.Font, brush, e.Info.CaptionRect, e.Appearance.TextOptions.GetStringFormat());
                        }
                    }
                }

                // The first two lines draw the left and top edges; the third has equal start and
                // end points.
                e.Graphics.DrawLine(Pens.DarkBlue, e.Bounds.Location, new Point(e.Bounds.X, e.Bounds.Bottom));
                e.Graphics.DrawLine(Pens.DarkBlue, e.Bounds.Location, new Point(e.Bounds.Right, e.Bounds.Y));
                e.Graphics.DrawLine(Pens.DarkBlue, new Point(e.Bounds.Right, e.Bounds.Bottom - 1), new Point(e.Bounds.Right, e.Bounds.Bottom - 1));

                // Marks the header as painted so the grid's default header drawing does not run
                // over this one.
                e.Handled = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Colours cells of two kinds of columns chosen by name; cells in other columns keep their
        /// default appearance.
        /// </summary>
        private void ApplyRowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                // Negative handles belong to non-data rows such as group rows, which have no cell
                // values to colour.
                if (e.RowHandle >= 0)
                {
                    // This check comes first, so a column name containing both markers gets the
                    // lookup colour.
                    if (e.Column.Name.IndexOf(GARRERIAConstant.Cbl_) >= 0)
                    {
                        // The cell value is used as a primary key of the margin table; Rows.Find
                        // needs that table to have a primary key, and a missing row just leaves
                        // the cell unchanged.
                        DataRow extendColumn = businessObject.DataSet.Tables[GARRERIAConstant.TableMargin].Rows.Find(grid.ViewAdv.GetRowCellValue(e.RowHandle, e.Column.FieldName));
                        if (extendColumn != null)
                        {
                            // An empty colour field leaves the default back colour.
                            if (!extendColumn[GARRERIAConstant.CbbColorField].ToString().Equals(string.Empty))
                            {
                                e.Appearance.BackColor = GARRERIA.Base.Utilities.Functions.String2Color((string)extendColumn[GARRERIAConstant.CbbColorField]);
                            }
                        }
                    }
                    else
                    {
                        if (e.Column.Name.IndexOf(GARRERIAConstant.C_) >= 0)
                        {
                            // A null cell value converts to zero and falls to the Wheat branch,
                            // while DBNull or non-numeric text throws and is caught below.
                            decimal cellValue = Convert.ToDecimal(grid.ViewAdv.GetRowCellValue(e.RowHandle, e.Column.FieldName));
                            // Values above one are red, exactly one yellow, and anything lower,
                            // including zero and negatives, wheat; for example 1.5 gives red and
                            // 0.5 gives wheat.
                            if (cellValue.CompareTo(decimal.One) == 1)
                            {
                                e.Appearance.BackColor = Color.Red;
                            }
                            else if (cellValue.CompareTo(decimal.One) == 0)
                            {
                                e.Appearance.BackColor = Color.Yellow;
                            }
                            else
                            {
                                e.Appearance.BackColor = Color.Wheat;
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are handed to the shared exception manager instead of propagating out
                // of the style event.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion Events
    }
}
