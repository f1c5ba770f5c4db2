/*
 * Wraps dm_Assets_Catalog, whose rows carry ParentID and LevelCatalog next to code, name and
 * description, and replaces ObjectBase's row loading with its own query. LoadData builds a SELECT
 * from FieldList or every column, always adds a WHERE clause made of Condittion and an
 * organization filter, then appends initParams and an ORDER BY on IdField. It fills DataSet under
 * TableName and finishes with LoadOtherDm, which may add a localized copy of the table through the
 * table manager.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Data;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.ASM
{
    /// <summary>
    /// Chứa phương thức tương tác với bảng dm_Assets_Catalog
    /// </summary>
    public class Dm_Assets_Catalog : ObjectBase
    {
        #region Variables
        /// <summary>
        /// Extra SQL condition joined to the query with Constant.SQL_AndOperation; the loading
        /// constructors call LoadData before a caller can set this field, so it only affects later
        /// LoadData calls.
        /// </summary>
        public string initParams = string.Empty;
        #endregion

        #region Constructors
        public Dm_Assets_Catalog(GARRERIAMain ftsmain)
            : base(ftsmain, "dm_Assets_Catalog")
        {
            this.LoadFields();
            this.LoadData();
        }

        public Dm_Assets_Catalog(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "dm_Assets_Catalog")
        {
            this.LoadFields();

            if (!isempty)
            {
                LoadData();
            }
        }
        #endregion

        #region LoadFields
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Code", DbType.String, "" != string.Empty));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Name", DbType.String, "" != string.Empty));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ParentID", DbType.Int32, "" != string.Empty));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LevelCatalog", DbType.Int32, "" != string.Empty));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Description", DbType.String, "" != string.Empty));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LastUpdate", DbType.DateTime, "" != string.Empty));
            ExcludedFieldList = "ParentID";
        }
        #endregion

        #region LoadData
        public override void LoadData()
        {
            string sqlText = string.Format("SELECT * FROM {0} ", this.TableNameOrig);

            if (FieldList.Length > 0)
            {
                sqlText = string.Format("SELECT {0} FROM {1} ", FieldList, this.TableNameOrig);
            }

            if (Condittion.Length > 0)
            {

                // With IsOrganizationFilter set, GetOrganizationFilter supplies the restriction;
                // otherwise two clauses from IdManager and OrgManager, keyed by table name and the
                // user's organization, and by user ID for the second, are joined with the AND
                // operator. Example: with an empty FieldList, Condittion "Code = 'X'" and
                // IsOrganizationFilter true, the text becomes SELECT * FROM the table WHERE Code =
                // 'X', followed by Constant.SQL_AndOperation and that filter.
                if (IsOrganizationFilter)
                {
                    sqlText = string.Format("{0} WHERE {1} {2} {3} ", sqlText, Condittion, Constant.SQL_AndOperation, GetOrganizationFilter());
                }
                else
                {

                    sqlText = string.Format("{0} WHERE {1} {2} {3} {4} {5} ", sqlText, Condittion, Constant.SQL_AndOperation,
                    GARRERIAMain.IdManager.GetStringValue(this.TableNameOrig, GARRERIAMain.UserInfo.OrganizationID),
                    Constant.SQL_AndOperation, GARRERIAMain.OrgManager.GetCodeValue(this.TableNameOrig, GARRERIAMain.UserInfo.OrganizationID, GARRERIAMain.UserInfo.UserID));
                }

            }
            else
            {
                // Without Condittion, the organization clauses alone form the WHERE, so every
                // branch ends with a WHERE clause in place.
                if (IsOrganizationFilter)
                {
                    sqlText = string.Format("{0} WHERE {1} ", sqlText, GetOrganizationFilter());
                }
                else
                {

                    sqlText = string.Format("{0} WHERE {1} {2} {3} ", sqlText,
                    GARRERIAMain.IdManager.GetStringValue(this.TableNameOrig, GARRERIAMain.UserInfo.OrganizationID),
                    Constant.SQL_AndOperation, GARRERIAMain.OrgManager.GetCodeValue(this.TableNameOrig, GARRERIAMain.UserInfo.OrganizationID, GARRERIAMain.UserInfo.UserID));
                }
            }

            // Because a WHERE clause is already there, initParams can be appended after an AND
            // without checking for one.
            if (!string.IsNullOrEmpty(initParams))
            {
                sqlText = string.Format("{0} {1} {2} ", sqlText, Constant.SQL_AndOperation, initParams);
            }

            if (IdField.Length > 0)
            {
                sqlText = string.Format("{0} ORDER BY {1} ", sqlText, IdField);
            }

            // The current table is emptied before LoadDataSet fills it again.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sqlText), this.DataSet, this.TableName);

            LoadOtherDm();
        }
        #endregion

        #region Load other dm
        public override void LoadOtherDm()
        {
            // The localized table is added only when IndexOf for this object's own table name,
            // which gives -1 when that table is missing, is below Constant.Number_1.
            if (this.DataSet.Tables.IndexOf(this.TableName) < Constant.Number_1)
            {
                System.Data.DataTable dtTemp = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, this.TableName,
                    Constant.Name, Constant.Code);
            }
        }
        #endregion

        #region Function
        public override void SetRole()
        {
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_ASSETS_CATALOG;
        }
        #endregion
    }
}
