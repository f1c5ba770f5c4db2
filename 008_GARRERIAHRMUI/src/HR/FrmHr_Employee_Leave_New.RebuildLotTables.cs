/*
 * Rebuilds two derived tables in the employee-leave DataSet from a source table each time it runs.
 * The first pass fills one table with totals grouped by value: each LOT1 or LOT2 value adds 14400
 * to that value's total. The second pass fills a second table with rows filtered by the source's
 * first key, an optional extra row, and then the first table's totals merged in. Both tables are
 * cleared before anything is read, so an empty source leaves them empty and skips the grid
 * sorting.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.ShareUI;
using Excel = Microsoft.Office.Interop.Excel;
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using static GARRERIA.ShareBusiness.Shared.Share_Common;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraLayout.Printing;
using DevExpress.XtraLayout.Customization;
using DevExpress.XtraLayout.Customization.Controls;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Leave_New : FrmDataEditList
    {
            private void RebuildLotTables()
            {
                // Clearing both targets up front means rows from an earlier call never carry over,
                // whether or not the source has rows.
                this.employeeLeave.DataSet.Tables[Lookups.StringLookup.Get(1678452)].Clear();
                this.employeeLeave.DataSet.Tables[Lookups.StringLookup.Get(1678487)].Clear();
                if (this.employeeLeave.DataSet.Tables[Lookups.StringLookup.Get(1678417)].Rows.Count > 0)
                {
                    this.employeeLeave.DataSet.Tables[Lookups.StringLookup.Get(1678452)].Clear();
                    // The DataView filter selects source rows where either LOT column equals
                    // 'Yes'. ToTable copies those rows, so the loop below reads a snapshot and
                    // does not touch the source.
                    DataTable dt = new DataView(this.employeeLeave.DataSet.Tables[Lookups.StringLookup.Get(1678417)]) { RowFilter = Hr_LOT_Status.LOT1 + " = 'Yes' OR " + Hr_LOT_Status.LOT2 + " = 'Yes'" }.ToTable();
                    foreach (DataRow row in dt.Rows)
                    {
                        // DBNull.ToString() gives an empty string, so null LOT1 values are
                        // skipped. Any non-empty LOT1 value counts, even on a row selected only
                        // because LOT2 is 'Yes'.
                        if (row[Hr_LOT_Status.LOT1].ToString() != string.Empty)
                        {
                            // Rows.Find needs a one-column primary key on this table and throws
                            // without one. The lookup value is the LOT value, which a new row
                            // below copies into three columns.
                            DataRow drOverTime = this.employeeLeave.DataSet.Tables[Lookups.StringLookup.Get(1678452)].Rows.Find(new object[] { row[Hr_LOT_Status.LOT1] });
                            if (drOverTime != null)
                            {
                                drOverTime[Lookups.StringLookup.Get(4996)] = row[Lookups.StringLookup.Get(4996)];
                                // Each repeat of a value adds 14400 to its total. For example, two
                                // filtered rows with the same LOT1 value give 14400 from the first
                                // row and 28800 after the second.
                                drOverTime["Leave"] = Convert.ToDecimal(drOverTime["Leave"]) + Convert.ToDecimal(14400);
                                drOverTime.EndEdit();
                            }
                            else
                            {
                                drOverTime = this.employeeLeave.DataSet.Tables[Lookups.StringLookup.Get(1678452)].NewRow();
                                drOverTime[Lookups.StringLookup.Get(4996)] = row[Lookups.StringLookup.Get(4996)];
                                drOverTime[Lookups.StringLookup.Get(59722)] = row[Hr_LOT_Status.LOT1];
                                drOverTime[Lookups.StringLookup.Get(1137)] = row[Hr_LOT_Status.LOT1];
                                drOverTime[Lookups.StringLookup.Get(1678647)] = row[Hr_LOT_Status.LOT1];
                                drOverTime["Leave"] = 14400;
                                drOverTime.EndEdit();
                                this.employeeLeave.DataSet.Tables[Lookups.StringLookup.Get(1678452)].Rows.Add(drOverTime);
                            }

                        }

                        // LOT2 is handled the same way, independently of LOT1. A row whose LOT1
                        // and LOT2 hold the same value therefore adds 14400 twice to one total.
                        if (row[Hr_LOT_Status.LOT2].ToString() != string.Empty)
                        {
                            DataRow drOverTime = this.employeeLeave.DataSet.Tables[Lookups.StringLookup.Get(1678452)].Rows.Find(new object[] { row[Hr_LOT_Status.LOT2] });
                            if (drOverTime != null)
                            {
                                drOverTime[Lookups.StringLookup.Get(4996)] = row[Lookups.StringLookup.Get(4996)];
                                drOverTime["Leave"] = Convert.ToDecimal(drOverTime["Leave"]) + Convert.ToDecimal(14400);
                                drOverTime.EndEdit();
                            }
                            else
                            {
                                drOverTime = this.employeeLeave.DataSet.Tables[Lookups.StringLookup.Get(1678452)].NewRow();
                                drOverTime[Lookups.StringLookup.Get(4996)] = row[Lookups.StringLookup.Get(4996)];
                                drOverTime[Lookups.StringLookup.Get(59722)] = row[Hr_LOT_Status.LOT2];
                                drOverTime[Lookups.StringLookup.Get(1137)] = row[Hr_LOT_Status.LOT2];
                                drOverTime[Lookups.StringLookup.Get(1678647)] = row[Hr_LOT_Status.LOT2];
                                drOverTime["Leave"] = 14400;
                                drOverTime.EndEdit();
                                this.employeeLeave.DataSet.Tables[Lookups.StringLookup.Get(1678452)].Rows.Add(drOverTime);
                            }
                        }
                    }
                    // Sorting is set only after the first table has been refilled.
                    this.detailGrid2.ViewGrid.Columns[Lookups.StringLookup.Get(59722)].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                }
                if (this.employeeLeave.DataSet.Tables[Lookups.StringLookup.Get(1678417)].Rows.Count > 0)
                {
                    // The key is taken from row 0 of the unfiltered source table, not from the
                    // filtered snapshot. All later lookups in this block use this single value.
                    string first = this.employeeLeave.DataSet.Tables[Lookups.StringLookup.Get(1678417)].Rows[0][Lookups.StringLookup.Get(4996)].ToString();
                    // The key text is inserted into the RowFilter expression exactly as read,
                    // between two looked-up fragments.
                    DataTable dt = new DataView(this.employeeLeave.DataSet.Tables[Lookups.StringLookup.Get(1678788)]) { RowFilter = Lookups.StringLookup.Get(594060) + first + Lookups.StringLookup.Get(6511) }.ToTable();
                    this.employeeLeave.DataSet.Tables[Lookups.StringLookup.Get(1678487)].Clear();
                    foreach (DataRow row in dt.Rows)
                    {
                        // Each filtered row's column 59722 value is copied into three columns, the
                        // same way the first pass fills its new rows.
                        DataRow dataRowNew = this.employeeLeave.DataSet.Tables[Lookups.StringLookup.Get(1678487)].NewRow();
                        dataRowNew[Lookups.StringLookup.Get(4996)] = row[Lookups.StringLookup.Get(4996)];
                        dataRowNew[Lookups.StringLookup.Get(59722)] = row[Lookups.StringLookup.Get(59722)];
                        dataRowNew[Lookups.StringLookup.Get(1137)] = row[Lookups.StringLookup.Get(59722)];
                        dataRowNew[Lookups.StringLookup.Get(1678647)] = row[Lookups.StringLookup.Get(59722)];
                        dataRowNew["Leave"] = row["Leave"];
                        dataRowNew.EndEdit();
                        this.employeeLeave.DataSet.Tables[Lookups.StringLookup.Get(1678487)].Rows.Add(dataRowNew);
                    }
                    // This Find also needs a primary key on its table, matching the key from row
                    // 0. When a matching row exists, one extra row with fixed looked-up texts is
                    // added, taking its Leave from that row's column 510355.
                    DataRow drLot = this.employeeLeave.DataSet.Tables[Lookups.StringLookup.Get(136870)].Rows.Find(new object[] { first });
                    if (drLot != null)
                    {
                        DataRow dataRowNew = this.employeeLeave.DataSet.Tables[Lookups.StringLookup.Get(1678487)].NewRow();
                        dataRowNew[Lookups.StringLookup.Get(4996)] = first;
                        dataRowNew[Lookups.StringLookup.Get(59722)] = Lookups.StringLookup.Get(1678831);
                        dataRowNew[Lookups.StringLookup.Get(1137)] = Lookups.StringLookup.Get(1678831);
                        dataRowNew[Lookups.StringLookup.Get(1678647)] = Lookups.StringLookup.Get(1678846);
                        dataRowNew["Leave"] = drLot[Lookups.StringLookup.Get(510355)];
                        dataRowNew.EndEdit();
                        this.employeeLeave.DataSet.Tables[Lookups.StringLookup.Get(1678487)].Rows.Add(dataRowNew);
                    }
                    // This merges the first pass's totals into the second table. Each total is
                    // matched on column 59722, so the second table's primary key must take that
                    // value.
                    foreach (DataRow dataRowNew in this.employeeLeave.DataSet.Tables[Lookups.StringLookup.Get(1678452)].Rows)
                    {
                        DataRow dataRowDelete = this.employeeLeave.DataSet.Tables[Lookups.StringLookup.Get(1678487)].Rows.Find(new object[] { dataRowNew[Lookups.StringLookup.Get(59722)] });
                        if (dataRowDelete != null)
                        {
                            // On a match the two Leave values are added, e.g. an existing 3600
                            // plus an accumulated 14400 becomes 18000. A DBNull Leave copied in
                            // from the filtered source would make Convert.ToDecimal throw here.
                            dataRowDelete["Leave"] = Convert.ToDecimal(dataRowDelete["Leave"]) + Convert.ToDecimal(dataRowNew["Leave"]);
                            dataRowDelete.EndEdit();
                        }
                        else
                        {
                            // With no match, the total becomes a new row, keyed and labelled the
                            // same way as the rows added above.
                            DataRow dataRowNewLot = this.employeeLeave.DataSet.Tables[Lookups.StringLookup.Get(1678487)].NewRow();
                            dataRowNewLot[Lookups.StringLookup.Get(4996)] = dataRowNew[Lookups.StringLookup.Get(4996)];
                            dataRowNewLot[Lookups.StringLookup.Get(59722)] = dataRowNew[Lookups.StringLookup.Get(59722)];
                            dataRowNewLot[Lookups.StringLookup.Get(1137)] = dataRowNew[Lookups.StringLookup.Get(59722)];
                            dataRowNewLot[Lookups.StringLookup.Get(1678647)] = dataRowNew[Lookups.StringLookup.Get(59722)];
                            dataRowNewLot["Leave"] = dataRowNew["Leave"];
                            dataRowNewLot.EndEdit();
                            this.employeeLeave.DataSet.Tables[Lookups.StringLookup.Get(1678487)].Rows.Add(dataRowNewLot);
                        }
                    }
                    // AcceptChanges marks every rebuilt row as Unchanged. As a result, GetChanges
                    // and other row-state checks do not report this table's rows as added or
                    // modified.
                    this.employeeLeave.DataSet.Tables[Lookups.StringLookup.Get(1678487)].AcceptChanges();
                    // The fourth grid is sorted only after the merge, so the merged rows are
                    // sorted along with the rest.
                    this.fourthGrid.ViewGrid.Columns[Lookups.StringLookup.Get(59722)].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                }
            }

            private void HandleRowCellStyle(object sender, RowCellStyleEventArgs e)
            {
            }
    }
}
