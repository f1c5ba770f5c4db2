/*
 * Builds sale instruction documents from this sale order, validates a sale document against
 * customer credit limits, overdue debt and warehouse stock, and refreshes delivery data when a
 * record loads. CreateSaleInstruction works on two managers: this one is the source order, and the
 * one passed in is the target that gets a new header plus one line for each order line with
 * quantity still to instruct. CheckCredit picks one of three ways to group lines by customer, and
 * optionally by item class 1, before calling the ledger limit check and then CheckOverDueCredit
 * for each group. AddNewDetail and InsertDetail fill header-held fields into every new line, and
 * CreateSaleInstruction relies on this when it adds target lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Business;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.Global;
using System.Security.AccessControl;
using GARRERIA.AccBusiness.Ledger;


namespace GARRERIA.AccBusiness.Sale
{
    public partial class SOManager : ManagerBase
    {
        /// <summary>
        /// Copies the source order's header and its remaining line quantities into soManager as a
        /// new record. Only lines whose PR_DETAIL_ID is in pr_detail_id are used. An empty
        /// vehicleid keeps the order's vehicle. Every header value is read from this manager's so
        /// row and written to soManager.so, so this manager must already hold a loaded order.
        /// </summary>
        public void CreateSaleInstruction(SOManager soManager, List<string> pr_detail_id, string vehicleid)
        {
            // Shares this manager's loaded tables, except its header and detail tables, with the
            // target when the target has no table of that name yet. Copy() gives the target its
            // own DataTable instance, because a DataTable can belong to only one DataSet.
            foreach (DataTable dt in DataSet.Tables)
            {
                if (dt.TableName != so.TableName && dt.TableName != so_detail.TableName)
                {
                    if (soManager.GetDmNoLoad(dt.TableName) == null)
                        soManager.DataSet.Tables.Add(dt.Copy());                    
                }
            }
            // The target is restored and given a new record before any SetValue, so the header
            // values below go onto that fresh row and not onto a record it held before.
            soManager.RestoreData();

            soManager.AddNewData();
            soManager.so_detail.Restore();

            // SBO_TRAN_ID/NO and REFERENCE_PR_KEY store the source order's transaction id, number
            // and key on the new document.
            soManager.so.SetValue("SBO_TRAN_ID", so.GetValue("TRAN_ID"));
            soManager.so.SetValue("SBO_TRAN_NO", so.GetValue("TRAN_NO"));


            soManager.so.SetValue("TRAN_DATE", so.GetValue("TRAN_DATE"));
            soManager.so.SetValue("EMPLOYEE_ID", so.GetValue("EMPLOYEE_ID"));
            soManager.so.SetValue("MARKET_ID", so.GetValue("MARKET_ID"));

            soManager.so.SetValue("WAREHOUSE_ID", so.GetValue("WAREHOUSE_ID"));
            soManager.so.SetValue("ITEM_OP_ID", so.GetValue("ITEM_OP_ID"));
            soManager.so.SetValue("ITEM_SOURCE_ID", so.GetValue("ITEM_SOURCE_ID"));
            soManager.so.SetValue("CURRENCY_ID", so.GetValue("CURRENCY_ID"));

            soManager.so.SetValue("SHIPPING_METHOD_ID", so.GetValue("SHIPPING_METHOD_ID"));
            soManager.so.SetValue("REFERENCE_PR_KEY", so.GetValue("PR_KEY"));
            if (vehicleid != string.Empty)
            {
                soManager.so.SetValue("VEHICLE_ID", vehicleid);
            }
            else
                soManager.so.SetValue("VEHICLE_ID", so.GetValue("VEHICLE_ID"));
            soManager.so.SetValue("DELIVER_ORGANIZATION_ID", so.GetValue("DELIVER_ORGANIZATION_ID"));
            soManager.so.SetValue("DRIVER_NAME", so.GetValue("DRIVER_NAME"));

            // The switch is read from this manager, while later checks read soManager. The header
            // customer is set only when exactly one customer was chosen. With two or more, the
            // header is left alone and each line carries its own customer.
            if ((bool)GetConfigValue("PR_DETAIL_ID_ON_HEADER") && pr_detail_id.Count == 1)
            {
                soManager.so.SetValue("PR_DETAIL_ID", pr_detail_id[0]);
                // PrDetailChanged runs before the four copies below, so the order's name, address,
                // tax number and contact replace any values it may have set on those fields.
                soManager.PrDetailChanged(pr_detail_id[0]);
                
                soManager.so.SetValue("PR_DETAIL_NAME", so.GetValue("PR_DETAIL_NAME"));
                soManager.so.SetValue("ADDRESS", so.GetValue("ADDRESS"));
                soManager.so.SetValue("TAX_FILE_NUMBER", so.GetValue("TAX_FILE_NUMBER"));
                soManager.so.SetValue("CONTACT_PERSON", so.GetValue("CONTACT_PERSON"));

            }

            soManager.so.SetValue("PAYMENT_METHOD_ID", so.GetValue("PAYMENT_METHOD_ID"));
            soManager.so.SetValue("PAYMENT_TERM_ID", so.GetValue("PAYMENT_TERM_ID"));
            soManager.so.SetValue("COMMENTS", so.GetValue("COMMENTS"));        

            // Goes through every source line and keeps only those whose trimmed customer id is in
            // the list. The id match is exact, so ids in pr_detail_id must be passed already
            // trimmed.
            foreach (DataRow drDetail in so_detail.DataTable.Rows)
            {
                if (pr_detail_id.Contains(drDetail["PR_DETAIL_ID"].ToString().Trim()))
                {
                    // all marks that the line still has quantity to instruct. remainqty is that
                    // quantity, meaning ordered QUANTITY minus the already instructed
                    // QUANTITY_SII. Example: 10 ordered and 4 instructed gives a new line of 6.
                    // With 10 and 10, no line is added.
                    bool all = false;
                    decimal remainqty = 0;

                    // Rows.Find looks up by primary key, so DM_ITEM_OP needs its key set. A line
                    // with no matching operation falls through to the else branch.
                    DataRow dr_opid = GetDm("DM_ITEM_OP").Rows.Find(drDetail["ITEM_OP_ID"]);

                    // Issue and receive operations use the same remaining-quantity rule. An
                    // operation found with any other OP_TYPE leaves all false, so that line is not
                    // carried over.
                    if (dr_opid != null)
                    {
                        if (dr_opid["OP_TYPE"].ToString() == IssueReceive.ISSUE)
                        {
                            // Lines are produced only when the target is a SaleInstruction or
                            // SaleInstructionHDDT document. For any other target TranId, no line
                            // is added.
                            if (soManager.TranId == TranIDType.SaleInstruction || soManager.TranId == TranIDType.SaleInstructionHDDT)
                            {
                                if ((decimal)drDetail["QUANTITY"] > (decimal)drDetail["QUANTITY_SII"])
                                {
                                    all = true;
                                    remainqty = (decimal)drDetail["QUANTITY"] - (decimal)drDetail["QUANTITY_SII"];
                                }
                            }                            
                        }
                        if (dr_opid["OP_TYPE"].ToString() == IssueReceive.RECEIVE)
                        {                            
                            if (soManager.TranId == TranIDType.SaleInstruction || soManager.TranId == TranIDType.SaleInstructionHDDT)
                            {
                                if ((decimal)drDetail["QUANTITY"] > (decimal)drDetail["QUANTITY_SII"])
                                {
                                    all = true;
                                    remainqty = (decimal)drDetail["QUANTITY"] - (decimal)drDetail["QUANTITY_SII"];
                                }
                            }                            
                        }
                    }
                    else
                    {
                        
                        if (soManager.TranId == TranIDType.SaleInstruction || soManager.TranId == TranIDType.SaleInstructionHDDT)
                        {
                            if ((decimal)drDetail["QUANTITY"] > (decimal)drDetail["QUANTITY_SII"])
                            {
                                all = true;
                                remainqty = (decimal)drDetail["QUANTITY"] - (decimal)drDetail["QUANTITY_SII"];
                            }
                        }
                    }

                    if (all)
                    {

                        // AddNewDetail(1) already fills header-held fields from the target's
                        // header. The explicit copies below then replace item operation, source
                        // and warehouse with the source line's own values.
                        DataRow drn = soManager.AddNewDetail(1);

                        // Per-line customer is copied when the instruction does not hold the
                        // customer on its header, or when its header got none above.
                        if (!(bool)soManager.GetConfigValue("PR_DETAIL_ID_ON_HEADER") || !((bool)GetConfigValue("PR_DETAIL_ID_ON_HEADER") && pr_detail_id.Count == 1))
                        {
                            soManager.so_detail.SetValue(drn, "PR_DETAIL_ID", so_detail.GetValue(drDetail, "PR_DETAIL_ID"));
                            soManager.so_detail.SetValue(drn, "PR_DETAIL_NAME", so_detail.GetValue(drDetail, "PR_DETAIL_NAME"));
                        }

                        // ItemChanged runs right after ITEM_ID is set and before the other columns
                        // are copied. This way the unit, price, tax and description copied later
                        // replace any defaults it may have set.
                        soManager.so_detail.SetValue(drn, "ITEM_ID", so_detail.GetValue(drDetail, "ITEM_ID"));
                        soManager.ItemChanged(drn);

                        soManager.so_detail.SetValue(drn, "ITEM_OP_ID", so_detail.GetValue(drDetail, "ITEM_OP_ID"));
                        soManager.so_detail.SetValue(drn, "ITEM_SOURCE_ID", so_detail.GetValue(drDetail, "ITEM_SOURCE_ID"));

                        soManager.so_detail.SetValue(drn, "WAREHOUSE_ID", so_detail.GetValue(drDetail, "WAREHOUSE_ID"));


                        soManager.so_detail.SetValue(drn, "DESCRIPTION", so_detail.GetValue(drDetail, "DESCRIPTION"));
                        soManager.so_detail.SetValue(drn, "DESCRIPTION_ULS", so_detail.GetValue(drDetail, "DESCRIPTION_ULS"));
                        soManager.so_detail.SetValue(drn, "DELIVERY_TIME", so_detail.GetValue(drDetail, "DELIVERY_TIME"));

                        soManager.so_detail.SetValue(drn, "PRICE_LEVEL_ID", so_detail.GetValue(drDetail, "PRICE_LEVEL_ID"));
                        soManager.so_detail.SetValue(drn, "UNIT_ID", so_detail.GetValue(drDetail, "UNIT_ID"));


                        // The new line takes the remaining quantity, not the source line's full
                        // QUANTITY. Prices and rates are copied as they are.
                        soManager.so_detail.SetValue(drn, "QUANTITY", remainqty);
                        soManager.so_detail.SetValue(drn, "UNIT_PRICE_ORIG", so_detail.GetValue(drDetail, "UNIT_PRICE_ORIG"));
                        soManager.so_detail.SetValue(drn, "UNIT_PRICE", so_detail.GetValue(drDetail, "UNIT_PRICE"));
                        soManager.so_detail.SetValue(drn, "AMOUNT_ORIG", so_detail.GetValue(drDetail, "AMOUNT_ORIG"));
                        soManager.so_detail.SetValue(drn, "VAT_TAX_ID", so_detail.GetValue(drDetail, "VAT_TAX_ID"));
                        soManager.so_detail.SetValue(drn, "VAT_TAX_RATE", so_detail.GetValue(drDetail, "VAT_TAX_RATE"));
                        soManager.so_detail.SetValue(drn, "EXPORT_TAX_RATE", so_detail.GetValue(drDetail, "EXPORT_TAX_RATE"));
                        soManager.so_detail.SetValue(drn, "DISCOUNT_RATE", so_detail.GetValue(drDetail, "DISCOUNT_RATE"));
                        soManager.so_detail.SetValue(drn, "LUX_TAX_RATE", so_detail.GetValue(drDetail, "LUX_TAX_RATE"));


                        // Item dimensions, location, serial numbers, grades, status and receive
                        // date are carried over so the instruction names the same physical goods
                        // as the order line.
                        soManager.so_detail.SetValue(drn, "ITEM_HEIGHT", so_detail.GetValue(drDetail, "ITEM_HEIGHT"));
                        soManager.so_detail.SetValue(drn, "ITEM_WIDTH", so_detail.GetValue(drDetail, "ITEM_WIDTH"));
                        soManager.so_detail.SetValue(drn, "ITEM_DEPTH", so_detail.GetValue(drDetail, "ITEM_DEPTH"));
                        soManager.so_detail.SetValue(drn, "ITEM_SIZE", so_detail.GetValue(drDetail, "ITEM_SIZE"));
                        soManager.so_detail.SetValue(drn, "ITEM_LOCATION", so_detail.GetValue(drDetail, "ITEM_LOCATION"));
                        soManager.so_detail.SetValue(drn, "ITEM_SERI_NO", so_detail.GetValue(drDetail, "ITEM_SERI_NO"));
                        soManager.so_detail.SetValue(drn, "ITEM_SERI_NO1", so_detail.GetValue(drDetail, "ITEM_SERI_NO1"));
                        soManager.so_detail.SetValue(drn, "ITEM_SERI_NO2", so_detail.GetValue(drDetail, "ITEM_SERI_NO2"));
                        soManager.so_detail.SetValue(drn, "ITEM_GRADE_ID", so_detail.GetValue(drDetail, "ITEM_GRADE_ID"));
                        soManager.so_detail.SetValue(drn, "ITEM_STATUS_ID", so_detail.GetValue(drDetail, "ITEM_STATUS_ID"));
                        soManager.so_detail.SetValue(drn, "ITEM_GRADE1_ID", so_detail.GetValue(drDetail, "ITEM_GRADE1_ID"));
                        soManager.so_detail.SetValue(drn, "RECEIVE_DATE", so_detail.GetValue(drDetail, "RECEIVE_DATE"));

                        // Warehouse quantity is set only after QUANTITY and UNIT_ID are in place.
                        // The change handlers then fire for quantity, warehouse quantity, the row
                        // and the whole record, in that order, once all columns are filled.
                        soManager.SetQuantityWH(drn);

                        soManager.ColumnValueChanged(drn, "QUANTITY");
                        soManager.ColumnValueChanged(drn, "QUANTITY_WH");
                        soManager.ColumnValueChanged(drn);
                        soManager.ColumnValueChanged();
                    }
                }
            }       
            

            // Compartment data is generated for the target only when the target's configuration
            // enables it, after all of its lines exist.
            if ((bool)soManager.GetConfigValue("GENERATE_COMPARTMENT"))
            {
                CreateCompartmentInfo(soManager);
            }
        }



        /// <summary>
        /// Creates a detail row through the base class. For detail table 1 it then defaults item
        /// source, item operation, warehouse and customer from the header, each only when its
        /// *_ON_HEADER switch is on. Other detail tables get the base row unchanged. Callers that
        /// set these columns afterwards overwrite the defaults.
        /// </summary>
        public override DataRow AddNewDetail(int detailID)
        {
            DataRow dr = base.AddNewDetail(detailID);

            if (detailID == 1)
            {
                if ((bool)GetConfigValue("ITEM_SOURCE_ID_ON_HEADER"))
                {
                    dr["ITEM_SOURCE_ID"] = so.GetValue("ITEM_SOURCE_ID");
                }

                if ((bool)GetConfigValue("ITEM_OP_ID_ON_HEADER"))
                {
                    dr["ITEM_OP_ID"] = so.GetValue("ITEM_OP_ID");
                }

                if ((bool)GetConfigValue("WAREHOUSE_ID_ON_HEADER"))
                {
                    dr["WAREHOUSE_ID"] = so.GetValue("WAREHOUSE_ID");
                }

                
                if ((bool)GetConfigValue("PR_DETAIL_ID_ON_HEADER"))
                {
                    dr["PR_DETAIL_ID"] = so.GetValue("PR_DETAIL_ID");
                }
                
            }
            return dr;
        }

        /// <summary>
        /// Same header defaulting as AddNewDetail, applied to a row inserted at position pos. Lines
        /// added either way start with the same header-held values.
        /// </summary>
        public override DataRow InsertDetail(int detailID, int pos)
        {
            DataRow dr = base.InsertDetail(detailID, pos);

            if (detailID == 1)
            {
                if ((bool)GetConfigValue("ITEM_SOURCE_ID_ON_HEADER"))
                {
                    dr["ITEM_SOURCE_ID"] = so.GetValue("ITEM_SOURCE_ID");
                }

                if ((bool)GetConfigValue("ITEM_OP_ID_ON_HEADER"))
                {
                    dr["ITEM_OP_ID"] = so.GetValue("ITEM_OP_ID");
                }

                if ((bool)GetConfigValue("WAREHOUSE_ID_ON_HEADER"))
                {
                    dr["WAREHOUSE_ID"] = so.GetValue("WAREHOUSE_ID");
                }

                if ((bool)GetConfigValue("PR_DETAIL_ID_ON_HEADER"))
                {
                    dr["PR_DETAIL_ID"] = so.GetValue("PR_DETAIL_ID");
                }
            }
            return dr;
        }


        /// <summary>
        /// Checks the document against credit limits and overdue debt and throws
        /// MSG_OVER_CREDIT_LIMIT or MSG_OVER_DUE_CREDIT on the first failure. It does nothing when
        /// the header row is not valid. For each group, the limit test runs before the overdue
        /// test, so a document failing both reports the limit message.
        /// </summary>
        public void CheckCredit()
        {           
            if (so.IsValidRow())
            {
                DateTime tranDate = (DateTime)so.GetValue("TRAN_DATE");

                // The first mode is set by the system variable CREDIT_LIMIT_BY_ITEM_CLASS1. It
                // checks limits per customer and item class 1 pair, using item class data read
                // from DM_ITEM for each line's item.
                if ((bool)GARRERIAMain.SystemVars.GetSystemVar("CREDIT_LIMIT_BY_ITEM_CLASS1"))
                {
                    foreach (DataRow dr in so_detail.DataTable.Rows)
                    {
                        if (so_detail.IsValidRow(dr))
                        {
                            List<string> prDetailIdList = new List<string>();
                            List<string> itemClass1List = new List<string>();

                            string prDetailId = dr["PR_DETAIL_ID"].ToString();

                            string itemId = dr["ITEM_ID"].ToString();
                            string itemClassId = GARRERIAMain.TableManager.GetRowValue(GetDm("DM_ITEM"), itemId, "ITEM_CLASS_ID").ToString();
                            string itemClass1Id = GARRERIAMain.TableManager.GetRowValue(GetDm("DM_ITEM"), itemId, "ITEM_CLASS1_ID").ToString();

                            if (!prDetailIdList.Contains(prDetailId) || !itemClass1List.Contains(itemClass1Id))
                            {
                                // GetRowByID reads the customer row so the code can pick which of
                                // its two receivable accounts applies to this line.
                                DataRow drprdetail = ObjectBase.GetRowByID(GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", prDetailId);

                                string accountId = drprdetail["PR_ACCOUNT_ID"].ToString();
                                string convertAccountId = drprdetail["PR_ACCOUNT_ID1"].ToString();

                                // Items whose class is in the VB_ITEM_CLASS system list are
                                // checked against the customer's second account PR_ACCOUNT_ID1,
                                // and other items against PR_ACCOUNT_ID. A customer with an empty
                                // account of the chosen kind is not checked at all.
                                if (Functions.InListAbsolute(itemClassId, GARRERIAMain.SystemVars.GetSystemVar("VB_ITEM_CLASS").ToString()))
                                {
                                    if (convertAccountId != string.Empty)
                                    {
                                        // The amount tested is the total of all valid lines for
                                        // this customer and item class 1, not just the current
                                        // line. The overdue check then uses that class's own
                                        // credit terms.
                                        if (LedgerManager.IsOverCreditLimit(GARRERIAMain, GetDm("DM_ORGANIZATION"), GetOrganizationID(), convertAccountId, prDetailId, itemClass1Id,
                                            GetTotalAmount(prDetailId, itemClass1Id), tranDate))
                                        {
                                            throw new GARRERIAException("MSG_OVER_CREDIT_LIMIT");
                                        }

                                        CheckOverDueCredit(convertAccountId, prDetailId, itemClass1Id, tranDate);
                                    }
                                }
                                else
                                {
                                    if (accountId != string.Empty)
                                    {
                                        if (LedgerManager.IsOverCreditLimit(GARRERIAMain, GetDm("DM_ORGANIZATION"), GetOrganizationID(), accountId, prDetailId, itemClass1Id,
                                            GetTotalAmount(prDetailId, itemClass1Id), tranDate))
                                        {
                                            throw new GARRERIAException("MSG_OVER_CREDIT_LIMIT");
                                        }

                                        CheckOverDueCredit(accountId, prDetailId, itemClass1Id, tranDate);
                                    }
                                }

                                if (!prDetailIdList.Contains(prDetailId))
                                {
                                    prDetailIdList.Add(prDetailId);
                                }

                                if (!itemClass1List.Contains(itemClass1Id))
                                {
                                    itemClass1List.Add(itemClass1Id);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // In the second mode the customer sits on the header. There is one limit test
                    // on the sum of every line's TOTAL_AMOUNT, and the empty item class selects
                    // customer-level terms.
                    if ((bool)GetConfigValue("PR_DETAIL_ID_ON_HEADER"))
                    {
                        string prDetailId = so.GetValue("PR_DETAIL_ID").ToString();

                        DataRow drprdetail = GARRERIA.Base.Classes.ObjectBase.GetRowByID(GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", prDetailId);
                        string accountId = drprdetail["PR_ACCOUNT_ID"].ToString();

                        if (accountId != string.Empty)
                        {
                            if (LedgerManager.IsOverCreditLimit(GARRERIAMain, GetDm("DM_ORGANIZATION"), GetOrganizationID(), accountId, prDetailId, string.Empty,
                                Convert.ToDecimal(so_detail.SumColumn("TOTAL_AMOUNT")), tranDate))
                            {
                                throw new GARRERIAException("MSG_OVER_CREDIT_LIMIT");
                            }

                            CheckOverDueCredit(accountId, prDetailId, string.Empty, tranDate);
                        }
                    }
                    else
                    {
                        // In the third mode each line carries its own customer. The limit is
                        // tested against the sum of TOTAL_AMOUNT over the lines whose PR_DETAIL_ID
                        // equals that customer's id.
                        foreach (DataRow dr in so_detail.DataTable.Rows)
                        {
                            if (so_detail.IsValidRow(dr))
                            {
                                List<string> prDetailIdList = new List<string>();

                                string prDetailId = dr["PR_DETAIL_ID"].ToString();

                                if (!prDetailIdList.Contains(prDetailId))
                                {
                                    DataRow drprdetail = GARRERIA.Base.Classes.ObjectBase.GetRowByID(GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", prDetailId);
                                    string accountId = drprdetail["PR_ACCOUNT_ID"].ToString();

                                    if (accountId != string.Empty)
                                    {
                                        if (LedgerManager.IsOverCreditLimit(GARRERIAMain, GetDm("DM_ORGANIZATION"), GetOrganizationID(), accountId, prDetailId, string.Empty,
                                            Convert.ToDecimal(so_detail.SumColumn("TOTAL_AMOUNT", "PR_DETAIL_ID='" + prDetailId + "'")), tranDate))
                                        {
                                            throw new GARRERIAException("MSG_OVER_CREDIT_LIMIT");
                                        }

                                        CheckOverDueCredit(accountId, prDetailId, string.Empty, tranDate);
                                    }
                                    prDetailIdList.Add(prDetailId);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sums TOTAL_AMOUNT of valid lines that match the given customer and item class 1. The
        /// result is 0 when no line matches.
        /// </summary>
        private decimal GetTotalAmount(string prdetailid, string itemclassid)
        {
            decimal totalamount = 0;

            foreach (DataRow dr in so_detail.DataTable.Rows)
            {
                if (so_detail.IsValidRow(dr))
                {
                    string itemId = dr["ITEM_ID"].ToString();
                    string itemclasscode = GARRERIAMain.TableManager.GetRowValue(GetDm("DM_ITEM"), itemId, "ITEM_CLASS1_ID").ToString();

                    if (dr["PR_DETAIL_ID"].ToString() == prdetailid && itemclassid == itemclasscode)
                    {
                        totalamount += Convert.ToDecimal(dr["TOTAL_AMOUNT"]);
                    }
                }
            }

            return totalamount;
        }

        /// <summary>
        /// Throws MSG_OVER_DUE_CREDIT when any sale row loaded for the account, customer and item
        /// class has a due date before date and a positive SALE_AMOUNT_ORIG. It returns without
        /// checking when the credit terms give 0 days.
        /// </summary>
        public void CheckOverDueCredit(string accountid, string prdetailid, string itemclassid, DateTime date)
        {
            object[] creditTerms;

            // An empty item class uses the customer-level credit terms. Otherwise the terms for
            // that item class are used. creditTerms[0] holds the date type and creditTerms[1] the number of days.
            if (itemclassid == string.Empty)
                creditTerms = LedgerManager.GetCreditDueDays(GARRERIAMain, prdetailid, date);
            else
                creditTerms = LedgerManager.GetCreditDueDaysByItemClass(GARRERIAMain, prdetailid, itemclassid, date);

            // The cast needs creditTerms[1] to be a boxed int, and creditTerms[0] must not be
            // null. An empty date type is treated as a plain day count.
            int days = (int)creditTerms[1];
            string datetype = creditTerms[0].ToString();

            if (datetype == string.Empty)
                datetype = DateType.DAY;

            if (days == 0)
            {
                return;
            }

            // A new Sale_Payment with its own empty DataSet is used only as a container.
            // GetUnpaidSale fills its DataTable in the main currency as of date, and the loop
            // below reads that table.
            Sale_Payment salepayment = new Sale_Payment(GARRERIAMain, new DataSet(), string.Empty, null, accountid);
            salepayment.GetUnpaidSale(accountid, prdetailid, itemclassid, GARRERIAMain.MainCurrency, 1, date);

            foreach (DataRow dr in salepayment.DataTable.Rows)
            {
                // check begins as the sale date. If the date type matches none of the four cases,
                // the sale date itself counts as the due date.
                DateTime check = (DateTime)dr["SALE_TRAN_DATE"];

                // DAY adds days to the sale date, for example a sale on the 3rd with 30 days is
                // due 30 days later. MONTH adds days as a number of months.
                if (datetype == DateType.DAY)
                {
                    check = ((DateTime)dr["SALE_TRAN_DATE"]).AddDays(days);
                }
                else if (datetype == DateType.MONTH)
                {
                    check = ((DateTime)dr["SALE_TRAN_DATE"]).AddMonths(days);
                }
                else if (datetype == DateType.FIXED_DATE_NEXT_MONTH)
                {
                    // FIXED_DATE_NEXT_MONTH is due on day number days of the month after the sale,
                    // capped at that month's length. Example: days 31 and a following month of 30
                    // days gives the 30th.
                    DateTime datenextmonth = ((DateTime)dr["SALE_TRAN_DATE"]).AddMonths(1);
                    check = new DateTime(datenextmonth.Year, datenextmonth.Month, Math.Min(days, DateTime.DaysInMonth(datenextmonth.Year, datenextmonth.Month)));
                }
                else if (datetype == DateType.FIXED_DATE_THIS_MONTH)
                {
                    DateTime datecurmonth = (DateTime)dr["SALE_TRAN_DATE"];

                    // FIXED_DATE_THIS_MONTH is due on day days of the sale's month, unless the
                    // sale falls on or after that day, which moves it to the next month. Example:
                    // days 25 and a sale on the 10th gives the 25th of that month. A sale on the
                    // 28th gives the 25th of the next month.
                    if (datecurmonth.Day >= days)
                    {
                        datecurmonth = ((DateTime)dr["SALE_TRAN_DATE"]).AddMonths(1);
                        check = new DateTime(datecurmonth.Year, datecurmonth.Month, Math.Min(days, DateTime.DaysInMonth(datecurmonth.Year, datecurmonth.Month)));
                    }
                    else
                    {
                        check = new DateTime(datecurmonth.Year, datecurmonth.Month, Math.Min(days, DateTime.DaysInMonth(datecurmonth.Year, datecurmonth.Month)));
                    }
                }

                // The comparison is strict, so a sale due exactly on date is not overdue. Rows
                // with a zero or negative amount never trigger the error.
                if (DateTime.Compare(check, date) < 0 && (decimal)dr["SALE_AMOUNT_ORIG"] > 0)
                {
                    throw new GARRERIAException("MSG_OVER_DUE_CREDIT");
                }
            }
        }

        /// <summary>
        /// Checks each valid line's item stock before the document's date and reports a shortfall.
        /// Header row 0 must exist, because its TRAN_DATE bounds every query.
        /// </summary>
        public void CheckWareHouseBalance()
        {
            DateTime trandate = (DateTime)so.DataTable.Rows[0]["TRAN_DATE"];

            foreach (DataRow dr in so_detail.DataTable.Rows)
            {
                if (so_detail.IsValidRow(dr))
                {
                    string itemid = dr["ITEM_ID"].ToString();
                    // The demand adds up QUANTITY_WH over all lines with this item, filtered by
                    // item only, so lines for the same item in other warehouses count toward it.
                    decimal soqty = so_detail.SumColumn("QUANTITY_WH", "ITEM_ID='" + itemid + "'");
                    string warehouseid = dr["WAREHOUSE_ID"].ToString();

                    // Issues up to the document date are subtracted. The NOT clause leaves out
                    // this document's own warehouse postings, matched by TRAN_ID and PR_KEY, so
                    // saving an edited document does not count its old quantity twice.
                    string SQL = "select SUM(QUANTITY) AS QUANTITY FROM WAREHOUSE WHERE ISSUE_RECEIVE='" + IssueReceive.ISSUE + "' AND WAREHOUSE_ID=@WAREHOUSE_ID AND ITEM_ID=@ITEM_ID AND NOT (TRAN_ID=@TRAN_ID AND PR_KEY=@PR_KEY) AND TRAN_DATE <= " + Functions.ParseDate(trandate);
                    decimal warehouseqty=0;
                    DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "@WAREHOUSE_ID", DbType.String, warehouseid);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "@ITEM_ID", DbType.String, itemid);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "@TRAN_ID", DbType.String, Convert.ToString(TranId));
                    GARRERIAMain.DbMain.AddInParameter(cmd, "@PR_KEY", DbType.String, Convert.ToString(so.GetValue("PR_KEY")));
                    object quantitySum=GARRERIAMain.DbMain.ExecuteScalar(cmd);
                    // SUM returns DBNull when no rows match, and that query then adds nothing. The
                    // same guard is used after each of the three queries.
                    if (quantitySum != null && quantitySum != DBNull.Value)
                        warehouseqty -= (decimal)quantitySum;

                    // Available stock is the opening balance from WAREHOUSE_BALANCE plus receipts
                    // up to the date minus other issues. Example: opening 100, receipts 50 and
                    // issues 30 give 120, so a demand of 130 is a shortfall.
                    SQL = "select SUM(QUANTITY) AS QUANTITY FROM WAREHOUSE_BALANCE WHERE WAREHOUSE_ID=@WAREHOUSE_ID AND ITEM_ID=@ITEM_ID";
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "@WAREHOUSE_ID", DbType.String, warehouseid);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "@ITEM_ID", DbType.String, itemid);
                    quantitySum = GARRERIAMain.DbMain.ExecuteScalar(cmd);
                    if (quantitySum != null && quantitySum != DBNull.Value)
                        warehouseqty += (decimal)quantitySum;

                    SQL = "select SUM(QUANTITY) AS QUANTITY FROM WAREHOUSE WHERE ISSUE_RECEIVE='" + IssueReceive.RECEIVE + "' AND WAREHOUSE_ID=@WAREHOUSE_ID AND ITEM_ID=@ITEM_ID AND TRAN_DATE <= " + Functions.ParseDate(trandate);
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "@WAREHOUSE_ID", DbType.String, warehouseid);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "@ITEM_ID", DbType.String, itemid);

                    quantitySum = GARRERIAMain.DbMain.ExecuteScalar(cmd);
                    if (quantitySum != null && quantitySum != DBNull.Value)
                        warehouseqty += (decimal)quantitySum;

                    if (warehouseqty < soqty)
                    {
                        // When negative stock is allowed, the shortfall is only added to
                        // MessageList with the current balance. Otherwise it throws, pointing at
                        // the ITEM_ID column of the detail table.
                        if ((bool)GARRERIAMain.SystemVars.GetSystemVar("ALLOW_SO_NEGATIVE_INVENTORY_BALANCE"))
                        {
                            GARRERIAMain.MessageList.Add(GARRERIAMain.MsgManager.Localize("MSG_NEGATIVE_INVENTORY_BALANCE") + ":" + itemid + " - " + GARRERIAMain.MsgManager.Localize("MSG_CURRENT_INVENTORY_BALANCE") + ": " + warehouseqty.ToString());
                        }
                        else
                        {
                            throw new GARRERIAException(null, "NOT_ALLOW_NEGATIVE_INVENTORY_BALANCE", so_detail.TableName, "ITEM_ID", 0, ":" + itemid + " - " + GARRERIAMain.MsgManager.Localize("MSG_CURRENT_INVENTORY_BALANCE") + ": " + warehouseqty.ToString());                            
                        }

                        // This is reached only on the allowed path. If StopIfNagativeInventory is
                        // set, it stops processing with an empty-message exception after the
                        // warning has been queued.
                        if (StopIfNagativeInventory)
                        {
                            throw new GARRERIAException(string.Empty);
                        }
                        
                    }
                }
            }
        }
        /// <summary>
        /// Loads the record through the base class first and then, if
        /// UPDATE_DELIVERY_INFORMATION_ON_LOAD is enabled, refreshes it with UpdateSO so the
        /// refresh sees the loaded values.
        /// </summary>
        public override void LoadRecordWithPrkey(object key)
        {
            base.LoadRecordWithPrkey(key);

            if ((bool)GetConfigValue("UPDATE_DELIVERY_INFORMATION_ON_LOAD"))
            {
                UpdateSO();
            }
        }
        /// <summary>
        /// Picks the refresh path from the organization hierarchy. If IsChildOrSame holds for the
        /// record's ORGANIZATION_ID against the user's organization, it runs UpdateOwnSO. Otherwise
        /// the check runs with the user's organization against DELIVER_ORGANIZATION_ID, in reversed
        /// order, and runs UpdateOtherSO when that holds. If neither holds, nothing is updated.
        /// </summary>
        public void UpdateSO()
        {
            if (so.IsValidRow())
            {
                string orgId = so.GetValue("ORGANIZATION_ID").ToString();
                string deliOrgId = so.GetValue("DELIVER_ORGANIZATION_ID").ToString();

                if (Dm_Organization.IsChildOrSame(GetDm("DM_ORGANIZATION"), orgId, GARRERIAMain.UserInfo.OrganizationID))
                {
                    UpdateOwnSO();
                }
                else
                {
                    if (Dm_Organization.IsChildOrSame(GetDm("DM_ORGANIZATION"), GARRERIAMain.UserInfo.OrganizationID, deliOrgId))
                    {
                        UpdateOtherSO();
                    }
                }
            }
        }
    }


}
