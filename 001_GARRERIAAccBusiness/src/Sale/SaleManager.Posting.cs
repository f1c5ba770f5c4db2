using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.ShareBusiness.Prints;
using GARRERIA.AccBusiness.Ledger;
using GARRERIA.AccBusiness.Vat;
using GARRERIA.AccBusiness.Warehouse;

namespace GARRERIA.AccBusiness.Sale
{
    // Posting of a sale when it is saved: stock movements, ledger entries from the posting rules
    // (DM_POSTING_VIEW), VAT records and the log, as Pos_SaleManager posts a POS sale; and the
    // FIFO cost of goods of the lines (SALE_COG).
    public partial class SaleManager
    {
        [NonSerialized]
        LedgerManager mLedgerManager;
        [NonSerialized]
        Vat_Transaction mVatTransaction;

        protected override void UpdateOtherData(DbTransaction tran)
        {
            if ((bool)GetConfigValue("WAREHOUSE_BALANCE"))
                CreateWarehouse(tran);
            if ((bool)GetConfigValue("AUTO_POSTING"))
                CreateAutoPostingLedger(tran);
            CreateVAT(tran);
            DoLogging();
        }

        /// <summary>
        /// Writes the stock movements of the posted sale. It removes every movement
        /// that was posted earlier for the sale, then saves the new set, in one transaction.
        /// </summary>
        void CreateWarehouse(DbTransaction tran)
        {
            // Nothing is written to the warehouse on an opening-balance setup.
            if ((bool)GetConfigValue("IS_OPENNING_BALANCE"))
            {
                return;
            }

            DataRow row = sale.DataTable.Rows[0];

            // DATA_LOG is loaded with a query that returns no rows, which gives an empty table
            // with the log's schema for the warehouse manager to fill.
            if (DataLog == null)
                DataLog = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM DATA_LOG WHERE 1=0"), "DATA_LOG");

            if (mWarehouseManager == null)
            {
                mWarehouseManager = new WarehouseManager(GARRERIAMain, GetDm("DM_ORGANIZATION"), DataLog);
                mWarehouseManager.IsDataLog = IsDataLog;
            }

            // The manager is shared with CreateWarehouseReplace. Clearing it here keeps movements
            // built by one call from being saved by the other.
            mWarehouseManager.Clear();

            // Price-increase and price-decrease adjustments do not move stock, so their earlier
            // movements are removed just as they are for a deleted sale.
            if (row.RowState == DataRowState.Deleted || row["ADJUST_TYPE"].ToString() == PrintAdjust.PRICE_ASC || row["ADJUST_TYPE"].ToString() == PrintAdjust.PRICE_DESC)
            {
                mWarehouseManager.RemoveAll((string)row["Tran_ID", DataRowVersion.Original], row["pr_key", DataRowVersion.Original], tran);
                return;
            }
            else if (row["STATUS"].ToString() != "POSTED")
            {
                if (row.RowState == DataRowState.Added) return; //no post no delete

                mWarehouseManager.RemoveAll((string)row["Tran_ID"], row["pr_key"], tran);
                return;
            }

            foreach (DataRow rowDetail in sale_detail.DataTable.Rows)
            {
                if (rowDetail.RowState != DataRowState.Deleted)
                {
                    // Only items whose warehouse balance is tracked produce movements. Other lines
                    // are skipped.
                    if (GARRERIA.ShareBusiness.Acc.Dm_Item.IsWarehouseBalance(GARRERIAMain, GetDmNoLoad("dm_item"), rowDetail["item_id"].ToString()))
                    {
                        WarehouseObject ware = new WarehouseObject();
                        ware.Pr_Key = (Guid)row["pr_key"];
                        ware.Pr_Key_Detail = (Guid)rowDetail["pr_key"];

                        ware.Organization_ID = (string)row["Organization_ID"];
                        ware.Tran_ID = (string)row["Tran_ID"];
                        ware.Tran_Date = (DateTime)row["Tran_Date"];
                        ware.Tran_No = (string)row["Tran_No"];
                        ware.Vat_Tran_No = (string)row["Vat_Tran_No"];
                        ware.Comments = (string)row["Comments"];
                        ware.Warehouse_ID = (string)rowDetail["Warehouse_ID"];
                        ware.Pr_Detail_ID = (string)row["PR_DETAIL_ID"];
                        ware.Item_Op_ID = (string)rowDetail["ITEM_OP_ID"];
                        ware.Item_Status_ID = (string)rowDetail["ITEM_STATUS_ID"];
                        ware.Item_Grade_Id = (string)rowDetail["Item_Grade_Id"];
                        ware.Item_Source_ID = (string)row["ITEM_SOURCE_ID"];

                        ware.Item_ID = (string)rowDetail["Item_ID"];
                        ware.Unit_ID_Actual = (string)rowDetail["Unit_ID"];
                        ware.Lot_No = (string)rowDetail["Lot_No"];
                        ware.Receive_Date = (DateTime)rowDetail["RECEIVE_DATE"];
                        ware.Manu_Date = (DateTime)rowDetail["Manu_Date"];
                        ware.Expired_Term = (int)rowDetail["Expired_Term"];
                        ware.Expired_Date = (DateTime)rowDetail["Expired_Date"];
                        ware.Description = (string)rowDetail["Description"];
                        // The stock quantity comes from Quantity_wh and not from the sold
                        // Quantity.
                        ware.Quantity = (decimal)rowDetail["Quantity_wh"];

                        ware.Job_Qty = (decimal)rowDetail["EMPLOYEE_COMMISSION_RATE"];
                        // Only items with the HT cost method carry a fixed unit price and amount.
                        // For other items both are left unset.
                        if (GARRERIA.ShareBusiness.Acc.Dm_Item.GetCostMethod(GARRERIAMain, GetDmNoLoad("DM_ITEM"),
                                rowDetail["ITEM_ID"].ToString()) == CostMethod.HT)
                        {
                            ware.Unit_Price = (decimal)rowDetail["fixed_unit_price"];
                            ware.Amount = (decimal)rowDetail["fixed_amount"];
                        }
                        else
                        {
                            // Other items leave the warehouse at their cost of goods (GetFIFO or
                            // the cost the line was given).
                            ware.Unit_Price = (decimal)rowDetail["COG_UNIT_PRICE"];
                            ware.Amount = (decimal)rowDetail["COG_AMOUNT"];
                            ware.Amount_Extra = (decimal)rowDetail["COG_AMOUNT_EXTRA"];
                        }

                        // When FORCE_UNIT_EXTRA_AS_UNIT is on, the extra quantity equals the sold
                        // Quantity.
                        if (!(bool)GARRERIAMain.SystemVars.GetSystemVar("FORCE_UNIT_EXTRA_AS_UNIT"))
                            ware.Quantity_Extra = (decimal)rowDetail["Quantity_Extra"];
                        else
                            ware.Quantity_Extra = (decimal)rowDetail["Quantity"];

                        DataRow rowOP = GetDm("DM_ITEM_OP").Rows.Find(rowDetail["ITEM_OP_ID"]);
                        if (rowOP != null)
                        {
                            if (rowOP["OP_TYPE"].ToString() == IssueReceive.ISSUE)
                                ware.Issue_Receive = IssueReceive.ISSUE;
                            else ware.Issue_Receive = IssueReceive.RECEIVE;
                        }
                        else
                        {
                            // An operation that is not found in DM_ITEM_OP is recorded as an
                            // issue.
                            ware.Issue_Receive = IssueReceive.ISSUE;
                        }

                        mWarehouseManager.Add(ware.Copy());
                        // With warehouse transfer on and a receiving warehouse set, each line gets
                        // a second movement into that warehouse. Its direction is the opposite of
                        // the first movement, and the line's warehouse is recorded as the issuing
                        // side.
                        if ((bool)GetConfigValue("IS_WAREHOUSE_TRANSFER") && row["Warehouse_ID_Receive"].ToString() != string.Empty)
                        {
                            ware = new WarehouseObject();
                            ware.Pr_Key = (Guid)row["pr_key"];
                            ware.Pr_Key_Detail = (Guid)rowDetail["pr_key"];

                            ware.Organization_ID = (string)row["Organization_ID"];
                            ware.Tran_ID = (string)row["Tran_ID"];
                            ware.Tran_Date = (DateTime)row["Tran_Date"];
                            ware.Tran_No = (string)row["Tran_No"];
                            ware.Vat_Tran_No = (string)row["Vat_Tran_No"];
                            ware.Comments = (string)row["Comments"];
                            ware.Warehouse_ID = (string)row["Warehouse_ID_Receive"];
                            ware.Warehouse_ID_Issue = (string)rowDetail["Warehouse_ID"];
                            ware.Item_ID = (string)rowDetail["Item_ID"];
                            ware.Unit_ID_Actual = (string)rowDetail["Unit_ID"];
                            ware.Pr_Detail_ID = (string)row["PR_DETAIL_ID"];
                            ware.Lot_No = (string)rowDetail["Lot_No"];
                            ware.Receive_Date = (DateTime)rowDetail["RECEIVE_DATE"];
                            ware.Manu_Date = (DateTime)rowDetail["Manu_Date"];
                            ware.Expired_Term = (int)rowDetail["Expired_Term"];
                            ware.Expired_Date = (DateTime)rowDetail["Expired_Date"];
                            ware.Description = (string)rowDetail["Description"];
                            ware.Quantity = (decimal)rowDetail["Quantity_wh"];
                            ware.Job_Qty = (decimal)rowDetail["EMPLOYEE_COMMISSION_RATE"];

                            if (!(bool)GARRERIAMain.SystemVars.GetSystemVar("FORCE_UNIT_EXTRA_AS_UNIT"))
                                ware.Quantity_Extra = (decimal)rowDetail["Quantity_Extra"];
                            else
                                ware.Quantity_Extra = (decimal)rowDetail["Quantity"];

                            if (GARRERIA.ShareBusiness.Acc.Dm_Item.GetCostMethod(GARRERIAMain,
                                    GetDmNoLoad("DM_ITEM"), rowDetail["ITEM_ID"].ToString()) == CostMethod.HT)
                            {
                                ware.Unit_Price = (decimal)rowDetail["fixed_unit_price"];
                                ware.Amount = (decimal)rowDetail["fixed_amount"];
                            }
                            else
                            {
                                // The receiving leg takes in the cost the issuing leg gives out.
                                ware.Unit_Price = (decimal)rowDetail["COG_UNIT_PRICE"];
                                ware.Amount = (decimal)rowDetail["COG_AMOUNT"];
                                ware.Amount_Extra = (decimal)rowDetail["COG_AMOUNT_EXTRA"];
                            }

                            if (rowOP != null)
                            {
                                // The transfer leg flips the first leg's direction. An issue from
                                // the line's warehouse becomes a receipt at the receiving
                                // warehouse.
                                if (rowOP["OP_TYPE"].ToString() == IssueReceive.ISSUE)
                                    ware.Issue_Receive = IssueReceive.RECEIVE;
                                else ware.Issue_Receive = IssueReceive.ISSUE;
                            }
                            else
                            {
                                ware.Issue_Receive = IssueReceive.RECEIVE;
                            }

                            // The transfer leg uses the operation id returned by
                            // GetTransferItemOpID, not the line's own operation.
                            ware.Item_Op_ID = GetTransferItemOpID((string)rowDetail["ITEM_OP_ID"]);
                            ware.Item_Source_ID = (string)row["ITEM_SOURCE_ID"];
                            ware.Item_Status_ID = (string)rowDetail["ITEM_STATUS_ID"];
                            ware.Item_Grade_Id = (string)rowDetail["Item_Grade_Id"];

                            mWarehouseManager.Add(ware.Copy());
                        }
                    }
                }
            }

            // Removal runs after the new movements are built but before Update, so a sale that is
            // posted again replaces its stock entries instead of doubling them.
            mWarehouseManager.RemoveAll((string)row["Tran_ID"], row["pr_key"], tran);
            mWarehouseManager.Update(tran);
        }

