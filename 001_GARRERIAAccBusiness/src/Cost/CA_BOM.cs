/*
 * Keeps bill-of-materials rows that tie a job to an item with a quantity and a valid date, and
 * shows job and item names through joins on DM_JOB and DM_ITEM. LoadData reads every row when
 * JobID is empty, or only that job's rows when it is set. SetJobID sets JobID and then reloads.
 * CheckBusinessRules rejects rows that have no job or item ID. CopyData works only on the
 * in-memory table: it copies a job's latest-dated rows onto a later date.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;

namespace GARRERIA.AccBusiness.Cost
{
    public class CA_BOM : ObjectBase
    {
        /// <summary>
        /// Empty means LoadData reads rows for all jobs.
        /// </summary>
        private string mJobID = string.Empty;

        #region Constructors
        public CA_BOM(GARRERIAMain ftsmain) : base(ftsmain, "CA_BOM")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// When isempty is true no query runs here; only the field list is built.
        /// </summary>
        public CA_BOM(GARRERIAMain ftsmain, bool isempty): base(ftsmain, "CA_BOM")
        {
            if(!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Wraps a DataSet that is passed in, so no query runs.
        /// </summary>
        public CA_BOM(GARRERIAMain ftsmain, DataSet ds): base(ftsmain, ds, "CA_BOM")
        {
            LoadFields();
        }
        #endregion

        #region Properties
        public string JobID
        {
            get
            {
                return mJobID;
            }
            set
            {
                mJobID = value;
            }
        }
        #endregion

        #region Methods
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VALID_DATE", DbType.Date, false));
            // JOB_NAME and ITEM_NAME come from the LEFT JOINs in the select, not from CA_BOM
            // columns.
            ExcludedFieldList = "JOB_NAME,ITEM_NAME";
        }

        public override void LoadOtherDm()
        {
            // Each lookup table is loaded once per DataSet; RefreshDm reloads both tables even
            // when they are already present.
            if (DataSet.Tables.IndexOf("DM_JOB") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_JOB", "JOB_ID,JOB_NAME", "ACTIVE=1");
            }

            if (DataSet.Tables.IndexOf("DM_ITEM") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME", "ACTIVE=1");
            }
        }

        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_JOB", "JOB_ID,JOB_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME", "ACTIVE=1");
        }

        public override void SetRole()
        {
            GARRERIAFunction = GARRERIAFunctionCollection.CA_BOM;
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // count grows only for rows that are not deleted, so the reported index is the row's
            // position among live rows. For example, if row 0 is deleted and row 1 has a blank
            // JOB_ID, the index is 0.
            int count = 0;
            foreach (DataRow dr in DataTable.Rows)
            {
                // Reading a field of a deleted DataRow throws, so deleted rows must be skipped
                // first.
                if (dr.RowState != DataRowState.Deleted)
                {
                    //kiem tra ma job hop le hay khong
                    if (dr["JOB_ID"].ToString().Trim() == string.Empty)
                    {
                        // DBNull gives an empty string, and Trim reduces spaces to empty, so null,
                        // empty and whitespace-only IDs all fail.
                        throw new GARRERIAException(null, "MSG_INVALID_JOB_ID", TableName, "JOB_ID", count);
                    }

                    //Kiem tra ma may hop le hay khong
                    if (dr["ITEM_ID"].ToString().Trim() == string.Empty)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_ITEM_ID", TableName, "ITEM_ID", count);
                    }

                    count++;
                }
            }
        }

        /// <summary>
        /// JobID must be set before LoadData, because LoadData reads it to pick the query.
        /// </summary>
        public void SetJobID(string jobid)
        {
            JobID = jobid;
            LoadData();
        }
        public override void LoadData()
        {
            string sql;
            if(JobID != string.Empty)
            {
                // The job ID is bound as a parameter, and rows come newest valid date first.
                sql = "select CA_BOM.*,DM_JOB.JOB_NAME,DM_ITEM.ITEM_NAME from CA_BOM LEFT JOIN DM_JOB ON CA_BOM.JOB_ID=DM_JOB.JOB_ID LEFT JOIN DM_ITEM ON CA_BOM.ITEM_ID=DM_ITEM.ITEM_ID WHERE CA_BOM.JOB_ID=" + GARRERIAMain.BuildParameterName("JOB_ID") + " ORDER BY VALID_DATE DESC";
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "JOB_ID", DbType.String, JobID);
                LoadDataByCommand(cmd);
                LoadOtherDm();
            }
            else
            {
                sql = "select CA_BOM.*,DM_JOB.JOB_NAME,DM_ITEM.ITEM_NAME from CA_BOM LEFT JOIN DM_JOB ON CA_BOM.JOB_ID=DM_JOB.JOB_ID LEFT JOIN DM_ITEM ON CA_BOM.ITEM_ID=DM_ITEM.ITEM_ID ORDER BY VALID_DATE DESC";
                LoadDataByCommand(GARRERIAMain.DbMain.GetSqlStringCommand(sql));
                LoadOtherDm();
            }
        }

        public override void LoadEmptyData()
        {
            // WHERE 1=0 returns no rows but gives the table the column layout of the joined
            // select.
            string sql = "select CA_BOM.*,DM_JOB.JOB_NAME,DM_ITEM.ITEM_NAME from CA_BOM LEFT JOIN DM_JOB ON CA_BOM.JOB_ID=DM_JOB.JOB_ID LEFT JOIN DM_ITEM ON CA_BOM.ITEM_ID=DM_ITEM.ITEM_ID WHERE 1=0";
            LoadDataByCommand(GARRERIAMain.DbMain.GetSqlStringCommand(sql));
            LoadOtherDm();
        }

        public void CopyData(string jobid, DateTime newdate)
        {
            // Tìm những record có ngày effective lớn nhất như thế nào?
            DataView view = new DataView(DataTable, "JOB_ID='" + jobid + "'", "Valid_date desc", DataViewRowState.CurrentRows);

            if (view.Count > 0)
            {
                // The view is sorted by date descending, so view[0] holds the job's latest
                // VALID_DATE.
                DateTime lastDate = (DateTime)view[0]["VALID_DATE"];

                // Rows are copied only when newdate is strictly later. If the latest date is D, a
                // newdate equal to or before D adds nothing, and a job with no rows also adds
                // nothing.
                if (DateTime.Compare(newdate, lastDate) > 0)
                {
                    // This narrows the view to the rows dated exactly lastDate, the set that will
                    // be copied.
                    view = new DataView(DataTable, "JOB_ID='" + jobid + "' and VALID_DATE=" + Functions.ParseDateFilter(lastDate), "Valid_date desc", DataViewRowState.CurrentRows);
                    foreach (DataRowView dr in view)
                    {
                        DataRow drnew = AddNew();
                        // The copy takes every column value, names included. PR_KEY and VALID_DATE
                        // are then overwritten so the new row has its own key and the new date.
                        drnew.ItemArray = (object[])dr.Row.ItemArray.Clone();
                        drnew["PR_KEY"] = Guid.NewGuid();
                        drnew["VALID_DATE"] = newdate;
                    }
                }
            }
        }
        #endregion
    }
}
