/*
 * Sets up an electricity meter-reading transaction and turns it into a sale invoice. The
 * constructor loads lookup tables into the shared DataSet through LoadDm. It then builds the
 * header object (electric_index) and the detail object (electric_index_detail) on that same
 * DataSet, registers both with the base, and reads the transaction's sub-class from SYS_TRAN.
 * GetDataWater fetches stored readings for one meter, customer, month and year. CreateInvoice
 * copies the header's customer and every detail row's quantity, prices and tax amounts into a
 * SaleManager, calling that manager's change handlers so its own calculations run on the copied
 * values.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

using Microsoft.Practices.EnterpriseLibrary.Data;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.AccBusiness.Sale
{
    public class Electric_IndexManager : ManagerBase
    {
        public Electric_Index electric_index;
        public Electric_Index_Detail electric_index_detail;
        /// <summary>
        /// Holds TRAN_SUB_CLASS of this transaction's SYS_TRAN row, or stays empty when no row
        /// matches tran_id.
        /// </summary>
        public string SubTranId = string.Empty;

        public Electric_IndexManager(GARRERIAMain esoftmain, string tran_id)
            : base(esoftmain, tran_id)
        {
            // LoadDm must run before the objects are built and before the SYS_TRAN lookup below,
            // because that lookup reads a table LoadDm puts into the DataSet.
            LoadDm();

            electric_index = new Electric_Index(esoftmain, base.DataSet, base.TranId);
            electric_index.LoadDefaultValue(base.TranId);
            electric_index_detail = new Electric_Index_Detail(esoftmain, base.DataSet);
            electric_index_detail.LoadDefaultValue(base.TranId);

            // Header is added before detail, so the base handles the objects in that order.
            base.ObjectList.Add(electric_index);
            base.ObjectList.Add(electric_index_detail);

            // The field-name settings are assigned before RegisterDefaultValues is called, so they
            // are already in place when it runs.
            base.TranDateField = "tran_date";
            base.TranNoField = "tran_no";
            base.TranIdField = "tran_id";
            RegisterDefaultValues();

            // Rows.Find matches on SYS_TRAN's primary key, so it needs that key to be set on the
            // loaded table.
            DataRow row = base.DataSet.Tables["SYS_TRAN"].Rows.Find(tran_id);
            if (row != null)
            {
                SubTranId = row["TRAN_SUB_CLASS"].ToString();
            }
            // Same column list that LoadDm uses when it loads DM_PR_DETAIL.
            PrDetailFieldList = "PR_DETAIL_ID,PR_DETAIL_NAME,PR_DETAIL_CLASS_ID,CONTACT_PERSON,ADDRESS,TAX_FILE_NUMBER,PHONE,FAX,EMAIL";
        }

        /// <summary>
        /// Each table is loaded only when the DataSet does not already hold it, so a DataSet shared
        /// with other managers keeps any table it already has and is not reloaded.
        /// </summary>
        public override void LoadDm()
        {   
            //DM_PR_DETAIL
            if (base.DataSet.Tables.IndexOf("DM_PR_DETAIL") < 0)
            {
                // The filter 0=1 is never true, so this loads the table's columns with no rows.
                GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME,PR_DETAIL_CLASS_ID,CONTACT_PERSON,ADDRESS,TAX_FILE_NUMBER,PHONE,FAX,EMAIL ", "0=1");
            }
            //DM_UNIT
            if (base.DataSet.Tables.IndexOf("DM_UNIT") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_UNIT", "UNIT_ID,UNIT_NAME", "ACTIVE=1");
            }
            //SYS_TRAN CALCULATION
            if (base.DataSet.Tables.IndexOf("SYS_TRAN_CALCULATION") < 0)
            {
                // Only formulas for this transaction id are loaded, and the id is spliced into the
                // filter text.
                GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "SYS_TRAN_CALCULATION", "FIELD_ID,FORMULA", "TRAN_ID='" + base.TranId + "' and ACTIVE=1");
            }
            //SYS_TRAN
            if (base.DataSet.Tables.IndexOf("SYS_TRAN") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "SYS_TRAN", "TRAN_ID,TRAN_CLASS,TRAN_SUB_CLASS", "ACTIVE=1");
            }
            //DM_CURRENCY 
            if (base.DataSet.Tables.IndexOf("DM_CURRENCY") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME", "ACTIVE=1");
            }
            //DM_VAT_TAX 
            if (base.DataSet.Tables.IndexOf("DM_VAT_TAX") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_VAT_TAX", "VAT_TAX_ID,VAT_TAX_NAME,VAT_TAX_RATE", "ACTIVE=1");
            }
        }

        /// <summary>
        /// Unlike LoadDm, this reloads without checking whether a table is present, and leaves
        /// DM_PR_DETAIL and SYS_TRAN_CALCULATION as they are.
        /// </summary>
        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_UNIT", "UNIT_ID,UNIT_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "SYS_TRAN", "TRAN_ID,TRAN_CLASS,TRAN_SUB_CLASS", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "SYS_TRAN", "TRAN_ID,TRAN_CLASS,TRAN_SUB_CLASS", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_VAT_TAX", "VAT_TAX_ID,VAT_TAX_NAME,VAT_TAX_RATE", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME", "ACTIVE=1");
        }

        /// <summary>
        /// All four arguments are bound as string parameters. The year test takes the four
        /// characters that start twelve from the end of TRAN_DATE's text form; for text ending in
        /// "2024 10:30AM" that yields "2024", which must equal year.
        /// </summary>
        public DataTable GetDataWater(string Month, string Pr_detail_id,string Meter_no, string year)
        {
            string sql = "SELECT * FROM ELECTRIC_INDEX_VIEW WHERE METER_NO = @METER_NO AND PR_DETAIL_ID = @PR_DETAIL_ID"
                         + " AND MONTH = @MONTH AND LEFT(RIGHT(TRAN_DATE, 12),4) = @YEAR";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@METER_NO", DbType.String, Meter_no);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@PR_DETAIL_ID", DbType.String, Pr_detail_id);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@MONTH", DbType.String, Month);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@YEAR", DbType.String, year);
            return GARRERIAMain.DbMain.LoadDataTable(cmd,"ELECTRIC_INDEX_VIEW");
        }
        #region InsertDefaultConfigs

        /// <summary>
        /// New transactions default to automatic numbering and reject duplicate numbers.
        /// </summary>
        protected override void InsertDefaultConfigs()
        {
            base.InsertConfigValue("AUTO_TRAN_NO", "BOOLEAN", true);
            base.InsertConfigValue("ALLOW_DUPLICATE_TRAN_NO", "BOOLEAN", false);
        }

        #endregion


        /// <summary>
        /// Resets the given sale manager and opens a new sale whose customer is the reading
        /// header's PR_DETAIL_ID. Then one sale line is added per row of the detail table.
        /// </summary>
        public void CreateInvoice(SaleManager saleManagero)
        {
            saleManagero.RestoreData();
            saleManagero.AddNewData();
            saleManagero.sale_detail.Restore();
            // PrDetailChanged is called after the value is set, so it works with the new customer.
            saleManagero.sale.SetValue("PR_DETAIL_ID", electric_index.GetValue("PR_DETAIL_ID"));
            saleManagero.PrDetailChanged(electric_index.GetValue("PR_DETAIL_ID").ToString());
            
            foreach (DataRow index_detail in electric_index_detail.DataTable.Rows)
            {
                DataRow row = saleManagero.AddNewDetail(1);
                // Every line uses the single item id held in the ELECTRIC_ITEM_ID system variable.
                saleManagero.sale_detail.SetValue(row, "ITEM_ID", GARRERIAMain.SystemVars.GetSystemVar("ELECTRIC_ITEM_ID").ToString());
                // ItemChanged runs before the reading values are written, so the amounts copied
                // below come after whatever the item change fills in.
                saleManagero.ItemChanged(row);
                // Every line gets the RESULT of its own detail row.
                saleManagero.sale_detail.SetValue(row, "QUANTITY", electric_index_detail.GetValue(index_detail, "RESULT"));
                saleManagero.SetQuantityWH(row);
                saleManagero.sale_detail.SetValue(row, "UNIT_PRICE", electric_index_detail.GetValue(index_detail, "UNIT_PRICE"));
                saleManagero.sale_detail.SetValue(row, "AMOUNT", electric_index_detail.GetValue(index_detail, "AMOUNT"));
                saleManagero.sale_detail.SetValue(row, "AMOUNT_ORIG", electric_index_detail.GetValue(index_detail, "AMOUNT_ORIG"));
                saleManagero.sale_detail.SetValue(row, "VAT_TAX_ID", electric_index_detail.GetValue(index_detail, "VAT_TAX_ID"));
                // The handlers run once the tax id is set, so the sale manager works from the new
                // tax code before the stored tax amounts are written over.
                saleManagero.ColumnValueChanged(row, "VAT_TAX_RATE");
                saleManagero.ColumnValueChanged(row);
                saleManagero.sale_detail.SetValue(row, "VAT_TAX_AMOUNT", electric_index_detail.GetValue(index_detail, "AMOUNT_VAT"));
                saleManagero.sale_detail.SetValue(row, "VAT_TAX_AMOUNT_ORIG", electric_index_detail.GetValue(index_detail, "AMOUNT_ORIG_VAT"));
                saleManagero.sale_detail.SetValue(row, "TOTAL_AMOUNT", electric_index_detail.GetValue(index_detail, "TOTAL_AMOUNT"));
                saleManagero.sale_detail.SetValue(row, "TOTAL_AMOUNT_ORIG", electric_index_detail.GetValue(index_detail, "TOTAL_AMOUNT_ORIG"));
                saleManagero.sale_detail.SetValue(row, "VAT_TAX_AMOUNT_EXTRA", electric_index_detail.GetValue(index_detail, "VAT_TAX_AMOUNT_EXTRA"));
                saleManagero.sale_detail.SetValue(row, "AMOUNT_EXTRA", electric_index_detail.GetValue(index_detail, "AMOUNT_EXTRA"));
                saleManagero.sale_detail.SetValue(row, "TOTAL_AMOUNT_EXTRA", electric_index_detail.GetValue(index_detail, "TOTAL_AMOUNT_EXTRA"));
                // After every amount is copied, the quantity and unit-price handlers are run again
                // on the line.
                saleManagero.ColumnValueChanged(row, "QUANTITY");
                saleManagero.ColumnValueChanged(row);
                saleManagero.ColumnValueChanged(row, "UNIT_PRICE");
                // The unit price is re-derived in both branches. When the sale's currency equals
                // the main currency the ColumnValueChanged handlers run; in every other case,
                // including a null currency, the ColumnValueChanged1 handlers run.
                if (saleManagero.GetCurrency() != null && saleManagero.GetCurrency() == GARRERIAMain.MainCurrency)
                {
                    saleManagero.SetUnitPriceWH(row);
                    saleManagero.ColumnValueChanged(row, "UNIT_PRICE");
                    saleManagero.ColumnValueChanged(row);
                }
                else
                {
                    saleManagero.SetUnitPriceWH(row);
                    saleManagero.ColumnValueChanged1(row, "UNIT_PRICE");
                    saleManagero.ColumnValueChanged1(row);
                }
                // Each line's quantity is validated as the last step for that row.
                saleManagero.ValidateQuantity(row);
            }
        }
    }
}
