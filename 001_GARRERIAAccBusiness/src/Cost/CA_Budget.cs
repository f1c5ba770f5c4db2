/*
 * Keeps cost budget rows, each keyed by job and expense, for one reporting period, and fills them
 * from a joined query against CA_BUDGET, DM_JOB and DM_EXPENSE. The constructors build the column
 * shape, either from an empty query or from a supplied DataSet, and the lookup methods load
 * account, job, expense and organization tables into the same DataSet. LoadData, CopyData,
 * CopyPeriodData and AddNew all read DataPeriod's dates, so it must be assigned first. JobID is
 * both a query parameter and the job written onto new and copied rows. When the period's start
 * equals its end, loading is narrowed to that job and actual debit-minus-credit ledger totals are
 * filled in.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using GARRERIA.ShareBusiness;

namespace GARRERIA.AccBusiness.Cost
{
    public class CA_Budget : ObjectBase
    {
        public ReportPeriod DataPeriod
        {
            get { return mDataPeriod; }
            set { mDataPeriod = value; }
        }
    
        /// <summary>
        /// Period whose DayStart and DayEnd must match a budget row exactly for it to load; it is
        /// also stamped onto new and copied rows.
        /// </summary>
        private ReportPeriod mDataPeriod;
        /// <summary>
        /// Starts empty; AddNew rejects an empty job only when the period is a single day.
        /// </summary>
        private string mJobID = string.Empty;
        /// <summary>
        /// LoadEmptyData runs before LoadFields so the DataTable already has the query's columns,
        /// but no rows, when the field list is built.
        /// </summary>
        public CA_Budget(GARRERIAMain ftsmain)
            : base(ftsmain, "CA_Budget")
        {
            LoadEmptyData();
            LoadFields();
        }
        /// <summary>
        /// The rows already in ds are used as they are, so only the field list is built here.
        /// </summary>
        public CA_Budget(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "CA_Budget")
        {
            LoadFields();
        }
        public string JobID
        {
            get { return mJobID; }
            set
            {
                mJobID = value;
            }

        }
        /// <summary>
        /// Lists the CA_BUDGET columns with their database types; PR_KEY is the only one passed
        /// true as the fourth argument.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", System.Data.DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACCOUNT_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_NAME", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_NAME", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY", System.Data.DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT", System.Data.DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_EXTRA", System.Data.DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORIGINAL_AMOUNT", System.Data.DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORIGINAL_AMOUNT_EXTRA", System.Data.DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTUAL", System.Data.DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTUAL_EXTRA", System.Data.DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY_START", System.Data.DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY_END", System.Data.DbType.Date, false));


            // These four columns are not CA_BUDGET columns: the names come from the joins, and the
            // actuals are computed placeholders in the select.
            ExcludedFieldList="JOB_NAME,EXPENSE_NAME,ACTUAL,ACTUAL_EXTRA";
            
        }
        /// <summary>
        /// Each lookup table is loaded only if the DataSet lacks it, so repeated calls keep what is
        /// there; accounts are limited to active rows with IS_PARENT=0.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("DM_ACCOUNT") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME,IS_PARENT", "ACTIVE=1 AND IS_PARENT=0");
            }
            if (DataSet.Tables.IndexOf("DM_JOB") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_JOB", "JOB_ID,JOB_NAME", "ACTIVE=1");
            }
             if (DataSet.Tables.IndexOf("DM_EXPENSE") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_EXPENSE", "EXPENSE_ID,EXPENSE_NAME", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1");
            }
        }

        /// <summary>
        /// Reloads all four lookup tables every time, using the same columns and filters as
        /// LoadOtherDm.
        /// </summary>
        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME,IS_PARENT", "ACTIVE=1 AND IS_PARENT=0");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_JOB", "JOB_ID,JOB_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_EXPENSE", "EXPENSE_ID,EXPENSE_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1");

        }

        public override void SetRole()
        {
            GARRERIAFunction = GARRERIAFunctionCollection.CA_BUDGET;
           
        }
        public override void LoadEmptyData()
        {
            string strSql;

            // "where 1=0" returns no rows but the same columns as LoadData; AMOUNT*0 gives ACTUAL
            // and ACTUAL_EXTRA the same numeric type as AMOUNT.
            strSql = "select CA_BUDGET.*,DM_JOB.JOB_NAME,DM_EXPENSE.EXPENSE_NAME,CA_BUDGET.AMOUNT*0 AS ACTUAL,CA_BUDGET.AMOUNT*0 AS ACTUAL_EXTRA "
                        + " FROM CA_BUDGET "
                        + " LEFT JOIN DM_JOB ON CA_BUDGET.JOB_ID=DM_JOB.JOB_ID"
                        + " LEFT JOIN DM_EXPENSE ON CA_BUDGET.EXPENSE_ID=DM_EXPENSE.EXPENSE_ID"
                        + " where 1=0";

            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            LoadDataByCommand(cmd);

        }
        public override void LoadData()
        { 
            string strSql;

            // Both dates are put into the SQL text through Functions.ParseDate and compared with
            // equality, so a budget saved for a wider or shifted range is not loaded.
            strSql = "select CA_BUDGET.*,DM_JOB.JOB_NAME,DM_EXPENSE.EXPENSE_NAME,CA_BUDGET.AMOUNT*0 AS ACTUAL,CA_BUDGET.AMOUNT*0 AS ACTUAL_EXTRA "
                         + " FROM CA_BUDGET "
                        + " LEFT JOIN DM_JOB ON CA_BUDGET.JOB_ID=DM_JOB.JOB_ID"
                        + " LEFT JOIN DM_EXPENSE ON CA_BUDGET.EXPENSE_ID=DM_EXPENSE.EXPENSE_ID "
                        + " WHERE DAY_START = " + Functions.ParseDate(this.DataPeriod.DayStart) + " AND DAY_END = " + Functions.ParseDate(this.DataPeriod.DayEnd);
            // A single-day period adds the job filter, e.g. start and end both on the same day
            // loads only mJobID's rows, while a month-long range loads every job's rows.
            if (DateTime.Compare(this.DataPeriod.DayStart, this.DataPeriod.DayEnd) == 0)
            {
                strSql += " AND CA_BUDGET.JOB_ID=@JOB_ID";
            }
            strSql += " ORDER BY CA_BUDGET.JOB_ID,CA_BUDGET.EXPENSE_ID";
            
            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            // The parameter is added in both cases; when the job filter was not appended, it is
            // simply not referenced by the SQL.
            AddParameter(cmd, "@JOB_ID", mJobID);
            LoadDataByCommand(cmd);
            // Actuals are computed only in the single-day case, after the budget rows are in the
            // DataTable, because LoadActual matches against those rows.
            if (DateTime.Compare( this.DataPeriod.DayStart , this.DataPeriod.DayEnd)==0)
            {
                LoadActual();
                
            }


        }
        /// <summary>
        /// Replaces the current rows with copies of job_id's budget for the current period,
        /// reassigned to mJobID; DM_JOB must already be in the DataSet for the name lookup.
        /// </summary>
        public void CopyData(string job_id)
        {
            string strSql;

            strSql = "select CA_BUDGET.*,DM_JOB.JOB_NAME,DM_EXPENSE.EXPENSE_NAME,CA_BUDGET.AMOUNT*0 AS ACTUAL,CA_BUDGET.AMOUNT*0 AS ACTUAL_EXTRA "
                         + " FROM CA_BUDGET "
                        + " LEFT JOIN DM_JOB ON CA_BUDGET.JOB_ID=DM_JOB.JOB_ID"
                        + " LEFT JOIN DM_EXPENSE ON CA_BUDGET.EXPENSE_ID=DM_EXPENSE.EXPENSE_ID "
                        + " WHERE CA_BUDGET.JOB_ID=@JOB_ID AND DAY_START = " + Functions.ParseDate(this.DataPeriod.DayStart) + " AND DAY_END = " + Functions.ParseDate(this.DataPeriod.DayEnd);
            strSql += " ORDER BY CA_BUDGET.JOB_ID,CA_BUDGET.EXPENSE_ID";
            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            AddParameter(cmd, "@JOB_ID", job_id);

            // The source rows go to a separate table so that DeleteAll can clear the current rows
            // before the copies are added.
            DataTable dtTemp = GARRERIAMain.DbMain.LoadDataTable(cmd, "CA_BUDGET");
            DeleteAll();
            foreach (DataRow dr in dtTemp.Rows)
            {
                DataRow newRow = this.DataTable.NewRow();
                // The select matches LoadData's, so the cloned values line up column by column
                // with this DataTable.
                newRow.ItemArray = (object[])dr.ItemArray.Clone();
                // A fresh key keeps each copy from sharing PR_KEY with its source row.
                newRow["PR_KEY"] = Guid.NewGuid();
                newRow["JOB_ID"] = mJobID;
                newRow["JOB_NAME"] = GARRERIAMain.TableManager.GetRowValue(this.DataSet.Tables["DM_JOB"], "DM_JOB", mJobID);
                newRow.EndEdit();
                this.DataTable.Rows.Add(newRow);

            }
            dtTemp.Clear();
        }

        /// <summary>
        /// Replaces the current rows with every job's budget from lastperiod; only the key and the
        /// two dates change, so job, expense, organization and amounts carry over.
        /// </summary>
        public void CopyPeriodData(ReportPeriod lastperiod)
        {
            string strSql;

            strSql = "select CA_BUDGET.*,DM_JOB.JOB_NAME,DM_EXPENSE.EXPENSE_NAME,CA_BUDGET.AMOUNT*0 AS ACTUAL,CA_BUDGET.AMOUNT*0 AS ACTUAL_EXTRA "
                         + " FROM CA_BUDGET "
                        + " LEFT JOIN DM_JOB ON CA_BUDGET.JOB_ID=DM_JOB.JOB_ID"
                        + " LEFT JOIN DM_EXPENSE ON CA_BUDGET.EXPENSE_ID=DM_EXPENSE.EXPENSE_ID "
                        + " WHERE "
                        + " DAY_START = " + Functions.ParseDate(lastperiod.DayStart) + " AND DAY_END = " + Functions.ParseDate(lastperiod.DayEnd);
            strSql += " ORDER BY CA_BUDGET.JOB_ID,CA_BUDGET.EXPENSE_ID";
            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);

            DataTable dtTemp = GARRERIAMain.DbMain.LoadDataTable(cmd, "CA_BUDGET");
            DeleteAll();
            foreach (DataRow dr in dtTemp.Rows)
            {
                DataRow newRow = this.DataTable.NewRow();
                newRow.ItemArray = (object[])dr.ItemArray.Clone();
                newRow["PR_KEY"] = Guid.NewGuid();

                newRow["DAY_START"] = this.DataPeriod.DayStart;
                newRow["DAY_END"] = this.DataPeriod.DayEnd;

                newRow.EndEdit();
                this.DataTable.Rows.Add(newRow);

            }
            dtTemp.Clear();
        }

        /// <summary>
        /// Allowed when a job is set or the period spans more than one day; a single-day period
        /// with an empty job throws MSG_INVALID_JOB_ID.
        /// </summary>
        public override DataRow AddNew()
        {
            if (mJobID != string.Empty || DateTime.Compare(this.DataPeriod.DayStart, this.DataPeriod.DayEnd) != 0)
            {
                DataRow result = base.AddNew();
                if (mDataPeriod != null)
                {
                    result["day_start"] = this.DataPeriod.DayStart;
                    result["day_end"] = this.DataPeriod.DayEnd;
                }
                result["JOB_ID"] = mJobID;
                // The organization always comes from the signed-in user, not from DataPeriod or
                // the job.
                result["ORGANIZATION_ID"] = this.GARRERIAMain.UserInfo.OrganizationID;
                result.EndEdit();
                return result;
            }
            else
            {
                throw new GARRERIAException("MSG_INVALID_JOB_ID");
            }

        }
        /// <summary>
        /// Fills ACTUAL as debit totals minus credit totals from ledger_total_view for JobID,
        /// grouped by account, job and expense; the ledger queries carry no date filter.
        /// </summary>
        private void LoadActual()
        {
            string strSql;

            strSql = "select ACCOUNT_ID,JOB_ID,EXPENSE_ID,SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA "
                    + " FROM ledger_total_view "
                    + "  WHERE DEBIT_CREDIT='DEB' AND ledger_total_view.JOB_ID=@JOB_ID AND ACCOUNT_ID IS NOT NULL AND EXPENSE_ID IS NOT NULL GROUP BY ACCOUNT_ID,JOB_ID,EXPENSE_ID";
            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            AddParameter(cmd, "@JOB_ID", this.JobID);
            System.Data.DataTable dtDb = GARRERIAMain.DbMain.LoadDataTable(cmd, "ACTUAL");
            // The three-column key lets Rows.Find match a budget row by account, job and expense
            // in one lookup.
            dtDb.PrimaryKey = new DataColumn[] { dtDb.Columns["ACCOUNT_ID"], dtDb.Columns["JOB_ID"], dtDb.Columns["EXPENSE_ID"] };

            strSql = "select ACCOUNT_ID,JOB_ID,EXPENSE_ID,SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA "
                    + " FROM ledger_total_view "
                    + "  WHERE DEBIT_CREDIT='CRD' AND ledger_total_view.JOB_ID=@JOB_ID AND ACCOUNT_ID IS NOT NULL AND EXPENSE_ID IS NOT NULL GROUP BY ACCOUNT_ID,JOB_ID,EXPENSE_ID";
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            AddParameter(cmd, "@JOB_ID", this.JobID);
            System.Data.DataTable dtCrd = GARRERIAMain.DbMain.LoadDataTable(cmd, "ACTUAL");
            dtCrd.PrimaryKey = new DataColumn[] { dtCrd.Columns["ACCOUNT_ID"], dtCrd.Columns["JOB_ID"], dtCrd.Columns["EXPENSE_ID"] };
            foreach (DataRow newrow in DataTable.Rows)
            {
                if (IsValidRow(0))
                {
                    System.Data.DataRow actdr = dtDb.Rows.Find(new object[] { newrow["ACCOUNT_ID"], newrow["JOB_ID"], newrow["EXPENSE_ID"] });
                    if (actdr != null)
                    {

                        // The debit total replaces the zero placeholder; with no debit match the
                        // placeholder stays, so a credit-only match ends negative.
                        newrow["ACTUAL"] = actdr["AMOUNT"];
                        newrow["ACTUAL_EXTRA"] = actdr["AMOUNT_EXTRA"];
                        newrow.EndEdit();

                    }

                    actdr = dtCrd.Rows.Find(new object[] { newrow["ACCOUNT_ID"], newrow["JOB_ID"], newrow["EXPENSE_ID"] });
                    if (actdr != null)
                    {
                        // Example: debit 500 and credit 120 give ACTUAL 380; with only a credit of
                        // 120, the result is 0 - 120 = -120.
                        newrow["ACTUAL"] = (decimal)newrow["ACTUAL"] - (decimal)actdr["AMOUNT"];
                        newrow["ACTUAL_EXTRA"] = (decimal)newrow["ACTUAL_EXTRA"] - (decimal)actdr["AMOUNT_EXTRA"];
                        newrow.EndEdit();


                    }

                }

            }
            this.AcceptChanges();


        }

        /// <summary>
        /// Every parameter is typed as a string, and a null value is sent as DBNull.
        /// </summary>
        private static void AddParameter(System.Data.Common.DbCommand cmd, string name, object value)
        {
            System.Data.Common.DbParameter param = cmd.CreateParameter();
            param.ParameterName = name;
            param.DbType = DbType.String;
            param.Value = value ?? DBNull.Value;
            cmd.Parameters.Add(param);
        }

    }
}
