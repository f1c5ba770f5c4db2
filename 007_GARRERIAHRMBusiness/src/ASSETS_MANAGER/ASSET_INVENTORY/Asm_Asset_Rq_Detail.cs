/*
 * Loads, filters and describes the rows of the asset request detail table on top of ObjectBase.
 * Each constructor builds the field list and, unless asked for an empty object, loads data.
 * LoadOtherDm fills the shared DataSet with lookup tables, each only when a table of that name is
 * not already there. The Load methods clear the current DataTable and then refill it from a
 * parameterised query, so callers get only the latest result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data.Common;
using GARRERIA.Tools;
using GARRERIA.Base.Security;
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER.ASSET_INVENTORY
{
    public class Asm_Asset_Rq_Detail : ObjectBase
    {
        #region Constructor

        /// <summary>
        /// Default form: builds the field list first, then loads the table's data.
        /// </summary>
        public Asm_Asset_Rq_Detail(GARRERIAMain ftsmain) : base(ftsmain, TableNameList.AS_ASSET_RQ_DETAIL)
        {
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// With isempty set to true, no data is loaded and only the field list is built.
        /// </summary>
        public Asm_Asset_Rq_Detail(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, TableNameList.AS_ASSET_RQ_DETAIL)
        {
            if (!isempty)
            {
                LoadData();
            }

            LoadFields();
        }

        /// <summary>
        /// The condition goes to the base constructor and is also kept in Condittion. A null
        /// condition is not equal to string.Empty, so it is stored as well; an empty string leaves
        /// Condittion as the base set it.
        /// </summary>
        public Asm_Asset_Rq_Detail(GARRERIAMain ftsmain, string condittion) : base(ftsmain, TableNameList.AS_ASSET_RQ_DETAIL, condittion)
        {
            if (condittion != string.Empty)
            {
                Condittion = condittion;
            }

            LoadFields();
            LoadData();
        }

        /// <summary>
        /// Same as the isempty form, but NoDanhMuc also reaches the base, and LoadOtherDm checks it
        /// through NoDanhmuc.
        /// </summary>
        public Asm_Asset_Rq_Detail(GARRERIAMain ftsmain, bool isempty, bool NoDanhMuc) : base(ftsmain, TableNameList.AS_ASSET_RQ_DETAIL, NoDanhMuc)
        {
            if (!isempty)
            {
                LoadData();
            }

            LoadFields();
        }
        #endregion


        #region Public functions
        /// <summary>
        /// Replaces the field collection with the table's 13 fields and their database types; every
        /// field is requested with the same false flag.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Notes", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Quantity", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Fr_Mst_Product_Key", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OrderDate", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ReqAmount", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SupplierCode", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IsActive", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Fr_Mst_Contract_Detail_Key", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Fr_As_Asset_Rq_Key", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Fr_Mst_Department_Key", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Fr_org_employee_Key", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Unit", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Fr_Mst_Organization_Key", DbType.Int64, false));
            // Star-separated names of columns that are left out of the field handling.
            ExcludedFieldList = "*GARRERIA*Key_ID*CreatedDATE*SYNC_CREATE_DATE*ValBusinessKey*RID*RNumber*Fr_Mst_Product_Parent_Key";
        }

        /// <summary>
        /// When NoDanhmuc is true, no lookup table is loaded at all.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                // This check and the later Mst_Product check work as a pair. For CYSANIX, if this
                // load adds a table named Mst_Product, the later check finds it and skips the
                // KeyID/IDNumber load.
                if (DataSet.Tables.IndexOf("Mst_Product") < 0)
                {
                    // For CYSANIX, products are looked up by Product_Code. Other customers get
                    // the asset group list here instead.
                    if (GARRERIAMain.Customer == GARRERIAConstant.CustomerId.CYSANIX)
                    {
                        DataTable productByCodeTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Mst_Product", "Product_Code", "Product_Code");
                    }
                    else
                    {
                        DataTable assetGroupTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableNameList.AS_ASSET_GROUP, TableNameList.AS_ASSET_GROUP_KEY_ID_COLUMN, "GroupName");
                    }
                }

                // Each lookup is guarded by name, so calling this method again does not load a
                // table a second time.
                if (DataSet.Tables.IndexOf("HCC_ASSET_GROUP") < 0)
                {
                    DataTable hccGroupTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HCC_ASSET_GROUP", "KeyID", "Name");
                }

                if (DataSet.Tables.IndexOf("ORG_EMPLOYEE") < 0)
                {
                    // For CYSANIX the employee list is limited to the signed-in user's own active
                    // employee record.
                    if (GARRERIAMain.Customer == GARRERIAConstant.CustomerId.CYSANIX)
                    {
                        // Unlike the other calls, the fourth argument here is a filter built from
                        // the user's EmployeeId. For other customers no employee table is loaded
                        // at this point.
                        DataTable employeeTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "ORG_EMPLOYEE", "KeyID", string.Concat("KeyID = '", GARRERIAMain.UserInfo.EmployeeId, "' and IsActive = 1"));
                    }
                }

                // For customers other than CYSANIX, this is where products are loaded, keyed by
                // KeyID and shown by IDNumber.
                if (DataSet.Tables.IndexOf("Mst_Product") < 0)
                {
                    DataTable productTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Mst_Product", "KeyID", "IDNumber");
                }

                if (DataSet.Tables.IndexOf("BLP_USER") < 0)
                {
                    DataTable userTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "BLP_USER", "KeyID", "UserName");
                }

                if (DataSet.Tables.IndexOf("Asm_Asset_Rq_Master") < 0)
                {
                    DataTable requestMasterTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Asm_Asset_Rq_Master", "KeyID", "RefNumber");
                }

                if (DataSet.Tables.IndexOf("Mst_Contract_Master") < 0)
                {
                    DataTable contractTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Mst_Contract_Master", "KeyID", "RefNumber");
                }

                if (DataSet.Tables.IndexOf("SYS_DEPARTMENT") < 0)
                {
                    DataTable departmentTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_DEPARTMENT", "KeyID", "Name");
                }
            }
        }

        /// <summary>
        /// Loads the table's columns with no rows, so new rows can be added against the right
        /// schema, and then loads the lookup tables.
        /// </summary>
        public override void LoadEmptyData()
        {
            // The condition 1 <> 1 is never true, so the query returns the schema and no rows.
            string sql = "select * from " + TableName + " where 1 <> 1";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public void LoadData2(string GroupIds, string Pr_Organization, string Fr_key)
        {
            // The extra IsActiveaaa alias keeps the detail table's IsActive value under its own
            // name, since joined tables can bring in more columns.
            string sql = "select *, Asm_Asset_Rq_Detail.IsActive as IsActiveaaa from [dbo].Asm_Asset_Rq_Detail";
            
            if (!String.IsNullOrEmpty(Pr_Organization))
            {
                sql += " (NoLock) INNER JOIN dbo.Mst_Contract_Master ON dbo.Mst_Contract_Master.KeyID = dbo.Asm_Asset_Rq_Detail.Fr_Mst_Product_Key";
            }

            if (!String.IsNullOrEmpty(GroupIds))
            {
                sql += " (NoLock) INNER JOIN dbo.Mst_Product ON dbo.Mst_Product.KeyID = dbo.Asm_Asset_Rq_Detail.Fr_Mst_Product_Key";
            }

            if (!String.IsNullOrEmpty(Fr_key))
            {
                sql += " WHERE dbo.Asm_Asset_Rq_Detail.Fr_As_Asset_Rq_Key = @Fr_key";
            }

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // All three parameters are added whether or not the SQL text refers to them; only
            // @Fr_key appears in it.
            GARRERIAMain.DbMain.AddInParameter(cmd, "GroupIds", DbType.String, GroupIds);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Pr_Organization", DbType.Object, Pr_Organization);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Fr_key", DbType.Object, Fr_key);

            // The table is cleared before loading so LoadDataSet does not merge the new result
            // into old rows.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Sets every loaded row to Unchanged, so later saves do not treat these rows as new
            // edits.
            DataTable.AcceptChanges();
        }

        /// <summary>
        /// Loads the active detail rows that belong to one request, matched on Fr_As_Asset_Rq_Key.
        /// The key is sent as a string; a null argument throws at ToString before any query runs.
        /// </summary>
        public void LoadByFrKey(object prkeyreferenc)
        {
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            // The with(nolock) hint reads without waiting on locks. Rows with IsActive other than
            // 1 are skipped.
            string wherestr = "select * from " + TableName + " with(nolock) where " + AS_ASSET_RQ_DETAIL.FR_AS_ASSET_RQ_KEY + " = @Key and " + AS_ASSET_RQ_DETAIL.ISACTIVE + " = 1";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(wherestr);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Key", DbType.String, prkeyreferenc.ToString());
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Loads a single detail row by its own key, and only if it is active. A null key throws at
        /// ToString, as in LoadByFrKey.
        /// </summary>
        public void LoadByPrKey(object prkeyreferenc)
        {
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            string wherestr = "select * from " + TableName + " with(nolock) where " + AS_ASSET_RQ_DETAIL.KEY_ID + " = @Key and " + AS_ASSET_RQ_DETAIL.ISACTIVE + " = 1";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(wherestr);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Key", DbType.String, prkeyreferenc.ToString());
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Links this object to the CRUD function code used for permission checks on asset request
        /// details.
        /// </summary>
        public override void SetRole()
        {
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_AS_ASSET_RQ_DETAIL;
        }

        #endregion
    }
}
