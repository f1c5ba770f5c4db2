/*
 * Holds the business object for asset warranty records. It registers the record's columns, reads
 * every row of AS_ASSSET_WARRANTY into the shared DataSet under TableName with the newest first,
 * and then adds cost-center, diagnosis and product lookup tables to that same DataSet. Both
 * constructors run LoadFields before any load. The three-argument form with isempty true stops
 * after the fields. SetRole links the object to the warranty CRUD function entry.
 */
using System;
using System.Data;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Forms;

namespace GARRERIA.HRMBusiness.ASM
{
    public partial class As_Asset_Warranty_Check : ObjectBase
    {
        #region Constructor

        public As_Asset_Warranty_Check(GARRERIAMain ftsmain, string tableName)
            : base(ftsmain, tableName)
        {
            // Fields are registered first, so the column list is in place when LoadData fills the
            // table.
            LoadFields();
            LoadData();
        }

        /// <param name="isempty">If True, data won't be loaded</param>
        public As_Asset_Warranty_Check(GARRERIAMain ftsmain, string tableName, bool isempty)
            : base(ftsmain, tableName)
        {
            LoadFields();

            // With isempty true, no rows are read here, and LoadData can be called later to fill
            // the table.
            if (isempty == false)
            {
                LoadData();
            }
        }

        #endregion

        #region Methods

        public override void LoadFields()
        {
            // A fresh list replaces any earlier one, so calling LoadFields again does not add
            // duplicate entries. Each entry is looked up from the field manager by TableName and
            // column name.
            FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LAST_UPDATETIME", DbType.Date, false));           
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LAST_UPDATEUSER", DbType.String, false));           
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATETIME", DbType.Date, false));            
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATEUSER", DbType.String, false));           
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WARRANTY_CODE", DbType.String, false));           
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NAME", DbType.String, false));           
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", DbType.String, false));            
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DIAGNOSIS_CODE", DbType.String, false));           
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRODUCT_CODE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WARRANTY_STATUS_CODE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMARK", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RECEIVED_DATE", DbType.String, false));
            base.ExcludedFieldList = "";
        }

        public override void LoadOtherDm()
        {
            // Each lookup is loaded only when the DataSet has no table of that name (IndexOf
            // returns -1). Later LoadData calls therefore keep the table already present instead
            // of reading it again.
            if (DataSet.Tables.IndexOf(COSTCENTER_INFO_DBNAME) == -1)
            {
                DataTable dtCostCenter = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, COSTCENTER_INFO_DBNAME, COSTCENTER_INFO_SQLSTR, COSTCENTER_INFO_PRIMARYKEY);
            }

            if (DataSet.Tables.IndexOf(DIAGNOSIS_SHORT_INFO_DBNAME) == -1)
            {
                DataTable dtDiagnosis = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, DIAGNOSIS_SHORT_INFO_DBNAME, DIAGNOSIS_SHORT_INFO_SQLSTR, DIAGNOSIS_SHORT_INFO_PRIMARYKEY);
            }

            if (DataSet.Tables.IndexOf(PRODUCT_INFO_DBNAME) == -1)
            {
                DataTable dtProductInfo = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, PRODUCT_INFO_DBNAME, PRODUCT_INFO_SQLSTR, PRODUCT_INFO_PRIMARYKEY);
            }
            
        }

        public override void LoadData()
        {
            // Descending CREATETIME puts the most recently created warranty in the first row.
            string sql = "select * from AS_ASSSET_WARRANTY order by CREATETIME desc";

            // Rows from an earlier load are cleared so they do not mix with the new result. On the
            // first load the table is null and this step is skipped.
            if (this.DataTable != null)
                this.DataTable.Clear();

            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, TableName);

            // Lookups are loaded after the main rows and go into the same DataSet.
            LoadOtherDm();

        }

        public override void SetRole()
        {
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_AS_ASSETS_WARRANTY;
        }

       

        #endregion
    }
}
