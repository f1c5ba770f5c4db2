/*
 * Loads and describes an asset's warranty records on top of ObjectBase, with the table identified
 * by Constants.AssetsWarrantyManager passed to the base. Constructors fill DataTable from a stored
 * procedure filtered by assets_no, unless asked to start empty, and then register the field list.
 * LoadEmptyData is the other way to fill the table: it runs a parameterless procedure and then
 * adds vendor, department and change-reason lookup tables to the same DataSet, unless NoDanhmuc is
 * set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.Common;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.ASM
{
    public class As_Assets_Warranty_Manager : ObjectBase
    {
        /// <summary>
        /// Sent as the ASSETS_NO parameter of LoadData. C# runs this initializer before any
        /// constructor body, so a load done inside a constructor always filters by the empty
        /// string. To fetch one asset's warranties, set this field and call LoadData again.
        /// </summary>
        public string assets_no = string.Empty;
        public As_Assets_Warranty_Manager(GARRERIAMain ftsmain)
            : base(ftsmain, Constants.AssetsWarrantyManager)
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// With isempty true the DataTable is not loaded, so the caller can fill it later through
        /// LoadData or LoadEmptyData. Fields are registered either way.
        /// </summary>
        public As_Assets_Warranty_Manager(GARRERIAMain ftsmain,bool isempty)
            : base(ftsmain, Constants.AssetsWarrantyManager)
        {
            if (!isempty)
            {
                this.LoadData();
            }           
            this.LoadFields();
        }
        /// <summary>
        /// Also forwards nodanhmuc to the base. LoadOtherDm reads it back as NoDanhmuc and skips
        /// loading the lookup tables when it is set.
        /// </summary>
        public As_Assets_Warranty_Manager(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, Constants.AssetsWarrantyManager, nodanhmuc)
        {
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }
        public override void LoadFields()
        {
            // The list is rebuilt from scratch, so repeated calls never add duplicate entries. All
            // ten columns, dates included, are declared as strings.
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REF_NO", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ASSETS_NO", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FR_DATE", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TO_DATE", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SERIAL_NUMBER", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VENDOR", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WARRANTY_LENGTH", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NOTE", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREATE_USER", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREATE_DATE", DbType.String, false));
            // CREATE_DATE stays in FieldCollection but is also named here as excluded, and the
            // base class interprets that list.
            this.ExcludedFieldList = "CREATE_DATE";
        }

        public override void LoadData()
        {
            string sql = "SP_ASM_GET_WR_MANAGER";
            // The procedure name is passed to GetSqlStringCommand, which builds a command from it
            // as SQL text.
            DbCommand oCmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(oCmd, "ASSETS_NO", DbType.String, assets_no);
            this.GARRERIAMain.DbMain.LoadDataSet(oCmd, this.DataSet, this.TableName);
            // Rows are loaded into the DataSet table named TableName, and DataTable is then
            // pointed at that table.
            this.DataTable = this.DataSet.Tables[this.TableName];
        }
        public override void LoadOtherDm()
        {
            if (!this.NoDanhmuc)
            {
                // Each lookup table is loaded only if it is absent, so a second call on the same
                // DataSet neither reloads it nor adds a duplicate table.
                if (this.DataSet.Tables.IndexOf("SAL_DEPARTMENT") < 0)
                {
                    System.Data.DataTable dm;
                    dm = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "SAL_DEPARTMENT", "DEPT_NO", "DEPT_NAME");
                }
                if (this.DataSet.Tables.IndexOf("PRO_DM_VENDOR") < 0)
                {
                    System.Data.DataTable dm;
                    dm = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "PRO_DM_VENDOR", "VENDOR_NO", "VENDOR_NAME");
                }
                if (this.DataSet.Tables.IndexOf("SAL_ASSETS_CHANGE_REASON") < 0)
                {
                    System.Data.DataTable dm;
                    dm = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "SAL_ASSETS_CHANGE_REASON", "REASON", "DEPT_NAME");
                }                          
            }
        }
        public override void LoadEmptyData()
        {
            string sql = "SP_ASM_TEMP_EMP";
            DbCommand oCmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.LoadDataSet(oCmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // LoadData does not call this method, so the lookup tables are loaded only through the
            // empty-data path.
            this.LoadOtherDm();
        }
    }
}
