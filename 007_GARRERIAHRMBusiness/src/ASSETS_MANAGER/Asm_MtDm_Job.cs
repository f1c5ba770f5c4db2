/*
 * Describes a job table: its columns with their database types, and how its rows are read into the
 * DataSet it inherits from ObjectBase. The one-argument constructor builds the field list before
 * loading, while the others load first and may skip loading entirely. LoadData and LoadEmptyData
 * both start from GetSQLQueryFromTable, which filters on this.ID, and both refill the DataTable
 * named after TableName. Only LoadEmptyData goes on to pull the group, type and asset lookup
 * tables in through LoadOtherDm.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public class Asm_MtDm_Job : ObjectBase
    {
        #region Members
        public string Assets_no;
        public string Assets_Type;
        #endregion
        #region Constructor
        /// <summary>
        /// LoadData does not call LoadOtherDm, so this overload fetches no lookup tables.
        /// </summary>
        public Asm_MtDm_Job(GARRERIAMain ftsmain)
            :
            base(ftsmain, NameTable.Asm_MtDm_Job)
        {
            this.IsCheckId = true;
            LoadFields();
            LoadData();
        }

        public Asm_MtDm_Job(GARRERIAMain ftsmain, bool isEmpty)
            :
            base(ftsmain, NameTable.Asm_MtDm_Job)
        {
            this.IsCheckId = true;
            // In this overload the records are loaded before the field list exists, and only when
            // isEmpty is false. When isEmpty is true, no data is loaded at all.
            if (!isEmpty)
                LoadData();
            LoadFields();
        }

        /// <summary>
        /// NoDanhmuc goes to the base constructor and is read back by LoadOtherDm to decide whether
        /// lookup tables are fetched.
        /// </summary>
        public Asm_MtDm_Job(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
            :
            base(ftsmain, NameTable.Asm_MtDm_Job, NoDanhmuc)
        {
            this.IsCheckId = true;
            if (!isEmpty)
                LoadData();
            LoadFields();
        }

        #endregion

        #region public method

        public override void LoadFields()
        {
            #region Khai bao cac field cua bang Asm_MtDm_Job
            this.FieldCollection = new List<FieldInfo>();

            // Job_id is the only column registered with true as the last argument.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.Job_id, DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.Job_name, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.Book_id, DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.Job_start, DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.Job_end, DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.Job_duration, DbType.Double, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.Job_repeat, DbType.Int16, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.Job_starttime, DbType.Int16, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.Job_repeat_hour, DbType.Int16, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.Job_repeat_munite, DbType.Int16, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.Job_priority, DbType.Int16, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.Type_id, DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.Job_remark, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.Group_id, DbType.Int32, false));
            #endregion
            // Assigned rather than appended, so only the Job_id name is held after this call.
            this.ExcludedFieldList = FieldName.Job_id;
        }

        public override void LoadOtherDm()
        {
            // When NoDanhmuc is set nothing is loaded. Otherwise each of the three tables is
            // tested on its own with DataSet.Tables.IndexOf against NDucCommon.NO_INDEX_OF. When
            // that test passes, the table is fetched with all columns ("*") into a DataSet table
            // of the same name.
            if (!this.NoDanhmuc)
            {
                if (this.DataSet.Tables.IndexOf(NameTable.Asm_MtDm_Job_Group) < NDucCommon.NO_INDEX_OF)
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, NameTable.Asm_MtDm_Job_Group, NameTable.Asm_MtDm_Job_Group, "*");
                if (this.DataSet.Tables.IndexOf(NameTable.Asm_MtDm_Job_Type) < NDucCommon.NO_INDEX_OF)
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, NameTable.Asm_MtDm_Job_Type, NameTable.Asm_MtDm_Job_Type, "*");
                if (this.DataSet.Tables.IndexOf(NameTable.Asm_MtDm_Assets) < NDucCommon.NO_INDEX_OF)
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, NameTable.Asm_MtDm_Assets, NameTable.Asm_MtDm_Assets, "*");
            }
        }

        private string GetSQLQueryFromTable()
        {
            // The ID is quoted as text, so an ID of 42 gives the filter Job_id='42'. That filter
            // is passed together with this table's name and the job-type table's name.
            return GARRERIAMain.TableManager.GetSQLForObject(this.TableName, NameTable.Asm_MtDm_Job_Type, "Job_id='" + this.ID.ToString() + "'");
        }

        public override void LoadEmptyData()
        {
            // The extra condition 7=6 is never true, so the command returns the column layout with
            // no rows.
            string SQLQuery = GARRERIAMain.TableManager.LoadLocalizedTableDefinition(NameCommon.SqlCommand, this.GetSQLQueryFromTable(), "7=6");
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(SQLQuery);
            // Clearing first keeps the reload from stacking new rows on rows left by an earlier
            // load into the same DataSet table.
            if (this.DataTable != null)
                this.DataTable.Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            LoadOtherDm();
        }

        public override void LoadData()
        {
            string SQLQuery = GARRERIAMain.TableManager.GetSQLForObject(NameCommon.SqlCommand, this.GetSQLQueryFromTable());
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(SQLQuery);
            if (this.DataTable != null)
                this.DataTable.Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // AcceptChanges marks every loaded row Unchanged, so later edits are the only pending
            // changes.
            this.DataTable.AcceptChanges();
        }
        #endregion
    }
}
