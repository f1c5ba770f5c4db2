/*
 * Reads and prepares rows of the job-transaction file attachment table inside a shared DataSet,
 * using the ObjectBase data layer. The constructors bind the table, register column metadata
 * through LoadFields, and may read rows right away. Each loader builds SQL from Datasources and
 * StringConstant fragments, clears the current table so that rows do not pile up, then fills the
 * DataSet table through DbMain.LoadDataSet. Filter values reach the SQL either as text passed
 * through EscapeValue or as command parameters. The public job_tran_id and Pr_key_reference fields
 * must be set before calling LoadData or LoadDataByPrKey, because those methods read them.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.OfficeManagement
{
    /// <summary>
    /// Data object for one table; every loader writes into the DataSet table named by TableName, so
    /// several loads in a row replace the previous rows rather than add to them.
    /// </summary>
    public class Job_Tran_File_Attach : ObjectBase
    {
        /// <summary>
        /// Optional filter read only by LoadData; a non-empty value adds a job-transaction
        /// condition and also stops the default ordering from being appended.
        /// </summary>
        public string job_tran_id;
        /// <summary>
        /// Read by LoadData as a text filter and by LoadDataByPrKey, which parses it with
        /// Guid.Parse, so there it must hold GUID text.
        /// </summary>
        public string Pr_key_reference;

        /// <summary>
        /// Attaches to a DataSet supplied by the caller and registers field metadata only; no rows
        /// are read until a Load method is called.
        /// </summary>
        public Job_Tran_File_Attach (GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds,Datasources.SystemDb.hrm_Job_Tran_File_Attach, System.Convert.ToBoolean(GARRERIAMainBase.GARRERIA_DebugFlag))
        {
            this.IsOrganizationFilter = System.Convert.ToBoolean(GARRERIAMainBase.GARRERIA_DebugFlag);
            this.LoadFields ();
        }

        /// <summary>
        /// Lets the base create its own storage. When isempty is false, LoadData runs at once while
        /// job_tran_id and Pr_key_reference are still null, so no job or reference filter is added
        /// and the default ordering is used.
        /// </summary>
        public Job_Tran_File_Attach(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, Datasources.SystemDb.hrm_Job_Tran_File_Attach)
        {
            this.IsOrganizationFilter = System.Convert.ToBoolean(GARRERIAMainBase.GARRERIA_DebugFlag);
            this.LoadFields();
            if (!isempty)
            {
                this.LoadData();
            }
        }

        /// <summary>
        /// Starts from a new list on every call, so calling it again does not duplicate entries;
        /// each column is resolved through FieldManager with its table name and DbType.
        /// </summary>
        public override void  LoadFields()
        {
            this.FieldCollection = new System.Collections.Generic.List<FieldInfo>();

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo( 
                                    this.TableName, Fields.Pr_key, 
                                    DbType.Guid, System.Convert.ToBoolean(GARRERIAMainBase.GARRERIA_DebugFlag)));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo( 
                                    this.TableName, Fields.Hr_dt_start, 
                                    DbType.DateTime, System.Convert.ToBoolean(GARRERIAMainBase.GARRERIA_DebugFlag)));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo( 
                                    this.TableName, Fields.Pr_key_reference, 
                                    DbType.Guid, System.Convert.ToBoolean(GARRERIAMainBase.GARRERIA_DebugFlag)));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo( 
                                    this.TableName, Fields.Hr_job_tran_id, 
                                    DbType.Guid, System.Convert.ToBoolean(GARRERIAMainBase.GARRERIA_DebugFlag)));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo( 
                                    this.TableName, Fields.Org_code, 
                                    DbType.AnsiString, System.Convert.ToBoolean(GARRERIAMainBase.GARRERIA_DebugFlag)));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo( 
                                    this.TableName, Fields.Created_by, 
                                    DbType.Int32, System.Convert.ToBoolean(GARRERIAMainBase.GARRERIA_DebugFlag)));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo( 
                                    this.TableName, Fields.Created_datetime, 
                                    DbType.DateTime, System.Convert.ToBoolean(GARRERIAMainBase.GARRERIA_DebugFlag)));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo( 
                                    this.TableName, Fields.Upd_flag, 
                                    DbType.Int32, System.Convert.ToBoolean(GARRERIAMainBase.GARRERIA_DebugFlag)));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo( 
                                    this.TableName, Fields.Upd_by, 
                                    DbType.Int32, System.Convert.ToBoolean(GARRERIAMainBase.GARRERIA_DebugFlag)));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo( 
                                    this.TableName, Fields.Upd_datetime, 
                                    DbType.DateTime, System.Convert.ToBoolean(GARRERIAMainBase.GARRERIA_DebugFlag)));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo( 
                                    this.TableName, Fields.Hr_file_type, 
                                    DbType.Int32, System.Convert.ToBoolean(GARRERIAMainBase.GARRERIA_DebugFlag)));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo( 
                                    this.TableName, Fields.File_extension, 
                                    DbType.AnsiString, System.Convert.ToBoolean(GARRERIAMainBase.GARRERIA_DebugFlag)));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo( 
                                    this.TableName, Fields.Hr_file_inuse, 
                                    DbType.Int32, System.Convert.ToBoolean(GARRERIAMainBase.GARRERIA_DebugFlag)));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo( 
                                    this.TableName, Fields.Sys_status, 
                                    DbType.Int32, System.Convert.ToBoolean(GARRERIAMainBase.GARRERIA_DebugFlag)));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo( 
                                    this.TableName, Fields.Upd_version, 
                                    DbType.AnsiStringFixedLength, System.Convert.ToBoolean(GARRERIAMainBase.GARRERIA_DebugFlag)));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo( 
                                    this.TableName, Fields.File_name, 
                                    DbType.String, System.Convert.ToBoolean(GARRERIAMainBase.GARRERIA_DebugFlag)));
            // Assigns a single field name, which replaces any earlier value; Upd_version stays
            // registered above but is named here as excluded.
            this.ExcludedFieldList = Fields.Upd_version;
        }

        /// <summary>
        /// Builds a filtered SELECT for this table and reloads its rows into the DataSet.
        /// </summary>
        public override void LoadData()
        {
            string sql = Datasources.SystemDb.hrm_Job_Tran_File_Attach_SELECT + this.TableName + StringConstant.WhereDefault;
            // The value is embedded as text after EscapeValue doubles its quotes; for example, a
            // value a'b enters the SQL as a''b.
            if (!string.IsNullOrEmpty(this.job_tran_id))
                sql = sql + Datasources.SystemDb.hrm_Job_Tran_File_Attach_WHEREBYJOBTRAN + EscapeValue(this.job_tran_id) + StringConstant.ParamQuery;

            if (!string.IsNullOrEmpty(this.Pr_key_reference))
                sql = sql + Datasources.SystemDb.hrm_Job_Tran_File_Attach_WHEREBYPRKEYREF + EscapeValue(this.Pr_key_reference) + StringConstant.ParamQuery;

            // Extra caller-supplied condition, appended as given and after the job and reference
            // filters.
            if (this.Condittion.Length > 0)
            {
                sql = sql + StringConstant.SqlConditionParameter + this.Condittion;
            }

            // Clears existing rows first, because LoadDataSet fills into the same named table and
            // would otherwise add to the old rows.
            if (this.DataSet.Tables[this.TableName] != null)
            {
                this.DataSet.Tables[this.TableName].Clear();
            }

            // Default ordering is appended only when both filters are empty, so a filtered load
            // keeps whatever order the database returns.
            if (string.IsNullOrEmpty(this.job_tran_id))
            {
                if (string.IsNullOrEmpty(this.Pr_key_reference))
                    sql = sql + StringConstant.OrderByDefault;
            }


            // Unlike the other loaders, this one does not reassign DataTable or call LoadOtherDm
            // afterwards.
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql),
                this.DataSet, this.TableName);
        }

        /// <summary>
        /// Uses the table-specific EMPTY clause in place of the default WHERE, then binds DataTable
        /// and runs LoadOtherDm, in the same way as the ID and key loaders.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sql = Datasources.SystemDb.hrm_Job_Tran_File_Attach_SELECT + this.TableName + Datasources.SystemDb.hrm_Job_Tran_File_Attach_EMPTY;

            if (this.DataSet.Tables[this.TableName] != null)
            {
                this.DataSet.Tables[this.TableName].Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql),
                this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }

        /// <summary>
        /// Applies the base row creation, then marks the row ACTIVE; EndEdit commits the status so
        /// the row leaves the edit state with that value set.
        /// </summary>
        public override System.Data.DataRow AddNew()
        {
            System.Data.DataRow newrow = base.AddNew();
            newrow[Fields.Sys_status] = Convert.ToInt32(EnumDBSTATUS.ACTIVE);
            newrow.EndEdit();
            return newrow;
        }

        /// <summary>
        /// Looks up rows by the primary identifier, combining TableNameOrig and IdField with the
        /// escaped id; a null id becomes an empty string through EscapeValue.
        /// </summary>
        public override void  LoadDataByID(object idvalue)
        {
            string sql = StringConstant.TableKey + this.TableNameOrig 
                            + StringConstant.FieldKey + this.IdField 
                            + Datasources.SystemDb.hrm_Job_Tran_File_Attach_WHEREBYID 
                            + EscapeValue(idvalue) 
                            + StringConstant.ParamQuery;

            // Clears through DataTable, which is null until some loader has assigned it; on the
            // first call, clearing is skipped.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            System.Data.Common.DbCommand dbcmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(dbcmd,
               this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }
        
        /// <summary>
        /// Loads rows whose foreign key matches fr_key, then rebinds DataTable and reloads related
        /// data through LoadOtherDm.
        /// </summary>
        public override void  LoadDataByFrkey(object fr_key)
        {
            string sql = StringConstant.TableKey + this.TableNameOrig 
                            + Datasources.SystemDb.hrm_Job_Tran_File_Attach_WHEREBYFRKEY 
                            + EscapeValue(fr_key) 
                            + StringConstant.ParamQuery;

            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            System.Data.Common.DbCommand dbcmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(dbcmd,
               this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }

        /// <summary>
        /// Same flow as LoadDataByFrkey, but it matches on the reference key clause instead of the
        /// foreign key.
        /// </summary>
        public void LoadDataByFrkeyReference(object fr_key_reference)
        {
            string sql = StringConstant.TableKey + this.TableNameOrig
                            + Datasources.SystemDb.hrm_Job_Tran_File_Attach_WHEREBYFRKEY_REF
                            + EscapeValue(fr_key_reference)
                            + StringConstant.ParamQuery;

            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            System.Data.Common.DbCommand dbcmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(dbcmd,
               this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }

        /// <summary>
        /// Loads by a list of reference keys and/or a job transaction id, sending both as command
        /// parameters instead of embedding them as text.
        /// </summary>
        public void LoadByListFrKeyReference(string listprkey, string Job_Tran_Id)
        {
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }

            string sql = StringConstant.TableAlients1 + this.TableNameOrig
                            + StringConstant.TableAlients2 + this.TableNameOrig
                            + StringConstant.FieldParentKey;

            // Each WHERE-IN clause is appended only when its argument is non-empty; with both
            // empty, the query keeps just its base form plus the ordering.
            if (!String.IsNullOrEmpty(listprkey))
            {
                sql = sql + Datasources.SystemDb.hrm_Job_Tran_File_Attach_WHEREIN_PRKEY_REF + this.TableNameOrig + StringConstant.ParamInPrKeyReference;
            }

            if (!String.IsNullOrEmpty(Job_Tran_Id))
            {
                sql = sql + Datasources.SystemDb.hrm_Job_Tran_File_Attach_WHEREIN_JOBTRAN + this.TableNameOrig + StringConstant.ParamInJobTranId;
            }

            sql = sql + Datasources.SystemDb.hrm_Job_Tran_File_Attach_ORDERBY;


            System.Data.Common.DbCommand dbcmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            // Both parameters are always added, even when their clause was skipped, so the command
            // carries them whether or not the SQL uses them.
            GARRERIAMain.DbMain.AddInParameter(dbcmd, Fields.Pr_key_reference, DbType.AnsiString, listprkey);
            GARRERIAMain.DbMain.AddInParameter(dbcmd, Fields.Hr_job_tran_id, DbType.AnsiString, Job_Tran_Id);

            GARRERIAMain.DbMain.LoadDataSet(dbcmd,
               this.DataSet, this.TableName);
            // LoadOtherDm is not called here, so related data is not refreshed by this loader.
            this.DataTable = this.DataSet.Tables[this.TableName];
        }
        /// <summary>
        /// Looks up a single record whose Pr_key equals the GUID held in Pr_key_reference; the SQL
        /// comes entirely from the constant, with no table name added.
        /// </summary>
        public void LoadDataByPrKey()
        {
            string sql = Datasources.SystemDb.hrm_Job_Tran_File_Attach_WHEREBYPRKEY;

            System.Data.Common.DbCommand dbcmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            // Guid.Parse throws ArgumentNullException when Pr_key_reference is null and
            // FormatException when it is not GUID text; either exception is raised before any rows
            // are cleared.
            GARRERIAMain.DbMain.AddInParameter(dbcmd, Fields.Pr_key, DbType.Guid, Guid.Parse(Pr_key_reference));

            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbcmd,
               this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// Loads rows matching a transaction number, passed as a String parameter; the old rows are
        /// cleared only after the command has been built.
        /// </summary>
        public void LoadDataByTranNo(string TRAN_NO)
        {
            string sql = Datasources.SystemDb.hrm_Job_Tran_File_Attach_WHEREBYKEY_TRANNO;

            System.Data.Common.DbCommand dbcmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            GARRERIAMain.DbMain.AddInParameter(dbcmd, Fields.Tran_No, DbType.String, TRAN_NO);

            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbcmd,
               this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// Prepares a value for embedding inside a quoted SQL literal: null becomes an empty
        /// string, and each single quote is doubled, so it's becomes it''s.
        /// </summary>
        private static string EscapeValue(object value)
        {
            string valueText = value == null ? string.Empty : value.ToString();
            return valueText.Replace("'", "''");
        }
    }


}
