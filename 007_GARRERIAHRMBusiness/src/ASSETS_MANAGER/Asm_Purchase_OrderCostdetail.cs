/*
 * Maps the asm_purchase_ordercostdetail table onto the ObjectBase data-object model. Each
 * constructor chooses where rows come from: a DataSet passed in, a load through the base LoadData,
 * or no load at all. Every constructor then builds the column list with LoadFields.
 * LoadDataByFrkey fills the table with the rows for one fr_key, and LoadEmptyData fetches only the
 * table structure before LoadOtherDm adds lookup tables to the same DataSet. Lookup tables are
 * skipped when NoDanhmuc is set or when the DataSet already holds a table of that name.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public class Asm_Purchase_OrderCostdetail : ObjectBase
    {
        public string FR_KEY = string.Empty;
        public Asm_Purchase_OrderCostdetail(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "asm_purchase_ordercostdetail")
        {
            // The rows already live in the supplied DataSet, so no query runs here and only the
            // field list is built.
            LoadFields();
        }
        public Asm_Purchase_OrderCostdetail(GARRERIAMain ftsmain) : base(ftsmain, "asm_purchase_ordercostdetail")
        {
            LoadData();
            LoadFields();
        }
        public Asm_Purchase_OrderCostdetail(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "asm_purchase_ordercostdetail")
        {
            // Passing isempty as true skips LoadData, leaving just the field definitions.
            if (!isempty)
                LoadData();
            LoadFields();
        }
        /// <summary>
        /// NoDanhmuc goes to the base, and LoadOtherDm reads it to decide whether any lookup tables
        /// load at all.
        /// </summary>
        public Asm_Purchase_OrderCostdetail(GARRERIAMain ftsmain, bool isempty, bool NoDanhmuc) : base(ftsmain, "asm_purchase_ordercostdetail", NoDanhmuc)
        {
            if (!isempty)
                LoadData();
            LoadFields();
        }
        public Asm_Purchase_OrderCostdetail(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, "asm_purchase_ordercostdetail")
        {
            LoadFields();
        }
        public override void LoadFields()
        {
            // A new list is created on each call, so calling LoadFields again replaces the entries
            // instead of adding duplicates.
            this.FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fr_key", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ap_nhomchiphi_key", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "assets_purchase_order_key", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ap_time", System.Data.DbType.DateTime, false));
            // Each column carries its DbType: ap_price is read as Double, ap_no as Int32, and the
            // time columns as DateTime.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ap_price", System.Data.DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "sys_usercreate_key", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "sys_timecreate", System.Data.DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "sys_usermodify_key", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "sys_timemodify", System.Data.DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ap_description", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ap_no", System.Data.DbType.Int32, false));
        }
        public override void LoadDataByFrkey(object fr_key)
        {
            // BuildParameterName produces the placeholder in the form the database provider
            // expects, and the value is bound separately below as a String parameter.
            string sqlstr = string.Format(@"SELECT * FROM  asm_purchase_ordercostdetail WHERE fr_key = {0}", GARRERIAMain.DbMain.BuildParameterName("fr_key"));
            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstr);
            GARRERIAMain.DbMain.AddInParameter(cmd, "fr_key", System.Data.DbType.String, fr_key);
            // Rows are filled into the DataSet under TableName, and DataTable is then pointed at
            // that table so later code uses the filled one.
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, this.TableName);
            DataTable = DataSet.Tables[this.TableName];
        }
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                // IndexOf returns -1 when the name is absent, so a lookup table that is already
                // loaded is reused rather than fetched again.
                if (DataSet.Tables.IndexOf("ap_nhomchiphi") < 0)
                {
                    // Tên table: ap_nhomchiphi   Db
                    DataTable dtap_nhomchiphi = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "ap_nhomchiphi", TableNameType.Db, "ap_nhomchiphi_key");
                }
                if (DataSet.Tables.IndexOf("ap_supplier") < 0)
                {
                    // Tên table: ap_supplier   Db
                    DataTable dtap_supplier = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "ap_supplier", TableNameType.Db, "sys_supplier_key");
                }
                if (DataSet.Tables.IndexOf("sys_user") < 0)
                {
                    // Tên table: sys_user   Db
                    DataTable dtsys_user = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "sys_user", TableNameType.Db, "sys_user_key");
                }

                if (DataSet.Tables.IndexOf("sys_user") < 0)
                {
                    // Tên table: sys_user   Db
                    DataTable dtsys_user = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "sys_user", TableNameType.Db, "sys_group_key");
                }

            }
        }

        public override void LoadEmptyData()
        {
            // The condition 1=2 is never true, so the query returns the column structure with zero
            // rows, giving an empty table that new rows can be added to.
            string sqlstr = string.Format(@"SELECT * FROM  asm_purchase_ordercostdetail WHERE 1=2");
            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstr);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, this.TableName);
            DataTable = DataSet.Tables[this.TableName];
            // Lookup tables are loaded after the empty detail table and go into the same DataSet.
            LoadOtherDm();
        }
    }
}
