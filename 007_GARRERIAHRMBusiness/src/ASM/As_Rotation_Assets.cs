/*
 * Maps the AS_ROTATION_ASSETS table into a DataSet through the ObjectBase base class. The
 * constructors register column metadata with LoadFields and fetch rows with LoadData. LoadData
 * builds one SELECT from the field list, an optional condition, an organization filter and an
 * optional id, then fills the table named after TableName. LoadData and LoadEmptyData both finish
 * by calling LoadOtherDm, which adds the lookup tables for items, countries, request types and
 * organizations. SetRole binds the object to its function code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
namespace GARRERIA.HRMBusiness.ASM
{
    public class As_Rotation_Assets : ObjectBase
    {
        /// <summary>
        /// Registers the field list first and then loads rows at once, so the object holds data as
        /// soon as it is built.
        /// </summary>
        public As_Rotation_Assets(GARRERIAMain ftsmain)

            : base(ftsmain, "AS_ROTATION_ASSETS")
        {
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// With isempty true no query runs and only the field metadata is registered; with false
        /// the rows are loaded before LoadFields runs.
        /// </summary>
        public As_Rotation_Assets(GARRERIAMain ftsmain, bool isempty)

            : base(ftsmain, "AS_ROTATION_ASSETS")
        {
            if (isempty == false)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Rebuilds FieldCollection from scratch on each call, so calling it again replaces the
        /// list instead of adding to it. Each column is declared with its DbType, for example
        /// AnsiString for asset and document codes and DateTime for DOCUMENT_DATE.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AS_ROTATION_ASSETS_ID", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REQUEST_TYPE_ID", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ASSET_CODE_FROM", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ASSET_CODE_TO", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DESCRIPTION", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGANIZATION_ID_NEW", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "POS_ID_NEW", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ASSET_MANAGEMENT_OGR_NEW", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ASSET_MANAGEMENT_POS_NEW", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CARRYING_ORGANIZATIONS_NEW", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CARRYING_POSITIONS_NEW", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREDITOR_NEW", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USE_ORGANIZATIONS_NEW", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USE_POSITIONS_NEW", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGANIZATION_ID_DELIVER", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "POS_ID_DELIVER", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORG_RECEIVER_ID", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "POS_RECEIVER_ID", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DOCUMENT_NUMBER", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DOCUMENT_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_ID", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COUNTRY_ID", DbType.Int64, false));
            // Comma-separated with no spaces; these four creation and update columns are not among
            // the fields registered above.
            ExcludedFieldList = "CREATED_USER,CREATED_TIME,LAST_UPDATED_USER,LAST_UPDATED_TIME";
        }

        /// <summary>
        /// Every branch below appends a WHERE clause, so the id filter at the end can always start
        /// with AND. For example, a Condittion of "REQUEST_TYPE_ID = 3" with IsOrganizationFilter
        /// true gives "SELECT &lt;fields&gt; FROM &lt;orig&gt; WHERE REQUEST_TYPE_ID = 3 AND
        /// &lt;org filter&gt;".
        /// </summary>
        public override void LoadData()
        {
            string strCommandText = @"";
            if (this.FieldList.Length != 0)
            {
                strCommandText = "SELECT " + this.FieldList + " FROM " + this.TableNameOrig;

            }
            // A non-empty Condittion comes first and is joined to the organization restriction
            // with AND, so both must hold.
            if (this.Condittion.Length != 0)
            {
                if (this.IsOrganizationFilter == true)
                {
                    strCommandText = strCommandText + " WHERE " + this.Condittion + " AND " + this.GetOrganizationFilter();
                }
                else
                {
                    // When the base organization filter is off, two restrictions built from the
                    // user's OrganizationID (and UserID for the second) are joined with AND
                    // instead.
                    strCommandText = strCommandText + " WHERE " + this.Condittion + " AND " + GARRERIAMain.IdManager.GetStringValue(this.TableNameOrig, GARRERIAMain.UserInfo.OrganizationID) + " AND " + GARRERIAMain.OrgManager.GetCodeValue(this.TableNameOrig, GARRERIAMain.UserInfo.OrganizationID, GARRERIAMain.UserInfo.UserID);
                }
            }
            else
            {
                if (this.IsOrganizationFilter == true)
                {
                    strCommandText = strCommandText + " WHERE " + this.GetOrganizationFilter();
                }
                else
                {
                    strCommandText = strCommandText + " WHERE " + GARRERIAMain.IdManager.GetStringValue(this.TableNameOrig, GARRERIAMain.UserInfo.OrganizationID) + " AND " + GARRERIAMain.OrgManager.GetCodeValue(this.TableNameOrig, GARRERIAMain.UserInfo.OrganizationID, GARRERIAMain.UserInfo.UserID);
                }
            }
            // IdField is spliced in as text, so it narrows the result to one AS_ROTATION_ASSETS_ID
            // on top of the other filters.
            if (this.IdField.Length != 0)
            {
                strCommandText = strCommandText + " AND AS_ROTATION_ASSETS_ID = " + this.IdField;
            }
            // Drops rows left from an earlier load before the table is filled again.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strCommandText), this.DataSet, this.TableName);
            // Runs after the main fill so that the lookup tables sit in the same DataSet as the
            // loaded rows.
            this.LoadOtherDm();

        }

        public override void LoadEmptyData()
        {
            // Uses -1 as an id expected to match no row, so the table gets its columns but no
            // data, ready for new records.
            string strCommandText = @"SELECT * FROM AS_ROTATION_ASSETS WHERE AS_ROTATION_ASSETS_ID = -1";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strCommandText), this.DataSet, this.TableName);
            // Keeps DataTable pointing at the table that the fill just created or reused.
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }

        /// <summary>
        /// Each lookup table is added only when the DataSet lacks a table of that name, so repeated
        /// loads do not add duplicates.
        /// </summary>
        public override void LoadOtherDm()
        {
            DataTable dt1;
            if (DataSet.Tables.IndexOf("ITEM") == -1)
            {
                dt1 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "ITEM", "AD_ITEM", "");
            }
            if (DataSet.Tables.IndexOf("COUNTRY") == -1)
            {
                dt1 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "COUNTRY", "AD_COUNTRY", "");
            }
            if (DataSet.Tables.IndexOf("REQUEST_TYPE") == -1)
            {
                // Unlike the other three lookups, this table comes from As_Request_Type rather
                // than from the localized table loader.
                DataSet.Tables.Add(As_Request_Type.GetRequestType(this.GARRERIAMain));
            }
            if (DataSet.Tables.IndexOf("ORGANIZATION") == -1)
            {
                dt1 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "ORGANIZATION", "AD_ORGANIZATION", "");
            }
        }
        /// <summary>
        /// Marks which function code this object is tied to.
        /// </summary>
        public override void SetRole()
        {
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_AS_ROTATION_ASSETS;
        }
    }
}
