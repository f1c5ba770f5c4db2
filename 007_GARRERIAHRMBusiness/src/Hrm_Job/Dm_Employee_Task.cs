/*
 * Loads employee task rows together with fields from their job, that job's parent, an active job
 * mapping, the job's plan type and the assigned employee, and builds the task table's column
 * metadata for the ObjectBase base class. The normal constructor runs LoadData and then
 * LoadFields; with isempty true only LoadFields runs. LoadEmptyData and LoadDataByID both fill the
 * table stored under TableName and then call LoadOtherDm. LoadOtherDm adds the Job, Job_Parent,
 * Employee, Job_Mapping and Job_Plan_Type lookup tables to the DataSet when they are missing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness;
using GARRERIA.ShareBusiness;

namespace GARRERIA.HRMBusiness.Hrm_Job
{
    public class Dm_Employee_Task : ObjectBase
    {
        #region Khoi tao
        public Dm_Employee_Task(GARRERIAMain garreRiaMain)
            : base(garreRiaMain, "Dm_Employee_Task")
        {
            LoadData();
            LoadFields();
        }

        public Dm_Employee_Task(GARRERIAMain garreRiaMain, bool isempty)
            : base(garreRiaMain, "Dm_Employee_Task")
        {
            if (!isempty)
            {
                LoadData();
            }

            LoadFields();
        }
        #endregion

        #region overriding

        public override void LoadFields()
        {
            // A new list is created on each call, so calling LoadFields again replaces the
            // metadata instead of appending to it.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ID", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PARENT_ID", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NAME", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE_YN", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USED_YN", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OPERATOR_ID", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OPERATOR_DTM", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CODE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ETC1", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ETC2", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CUSTOM1", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CUSTOM2", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CUSTOM3", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CUSTOM4", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CUSTOM5", DbType.Decimal, true));

            // Of these names, JOB_FULLPATH, JOB_CAPACITY and JOB_COMMENT are aliases produced by
            // the join in LoadData, not entries of FieldCollection.
            ExcludedFieldList = ("MODE_OFF,JOB_FULLPATH,JOB_CAPACITY,JOB_COMMENT,EMPLOYEE_PHONE");
        }

        public override void LoadOtherDm()
        {
            // Each lookup is loaded only when no table of that name exists yet, so repeated calls
            // add nothing twice. Job, Job_Parent and Employee come from TableManager, while
            // Job_Mapping and Job_Plan_Type are built by static methods of their own classes and
            // then added directly.
            if (DataSet.Tables.IndexOf("Job") == -1)
            {
                var jobInfo = GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, "Job");
            }

            if (DataSet.Tables.IndexOf("Job_Parent") == -1)
            {
                var jobParents = GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, "Job_Parent");
            }

            if (DataSet.Tables.IndexOf("Employee") == -1)
            {
                var employee = GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, "Employee");
            }

            if (DataSet.Tables.IndexOf("Job_Mapping") == -1)
            {
                DataSet.Tables.Add(Job_Mapping.JOB_MAPPING(this.GARRERIAMain));
            }

            if (DataSet.Tables.IndexOf("Job_Plan_Type") == -1)
            {
                DataSet.Tables.Add(Job_Plan_Type.JOB_PLAN_TYPE(this.GARRERIAMain));
            }

        }

        public override void LoadData()
        {
            // The inner derived table joins each task to its Job, Job_Parent, Job_Mapping and
            // Job_Plan_Type, and adds a constant mode of 'Day' plus a TIMEIN column. TIMEIN holds
            // a fixed text when its source is null and the trimmed value otherwise. ACTIVE_YN =
            // '1' sits in the join condition rather than in WHERE, so a task whose job has no
            // active mapping keeps its row with null mapping columns. A job with two active
            // mappings gives two rows for the same task.
            string sql = @"SELECT ET.*,
                            E.ID as EMPLOYEE_ID , E.NAME as EMPLOYEE_NAME , E.CUSTOM2 as EMPLOYEE_CODE,
                            E.ETC1 as EMPLOYEE_ROLE_GROUP_NAME,
                            J.NAME as JOB_NAME,J.FULLPATH as JOB_FULLPATH,J.CAPACITY_QTY as JOB_CAPACITY,J.COMMENT as JOB_COMMENT " +
                            "FROM " +
                            @"(SELECT {0}.*,P.NAME as PARENT_NAME,M.TYPE as MAPPING_TYPE,M.JOB_TYPE as MAPPING_JOB_TYPE,J.PLAN_TYPE_ID as PLAN_TYPE_ID,J.CUSTOM5 as JOB_CUSTOM5,J.CUSTOM4 as JOB_CUSTOM4 ,PT.PERSONNEL_YN," +
                            "mode = 'Day'," +
                            "CASE " +
                                "WHEN {2} IS NULL THEN '{3}' " +
                                "ELSE LTRIM(RTRIM({2})) END AS TIMEIN " +
                        "FROM {0} LEFT JOIN Job J ON {0}.JOB_ID = J.ID" +
                        " LEFT JOIN Job_Parent P ON J.PARENT_ID = P.ID" +
                        " LEFT JOIN Job_Mapping M ON M.JOB_ID = J.ID AND M.ACTIVE_YN = '1' " +
                        " LEFT JOIN Job_Plan_Type PT ON J.PLAN_TYPE_ID = PT.ID" +
                        " WHERE 1=1 {1})";

            // The outer query names the derived table ET and left-joins Employee, so a task with
            // no matching employee keeps null employee name, code and role group columns.
            sql += @" ET LEFT JOIN Employee E ON ET.EMPLOYEE_ID = E.ID";

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // AcceptChanges marks every loaded row Unchanged, so the rows just read are not
            // reported as pending inserts.
            DataTable.AcceptChanges();
        }

        public override void LoadEmptyData()
        {
            // WHERE 1=2 never matches, so only the columns of TableNameOrig come back, without the
            // joined columns, and they are stored under TableName.
            string sql = string.Concat("SELECT ", TableNameOrig, ".* FROM ", TableNameOrig, " WHERE 1=2 ");

            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            LoadOtherDm();
        }

        public override void LoadDataByID(object idvalue)
        {
            // The id filter sits inside derived table E, so only the matching row is joined to Job
            // and Job_Parent; with IdField "ID" the inner text reads SELECT * FROM TableNameOrig
            // WHERE ID = @ID.
            string sql = string.Concat(@"SELECT E.*,J.NAME AS JOB_NAME,J.USED_YN,J.EFF_FROM_DT,J.EFF_TO_DT,J.AUTO_CODE,J.MODE,P.NAME JOB_PARENT_NAME" +
                @" FROM (SELECT * FROM ", TableNameOrig, @" WHERE ", IdField, @" = @", IdField, @") E" +
                @" LEFT JOIN Job J ON(E.JOB_ID = J.ID)" +
                @" LEFT JOIN Job_Parent P ON(J.PARENT_ID = P.ID)"
                );

            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // idvalue is bound as a parameter named after IdField, typed by IdFieldType, instead
            // of being written into the SQL text.
            GARRERIAMain.DbMain.AddInParameter(cmd, IdField, IdFieldType, idvalue);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            LoadOtherDm();
        }

        #endregion
    }
}
