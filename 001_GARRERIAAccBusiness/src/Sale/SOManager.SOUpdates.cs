/*
 * Recomputes the progress quantities on each sale order detail line and supports related order
 * work: keeping VB lines, building a transport order, saving, defaulting new orders, working out
 * the payment due date and finding a linked sale document. The progress step sums quantities from
 * SO and SALE documents whose REFERENCE_PR_KEY is this order, grouped by PR_DETAIL_ID, ITEM_ID and
 * ITEM_OP_ID. It then writes the sums into QUANTITY_SII, QUANTITY_DELIVERY and QUANTITY_INVOICE,
 * or 0 where nothing matches. All methods read and write the shared so header (row 0) and
 * so_detail lines, and look up reference tables through GetDm. Every query built here goes through
 * CreateSqlCommand, which binds PR_KEY and ORGANIZATION_ID as parameters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Business;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.Tools;
using GARRERIA.TransportBusiness.TP;

namespace GARRERIA.AccBusiness.Sale
{
    public partial class SOManager : ManagerBase
    {
        #region Public Members
        /// <summary>
        /// Fills the progress columns of each detail line from documents that point back to this
        /// order, matching on each line's own PR_DETAIL_ID. Sale documents are counted over the
        /// order organization and its child organizations. Instruction documents are counted only
        /// for the deliver organization. For any other TranId neither branch runs, and the columns
        /// keep their values.
        /// </summary>
        private void UpdateOwnSO()
        {
            // The list is placed directly after IN in the SALE queries below, so it must be a
            // parenthesized SQL value list. It covers the order's ORGANIZATION_ID together with
            // its child organizations.
            string includedOrganizations = Functions.PopulateString(Dm_Organization.GetChildOrganizationList(GetDm("DM_ORGANIZATION"), so.GetValue("ORGANIZATION_ID").ToString()));
            // A sale order tracks three quantities: how much is on instructions, how much is
            // delivered and how much is invoiced.
            if (this.TranId == TranIDType.SaleOrder)
            {
                // Sums instruction quantities (both instruction TranIds) that reference this
                // order, counting only instructions of the order's DELIVER_ORGANIZATION_ID.
                string cmdText = "select SO_DETAIL.PR_DETAIL_ID,ITEM_ID,SO_DETAIL.ITEM_OP_ID,SUM(QUANTITY) AS QUANTITY from SO INNER JOIN SO_DETAIL ON SO.PR_KEY=SO_DETAIL.FR_KEY WHERE (TRAN_ID='" + TranIDType.SaleInstruction + "' or TRAN_ID='" + TranIDType.SaleInstructionHDDT + "') and REFERENCE_PR_KEY=@PR_KEY AND ORGANIZATION_ID=@ORGANIZATION_ID GROUP BY SO_DETAIL.PR_DETAIL_ID,ITEM_ID,SO_DETAIL.ITEM_OP_ID";
                DataTable dt1 = GARRERIAMain.DbMain.LoadDataTable(CreateSqlCommand(cmdText, "@PR_KEY", so.GetValue("PR_KEY")?.ToString(), "@ORGANIZATION_ID", so.GetValue("DELIVER_ORGANIZATION_ID")?.ToString()), "dt1");
                // Delivered quantity counts Sale, 'BH5', InternalTransfer and Xkho documents
                // across the included organizations.
                cmdText = "select PR_DETAIL_ID,ITEM_ID,SALE_DETAIL.ITEM_OP_ID,sum(QUANTITY) AS QUANTITY from SALE INNER JOIN SALE_DETAIL ON SALE.PR_KEY=SALE_DETAIL.FR_KEY WHERE TRAN_ID IN ('" + TranIDType.Sale + "','BH5','" + TranIDType.InternalTransfer + "','" + TranIDType.Xkho + "') and REFERENCE_PR_KEY=@PR_KEY AND ORGANIZATION_ID in " + includedOrganizations + " GROUP BY PR_DETAIL_ID,ITEM_ID,SALE_DETAIL.ITEM_OP_ID";
                DataTable dt2 = GARRERIAMain.DbMain.LoadDataTable(CreateSqlCommand(cmdText, "@PR_KEY", so.GetValue("PR_KEY")?.ToString()), "dt2");
                // Invoiced quantity counts Pthuk, 'BH5' and Sale documents. Sale and 'BH5' appear
                // in both lists, so one such document raises both the delivered and the invoiced
                // total.
                cmdText = "select PR_DETAIL_ID,ITEM_ID,SALE_DETAIL.ITEM_OP_ID,sum(QUANTITY) AS QUANTITY from SALE INNER JOIN SALE_DETAIL ON SALE.PR_KEY=SALE_DETAIL.FR_KEY WHERE TRAN_ID IN  ('" + TranIDType.Pthuk + "','BH5','" + TranIDType.Sale + "') and REFERENCE_PR_KEY=@PR_KEY AND ORGANIZATION_ID in " + includedOrganizations + " GROUP BY PR_DETAIL_ID,ITEM_ID,SALE_DETAIL.ITEM_OP_ID";
                DataTable dt3 = GARRERIAMain.DbMain.LoadDataTable(CreateSqlCommand(cmdText, "@PR_KEY", so.GetValue("PR_KEY")?.ToString()), "dt3");
                // Because each query groups by exactly the three filter columns, each view below
                // holds at most one row, so view[0] is the full sum. For example, two instructions
                // of 3 and 4 on the same detail id, item and option give QUANTITY_SII = 7.
                foreach (DataRow row in so_detail.DataTable.Rows)
                {
                    // The filter compares text values, so a line matches only when all three keys
                    // are textually equal to the grouped row.
                    DataView view1 = new DataView(dt1, "PR_DETAIL_ID='" + row["PR_DETAIL_ID"]?.ToString() + "' AND ITEM_ID='" + row["ITEM_ID"]?.ToString() + "' AND ITEM_OP_ID='" + row["ITEM_OP_ID"]?.ToString() + "'", string.Empty, DataViewRowState.CurrentRows);
                    if (view1.Count > 0)
                    {
                        so_detail.SetValue(row, "QUANTITY_SII", view1[0]["QUANTITY"]);
                        // AcceptChanges marks the row Unchanged, so the recomputed figure does not
                        // count as an edit. It also commits any other pending change on that row.
                        row.EndEdit();
                        row.AcceptChanges();
                    }
                    else
                    {
                        // With no matching document the column is reset to 0, so an older figure
                        // cannot survive after referencing documents are removed.
                        so_detail.SetValue(row, "QUANTITY_SII", 0);
                        row.EndEdit();
                        row.AcceptChanges();
                    }

                    DataView view2 = new DataView(dt2, "PR_DETAIL_ID='" + row["PR_DETAIL_ID"]?.ToString() + "' AND ITEM_ID='" + row["ITEM_ID"]?.ToString() + "' AND ITEM_OP_ID='" + row["ITEM_OP_ID"]?.ToString() + "'", string.Empty, DataViewRowState.CurrentRows);
                    if (view2.Count > 0)
                    {
                        so_detail.SetValue(row, "QUANTITY_DELIVERY", view2[0]["QUANTITY"]);
                        row.EndEdit();
                        row.AcceptChanges();
                    }
                    else
                    {
                        so_detail.SetValue(row, "QUANTITY_DELIVERY", 0);
                        row.EndEdit();
                        row.AcceptChanges();
                    }

                    DataView view3 = new DataView(dt3, "PR_DETAIL_ID='" + row["PR_DETAIL_ID"]?.ToString() + "' AND ITEM_ID='" + row["ITEM_ID"]?.ToString() + "' AND ITEM_OP_ID='" + row["ITEM_OP_ID"]?.ToString() + "'", string.Empty, DataViewRowState.CurrentRows);
                    if (view3.Count > 0)
                    {
                        so_detail.SetValue(row, "QUANTITY_INVOICE", view3[0]["QUANTITY"]);
                        row.EndEdit();
                        row.AcceptChanges();
                    }
                    else
                    {
                        so_detail.SetValue(row, "QUANTITY_INVOICE", 0);
                        row.EndEdit();
                        row.AcceptChanges();
                    }

                }

            }
            // An instruction has no further instruction stage, so only the delivered and invoiced
            // quantities are recomputed, using the same TranId sets as above.
            if (this.TranId == TranIDType.SaleInstruction || this.TranId == TranIDType.SaleInstructionHDDT)
            {
                string cmdText = "select PR_DETAIL_ID,ITEM_ID,SALE_DETAIL.ITEM_OP_ID,sum(QUANTITY) AS QUANTITY from SALE INNER JOIN SALE_DETAIL ON SALE.PR_KEY=SALE_DETAIL.FR_KEY WHERE TRAN_ID IN ('" + TranIDType.Sale + "','BH5','" + TranIDType.InternalTransfer + "','" + TranIDType.Xkho + "') and REFERENCE_PR_KEY=@PR_KEY AND ORGANIZATION_ID in " + includedOrganizations + " GROUP BY PR_DETAIL_ID,ITEM_ID,SALE_DETAIL.ITEM_OP_ID";
                DataTable dt1 = GARRERIAMain.DbMain.LoadDataTable(CreateSqlCommand(cmdText, "@PR_KEY", so.GetValue("PR_KEY")?.ToString()), "dt1");
                cmdText = "select PR_DETAIL_ID,ITEM_ID,SALE_DETAIL.ITEM_OP_ID,sum(QUANTITY) AS QUANTITY from SALE INNER JOIN SALE_DETAIL ON SALE.PR_KEY=SALE_DETAIL.FR_KEY WHERE TRAN_ID IN  ('" + TranIDType.Pthuk + "','BH5','" + TranIDType.Sale + "') and REFERENCE_PR_KEY=@PR_KEY AND ORGANIZATION_ID in " + includedOrganizations + " GROUP BY PR_DETAIL_ID,ITEM_ID,SALE_DETAIL.ITEM_OP_ID";
                DataTable dt2 = GARRERIAMain.DbMain.LoadDataTable(CreateSqlCommand(cmdText, "@PR_KEY", so.GetValue("PR_KEY")?.ToString()), "dt1");
                foreach (DataRow row in so_detail.DataTable.Rows)
                {
                    DataView view1 = new DataView(dt1, "PR_DETAIL_ID='" + row["PR_DETAIL_ID"]?.ToString() + "' AND ITEM_ID='" + row["ITEM_ID"]?.ToString() + "' AND ITEM_OP_ID='" + row["ITEM_OP_ID"]?.ToString() + "'", string.Empty, DataViewRowState.CurrentRows);
                    if (view1.Count > 0)
                    {
                        so_detail.SetValue(row, "QUANTITY_DELIVERY", view1[0]["QUANTITY"]);
                        row.EndEdit();
                        row.AcceptChanges();
                    }
                    else
                    {
                        so_detail.SetValue(row, "QUANTITY_DELIVERY", 0);
                        row.EndEdit();
                        row.AcceptChanges();
                    }

                    DataView view2 = new DataView(dt2, "PR_DETAIL_ID='" + row["PR_DETAIL_ID"]?.ToString() + "' AND ITEM_ID='" + row["ITEM_ID"]?.ToString() + "' AND ITEM_OP_ID='" + row["ITEM_OP_ID"]?.ToString() + "'", string.Empty, DataViewRowState.CurrentRows);
                    if (view2.Count > 0)
                    {
                        so_detail.SetValue(row, "QUANTITY_INVOICE", view2[0]["QUANTITY"]);
                        row.EndEdit();
                        row.AcceptChanges();
                    }
                    else
                    {
                        so_detail.SetValue(row, "QUANTITY_INVOICE", 0);
                        row.EndEdit();
                        row.AcceptChanges();
                    }
                }
            }
        }

        /// <summary>
        /// Same recomputation as UpdateOwnSO, for an order handled from another organization. Every
        /// detail line is matched on one mapped PR_DETAIL_ID rather than on its own, and the
        /// documents counted are restricted to the single DELIVER_ORGANIZATION_ID.
        /// </summary>
        private void UpdateOtherSO()
        {
            // Detail id that documents in the current organization carry for this order. It
            // replaces each line's own PR_DETAIL_ID in all filters below. Lines are therefore told
            // apart only by ITEM_ID and ITEM_OP_ID.
            string pardId = Dm_Organization_Mapping.GetPrDetailID(GARRERIAMain, GetOrganizationID());
          
            if (this.TranId == TranIDType.SaleOrder)
            {
                string cmdText = "select SO_DETAIL.PR_DETAIL_ID,ITEM_ID,SO_DETAIL.ITEM_OP_ID,SUM(QUANTITY) AS QUANTITY from SO INNER JOIN SO_DETAIL ON SO.PR_KEY=SO_DETAIL.FR_KEY WHERE (TRAN_ID='" + TranIDType.SaleInstruction + "' or TRAN_ID='" + TranIDType.SaleInstructionHDDT + "') and REFERENCE_PR_KEY=@PR_KEY AND ORGANIZATION_ID=@ORGANIZATION_ID GROUP BY SO_DETAIL.PR_DETAIL_ID,ITEM_ID,SO_DETAIL.ITEM_OP_ID";
                DataTable dt1 = GARRERIAMain.DbMain.LoadDataTable(CreateSqlCommand(cmdText, "@PR_KEY", so.GetValue("PR_KEY")?.ToString(), "@ORGANIZATION_ID", so.GetValue("DELIVER_ORGANIZATION_ID")?.ToString()), "dt1");
                // Unlike UpdateOwnSO, delivery and invoice totals here include only documents
                // whose ORGANIZATION_ID equals the order's deliver organization.
                cmdText = "select PR_DETAIL_ID,ITEM_ID,SALE_DETAIL.ITEM_OP_ID,sum(QUANTITY) AS QUANTITY from SALE INNER JOIN SALE_DETAIL ON SALE.PR_KEY=SALE_DETAIL.FR_KEY WHERE TRAN_ID IN ('" + TranIDType.Sale + "','BH5','" + TranIDType.InternalTransfer + "','" + TranIDType.Xkho + "') and REFERENCE_PR_KEY=@PR_KEY AND ORGANIZATION_ID=@ORGANIZATION_ID GROUP BY PR_DETAIL_ID,ITEM_ID,SALE_DETAIL.ITEM_OP_ID";
                DataTable dt2 = GARRERIAMain.DbMain.LoadDataTable(CreateSqlCommand(cmdText, "@PR_KEY", so.GetValue("PR_KEY")?.ToString(), "@ORGANIZATION_ID", so.GetValue("DELIVER_ORGANIZATION_ID")?.ToString()), "dt2");
                cmdText = "select PR_DETAIL_ID,ITEM_ID,SALE_DETAIL.ITEM_OP_ID,sum(QUANTITY) AS QUANTITY from SALE INNER JOIN SALE_DETAIL ON SALE.PR_KEY=SALE_DETAIL.FR_KEY WHERE TRAN_ID IN  ('" + TranIDType.Pthuk + "','BH5','" + TranIDType.Sale + "') and REFERENCE_PR_KEY=@PR_KEY AND ORGANIZATION_ID=@ORGANIZATION_ID GROUP BY PR_DETAIL_ID,ITEM_ID,SALE_DETAIL.ITEM_OP_ID";
                DataTable dt3 = GARRERIAMain.DbMain.LoadDataTable(CreateSqlCommand(cmdText, "@PR_KEY", so.GetValue("PR_KEY")?.ToString(), "@ORGANIZATION_ID", so.GetValue("DELIVER_ORGANIZATION_ID")?.ToString()), "dt3");
                foreach (DataRow row in so_detail.DataTable.Rows)
                {
                    // Two detail lines with the same item and option both receive the same grouped
                    // total, because the detail id part of the filter is shared.
                    DataView view1 = new DataView(dt1, "PR_DETAIL_ID='" + pardId + "' AND ITEM_ID='" + row["ITEM_ID"]?.ToString() + "' AND ITEM_OP_ID='" + row["ITEM_OP_ID"]?.ToString() + "'", string.Empty, DataViewRowState.CurrentRows);
                    if (view1.Count > 0)
                    {
                        so_detail.SetValue(row, "QUANTITY_SII", view1[0]["QUANTITY"]);
                        row.EndEdit();
                        row.AcceptChanges();
                    }
                    else
                    {
                        so_detail.SetValue(row, "QUANTITY_SII", 0);
                        row.EndEdit();
                        row.AcceptChanges();
                    }

                    DataView view2 = new DataView(dt2, "PR_DETAIL_ID='" + pardId + "' AND ITEM_ID='" + row["ITEM_ID"]?.ToString() + "' AND ITEM_OP_ID='" + row["ITEM_OP_ID"]?.ToString() + "'", string.Empty, DataViewRowState.CurrentRows);
                    if (view2.Count > 0)
                    {
                        so_detail.SetValue(row, "QUANTITY_DELIVERY", view2[0]["QUANTITY"]);
                        row.EndEdit();
                        row.AcceptChanges();
                    }
                    else
                    {
                        so_detail.SetValue(row, "QUANTITY_DELIVERY", 0);
                        row.EndEdit();
                        row.AcceptChanges();
                    }

                    DataView view3 = new DataView(dt3, "PR_DETAIL_ID='" + pardId + "' AND ITEM_ID='" + row["ITEM_ID"]?.ToString() + "' AND ITEM_OP_ID='" + row["ITEM_OP_ID"]?.ToString() + "'", string.Empty, DataViewRowState.CurrentRows);
                    if (view3.Count > 0)
                    {
                        so_detail.SetValue(row, "QUANTITY_INVOICE", view3[0]["QUANTITY"]);
                        row.EndEdit();
                        row.AcceptChanges();
                    }
                    else
                    {
                        so_detail.SetValue(row, "QUANTITY_INVOICE", 0);
                        row.EndEdit();
                        row.AcceptChanges();
                    }

                }

            }
            // Instruction documents again update only the delivered and invoiced quantities, with
            // the same single-organization restriction.
            if (this.TranId == TranIDType.SaleInstruction || this.TranId == TranIDType.SaleInstructionHDDT)
            {
                string cmdText = "select PR_DETAIL_ID,ITEM_ID,SALE_DETAIL.ITEM_OP_ID,sum(QUANTITY) AS QUANTITY from SALE INNER JOIN SALE_DETAIL ON SALE.PR_KEY=SALE_DETAIL.FR_KEY WHERE TRAN_ID IN ('" + TranIDType.Sale + "','BH5','" + TranIDType.InternalTransfer + "','" + TranIDType.Xkho + "') and REFERENCE_PR_KEY=@PR_KEY AND ORGANIZATION_ID=@ORGANIZATION_ID GROUP BY PR_DETAIL_ID,ITEM_ID,SALE_DETAIL.ITEM_OP_ID";
                DataTable dt1 = GARRERIAMain.DbMain.LoadDataTable(CreateSqlCommand(cmdText, "@PR_KEY", so.GetValue("PR_KEY")?.ToString(), "@ORGANIZATION_ID", so.GetValue("DELIVER_ORGANIZATION_ID")?.ToString()), "dt1");
                cmdText = "select PR_DETAIL_ID,ITEM_ID,SALE_DETAIL.ITEM_OP_ID,sum(QUANTITY) AS QUANTITY from SALE INNER JOIN SALE_DETAIL ON SALE.PR_KEY=SALE_DETAIL.FR_KEY WHERE TRAN_ID IN  ('" + TranIDType.Pthuk + "','BH5','" + TranIDType.Sale + "') and REFERENCE_PR_KEY=@PR_KEY AND ORGANIZATION_ID=@ORGANIZATION_ID GROUP BY PR_DETAIL_ID,ITEM_ID,SALE_DETAIL.ITEM_OP_ID";
                DataTable dt2 = GARRERIAMain.DbMain.LoadDataTable(CreateSqlCommand(cmdText, "@PR_KEY", so.GetValue("PR_KEY")?.ToString(), "@ORGANIZATION_ID", so.GetValue("DELIVER_ORGANIZATION_ID")?.ToString()), "dt2");
                foreach (DataRow row in so_detail.DataTable.Rows)
                {
                    DataView view1 = new DataView(dt1, "PR_DETAIL_ID='" + pardId + "' AND ITEM_ID='" + row["ITEM_ID"]?.ToString() + "' AND ITEM_OP_ID='" + row["ITEM_OP_ID"]?.ToString() + "'", string.Empty, DataViewRowState.CurrentRows);
                    if (view1.Count > 0)
                    {
                        so_detail.SetValue(row, "QUANTITY_DELIVERY", view1[0]["QUANTITY"]);
                        row.EndEdit();
                        row.AcceptChanges();
                    }
                    else
                    {
                        so_detail.SetValue(row, "QUANTITY_DELIVERY", 0);
                        row.EndEdit();
                        row.AcceptChanges();
                    }

                    DataView view2 = new DataView(dt2, "PR_DETAIL_ID='" + pardId + "' AND ITEM_ID='" + row["ITEM_ID"]?.ToString() + "' AND ITEM_OP_ID='" + row["ITEM_OP_ID"]?.ToString() + "'", string.Empty, DataViewRowState.CurrentRows);
                    if (view2.Count > 0)
                    {
                        so_detail.SetValue(row, "QUANTITY_INVOICE", view2[0]["QUANTITY"]);
                        row.EndEdit();
                        row.AcceptChanges();
                    }
                    else
                    {
                        so_detail.SetValue(row, "QUANTITY_INVOICE", 0);
                        row.EndEdit();
                        row.AcceptChanges();
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the deposit line (found through DM_ITEM_VB by item and unit) directly below the
        /// given line. If the next line by LIST_ORDER already carries the deposit item, that line
        /// is updated in place. Otherwise a new deposit line is inserted just after the given line.
        /// </summary>
        public void UpdateVB(DataRow row)
        {
            // The cast requires LIST_ORDER to hold an int; any other stored type throws
            // InvalidCastException.
            int idx = (int)row["LIST_ORDER"];
            // An empty result means the item and unit pair has no VB item, and the method then
            // does nothing.
            string vbId = GetVBID(row["ITEM_ID"].ToString(), row["UNIT_ID"].ToString());
            DataRow itemOpRow = GetDm("DM_ITEM_OP").Rows.Find(row["ITEM_OP_ID"]);
            // Stays empty when the line's ITEM_OP_ID is not in DM_ITEM_OP, so the VB line then
            // gets an empty option.
            string vbItemOpId = string.Empty;

            if (itemOpRow != null)
                vbItemOpId = itemOpRow["VB_ITEM_OP_ID"].ToString();
            if (vbId != string.Empty)
            {
                // Rows after this line sorted by LIST_ORDER, so view[0] is the line shown directly
                // below it.
                DataView view = new DataView(so_detail.DataTable, "LIST_ORDER>" + idx.ToString(), "LIST_ORDER ASC", DataViewRowState.CurrentRows);
                // The next line is reused only when it is a valid row already carrying the VB
                // item. If it holds anything else, a new VB line is inserted before it.
                if (view.Count > 0 && so_detail.IsValidRow(view[0].Row) && view[0].Row["ITEM_ID"].ToString() == vbId)
                {
                    if (view[0].Row["ITEM_ID"].ToString() == vbId)
                    {
                        view[0].Row["ITEM_OP_ID"] = vbItemOpId;
                        view[0].Row["QUANTITY"] = row["QUANTITY"];
                        view[0].Row["PR_DETAIL_ID"] = row["PR_DETAIL_ID"];
                        // The VB line copies QUANTITY and PR_DETAIL_ID from its source line, so it
                        // follows changes made to that line.
                        SetQuantityWH(view[0].Row);
                        ColumnValueChanged(view[0].Row, "QUANTITY");
                        return;
                    }
                }
                else
                {
                    // The insert position is the source row's index in the DataTable's Rows
                    // collection, not its LIST_ORDER value.
                    int idx1 = so_detail.DataTable.Rows.IndexOf(row);
                    DataRow dr = InsertDetail(1, idx1 + 1);
                    dr["ITEM_OP_ID"] = vbItemOpId;
                    dr["ITEM_ID"] = vbId; 
                    // Fixed price level is set before ItemChanged runs. SetVB assigns it again and
                    // reprices if the item belongs to the VB class.
                    dr["PRICE_LEVEL_ID"] = GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID");
                    ItemChanged(dr);
                    SetVB(dr);
                    // QUANTITY and PR_DETAIL_ID are assigned after ItemChanged and SetVB, so these
                    // two columns end up holding the source line's values whatever those calls
                    // wrote.
                    dr["QUANTITY"] = row["QUANTITY"];
                    dr["PR_DETAIL_ID"] = row["PR_DETAIL_ID"];
                    SetQuantityWH(dr);
                    ColumnValueChanged(dr, "QUANTITY");
                }
            }
        }

        /// <summary>
        /// For an item whose ITEM_CLASS_ID equals the VB_ITEM_CLASS system value, forces the fixed
        /// price level and reprices the line through GetSalePrice. Unknown items and items of other
        /// classes are left as they are.
        /// </summary>
        public void SetVB(DataRow row)
        {
            DataRow itemRow = GetDm("DM_ITEM").Rows.Find(row["ITEM_ID"]);
            if (itemRow != null && itemRow["ITEM_CLASS_ID"].ToString() == GARRERIAMain.SystemVars.GetSystemVar("VB_ITEM_CLASS").ToString())
            {
                row["PRICE_LEVEL_ID"] = GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID");
                GetSalePrice(row);
            }
        }

        /// <summary>
        /// Returns the VB_ID mapped to an item and unit pair in DM_ITEM_VB, or an empty string when
        /// there is none. For example, item A with unit B finds the active row for A and B and
        /// returns its VB_ID.
        /// </summary>
        public string GetVBID(string itemid, string unitid)
        {
            // DM_ITEM_VB is loaded into the DataSet only on first use, and only its active rows.
            // Later calls reuse that copy, so mapping changes made afterward are not seen until
            // the table is dropped.
            if(DataSet.Tables.IndexOf("DM_ITEM_VB")<0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM_VB", "ITEM_ID,UNIT_ID,VB_ID","ACTIVE=1");
            }
            // Values are placed in the filter as quoted text. When several rows match, the first
            // one in the view is used.
            DataView view = new DataView(GetDm("DM_ITEM_VB"), "ITEM_ID='" + itemid + "' and UNIT_ID='"+unitid+"'", string.Empty, DataViewRowState.CurrentRows);
            if (view.Count > 0)
            {
                
                return view[0]["VB_ID"].ToString();
            }
            return string.Empty;
        }
        
        
        /// <summary>
        /// Resets the given transport manager to a fresh order and fills it from this sale order:
        /// header dates, vehicle, driver and comments, plus one detail line for each so_detail row
        /// whose trimmed PR_DETAIL_ID appears in pr_detail_id.
        /// </summary>
        public void CreateTpOrder(TP_OrderManager soManager,List<string> pr_detail_id)
        {
            // Restoring and adding new data first means the target always starts from an empty new
            // order, so earlier detail lines in that manager are discarded.
            soManager.RestoreData();
            soManager.AddNewData();
            soManager.tp_order_detail.Restore();
            // ORDER_DATE, DEPART_DATE and RETURN_DATE all take the sale order's TRAN_DATE.
            soManager.tp_order.SetValue("ORDER_DATE", so.GetValue("TRAN_DATE"));
            soManager.tp_order.SetValue("DEPART_DATE", so.GetValue("TRAN_DATE"));
            soManager.tp_order.SetValue("RETURN_DATE", so.GetValue("TRAN_DATE"));
            soManager.tp_order.SetValue("VEHICLE_ID", so.GetValue("VEHICLE_ID"));
            // VehicleChanged runs before DRIVER_NAME is written, so the order's driver name is the
            // last value stored.
            soManager.VehicleChanged(so.GetValue("VEHICLE_ID").ToString());
            soManager.tp_order.SetValue("DRIVER_NAME", so.GetValue("DRIVER_NAME"));
            soManager.tp_order.SetValue("COMMENTS", so.GetValue("COMMENTS"));
            foreach (DataRow r in so_detail.DataTable.Rows)
            {
                // Only the row's value is trimmed, so entries in pr_detail_id must already be
                // trimmed text to match.
                if (pr_detail_id.Contains(r["PR_DETAIL_ID"].ToString().Trim()))
                {
                    DataRow r1 = soManager.AddNewDetail(1);
                    // SHIPPING_PR_DETAIL_ID records which sale order line each transport line came
                    // from.
                    soManager.tp_order_detail.SetValue(r1, "SHIPPING_PR_DETAIL_ID", so_detail.GetValue(r, "PR_DETAIL_ID"));
                    soManager.tp_order_detail.SetValue(r1, "ITEM_ID", so_detail.GetValue(r, "ITEM_ID"));
                    // ItemChanged runs before DESCRIPTION, UNIT_ID and QUANTITY are copied, so the
                    // values copied from the sale line are the final ones.
                    soManager.ItemChanged(r1);
                    soManager.tp_order_detail.SetValue(r1, "DESCRIPTION", so_detail.GetValue(r, "DESCRIPTION"));
                    soManager.tp_order_detail.SetValue(r1, "UNIT_ID", so_detail.GetValue(r, "UNIT_ID"));
                    soManager.tp_order_detail.SetValue(r1, "QUANTITY", so_detail.GetValue(r, "QUANTITY"));
                    soManager.ColumnValueChanged(r1);
                }
            }
        }      
        
        #endregion

        public override void UpdateData()
        {
            // When the Pfs service is ready and this instance is not running on it, rules are
            // checked locally and the save is sent through UpdateDataServer. mHasCheckedRules is
            // true only for the length of that call. Otherwise the base save runs.
            if (GARRERIAMain.Pfs != null && GARRERIAMain.Pfs.Ready && !GARRERIAMain.AtPfs)
            {
                PrepareUpdateData();
                mHasCheckedRules = true;
                UpdateDataServer();
                mHasCheckedRules = false;
            }
            else
                base.UpdateData();
            
        }

        /// <summary>
        /// Extra work inside the save transaction: the base step first, then CreateScada with the
        /// same transaction when the CREATE_SCADA setting is on, then logging.
        /// </summary>
        protected override void UpdateOtherData(DbTransaction tran)
        {
            base.UpdateOtherData(tran);
            // The setting is cast straight to bool, so it must be stored as a boolean.
            if ((bool)GetConfigValue("CREATE_SCADA"))
                CreateScada(tran);
            DoLogging();
        }


        public override void AddNewData()
        {
            // Defaults are applied only if the base call produced a valid header row 0.
            base.AddNewData();
            if (so.IsValidRow(0))
            {
                // New orders start APPROVED when APPROVE_ON_CREATED is set, otherwise
                // PENDING_APPROVAL.
                if ((bool)GetConfigValue("APPROVE_ON_CREATED"))
                    so.SetValue("STATUS", SOStatus.APPROVED);
                else
                    so.SetValue("STATUS", SOStatus.PENDING_APPROVAL);
                // IS_ONCE is stored as 1 or 0 following the SALE_ORDER_IS_ONCE setting.
                if ((bool)GetConfigValue("SALE_ORDER_IS_ONCE"))
                    so.SetValue("IS_ONCE", 1);
                else
                    so.SetValue("IS_ONCE", 0);
            }
        }

        /// <summary>
        /// Works out the payment due date from the order's TRAN_DATE and its payment term. With no
        /// valid header it returns today. With no matching term it returns TRAN_DATE. With a term
        /// whose DUE_DATE_TYPE matches no branch it also returns today.
        /// </summary>
        public DateTime GetPaymentDate()
        {
            DateTime date = DateTime.Today.Date;
            if (so.IsValidRow(0))
            {
                DataRow dr = so.DataTable.Rows[0];
                DataRow payrow = GetDm("DM_PAYMENT_TERM").Rows.Find(dr["PAYMENT_TERM_ID"]);
                if (payrow != null)
                {
                    // DAY adds DUE_DAYS days and MONTH adds DUE_DAYS months, and both keep
                    // TRAN_DATE's time of day. The fixed-date branches build a date with no time
                    // part.
                    if (payrow["DUE_DATE_TYPE"].ToString() == DateType.DAY)
                        date = ((DateTime)dr["TRAN_DATE"]).AddDays((int)payrow["DUE_DAYS"]);
                    else if (payrow["DUE_DATE_TYPE"].ToString() == DateType.MONTH)
                        date = ((DateTime)dr["TRAN_DATE"]).AddMonths((int)payrow["DUE_DAYS"]);
                    else if (payrow["DUE_DATE_TYPE"].ToString() == DateType.FIXED_DATE_NEXT_MONTH)
                    {
                        DateTime temp = ((DateTime)dr["TRAN_DATE"]).AddMonths(1);
                        // DUE_DAYS is used as a day of the month here. A value past the month's
                        // length falls on that month's last day, for example 31 in February.
                        date = new DateTime(temp.Year, temp.Month, Math.Min((int)payrow["DUE_DAYS"], DateTime.DaysInMonth(temp.Year, temp.Month)));
                    }
                    else if (payrow["DUE_DATE_TYPE"].ToString() == DateType.FIXED_DATE_THIS_MONTH)
                    {

                        // Uses this month's day DUE_DAYS if it is still ahead, otherwise the same
                        // day next month. For example, with DUE_DAYS 15, a TRAN_DATE on day 10
                        // gives day 15 of the same month, while day 15 or day 20 gives day 15 of
                        // the next month.
                        DateTime temp = (DateTime)dr["TRAN_DATE"];
                        if (temp.Day >= (int)payrow["DUE_DAYS"])
                        {
                            temp = ((DateTime)dr["TRAN_DATE"]).AddMonths(1);
                            date = new DateTime(temp.Year, temp.Month, Math.Min((int)payrow["DUE_DAYS"], DateTime.DaysInMonth(temp.Year, temp.Month)));
                        }
                        else
                            date = new DateTime(temp.Year, temp.Month, Math.Min((int)payrow["DUE_DAYS"], DateTime.DaysInMonth(temp.Year, temp.Month)));
                    }
                }
                else
                    date = (DateTime)dr["TRAN_DATE"];
            }
            return date;
        }

        public object[] GetCorrespondingSaleTransaction(string tranid)
        {
            // Finds a SALE document of the given TranId that references this order. With no ORDER
            // BY, when several match, the database may return any one of them.
            string cmdText = "select TOP 1 TRAN_ID, PR_KEY from SALE WHERE TRAN_ID=@TRAN_ID AND REFERENCE_PR_KEY=@PR_KEY";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
            DbParameter tranIdParam = cmd.CreateParameter();
            tranIdParam.ParameterName = "@TRAN_ID";
            // A null tranid is sent as an empty string, which matches only rows whose TRAN_ID is
            // empty.
            tranIdParam.Value = tranid ?? string.Empty;
            cmd.Parameters.Add(tranIdParam);
            DbParameter prKeyParam = cmd.CreateParameter();
            prKeyParam.ParameterName = "@PR_KEY";
            prKeyParam.Value = so.GetValue("PR_KEY")?.ToString() ?? string.Empty;
            cmd.Parameters.Add(prKeyParam);
            DataTable dt = GARRERIAMain.DbMain.LoadDataTable(cmd, "dt");
            if (dt.Rows.Count>0)
            {
                // Returns TRAN_ID and PR_KEY in that order, or null when no document matches.
                return new object[] { dt.Rows[0]["TRAN_ID"],dt.Rows[0]["PR_KEY"]};
            }
            return null;
        }

        private DbCommand CreateSqlCommand(string cmdText, params string[] nameValuePairs)
        {
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
            for (int i = 0; i + 1 < nameValuePairs.Length; i += 2)
            {
                DbParameter param = cmd.CreateParameter();
                param.ParameterName = nameValuePairs[i];
                // A null value is bound as an empty string, so a missing PR_KEY or organization
                // matches only empty values in the database.
                param.Value = nameValuePairs[i + 1] ?? string.Empty;
                cmd.Parameters.Add(param);
            }
            return cmd;
        }
        
    }
}
