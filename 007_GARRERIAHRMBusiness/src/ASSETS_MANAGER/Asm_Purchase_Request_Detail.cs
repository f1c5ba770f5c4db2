/*
 * Holds purchase request detail rows in a DataSet-backed table whose columns are described by
 * LoadFields. Each loader runs one SQL command through GARRERIAMain.DbMain, loads the result into
 * this.DataSet under this.TableName, then points this.DataTable at it. Constructors choose whether
 * to load data at once. LoadOtherDm adds lookup tables for related codes unless NoDanhmuc is set.
 * LoadDataPurchasebySupplier combines two queries to add rows holding the quantity still left for
 * each FR_KEY.
 */
using System;
using GARRERIA.Base.Systems;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using System.Xml.Serialization;
using GARRERIA.Base.Security;
using System.Linq;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public partial class Asm_Purchase_Request_Detail : ObjectBase
    {
        public string FR_KEY = string.Empty;
        /// <summary>
        /// LoadData2 binds this value as its PR_KEY parameter, so set it before calling that
        /// method.
        /// </summary>
        public string Pr_Key = string.Empty;
        public bool Is_Import = false;

        public string mPr_Organization_Id = string.Empty;
        /// <summary>
        /// Wraps a DataSet the caller already has; only field metadata is built and no query runs
        /// here.
        /// </summary>
        public Asm_Purchase_Request_Detail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, Database.Tables.ASM_PURCHASE_REQUEST_DETAIL, false)
        {
            this.LoadFields();
        }

        /// <summary>
        /// Runs the base LoadData first, then builds the field list.
        /// </summary>
        public Asm_Purchase_Request_Detail(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, Database.Tables.ASM_PURCHASE_REQUEST_DETAIL)
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// Passing isempty as true skips LoadData and leaves only the field metadata.
        /// </summary>
        public Asm_Purchase_Request_Detail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, Database.Tables.ASM_PURCHASE_REQUEST_DETAIL)
        {
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// NoDanhmuc goes to the base class; LoadOtherDm reads it to decide whether to skip loading
        /// lookup tables.
        /// </summary>
        public Asm_Purchase_Request_Detail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty, bool NoDanhmuc)
            : base(ftsmain, Database.Tables.ASM_PURCHASE_REQUEST_DETAIL, NoDanhmuc)
        {
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// The base receives both the caller's tablename and the detail table constant.
        /// </summary>
        public Asm_Purchase_Request_Detail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, Database.Tables.ASM_PURCHASE_REQUEST_DETAIL)
        {
            this.LoadFields();
        }

        //---------------------------
        //Load data fields
        //---------------------------

        public override void LoadFields()
        {
            // The list is rebuilt from scratch on each call, with 18 entries in a fixed order.
            // Each entry pairs a field with its DbType from TableName through FieldManager.
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Fields.PR_KEY, System.Data.DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Fields.FR_KEY, System.Data.DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Fields.PRD_ORDER, System.Data.DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Fields.PRD_UNIT_QUANTITY, System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Fields.PRD_UNIT_PRICE, System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Fields.PRD_DISCOUNT_RATE, System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Fields.PRD_VAT_RATE, System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Fields.PRD_COMMENT, System.Data.DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Fields.Ctype_Id, System.Data.DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Fields.Am_Id, System.Data.DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Fields.Hv_Code, System.Data.DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Fields.Hv_Level, System.Data.DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Fields.Wg_Id, System.Data.DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Fields.Cs_Id, System.Data.DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Fields.Effected_Date, System.Data.DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Fields.Pdc_Expiration_Date, System.Data.DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Fields.Ga_Ex_Code, System.Data.DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Fields.Cp_Id, System.Data.DbType.String, false));
            
        }

        public override void LoadDataByFrkey(object fr_key)
        {
            // The P3 text gets the provider-specific parameter name appended, so it must end with
            // an expression that expects that parameter. fr_key is bound as DbType.String whatever
            // its runtime type.
            string sql = Database.Tables.ASM_PURCHASE_REQUEST_DETAIL_P3 + this.GARRERIAMain.DbMain.BuildParameterName(Fields.FR_KEY);
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, Fields.FR_KEY, System.Data.DbType.String, fr_key);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        public void LoadDataByFrkeyList(List<string> pr_keys)
        {
            // A null or empty list returns at once, leaving DataSet and DataTable as they were.
            if (pr_keys == null || pr_keys.Count == 0)
            {
                return;
            }

            // Tạo danh sách tham số
            var paramNames = pr_keys.Select((key, index) => this.GARRERIAMain.DbMain.BuildParameterName(Fields.PR_KEY + index)).ToList();

            // Tạo câu SQL sử dụng IN
            string sql = Database.Tables.ASM_PURCHASE_REQUEST_DETAIL_P3_1 +
                         "" +
                         Fields.PR_KEY +
                         " IN (" + string.Join(", ", paramNames) + ") ORDER BY PRD_ORDER";

            // The parameter names are Fields.PR_KEY plus the list index. For example, three keys
            // give PR_KEY0, PR_KEY1 and PR_KEY2, each passed through BuildParameterName, inside
            // the IN list. The result is ordered by PRD_ORDER.
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            // Gắn tham số cho từng giá trị
            for (int i = 0; i < pr_keys.Count; i++)
            {
                // The name used here must be the same Fields.PR_KEY + i built into the SQL above,
                // or the placeholders get no values.
                this.GARRERIAMain.DbMain.AddInParameter(cmd, Fields.PR_KEY + i, System.Data.DbType.String, pr_keys[i]);
            }

            // Unlike LoadData2 and LoadDataByHV_CODE, no Clear is done before loading.
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }


        //---------------------------
        //Load other data relation table
        //---------------------------

        public override void LoadOtherDm()
        {
            // Check tên table đã tồn tại trên Dataset hay chưa
            if (!NoDanhmuc)
            {

                // Each block loads one lookup table through TableManager, given its key field and
                // display-name field. It runs when DataSet.Tables.IndexOf returns less than 1,
                // which includes -1 for a table not yet present.
                if (DataSet.Tables.IndexOf(Database.Tables.ASM_PURCHASE_REQUEST) < 1)
                {
                    //Load Table ASM_PURCHASE_REQUEST
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Database.Tables.ASM_PURCHASE_REQUEST, Database.Fields.FR_KEY, Database.Fields.FR_CODE);
                }
                if (DataSet.Tables.IndexOf(Database.Tables.ASM_CATALOGUE_TYPE) < 1)
                {
                    //Load Table ASM_CATALOGUE_TYPE
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Database.Tables.ASM_CATALOGUE_TYPE, Database.Fields.CTYPE_ID, Database.Fields.CTYPE_NAME);
                }
                if (DataSet.Tables.IndexOf(Database.Tables.ASM_ASSETS_MANAGER) < 1)
                {
                    //Load Table ASM_ASSETS_MANAGER
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Database.Tables.ASM_ASSETS_MANAGER, Database.Fields.AM_ID, Database.Fields.AM_NAME);
                }
                if (DataSet.Tables.IndexOf(Database.Tables.HRM_ORGS) < 1)
                {
                    //Load Table HRM_ORGS
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Database.Tables.HRM_ORGS, Database.Fields.ORG_ID, Database.Fields.ORG_NAME);
                }
                if (DataSet.Tables.IndexOf(Database.Tables.HRM_WORK_GROUPS) < 1)
                {
                    //Load Table HRM_WORK_GROUPS
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Database.Tables.HRM_WORK_GROUPS, Database.Fields.WG_ID, Database.Fields.WG_NAME);
                }
                if (DataSet.Tables.IndexOf(Database.Tables.BIZ_CITY) < 1)
                {
                    //Load Table BIZ_CITY
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Database.Tables.BIZ_CITY, Database.Fields.CITY_ID, Database.Fields.CITY_NAME);
                }
                if (DataSet.Tables.IndexOf(Database.Tables.BIZ_SUPPLIER) < 1)
                {
                    //Load Table BIZ_SUPPLIER
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Database.Tables.BIZ_SUPPLIER, Database.Fields.CS_ID, Database.Fields.CS_NAME);
                }
                
            }
        }


        //---------------------------
        //Generate Role
        //---------------------------
        public override void SetRole()
        {
            // The permission function the base class uses for this object.
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_AS_ROTATION_ASSETS_STATUS_DETAIL;
        }

        public override void LoadEmptyData()
        {
            string sql = Database.Tables.ASM_PURCHASE_REQUEST_DETAIL_P3 + this.GARRERIAMain.DbMain.BuildParameterName(Fields.FR_KEY);
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            // The table is looked up by the detail table constant here, not by TableName as the
            // other loaders do.
            this.DataTable = this.DataSet.Tables[Database.Tables.ASM_PURCHASE_REQUEST_DETAIL];
            // Lookup tables are loaded after the main table, and only when NoDanhmuc is false.
            LoadOtherDm();
        }

        public void LoadData2()
        {
            string sql = Database.Tables.ASM_PURCHASE_REQUEST_DISTINCT;
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            
            // this.Pr_Key is the only input, so it must be set first.
            this.GARRERIAMain.DbMain.AddInParameter(cmd, Database.Fields.PR_KEY, System.Data.DbType.Int32, this.Pr_Key);
            if (this.DataTable != null)
            {
                // Clearing first makes the query result replace the earlier rows instead of
                // merging with them.
                this.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // AcceptChanges marks the loaded rows as Unchanged, so they do not show up as pending
            // inserts in a later save.
            this.DataTable.AcceptChanges();
        }

        public void LoadDataByHV_CODE(string frKey, string hvCodesCsv)
        {
            string sql = Database.Tables.ASM_PURCHASE_REQUEST_BY_HV_CODE;
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, Fields.FR_KEY, System.Data.DbType.String, frKey);
            // A null hvCodesCsv becomes an empty string. All codes travel as one comma-separated
            // string parameter named p_hv_codes.
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "p_hv_codes", System.Data.DbType.String, hvCodesCsv ?? "");
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            // this.DataTable and the DataSet table named TableName can be different objects, for
            // example after LoadEmptyData, so both are cleared.
            if (this.DataSet.Tables.Contains(this.TableName))
            {
                this.DataSet.Tables[this.TableName].Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.DataTable.AcceptChanges();
        }

        public void LoadDataPurchasebySupplier(string Pr_key)
        {
            DbCommand cmd = null;
            string sql = "";

            // ── Sub-query for PrKeys per FR_KEY ──────────────────────────
            sql = Database.Tables.ASM_PURCHASE_REQUEST_DETAIL_P6;
            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, Fields.PR_KEY, System.Data.DbType.String, Pr_key);
            // The first query, filtered by Pr_key, gives the mapping rows read below: FR_KEY,
            // PR_KEY and PRD_UNIT_QUANTITY.
            DataTable dtFrKeys = this.GARRERIAMain.DbMain.LoadDataTable(cmd, "FrKeysMapping");

            // ── Main detail query ─────────────────────────────────────────
            sql = Database.Tables.ASM_PURCHASE_REQUEST_DETAIL_P7;
            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // The second query takes no parameters. Its rows are matched to each mapping row by
            // FR_KEY in the loop.
            DataTable dt = this.GARRERIAMain.DbMain.LoadDataTable(cmd, "Hrm_Resource");

            // The table must already exist in DataSet under TableName. Rows are added to it
            // without clearing first.
            this.DataTable = this.DataSet.Tables[this.TableName];

            foreach (DataRow frRow in dtFrKeys.Rows)
            {
                string frKey = frRow[Fields.FR_KEY].ToString();
                string prKeys = frRow[Fields.PR_KEY].ToString();
                // A DBNull quantity makes Convert.ToDecimal throw, which stops the loop partway
                // through.
                decimal po_quantity = Convert.ToDecimal(frRow[Fields.PRD_UNIT_QUANTITY]);
                decimal remaining = po_quantity;

                // DataTable.Select runs an in-memory filter over the second query's rows that
                // share this FR_KEY.
                var detailRows = dt.Select($"{Fields.FR_KEY} = '{frKey}'");
                if (detailRows.Length > 0)
                {
                    decimal issued = 0;
                    foreach (var r in detailRows)
                        issued += Convert.ToDecimal(r[Fields.PRD_UNIT_QUANTITY]);
                    // For a mapping quantity of 10 with matched rows of 3 and 4, remaining is 3.
                    // With no matched rows, remaining stays 10.
                    remaining = po_quantity - issued;
                }

                // Only an exact zero is skipped. A negative remainder, such as 10 ordered against
                // 12 matched, gives -2 and is still added.
                if (remaining != 0)
                {
                    DataRow newRow = this.DataTable.NewRow();
                    // ItemArray copies the mapping row's values by position, so its columns must
                    // line up with this.DataTable's. An array longer than the column count throws
                    // ArgumentException.
                    newRow.ItemArray = frRow.ItemArray;
                    // Only the quantity is overwritten. Every other value comes from the mapping
                    // row.
                    newRow[Fields.PRD_UNIT_QUANTITY] = remaining;
                    this.DataTable.Rows.Add(newRow);
                }
            }
        }

    }
}
