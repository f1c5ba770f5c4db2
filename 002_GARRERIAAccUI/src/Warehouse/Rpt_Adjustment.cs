/*
 * Turns a table of stock adjustment rows into a printable report with company, warehouse and date
 * header fields. The full constructor can drop rows whose BOOK_QUANTITY is zero, depending on a
 * system setting, stores the table name and the item class filter, and then calls SetDataSource
 * and SetParameter. SetDataSource adds item class columns to every row, fills them by looking up
 * each row's item and that item's class, optionally keeps only the requested classes, and binds
 * the result to a new DataSet. GetParameter answers each header field from system variables, the
 * first data row's warehouse, or the adjustment or current date, and GetPrarameterList names the
 * twelve fields it serves.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using DevExpress.XtraReports.UI;

namespace GARRERIA.AccUI.Warehouse {
    /// <summary>
    /// Summary description for Rpt_Adjustment.
    /// </summary>
    public sealed class Rpt_Adjustment : TransactionOutput {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private System.Data.DataTable tblAdjustment;
        private System.Data.DataTable tblWarehouse;
        private string tablename = string.Empty;
        private string mItemClassId = string.Empty;
        /// <summary>
        /// The full constructor overwrites this, so the current time remains only after the
        /// parameterless constructor.
        /// </summary>
        private DateTime mAdjust_date = DateTime.Now;

        /// <summary>
        /// Khởi tạo lớp Rpt_Adjustment
        /// </summary>
        public Rpt_Adjustment() {
            InitializeComponent();
        }

        /// <summary>
        /// Phiếu Điều Chỉnh Nhập Xuất Kho
        /// </summary>
        public Rpt_Adjustment(GARRERIAMain ftsmain, DataTable table, string tablename, string item_class_id, string filename, int numberblank, DateTime adjust_date) : base(ftsmain, null, table, tablename, filename, numberblank)
        {
            InitializeComponent();
            this.mAdjust_date = adjust_date;


            // The setting is cast straight to bool, so it must hold a boolean. When true, ToTable
            // copies the matching rows into a new table and the caller's table is left alone;
            // otherwise the caller's own table is used and later gets renamed and gains two
            // columns.
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("PRINT_ADJUSTMENT_BY_CONDITION"))
            {
                DataView v = new DataView(table, "BOOK_QUANTITY <>0 ", "", DataViewRowState.CurrentRows);
                this.tblAdjustment = v.ToTable(tablename);
            }
            else {
                this.tblAdjustment = table;
            }

            this.tablename = tablename;
            this.mItemClassId = item_class_id;
            // GetParameter finds the bound table through this.tablename, so the table name and the
            // field must match.
            this.tblAdjustment.TableName = tablename;
            // SetDataSource reads tblAdjustment, tablename and mItemClassId, so those fields must
            // already be set when it runs.
            this.SetDataSource();
            this.SetParameter();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion

        /// <summary>
        /// Lấy datasource trong báo cáo
        /// </summary>
        public override void SetDataSource() {
            this.DataSet = new System.Data.DataSet();

            // remove datatable if exist...
            if (this.DataSet.Tables.IndexOf(this.tblAdjustment.TableName) > 0) {
                this.DataSet.Tables.Remove(this.tblAdjustment.TableName);
            }

            // Adding a column whose name already exists throws, so SetDataSource can enrich a
            // given table only once.
            DataColumn col = new DataColumn("ITEM_CLASS_ID", System.Type.GetType("System.String"));
            col.DefaultValue = string.Empty;
            this.tblAdjustment.Columns.Add(col);

            col = new DataColumn("ITEM_CLASS_NAME", System.Type.GetType("System.String"));
            col.DefaultValue = string.Empty;
            this.tblAdjustment.Columns.Add(col);

            // Only active items and classes are loaded. Rows.Find looks them up by primary key,
            // and a row whose item is not found keeps the empty default class id and name.
            DataTable tblItem = this.GARRERIAMain.TableManager.LoadTableWithFilter("dm_item", "active=1");
            DataTable tblItemClass = this.GARRERIAMain.TableManager.LoadTableWithFilter("dm_item_class", "active=1");

            foreach (DataRow dr in tblAdjustment.Rows)
            {
                DataRow drItem = tblItem.Rows.Find(dr["ITEM_ID"]);
                if (drItem != null)
                {
                    dr["ITEM_CLASS_ID"] = drItem["ITEM_CLASS_ID"];
                    // When the item is active but its class is not, the name falls back to an
                    // empty string while the class id is still copied.
                    dr["ITEM_CLASS_NAME"] = tblItemClass.Rows.Find(drItem["ITEM_CLASS_ID"]) != null
                                                ? tblItemClass.Rows.Find(drItem["ITEM_CLASS_ID"])["ITEM_CLASS_NAME"]
                                                : string.Empty;
                }
            }


            // Rows left with an empty ITEM_CLASS_ID fall outside the IN filter unless the
            // generated list contains an empty id. ToTable keeps tablename, so lookups by that
            // name still work.
            if (this.mItemClassId != string.Empty) {
                DataView v = new DataView(tblAdjustment, "ITEM_CLASS_ID IN " + Functions.PopulateString(this.mItemClassId) + " ", "", DataViewRowState.CurrentRows);
                tblAdjustment = v.ToTable(tablename);
            }

            this.DataSet.Tables.Add(this.tblAdjustment);
            // DataMember names the single bound table, so the report's bands bind to the
            // adjustment rows.
            this.DataMember = this.tblAdjustment.TableName;
            this.DataSource = this.DataSet;
            tblWarehouse = GARRERIAMain.TableManager.LoadTableDefinition("DM_WAREHOUSE");
        }

        /// <summary>
        /// Lấy giá trị cho field report
        /// </summary>
        /// <returns>string</returns>
        protected override string GetParameter(string paraname) {
            int decimal_number_ori = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int decimal_number_org = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            // This table is passed to GetRowValue to turn the first row's WAREHOUSE_ID into a
            // name.
            DataTable dtWarehouse = this.GARRERIAMain.TableManager.LoadTableDefinition("DM_WAREHOUSE");

            switch (paraname) {
                case "COMPANY_NAME":
                    return GARRERIAMain.SystemVars.GetSystemVar("COMPANY_NAME").ToString().Trim();
                case "COMPANY_ADDRESS":
                    return GARRERIAMain.SystemVars.GetSystemVar("COMPANY_ADDRESS").ToString();
                case "COMPANY_PHONE":
                    return GARRERIAMain.SystemVars.GetSystemVar("PHONE_NUMBER").ToString().Trim();
                case "COMPANY_FAX":
                    return GARRERIAMain.SystemVars.GetSystemVar("FAX").ToString().Trim();
                case "COMPANY_TAX_FILE_NUMBER":
                    return GARRERIAMain.SystemVars.GetSystemVar("TAX_FILE_NUMBER").ToString().Trim();
                case "ORGANIZATION_ID":
                    return GARRERIAMain.SystemVars.GetSystemVar("ORGANIZATION_ID").ToString().Trim();
                // Only the first row's warehouse is used. If filtering left no rows, the field is
                // empty.
                case "WAREHOUSE_ID":
                    if (this.DataSet.Tables[this.tablename].Rows.Count > 0)
                        return this.DataSet.Tables[this.tablename].Rows[0]["WAREHOUSE_ID"].ToString();
                    else return string.Empty;
                case "WAREHOUSE_NAME":
                    if (this.DataSet.Tables[this.tablename].Rows.Count > 0)
                        return GARRERIAMain.TableManager.GetRowValue(dtWarehouse, "DM_WAREHOUSE", this.DataSet.Tables[tblAdjustment.TableName].Rows[0]["WAREHOUSE_ID"].ToString());
                    else return string.Empty;
                case "ADJUST_DATE":
                    return Functions.ConvertDateToString(mAdjust_date);
                case "STRING_ADJUST_DATE":
                    // The day and month are padded to two digits. For 5 March 2024 this gives the
                    // MSG_DAY text, then " 05 ", the MSG_MONTH text, then " 03 ", the MSG_YEAR
                    // text and " 2024".
                    return this.GARRERIAMain.MsgManager.Localize("MSG_DAY") + " " + mAdjust_date.Day.ToString().PadLeft(2, '0') + " "
                        + this.GARRERIAMain.MsgManager.Localize("MSG_MONTH") + " " + mAdjust_date.Month.ToString().PadLeft(2, '0') + " "
                        + this.GARRERIAMain.MsgManager.Localize("MSG_YEAR") + " " + mAdjust_date.Year.ToString();
                case "CURRENT_DATE":
                    // DateTime.Now is read at each call, so this is the time of printing and not
                    // the adjustment date.
                    return Functions.ConvertDateToString(DateTime.Now);
                case "STRING_CURRENT_DATE":
                    return this.GARRERIAMain.MsgManager.Localize("MSG_DAY") + " " + DateTime.Now.Day.ToString().PadLeft(2, '0') + " "
                        + this.GARRERIAMain.MsgManager.Localize("MSG_MONTH") + " " + DateTime.Now.Month.ToString().PadLeft(2, '0') + " "
                        + this.GARRERIAMain.MsgManager.Localize("MSG_YEAR") + " " + DateTime.Now.Year.ToString();
            }
            // Any name not handled above yields an empty string instead of an error.
            return "";
        }

        /// <summary>
        /// Tên các giá trị Parameter sẽ hiển thị trong report
        /// </summary>
        public override System.Collections.ArrayList GetPrarameterList() {
            // Each of these names has a matching case in GetParameter, so none of them resolves to
            // the empty default.
            System.Collections.ArrayList parameterNames = new System.Collections.ArrayList() {
				"COMPANY_NAME",
				"COMPANY_ADDRESS",
				"COMPANY_PHONE",
				"COMPANY_FAX",
				"COMPANY_TAX_FILE_NUMBER",
				"STRING_ADJUST_DATE",
				"ADJUST_DATE",
				"ORGANIZATION_ID",
				"WAREHOUSE_ID",
				"WAREHOUSE_NAME",
				"CURRENT_DATE",
				"STRING_CURRENT_DATE"
			};
            return parameterNames;
        }
    }
}
