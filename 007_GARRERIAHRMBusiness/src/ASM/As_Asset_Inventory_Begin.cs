/*
 * Loads the starting rows for an asset inventory. The command is chosen from Type_Inventory and
 * Fr_key, which must be set before LoadData or LoadEmptyData is called. A periodic or weirdo type
 * picks its own command, and any other value, including empty, falls back to the generic one. A
 * non-empty Fr_key switches to the _Fr_key variant and binds it as a parameter. Every loader
 * clears and refills the same DataSet table. LoadOtherDm adds a user lookup table at most once per
 * DataSet unless NoDanhmuc is set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Tools;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;


namespace GARRERIA.HRMBusiness.ASM
{
    public class As_Asset_Inventory_Begin : ObjectBase
    {
        /// <summary>
        /// Starts as "1=0" and is replaced by GetOrganizationFilter on each LoadData call.
        /// </summary>
        public string mOrganizationFilter = "1=0";

        /// <summary>
        /// Held as a string, but it is bound below as a Guid parameter, so a non-empty value must
        /// be valid Guid text.
        /// </summary>
        public string Fr_key = "";
        public string Type_Inventory = "";
        /// <summary>
        /// Unlike the two-argument constructor, this one also calls LoadOtherDm. When isempty is
        /// false, LoadData runs while Type_Inventory and Fr_key are still empty, so it loads the
        /// generic Sk_Asset_Inventory_Begin command.
        /// </summary>
        public As_Asset_Inventory_Begin(GARRERIAMain ftsmain, bool isempty,bool NoDanhMuc) : base(ftsmain, "As_Asset_Inventory_BeginGEN47460FFEDA2F", NoDanhMuc)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
            LoadOtherDm();
        }

        public As_Asset_Inventory_Begin(GARRERIAMain ftsmain, bool isEmpty) : base(ftsmain, "As_Asset_Inventory_BeginGEN47460FFEDA2F")
        {
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "as_asset_inventory_beginid", DbType.Guid, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "as_asset_inventory_beginname", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "as_asset_inventory_begincode", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fr_key", DbType.Guid, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "organization_code", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "organization_name", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employeeid", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_name", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "merchandiser_id", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "merchandiser_name", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "location_code", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "location_name", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "group_code", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "group_name", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payroll_staffing", DbType.Int32, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "difference", DbType.Int32, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "user_perform", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "taglist", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "scanlist", DbType.String, true));
        }

        /// <summary>
        /// Chooses the command from Type_Inventory: periodic uses
        /// GetAssetInventory.mSqlNormalByOrg, weirdo uses mSqlByOrg, and anything else uses the
        /// id-keyed Sk_ command.
        /// </summary>
        public override void LoadEmptyData()
        {
            string v_SqlText = "";
            //NẾU PERIODIC kiểm tra tồn kho định kì
            if (!string.IsNullOrEmpty(this.Type_Inventory) && this.Type_Inventory.v_Equals(GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.PERIODIC))
            {
                v_SqlText = GARRERIA.HRMBusiness.ASM.GetAssetInventory.mSqlNormalByOrg;
            }
            else if (!string.IsNullOrEmpty(this.Type_Inventory) && this.Type_Inventory.v_Equals(GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.WEIRDO))//NẾU WEIRDO kiểm tra tồn kho Yêu cầu kiểm kê
            {
                v_SqlText = GARRERIA.HRMBusiness.ASM.GetAssetInventory.mSqlByOrg;

            }
            else
            {
                // The fallback builds its text from TableName, IdField and the name from
                // BuildParameterName, the same way the id loaders do.
                v_SqlText = "Sk_".v_ConCat(this.TableName, this.IdField, " = ".v_ConCat(GARRERIAMain.BuildParameterName(this.IdField)));

            }
            
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(v_SqlText);
            if (this.DataTable != null) this.DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }
        /// <summary>
        /// Ignores Type_Inventory and the Fr_key field. The argument's string form is parsed into a
        /// Guid, so non-Guid text throws a FormatException and a null argument throws before any
        /// load.
        /// </summary>
        public override void LoadDataByFrkey(object fr_key)
        {
            if (this.DataTable != null) this.DataTable.Clear();
            string v_SqlText = "Sk_Asset_Inventory_Begin_Fr_key";
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(v_SqlText);
            GARRERIAMain.DbMain.AddInParameter(cmd, "fr_key", DbType.Guid, new Guid(fr_key.ToString()));
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        public override void LoadData()
        {
            // The filter is refreshed first, before the command is chosen.
            mOrganizationFilter = this.GetOrganizationFilter();
            string v_Sql = string.Empty;
            DbCommand cmd = null;
            //NẾU PERIODIC kiểm tra tồn kho định kì
            if (!string.IsNullOrEmpty(this.Type_Inventory) && this.Type_Inventory.v_Equals(GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.PERIODIC))
            {
                v_Sql = "Sk_Asset_Inventory_Begin_Periodic";
            }
            else if (!string.IsNullOrEmpty(this.Type_Inventory) && this.Type_Inventory.v_Equals(GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.WEIRDO))//NẾU WEIRDO kiểm tra tồn kho Yêu cầu kiểm kê
            {
                v_Sql = "Sk_Asset_Inventory_Begin_Weirdo";
            }
            else
            {
                v_Sql = "Sk_Asset_Inventory_Begin";
            }

            // Example: with Type_Inventory set to periodic and Fr_key not empty, v_ConCat appends
            // the suffix, giving Sk_Asset_Inventory_Begin_Periodic_Fr_key.
            if (!string.IsNullOrEmpty(this.Fr_key))
            {
                v_Sql = v_Sql.v_ConCat("_Fr_key");
            }
            
            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(v_Sql);
            // This repeats the earlier test, so the fr_key parameter is bound only when the
            // _Fr_key command was chosen.
            if (!string.IsNullOrEmpty(this.Fr_key))
            {
                GARRERIAMain.DbMain.AddInParameter(cmd, "fr_key", DbType.Guid, Fr_key);
            }
            if (this.DataTable != null) this.DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        public override void LoadOtherDm()
        {
            if (!this.NoDanhmuc)
            {
                // The IndexOf check keeps the user table from being loaded twice into one DataSet.
                if (this.DataSet.Tables.IndexOf("Xbf_User_UserName") < 0)
                {
                    DataTable dtUser = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Xbf_User_UserName", "qh_(null,null)", "Cap_user");
                }
            }
        }
        /// <summary>
        /// Replaces the current rows with the result of a fixed weirdo command, regardless of
        /// Type_Inventory and Fr_key.
        /// </summary>
        public void CheckDataInventoryWeirdo()
        {
            DbCommand cmd = null;
            string sql = string.Empty;
         
            
                    sql = "Sk_Asset_Inventory_Arise_Weirdo";
               

            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
           
            if (this.DataTable != null) this.DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }
        public override void SetRole()
        {
            // Binds this object to the inventory period detail CRUD function, not to the general
            // asset inventory function used for approvals.
            this.mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_AS_ASSET_INVENTORY_PERIOD_DETAIL;
        }


    }
}
