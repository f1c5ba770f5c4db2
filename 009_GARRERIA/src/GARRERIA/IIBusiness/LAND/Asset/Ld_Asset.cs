/*
 * Wraps the asset table CmTable.FAM_EX_ASSET in an ObjectBase record. It declares the table's
 * fields, builds an organization-filtered SELECT, and loads the rows together with the lookup
 * tables a form needs into one shared DataSet. It also creates new rows filled with default
 * values. LoadData and LoadEmptyData both end with LoadOtherDm, so the lookup tables sit beside
 * the main table after either load. AddNew relies on FieldCollection and ExcludedFieldList, which
 * LoadFields sets, and on DataTable already holding the loaded table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using GARRERIA.Global;
using GARRERIA.IIBusiness.LAND.Dm;

namespace GARRERIA.IIBusiness.LAND.Asset
{
    /// <summary>
    /// Each constructor decides whether rows are fetched before the field list is built. LoadFields
    /// always runs last.
    /// </summary>
    public class Ld_Asset : ObjectBase
    {

        #region Constructor

        /// <summary>
        /// Queries the database right away. LoadData runs here before LoadFields, so the query
        /// depends only on state the base constructor prepared.
        /// </summary>
        public Ld_Asset(GARRERIAMain ftsmain): base(ftsmain, CmTable.FAM_EX_ASSET)
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// Wraps a DataSet the caller already filled. No query runs; only the field list is built.
        /// </summary>
        public Ld_Asset(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, CmTable.FAM_EX_ASSET, true)
        {
            this.LoadFields();
        }

        /// <summary>
        /// When isempty is true, nothing is read from the database, and the record starts with
        /// whatever tables the base constructor set up.
        /// </summary>
        public Ld_Asset(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, CmTable.FAM_EX_ASSET)
        {
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }
        #endregion


        #region Methods

        /// <summary>
        /// Rebuilds the field list from scratch on every call, so calling it again never duplicates
        /// entries. The FieldManager supplies the metadata for each column with the DbType given;
        /// only ID passes the extra true flag.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, CurrFields.ID, DbType.Guid, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, CurrFields.NAME, DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, CurrFields.NAME_SHORT, DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, CurrFields.DESCRIPTION, DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, CurrFields.ORG_ID, DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, CurrFields.HISTORY_STATR, DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, CurrFields.GROUP_ID, DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Lang.STATUS, DbType.Int32));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, CurrFields.CODE, DbType.String)); 
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, CurrFields.DM_CLASS_ASSET_ID, DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Lang.PROVINCE_ID, DbType.Int32));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, CurrFields.OFFICE_ID, DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, CurrFields.ORG_CODE, DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, CurrFields.INSERT_DATE, DbType.DateTime));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, CurrFields.UPDATE_DATE, DbType.DateTime));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, CurrFields.USER_DEL, DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, CurrFields.USER_EDIT, DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, CurrFields.USAGE_STATUS, DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, CurrFields.ACCOUNTING_PERIOD, DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, CurrFields.ORDER, DbType.Int32));
            // AddNew skips every field whose name ExcludedFieldList contains. The ID field
            // therefore gets no value from AddNew's main loop.
            this.ExcludedFieldList = CurrFields.ID;
            
        }

        /// <summary>
        /// Adds each lookup table only when no table of that name is in the DataSet yet. Repeated
        /// loads reuse the tables already there instead of adding a second table with the same
        /// name, which the DataSet would reject.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (this.DataSet.Tables.IndexOf(TableDm.DM_LAND_STATUS) < 0)
            {
                // Land status is built by Land_Status rather than read through TableManager.
                this.DataSet.Tables.Add(Land_Status.DM_LAND_STATUS(GARRERIAMain));
            }
            if (this.DataSet.Tables.IndexOf(TableDm.DM_CLASS_ASSET) < 0)
            {
                // DM_CLASS_ASSET and DM_ASSET_GROUP both come from FAM_CLASS_ASSET. They differ
                // only in their sort field, ORDER here and CODE below.
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, TableDm.DM_CLASS_ASSET, CmTable.FAM_CLASS_ASSET, CurrFields.ORDER);
            }
            if (this.DataSet.Tables.IndexOf(TableDm.DM_OBJECT_USING) < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, TableDm.DM_OBJECT_USING, CmTable.DM_ORGANIZATION, Fields.CODE);
            }
            if (this.DataSet.Tables.IndexOf(TableDm.DM_OBJECT_MANAGEMENT) < 0)
            {
                 GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, TableDm.DM_OBJECT_MANAGEMENT, CmTable.DM_MANAGEMENT_UNIT, CurrFields.ORGANIZATION_ORDER);
            }
            if (this.DataSet.Tables.IndexOf(TableDm.DM_ASSET_GROUP) < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, TableDm.DM_ASSET_GROUP, CmTable.FAM_CLASS_ASSET, Fields.CODE);
            }
            if (this.DataSet.Tables.IndexOf(TableDm.DM_ASSET_TYPE) < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, TableDm.DM_ASSET_TYPE, CmTable.FAM_ASSET_TYPE, Fields.CODE);
            }
        }

        /// <summary>
        /// Loads only the table's structure through a query that uses the Sql.EMPTY_ROW condition.
        /// This lets a caller start a blank record with the lookup tables present.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sql = string.Format(Select.FROM_X_WHERE_1_0, TableNameOrig, Sql.EMPTY_ROW);
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), this.DataSet, this.TableName);
            // Points DataTable at the loaded table, which AddNew needs before it can call NewRow.
            this.DataTable = this.DataSet.Tables[this.TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// Builds the SELECT in steps: the column list, then a WHERE clause, then ORDER BY. It then
        /// refills the table and the lookups.
        /// </summary>
        public override void LoadData()
        {
            string sql = Select.FROM_X;

            if (this.FieldList.Length != 0)
            {
                // Selects only the listed columns when FieldList is set. Otherwise Select.FROM_X
                // is used unchanged.
                sql = string.Format(Select.SELECT_0_FROM_X_1, this.FieldList, this.TableNameOrig);
            }

            if (this.Condittion.Length != 0)
            {
                //WHERE
                if (this.IsOrganizationFilter)
                {
                    // A caller condition combined with the organization filter from
                    // GetOrganizationFilter.
                    sql = string.Format(Select.ADVANCE_X_WHERE_0_AND_1_X, sql, this.Condittion, GetOrganizationFilter());
                }
                else
                {
                    // Without the organization filter, the caller condition is ANDed with the
                    // user's organization ID string and the organization code from OrgManager.
                    // Together these limit rows to the current user's organization.
                    sql = string.Format(Select.ADVANCE_X_WHERE_0_AND_1_X, sql, this.Condittion, this.GARRERIAMain.IdManager.GetStringValue(this.TableNameOrig, GARRERIAMain.UserInfo.OrganizationID) + Sql.AND + this.GARRERIAMain.OrgManager.GetCodeValue(this.TableNameOrig, GARRERIAMain.UserInfo.OrganizationID, GARRERIAMain.UserInfo.UserID));
                }
            }
            else if (this.IsOrganizationFilter)
            {
                // No caller condition, so only the organization filter forms the WHERE clause.
                sql = string.Format(Select.X_WHERE_0_X, sql, GetOrganizationFilter());
            }
            else
            {
                // With neither a caller condition nor the organization filter, the ID string and
                // the organization code become the two parts of the WHERE clause. This means every
                // path still restricts rows by the user's organization.
                sql = string.Format(Select.ADVANCE_X_WHERE_0_AND_1_X, sql, this.GARRERIAMain.IdManager.GetStringValue(this.TableNameOrig, GARRERIAMain.UserInfo.OrganizationID), this.GARRERIAMain.OrgManager.GetCodeValue(this.TableNameOrig, GARRERIAMain.UserInfo.OrganizationID, GARRERIAMain.UserInfo.UserID));
            }


            if (this.IdField.Length != 0)
            {
                // Sorting by the ID field gives a stable row order when IdField is set.
                sql = sql + Sql.ORDER_BY + this.IdField;
            }

            if (this.DataTable != null)
            {
                // Empties the existing table first, so rows from an earlier load do not stay mixed
                // in with the new result.
                this.DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), this.DataSet, this.TableName);
            LoadOtherDm();
           
        }

        public override DataRow AddNew()
        {
            // Creates a detached row and assigns defaults in the order of the field list. The row
            // is added to the table only at the end.
            DataRow dr = DataTable.NewRow();
            // Becomes true once the loop assigns an ID. This stops the string-ID block below from
            // generating a second one.
            bool isIdDone = false;

            //Thiết lập giá trị mặc định
            foreach (FieldInfo f in this.FieldCollection.Where(f => !this.ExcludedFieldList.Contains(f.FieldName)))
            {
                // Unbound fields get no default at all.
                if (f.IsBound)
                {
                    if (f.FieldName == Fields.ID)//ID
                    {
                        if (f.FieldType == DbType.Guid)
                        {
                            dr[f.FieldName] = System.Guid.NewGuid();
                        }
                        else
                        {
                            // Non-Guid IDs come from TableManager's own ID generator for this
                            // table.
                            dr[f.FieldName] = GARRERIAMain.TableManager.GenerateNewId(this.TableName);
                        }
                        isIdDone = true;

                    }
                    else if (f.FieldName == Fields.ORG_ID)
                    {
                        // Under the organization filter, ORG_ID is left empty instead of taking
                        // the user's organization.
                        if (!this.IsOrganizationFilter)
                        {
                            dr[f.FieldName] = GARRERIAMain.UserInfo.OrganizationID;
                        }
                        else
                        {
                            dr[f.FieldName] = string.Empty;
                        }
                    }
                    else if (f.FieldName == Fields.HISTORY)//History
                    {
                        string strhist = (GARRERIAMain.UserInfo.UserID + ":" + GARRERIAMain.UserInfo.ClientIP + ":" + GARRERIAMain.UserInfo.ClientMachineName);
                        // Truncates the history text to 99 characters. For example, a
                        // 120-character "user:ip:machine" string keeps only its first 99
                        // characters.
                        dr[f.FieldName] = (strhist.Length > 99) ? strhist.Substring(0, 99) : strhist;
                    }
                    else if(f.FieldName == Fields.USER_CRE)//user_entry
                    {
                        dr[f.FieldName] = GARRERIAMain.UserInfo.UserID;
                    }
                    else if (f.FieldName == Fields.DATE_CRE || f.FieldName == Fields.DATE_ENTRY)//date_cre
                    {
                            dr[f.FieldName] = DateTime.Now;
                    }
                    else if (f.FieldName == Fields.STATUS)//status
                    {
                        dr[f.FieldName] = 1;
                    }
                    else if (f.FieldName == Fields.ORDER)//order
                    {
                        // Continues the existing order sequence. If GetLastOrder returns 7, the
                        // new row gets 8.
                        dr[f.FieldName] = GetLastOrder() + 1;
                    }
                    else if (!f.AllowDbNull)
                    {
                        if (f.FieldType == DbType.String)
                        {
                            dr[f.FieldName] = string.Empty;
                        }
                        else if (f.FieldType == DbType.Date)
                        {
                            dr[f.FieldName] = DateTime.Today.Date;
                        }
                        else if (f.FieldType == DbType.Guid)
                        {
                            dr[f.FieldName] = System.Guid.Empty;
                        }
                        else
                        {
                            dr[f.FieldName] = 0;
                        }
                    }

                    // A configured default in DefaultHashTable overrides every value set above.
                    if (this.DefaultHashTable[f.FieldName] != null)
                    {
                        try
                        {
                            // If GetDefaultValue throws, the catch block falls back to the same
                            // type-based defaults that are used for required fields.
                            dr[f.FieldName] = GetDefaultValue(f.FieldName);
                        }
                        catch (Exception ex)
                        {
                            if (f.FieldType == DbType.String)
                            {
                                dr[f.FieldName] = string.Empty;
                            }
                            else if (f.FieldType == DbType.Date)
                            {
                                dr[f.FieldName] = DateTime.Today.Date;
                            }
                            else if (f.FieldType == DbType.Guid)
                            {
                                dr[f.FieldName] = System.Guid.Empty;
                            }
                            else
                            {
                                dr[f.FieldName] = 0;
                            }
                        }
                    }
                }
            }

            //Default for String id

            if (!isIdDone && this.IdFieldType == DbType.String)
            {
                string id = GARRERIAMain.TableManager.GenerateNewId(this.TableName);
                if (id != string.Empty)
                {
                    dr[this.IdField] = id;
                }
            }

            // The row joins the table only after all defaults are set, and it is also returned so
            // the caller can edit it.
            this.DataTable.Rows.Add(dr);
            return dr;
        }
        #endregion
    }
}
