/*
 * Loads rows of the Dm_Employee_Group_Project table, each tied to a job through JOB_ID, into the
 * DataSet held by the ObjectBase base class, and builds the column metadata that base class works
 * with. The normal constructor runs LoadData first. LoadData joins in each job's CAPACITY_QTY and
 * then calls LoadOtherDm to add the Job lookup table. LoadFields runs after that. LoadEmptyData
 * returns the same table's columns with no rows, and it also makes sure the Job lookup is present.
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
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace GARRERIA.HRMBusiness.Hrm_Job
{
    public class Dm_Employee_Group_Project : ObjectBase
    {
        #region Khởi tạo
        public Dm_Employee_Group_Project(GARRERIAMain ftsmain) : base(ftsmain, "Dm_Employee_Group_Project")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// With isempty true no query runs here and only the field metadata is built, which leaves
        /// loading to a later call of LoadData or LoadEmptyData.
        /// </summary>
        public Dm_Employee_Group_Project(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Dm_Employee_Group_Project")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        #endregion

        #region Overrride

        public override void LoadFields()
        {
            // A new list is created on each call, so calling LoadFields again replaces the
            // metadata instead of appending duplicate entries.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ID", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_ID", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORDER_ID", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE_YN", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OPERATOR_ID", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OPERATOR_DTM", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CUSTOM1", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CUSTOM2", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CUSTOM3", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CUSTOM4", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CUSTOM5", DbType.Decimal, true));

            // The two operator columns stay in FieldCollection but are named here, as a
            // comma-separated string, as excluded.
            ExcludedFieldList = "OPERATOR_DTM,OPERATOR_ID";

        }


        public override void LoadOtherDm()
        {
            // The IndexOf check skips the load when a Job table is already in the DataSet, so
            // repeated calls never add it twice.
            if (DataSet.Tables.IndexOf("Job") == -1)
            {
                var jobInfo = GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, "Job");
            }
        }

        public override void LoadEmptyData()
        {
            // WHERE 1=0 never matches, so only the column layout comes back and the table under
            // TableName holds no rows.
            string sql = string.Concat("SELECT *",
                " FROM ", TableName, " WHERE 1=0");

            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            LoadOtherDm();
        }

        public override void LoadData()
        {
            // The LEFT JOIN keeps group rows whose JOB_ID has no matching Job, and for those rows
            // CAPACITY_QTY is null; WHERE 1=1 filters nothing.
            string sql = string.Concat("SELECT JP.*,J.CAPACITY_QTY" +
                " FROM ", TableName, " JP LEFT JOIN Job J ON J.ID = JP.JOB_ID", " WHERE 1=1");

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            // Rows from an earlier load are cleared before the table is filled again.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            LoadOtherDm();
        }

        #endregion
    }
}
