/*
 * Wraps the AS_ASSETS_CATALOG_DETAILS table as a data object on the shared ObjectBase base. Each
 * constructor first registers the table's columns and their DbTypes, then may load rows into the
 * DataSet under TableName. LoadData builds a SELECT with an organization filter for the current
 * user, optionally narrows it to one asset number, and fills the DataSet. LoadEmptyData loads the
 * table shape with an ID<0 condition instead. Both load methods finish by adding lookup tables for
 * units, asset groups and nations.
 */
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.ASM
{
    public class As_Assets_Catalog_Details : Base.Classes.ObjectBase
    {

        /// <summary>
        /// When non-empty, LoadData narrows rows to this asset number; the first constructor loads
        /// before it can be set, so set it and then call LoadData again.
        /// </summary>
        public string assets_no = string.Empty;

        /// <summary>
        /// Columns are registered before the query, so LoadData runs against a populated field
        /// collection.
        /// </summary>
        public As_Assets_Catalog_Details(Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, "AS_ASSETS_CATALOG_DETAILS")
        {
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// Passing true skips the query, so a caller can set assets_no first, or call
        /// LoadEmptyData, without loading rows twice.
        /// </summary>
        public As_Assets_Catalog_Details(Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "AS_ASSETS_CATALOG_DETAILS")
        {
            LoadFields();
            if (!isempty)
            {
                LoadData();
            }
        }

        public override void LoadFields()
        {
            this.FieldCollection = new List<Base.Systems.FieldInfo>();
            #region Set Field
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ID", DbType.Decimal, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ASSETS_NO", DbType.AnsiString, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ASSETS_DATE", DbType.Date, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ASSETS_CODE", DbType.AnsiString, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DESCRIPTION", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SOURCES", DbType.Int64, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIT_ID", DbType.Int64, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NATION_ID", DbType.Int64, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ASSETS_GROUP_ID", DbType.Int64, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGANIZATION_ID", DbType.Int64, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATUS", DbType.Int64, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PRICE", DbType.Decimal, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ASSETS_SERIES", DbType.AnsiString, true));

            #endregion

            // ID is the only column named in ExcludedFieldList.
            this.ExcludedFieldList = "ID";
        }

        public override void LoadOtherDm()
        {
			// Each lookup is added only when no table of that name exists yet, since adding a
			// second table with the same name to a DataSet throws.
			if (this.DataSet.Tables.IndexOf("AS_UNIT") < 0)
            {
                // The unit lookup for UNIT_ID is built in memory from three fixed rows rather than
                // read from the database.
                DataTable AS_UNIT = new DataTable();
                AS_UNIT.TableName = "AS_UNIT";
				DataColumn AS_UNIT_ID = AS_UNIT.Columns.Add("ID", typeof(string));
				DataColumn AS_UNIT_NAME = AS_UNIT.Columns.Add("UNIT_NAME", typeof(string));
                DataRow dr; 
				dr = AS_UNIT.Rows.Add(new object[] { "2", "Chiếc" });
				dr = AS_UNIT.Rows.Add(new object[] { "1", "Cái" });
				dr = AS_UNIT.Rows.Add(new object[] { "3", "Cuộn" });

                // AcceptChanges marks the rows as unchanged, so they are not pending inserts, and
                // the primary key lets Rows.Find look up a unit by its ID text.
                AS_UNIT.AcceptChanges();
                AS_UNIT.PrimaryKey = new DataColumn[] { AS_UNIT.Columns["ID"] };
                this.DataSet.Tables.Add(AS_UNIT);
            }
			if (this.DataSet.Tables.IndexOf("AS_V_ASSETS_GROUP") < 0)
            {
                // Group and nation lookups come through TableManager with an ID column and a name
                // column, matching ASSETS_GROUP_ID and NATION_ID.
                base.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "AS_V_ASSETS_GROUP", "ID", "ASSETS_GROUP_NAME");
            }
			if (this.DataSet.Tables.IndexOf("AS_V_NATION") < 0)
            {
                base.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "AS_V_NATION", "ID", "NATION_NAME");
            }
			
        }

        public override void LoadData()
        {
            string sqlStr = "SELECT * FROM " + this.TableNameOrig;

            // SELECT * is kept only when FieldList is empty; otherwise the explicit column list
            // replaces it.
            if (this.FieldList.Length > 0)
            {
                sqlStr = "SELECT " + this.FieldList + " FROM " + this.TableNameOrig;
            }

            //Đk lọc
            if (!string.IsNullOrEmpty(this.Condittion))
            {
                if (this.Condittion.Length > 0)
                {
                    // Condittion is ANDed with either the organization filter or the IdManager and
                    // OrgManager clauses for the current user's organization and user.
                    if (this.IsOrganizationFilter)
                    {
                        sqlStr = sqlStr + " WHERE " + this.Condittion + " AND " + this.GetOrganizationFilter();
                    }
                    else
                    {
                        sqlStr = sqlStr + " WHERE " + this.Condittion + " AND " + this.GARRERIAMain.IdManager.GetStringValue(this.TableNameOrig, this.GARRERIAMain.UserInfo.OrganizationID) + " AND " + this.GARRERIAMain.OrgManager.GetCodeValue(this.TableNameOrig, this.GARRERIAMain.UserInfo.OrganizationID, this.GARRERIAMain.UserInfo.UserID);
                    }
                }
            }
            else
            {
                // With no condition, the same organization clauses alone form the WHERE. Every
                // branch therefore leaves a WHERE, and the AND clauses below always have one to
                // join. For example, with assets_no "A01", no condition and IsOrganizationFilter
                // true, the query becomes: SELECT * FROM table WHERE orgfilter AND
                // ASSETS_NO=@ASSETS_NO.
                if (this.IsOrganizationFilter)
                {
                    sqlStr = sqlStr + " WHERE " + this.GetOrganizationFilter();
                }
                else
                {
                    sqlStr = sqlStr + " WHERE " + this.GARRERIAMain.IdManager.GetStringValue(this.TableNameOrig, this.GARRERIAMain.UserInfo.OrganizationID) + " AND " + this.GARRERIAMain.OrgManager.GetCodeValue(this.TableNameOrig, this.GARRERIAMain.UserInfo.OrganizationID, this.GARRERIAMain.UserInfo.UserID);
                }
            }
            

            // The asset number goes in as a bound parameter, not as text in the SQL.
            if (!string.IsNullOrEmpty(this.assets_no))
            {

				sqlStr = sqlStr + " AND ASSETS_NO=@ASSETS_NO";
            }


            if (this.IdField.Length > 0)
            {
                sqlStr = sqlStr + " AND ID = @ID";
            }

            // Clearing first stops rows from an earlier load from staying beside the new result.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }

            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlStr);
            // Uses the same test as the clause above, so the @ASSETS_NO placeholder and its
            // parameter always appear together.
            if (!string.IsNullOrEmpty(this.assets_no))
            {
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "@ASSETS_NO", DbType.AnsiString, this.assets_no);
            }

            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);

            // Lookups load after the main table and only fill in tables that are not already
            // present.
            this.LoadOtherDm();
        }

        public override void LoadEmptyData()
        {
            // BuildCommandText fills in {0} with the table name, and ID<0 gives back the table's
            // columns with no rows wherever IDs are non-negative.
            string sqlSelect = GARRERIAStringUtil.BuildCommandText(@"SELECT * FROM {0} $REQUIRE AND {0}.ID<0", this.TableNameOrig);

            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlSelect), this.DataSet, this.TableName);

            // Unlike LoadData, this method points DataTable at the table it just filled.
            this.DataTable = this.DataSet.Tables[this.TableName];

            this.LoadOtherDm();
        }



        public override void SetRole()
        {
            // Ties this object to the CRUD permission entry for the asset catalog details.
            this.mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_AS_ASSETS_CATALOG_DETAILS;
        }
    }
}