        private string GetTransferItemOpID(string itemopid)
        {
            DataRow row = GetDm("DM_ITEM_OP").Rows.Find(itemopid);
            if (row == null)
            {
                return string.Empty;
            }
            else
            {
                return row["TRANSFER_ITEM_OP_ID"].ToString();
            }
        }

		private void  CreateAutoPostingLedger(DbTransaction tran)
		{
			System.Data.DataRow drMaster = sale.DataTable.Rows[0];

			if (drMaster.RowState != System.Data.DataRowState.Deleted && drMaster["STATUS"].ToString()=="POSTED" )
			{
                if (DataLog == null)
                {
                    DataLog = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM DATA_LOG WHERE 1=0"), "DATA_LOG");
                }
                if (mLedgerManager == null)
                {
                    mLedgerManager = new LedgerManager(GARRERIAMain, GetDm("DM_ORGANIZATION"), DataLog, GetDm("DM_ACCOUNT")) { IsDataLog = IsDataLog };
                }

				mLedgerManager.Clear();
				
				foreach (DataRow drDetail in sale_detail.DataTable.Rows)
				{
					if (sale_detail.IsValidRow(drDetail))
					{
						DataView dvPosting = GetPostingRows(drDetail);

						LedgerObject oLedgerObject = new LedgerObject();
						oLedgerObject.Pr_Key = (Guid)drMaster["pr_key"];
						oLedgerObject.Pr_Key_Detail = (Guid)drDetail["pr_key"];
						oLedgerObject.Organization_ID = (string)drMaster["Organization_ID"];
						oLedgerObject.Tran_ID = (string)drMaster["Tran_ID"];
						oLedgerObject.Tran_Date = (DateTime)drMaster["Tran_Date"];
						oLedgerObject.Tran_No = (string)drMaster["Tran_No"];
						oLedgerObject.Vat_Tran_No = (string)drMaster["Vat_Tran_No"];
                        oLedgerObject.Vat_Tran_Date = (DateTime)drMaster["Vat_Tran_Date"];
						oLedgerObject.Vat_Tran_Serie = (string)drMaster["Vat_Tran_Serie"];
						oLedgerObject.Payment_Method_Id = (string)drMaster["Payment_Method_Id"];
						oLedgerObject.Payment_Term_Id = (string)drMaster["Payment_Term_Id"];
						oLedgerObject.Payment_Date = (DateTime)drMaster["Payment_Date"];
						oLedgerObject.Contact_Person = (string)drMaster["Contact_Person"];
						oLedgerObject.Address = (string)drMaster["Address"];
						oLedgerObject.Comments = (string)drMaster["Comments"];
						oLedgerObject.Description = (string)drDetail["Description"];
						oLedgerObject.Currency_ID = (string)drMaster["Currency_ID"];
						oLedgerObject.Exchange_Rate = (decimal)drMaster["Exchange_Rate"];
                        oLedgerObject.Pr_Detail_ID = (string)drMaster["Rec_Pr_Detail_ID"];
						oLedgerObject.Item_ID = (string)drDetail["Item_ID"];
						oLedgerObject.Item_Op_ID = (string)drDetail["Item_Op_ID"];
						oLedgerObject.Job_ID = (string)drDetail["Job_ID"];

                        foreach (DataRowView drPosting in dvPosting)
						{
                            // Pr_Detail_ID is reset for every rule because a previous rule may
                            // have left it at TAX_OFFICE_ID or at that rule's own PR_DETAIL_ID.
                            oLedgerObject.Pr_Detail_ID = (string)drMaster["Rec_Pr_Detail_ID"];
                            // Expense_ID and Job_ID are only filled when empty. The first posting
                            // rule that supplies a value wins for the rest of this detail line.
                            if (oLedgerObject.Expense_ID == string.Empty)
							{
								oLedgerObject.Expense_ID = drPosting["EXPENSE_ID"].ToString();
							}
							if (oLedgerObject.Job_ID == string.Empty)
							{
								oLedgerObject.Job_ID = drPosting["JOB_ID"].ToString();
							}
							if (oLedgerObject.Pr_Detail_ID == string.Empty)
							{
								oLedgerObject.Pr_Detail_ID = drPosting["PR_DETAIL_ID"].ToString();
							}
							oLedgerObject.Is_Product_Cost =0;
							oLedgerObject.Quantity = (decimal)drDetail["Quantity"];
							oLedgerObject.Unit_Price = (decimal)drDetail["Unit_Price"];
							oLedgerObject.Unit_Price_Orig = (decimal)drDetail["Unit_Price_Orig"];
							
							// The stored formula is rewritten into DataColumn expression syntax:
							// every '.' is dropped, then ':' becomes the decimal/member separator,
							// and the type name is restored to the casing Convert expects. A
							// formula therefore must use ':' wherever a real dot is meant.
							string sFormula =  drPosting["POSTING_FORMULA"].ToString().Replace(".", string.Empty).Replace(":", ".").Replace("SYSTEM.INT32","System.Int32");					
							string sFormulaOrig = this.GetOrigFormula(drPosting["POSTING_FORMULA"].ToString()).Replace(".", string.Empty).Replace(":", ".").Replace("SYSTEM.INT32","System.Int32");
							
							// The formula is evaluated by adding it as an expression column to the
							// detail table and reading the value back for this row. The column
							// name must not already exist, so both columns are removed again
							// before the next posting rule.
							DataColumn dcFormula = new DataColumn("CALCULATION", System.Type.GetType("System.Decimal"), sFormula);
							sale_detail.DataTable.Columns.Add(dcFormula);

							DataColumn dcFormulaOrig = new DataColumn("CALCULATION_ORIG", System.Type.GetType("System.Decimal"), sFormulaOrig);
							sale_detail.DataTable.Columns.Add(dcFormulaOrig);

							// The cast assumes the expression yields a decimal. A formula that
							// evaluates to DBNull for this row throws here, and the temporary
							// columns are then left on the table.
							oLedgerObject.Amount = (decimal)drDetail[dcFormula];
							oLedgerObject.Amount_Orig = (decimal)drDetail[dcFormulaOrig];

							oLedgerObject.Debit_Credit = DebitCredit.DEB;
							oLedgerObject.Account_ID = (string)drPosting["ACCOUNT_ID_DEBIT"];
							oLedgerObject.Account_ID_Contra = (string)drPosting["ACCOUNT_ID_CREDIT"];
                            // A VAT posting whose debit account is flagged IS_VAT is booked
                            // against the tax office instead of the customer. Pr_Detail_ID is
                            // reset right after Add so the override never carries into the credit
                            // side.
                            if ((Int16)drPosting["IS_VAT"] == 1 && Dm_Account.IsRelated(GARRERIAMain, GetDm("DM_ACCOUNT"), oLedgerObject.Account_ID, "IS_VAT"))
							{
                                oLedgerObject.Pr_Detail_ID = (string)drMaster["TAX_OFFICE_ID"];
							}
							// Copy is needed because the same object is reused for the credit
							// entry and for later rules. Adding the instance itself would let
							// later changes overwrite the queued entry.
							mLedgerManager.Add(oLedgerObject.Copy());
                            oLedgerObject.Pr_Detail_ID = (string)drMaster["Rec_Pr_Detail_ID"];
							if (oLedgerObject.Pr_Detail_ID == string.Empty)
							{
								oLedgerObject.Pr_Detail_ID = drPosting["PR_DETAIL_ID"].ToString();
							}

							oLedgerObject.Debit_Credit = DebitCredit.CRD;
							oLedgerObject.Account_ID = (string)drPosting["ACCOUNT_ID_CREDIT"];
							oLedgerObject.Account_ID_Contra = (string)drPosting["ACCOUNT_ID_DEBIT"];
							if ((Int16)drPosting["IS_VAT"] == 1 && Dm_Account.IsRelated(GARRERIAMain, GetDm("DM_ACCOUNT"), oLedgerObject.Account_ID, "IS_VAT"))
							{
                                oLedgerObject.Pr_Detail_ID = (string)drMaster["TAX_OFFICE_ID"];
							}
							mLedgerManager.Add(oLedgerObject.Copy());
                            oLedgerObject.Pr_Detail_ID = (string)drMaster["Rec_Pr_Detail_ID"];
							if (oLedgerObject.Pr_Detail_ID == string.Empty)
							{
								oLedgerObject.Pr_Detail_ID = drPosting["PR_DETAIL_ID"].ToString();
							}

							// Removal must happen on every iteration. Otherwise the next posting
							// rule fails with a duplicate "CALCULATION" column.
							sale_detail.DataTable.Columns.Remove(dcFormula);
							sale_detail.DataTable.Columns.Remove(dcFormulaOrig);
							
							// The VAT accounts of the last VAT rule are remembered on the detail
							// row. CreateVAT reads ACCOUNT_ID_VAT_DEBIT/CREDIT, so it has to run
							// after this method for those values to be filled.
							if ((Int16)drPosting["IS_VAT"] == 1)
							{
								drDetail["ACCOUNT_ID_VAT_CREDIT"] = (string)drPosting["ACCOUNT_ID_CREDIT"];
								drDetail["ACCOUNT_ID_VAT_DEBIT"] = (string)drPosting["ACCOUNT_ID_DEBIT"];
							}
						}
					}
				}
                // Existing entries for this transaction are deleted before the freshly built set
                // is written. Posting the same sale twice therefore replaces its entries instead
                // of duplicating them.
                mLedgerManager.RemoveAll((string)drMaster["Tran_ID"], drMaster["pr_key"], tran);
				mLedgerManager.Update(tran);
			}
			else if (drMaster.RowState == DataRowState.Deleted || drMaster.RowState == DataRowState.Modified)
			{
                if (DataLog == null)
                {
                    DataLog = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM DATA_LOG WHERE 1=0"), "DATA_LOG");
                }
                if (mLedgerManager == null)
                {
                    mLedgerManager = new LedgerManager(GARRERIAMain, GetDm("DM_ORGANIZATION"), DataLog, GetDm("DM_ACCOUNT")) { IsDataLog = IsDataLog };
                }

                mLedgerManager.Clear();
                // The Original version is read because a Deleted row throws on current-value
                // access, and a modified key must still find the entries written under the old
                // values.
                mLedgerManager.RemoveAll((string)drMaster["Tran_ID", DataRowVersion.Original], drMaster["pr_key", DataRowVersion.Original], tran);
			}
		}

