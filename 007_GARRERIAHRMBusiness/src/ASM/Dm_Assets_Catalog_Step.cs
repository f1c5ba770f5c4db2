/*
 * Loads rows of the ASS_CATALOG_STEP table into a shared DataSet, along with an organization
 * lookup table. Constructors first register the field metadata and then, unless an empty object is
 * asked for, run LoadData. LoadData builds a SQL string from base-class state (FieldList,
 * Condittion, IsOrganizationFilter, IdField), fills the DataSet under TableName, and then calls
 * LoadOtherDm. SetRole ties the object to its permission function.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using System;
using System.Data;

namespace GARRERIA.HRMBusiness.ASM
{
    public class Dm_Assets_Catalog_Step : ObjectBase
    {
        /// <summary>
        /// LoadFields runs before LoadData so the field collection exists by the time data is
        /// loaded.
        /// </summary>
        public Dm_Assets_Catalog_Step(GARRERIAMain ftsmain) : base(ftsmain, "ASS_CATALOG_STEP")
        {
            LoadFields();
            LoadData();
        }
        /// <summary>
        /// Passing isempty as true builds only the field metadata and skips the query, leaving no
        /// rows loaded.
        /// </summary>
        public Dm_Assets_Catalog_Step(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "ASS_CATALOG_STEP")
        {
            LoadFields();
            if (!isempty)
                LoadData();
        }
        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ASS_CATALOG_STEP_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ASS_ASSET_CATALOG_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ASS_CATALOG_STEP_DATE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SALARY_PERIOD_ID", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SALARY_PERIOD_YEAR", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT", DbType.String, true));
            // SALARY_PERIOD_ID stays registered in FieldCollection above while also being named
            // here as excluded.
            ExcludedFieldList = "SALARY_PERIOD_ID";
        }
        public override void LoadData()
        {
            var _sql = "ASS_CATALOG_STEP_ID = y.ASS_ASSET_CATALOG_ID" + TableNameOrig;
            // A non-empty FieldList is placed at the very front of the string.
            if (FieldList.Length > 0)
                _sql = "" + FieldList + "ASS_CATALOG_STEP_ID = y.ASS_ASSET_CATALOG_ID" + TableNameOrig;
            // Four cases come from whether a condition exists and whether IsOrganizationFilter is
            // set. When the filter is off, IdManager and OrgManager values for the current user's
            // organization and user ID are appended instead of GetOrganizationFilter.
            if (Condittion.Length > 0)
            {
                if (IsOrganizationFilter)
                    _sql = _sql + "ASS_CATALOG_STEP_ID = y.ASS_ASSET_CATALOG_ID" + Condittion + "ORGANIZATION_ID = y.ORGANIZATION_ID" + GetOrganizationFilter();
                else
                    _sql = _sql + "ASS_CATALOG_STEP_ID = y.ASS_ASSET_CATALOG_ID" + Condittion + "ORGANIZATION_ID = y.ORGANIZATION_ID" + GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID) + "ORGANIZATION_ID = y.ORGANIZATION_ID" + GARRERIAMain.OrgManager.GetCodeValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID, GARRERIAMain.UserInfo.UserID);
            }
            else if (IsOrganizationFilter)
                _sql = _sql + "ASS_CATALOG_STEP_ID = y.ASS_ASSET_CATALOG_ID" + GetOrganizationFilter();
            else
                _sql = _sql + "ASS_CATALOG_STEP_ID = y.ASS_ASSET_CATALOG_ID" + GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID) + "ORGANIZATION_ID = y.ORGANIZATION_ID" + GARRERIAMain.OrgManager.GetCodeValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID, GARRERIAMain.UserInfo.UserID);

            // IdField, when present, is appended last.
            if (IdField.Length > 0)
                _sql = _sql + "USER_ID" + IdField;

            // Clearing the table before refilling it keeps rows from an earlier load from staying
            // alongside the new ones.
            if (DataTable != null)
                DataTable.Clear();

            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(_sql), DataSet, TableName);
            LoadOtherDm();
        }

        public override void LoadOtherDm()
        {
            // IndexOf returns -1 when the table is absent, so the lookup table is loaded once per
            // DataSet and reused on reloads.
            if (DataSet.Tables.IndexOf("Sa_Organization") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Sa_Organization", "ORGANIZATION_ID", "ORGANIZATION_ID,ORGANIZATION_CODE,ORGANIZATION_NAME");
        }
        public override void SetRole()
        {
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_ASSETS_CATALOG_STEP;
        }
    }
}
