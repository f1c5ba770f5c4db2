/*
 * Handles sales-order line pricing and header helpers for SOManager. Detail rows are filled from
 * the item master (DM_ITEM) and the VAT table. GetSalePrice and GetDiscountRate look up prices
 * through one SalePriceDiscount, created on first use and shared by both. SetHomeValue keeps
 * home-currency, original-currency and extra amount columns in step. Header row 0 of so supplies
 * the date, currency, exchange rates and partner, and so_detail holds the lines.
 * ConvertTransaction copies the record and can move it a month forward with zeroed quantities, and
 * CheckConditionCreate blocks a second SALE for a record flagged IS_ONCE.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Tools;
using GARRERIA.AccBusiness.Sale;
using GARRERIA.ShareBusiness.Acc;
#pragma warning disable 125

namespace GARRERIA.AccBusiness.Sale
{
    public partial class SOManager : ManagerBase
    {
        /// <summary>
        /// Works only on the first detail row. It copies name, unit and VAT id from the item
        /// master. Unlike ItemChanged, it does not set VAT_TAX_RATE from DM_VAT_TAX and does not
        /// apply job mapping.
        /// </summary>
        public void ItemIDChanged()
        {
            if (so_detail.IsValidRow(0))
            {
                DataRow row = this.so_detail.DataTable.Rows[0];
                // Rows.Find searches the table's primary key. An unknown ITEM_ID returns null and
                // leaves the row untouched.
                DataRow itemRow = this.GetDm("DM_ITEM").Rows.Find(row["ITEM_ID"]);

                if (itemRow != null)
                {
                    row["DESCRIPTION"] = itemRow["ITEM_NAME"];
                    row["UNIT_ID"] = itemRow["UNIT_ID"];
                    row["VAT_TAX_ID"] = itemRow["VAT_TAX_ID"];

                    // A fixed price level carries no VAT. Both conditions are needed: the line's
                    // level must equal FIXED_PRICE_LEVEL_ID, and that system value must be
                    // non-empty, so a blank PRICE_LEVEL_ID does not match an unset variable.
                    if (row["PRICE_LEVEL_ID"].ToString() == this.GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID").ToString() && this.GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID").ToString() != string.Empty)
                    {
                        row["VAT_TAX_ID"] = string.Empty;
                        row["VAT_TAX_RATE"] = 0;
                    }

                    row.EndEdit();
                }
            }
        }

        /// <summary>
        /// fieldname is the column that was just edited. For a foreign-currency header, an edited
        /// _ORIG column is converted into its home column with exchange_rate, then its _EXTRA
        /// column is derived with exchange_rate_extra. For the home currency, the home column is
        /// copied to _ORIG. Any other field name is ignored. UNIT_PRICE has no _EXTRA column.
        /// </summary>
        private void SetHomeValue(DataRow row, string fieldname)
        {
            // The rates come from the header, so nothing can be converted without it.
            if (!so.IsValidRow(0))
            {
                return;
            }
            string currency = so.DataTable.Rows[0]["currency_id"].ToString();
            // Both rates must hold decimal values; a DBNull in either makes the unboxing cast
            // throw before any column is written.
            decimal exchange = (decimal)so.DataTable.Rows[0]["exchange_rate"];
            decimal exchangeextra = (decimal)so.DataTable.Rows[0]["exchange_rate_extra"];
            // Example: header currency USD with MainCurrency VND takes this branch, and only the
            // _ORIG names match in it. An edit to AMOUNT here hits no case and changes nothing.
            if (currency != this.GARRERIAMain.MainCurrency)
            {
                switch (fieldname)
                {
                    case "AMOUNT_ORIG":
                        row["AMOUNT"] = Functions.GetAmount(this.GARRERIAMain, row[fieldname], exchange);
                        // _EXTRA is computed after AMOUNT is written because it reads the new home
                        // value; swapping these two lines would use a stale AMOUNT.
                        row["AMOUNT_EXTRA"] = Functions.GetAmountExtra(this.GARRERIAMain, currency, row["AMOUNT_ORIG"], row["AMOUNT"], exchangeextra);
                        break;
                    case "UNIT_PRICE_ORIG":
                        row["UNIT_PRICE"] = Functions.GetUnitPrice(this.GARRERIAMain, row[fieldname], exchange);
                        break;
                    case "VAT_TAX_AMOUNT_ORIG":
                        row["VAT_TAX_AMOUNT"] = Functions.GetAmount(this.GARRERIAMain, row[fieldname], exchange);
                        row["VAT_TAX_AMOUNT_EXTRA"] = Functions.GetAmountExtra(this.GARRERIAMain, currency, row["VAT_TAX_AMOUNT_ORIG"], row["VAT_TAX_AMOUNT"], exchangeextra);
                        break;
                    case "VAT_INCOME_AMOUNT_ORIG":
                        row["VAT_INCOME_AMOUNT"] = Functions.GetAmount(this.GARRERIAMain, row[fieldname], exchange);
                        row["VAT_INCOME_AMOUNT_EXTRA"] = Functions.GetAmountExtra(this.GARRERIAMain, currency, row["VAT_INCOME_AMOUNT_ORIG"], row["VAT_INCOME_AMOUNT"], exchangeextra);
                        break;
                    case "DISCOUNT_AMOUNT_ORIG":
                        row["DISCOUNT_AMOUNT"] = Functions.GetAmount(this.GARRERIAMain, row[fieldname], exchange);
                        row["DISCOUNT_AMOUNT_EXTRA"] = Functions.GetAmountExtra(this.GARRERIAMain, currency, row["DISCOUNT_AMOUNT_ORIG"], row["DISCOUNT_AMOUNT"], exchangeextra);
                        break;
                    case "EXPORT_TAX_AMOUNT_ORIG":
                        row["EXPORT_TAX_AMOUNT"] = Functions.GetAmount(this.GARRERIAMain, row[fieldname], exchange);
                        row["EXPORT_TAX_AMOUNT_EXTRA"] = Functions.GetAmountExtra(this.GARRERIAMain, currency, row["EXPORT_TAX_AMOUNT_ORIG"], row["EXPORT_TAX_AMOUNT"], exchangeextra);
                        break;
                    case "LUX_TAX_AMOUNT_ORIG":
                        row["LUX_TAX_AMOUNT"] = Functions.GetAmount(this.GARRERIAMain, row[fieldname], exchange);
                        row["LUX_TAX_AMOUNT_EXTRA"] = Functions.GetAmountExtra(this.GARRERIAMain, currency, row["LUX_TAX_AMOUNT_ORIG"], row["LUX_TAX_AMOUNT"], exchangeextra);
                        break;
                    case "EMPLOYEE_COMMISSION_ORIG":
                        row["EMPLOYEE_COMMISSION"] = Functions.GetAmount(this.GARRERIAMain, row[fieldname], exchange);
                        row["EMPLOYEE_COMMISSION_EXTRA"] = Functions.GetAmountExtra(this.GARRERIAMain, currency, row["EMPLOYEE_COMMISSION_ORIG"], row["EMPLOYEE_COMMISSION"], exchangeextra);
                        break;
                    case "COG_AMOUNT_ORIG":
                        row["COG_AMOUNT"] = Functions.GetAmount(this.GARRERIAMain, row[fieldname], exchange);
                        row["COG_AMOUNT_EXTRA"] = Functions.GetAmountExtra(this.GARRERIAMain, currency, row["COG_AMOUNT_ORIG"], row["COG_AMOUNT"], exchangeextra);
                        break;
                    case "TOTAL_AMOUNT_ORIG":
                        row["TOTAL_AMOUNT"] = Functions.GetAmount(this.GARRERIAMain, row[fieldname], exchange);
                        row["TOTAL_AMOUNT_EXTRA"] = Functions.GetAmountExtra(this.GARRERIAMain, currency, row["TOTAL_AMOUNT_ORIG"], row["TOTAL_AMOUNT"], exchangeextra);
                        break;
                }
            }
            else
            {
                // In the home currency, the home column is the input. An edit to an _ORIG column
                // matches no case here.
                switch (fieldname)
                {
                    case "AMOUNT":
                        // With no currency difference, no conversion is applied and the original
                        // value equals the home value. _EXTRA is still recomputed from the pair.
                        row["AMOUNT_ORIG"] = row["AMOUNT"];
                        row["AMOUNT_EXTRA"] = Functions.GetAmountExtra(this.GARRERIAMain, currency, row["AMOUNT_ORIG"], row["AMOUNT"], exchangeextra);
                        break;
                    case "UNIT_PRICE":
                        row["UNIT_PRICE_ORIG"] = row["UNIT_PRICE"];
                        break;
                    case "VAT_TAX_AMOUNT":
                        row["VAT_TAX_AMOUNT_ORIG"] = row["VAT_TAX_AMOUNT"];
                        row["VAT_TAX_AMOUNT_EXTRA"] = Functions.GetAmountExtra(this.GARRERIAMain, currency, row["VAT_TAX_AMOUNT_ORIG"], row["VAT_TAX_AMOUNT"], exchangeextra);
                        break;
                    case "VAT_INCOME_AMOUNT":
                        row["VAT_INCOME_AMOUNT_ORIG"] = row["VAT_INCOME_AMOUNT"];
                        row["VAT_INCOME_AMOUNT_EXTRA"] = Functions.GetAmountExtra(this.GARRERIAMain, currency, row["VAT_INCOME_AMOUNT_ORIG"], row["VAT_INCOME_AMOUNT"], exchangeextra);
                        break;
                    case "DISCOUNT_AMOUNT":
                        row["DISCOUNT_AMOUNT_ORIG"] = row["DISCOUNT_AMOUNT"];
                        row["DISCOUNT_AMOUNT_EXTRA"] = Functions.GetAmountExtra(this.GARRERIAMain, currency, row["DISCOUNT_AMOUNT_ORIG"], row["DISCOUNT_AMOUNT"], exchangeextra);
                        break;
                    case "EXPORT_TAX_AMOUNT":
                        row["EXPORT_TAX_AMOUNT_ORIG"] = row["EXPORT_TAX_AMOUNT"];
                        row["EXPORT_TAX_AMOUNT_EXTRA"] = Functions.GetAmountExtra(this.GARRERIAMain, currency, row["EXPORT_TAX_AMOUNT_ORIG"], row["EXPORT_TAX_AMOUNT"], exchangeextra);
                        break;
                    case "LUX_TAX_AMOUNT":
                        row["LUX_TAX_AMOUNT_ORIG"] = row["LUX_TAX_AMOUNT"];
                        row["LUX_TAX_AMOUNT_EXTRA"] = Functions.GetAmountExtra(this.GARRERIAMain, currency, row["LUX_TAX_AMOUNT_ORIG"], row["LUX_TAX_AMOUNT"], exchangeextra);
                        break;
                    case "EMPLOYEE_COMMISSION":
                        row["EMPLOYEE_COMMISSION_ORIG"] = row["EMPLOYEE_COMMISSION"];
                        row["EMPLOYEE_COMMISSION_EXTRA"] = Functions.GetAmountExtra(this.GARRERIAMain, currency, row["EMPLOYEE_COMMISSION_ORIG"], row["EMPLOYEE_COMMISSION"], exchangeextra);
                        break;
                    case "COG_AMOUNT":
                        row["COG_AMOUNT_ORIG"] = row["COG_AMOUNT"];
                        row["COG_AMOUNT_EXTRA"] = Functions.GetAmountExtra(this.GARRERIAMain, currency, row["COG_AMOUNT_ORIG"], row["COG_AMOUNT"], exchangeextra);
                        break;
                    case "TOTAL_AMOUNT":
                        row["TOTAL_AMOUNT_ORIG"] = row["TOTAL_AMOUNT"];
                        row["TOTAL_AMOUNT_EXTRA"] = Functions.GetAmountExtra(this.GARRERIAMain, currency, row["TOTAL_AMOUNT_ORIG"], row["TOTAL_AMOUNT"], exchangeextra);
                        break;
                }
            }
        }

        /// <summary>
        /// Copies the current record, optionally switches it to another transaction type, and
        /// optionally dates it one month later with all line quantities reset.
        /// </summary>
        public void ConvertTransaction(string tranid, bool isnextmonth)
        {
            this.CopyRecord();

            // TranId is assigned before ChangeTranId runs, so that call sees the new type. When
            // the type is unchanged, the step is skipped.
            if (tranid != this.TranId)
            {
                so.SetValue("TRAN_ID", tranid);
                this.TranId = tranid;
                this.ChangeTranId();
            }

            if (isnextmonth && this.so.IsValidRow(0))
            {
                DataRow row = this.so.DataTable.Rows[0];
                // DateTime.AddMonths clamps to the last valid day. For example, Jan 31 becomes Feb
                // 28, or Feb 29 in a leap year.
                row["TRAN_DATE"] = ((DateTime)row["TRAN_DATE"]).AddMonths(1);

                foreach (DataRow rowd in this.so_detail.DataTable.Rows)
                {
                    // Each line is zeroed and then passed through the quantity-specific
                    // recalculation, the general row recalculation, the warehouse quantity and
                    // validation, in that order.
                    rowd["QUANTITY"] = 0;
                    this.ColumnValueChanged(rowd, "QUANTITY");
                    this.ColumnValueChanged(rowd);
                    this.SetQuantityWH(rowd);
                    this.ValidateQuantity(rowd);
                }

                // The header-level recalculation runs once, after every line is zeroed, so header
                // totals reflect the new quantities.
                this.ColumnValueChanged();
            }
        }

        #region Recieve Data from Input.

        /// <summary>
        /// Fills any given detail row from its item: description in both name fields, base and
        /// warehouse unit, extra unit, VAT id and rate, the fixed-price override, and the job when
        /// mapping is on.
        /// </summary>
        public void ItemChanged(DataRow row)
        {
            DataRow itemRow = this.GetDm("DM_ITEM").Rows.Find(row["ITEM_ID"]);

            if (itemRow != null)
            {
                row["DESCRIPTION"] = itemRow["ITEM_NAME"];
                row["DESCRIPTION_ULS"] = itemRow["ITEM_NAME"];
                row["UNIT_ID"] = itemRow["UNIT_ID"];
                row["UNIT_ID_WH"] = itemRow["UNIT_ID"];
                row["UNIT_ID_EXTRA"] = itemRow["UNIT_ID_EXTRA"];
                row["VAT_TAX_ID"] = itemRow["VAT_TAX_ID"];

                // The VAT table is looked up by the item's VAT id. If no row is found,
                // VAT_TAX_RATE keeps whatever value it had before.
                DataRow vatTaxRow = this.GetDm("DM_VAT_TAX").Rows.Find(itemRow["VAT_TAX_ID"]);

                if (vatTaxRow != null)
                {
                    row["VAT_TAX_RATE"] = vatTaxRow["VAT_TAX_RATE"];
                }

                // Runs after the rate is set, so a fixed price level always ends with an empty VAT
                // id and a rate of 0.
                if (row["PRICE_LEVEL_ID"].ToString() == this.GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID").ToString() && this.GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID").ToString() != string.Empty)
                {
                    row["VAT_TAX_ID"] = string.Empty;
                    row["VAT_TAX_RATE"] = 0;
                }

                // Dung cho viec lay cong viec.
                if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar("USE_JOB_MAPPING"))
                {
                    // USE_JOB_MAPPING must be stored as a bool for the cast above. The job is
                    // resolved from organization, operation, item and item status, with an empty
                    // string as the fourth argument. An empty result leaves the existing JOB_ID.
                    string kq_job = Dm_Job_Mapping.GetJob(GARRERIAMain, this.GetOrganizationID(), row["ITEM_OP_ID"].ToString(), string.Empty, row["ITEM_ID"].ToString(), row["ITEM_STATUS_ID"].ToString());
                    if (kq_job != string.Empty) row["JOB_ID"] = kq_job;
                }

                row.EndEdit();
            }
        }

        /// <summary>
        /// Copies the partner's name, address, contact person and tax number into the header. The
        /// row is read from DM_PR_DETAIL despite the variable name. An unknown id or a missing
        /// header changes nothing.
        /// </summary>
        public void PrDetailChanged(string prdetailid)
        {
            if (this.so.IsValidRow(0))
            {
                DataRow customerRow = ObjectBase.GetRowByID(GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", prdetailid);
                DataRow row = this.so.DataTable.Rows[0];

                if (customerRow != null)
                {
                    row["PR_DETAIL_NAME"] = customerRow["PR_DETAIL_NAME"];
                    row["ADDRESS"] = customerRow["ADDRESS"];
                    row["CONTACT_PERSON"] = customerRow["CONTACT_PERSON"];
                    row["TAX_FILE_NUMBER"] = customerRow["TAX_FILE_NUMBER"];

                    row.EndEdit();
                }
            }
        }

        #endregion Recieve Data from Input.

        /// <summary>
        /// The partner comes from the header or from the line, depending on PR_DETAIL_ID_ON_HEADER.
        /// The price level comes from the line, or from the partner's default when the line's level
        /// is empty. The price is then looked up by organization, partner, item, unit, level,
        /// header currency and transaction date.
        /// </summary>
        public void GetSalePrice(DataRow row)
        {
            if (this.so.IsValidRow(0))
            {
                DateTime trandate = (DateTime)this.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"];
                string prdetailid;

                if ((bool)this.GetConfigValue("PR_DETAIL_ID_ON_HEADER"))
                {
                    prdetailid = this.ObjectList[0].DataTable.Rows[0]["PR_DETAIL_ID"].ToString().Trim();
                }
                else
                {
                    prdetailid = row["PR_DETAIL_ID"].ToString().Trim();
                }

                string pricelevel = row["PRICE_LEVEL_ID"].ToString();
                if (pricelevel == string.Empty)
                {
                    DataRow prrow = ObjectBase.GetRowByID(this.GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", prdetailid);
                    if (prrow != null) pricelevel = prrow["PRICE_LEVEL_ID"].ToString();
                }

                // Created on first use and kept in the field, so this method and GetDiscountRate
                // share one instance.
                if (this.salepricediscount == null)
                {
                    this.salepricediscount = new SalePriceDiscount(this.GARRERIAMain, IssueReceive.ISSUE, true);
                }

                decimal saleprice;

                saleprice = this.salepricediscount.GetSalePrice(this.GetDm("DM_ORGANIZATION"), prdetailid, row["ITEM_ID"].ToString(), row["UNIT_ID"].ToString(), pricelevel, this.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString().Trim(), trandate);
                // A price of 0 is treated as no price found, and the line's current prices stay as
                // they were.
                if (saleprice != 0)
                {
                    // Both price columns get the same value. Recalculation is then triggered on
                    // the column that drives the header currency. Example: header currency equal
                    // to MainCurrency triggers UNIT_PRICE, and any other currency triggers
                    // UNIT_PRICE_ORIG.
                    row["UNIT_PRICE"] = saleprice;
                    row["UNIT_PRICE_ORIG"] = saleprice;

                    if (this.so.GetValue("CURRENCY_ID").ToString() == this.GARRERIAMain.MainCurrency)
                    {
                        this.ColumnValueChanged(row, "UNIT_PRICE");
                    }
                    else
                    {
                        this.ColumnValueChanged(row, "UNIT_PRICE_ORIG");
                    }
                }
            }
        }

        /// <summary>
        /// Resolves the partner the same way as GetSalePrice. It then queries the discount by
        /// partner, item, header currency and transaction date.
        /// </summary>
        public void GetDiscountRate(DataRow row)
        {
            if (this.so.IsValidRow(0))
            {
                DateTime trandate = (DateTime)this.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"];
                decimal exchangerate = (decimal)this.ObjectList[0].DataTable.Rows[0]["EXCHANGE_RATE"];
                string prdetailid;

                if ((bool)this.GetConfigValue("PR_DETAIL_ID_ON_HEADER"))
                {
                    prdetailid = this.ObjectList[0].DataTable.Rows[0]["PR_DETAIL_ID"].ToString().Trim();
                }
                else
                {
                    prdetailid = row["PR_DETAIL_ID"].ToString().Trim();
                }

                if (this.salepricediscount == null)
                {
                    this.salepricediscount = new SalePriceDiscount(this.GARRERIAMain, IssueReceive.ISSUE, true);
                }

                this.salepricediscount.GetSaleDiscount(prdetailid, row["ITEM_ID"].ToString(), this.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString().Trim(), trandate);
            }
        }

        /// <summary>
        /// Applies the single-row overload to every detail row that so_detail reports as valid.
        /// </summary>
        public void GetDiscountRate()
        {
            foreach (DataRow row in this.so_detail.DataTable.Rows)
            {
                if (this.so_detail.IsValidRow(row))
                {
                    GetDiscountRate(row);
                }
            }
        }

        #region CheckConditionCreate

        /// <summary>
        /// Returns true unless the header has IS_ONCE = 1 and a SALE row already references this
        /// header's PR_KEY. IS_ONCE must be stored as a short for the cast. The tranidtype argument
        /// is not read.
        /// </summary>
        public bool CheckConditionCreate(string tranidtype)
        {
            bool checkresult = true;

            DataRow row = this.so.DataTable.Rows[0];
            if (so.IsValidRow(row))
            {
                if ((short)row["IS_ONCE"] == 1)
                {
                    // The key is passed as a parameter of type AnsiString, as text from PR_KEY.
                    string sql = "select 'TRUE' from SALE where REFERENCE_PR_KEY=@REFERENCE_PR_KEY";

                    DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    DbParameter parameter = command.CreateParameter();
                    parameter.ParameterName = "@REFERENCE_PR_KEY";
                    parameter.DbType = DbType.AnsiString;
                    parameter.Value = row["PR_KEY"].ToString();
                    command.Parameters.Add(parameter);

                    DataTable dt = this.GARRERIAMain.DbMain.LoadDataTable(command, "TMP");

                    // Any matching row means a sale already exists for this record, so creation is
                    // refused.
                    if (dt.Rows.Count > 0)
                    {
                        checkresult = false;
                    }
                }
            }

            return checkresult;
        }
        #endregion
    }
}
