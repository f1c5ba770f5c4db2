/*
 * Loads and describes rows of the Dm_Group_Project table for the HRM job module. The SQL is built
 * from one shared base query, which adds a computed GroupProjectPreview column to every row. The
 * constructors read a system variable first, because that decides whether LoadData narrows rows to
 * the user's organization. The load methods refill the same DataSet table through the shared
 * DbMain, clearing the previous rows before each refill.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.Hrm_Job
{
    public class Dm_Group_Project : ObjectBase
    {
        #region Filter PrOrganization

        /// <summary>
        /// Raw text of the IS_PR_ORGANIZATION system variable. It stays empty if reading that
        /// variable fails.
        /// </summary>
        public string IsExecute_PrOrg = "";
        /// <summary>
        /// True only when IsExecute_PrOrg is exactly "true" and the user's OrganizationID is not
        /// "-1". LoadData reads it to decide whether to add the organization filter.
        /// </summary>
        protected bool IsPrOrganizationFilter;

        #endregion

        #region Constructors
        public Dm_Group_Project(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Group_Project")
        {
            // GetSystemVar must run before LoadData, since LoadData depends on
            // IsPrOrganizationFilter being set.
            GetSystemVar();
            LoadData();
            LoadFields();
        }

        public Dm_Group_Project(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_Group_Project")
        {
            GetSystemVar();
            // With isempty true, no rows are queried, but the field list is still built.
            if (!isempty) LoadData();
            LoadFields();
        }

        public void GetSystemVar()
        {
            try
            {
                // A missing or failing variable is swallowed and leaves the default "", so the
                // organization filter stays off.
                IsExecute_PrOrg = this.GARRERIAMain.SystemVars["IS_PR_ORGANIZATION"].ToString();
            }
            catch (Exception e){}
            if (IsExecute_PrOrg == "true")
            {
                // The value "-1" switches the filter off even when the system variable turns it
                // on.
                IsPrOrganizationFilter = this.GARRERIAMain.UserInfo.OrganizationID != "-1";
            }
        }

        #endregion

        #region Default
        public override void LoadFields()
        {
            base.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            #region GeneratedCode

            base.FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "GroupProjectID", System.Data.DbType.Int64, false));
            base.FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "GroupProjectName", System.Data.DbType.String, true));
            base.FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "CreatedBy", System.Data.DbType.String, true));
            base.FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "CreatedDate", System.Data.DbType.DateTime, true));
            base.FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "ModifiedBy", System.Data.DbType.String, true));
            base.FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "ModifiedDate", System.Data.DbType.DateTime, true));
            base.FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "ActiveStatus", System.Data.DbType.Byte, true));
            base.FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "TrackingState", System.Data.DbType.Byte, true));
            base.FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "Description", System.Data.DbType.String, true));
            base.FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "GroupProjectCode", System.Data.DbType.String, true));
            base.FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "CompanyCode", System.Data.DbType.String, true));

            #endregion
            // Every registered field is also listed here, each followed by a semicolon.
            base.ExcludedFieldList = "GroupProjectID;GroupProjectName;CreatedBy;CreatedDate;ModifiedBy;ModifiedDate;ActiveStatus;TrackingState;Description;GroupProjectCode;CompanyCode;";
        }

        /// <summary>
        /// Builds the text that follows "SELECT *". For TableName "Dm_Group_Project" it gives ",
        /// [Dm_Group_Project].[GroupProjectCode] + ' - ' + [Dm_Group_Project].[GroupProjectName] AS
        /// [GroupProjectPreview] FROM [Dm_Group_Project] WITH (NOLOCK) ". A row with code "P01" and
        /// name "Alpha" then previews as "P01 - Alpha".
        /// </summary>
        private string GetBaseSelectQuery(string cColumnsToIgnoreCommaLeftRight = "")
        {
            string[] _query = new string[7];
            _query[0] = ", [";
            _query[1] = this.TableName;
            _query[2] = "].[GroupProjectCode] + ' - ' + [";
            _query[3] = this.TableName;
            _query[4] = "].[GroupProjectName] AS [GroupProjectPreview] FROM [";
            _query[5] = this.TableName;
            _query[6] = "] WITH (NOLOCK) ";

            return string.Concat(_query);
        }

        public override void LoadEmptyData()
        {
            // "where 1=0" matches no rows, so only the table's columns, including
            // GroupProjectPreview, are loaded.
            string strSql = string.Format("{0} {1} {2}", "SELECT *", this.GetBaseSelectQuery(), "where 1=0");
            DbCommand tempCommand = ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.GetSqlStringCommand(strSql);
            // Removes the rows of any earlier load before the same DataSet table is filled again.
            if (base.DataTable != null)
            {
                base.DataTable.Clear();
            }
            ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.LoadDataSet(tempCommand, base.DataSet, this.TableName);
            base.DataTable = base.DataSet.Tables[this.TableName];
            #region OtherClearDm
            LoadOtherDm();

            #endregion
        }

        public override void LoadData()
        {
            string strSql = string.Format("{0} {1} ", "SELECT *", this.GetBaseSelectQuery());
            if (IsPrOrganizationFilter)
            {
                // Replaces " AND " in the filter text with " WHERE ", so the filter can follow the
                // FROM clause directly, since the base query has no WHERE of its own.
                strSql = string.Format("{0}{1}", strSql, GetPrOrganizationFilter().Replace(" AND ", " WHERE "));
            }
            // Sorting happens after filtering, so rows come back ordered by name, with or without
            // the organization filter.
            strSql = string.Format("{0} {1} ", strSql, "order by GroupProjectName");
            DbCommand tempCommand = ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.GetSqlStringCommand(strSql);
            if (base.DataTable != null)
            {
                base.DataTable.Clear();
            }
            ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.LoadDataSet(tempCommand, base.DataSet, this.TableName);
            base.DataTable = base.DataSet.Tables[this.TableName];
            // Marks the freshly loaded rows as unchanged, so they don't count as pending edits.
            // LoadEmptyData and LoadDataByID skip this step and call LoadOtherDm instead.
            base.DataTable.AcceptChanges();
        }
        /// <summary>
        /// Loads the single row whose IdField equals idvalue. The value is passed as a typed
        /// parameter rather than written into the SQL, and no organization filter is applied here.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            string[] strSql = new string[9];
            strSql[0] = "SELECT *";
            strSql[1] = this.GetBaseSelectQuery();
            strSql[2] = "WHERE [";
            strSql[3] = this.TableName;
            strSql[4] = "].[";
            strSql[5] = base.IdField;
            strSql[6] = "] = @";
            // BuildParameterName supplies the parameter name appended after "@". AddInParameter
            // below binds idvalue under base.IdField with IdFieldType.
            strSql[7] = this.GARRERIAMain.BuildParameterName(base.IdField);
            strSql[8] = " ORDER BY GroupProjectName;";
            string _strSql = string.Concat(strSql);
            if (base.DataTable != null)
            {
                base.DataTable.Clear();
            }
            DbCommand tempCommand = ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.GetSqlStringCommand(_strSql);
            ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.AddInParameter(tempCommand, base.IdField, base.IdFieldType, idvalue);
            ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.LoadDataSet(tempCommand, base.DataSet, this.TableName);
            base.DataTable = base.DataSet.Tables[this.TableName];
            #region OtherClearDm
            LoadOtherDm();

            #endregion
        }
        #endregion
    }
}
