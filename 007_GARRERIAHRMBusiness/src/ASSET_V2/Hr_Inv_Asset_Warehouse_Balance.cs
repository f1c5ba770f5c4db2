/*
 * Manages one warehouse's opening-balance rows, tied to the first day of the year given by
 * GARRERIAMain.DayStartOfFirstYear. The warehouse must be set through SetParameter or WarehouseID
 * before LoadData or AddNew runs. LoadData selects that warehouse's rows whose update base date
 * equals that day, and AddNew stamps new rows with the same day, warehouse and user organization,
 * so new rows match the query. LoadOtherDm puts lookup tables into the shared DataSet, and
 * CheckBusinessRules runs the period lock check before the base rules.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;

using GARRERIA.HRMBusiness.Common;

namespace GARRERIA.HRMBusiness.ASSET_V2
{
    public class Hr_Inv_Asset_Warehouse_Balance : ObjectBase
    {
        /// <summary>
        /// Starts empty, and AddNew throws while it is still empty; LoadData does not check it and
        /// would query with an empty warehouse parameter.
        /// </summary>
        private string _WarehouseID = string.Empty;
        
        #region CONSTRUCTOR
        public Hr_Inv_Asset_Warehouse_Balance(GARRERIAMain ftsmain)
            : base(ftsmain, TableNames.ASSET_WAREHOUSE_BALANCE_TABLE)
        {
            // Fills FieldCollection when the object is built, so the field list exists before any
            // load or save.
            LoadFields();
        }
        #endregion
        public string WarehouseID
        {
            get { return _WarehouseID; }
            set { _WarehouseID = value; }
        }
        #region BASE METHODs
        public override void LoadFields()
        {
            // Each call creates a new list, so calling LoadFields again replaces the field list
            // instead of adding duplicate entries.
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Fields.WAREHOUSE_ID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Fields.ORGANIZATION_ID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Fields.YEAR_BEGIN_BALANCE_DATE, DbType.Date, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Fields.UPDATE_BASE_DATE, DbType.Date, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Fields.CREATED_USER_ID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Fields.CREATED_DATE, DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Fields.CREATED_WORKSTATION, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Fields.MODIFIED_USER_ID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Fields.MODIFIED_DATE, DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Fields.MODIFIED_WORKSTATION, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Fields.STATUS, DbType.Byte, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Fields.NOTE, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Fields.RECORD_STATUS, DbType.Byte, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Fields.LOCK_RECORD, DbType.Byte, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Fields.LOCK_RECORD_UNIT_ID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Fields.DELETED_USER_ID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Fields.DELETED_DATE, DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Fields.DELETED_WORKSTATION, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Fields.VERIFIED_USER_ID, DbType.String, true));        //xac nhan su dung
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Fields.VERIFIED_DATE, DbType.DateTime, true));         //xac nhan su dung
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Fields.VERIFIED_WORKSTATION, DbType.String, true));    //xac nhan su dung
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Fields.APPROVED_USER_ID, DbType.String, true));        //xac nhan su dung
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Fields.APPROVED_DATE, DbType.DateTime, true));         //xac nhan su dung
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Fields.APPROVED_WORKSTATION, DbType.String, true));   //xac nhan su dung



            ExcludedFieldList = Fields.WAREHOUSE_ID;

        }
        public override void LoadData()
        {
            // The first-year date is written into the SQL text through Functions.ParseDate, while
            // the warehouse ID goes in as a bound parameter.
            string sSql = string.Format("SELECT * FROM {0} WHERE {1} = {2} AND {3} = {4}"
                    , TableNames.ASSET_WAREHOUSE_BALANCE_TABLE, Fields.UPDATE_BASE_DATE, Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear), Fields.WAREHOUSE_ID, GARRERIAMain.BuildParameterName(Fields.WAREHOUSE_ID));

            // The organization filter is added only when multi-organization mode is on and the
            // user has an organization; if the user's OrganizationID is empty, rows from every
            // organization for that warehouse are returned.
            if (GARRERIAMain.IsMultiOrganization)
            {
                if (GARRERIAMain.UserInfo.OrganizationID != string.Empty)
                {
                    sSql += string.Format(" AND {0}", GetOrganizationFilter());
                }
            }
                
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            // The parameter name must be the same Fields.WAREHOUSE_ID that BuildParameterName used
            // in the SQL text, or the placeholder stays unbound.
            GARRERIAMain.DbMain.AddInParameter(cmd, Fields.WAREHOUSE_ID, DbType.String, WarehouseID);

            LoadDataByCommand(cmd);
        }

        public override void LoadEmptyData()
        {
            // WHERE 1 = 0 never matches, so this loads the table's columns with no rows, which
            // gives AddNew a schema to add rows to.
            string sSql = string.Format("SELECT* FROM {0} WHERE 1 = 0 ", TableNames.ASSET_WAREHOUSE_BALANCE_TABLE);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            LoadDataByCommand(cmd);
        }

        public override void LoadOtherDm()
        {
            // Each lookup table is loaded only if a table with that name is not yet in DataSet, so
            // repeated calls neither reload nor duplicate it; the returned DataTable is not used
            // because the table is placed in DataSet.
            if (DataSet.Tables.IndexOf(TableNames.HR_STATUS_TABLE) < 0)
            {
                DataTable dtTempStatus = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableNames.HR_STATUS_TABLE, Fields.STATUS_ID, Fields.DESCRIPTION);
            }
            if (DataSet.Tables.IndexOf(TableNames.HR_ORGANIZATION_TABLE) < 0)
            {
                DataTable dtOrganization = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableNames.HR_ORGANIZATION_TABLE, Fields.ID, Fields.NAME);
            }
            if (DataSet.Tables.IndexOf(TableNames.ASSET_WAREHOUSE_TABLE) < 0)
            {
                DataTable dtWarehouse = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableNames.ASSET_WAREHOUSE_TABLE, Fields.ID, Fields.DESCRIPTION);
            }
            if (DataSet.Tables.IndexOf(TableNames.ASSET_UNITS_OF_COUNT_GROUP_TABLE) < 0)
            {
                DataTable dtTempUnitsOfCount = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableNames.ASSET_UNITS_OF_COUNT_GROUP_TABLE, Fields.ID, Fields.DESCRIPTION);
            }
            if (DataSet.Tables.IndexOf(TableNames.BASE_UNITS_RULE_TABLE) < 0)
            {
                DataTable dtTempUnits = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableNames.BASE_UNITS_RULE_TABLE, Fields.ID, Fields.DESCRIPTION);
            }
            if (DataSet.Tables.IndexOf(TableNames.ASSET_DM_FILTER_TABLE) < 0)
            {
                // Unlike the other lookups, this one is keyed on ITEM_ID instead of ID.
                DataTable dtTempWarehouse = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableNames.ASSET_DM_FILTER_TABLE, Fields.ITEM_ID, Fields.DESCRIPTION);
            }
        }
        #endregion

        public void SetParameter(string warehouseid)
        {
            WarehouseID = warehouseid;
        }

        public override void SetRole()
        {
            // Picks one of two permission schemes: the newer MIRORIA function code when
            // IsCheckSecurityNew is set, otherwise the older GARRERIA function.
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_INV_ASSET_WAREHOUSE_BALANCE;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.WAREHOUSE_BALANCE;
            }
        }

        public override DataRow AddNew()
        {
            // Guard on the backing field: with WarehouseID "" no row is created and a
            // GARRERIAException is thrown instead.
            if (_WarehouseID != string.Empty)
            {
                DataRow dr = base.AddNew();

                // Both dates get DayStartOfFirstYear, so a saved row matches the UPDATE_BASE_DATE
                // condition in LoadData and shows up again on reload.
                dr[Fields.UPDATE_BASE_DATE] = GARRERIAMain.DayStartOfFirstYear;
                dr[Fields.YEAR_BEGIN_BALANCE_DATE] = GARRERIAMain.DayStartOfFirstYear;
                dr[Fields.WAREHOUSE_ID] = WarehouseID;
                // Uses the current user's organization, which is also the value the
                // multi-organization filter in LoadData relies on.
                dr[Fields.ORGANIZATION_ID] = GARRERIAMain.UserInfo.OrganizationID;

                // Commits the values set above on the row before it is returned to the caller.
                dr.EndEdit();
                return dr;
            }
            else { throw new GARRERIAException("Chưa nhập thông tin kho hàng !"); }
        }
        private void FieldDataChanged(DataRow row)
        {
            
        }
        /// <summary>
        /// The fieldname argument is ignored, so every field change is handled the same way by
        /// committing the row's pending edit.
        /// </summary>
        public void DataChanged(DataRow row, string fieldname)
        {
            row.EndEdit();
        }
        public override void UpdateData()
        {
            // Adds nothing to the base save and only passes the call through.
            base.UpdateData();
        }
        public override void CheckBusinessRules()
        {
            // The lock check uses the same first-year date that the rows carry, and it runs before
            // the base business rules.
            GARRERIAMain.Sys_Lock.CheckLock(TableNames.WAREHOUSE_BALANCE_TABLE, GARRERIAMain.DayStartOfFirstYear);
            base.CheckBusinessRules();
        }
    }
}