        /// <summary>
        /// Picks the posting rules from DM_POSTING_VIEW that fit one detail row. The transaction
        /// kind, warehouse class, item class, item operation and item source all come from the
        /// current header row. A lookup that finds nothing leaves an empty id, so only ',,' ("any")
        /// entries can match that field.
        /// </summary>
        private DataView GetPostingRows(DataRow detailrow)
        {
            LoadPostingView();
            DataRow row = ObjectBase.GetRowByID(this.GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", this.sale.DataTable.Rows[0]["PR_DETAIL_ID"].ToString());
            string fr_pr_detail_class_id = row == null ? string.Empty : row["PR_DETAIL_CLASS_ID"].ToString();

            DataRow wrow;
            // The cached lookup table is used when it is loaded. Otherwise a single row is fetched
            // by id.
            if (this.GetDmNoLoad("DM_WAREHOUSE") != null)
            {
                wrow = this.GetDmNoLoad("DM_WAREHOUSE").Rows.Find(detailrow["WAREHOUSE_ID"]);
            }
            else
            {
                wrow = ObjectBase.GetRowByID(this.GARRERIAMain, "DM_WAREHOUSE", "WAREHOUSE_ID", detailrow["WAREHOUSE_ID"].ToString());
            }
            string warehouse_class_id = wrow == null ? string.Empty : wrow["WAREHOUSE_CLASS_ID"].ToString();
            DataRow irow;
            if (this.GetDmNoLoad("DM_ITEM") != null)
            {
                irow = this.GetDmNoLoad("DM_ITEM").Rows.Find(detailrow["ITEM_ID"]);
            }
            else
            {
                irow = ObjectBase.GetRowByID(this.GARRERIAMain, "DM_ITEM", "ITEM_ID", detailrow["ITEM_ID"].ToString());
            }

            DataRow orow;
            if (this.GetDmNoLoad("DM_ITEM_OP") != null)
            {
                orow = this.GetDmNoLoad("DM_ITEM_OP").Rows.Find(detailrow["ITEM_OP_ID"]);
            }
            else
            {
                orow = ObjectBase.GetRowByID(this.GARRERIAMain, "DM_ITEM_OP", "ITEM_OP_ID", detailrow["ITEM_OP_ID"].ToString());
            }
            string item_class_id = irow == null ? string.Empty : irow["ITEM_CLASS_ID"].ToString();
            string issue_receive = orow == null ? string.Empty : orow["OP_TYPE"].ToString();
            // Rules are kept only if the transaction date falls inside their DAY_START..DAY_END
            // range, with both ends included.
            string filter = "DAY_START <= " + Functions.ParseDateFilter((DateTime)sale.DataTable.Rows[0]["TRAN_DATE"])
                + " AND DAY_END >= " + Functions.ParseDateFilter((DateTime)sale.DataTable.Rows[0]["TRAN_DATE"]);
            filter += " AND ISSUE_RECEIVE='" + issue_receive + "'";
            // The list columns of a posting rule hold comma-wrapped id lists. ',,' means "any" and
            // matches every value. Otherwise the id must appear as ",id," inside the list, so "A1"
            // does not match ",A12,".
            filter += " AND (PR_DETAIL_CLASS_ID=',,' OR PR_DETAIL_CLASS_ID LIKE '*," + fr_pr_detail_class_id + ",*')";
            filter += " AND (ITEM_CLASS_ID=',,' OR ITEM_CLASS_ID LIKE '*," + item_class_id + ",*')";
            // The NOT_ITEM_ID flag inverts the item list. With 0 the rule applies to the listed
            // items; with 1 it applies to every item not listed.
            filter += " AND (ITEM_ID=',,' OR (ITEM_ID LIKE '*," + detailrow["ITEM_ID"].ToString() + ",*' AND NOT_ITEM_ID=0) OR (ITEM_ID NOT LIKE '*," + detailrow["ITEM_ID"].ToString() + ",*' AND NOT_ITEM_ID=1))";
            filter += " AND (ITEM_OP_ID=',,' OR ITEM_OP_ID LIKE '*," + detailrow["ITEM_OP_ID"].ToString() + ",*')";
            filter += " AND (WAREHOUSE_CLASS_ID=',,' OR WAREHOUSE_CLASS_ID LIKE '*," + warehouse_class_id + ",*')";
            filter += " AND (ITEM_SOURCE_ID=',,' OR ITEM_SOURCE_ID LIKE '*," + sale.DataTable.Rows[0]["ITEM_SOURCE_ID"].ToString() + ",*')";
            return new DataView(this.DataSet.Tables["DM_POSTING_VIEW"], filter, string.Empty, DataViewRowState.CurrentRows);
        }

        private void LoadPostingView()
        {
            // This only runs when DM_POSTING_VIEW is absent, so the comma padding is applied once.
            // If the table is loaded again by another path without this padding, lookups that
            // expect ",id," stop matching.
            if (DataSet.Tables.IndexOf("DM_POSTING_VIEW") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_POSTING_VIEW", "DAY_START,DAY_END,ITEM_SOURCE_ID,ITEM_OP_ID,ITEM_CLASS_ID,ITEM_ID,PR_DETAIL_CLASS_ID,WAREHOUSE_CLASS_ID,ISSUE_RECEIVE,NOT_ITEM_ID,ACCOUNT_ID_DEBIT,ACCOUNT_ID_CREDIT,POSTING_FORMULA,PR_DETAIL_ID,JOB_ID,EXPENSE_ID,IS_VAT,IS_WAREHOUSE","ACTIVE=1");
                foreach (DataRow drRow in DataSet.Tables["DM_POSTING_VIEW"].Rows)
                {
                    // Each id list is wrapped in leading and trailing commas so a lookup can
                    // search for ",id," and match whole entries only. For example "A1,B2" becomes
                    // ",A1,B2," and a search for ",A1," will not hit "A10". An empty value becomes
                    // ",,".
                    drRow["ITEM_SOURCE_ID"] = "," + drRow["ITEM_SOURCE_ID"].ToString().Trim() + ",";
                    drRow["ITEM_OP_ID"] = "," + drRow["ITEM_OP_ID"].ToString().Trim() + ",";
                    drRow["ITEM_CLASS_ID"] = "," + drRow["ITEM_CLASS_ID"].ToString().Trim() + ",";
                    drRow["ITEM_ID"] = "," + drRow["ITEM_ID"].ToString().Trim() + ",";
                    drRow["PR_DETAIL_CLASS_ID"] = "," + drRow["PR_DETAIL_CLASS_ID"].ToString().Trim() + ",";
                    drRow["WAREHOUSE_CLASS_ID"] = "," + drRow["WAREHOUSE_CLASS_ID"].ToString().Trim() + ",";
                    
                }
                // Accept after the rewrite so the padded values count as the loaded state, not as
                // pending edits.
                DataSet.Tables["DM_POSTING_VIEW"].AcceptChanges();
            }
        }

        /// <summary>
        /// Rewrites a posting formula so it refers to the *_ORIG columns instead of the
        /// main-currency ones. Each token includes its surrounding dots, so a replaced name is not
        /// matched again as a suffix. For example, COG_AMOUNT is handled by its own entry, not by
        /// ".AMOUNT.".
        /// </summary>
        private string GetOrigFormula(string formula)
        {
            return formula.Replace(".UNIT_PRICE.", ".UNIT_PRICE_ORIG.")
                .Replace(".COG_UNIT_PRICE.", ".COG_UNIT_PRICE_ORIG.")
                .Replace(".AMOUNT.", ".AMOUNT_ORIG.")
                .Replace(".VAT_INCOME_AMOUNT.", ".VAT_INCOME_AMOUNT_ORIG.")
                .Replace(".VAT_TAX_AMOUNT.", ".VAT_TAX_AMOUNT_ORIG.")
                .Replace(".DISCOUNT_AMOUNT.", ".DISCOUNT_AMOUNT_ORIG.")
                .Replace(".LUX_TAX_AMOUNT.", ".LUX_TAX_AMOUNT_ORIG.")
                .Replace(".EMPLOYEE_COMMISSION.", ".EMPLOYEE_COMMISSION_ORIG.")
                .Replace(".EXPORT_TAX_AMOUNT.", ".EXPORT_TAX_AMOUNT_ORIG.")
                .Replace(".COG_AMOUNT.", ".COG_AMOUNT_ORIG.")
                .Replace(".SALE_COST.", ".SALE_COST_ORIG.")
                .Replace(".TOTAL_AMOUNT.", ".TOTAL_AMOUNT_ORIG.");
        }

        /// <summary>
        /// Builds sales VAT records for each detail line, plus purchase VAT records for lines whose
        /// ITEM_OP_ID equals PROMOTION_ITEM_OP_ID. During opening-balance entry nothing is written
        /// or removed.
        /// </summary>
        private void  CreateVAT(DbTransaction tran)
		{
            if ((bool)GetConfigValue("IS_OPENNING_BALANCE"))
            {
                return;
            }

			System.Data.DataRow drMaster = sale.DataTable.Rows[0];
            if (mVatTransaction == null)
            {
                mVatTransaction = new Vat_Transaction(GARRERIAMain, true, true, GetDm("DM_ORGANIZATION"), GetDmNoLoad("DM_ACCOUNT"), GetDmNoLoad("DM_PR_DETAIL"), GetDm("DM_VAT_TAX"), GetDm("DM_VAT_PURCHASE")) { IsDataLog = IsDataLog };
            }
			mVatTransaction.Clear();

			if (drMaster.RowState != DataRowState.Deleted)
			{
				if (drMaster["STATUS"].ToString()=="POSTED")
				{
					// TranId is set before records are added. The purchase pass later switches it,
					// so records belonging to each pass must be added while the matching TranId is
					// set.
					mVatTransaction.TranId = GARRERIAMain.SystemVars.GetSystemVar("VAT_SALE_TRAN_ID").ToString();
					
					foreach (DataRow drDetail in sale_detail.DataTable.Rows)
					{
						if (drDetail.RowState != DataRowState.Deleted)
						{
							VATObject oVATObject = new VATObject();
							oVATObject.Pr_Key = System.Guid.NewGuid();
							oVATObject.Pr_Key_Orig = (Guid)drMaster["pr_key"];
							oVATObject.Pr_Key_Detail_Orig = (Guid)drDetail["pr_key"];
							oVATObject.Organization_ID = (string)drMaster["Organization_ID"];
							oVATObject.Tran_Id_Orig = (string)drMaster["Tran_ID"];
							oVATObject.Tran_Date_Orig = (DateTime)drMaster["Tran_Date"];
							oVATObject.Tran_No_Orig = (string)drMaster["Tran_No"];
							oVATObject.Vat_Tran_Serie = (string)drMaster["Vat_Tran_serie"];
							oVATObject.Vat_Tran_Date = (DateTime)drMaster["Vat_Tran_Date"];
							oVATObject.Vat_Tran_No = (string)drMaster["Vat_Tran_No"];
                            oVATObject.Vat_Tracking_Code = (string)drMaster["VERIFICATION_CODE"];
							oVATObject.Template_Serie = (string)drMaster["Template_Serie"];
							oVATObject.Vat_Purchase_Id = (string)drMaster["Vat_Purchase_Id"];
							oVATObject.Tax_Office_ID = (string)drMaster["TAX_OFFICE_ID"];
							oVATObject.Pr_Detail_ID = (string)drMaster["Pr_Detail_ID"];

							// Promotional lines carry the organization's own official name,
							// address and tax number instead of the customer's.
							if (drDetail["ITEM_OP_ID"].ToString() == GARRERIAMain.SystemVars.GetSystemVar("PROMOTION_ITEM_OP_ID").ToString())
							{
								oVATObject.Pr_Detail_ID = (string)drMaster["Pr_Detail_ID"];
								oVATObject.Pr_Detail_Name = GARRERIAMain.SystemVars.GetSystemVar("OFFICIAL_COMPANY_NAME").ToString().Trim();
								oVATObject.Address = GARRERIAMain.SystemVars.GetSystemVar("OFFICIAL_ADDRESS").ToString();
								oVATObject.Tax_File_Number = GARRERIAMain.SystemVars.GetSystemVar("OFFICIAL_TAX_FILE_NUMBER").ToString().Trim();
							}
							else
							{
								oVATObject.Pr_Detail_ID = (string)drMaster["Pr_Detail_ID"];
								oVATObject.Pr_Detail_Name = (string)drMaster["Pr_Detail_Name"];
								oVATObject.Address = (string)drMaster["Address"];
								oVATObject.Tax_File_Number = (string)drMaster["Tax_File_Number"];
							}
							oVATObject.Vat_Tax_Id = (string)drDetail["Vat_Tax_Id"];
							oVATObject.Vat_Tax_Rate = (decimal)drDetail["Vat_Tax_Rate"];
							oVATObject.Item_ID = (string)drDetail["Item_ID"];
							oVATObject.Item_Name = (string)drDetail["Description"];

							// An issue-type operation keeps the VAT amounts positive, while other
							// types and operations in the PROMOTION_ITEM_OP1_ID list are negated.
							// When the operation is not found in DM_ITEM_OP, the amounts stay
							// positive.
							DataRow drItem = this.GetDm("DM_ITEM_OP").Rows.Find(drDetail["ITEM_OP_ID"]);
							if (drItem != null)
							{
                                if (Functions.InListAbsolute(drItem["ITEM_OP_ID"].ToString(), GARRERIAMain.SystemVars.GetSystemVar("PROMOTION_ITEM_OP1_ID").ToString()))
                                {
                                    oVATObject.Amount_Item = (decimal)drDetail["vat_income_amount"] * -1;
                                    oVATObject.Amount = (decimal)drDetail["vat_tax_amount"] * -1;
                                }
                                else if (drItem["OP_TYPE"].ToString() == IssueReceive.ISSUE)
								{
									oVATObject.Amount_Item = (decimal)drDetail["vat_income_amount"];
									oVATObject.Amount = (decimal)drDetail["vat_tax_amount"];
								}
								else
								{
									oVATObject.Amount_Item = (decimal)drDetail["vat_income_amount"] * -1;
                                    oVATObject.Amount = (decimal)drDetail["vat_tax_amount"] * -1;
								}
							}
							else
							{
								oVATObject.Amount_Item = (decimal)drDetail["vat_income_amount"];
								oVATObject.Amount = (decimal)drDetail["vat_tax_amount"];
							}

							oVATObject.Comments =(string)drMaster["Comments"];
                            // For operations in the PROMOTION_ITEM_OP1_ID list the VAT accounts
                            // are swapped, so the record's Account_ID is the debit side.
                            if (Functions.InListAbsolute(drDetail["ITEM_OP_ID"].ToString(), GARRERIAMain.SystemVars.GetSystemVar("PROMOTION_ITEM_OP1_ID").ToString()))
                            {
                                oVATObject.Account_ID = (string)drDetail["ACCOUNT_ID_VAT_DEBIT"];
                                oVATObject.Account_ID_Contra = (string)drDetail["ACCOUNT_ID_VAT_CREDIT"];
                            }
                            else
                            {
                                oVATObject.Account_ID = drDetail["ACCOUNT_ID_VAT_CREDIT"].ToString();
                                oVATObject.Account_ID_Contra = drDetail["ACCOUNT_ID_VAT_DEBIT"].ToString();
                            }
							oVATObject.Debit_Credit = DebitCredit.CRD;

							// A record is written only when invoice number, series, item name,
							// party name and tax code are all non-blank. A skipped line only
							// raises a warning when it has both a tax code and an invoice number,
							// and only when SHOW_VAT_WARNING is on.
							if (oVATObject.Vat_Tran_No.Trim().Length != 0 &&
								oVATObject.Vat_Tran_Serie.Trim().Length != 0 &&
								oVATObject.Item_Name.Trim().Length != 0 &&
								oVATObject.Pr_Detail_Name.Trim().Length != 0 &&
								oVATObject.Vat_Tax_Id.Trim().Length != 0)
							{
								mVatTransaction.Add(oVATObject.Copy());
							}
							else
							{
                                if (oVATObject.Vat_Tax_Id.Length != 0 && oVATObject.Vat_Tran_No.Trim().Length != 0)
								{
                                    if ((bool)GARRERIAMain.SystemVars.GetSystemVar("SHOW_VAT_WARNING"))
                                    {
                                        GARRERIAMain.MessageList.Add(GARRERIAMain.MsgManager.Localize("MSG_WARNING_VAT_SALE"));
                                    }
								}
							}
						}
					}

                    mVatTransaction.TranId = GARRERIAMain.SystemVars.GetSystemVar("VAT_PURCHASE_TRAN_ID").ToString();

                    // This second pass writes purchase VAT for promotional lines only, as debit
                    // records under VAT_PURCHASE_TRAN_ID.
                    foreach (DataRow drDetail in this.sale_detail.DataTable.Rows)
                    {
                        if (drDetail.RowState != DataRowState.Deleted && drDetail["ITEM_OP_ID"].ToString() == GARRERIAMain.SystemVars.GetSystemVar("PROMOTION_ITEM_OP_ID").ToString())
                        {
                            VATObject oVATObject = new VATObject();
                            oVATObject.Pr_Key = System.Guid.NewGuid();
                            oVATObject.Pr_Key_Orig = (Guid)drMaster["pr_key"];
                            oVATObject.Pr_Key_Detail_Orig = (Guid)drDetail["pr_key"];
                            oVATObject.Organization_ID = (string)drMaster["Organization_ID"];
                            oVATObject.Tran_Id_Orig = (string)drMaster["Tran_ID"];
                            oVATObject.Tran_Date_Orig = (DateTime)drMaster["Tran_Date"];
                            oVATObject.Tran_No_Orig = (string)drMaster["Tran_No"];
                            oVATObject.Vat_Tran_Serie = (string)drMaster["Vat_Tran_serie"];
                            oVATObject.Vat_Tran_Date = (DateTime)drMaster["Vat_Tran_Date"];
                            oVATObject.Vat_Tran_No = (string)drMaster["Vat_Tran_No"];
                            oVATObject.Template_Serie = (string)drMaster["Template_Serie"];
                            oVATObject.Vat_Purchase_Id = "1.";
                            oVATObject.Tax_Office_ID = (string)drMaster["TAX_OFFICE_ID"];
                            oVATObject.Pr_Detail_ID = (string)drMaster["Pr_Detail_ID"];

                            if (drDetail["ITEM_OP_ID"].ToString() == GARRERIAMain.SystemVars.GetSystemVar("PROMOTION_ITEM_OP_ID").ToString())
                            {
                                oVATObject.Pr_Detail_ID = (string)drMaster["Pr_Detail_ID"];
                                oVATObject.Pr_Detail_Name = GARRERIAMain.SystemVars.GetSystemVar("OFFICIAL_COMPANY_NAME").ToString().Trim();
                                oVATObject.Address = GARRERIAMain.SystemVars.GetSystemVar("OFFICIAL_ADDRESS").ToString();
                                oVATObject.Tax_File_Number = GARRERIAMain.SystemVars.GetSystemVar("OFFICIAL_TAX_FILE_NUMBER").ToString().Trim();
                            }
                            else
                            {
                                oVATObject.Pr_Detail_ID = (string)drMaster["Pr_Detail_ID"];
                                oVATObject.Pr_Detail_Name = (string)drMaster["Pr_Detail_Name"];
                                oVATObject.Address = (string)drMaster["Address"];
                                oVATObject.Tax_File_Number = (string)drMaster["Tax_File_Number"];
                            }
                            oVATObject.Vat_Tax_Id = (string)drDetail["Vat_Tax_Id"];
                            oVATObject.Vat_Tax_Rate = (decimal)drDetail["Vat_Tax_Rate"];
                            oVATObject.Item_ID = (string)drDetail["Item_ID"];
                            oVATObject.Item_Name = (string)drDetail["Description"];

                            DataRow drItem = this.GetDm("DM_ITEM_OP").Rows.Find(drDetail["ITEM_OP_ID"]);
                            if (drItem != null)
                            {

                                if (drItem["OP_TYPE"].ToString() == IssueReceive.ISSUE)
                                {
                                    oVATObject.Amount_Item = (decimal)drDetail["vat_income_amount"];
                                    oVATObject.Amount = (decimal)drDetail["vat_tax_amount"];
                                }
                                else
                                {
                                    oVATObject.Amount_Item = (decimal)drDetail["vat_income_amount"] * -1;
                                    oVATObject.Amount = (decimal)drDetail["vat_tax_amount"] * -1;
                                }
                            }
                            else
                            {
                                oVATObject.Amount_Item = (decimal)drDetail["vat_income_amount"];
                                oVATObject.Amount = (decimal)drDetail["vat_tax_amount"];
                            }

                            oVATObject.Comments = (string)drMaster["Comments"];

                            oVATObject.Account_ID_Contra = drDetail["ACCOUNT_ID_VAT_CREDIT"].ToString();
                            oVATObject.Account_ID = drDetail["ACCOUNT_ID_VAT_DEBIT"].ToString();

                            oVATObject.Debit_Credit = DebitCredit.DEB;

                            if (oVATObject.Vat_Tran_No.Trim().Length != 0 &&
                                oVATObject.Vat_Tran_Serie.Trim().Length != 0 &&
                                oVATObject.Item_Name.Trim().Length != 0 &&
                                oVATObject.Pr_Detail_Name.Trim().Length != 0 &&
                                oVATObject.Vat_Tax_Id.Trim().Length != 0)
                            {
                                mVatTransaction.Add(oVATObject.Copy());
                            }
                            else
                            {
                                if (oVATObject.Vat_Tax_Id.Length != 0 && oVATObject.Vat_Tran_No.Trim().Length != 0)
                                {

                                    if ((bool)GARRERIAMain.SystemVars.GetSystemVar("SHOW_VAT_WARNING"))
                                    {
                                        GARRERIAMain.MessageList.Add(GARRERIAMain.MsgManager.Localize("MSG_WARNING_VAT_SALE"));
                                    }
  
                                }
                            }
                        }
                    }
                    
                    // Old VAT records of this sale are cleared before saving, so reposting never
                    // duplicates them.
                    mVatTransaction.RemoveAll((string)drMaster["Tran_ID"], drMaster["pr_key"], tran);
					mVatTransaction.UpdateData(tran);
				}
				else if (drMaster.RowState != DataRowState.Added)
				{
					mVatTransaction.RemoveAll((string)drMaster["Tran_ID"], drMaster["pr_key"], tran);
				}
			}
			else
			{
                // For a deleted sale the keys are read from the Original version, because current
                // values are unavailable on a Deleted row.
                mVatTransaction.RemoveAll((string)drMaster["Tran_ID", DataRowVersion.Original], drMaster["pr_key", DataRowVersion.Original], tran);
			}
		}

        private void DoLogging()
        {
            if (!IsLogging) return;

            if (sale.DataTable.Rows.Count > 0)
            {
                DataRow row = sale.DataTable.Rows[0];
                if (sale.IsValidRow(row))
                {
                    // Rows that are not new are logged as edits with old->new transaction and VAT
                    // numbers. An invalid (deleted) row is logged from its original values.
                    if (row.RowState == DataRowState.Added)                                                
                    {
                        Logging.Log(GARRERIAMain, ActionType.ADD, row["TRAN_ID"] + "," + ((DateTime)row["TRAN_DATE"]).Date + ",No: " + row["TRAN_NO"] + ",VAT: " + row["VAT_TRAN_NO"]);
                    }
                    else
                    {
                        Logging.Log(GARRERIAMain, ActionType.EDIT,
                            row["TRAN_ID"] + ", Date: " + ((DateTime)row["TRAN_DATE"]).Date + ", No:" + row["TRAN_NO", DataRowVersion.Original] + "->" + row["TRAN_NO"]
                            + ",VAT: " + row["VAT_TRAN_NO", DataRowVersion.Original] + "->" + row["VAT_TRAN_NO"]
                            );
                    }
                }
                else
                {
                    Logging.Log(GARRERIAMain, ActionType.DELETE, row["TRAN_ID", DataRowVersion.Original] + "," + ((DateTime)row["TRAN_DATE", DataRowVersion.Original]).Date + ","
                    + row["TRAN_NO", DataRowVersion.Original] + ", Vat: " + row["VAT_TRAN_NO", DataRowVersion.Original]);
                }
            }
        }
    }
}
