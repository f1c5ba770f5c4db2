/*
 * Two builders copy the current sale's header and detail rows into a second Pos_SaleManager to
 * form a follow-up document. One is an adjustment, whose detail lines keep item identity but start
 * at zero quantity, price and amount; the other is a replacement, which carries every quantity,
 * price and amount over. Both link back to the source through its PR_KEY, stored in ADJUST_PR_KEY
 * or REPLACE_PR_KEY. The private update helpers later read that key inside a database transaction,
 * either to stamp the adjusted sale with the new VAT number or to mark the replaced sale as
 * deleted and strip its ledger, VAT and warehouse entries. The other members fill customer fields
 * from the DM_PR_DETAIL catalogue, request the next e-invoice number after warning when the serie
 * count is at or below a system threshold, look up an existing replacement, query print records,
 * refresh print dates and guard deletion when e-invoicing is on.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Tools;

using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;

namespace GARRERIA.POSBusiness.Sale
{
    public partial class Pos_SaleManager : ManagerBase
    {
        /// <summary>
        /// Fills saleManager with an adjustment of this sale: header fields are copied,
        /// ADJUST_PR_KEY, ADJUST_TYPE and ADJUST_TRAN_NO point back at this sale, IS_ATTACH_TAX is
        /// set, and one detail row is added per source detail row with quantities, prices and
        /// amounts forced to zero. isvat chooses between copying each line's VAT tax or clearing
        /// it.
        /// </summary>
        public void CreateSaleTransactionAdjustCKTMERROR(Pos_SaleManager saleManager, bool isvat)
        {
            // Every table whose name contains "DM_" anywhere, and which the target lacks under
            // that name, is copied in. Copy() is needed because a DataTable already in one DataSet
            // cannot be added to another.
            foreach (DataTable tbl in this.DataSet.Tables)
            {
                if (tbl.TableName.IndexOf("DM_") >= 0 && saleManager.DataSet.Tables.IndexOf(tbl.TableName) < 0)
                    saleManager.DataSet.Tables.Add(tbl.Copy());
            }

            // Both calls prepare the target's header before any field is copied, so the SetValue
            // calls below write into the record they leave in place.
            saleManager.RestoreData();
            saleManager.AddNewData();

            // Runs before the loop below adds detail rows, so the new lines are added only after
            // this step.
            saleManager.mPos_Sale_Detail.Restore();

            saleManager.mPos_Sale.SetValue("SO_TRAN_ID", this.mPos_Sale.GetValue("SO_TRAN_ID"));
            saleManager.mPos_Sale.SetValue("SO_TRAN_NO", this.mPos_Sale.GetValue("SO_TRAN_NO"));
            saleManager.mPos_Sale.SetValue("SO_TRAN_DATE", this.mPos_Sale.GetValue("SO_TRAN_DATE"));

            saleManager.mPos_Sale.SetValue("TRAN_DATE", this.mPos_Sale.GetValue("TRAN_DATE"));
            saleManager.mPos_Sale.SetValue("EMPLOYEE_ID", this.mPos_Sale.GetValue("EMPLOYEE_ID"));
            saleManager.mPos_Sale.SetValue("MARKET_ID", this.mPos_Sale.GetValue("MARKET_ID"));

            saleManager.mPos_Sale.SetValue("WAREHOUSE_ID", this.mPos_Sale.GetValue("WAREHOUSE_ID"));
            saleManager.mPos_Sale.SetValue("WAREHOUSE_ID_RECEIVE", this.mPos_Sale.GetValue("WAREHOUSE_ID_RECEIVE"));
            saleManager.mPos_Sale.SetValue("ITEM_OP_ID", this.mPos_Sale.GetValue("ITEM_OP_ID"));
            saleManager.mPos_Sale.SetValue("ITEM_SOURCE_ID", this.mPos_Sale.GetValue("ITEM_SOURCE_ID"));
            saleManager.mPos_Sale.SetValue("CURRENCY_ID", this.mPos_Sale.GetValue("CURRENCY_ID"));
            saleManager.mPos_Sale.SetValue("EXCHANGE_RATE", this.mPos_Sale.GetValue("EXCHANGE_RATE"));
            saleManager.mPos_Sale.SetValue("PAYMENT_METHOD_ID", this.mPos_Sale.GetValue("PAYMENT_METHOD_ID"));
            saleManager.mPos_Sale.SetValue("PAYMENT_TERM_ID", this.mPos_Sale.GetValue("PAYMENT_TERM_ID"));
            saleManager.mPos_Sale.SetValue("SHIPPING_METHOD_ID", this.mPos_Sale.GetValue("SHIPPING_METHOD_ID"));
            saleManager.mPos_Sale.SetValue("VEHICLE_ID", this.mPos_Sale.GetValue("VEHICLE_ID"));
            saleManager.mPos_Sale.SetValue("NAME_DRIVER", this.mPos_Sale.GetValue("NAME_DRIVER"));

            // Placed after TRAN_DATE and PAYMENT_TERM_ID are copied, so anything it reads from the
            // header already holds the source values.
            saleManager.SetPaymentDate();

            saleManager.mPos_Sale.SetValue("COMMENTS", this.mPos_Sale.GetValue("COMMENTS"));
            saleManager.mPos_Sale.SetValue("ORGANIZATION_ID", this.mPos_Sale.GetValue("ORGANIZATION_ID"));

            string prDetailID;
            prDetailID = this.mPos_Sale.GetValue("PR_DETAIL_ID").ToString();
            saleManager.mPos_Sale.SetValue("PR_DETAIL_ID", prDetailID);
            // PrDetailChanged overwrites PR_DETAIL_NAME and REC_PR_DETAIL_ID from the catalogue
            // and fills EMPLOYEE_ID, ADDRESS, CONTACT_PERSON and TAX_FILE_NUMBER only where blank.
            // The lines that follow then re-copy the name and contact fields, so the source sale's
            // values win over the catalogue's.
            saleManager.PrDetailChanged(prDetailID);

            saleManager.mPos_Sale.SetValue("PR_DETAIL_NAME", this.mPos_Sale.GetValue("PR_DETAIL_NAME"));
            saleManager.mPos_Sale.SetValue("ADDRESS", this.mPos_Sale.GetValue("ADDRESS"));

            saleManager.mPos_Sale.SetValue("CONTACT_PERSON", this.mPos_Sale.GetValue("CONTACT_PERSON"));
            saleManager.mPos_Sale.SetValue("TAX_FILE_NUMBER", this.mPos_Sale.GetValue("TAX_FILE_NUMBER"));
            // The source sale's PR_KEY becomes the link that UpdatePOSSaleAdjust casts to Guid to
            // load and stamp the original row.
            saleManager.mPos_Sale.SetValue("ADJUST_PR_KEY", this.mPos_Sale.GetValue("PR_KEY"));
            saleManager.mPos_Sale.SetValue("ADJUST_TYPE", this.adjust_type);

            // The source sale's VAT invoice number is recorded as the number being adjusted.
            saleManager.mPos_Sale.SetValue("ADJUST_TRAN_NO", this.mPos_Sale.GetValue("VAT_TRAN_NO"));

            saleManager.mPos_Sale.SetValue("IS_ATTACH_TAX", true);

            // One target row per source row, added in the order the source rows are enumerated.
            foreach (DataRow sourceRow in this.mPos_Sale_Detail.DataTable.Rows)
            {
                DataRow newrow = saleManager.AddNewDetail(1);

                saleManager.mPos_Sale_Detail.SetValue(newrow, "ITEM_ID", this.mPos_Sale_Detail.GetValue(sourceRow, "ITEM_ID"));
                saleManager.mPos_Sale_Detail.SetValue(newrow, "ITEM_OP_ID", this.mPos_Sale_Detail.GetValue(sourceRow, "ITEM_OP_ID"));
                saleManager.mPos_Sale_Detail.SetValue(newrow, "ITEM_STATUS_ID", this.mPos_Sale_Detail.GetValue(sourceRow, "ITEM_STATUS_ID"));
                saleManager.mPos_Sale_Detail.SetValue(newrow, "WAREHOUSE_ID", this.mPos_Sale_Detail.GetValue(sourceRow, "WAREHOUSE_ID"));
                saleManager.mPos_Sale_Detail.SetValue(newrow, "PRICE_LEVEL_ID", this.mPos_Sale_Detail.GetValue(sourceRow, "PRICE_LEVEL_ID"));

                saleManager.mPos_Sale_Detail.SetValue(newrow, "JOB_ID", this.mPos_Sale_Detail.GetValue(sourceRow, "JOB_ID"));

                // Runs after the item identity fields are set and before DESCRIPTION and UNIT_ID
                // are copied, so the source's description and unit override whatever the item hook
                // puts in those columns.
                saleManager.ItemChanged(newrow);

                saleManager.mPos_Sale_Detail.SetValue(newrow, "DESCRIPTION", this.mPos_Sale_Detail.GetValue(sourceRow, "DESCRIPTION"));
                saleManager.mPos_Sale_Detail.SetValue(newrow, "UNIT_ID", this.mPos_Sale_Detail.GetValue(sourceRow, "UNIT_ID"));
                // An adjustment line keeps the item, warehouse and rates of the original but
                // starts with no quantity, price or amount; FIXED_UNIT_PRICE and FIXED_AMOUNT
                // below are zeroed too.
                saleManager.mPos_Sale_Detail.SetValue(newrow, "QUANTITY", 0);
                saleManager.mPos_Sale_Detail.SetValue(newrow, "QUANTITY_WH", 0);
                saleManager.mPos_Sale_Detail.SetValue(newrow, "UNIT_PRICE_ORIG", 0);
                saleManager.mPos_Sale_Detail.SetValue(newrow, "UNIT_PRICE", 0);
                saleManager.mPos_Sale_Detail.SetValue(newrow, "AMOUNT", 0);
                saleManager.mPos_Sale_Detail.SetValue(newrow, "AMOUNT_ORIG", 0);

                // When isvat is true, a source line with a blank VAT_TAX_ID copies nothing,
                // leaving the target's VAT columns as the new row and the item hook set them. When
                // isvat is false, VAT is always cleared to an empty ID and rate 0.
                if (isvat == true)
                {
                    if (this.mPos_Sale_Detail.GetValue(sourceRow, "VAT_TAX_ID").ToString() != string.Empty)
                    {
                        saleManager.mPos_Sale_Detail.SetValue(newrow, "VAT_TAX_ID", this.mPos_Sale_Detail.GetValue(sourceRow, "VAT_TAX_ID"));
                        saleManager.mPos_Sale_Detail.SetValue(newrow, "VAT_TAX_RATE", this.mPos_Sale_Detail.GetValue(sourceRow, "VAT_TAX_RATE"));
                    }
                }
                else
                {
                    saleManager.mPos_Sale_Detail.SetValue(newrow, "VAT_TAX_ID", string.Empty);
                    saleManager.mPos_Sale_Detail.SetValue(newrow, "VAT_TAX_RATE", 0);
                }
                saleManager.mPos_Sale_Detail.SetValue(newrow, "EXPORT_TAX_RATE", this.mPos_Sale_Detail.GetValue(sourceRow, "EXPORT_TAX_RATE"));
                saleManager.mPos_Sale_Detail.SetValue(newrow, "DISCOUNT_RATE", this.mPos_Sale_Detail.GetValue(sourceRow, "DISCOUNT_RATE"));
                saleManager.mPos_Sale_Detail.SetValue(newrow, "LUX_TAX_RATE", this.mPos_Sale_Detail.GetValue(sourceRow, "LUX_TAX_RATE"));

                saleManager.mPos_Sale_Detail.SetValue(newrow, "FIXED_UNIT_PRICE", 0);
                saleManager.mPos_Sale_Detail.SetValue(newrow, "FIXED_AMOUNT", 0);

                saleManager.mPos_Sale_Detail.SetValue(newrow, "ITEM_GRADE_ID", this.mPos_Sale_Detail.GetValue(sourceRow, "ITEM_GRADE_ID"));
                saleManager.mPos_Sale_Detail.SetValue(newrow, "RECEIVE_DATE", this.mPos_Sale_Detail.GetValue(sourceRow, "RECEIVE_DATE"));
                saleManager.mPos_Sale_Detail.SetValue(newrow, "LOT_nO", this.mPos_Sale_Detail.GetValue(sourceRow, "LOT_nO"));
                // Only here in the adjust path: a source line whose ITEM_OP_ID equals this literal
                // code has its original AMOUNT carried into EMPLOYEE_COMMISSION. The replace
                // builder has no such rule.
                if (sourceRow["ITEM_OP_ID"].ToString() == "11180101")
                {
                    saleManager.mPos_Sale_Detail.SetValue(newrow, "EMPLOYEE_COMMISSION", this.mPos_Sale_Detail.GetValue(sourceRow, "AMOUNT"));
                }

                //Tính lại tồn bán theo quy đổi
                saleManager.SetQuantityWH(newrow);

                // The two named columns are signalled first and the general ColumnValueChanged
                // last, after SetQuantityWH has recomputed the warehouse quantity for the row.
                saleManager.ColumnValueChanged(newrow, "AMOUNT");
                saleManager.ColumnValueChanged(newrow, "AMOUNT_ORIG");

                saleManager.ColumnValueChanged(newrow);
            }
        }

        /// <summary>
        /// Does nothing unless the header row is valid, and nothing if no DM_PR_DETAIL row has that
        /// ID. Otherwise it edits the first header row directly instead of going through SetValue.
        /// </summary>
        public void PrDetailChanged(string prdetailid)
        {
            if (this.mPos_Sale.IsValidRow())
            {
                // A null return means the ID was not found; the check below then leaves the header
                // untouched.
                DataRow prdetailRow = ObjectBase.GetRowByID(this.GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", prdetailid);
                DataRow myRow = this.mPos_Sale.DataTable.Rows[0];
                if (prdetailRow != null)
                {
                    myRow["PR_DETAIL_NAME"] = prdetailRow["PR_DETAIL_NAME"];
                    // When the catalogue has no receivable customer, the customer's own ID is used.
                    // Otherwise the catalogue's REC_PR_DETAIL_ID is used.
                    if (prdetailRow["REC_PR_DETAIL_ID"].ToString().Trim() == string.Empty)
                    {
                        myRow["REC_PR_DETAIL_ID"] = prdetailRow["PR_DETAIL_ID"];
                    }
                    else
                    {
                        myRow["REC_PR_DETAIL_ID"] = prdetailRow["REC_PR_DETAIL_ID"];
                    }

                    // Each of these four fields is filled only when it is blank after Trim. For
                    // example, an ADDRESS already holding "  " is replaced, while any non-blank
                    // value is kept.
                    if (myRow["EMPLOYEE_ID"].ToString().Trim() == string.Empty)
                    {
                        myRow["EMPLOYEE_ID"] = prdetailRow["EMPLOYEE_ID"];
                    }

                    if (myRow["ADDRESS"].ToString().Trim() == string.Empty)
                    {
                        myRow["ADDRESS"] = prdetailRow["ADDRESS"];
                    }

                    if (myRow["CONTACT_PERSON"].ToString().Trim() == string.Empty)
                    {
                        myRow["CONTACT_PERSON"] = prdetailRow["CONTACT_PERSON"];
                    }

                    if (myRow["TAX_FILE_NUMBER"].ToString().Trim() == string.Empty)
                    {
                        myRow["TAX_FILE_NUMBER"] = prdetailRow["TAX_FILE_NUMBER"];
                    }
                    // Ends the edit on the header row once the catalogue values are in place.
                    myRow.EndEdit();
                }
            }
        }

        /// <summary>
        /// Returns the result of PrintsManager.GetVatTranNo for this sale's organization, print
        /// template, serie and PR_KEY under table name "POS_SALE". Beforehand it may show an
        /// informational message; the message never stops the call.
        /// </summary>
        public object[] GetEVATTranNo()
        {
            DataRow sale = this.Pos_Sale.DataTable.Rows[0];
            string xml_type = string.Empty;
            decimal SoluongInhd = 0m;
            // xml_type stays empty when the sale's PRINTS_ID has no DM_PRINTS row, and the empty
            // value then takes the else branch and is passed on to GetVatTranNo.
            DataRow prints_row = ObjectBase.GetRowByID(this.GARRERIAMain, "DM_PRINTS", "PRINTS_ID", sale["PRINTS_ID"].ToString());
            if (prints_row != null)
            {
                xml_type = prints_row["XML_TYPE"].ToString();

            }
            if (xml_type == "XMLTT78")
            {
                SoluongInhd = GARRERIA.AccBusiness.Prints.PrintsManager.checkquantitySerieTT78(GARRERIAMain, this.Pos_Sale.GetValue("PRINTS_ID").ToString(), this.Pos_Sale.GetValue("VAT_TRAN_SERIE").ToString());
                // The comparison is inclusive, so with NUMBER_SERI_ALERT at 10 a count of 10
                // already shows the message. Convert.ToInt16 throws if the setting falls outside
                // the short range.
                if (SoluongInhd <= Convert.ToInt16(GARRERIAMain.SystemVars.GetSystemVar("NUMBER_SERI_ALERT")))
                {
                    // Only this branch appends the count to the message, joined by "_"; for a
                    // count of 7 the text ends in "_7".
                    GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("MSG_ALERT_OUT_NUMBER_EINV") + "_" + SoluongInhd.ToString());

                }
            }
            else
            {
                // Same threshold check for other template types, using checkquantitySerie, with a
                // message that carries no count.
                if (GARRERIA.AccBusiness.Prints.PrintsManager.checkquantitySerie(GARRERIAMain, this.Pos_Sale.GetValue("PRINTS_ID").ToString(), this.Pos_Sale.GetValue("VAT_TRAN_SERIE").ToString()) <= Convert.ToInt16(GARRERIAMain.SystemVars.GetSystemVar("NUMBER_SERI_ALERT")))
                {
                    GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("MSG_ALERT_OUT_NUMBER_EINV"));

                }
            }


            return GARRERIA.AccBusiness.Prints.PrintsManager.GetVatTranNo(this.GARRERIAMain, sale["ORGANIZATION_ID"].ToString(), sale["PRINTS_ID"].ToString(), sale["VAT_TRAN_SERIE"].ToString(), (Guid)sale["PR_KEY"], "POS_SALE", xml_type);
        }

        /// <summary>
        /// Returns the pr_key of a POS_SALE row with the given TRAN_ID whose REPLACE_PR_KEY equals
        /// this sale's PR_KEY, or null. Both "no row" (ExecuteScalar returns null) and a NULL
        /// pr_key (DBNull) come back as null.
        /// </summary>
        public object GetCorrespondingTransactionReplace(string tranid)
        {
            string sql = "select TOP 1 pr_key from POS_SALE WHERE TRAN_ID=@TRAN_ID AND REPLACE_PR_KEY='" + this.mPos_Sale.GetValue("PR_KEY")?.ToString() + "'";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // A null tranid is sent as an empty string, so it matches only rows whose TRAN_ID is
            // empty.
            GARRERIAMain.DbMain.AddInParameter(cmd, "@TRAN_ID", DbType.String, (object)tranid ?? string.Empty);
            object result = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if (result == DBNull.Value)
            {
                return null;
            }
            return result;
        }
        /// <summary>
        /// Fills saleManager with a replacement of this sale. It follows the same steps as the
        /// adjust builder but copies every quantity, price, amount and fixed value, and sets
        /// REPLACE_PR_KEY instead of the ADJUST_* fields. WAREHOUSE_ID_RECEIVE, IS_ATTACH_TAX and
        /// the commission rule are not carried over.
        /// </summary>
        public void CreateSaleTransactionReplace(Pos_SaleManager saleManager, bool isvat)
        {
            foreach (DataTable tbl in this.DataSet.Tables)
            {
                if (tbl.TableName.IndexOf("DM_") >= 0 && saleManager.DataSet.Tables.IndexOf(tbl.TableName) < 0)
                    saleManager.DataSet.Tables.Add(tbl.Copy());
            }

            saleManager.RestoreData();
            saleManager.AddNewData();

            saleManager.mPos_Sale_Detail.Restore();

            saleManager.mPos_Sale.SetValue("SO_TRAN_ID", this.mPos_Sale.GetValue("SO_TRAN_ID"));
            saleManager.mPos_Sale.SetValue("SO_TRAN_NO", this.mPos_Sale.GetValue("SO_TRAN_NO"));
            saleManager.mPos_Sale.SetValue("SO_TRAN_DATE", this.mPos_Sale.GetValue("SO_TRAN_DATE"));

            saleManager.mPos_Sale.SetValue("TRAN_DATE", this.mPos_Sale.GetValue("TRAN_DATE"));
            saleManager.mPos_Sale.SetValue("EMPLOYEE_ID", this.mPos_Sale.GetValue("EMPLOYEE_ID"));
            saleManager.mPos_Sale.SetValue("MARKET_ID", this.mPos_Sale.GetValue("MARKET_ID"));

            saleManager.mPos_Sale.SetValue("WAREHOUSE_ID", this.mPos_Sale.GetValue("WAREHOUSE_ID"));
            saleManager.mPos_Sale.SetValue("ITEM_OP_ID", this.mPos_Sale.GetValue("ITEM_OP_ID"));
            saleManager.mPos_Sale.SetValue("ITEM_SOURCE_ID", this.mPos_Sale.GetValue("ITEM_SOURCE_ID"));
            saleManager.mPos_Sale.SetValue("CURRENCY_ID", this.mPos_Sale.GetValue("CURRENCY_ID"));
            saleManager.mPos_Sale.SetValue("EXCHANGE_RATE", this.mPos_Sale.GetValue("EXCHANGE_RATE"));
            saleManager.mPos_Sale.SetValue("PAYMENT_METHOD_ID", this.mPos_Sale.GetValue("PAYMENT_METHOD_ID"));
            saleManager.mPos_Sale.SetValue("PAYMENT_TERM_ID", this.mPos_Sale.GetValue("PAYMENT_TERM_ID"));
            saleManager.mPos_Sale.SetValue("SHIPPING_METHOD_ID", this.mPos_Sale.GetValue("SHIPPING_METHOD_ID"));
            saleManager.mPos_Sale.SetValue("VEHICLE_ID", this.mPos_Sale.GetValue("VEHICLE_ID"));
            saleManager.mPos_Sale.SetValue("NAME_DRIVER", this.mPos_Sale.GetValue("NAME_DRIVER"));

            saleManager.SetPaymentDate();

            saleManager.mPos_Sale.SetValue("COMMENTS", this.mPos_Sale.GetValue("COMMENTS"));
            saleManager.mPos_Sale.SetValue("ORGANIZATION_ID", this.mPos_Sale.GetValue("ORGANIZATION_ID"));

            string prDetailID = this.mPos_Sale.GetValue("PR_DETAIL_ID").ToString();
            saleManager.mPos_Sale.SetValue("PR_DETAIL_ID", prDetailID);
            saleManager.PrDetailChanged(prDetailID);

            saleManager.mPos_Sale.SetValue("PR_DETAIL_NAME", this.mPos_Sale.GetValue("PR_DETAIL_NAME"));
            saleManager.mPos_Sale.SetValue("ADDRESS", this.mPos_Sale.GetValue("ADDRESS"));

            saleManager.mPos_Sale.SetValue("CONTACT_PERSON", this.mPos_Sale.GetValue("CONTACT_PERSON"));
            saleManager.mPos_Sale.SetValue("TAX_FILE_NUMBER", this.mPos_Sale.GetValue("TAX_FILE_NUMBER"));
            // UpdatePOSSaleReplace casts this key to Guid to find the sale being replaced, and
            // GetCorrespondingTransactionReplace matches on it.
            saleManager.mPos_Sale.SetValue("REPLACE_PR_KEY", this.mPos_Sale.GetValue("PR_KEY"));

            foreach (DataRow sourceRow in this.mPos_Sale_Detail.DataTable.Rows)
            {
                DataRow newrow = saleManager.AddNewDetail(1);

                saleManager.mPos_Sale_Detail.SetValue(newrow, "ITEM_ID", this.mPos_Sale_Detail.GetValue(sourceRow, "ITEM_ID"));
                saleManager.mPos_Sale_Detail.SetValue(newrow, "ITEM_OP_ID", this.mPos_Sale_Detail.GetValue(sourceRow, "ITEM_OP_ID"));
                saleManager.mPos_Sale_Detail.SetValue(newrow, "ITEM_STATUS_ID", this.mPos_Sale_Detail.GetValue(sourceRow, "ITEM_STATUS_ID"));
                saleManager.mPos_Sale_Detail.SetValue(newrow, "WAREHOUSE_ID", this.mPos_Sale_Detail.GetValue(sourceRow, "WAREHOUSE_ID"));
                saleManager.mPos_Sale_Detail.SetValue(newrow, "PRICE_LEVEL_ID", this.mPos_Sale_Detail.GetValue(sourceRow, "PRICE_LEVEL_ID"));

                saleManager.mPos_Sale_Detail.SetValue(newrow, "JOB_ID", this.mPos_Sale_Detail.GetValue(sourceRow, "JOB_ID"));

                saleManager.ItemChanged(newrow);

                saleManager.mPos_Sale_Detail.SetValue(newrow, "DESCRIPTION", this.mPos_Sale_Detail.GetValue(sourceRow, "DESCRIPTION"));
                saleManager.mPos_Sale_Detail.SetValue(newrow, "UNIT_ID", this.mPos_Sale_Detail.GetValue(sourceRow, "UNIT_ID"));
                // Quantities go through Convert.ToDecimal, so a null value becomes 0; the price
                // and amount columns below are passed through as they are.
                saleManager.mPos_Sale_Detail.SetValue(newrow, "QUANTITY", Convert.ToDecimal(this.mPos_Sale_Detail.GetValue(sourceRow, "QUANTITY")));
                saleManager.mPos_Sale_Detail.SetValue(newrow, "QUANTITY_WH", Convert.ToDecimal(this.mPos_Sale_Detail.GetValue(sourceRow, "QUANTITY_WH")));
                saleManager.mPos_Sale_Detail.SetValue(newrow, "UNIT_PRICE_ORIG", this.mPos_Sale_Detail.GetValue(sourceRow, "UNIT_PRICE_ORIG"));
                saleManager.mPos_Sale_Detail.SetValue(newrow, "UNIT_PRICE", this.mPos_Sale_Detail.GetValue(sourceRow, "UNIT_PRICE"));
                saleManager.mPos_Sale_Detail.SetValue(newrow, "AMOUNT", this.mPos_Sale_Detail.GetValue(sourceRow, "AMOUNT"));
                saleManager.mPos_Sale_Detail.SetValue(newrow, "AMOUNT_ORIG", this.mPos_Sale_Detail.GetValue(sourceRow, "AMOUNT_ORIG"));

                if(isvat==true)
                {
                    if (this.mPos_Sale_Detail.GetValue(sourceRow, "VAT_TAX_ID").ToString() != string.Empty)
                    {
                        saleManager.mPos_Sale_Detail.SetValue(newrow, "VAT_TAX_ID", this.mPos_Sale_Detail.GetValue(sourceRow, "VAT_TAX_ID"));
                        saleManager.mPos_Sale_Detail.SetValue(newrow, "VAT_TAX_RATE", this.mPos_Sale_Detail.GetValue(sourceRow, "VAT_TAX_RATE"));
                    }
                }
                else
                {
                    saleManager.mPos_Sale_Detail.SetValue(newrow, "VAT_TAX_ID", string.Empty);
                    saleManager.mPos_Sale_Detail.SetValue(newrow, "VAT_TAX_RATE", 0);
                }
                
                saleManager.mPos_Sale_Detail.SetValue(newrow, "EXPORT_TAX_RATE", this.mPos_Sale_Detail.GetValue(sourceRow, "EXPORT_TAX_RATE"));
                saleManager.mPos_Sale_Detail.SetValue(newrow, "DISCOUNT_RATE", this.mPos_Sale_Detail.GetValue(sourceRow, "DISCOUNT_RATE"));
                saleManager.mPos_Sale_Detail.SetValue(newrow, "LUX_TAX_RATE", this.mPos_Sale_Detail.GetValue(sourceRow, "LUX_TAX_RATE"));

                saleManager.mPos_Sale_Detail.SetValue(newrow, "FIXED_UNIT_PRICE", this.mPos_Sale_Detail.GetValue(sourceRow, "FIXED_UNIT_PRICE"));
                saleManager.mPos_Sale_Detail.SetValue(newrow, "FIXED_AMOUNT", this.mPos_Sale_Detail.GetValue(sourceRow, "FIXED_AMOUNT"));

                saleManager.mPos_Sale_Detail.SetValue(newrow, "ITEM_GRADE_ID", this.mPos_Sale_Detail.GetValue(sourceRow, "ITEM_GRADE_ID"));
                saleManager.mPos_Sale_Detail.SetValue(newrow, "RECEIVE_DATE", this.mPos_Sale_Detail.GetValue(sourceRow, "RECEIVE_DATE"));
                saleManager.mPos_Sale_Detail.SetValue(newrow, "LOT_nO", this.mPos_Sale_Detail.GetValue(sourceRow, "LOT_nO"));

                //Tính lại tồn bán theo quy đổi
                saleManager.SetQuantityWH(newrow);

                saleManager.ColumnValueChanged(newrow, "AMOUNT");
                saleManager.ColumnValueChanged(newrow, "AMOUNT_ORIG");

                saleManager.ColumnValueChanged(newrow);
            }
        }
        /// <summary>
        /// Creates the shared print manager on first use, then returns its cancel check for this
        /// sale's VAT number, serie and print template.
        /// </summary>
        public bool CheckPrintsCancel()
        {
            if (mPrintManager == null)
                mPrintManager = new GARRERIA.AccBusiness.Prints.PrintsManager(GARRERIAMain);

            return mPrintManager.CheckExitsPrintsCancel(this.Pos_Sale.GetValue("VAT_TRAN_NO").ToString(), this.Pos_Sale.GetValue("VAT_TRAN_SERIE").ToString(), this.Pos_Sale.GetValue("PRINTS_ID").ToString());
        }
        /// <summary>
        /// Uses the same lazily created print manager as CheckPrintsCancel and returns its deletion
        /// check for the same three values.
        /// </summary>
        public bool CheckPrintsDel()
        {
            if (mPrintManager == null)
                mPrintManager = new GARRERIA.AccBusiness.Prints.PrintsManager(GARRERIAMain);

            return mPrintManager.CheckExitsPrintsDel(this.Pos_Sale.GetValue("VAT_TRAN_NO").ToString(), this.Pos_Sale.GetValue("VAT_TRAN_SERIE").ToString(), this.Pos_Sale.GetValue("PRINTS_ID").ToString());
        }
        /// <summary>
        /// Writes this sale's VAT_TRAN_NO into ADJUST_TRAN_NO of the sale named by ADJUST_PR_KEY,
        /// loading and saving that row inside the caller's transaction. It returns early with no
        /// header row, and ADJUST_PR_KEY must hold a Guid or the cast throws.
        /// </summary>
        private void UpdatePOSSaleAdjust(System.Data.Common.DbTransaction tran)
        {
            if (this.Pos_Sale.DataTable.Rows.Count == 0)
                return;
            Guid prkey = Guid.Empty;
            DataTable tblsale = null;
            prkey = (Guid)this.Pos_Sale.GetValue("ADJUST_PR_KEY");
            tblsale = this.GARRERIAMain.DbMain.LoadDataTable(this.GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM POS_SALE WHERE PR_KEY='" + prkey.ToString() + "' "), "POS_SALE_ADJUST", tran);
            // If no POS_SALE row has that key, nothing is changed and the UpdateTable call below
            // has no edits to send.
            if (tblsale.Rows.Count > 0)
            {
                tblsale.Rows[0]["ADJUST_TRAN_NO"] = this.Pos_Sale.GetValue("VAT_TRAN_NO");
            }
            this.GARRERIAMain.DbMain.UpdateTable(tblsale, this.GARRERIAMain.DbMain.CreateInsertCommand("POS_SALE", tblsale),
                this.GARRERIAMain.DbMain.CreateUpdateCommand("POS_SALE", tblsale, "PR_KEY", ""),
                this.GARRERIAMain.DbMain.CreateDeleteCommand("POS_SALE", tblsale, "PR_KEY"), tran);
        }

        /// <summary>
        /// Marks the sale named by REPLACE_PR_KEY with STATUS "DEL", saves it, then removes ledger,
        /// VAT and warehouse entries for that sale's TRAN_ID and key. Every step runs inside the
        /// caller's transaction.
        /// </summary>
        private void UpdatePOSSaleReplace(System.Data.Common.DbTransaction tran)
        {
            if (this.Pos_Sale.DataTable.Rows.Count == 0)
                return;
            Guid prkey = Guid.Empty;
            DataTable tblsale = null;
            string trannoReplace = string.Empty;
            prkey = (Guid)this.Pos_Sale.GetValue("REPLACE_PR_KEY");
            tblsale = this.GARRERIAMain.DbMain.LoadDataTable(this.GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM POS_SALE WHERE PR_KEY='" + prkey.ToString() + "' "), "POS_SALE_ADJUST", tran);
            if (tblsale.Rows.Count > 0)
            {
                tblsale.Rows[0]["STATUS"] = "DEL";
                // The replaced sale's TRAN_ID is taken before saving; if no row was found it stays
                // empty and the RemoveAll calls still run with an empty ID.
                trannoReplace = tblsale.Rows[0]["TRAN_ID"].ToString();
            }
            this.GARRERIAMain.DbMain.UpdateTable(tblsale, this.GARRERIAMain.DbMain.CreateInsertCommand("POS_SALE", tblsale),
                this.GARRERIAMain.DbMain.CreateUpdateCommand("POS_SALE", tblsale, "PR_KEY", ""),
                this.GARRERIAMain.DbMain.CreateDeleteCommand("POS_SALE", tblsale, "PR_KEY"), tran);
            if (this.DataLog == null)
            {
                // WHERE 1=0 loads the DATA_LOG columns with no rows, giving an empty table that
                // the managers below receive at construction.
                this.DataLog = this.GARRERIAMain.DbMain.LoadDataTable(this.GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM DATA_LOG WHERE 1=0"), "DATA_LOG");
            }
            if (this.mLedgerManager == null)
            {
                // The managers are created lazily and reused on later calls, and each takes this
                // manager's IsDataLog flag.
                this.mLedgerManager = new GARRERIA.AccBusiness.Ledger.LedgerManager(this.GARRERIAMain, GetDmNoLoad("DM_ORGANIZATION"), this.DataLog, GetDmNoLoad("DM_ACCOUNT"));
                this.mLedgerManager.IsDataLog = this.IsDataLog;
            }
            this.mLedgerManager.RemoveAll(trannoReplace, prkey, tran);

            if (mVatTransaction == null)
            {
                this.mVatTransaction = new GARRERIA.AccBusiness.Vat.Vat_Transaction(this.GARRERIAMain, true, true, GetDm("DM_ORGANIZATION"), GetDmNoLoad("DM_ACCOUNT"), GetDmNoLoad("DM_PR_DETAIL"), GetDmNoLoad("DM_VAT_TAX"), GetDmNoLoad("DM_VAT_PURCHASE"));
                this.mVatTransaction.IsDataLog = this.IsDataLog;
            }
            this.mVatTransaction.RemoveAll(trannoReplace, prkey, tran);

            if (this.DataLog == null)
            {
                this.DataLog = this.GARRERIAMain.DbMain.LoadDataTable(this.GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM DATA_LOG WHERE 1=0"), "DATA_LOG");
            }

            if (this.mWarehouseManager == null)
            {
                this.mWarehouseManager = new GARRERIA.AccBusiness.Warehouse.WarehouseManager(this.GARRERIAMain, GetDmNoLoad("DM_ORGANIZATION"), this.DataLog);
                this.mWarehouseManager.IsDataLog = this.IsDataLog;
            }
            this.mWarehouseManager.RemoveAll(trannoReplace, prkey, tran);
        }
        /// <summary>
        /// For the PRINTS rows of this sale's PR_KEY whose BATCH_NO equals its VAT_TRAN_NO, copies
        /// the sale's VAT_TRAN_DATE onto each and saves by PR_KEY_PRINTS. Unlike the other update
        /// helpers it takes no transaction; with no matching rows nothing is written.
        /// </summary>
        private void UpdatePrints()
        {
            Guid prkey = Guid.Empty;
            DataTable tblprints = null;
            prkey = (Guid)this.mPos_Sale.GetValue("PR_KEY");
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM PRINTS WHERE PR_KEY='" + prkey.ToString() + "'" + " AND BATCH_NO = @BATCH_NO");
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "@BATCH_NO", DbType.String, Convert.ToString(this.mPos_Sale.GetValue("VAT_TRAN_NO")));
            tblprints = this.GARRERIAMain.DbMain.LoadDataTable(cmd, "PRINTS");
            foreach (DataRow tblprintsRow in tblprints.Rows)
            {
                // The sale's VAT_TRAN_DATE must hold a DateTime, or this cast throws.
                tblprintsRow["VAT_TRAN_DATE"] =(DateTime)this.mPos_Sale.GetValue("VAT_TRAN_DATE");
            }
            this.GARRERIAMain.DbMain.UpdateTable(tblprints, this.GARRERIAMain.DbMain.CreateInsertCommand("PRINTS", tblprints),
                this.GARRERIAMain.DbMain.CreateUpdateCommand("PRINTS", tblprints, "PR_KEY_PRINTS", ""),
                this.GARRERIAMain.DbMain.CreateDeleteCommand("PRINTS", tblprints, "PR_KEY_PRINTS"), UpdateBehavior.Standard);
        }

        /// <summary>
        /// When the USE_EINVOICE setting is true, deletion stops with "IS_EXITS_USE_SERI" if
        /// CheckIsUseSeri reports true; otherwise CheckIsExistDeleteSeri runs before
        /// base.DeleteData. With the setting false, the base delete runs directly.
        /// </summary>
        public override void DeleteData()
        {
            if ((bool)GetConfigValue("USE_EINVOICE"))
            {


                if (CheckIsUseSeri())
                {
                    throw new GARRERIAException("IS_EXITS_USE_SERI");
                }
                CheckIsExistDeleteSeri();
            }
            base.DeleteData();
        }
    }
}
