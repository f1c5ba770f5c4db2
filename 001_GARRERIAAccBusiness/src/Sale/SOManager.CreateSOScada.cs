/*
 * Copies one sales order into another SOManager, split tables into vehicle compartments, and
 * mirror approved orders into SO_SCADA. CreateSO fills the target's header from this order and
 * adds target detail rows for the detail lines whose PR_DETAIL_ID was chosen, carrying over only
 * the quantity still open. CreateCompartmentInfo rebuilds the target's detail table so that each
 * row's QUANTITY matches one vehicle compartment volume or a set of them. Subsequences lists
 * subsets of the volumes for that search. CreateScada runs inside a caller's transaction, deleting
 * and then re-inserting the SO_SCADA rows keyed by the order's PR_KEY. SOStatus supplies the
 * status codes and their localized combobox list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.Base.Classes;

namespace GARRERIA.AccBusiness.Sale {
    public partial class SOManager : ManagerBase {
        #region Create

        /// <summary>
        /// Reads the header and detail of this manager and writes into soManager. Every row whose
        /// trimmed PR_DETAIL_ID appears in pr_detail_id is a candidate. Comparison is exact and
        /// case-sensitive, so an empty list adds no detail rows, though the header is still
        /// created.
        /// </summary>
        public void CreateSO(SOManager soManager, List<string> pr_detail_id) {
            // Gives the target any lookup tables it has not loaded yet, copying them from this
            // DataSet. The order and detail tables are skipped, so the target keeps its own.
            foreach (DataTable dataT in DataSet.Tables) {
                if (dataT.TableName != so.TableName && dataT.TableName != so_detail.TableName && soManager.GetDmNoLoad(dataT.TableName) == null) {
                    soManager.DataSet.Tables.Add(dataT.Copy());
                }
            }
            // Resets the target and starts a new record with an empty detail before any values are
            // copied in.
            soManager.RestoreData();
            soManager.AddNewData();
            soManager.so_detail.Restore();

            // SBO_TRAN_ID/SBO_TRAN_NO take this order's TRAN_ID/TRAN_NO, so the new order records
            // which order it came from.
            soManager.so.SetValue("SBO_TRAN_ID", so.GetValue("TRAN_ID"));
            soManager.so.SetValue("SBO_TRAN_NO", so.GetValue("TRAN_NO"));
            soManager.so.SetValue("TRAN_DATE",so.GetValue("TRAN_DATE"));
            soManager.so.SetValue("EMPLOYEE_ID", so.GetValue("EMPLOYEE_ID"));
            soManager.so.SetValue("MARKET_ID", so.GetValue("MARKET_ID"));
            soManager.so.SetValue("WAREHOUSE_ID", so.GetValue("WAREHOUSE_ID"));
            soManager.so.SetValue("ITEM_OP_ID", so.GetValue("ITEM_OP_ID"));
            soManager.so.SetValue("ITEM_SOURCE_ID", so.GetValue("ITEM_SOURCE_ID"));
            soManager.so.SetValue("CURRENCY_ID", so.GetValue("CURRENCY_ID"));
            soManager.so.SetValue("SHIPPING_METHOD_ID", so.GetValue("SHIPPING_METHOD_ID"));
            soManager.so.SetValue("VEHICLE_ID", so.GetValue("VEHICLE_ID"));
            soManager.so.SetValue("DELIVER_ORGANIZATION_ID", so.GetValue("DELIVER_ORGANIZATION_ID"));
            soManager.so.SetValue("DRIVER_NAME", so.GetValue("DRIVER_NAME"));

            // The header holds PR_DETAIL_ID only when the source config flag is on and exactly one
            // id was chosen. PrDetailChanged runs before the next four lines, so this order's
            // name, address, tax number and contact replace whatever that call sets.
            if ((bool)GetConfigValue("PR_DETAIL_ID_ON_HEADER") && pr_detail_id.Count == 1) {
                soManager.so.SetValue("PR_DETAIL_ID", pr_detail_id[0]);
                soManager.PrDetailChanged(pr_detail_id[0]);
                soManager.so.SetValue("PR_DETAIL_NAME", so.GetValue("PR_DETAIL_NAME"));
                soManager.so.SetValue("ADDRESS", so.GetValue("ADDRESS"));
                soManager.so.SetValue("TAX_FILE_NUMBER", so.GetValue("TAX_FILE_NUMBER"));
                soManager.so.SetValue("CONTACT_PERSON", so.GetValue("CONTACT_PERSON"));
            }

            soManager.so.SetValue("PAYMENT_METHOD_ID", so.GetValue("PAYMENT_METHOD_ID"));
            soManager.so.SetValue("PAYMENT_TERM_ID", so.GetValue("PAYMENT_TERM_ID"));
            soManager.so.SetValue("COMMENTS", so.GetValue("COMMENTS"));

            // Walks the source detail table, not the target's.
            foreach (DataRow dr in so_detail.DataTable.Rows) {
                if (pr_detail_id.Contains(dr["PR_DETAIL_ID"].ToString().Trim())) {
                    bool add = false;
                    decimal qtyLeft = decimal.Zero;
                    // Looks the row's ITEM_OP_ID up in DM_ITEM_OP. A missing row is handled below
                    // as copying the full quantity.
                    DataRow drOP = GetDm("DM_ITEM_OP").Rows.Find(dr["ITEM_OP_ID"]);
                    if (drOP != null) {
                        // Issue and receive operations follow the same rule: the row is added only
                        // for a SaleOrder target whose QUANTITY exceeds QUANTITY_SII. For example,
                        // 10 and 4 give qtyLeft 6, while 10 and 10 skip the row. Any other OP_TYPE
                        // is also skipped.
                        if (drOP["OP_TYPE"].ToString() == IssueReceive.ISSUE && soManager.TranId == TranIDType.SaleOrder && (decimal)dr["QUANTITY"] > (decimal)dr["QUANTITY_SII"]) {
                            add = true;
                            qtyLeft = (decimal)dr["QUANTITY"] - (decimal)dr["QUANTITY_SII"];
                        }
                        if (drOP["OP_TYPE"].ToString() == IssueReceive.RECEIVE && soManager.TranId == TranIDType.SaleOrder && (decimal)dr["QUANTITY"] > (decimal)dr["QUANTITY_SII"]) {
                            add = true;
                            qtyLeft = (decimal)dr["QUANTITY"] - (decimal)dr["QUANTITY_SII"];
                        }
                    }
                    else {
                        add = true;
                        qtyLeft = (decimal)dr["QUANTITY"];
                    }
                    if (add) {

                        DataRow drNew = soManager.AddNewDetail(1);
                        // The line's PR_DETAIL_ID is left out only when the target flag and the
                        // source flag are both on and exactly one id was chosen, because then the
                        // header already holds it.
                        if (!(bool)soManager.GetConfigValue("PR_DETAIL_ID_ON_HEADER") || !((bool)GetConfigValue("PR_DETAIL_ID_ON_HEADER") && pr_detail_id.Count == 1)) {
                            soManager.so_detail.SetValue(drNew, "PR_DETAIL_ID", so_detail.GetValue(dr, "PR_DETAIL_ID"));
                        }
                        soManager.so_detail.SetValue(drNew, "ITEM_ID", so_detail.GetValue(dr, "ITEM_ID"));
                        // ItemChanged runs right after ITEM_ID and before the remaining copies, so
                        // the source row's values replace any defaults that call fills in.
                        soManager.ItemChanged(drNew);
                        soManager.so_detail.SetValue(drNew, "ITEM_OP_ID", so_detail.GetValue(dr, "ITEM_OP_ID"));
                        soManager.so_detail.SetValue(drNew, "ITEM_SOURCE_ID", so_detail.GetValue(dr, "ITEM_SOURCE_ID"));
                        soManager.so_detail.SetValue(drNew, "WAREHOUSE_ID", so_detail.GetValue(dr, "WAREHOUSE_ID"));
                        soManager.so_detail.SetValue(drNew, "DESCRIPTION", so_detail.GetValue(dr, "DESCRIPTION"));
                        soManager.so_detail.SetValue(drNew, "DESCRIPTION_ULS", so_detail.GetValue(dr, "DESCRIPTION_ULS"));
                        soManager.so_detail.SetValue(drNew, "DELIVERY_TIME", so_detail.GetValue(dr, "DELIVERY_TIME"));
                        soManager.so_detail.SetValue(drNew, "PRICE_LEVEL_ID", so_detail.GetValue(dr, "PRICE_LEVEL_ID"));
                        soManager.so_detail.SetValue(drNew, "UNIT_ID", so_detail.GetValue(dr, "UNIT_ID"));
                        // Uses the open quantity computed above, not the source QUANTITY.
                        soManager.so_detail.SetValue(drNew, "QUANTITY", qtyLeft);
                        soManager.so_detail.SetValue(drNew, "UNIT_PRICE_ORIG", so_detail.GetValue(dr, "UNIT_PRICE_ORIG"));
                        soManager.so_detail.SetValue(drNew, "UNIT_PRICE", so_detail.GetValue(dr, "UNIT_PRICE"));
                        soManager.so_detail.SetValue(drNew, "AMOUNT_ORIG", so_detail.GetValue(dr, "AMOUNT_ORIG"));
                        soManager.so_detail.SetValue(drNew, "VAT_TAX_ID", so_detail.GetValue(dr, "VAT_TAX_ID"));
                        soManager.so_detail.SetValue(drNew, "VAT_TAX_RATE", so_detail.GetValue(dr, "VAT_TAX_RATE"));
                        soManager.so_detail.SetValue(drNew, "EXPORT_TAX_RATE", so_detail.GetValue(dr, "EXPORT_TAX_RATE"));
                        soManager.so_detail.SetValue(drNew, "DISCOUNT_RATE", so_detail.GetValue(dr, "DISCOUNT_RATE"));
                        soManager.so_detail.SetValue(drNew, "LUX_TAX_RATE", so_detail.GetValue(dr, "LUX_TAX_RATE"));
                        soManager.so_detail.SetValue(drNew, "ITEM_HEIGHT", so_detail.GetValue(dr, "ITEM_HEIGHT"));
                        soManager.so_detail.SetValue(drNew, "ITEM_WIDTH", so_detail.GetValue(dr, "ITEM_WIDTH"));
                        soManager.so_detail.SetValue(drNew, "ITEM_DEPTH", so_detail.GetValue(dr, "ITEM_DEPTH"));
                        soManager.so_detail.SetValue(drNew, "ITEM_SIZE", so_detail.GetValue(dr, "ITEM_SIZE"));
                        soManager.so_detail.SetValue(drNew, "ITEM_LOCATION", so_detail.GetValue(dr, "ITEM_LOCATION"));
                        soManager.so_detail.SetValue(drNew, "ITEM_SERI_NO", so_detail.GetValue(dr, "ITEM_SERI_NO"));
                        soManager.so_detail.SetValue(drNew, "ITEM_SERI_NO1", so_detail.GetValue(dr, "ITEM_SERI_NO1"));
                        soManager.so_detail.SetValue(drNew, "ITEM_SERI_NO2", so_detail.GetValue(dr, "ITEM_SERI_NO2"));
                        soManager.so_detail.SetValue(drNew, "ITEM_GRADE_ID", so_detail.GetValue(dr, "ITEM_GRADE_ID"));
                        soManager.so_detail.SetValue(drNew, "ITEM_GRADE1_ID", so_detail.GetValue(dr, "ITEM_GRADE1_ID"));
                        soManager.so_detail.SetValue(drNew, "ITEM_STATUS_ID", so_detail.GetValue(dr, "ITEM_STATUS_ID"));
                        soManager.so_detail.SetValue(drNew, "RECEIVE_DATE", so_detail.GetValue(dr, "RECEIVE_DATE"));

                        // Sets QUANTITY_WH from the new quantity first, so the change
                        // notifications that follow see both. They run per column, then per row,
                        // then for the whole order.
                        soManager.SetQuantityWH(drNew);

                        soManager.ColumnValueChanged(drNew, "QUANTITY");
                        soManager.ColumnValueChanged(drNew, "QUANTITY_WH");
                        soManager.ColumnValueChanged(drNew);
                        soManager.ColumnValueChanged();
                    }
                }
            }
        }

        /// <summary>
        /// Works on soManager's current detail table. It does nothing unless the order's vehicle is
        /// found in DM_VEHICLE with a nonzero VOLUME_COMPARTMENT_1. It reads eight compartment
        /// volumes and assigns each detail row a COMPARTMENT_NO, splitting rows where a sum of
        /// compartments is needed.
        /// </summary>
        private void CreateCompartmentInfo(SOManager soManager) {
            string vehicleId = soManager.so.GetValue("VEHICLE_ID").ToString();
            DataRow drVehicle = soManager.GetDm("DM_VEHICLE").Rows.Find(vehicleId);
            List<decimal> compartmentList = new List<decimal>();
            if(drVehicle != null && (decimal)drVehicle["VOLUME_COMPARTMENT_1"] != decimal.Zero) {
                // Index i-1 in compartmentList is compartment i. A compartment's volume is set to
                // 0 once it is used, so no later row can take it.
                for(int i = 1; i <= 8; i++) {
                    compartmentList.Add((decimal)drVehicle["VOLUME_COMPARTMENT_" + i.ToString()]);
                }
                // Reads from a copy and builds results in an empty clone with the same schema, so
                // the live table is replaced only after every row is placed.
                DataTable dtCopy = soManager.so_detail.DataTable.Copy();
                DataTable dt = soManager.so_detail.DataTable.Clone();
                foreach(DataRow drCopy in dtCopy.Rows) {
                    bool exists = false;
                    // First tries a single compartment whose volume equals the row's quantity
                    // exactly. The lowest-numbered match wins.
                    for(int i = 1; i <= 8 && !exists; i++) {
                        if((decimal)drCopy["QUANTITY"] == compartmentList[i - 1]) {
                            DataRow drNew = dt.NewRow();
                            drNew.ItemArray = (object[])drCopy.ItemArray.Clone();
                            drNew["COMPARTMENT_NO"] = i;
                            compartmentList[i - 1] = 0;
                            dt.Rows.Add(drNew);
                            exists = true;
                        }
                    }
                    // With no single match, it looks for the first subset of the still-free
                    // volumes that sums to the quantity. Example: free volumes 5, 3 and 4 with
                    // quantity 7 give the subset {3, 4}. That yields two rows: quantity 3 in
                    // compartment 2 and quantity 4 in compartment 3.
                    if(!exists) {
                        var leftCompartment = new List<decimal>();
                        foreach(var item in compartmentList){
                            if(item > 0){
                                leftCompartment.Add(item);
                            }
                        }
                        var subsets = GetCompartmentList(leftCompartment, (decimal)drCopy["QUANTITY"]);
                        for(int i = 0; i < subsets.Count; i++){
                            DataRow drNew = dt.NewRow();
                            drNew.ItemArray = (object[])drCopy.ItemArray.Clone();
                            // GetCompartmentNo returns the first compartment still holding that
                            // volume. Zeroing it on the next lines lets a repeated volume in the
                            // same subset map to the next compartment that has the same size.
                            int cpNo = GetCompartmentNo(compartmentList, subsets[i]);
                            drNew["COMPARTMENT_NO"] = cpNo;
                            drNew["QUANTITY"] = subsets[i];
                            // Each split row copies every column of the original, so it gets a
                            // fresh PR_KEY to keep keys distinct.
                            drNew["PR_KEY"] = Guid.NewGuid();
                            compartmentList[cpNo - 1] = 0;
                            dt.Rows.Add(drNew);
                            exists = true;
                        }
                    }
                    // If no subset sums to the quantity, the row is kept unchanged with
                    // COMPARTMENT_NO 0.
                    if(!exists) {
                        DataRow drNew = dt.NewRow();
                        drNew.ItemArray = (object[])drCopy.ItemArray.Clone();
                        drNew["COMPARTMENT_NO"] = 0;
                        dt.Rows.Add(drNew);
                    }
                }
                // Replaces the detail rows with the placed ones. ColumnValueChanged on QUANTITY
                // lets the manager react to the quantities that splitting changed.
                soManager.so_detail.Clear();
                foreach(DataRow dr in dt.Rows) {
                    DataRow drNew = soManager.so_detail.DataTable.NewRow();
                    drNew.ItemArray = (object[])dr.ItemArray.Clone();
                    soManager.so_detail.DataTable.Rows.Add(drNew);
                    soManager.ColumnValueChanged(drNew, "QUANTITY");
                }
            }
        }

        /// <summary>
        /// Returns the 1-based compartment number of the first entry equal to volume, or 0 if none
        /// matches.
        /// </summary>
        private int GetCompartmentNo(List<decimal> compartmentlist, decimal volume){
            for(int i=0;i<compartmentlist.Count;i++){
                if(compartmentlist[i]==volume){
                    return i+1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Tính danh sách ngăn cho số lượng quantity 
        /// </summary>
        private List<decimal> GetCompartmentList(List<decimal> compartmentlist, decimal quantity) {
            // Picks the first subset, in the order Subsequences yields them, whose sum equals
            // quantity. With no match it returns an empty list, which the caller treats as nothing
            // found.
            IEnumerable<decimal> subset = Subsequences(compartmentlist).FirstOrDefault((ss) => (ss.Sum((item) => item) == quantity));
            return subset == null ? new List<decimal>() : subset.ToList();
        }

        /// <summary>
        /// Yields every subset of source, keeping element order, 2^n in all; eight compartments
        /// give at most 256. The empty subset comes first. Evaluation is lazy, so FirstOrDefault
        /// stops at the first match.
        /// </summary>
        private IEnumerable<IEnumerable<T>> Subsequences<T>(IEnumerable<T> source) {
            if (source == null)
                throw new ArgumentNullException("source");
            return subsequences(source.ToArray());
        }
        /// <summary>
        /// Recurses on the tail. For each subset of the tail it yields that subset and then the
        /// same subset with the head in front. For 5, 3, 4 the order is {}, {5}, {3}, {5,3}, {4},
        /// {5,4}, {3,4}, {5,3,4}.
        /// </summary>
        private static IEnumerable<IEnumerable<T>> subsequences<T>(IEnumerable<T> source) {
            if (source.Any()) {
                foreach (IEnumerable<T> comb in subsequences(source.Skip(1)))
                {
                    yield return comb;
                    yield return source.Take(1).Concat(comb);
                }
            }
            else
                yield return Enumerable.Empty<T>();
        }

        #endregion
        /// <summary>
        /// Must run with the transaction that saves the order, so the SO_SCADA delete and insert
        /// commit or roll back together with it.
        /// </summary>
        private void CreateScada(System.Data.Common.DbTransaction tran) {
            if(so.DataTable.Rows.Count == 0) {
                return;
            }
            // WHERE 1=0 returns no rows, only the SO_SCADA columns, giving an empty table to fill
            // with new rows.
            DataTable dtScada = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM SO_SCADA WHERE 1=0"), "SO_SCADA");
            DataRow drSo = so.DataTable.Rows[0];
            // Old SO_SCADA rows for this order are always deleted first. Approved orders are
            // re-inserted afterwards, so the table matches the latest detail.
            if(drSo.RowState != DataRowState.Deleted) {
                //xóa 
                string strSql = "DELETE FROM SO_SCADA WHERE PR_KEY_CTU=@PR_KEY_CTU";
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                AddKeyParameter(cmd, drSo["PR_KEY"]);
                GARRERIAMain.DbMain.ExecuteNonQuery(cmd, tran);
            } else {
                //xóa 
                string strSql = "DELETE FROM SO_SCADA WHERE PR_KEY_CTU=@PR_KEY_CTU";
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                // A deleted DataRow cannot return its Current values, so the key is read from the
                // Original version.
                AddKeyParameter(cmd, drSo["PR_KEY", DataRowVersion.Original]);
                GARRERIAMain.DbMain.ExecuteNonQuery(cmd, tran);
            }
            // Only a live order with STATUS APPROVED gets new rows. Deleted or non-approved orders
            // keep none after the delete above.
            if(drSo.RowState != DataRowState.Deleted && (drSo["STATUS"].ToString() == SOStatus.APPROVED)) {
                //thêm mới
                foreach(DataRow dr in so_detail.DataTable.Rows) {
                    if(so_detail.IsValidRow(dr)) {
                        DataRow viewRow = dtScada.NewRow();
                        viewRow["PR_KEY_CTU"] = so.DataTable.Rows[0]["PR_KEY"];
                        viewRow["TRAN_ID"] = so.DataTable.Rows[0]["TRAN_ID"];
                        viewRow["TRAN_NO"] = so.DataTable.Rows[0]["TRAN_NO"];
                        viewRow["TRAN_DATE"] = so.DataTable.Rows[0]["TRAN_DATE"];
                        viewRow["VEHICLE_ID"] = so.DataTable.Rows[0]["VEHICLE_ID"];
                        // Measurement fields and COMPLETED start at 0 for each new row.
                        viewRow["COMPLETED"] = 0;

                        viewRow["PR_KEY"] = dr["PR_KEY"];
                        viewRow["FR_KEY"] = dr["FR_KEY"];
                        viewRow["PR_DETAIL_ID"] = dr["PR_DETAIL_ID"];
                        viewRow["ITEM_ID"] = dr["ITEM_ID"];
                        viewRow["QUANTITY"] = dr["QUANTITY"];
                        viewRow["COMPARTMENT_NO"] = dr["COMPARTMENT_NO"];
                        viewRow["QUANTITY_ACTUAL"] = 0;
                        viewRow["TEMPERATURE"] = 0;
                        viewRow["DENSITY"] = 0;
                        viewRow["VCF"] = 0;
                        viewRow["WCF"] = 0;
                        dtScada.Rows.Add(viewRow);
                    }
                }
            }
            // Inserts the rows added to dtScada. If none were added, the table is empty.
            GARRERIAMain.DbMain.UpdateTable(dtScada, GARRERIAMain.DbMain.CreateInsertCommand("SO_SCADA", dtScada), null, null, tran);
        }

        private static void AddKeyParameter(DbCommand cmd, object key) {
            DbParameter param = cmd.CreateParameter();
            param.ParameterName = "@PR_KEY_CTU";
            param.Value = key.ToString();
            cmd.Parameters.Add(param);
        }
    }
    /// <summary>
    /// Status codes stored in the order's STATUS column. CreateScada compares that column against
    /// APPROVED.
    /// </summary>
    [Serializable]
    public static class SOStatus {
        public static string PENDING_APPROVAL = "PENDING_APPROVAL";
        public static string APPROVED = "APPROVED";
        public static string DELIVERED = "DELIVERED";
        public static string COMPLETED = "COMPLETED";
        public static string CANCEL = "CANCEL";

        /// <summary>
        /// Pairs each code with the localized text for the key "SO_STATUS_" plus the code, listed
        /// in the order the constants are declared.
        /// </summary>
        public static List<ItemCombobox> GetSOStatusList(GARRERIA.Base.Systems.GARRERIAMain ftsmain) {
            return new List<ItemCombobox> { 
                new ItemCombobox(PENDING_APPROVAL, ftsmain.MsgManager.Localize("SO_STATUS_" + PENDING_APPROVAL)),
                new ItemCombobox(APPROVED, ftsmain.MsgManager.Localize("SO_STATUS_" + APPROVED)),
                new ItemCombobox(DELIVERED, ftsmain.MsgManager.Localize("SO_STATUS_" + DELIVERED)),
                new ItemCombobox(COMPLETED, ftsmain.MsgManager.Localize("SO_STATUS_" + COMPLETED)),
                new ItemCombobox(CANCEL, ftsmain.MsgManager.Localize("SO_STATUS_" + CANCEL))
            };
        }
    }
}
