using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccBusiness.Sale
{
    // Status changes, adjusting and replacing invoices, e-invoice numbers, discounts, jobs, lots and
    // the invoice-to-line rebuild of a sale; the same members Pos_SaleManager has for POS sales,
    // on SALE / SALE_DETAIL.
    public partial class SaleManager
    {
        public void AddWait()
        {
            if (this.sale.IsValidRow(0))
            {

                // Parking a voucher as WAIT needs the approve permission.
                this.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.TRANSACTION_APPROVE, DataAction.ExecuteAction, this.GetOrganizationID());

                this.sale.SetValue(0, "STATUS", "WAIT");

                this.UpdateData();

            }
        }

        public void Approve()
        {
            // Each status change acts only when row 0 holds a valid voucher, and does nothing
            // otherwise. The permission check comes before the change, so a denied user never
            // reaches the change or the save.
            if (this.sale.IsValidRow(0))
            {

                this.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.TRANSACTION_APPROVE, DataAction.ExecuteAction, this.GetOrganizationID());

                // Approve and Check both set CHECKED, but they require different permissions.
                this.sale.SetValue(0, "STATUS", "CHECKED");

                this.UpdateData();

            }
        }

        public void Check()
        {
            if (this.sale.IsValidRow(0))
            {

                this.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.TRANSACTION_CHECK, DataAction.ExecuteAction, this.GetOrganizationID());


                this.sale.SetValue(0, "STATUS", "CHECKED");

                this.UpdateData();

            }
        }

        public void UnApprove()
        {
            if (this.sale.IsValidRow(0))
            {

                // A voucher that already has a VAT invoice number cannot be set back to DRAFT, and
                // in that case nothing happens.
                if (this.sale.GetValue("VAT_TRAN_NO").ToString() == string.Empty)
                {

                    this.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.TRANSACTION_APPROVE, DataAction.ExecuteAction, this.GetOrganizationID());


                    this.sale.SetValue(0, "STATUS", "DRAFT");

                    this.UpdateData();

                }
            }
        }

        public void CreateSaleTransactionAdjustCKTMERROR(SaleManager saleManager, bool isvat)
        {
            FillAdjustingInvoice(saleManager, isvat, true);
        }

        /// <summary>
        /// Fills saleManager with an invoice adjusting this one (quantity or price up or down):
        /// the header and lines are copied with zero quantities and amounts for the user to enter
        /// the correction, linked back through ADJUST_PR_KEY.
        /// </summary>
        public void CreateSaleTransactionAdjust(SaleManager saleManager, bool isvat)
        {
            FillAdjustingInvoice(saleManager, isvat, false);
        }

        /// <summary>
        /// Fills saleManager with an invoice adjusting the VAT information of this one; the lines
        /// carry no value, only the items and their VAT codes.
        /// </summary>
        public void CreateSaleTransactionAdjustInfo(SaleManager saleManager, bool isvat)
        {
            FillAdjustingInvoice(saleManager, isvat, false);
        }

        void FillAdjustingInvoice(SaleManager saleManager, bool isvat, bool tradediscounterror)
        {
            // Lookup tables named with "DM_" are copied into the target manager only when it lacks
            // a table of that name. Its own copy is never replaced, and DataSet.Tables.Add would
            // throw on a duplicate name.
            foreach (DataTable tbl in this.DataSet.Tables)
            {
                if (tbl.TableName.IndexOf("DM_") >= 0 && saleManager.DataSet.Tables.IndexOf(tbl.TableName) < 0)
                    saleManager.DataSet.Tables.Add(tbl.Copy());
            }

            // The target is reset and given a fresh header before any SetValue. Every later
            // SetValue writes into that new row, so this order must stay.
            saleManager.RestoreData();
            saleManager.AddNewData();

            saleManager.sale_detail.Restore();

            saleManager.sale.SetValue("SO_TRAN_ID", this.sale.GetValue("SO_TRAN_ID"));
            saleManager.sale.SetValue("SO_TRAN_NO", this.sale.GetValue("SO_TRAN_NO"));

            saleManager.sale.SetValue("TRAN_DATE", this.sale.GetValue("TRAN_DATE"));
            saleManager.sale.SetValue("EMPLOYEE_ID", this.sale.GetValue("EMPLOYEE_ID"));
            saleManager.sale.SetValue("MARKET_ID", this.sale.GetValue("MARKET_ID"));

            saleManager.sale.SetValue("WAREHOUSE_ID", this.sale.GetValue("WAREHOUSE_ID"));
            saleManager.sale.SetValue("ITEM_OP_ID", this.sale.GetValue("ITEM_OP_ID"));
            saleManager.sale.SetValue("ITEM_SOURCE_ID", this.sale.GetValue("ITEM_SOURCE_ID"));
            saleManager.sale.SetValue("CURRENCY_ID", this.sale.GetValue("CURRENCY_ID"));
            saleManager.sale.SetValue("EXCHANGE_RATE", this.sale.GetValue("EXCHANGE_RATE"));
            saleManager.sale.SetValue("PAYMENT_METHOD_ID", this.sale.GetValue("PAYMENT_METHOD_ID"));
            saleManager.sale.SetValue("PAYMENT_TERM_ID", this.sale.GetValue("PAYMENT_TERM_ID"));
            saleManager.sale.SetValue("SHIPPING_METHOD_ID", this.sale.GetValue("SHIPPING_METHOD_ID"));
            saleManager.sale.SetValue("VEHICLE_ID", this.sale.GetValue("VEHICLE_ID"));
            saleManager.sale.SetValue("DRIVER_NAME", this.sale.GetValue("DRIVER_NAME"));

            // SetPaymentDate runs after TRAN_DATE and PAYMENT_TERM_ID are copied, so it works from
            // the source invoice's values.
            saleManager.SetPaymentDate();

            saleManager.sale.SetValue("COMMENTS", this.sale.GetValue("COMMENTS"));
            saleManager.sale.SetValue("ORGANIZATION_ID", this.sale.GetValue("ORGANIZATION_ID"));

            string prDetailID;
            prDetailID = this.sale.GetValue("PR_DETAIL_ID").ToString();
            saleManager.sale.SetValue("PR_DETAIL_ID", prDetailID);
            // PrDetailChanged fills blank customer fields from DM_PR_DETAIL. The explicit copies
            // of name, address, contact and tax number that follow then overwrite them, so the
            // source invoice's text wins over the catalogue.
            saleManager.PrDetailChanged(prDetailID);

            saleManager.sale.SetValue("PR_DETAIL_NAME", this.sale.GetValue("PR_DETAIL_NAME"));
            saleManager.sale.SetValue("ADDRESS", this.sale.GetValue("ADDRESS"));

            saleManager.sale.SetValue("CONTACT_PERSON", this.sale.GetValue("CONTACT_PERSON"));
            saleManager.sale.SetValue("TAX_FILE_NUMBER", this.sale.GetValue("TAX_FILE_NUMBER"));
            // ADJUST_PR_KEY links the new invoice to the original. UpdatePOSSaleAdjust reads it
            // back to write this invoice's VAT_TRAN_NO onto that original.
            saleManager.sale.SetValue("ADJUST_PR_KEY", this.sale.GetValue("PR_KEY"));
            saleManager.sale.SetValue("ADJUST_TYPE", this.adjust_type);

            saleManager.sale.SetValue("ADJUST_TRAN_NO", this.sale.GetValue("VAT_TRAN_NO"));

            saleManager.sale.SetValue("IS_ATTACH_TAX", true);

            foreach (DataRow sourceRow in this.sale_detail.DataTable.Rows)
            {
                DataRow newrow = saleManager.AddNewDetail(1);

                saleManager.sale_detail.SetValue(newrow, "ITEM_ID", this.sale_detail.GetValue(sourceRow, "ITEM_ID"));
                saleManager.sale_detail.SetValue(newrow, "ITEM_OP_ID", this.sale_detail.GetValue(sourceRow, "ITEM_OP_ID"));
                saleManager.sale_detail.SetValue(newrow, "ITEM_STATUS_ID", this.sale_detail.GetValue(sourceRow, "ITEM_STATUS_ID"));
                saleManager.sale_detail.SetValue(newrow, "WAREHOUSE_ID", this.sale_detail.GetValue(sourceRow, "WAREHOUSE_ID"));
                saleManager.sale_detail.SetValue(newrow, "PRICE_LEVEL_ID", this.sale_detail.GetValue(sourceRow, "PRICE_LEVEL_ID"));

                saleManager.sale_detail.SetValue(newrow, "JOB_ID", this.sale_detail.GetValue(sourceRow, "JOB_ID"));

                // ItemChanged runs after the item and pricing keys are set but before the
                // description, unit and amounts are copied. Whatever defaults it fills in are then
                // overwritten by the source values below; moving it lower would discard the copied
                // values.
                saleManager.ItemChanged(newrow);

                saleManager.sale_detail.SetValue(newrow, "DESCRIPTION", this.sale_detail.GetValue(sourceRow, "DESCRIPTION"));
                saleManager.sale_detail.SetValue(newrow, "UNIT_ID", this.sale_detail.GetValue(sourceRow, "UNIT_ID"));
                // Quantities, prices and amounts start at zero so the adjusting invoice carries no
                // value until the user enters the correction. A replacement invoice copies them
                // from the original instead.
                saleManager.sale_detail.SetValue(newrow, "QUANTITY", 0);
                saleManager.sale_detail.SetValue(newrow, "QUANTITY_WH", 0);
                saleManager.sale_detail.SetValue(newrow, "UNIT_PRICE_ORIG", 0);
                saleManager.sale_detail.SetValue(newrow, "UNIT_PRICE", 0);
                saleManager.sale_detail.SetValue(newrow, "AMOUNT", 0);
                saleManager.sale_detail.SetValue(newrow, "AMOUNT_ORIG", 0);

                // When isvat is true, the VAT code and rate are copied only if the source line has
                // a VAT code. Otherwise they are left as set by ItemChanged. When isvat is false,
                // both are forced to empty and zero.
                if (isvat == true)
                {
                    if (this.sale_detail.GetValue(sourceRow, "VAT_TAX_ID").ToString() != string.Empty)
                    {
                        saleManager.sale_detail.SetValue(newrow, "VAT_TAX_ID", this.sale_detail.GetValue(sourceRow, "VAT_TAX_ID"));
                        saleManager.sale_detail.SetValue(newrow, "VAT_TAX_RATE", this.sale_detail.GetValue(sourceRow, "VAT_TAX_RATE"));
                    }
                }
                else
                {
                    saleManager.sale_detail.SetValue(newrow, "VAT_TAX_ID", string.Empty);
                    saleManager.sale_detail.SetValue(newrow, "VAT_TAX_RATE", 0);
                }
                saleManager.sale_detail.SetValue(newrow, "EXPORT_TAX_RATE", this.sale_detail.GetValue(sourceRow, "EXPORT_TAX_RATE"));
                saleManager.sale_detail.SetValue(newrow, "DISCOUNT_RATE", this.sale_detail.GetValue(sourceRow, "DISCOUNT_RATE"));
                saleManager.sale_detail.SetValue(newrow, "LUX_TAX_RATE", this.sale_detail.GetValue(sourceRow, "LUX_TAX_RATE"));

                saleManager.sale_detail.SetValue(newrow, "FIXED_UNIT_PRICE", 0);
                saleManager.sale_detail.SetValue(newrow, "FIXED_AMOUNT", 0);

                saleManager.sale_detail.SetValue(newrow, "ITEM_GRADE_ID", this.sale_detail.GetValue(sourceRow, "ITEM_GRADE_ID"));
                saleManager.sale_detail.SetValue(newrow, "RECEIVE_DATE", this.sale_detail.GetValue(sourceRow, "RECEIVE_DATE"));
                saleManager.sale_detail.SetValue(newrow, "LOT_nO", this.sale_detail.GetValue(sourceRow, "LOT_nO"));
                // For this operation code only, the source line's AMOUNT is carried into
                // EMPLOYEE_COMMISSION. The line's own amount is still zeroed above.
                if (tradediscounterror && sourceRow["ITEM_OP_ID"].ToString() == "11180101")
                {
                    saleManager.sale_detail.SetValue(newrow, "EMPLOYEE_COMMISSION", this.sale_detail.GetValue(sourceRow, "AMOUNT"));
                }

                //Tính lại tồn bán theo quy đổi
                saleManager.SetQuantityWH(newrow);

                // The change handlers run for AMOUNT, then AMOUNT_ORIG, then the whole row. This
                // lets totals be recalculated from the values just set.
                saleManager.ColumnValueChanged(newrow, "AMOUNT");
                saleManager.ColumnValueChanged(newrow, "AMOUNT_ORIG");

                saleManager.ColumnValueChanged(newrow);
            }
        }

        /// <summary>
        /// This builds a replacement invoice. Unlike the adjusting version, it copies quantities,
        /// prices, amounts and fixed prices as they are, and sets REPLACE_PR_KEY instead of ADJUST_
        /// fields. WAREHOUSE_ID_RECEIVE is not carried over.
        /// </summary>
        public void CreateSaleTransactionReplace(SaleManager saleManager, bool isvat)
        {
            foreach (DataTable tbl in this.DataSet.Tables)
            {
                if (tbl.TableName.IndexOf("DM_") >= 0 && saleManager.DataSet.Tables.IndexOf(tbl.TableName) < 0)
                    saleManager.DataSet.Tables.Add(tbl.Copy());
            }

            saleManager.RestoreData();
            saleManager.AddNewData();

            saleManager.sale_detail.Restore();

            saleManager.sale.SetValue("SO_TRAN_ID", this.sale.GetValue("SO_TRAN_ID"));
            saleManager.sale.SetValue("SO_TRAN_NO", this.sale.GetValue("SO_TRAN_NO"));

            saleManager.sale.SetValue("TRAN_DATE", this.sale.GetValue("TRAN_DATE"));
            saleManager.sale.SetValue("EMPLOYEE_ID", this.sale.GetValue("EMPLOYEE_ID"));
            saleManager.sale.SetValue("MARKET_ID", this.sale.GetValue("MARKET_ID"));

            saleManager.sale.SetValue("WAREHOUSE_ID", this.sale.GetValue("WAREHOUSE_ID"));
            saleManager.sale.SetValue("ITEM_OP_ID", this.sale.GetValue("ITEM_OP_ID"));
            saleManager.sale.SetValue("ITEM_SOURCE_ID", this.sale.GetValue("ITEM_SOURCE_ID"));
            saleManager.sale.SetValue("CURRENCY_ID", this.sale.GetValue("CURRENCY_ID"));
            saleManager.sale.SetValue("EXCHANGE_RATE", this.sale.GetValue("EXCHANGE_RATE"));
            saleManager.sale.SetValue("PAYMENT_METHOD_ID", this.sale.GetValue("PAYMENT_METHOD_ID"));
            saleManager.sale.SetValue("PAYMENT_TERM_ID", this.sale.GetValue("PAYMENT_TERM_ID"));
            saleManager.sale.SetValue("SHIPPING_METHOD_ID", this.sale.GetValue("SHIPPING_METHOD_ID"));
            saleManager.sale.SetValue("VEHICLE_ID", this.sale.GetValue("VEHICLE_ID"));
            saleManager.sale.SetValue("DRIVER_NAME", this.sale.GetValue("DRIVER_NAME"));

            saleManager.SetPaymentDate();

            saleManager.sale.SetValue("COMMENTS", this.sale.GetValue("COMMENTS"));
            saleManager.sale.SetValue("ORGANIZATION_ID", this.sale.GetValue("ORGANIZATION_ID"));

            string prDetailID = this.sale.GetValue("PR_DETAIL_ID").ToString();
            saleManager.sale.SetValue("PR_DETAIL_ID", prDetailID);
            saleManager.PrDetailChanged(prDetailID);

            saleManager.sale.SetValue("PR_DETAIL_NAME", this.sale.GetValue("PR_DETAIL_NAME"));
            saleManager.sale.SetValue("ADDRESS", this.sale.GetValue("ADDRESS"));

            saleManager.sale.SetValue("CONTACT_PERSON", this.sale.GetValue("CONTACT_PERSON"));
            saleManager.sale.SetValue("TAX_FILE_NUMBER", this.sale.GetValue("TAX_FILE_NUMBER"));
            saleManager.sale.SetValue("REPLACE_PR_KEY", this.sale.GetValue("PR_KEY"));

            foreach (DataRow sourceRow in this.sale_detail.DataTable.Rows)
            {
                DataRow newrow = saleManager.AddNewDetail(1);

                saleManager.sale_detail.SetValue(newrow, "ITEM_ID", this.sale_detail.GetValue(sourceRow, "ITEM_ID"));
                saleManager.sale_detail.SetValue(newrow, "ITEM_OP_ID", this.sale_detail.GetValue(sourceRow, "ITEM_OP_ID"));
                saleManager.sale_detail.SetValue(newrow, "ITEM_STATUS_ID", this.sale_detail.GetValue(sourceRow, "ITEM_STATUS_ID"));
                saleManager.sale_detail.SetValue(newrow, "WAREHOUSE_ID", this.sale_detail.GetValue(sourceRow, "WAREHOUSE_ID"));
                saleManager.sale_detail.SetValue(newrow, "PRICE_LEVEL_ID", this.sale_detail.GetValue(sourceRow, "PRICE_LEVEL_ID"));

                saleManager.sale_detail.SetValue(newrow, "JOB_ID", this.sale_detail.GetValue(sourceRow, "JOB_ID"));

                saleManager.ItemChanged(newrow);

                saleManager.sale_detail.SetValue(newrow, "DESCRIPTION", this.sale_detail.GetValue(sourceRow, "DESCRIPTION"));
                saleManager.sale_detail.SetValue(newrow, "UNIT_ID", this.sale_detail.GetValue(sourceRow, "UNIT_ID"));
                saleManager.sale_detail.SetValue(newrow, "QUANTITY", Convert.ToDecimal(this.sale_detail.GetValue(sourceRow, "QUANTITY")));
                saleManager.sale_detail.SetValue(newrow, "QUANTITY_WH", Convert.ToDecimal(this.sale_detail.GetValue(sourceRow, "QUANTITY_WH")));
                saleManager.sale_detail.SetValue(newrow, "UNIT_PRICE_ORIG", this.sale_detail.GetValue(sourceRow, "UNIT_PRICE_ORIG"));
                saleManager.sale_detail.SetValue(newrow, "UNIT_PRICE", this.sale_detail.GetValue(sourceRow, "UNIT_PRICE"));
                saleManager.sale_detail.SetValue(newrow, "AMOUNT", this.sale_detail.GetValue(sourceRow, "AMOUNT"));
                saleManager.sale_detail.SetValue(newrow, "AMOUNT_ORIG", this.sale_detail.GetValue(sourceRow, "AMOUNT_ORIG"));

                // The same VAT rule applies as in the adjusting invoice: copy only a non-empty VAT
                // code, or clear it when isvat is false.
                if(isvat==true)
                {
                    if (this.sale_detail.GetValue(sourceRow, "VAT_TAX_ID").ToString() != string.Empty)
                    {
                        saleManager.sale_detail.SetValue(newrow, "VAT_TAX_ID", this.sale_detail.GetValue(sourceRow, "VAT_TAX_ID"));
                        saleManager.sale_detail.SetValue(newrow, "VAT_TAX_RATE", this.sale_detail.GetValue(sourceRow, "VAT_TAX_RATE"));
                    }
                }
                else
                {
                    saleManager.sale_detail.SetValue(newrow, "VAT_TAX_ID", string.Empty);
                    saleManager.sale_detail.SetValue(newrow, "VAT_TAX_RATE", 0);
                }
                
                saleManager.sale_detail.SetValue(newrow, "EXPORT_TAX_RATE", this.sale_detail.GetValue(sourceRow, "EXPORT_TAX_RATE"));
                saleManager.sale_detail.SetValue(newrow, "DISCOUNT_RATE", this.sale_detail.GetValue(sourceRow, "DISCOUNT_RATE"));
                saleManager.sale_detail.SetValue(newrow, "LUX_TAX_RATE", this.sale_detail.GetValue(sourceRow, "LUX_TAX_RATE"));

                saleManager.sale_detail.SetValue(newrow, "FIXED_UNIT_PRICE", this.sale_detail.GetValue(sourceRow, "FIXED_UNIT_PRICE"));
                saleManager.sale_detail.SetValue(newrow, "FIXED_AMOUNT", this.sale_detail.GetValue(sourceRow, "FIXED_AMOUNT"));

                saleManager.sale_detail.SetValue(newrow, "ITEM_GRADE_ID", this.sale_detail.GetValue(sourceRow, "ITEM_GRADE_ID"));
                saleManager.sale_detail.SetValue(newrow, "RECEIVE_DATE", this.sale_detail.GetValue(sourceRow, "RECEIVE_DATE"));
                saleManager.sale_detail.SetValue(newrow, "LOT_nO", this.sale_detail.GetValue(sourceRow, "LOT_nO"));

                //Tính lại tồn bán theo quy đổi
                saleManager.SetQuantityWH(newrow);

                saleManager.ColumnValueChanged(newrow, "AMOUNT");
                saleManager.ColumnValueChanged(newrow, "AMOUNT_ORIG");

                saleManager.ColumnValueChanged(newrow);
            }
        }

        /// <summary>
        /// Returns the PR_KEYs of the SALE rows whose ADJUST_PR_KEY points at the current
        /// voucher, as a comma-separated list, for example "12,15". It returns an empty string when
        /// there are none.
        /// </summary>
        public string GetCorrespondingTransactionAdjiust(string tranid)
        {
            string cmdText = "select pr_key from SALE WHERE TRAN_ID=@TRAN_ID AND ADJUST_PR_KEY='" + this.sale.GetValue("PR_KEY") + "'";

            DbCommand command = this.GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
            DbParameter tranParameter = command.CreateParameter();
            tranParameter.ParameterName = "@TRAN_ID";
            tranParameter.Value = tranid ?? string.Empty;
            command.Parameters.Add(tranParameter);

            DataTable table = this.GARRERIAMain.DbMain.LoadDataTable(command, "TMP");

            string str = string.Empty;

            foreach (DataRow row in table.Rows)
            {
                str = str + row["PR_KEY"].ToString() + ",";
            }

            if (str != string.Empty)
            {
                // Removes the trailing comma added after the last key.
                str = str.Substring(0, str.Length - 1);
            }

            return str;
        }

        /// <summary>
        /// This returns the PR_KEY of a sale with the given TRAN_ID that replaces the current
        /// invoice, or null when there is none. ExecuteScalar returns null for no rows, and DBNull
        /// only for a null column.
        /// </summary>
        public object GetCorrespondingTransactionReplace(string tranid)
        {
            string sql = "select TOP 1 pr_key from SALE WHERE TRAN_ID=@TRAN_ID AND REPLACE_PR_KEY='" + this.sale.GetValue("PR_KEY")?.ToString() + "'";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@TRAN_ID", DbType.String, (object)tranid ?? string.Empty);
            object result = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if (result == DBNull.Value)
            {
                return null;
            }
            return result;
        }

        public object[] GetCorrespondingVoucherTransaction()
        {
            string sql_command = "select TOP 1 TRAN_ID, PR_KEY from VOUCHER WHERE REFERENCE_PR_KEY=" + GARRERIAMain.BuildParameterName("REFERENCE_PR_KEY");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql_command);
            GARRERIAMain.DbMain.AddInParameter(cmd, "REFERENCE_PR_KEY", DbType.String, Convert.ToString(sale.GetValue("PR_KEY")));
            DataTable temp = GARRERIAMain.DbMain.LoadDataTable(cmd, "dt");
            if (temp.Rows.Count > 0)
            {
                return new object[] { temp.Rows[0]["TRAN_ID"], temp.Rows[0]["PR_KEY"] };
            }
            return null;
        }

        public void GetDiscountRate(DataRow row)
        {
            if (sale.IsValidRow(0))
            {
                // The exchange rate read here is not used further in this method.
                DateTime tranDate = (DateTime)base.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"];
                decimal exchangeRate = (decimal)base.ObjectList[0].DataTable.Rows[0]["EXCHANGE_RATE"];
                string pr_detail_id = base.ObjectList[0].DataTable.Rows[0]["PR_DETAIL_ID"].ToString().Trim();
                if (salepricediscount == null)
                {
                    salepricediscount = new SalePriceDiscount(base.GARRERIAMain, IssueReceive.ISSUE, true);
                }
                salepricediscount.GetSaleDiscount(pr_detail_id, row["ITEM_ID"].ToString(), base.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString().Trim(), tranDate);
            }
        }

        public void GetDiscountRate()
        {
            foreach (DataRow row in sale_detail.DataTable.Rows)
            {
                if (sale_detail.IsValidRow(row))
                    GetDiscountRate(row);
            }
        }

        /// <summary>
        /// This warns when the remaining numbers in the series are at or below NUMBER_SERI_ALERT,
        /// then still issues the next number. The warning never stops issuance.
        /// </summary>
        public object[] GetEVATTranNo()
        {
            DataRow sale = this.sale.DataTable.Rows[0];
            string xml_type = string.Empty;
            decimal SoluongInhd = 0m;
            DataRow prints_row = ObjectBase.GetRowByID(this.GARRERIAMain, "DM_PRINTS", "PRINTS_ID", sale["PRINTS_ID"].ToString());
            if (prints_row != null)
            {
                xml_type = prints_row["XML_TYPE"].ToString();

            }
            // The XMLTT78 form counts remaining numbers with its own check and includes the count
            // in the message. Other forms use the older check without the count.
            if (xml_type == "XMLTT78")
            {
                SoluongInhd = GARRERIA.AccBusiness.Prints.PrintsManager.checkquantitySerieTT78(GARRERIAMain, this.sale.GetValue("PRINTS_ID").ToString(), this.sale.GetValue("VAT_TRAN_SERIE").ToString());
                // Convert.ToInt16 throws if NUMBER_SERI_ALERT is missing or not a whole number in
                // the short range.
                if (SoluongInhd <= Convert.ToInt16(GARRERIAMain.SystemVars.GetSystemVar("NUMBER_SERI_ALERT")))
                {
                    GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("MSG_ALERT_OUT_NUMBER_EINV") + "_" + SoluongInhd.ToString());

                }
            }
            else
            {
                if (GARRERIA.AccBusiness.Prints.PrintsManager.checkquantitySerie(GARRERIAMain, this.sale.GetValue("PRINTS_ID").ToString(), this.sale.GetValue("VAT_TRAN_SERIE").ToString()) <= Convert.ToInt16(GARRERIAMain.SystemVars.GetSystemVar("NUMBER_SERI_ALERT")))
                {
                    GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("MSG_ALERT_OUT_NUMBER_EINV"));

                }
            }


            // PR_KEY is unboxed as a Guid, so a header whose key is DBNull throws here.
            return GARRERIA.AccBusiness.Prints.PrintsManager.GetVatTranNo(this.GARRERIAMain, sale["ORGANIZATION_ID"].ToString(), sale["PRINTS_ID"].ToString(), sale["VAT_TRAN_SERIE"].ToString(), (Guid)sale["PR_KEY"], "SALE", xml_type);
        }

        public void GetJobID(DataRow row)
        {
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("USE_JOB_MAPPING"))
            {
                string jobID = Dm_Job_Mapping.GetJob(this.GARRERIAMain, this.GetOrganizationID(), row["ITEM_OP_ID"].ToString(), string.Empty, row["ITEM_ID"].ToString(), string.Empty);
                if (jobID != string.Empty)
                {
                    row["JOB_ID"] = jobID;
                }
            }
        }

        public void GetLotNo(DataRow detailrow)
        {
            if (sale.IsValidRow(0))
            {
                // The primary key is dropped before clearing and reloading. Reloaded rows all have
                // an empty KEY_COLUMN at first, and a key would reject them as duplicates.
                DataTable dt = DataSet.Tables["DM_LOT_NO"];
                if (dt != null)
                {
                    DataSet.Tables["DM_LOT_NO"].PrimaryKey = null;
                    dt.Clear();
                }

                // Lot numbers come from both warehouse balances and purchases. The two SELECTs use
                // separate parameter names because each name is bound once per command.
                string sql = "(SELECT DISTINCT '' as KEY_COLUMN,LOT_NO,MANU_DATE,EXPIRE_DATE AS EXPIRED_DATE FROM WAREHOUSE_BALANCE WHERE ITEM_ID= " + GARRERIAMain.BuildParameterName("ITEM_ID1") + ") UNION (SELECT DISTINCT '' as KEY_COLUMN, LOT_NO,MANU_DATE ,EXPIRED_DATE FROM PURCHASE_VIEW WHERE ITEM_ID= " + GARRERIAMain.BuildParameterName("ITEM_ID2") + ")";

                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "ITEM_ID1", DbType.String, detailrow["ITEM_ID"].ToString());
                GARRERIAMain.DbMain.AddInParameter(cmd, "ITEM_ID2", DbType.String, detailrow["ITEM_ID"].ToString());
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "DM_LOT_NO");
                foreach (DataRow dr in DataSet.Tables["DM_LOT_NO"].Rows)
                {
                    // Builds a composite key from lot, manufacture date and expiry date. The key
                    // is then restored on that column so rows can be found.
                    dr["KEY_COLUMN"] = dr["LOT_NO"].ToString() + dr["MANU_DATE"].ToString() + dr["EXPIRED_DATE"].ToString();
                }
                DataSet.Tables["DM_LOT_NO"].PrimaryKey = new DataColumn[] { DataSet.Tables["DM_LOT_NO"].Columns["KEY_COLUMN"] };
            }    
        }

        /// <summary>
        /// True only when warehouse balance tracking is on and the item itself is marked as
        /// tracked.
        /// </summary>
        public bool IsWarehouse(string itemid)
        {
            return (bool)GetConfigValue("WAREHOUSE_BALANCE") && Dm_Item.IsWarehouseBalance(GARRERIAMain, GetDm("DM_ITEM"), itemid);
        }

        /// <summary>
        /// True when any valid detail line for a warehouse item has a non-empty extra unit that
        /// differs from its sale unit, i.e. the extra-unit columns are worth showing.
        /// </summary>
        public bool ShowUnitExtra()
        {
            foreach (DataRow row in this.sale_detail.DataTable.Rows)
            {
                if (this.sale_detail.IsValidRow(row))
                {
                    if ((row["UNIT_ID"].ToString() != row["UNIT_ID_EXTRA"].ToString()) && row["UNIT_ID_EXTRA"].ToString() != string.Empty && this.IsWarehouse(row["ITEM_ID"].ToString()))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public void UpdateSaleDetail()
        {
            if (sale_invoice.DataTable.Rows.Count > 0 && sale_invoice.HasChanged())
            {
                DataSet ds_temp = new DataSet(){Tables = { sale_invoice.DataTable.Copy() }};
                ds_temp.AcceptChanges();
                Functions.GroupTable(ds_temp, sale_invoice.TableName, sale_invoice.TableName, "ITEM_ID,UNIT_ID,VAT_TAX_ID,VAT_TAX_RATE,DISCOUNT_RATE,UNIT_PRICE,UNIT_PRICE_ORIG",
                    "QUANTITY,AMOUNT,AMOUNT_ORIG,VAT_TAX_AMOUNT,VAT_TAX_AMOUNT_ORIG,DISCOUNT_AMOUNT,DISCOUNT_AMOUNT_ORIG");
                sale_detail.DeleteAll();
                foreach (DataRow row_temp in ds_temp.Tables[sale_invoice.TableName].Rows)
                {
                    DataRow row = AddNewDetail(1);
                    row["ITEM_ID"] = row_temp["ITEM_ID"];//lúc này item_id sẽ được đưa vào trong detail rồi
                    ItemChanged(row);//sau đó lấy item_id này để lấy tên
                    row["UNIT_ID"] = row_temp["UNIT_ID"];//lúc này unit_id sẽ được đưa vào trong detail rồi
                    row["QUANTITY"] = row_temp["QUANTITY"];//lúc này quantity sẽ được đưa vào trong detail rồi
                    ColumnValueChanged(row, "QUANTITY");//sau đó lấy quantity để tính số lượng theo ĐVT chính
                    row["UNIT_PRICE_ORIG"] = row_temp["UNIT_PRICE_ORIG"];//đơn giá gốc
                    row["UNIT_PRICE"] = row_temp["UNIT_PRICE"];//đơn giá sau khi trừ chiết khấu
                    row["DISCOUNT_RATE"] = row_temp["DISCOUNT_RATE"];//chiết khấu
                   
                    if ((Decimal)row["UNIT_PRICE"] == 0 && (bool)GetConfigValue("GET_SALE_PRICE"))
                    {
                        GetSalePrice(row);
                    }
                    if ((Decimal)row["DISCOUNT_RATE"] == 0 && (bool)GetConfigValue("GET_SALE_PRICE"))
                    {
                        GetDiscountRate(row);
                    }
                    GetFixedPrice(row);
                    if ((Decimal)row_temp["AMOUNT"] != 0)//tính lại amount cho hợp lý có thể làm tăng giảm để cộng vào doanh thu chẳng hạn
                    {
                        row["AMOUNT"] = row_temp["AMOUNT"];
                    }
                    if (row_temp["VAT_TAX_ID"].ToString().Trim() != string.Empty)
                    {
                        row["VAT_TAX_ID"] = row_temp["VAT_TAX_ID"];//vat_tax_id
                        row["VAT_TAX_RATE"] = row_temp["VAT_TAX_RATE"];//vat tax rate
                        row["VAT_TAX_AMOUNT"] = row_temp["VAT_TAX_AMOUNT"];//vat tax amount
                        row["VAT_TAX_AMOUNT_ORIG"] = row_temp["VAT_TAX_AMOUNT_ORIG"];//vat tax amount orig
                        if (sale.GetValue("CURRENCY_ID").ToString() == this.GARRERIAMain.MainCurrency)//tính vat tax orig
                        {
                            ColumnValueChanged(row, "VAT_TAX_AMOUNT");
                        }
                        else
                        {
                            ColumnValueChanged(row, "VAT_TAX_AMOUNT_ORIG");
                        }
                    }
                    UpdateVB(row);
                    SetVB(row);
                    SetQuantityWH(row);
                    ColumnValueChanged(row);
                }
            }
        }
    }
}
