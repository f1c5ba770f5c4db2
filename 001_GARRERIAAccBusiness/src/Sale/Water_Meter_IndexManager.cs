/*
 * Water meter index records (a header and its reading lines) are managed here, and a sale invoice
 * can be built from them. The constructor fills the shared DataSet with lookup tables and then
 * attaches a header object and a detail object to it. It reads the sub-class of the transaction
 * type from SYS_TRAN, so that table has to be loaded first. GetDataWater queries WATER_INDEX_VIEW
 * for one meter, customer, month and year. CreateInvoice copies every reading line into a new line
 * of a given SaleManager, running that manager's change handlers in a fixed order.
 */
using System;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccBusiness.Sale
{
    /// <summary>Hóa đơn nước</summary>
    public class Water_Meter_IndexManager : ManagerBase
    {
        /// <summary>
        /// Header and detail objects. Both work on this manager's DataSet, so they see the lookup
        /// tables that LoadDm adds to it.
        /// </summary>
        public Water_Meter_Index water_index;
        public Water_Meter_Index_Detail water_index_detail;
        /// <summary>
        /// Loại phiếu nhập xuất.
        /// </summary>
        public string SubTranId = string.Empty;

        /// <summary>
        /// Order matters here. LoadDm must run before the SYS_TRAN lookup further down, and the
        /// date, number and id field names are set before RegisterDefaultValues is called.
        /// </summary>
        public Water_Meter_IndexManager(GARRERIAMain esoftmain, string tran_id)
            : base(esoftmain, tran_id)
        {
            LoadDm();

            water_index = new Water_Meter_Index(esoftmain, DataSet, TranId);
            water_index.LoadDefaultValue(TranId);

            water_index_detail = new Water_Meter_Index_Detail(esoftmain, DataSet);
            water_index_detail.LoadDefaultValue(TranId);

            ObjectList.Add(water_index);
            ObjectList.Add(water_index_detail);

            TranDateField = "tran_date";
            TranNoField = "tran_no";
            TranIdField = "tran_id";

            RegisterDefaultValues();

            // If no SYS_TRAN row matches tran_id, Find returns null and SubTranId stays empty.
            DataRow dr = DataSet.Tables["SYS_TRAN"].Rows.Find(tran_id);
            if (dr != null)
            {
                SubTranId = dr["TRAN_SUB_CLASS"].ToString();
            }

            // These are the same columns that LoadDm asks for when it loads DM_PR_DETAIL.
            PrDetailFieldList = "PR_DETAIL_ID,PR_DETAIL_NAME,PR_DETAIL_CLASS_ID,CONTACT_PERSON,ADDRESS,TAX_FILE_NUMBER,PHONE,FAX,EMAIL ";
        }

        /// <summary>
        /// Load Dm dataset.
        /// </summary>
        public override void LoadDm()
        {
            // Each table is loaded only when the DataSet lacks it, so calling this again, or
            // sharing a DataSet that already holds the table, does not reload it.
            if (DataSet.Tables.IndexOf("DM_PR_DETAIL") < 0)
            {
                // The filter "0=1" matches no row, so only the column layout of DM_PR_DETAIL is
                // loaded here.
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME,PR_DETAIL_CLASS_ID,CONTACT_PERSON,ADDRESS,TAX_FILE_NUMBER,PHONE,FAX,EMAIL ", "0=1");
            }

            if (DataSet.Tables.IndexOf("DM_UNIT") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_UNIT", "UNIT_ID,UNIT_NAME", "ACTIVE=1");
            }

            if (DataSet.Tables.IndexOf("SYS_TRAN_CALCULATION") < 0)
            {
                // Only the active formulas of this manager's own transaction type are loaded.
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN_CALCULATION", "FIELD_ID,FORMULA", "TRAN_ID='" + TranId + "' and ACTIVE=1");
            }

            if (DataSet.Tables.IndexOf("SYS_TRAN") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN", "TRAN_ID,TRAN_CLASS,TRAN_SUB_CLASS", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("DM_CURRENCY") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME", "ACTIVE=1");
            }

            if (DataSet.Tables.IndexOf("DM_VAT_TAX") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_VAT_TAX", "VAT_TAX_ID,VAT_TAX_NAME,VAT_TAX_RATE", "ACTIVE=1");
            }
        }
        /// <summary>
        /// Load master data.
        /// </summary>
        public override void RefreshDm()
        {
            // Unlike LoadDm, this reloads the tables even when they are already present.
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_UNIT", "UNIT_ID,UNIT_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN", "TRAN_ID,TRAN_CLASS,TRAN_SUB_CLASS", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN", "TRAN_ID,TRAN_CLASS,TRAN_SUB_CLASS", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_VAT_TAX", "VAT_TAX_ID,VAT_TAX_NAME,VAT_TAX_RATE", "ACTIVE=1");
        }

        /// <summary>
        /// Each argument is quoted as a string literal after its single quotes are doubled. The
        /// year is compared with the four characters that begin the last twelve characters of
        /// TRAN_DATE, so the match depends on how TRAN_DATE reads as text in the view.
        /// </summary>
        public DataTable GetDataWater(string Month, string Pr_detail_id, string Meter_no, string year)
        {
            string sqlCommand = "SELECT * FROM WATER_INDEX_VIEW " +
                        "WHERE METER_NO = '" + EscapeSql(Meter_no) +
                        "' AND PR_DETAIL_ID = '" + EscapeSql(Pr_detail_id) +
                        "' AND MONTH = '" + EscapeSql(Month) +
                        "' AND LEFT(RIGHT(TRAN_DATE, 12),4) = '" + EscapeSql(year) + "'";
            return GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand), "WATER_INDEX_VIEW");
        }

        private static string EscapeSql(string value)
        {
            // A single quote is doubled, so a'b becomes a''b. A null value stays null, and string
            // concatenation then turns it into empty text, so the query compares that column with
            // ''.
            return value == null ? null : value.Replace("'", "''");
        }

        protected override void InsertDefaultConfigs()
        {
            // New transaction numbers are generated automatically, and duplicate numbers are not
            // allowed by default.
            InsertConfigValue("AUTO_TRAN_NO", "BOOLEAN", true);
            InsertConfigValue("ALLOW_DUPLICATE_TRAN_NO", "BOOLEAN", false);
        }

        public void CreateInvoice(SaleManager saleManagero)
        {
            // The sale manager is reset and opened on a new record before any value is written,
            // and the customer is set before PrDetailChanged runs so that its handling sees the
            // new id.
            saleManagero.RestoreData();
            saleManagero.AddNewData();
            saleManagero.sale_detail.Restore();

            saleManagero.sale.SetValue("PR_DETAIL_ID", water_index.GetValue("PR_DETAIL_ID"));

            saleManagero.PrDetailChanged(water_index.GetValue("PR_DETAIL_ID").ToString());

            // Each reading line becomes exactly one sale line. When the detail table has no rows,
            // the invoice gets a header and no lines.
            foreach (DataRow dr in water_index_detail.DataTable.Rows)
            {
                DataRow ndr = saleManagero.AddNewDetail(1);
                // Every line gets the item held in the WATER_ITEM_ID system variable, and
                // ItemChanged runs before any quantity or price is set.
                saleManagero.sale_detail.SetValue(ndr, "ITEM_ID", GARRERIAMain.SystemVars.GetSystemVar("WATER_ITEM_ID").ToString());
                saleManagero.ItemChanged(ndr);

                // The quantity is the USED_INDEX of the current reading row.
                saleManagero.sale_detail.SetValue(ndr, "QUANTITY", water_index_detail.GetValue(dr, "USED_INDEX"));
                saleManagero.SetQuantityWH(ndr);
                saleManagero.sale_detail.SetValue(ndr, "UNIT_PRICE", water_index_detail.GetValue(dr, "UNIT_PRICE"));
                saleManagero.sale_detail.SetValue(ndr, "VAT_TAX_ID", water_index_detail.GetValue(dr, "VAT_TAX_ID"));
                saleManagero.ColumnValueChanged(ndr, "VAT_TAX_RATE");
                saleManagero.ColumnValueChanged(ndr);

                // The stored amounts are copied after the VAT handlers run and before the QUANTITY
                // and UNIT_PRICE handlers run below, so anything those later handlers set
                // overrides these copies. The reading fields AMOUNT_VAT and AMOUNT_ORIG_VAT feed
                // the sale fields VAT_TAX_AMOUNT and VAT_TAX_AMOUNT_ORIG.
                saleManagero.sale_detail.SetValue(ndr, "AMOUNT", water_index_detail.GetValue(dr, "AMOUNT"));
                saleManagero.sale_detail.SetValue(ndr, "AMOUNT_ORIG", water_index_detail.GetValue(dr, "AMOUNT_ORIG"));
                saleManagero.sale_detail.SetValue(ndr, "VAT_TAX_AMOUNT", water_index_detail.GetValue(dr, "AMOUNT_VAT"));
                saleManagero.sale_detail.SetValue(ndr, "VAT_TAX_AMOUNT_ORIG", water_index_detail.GetValue(dr, "AMOUNT_ORIG_VAT"));
                saleManagero.sale_detail.SetValue(ndr, "TOTAL_AMOUNT", water_index_detail.GetValue(dr, "TOTAL_AMOUNT"));
                saleManagero.sale_detail.SetValue(ndr, "TOTAL_AMOUNT_ORIG", water_index_detail.GetValue(dr, "TOTAL_AMOUNT_ORIG"));

                saleManagero.sale_detail.SetValue(ndr, "VAT_TAX_AMOUNT_EXTRA", water_index_detail.GetValue(dr, "VAT_TAX_AMOUNT_EXTRA"));
                saleManagero.sale_detail.SetValue(ndr, "AMOUNT_EXTRA", water_index_detail.GetValue(dr, "AMOUNT_EXTRA"));
                saleManagero.sale_detail.SetValue(ndr, "TOTAL_AMOUNT_EXTRA", water_index_detail.GetValue(dr, "TOTAL_AMOUNT_EXTRA"));



                saleManagero.ColumnValueChanged(ndr, "QUANTITY");
                saleManagero.ColumnValueChanged(ndr);

                saleManagero.ColumnValueChanged(ndr, "UNIT_PRICE");
                // The ColumnValueChanged handlers are used when the sale currency equals the main
                // currency. A null currency, or any other currency, takes the ColumnValueChanged1
                // handlers instead.
                if (saleManagero.GetCurrency() != null && saleManagero.GetCurrency() == GARRERIAMain.MainCurrency)
                {
                    saleManagero.SetUnitPriceWH(ndr);
                    saleManagero.ColumnValueChanged(ndr, "UNIT_PRICE");
                    saleManagero.ColumnValueChanged(ndr);
                }
                else
                {
                    saleManagero.SetUnitPriceWH(ndr);
                    saleManagero.ColumnValueChanged1(ndr, "UNIT_PRICE");
                    saleManagero.ColumnValueChanged1(ndr);
                }

                //Kiem tra ton kho 
                saleManagero.ValidateQuantity(ndr);
            }
        }
    }
}
