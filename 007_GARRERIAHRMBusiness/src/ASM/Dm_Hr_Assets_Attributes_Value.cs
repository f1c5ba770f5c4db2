/*
 * Data access for the Dm_Hr_Assets_Attributes_Value table, built on ObjectBase. It declares the
 * table's eight string columns and builds a SELECT narrowed by an optional condition, an
 * organization filter and an optional status value. It loads the rows into the shared DataSet
 * under TableName, then adds the Dm_Hr_Assets_Attributes table if the DataSet lacks it. The two
 * constructors run LoadFields and LoadData in opposite orders.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.ASM
{
    public class Dm_Hr_Assets_Attributes_Value : ObjectBase
    {
        public Dm_Hr_Assets_Attributes_Value(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Hr_Assets_Attributes_Value")
        {
            // Declares the columns first, then runs the query, which also loads the lookup table.
            LoadFields();
            LoadData();
        }

        public Dm_Hr_Assets_Attributes_Value(GARRERIAMain ftsmain, Boolean isempty)
            : base(ftsmain, "Dm_Hr_Assets_Attributes_Value")
        {
            // When isempty is true no query runs. LoadFields still runs, so the column list exists
            // even with no rows.
            if (!isempty)
                LoadData();

            LoadFields();
        }

        public override void LoadFields()
        {
            // Creates a new list, so a repeated call replaces the columns instead of appending
            // duplicates.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Dm_Hr_Assets_Attributes_ValueID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Dm_Hr_Assets_AttributesID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Dm_Hr_Assets_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Dm_Hr_Assets_CalendarID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Dm_Hr_Assets_ClassID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Value", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Rank", DbType.String, true));
        }

        public override void LoadOtherDm()
        {
            // IndexOf returns -1 for a missing table, so the lookup is loaded only once per
            // DataSet.
            if (DataSet.Tables.IndexOf("Dm_Hr_Assets_Attributes") < 0)
            {
                DataTable dtDm_Hr_Assets_Attributes = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Hr_Assets_Attributes", Constant.TABLE, Constant.SQLSERVER);
            }
        }

        public override void LoadData()
        {
            String _query = "SELECT * FROM [Dm_Hr_Assets_Attributes_Value]";
            // A non-empty FieldList replaces the default column list and uses TableNameOrig as the
            // source table.
            if (FieldList.Length > 0)
                _query = "SELECT " + FieldList + " FROM " + TableNameOrig;
            // Every branch adds a WHERE clause. With Condittion "A=1" and IsOrganizationFilter
            // set, the query ends "WHERE A=1 AND " plus the GetOrganizationFilter text.
            if (Condittion.Length > 0)
            {
                if (IsOrganizationFilter)
                    _query = _query + " WHERE " + Condittion + " AND " + GetOrganizationFilter();
                else
                    _query = _query + " WHERE " + Condittion + " AND " + GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID) + " AND " + GARRERIAMain.OrgManager.GetCodeValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID, GARRERIAMain.UserInfo.UserID);
            }
            else if (IsOrganizationFilter)
                _query = _query + " WHERE " + GetOrganizationFilter();
            else
                _query = _query + " WHERE " + GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID) + " AND " + GARRERIAMain.OrgManager.GetCodeValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID, GARRERIAMain.UserInfo.UserID);
            // Appending with AND is valid here because every earlier branch has already opened a
            // WHERE clause.
            if (IdField.Length > 0)
                _query = _query + " AND [Dm_Hr_Assets_Attributes_Value].[DataStatus] = " + IdField;
            // Removes rows from a previous load before the new rows are read in.
            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(_query), DataSet, TableName);
            // Runs only after the main rows are loaded, so it uses the same DataSet.
            LoadOtherDm();
        }
        public override void SetRole()
        {
            // Links this object to its CRUD permission entry.
            mMIRORIAFunction = Base.Security.MIRORIAFunctionCollection.CRUD_DM_HR_ASSETS_ATTRIBUTES_VALUE;
        }

    }
}
