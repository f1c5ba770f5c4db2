/*
 * Builds the cost-accounting expense lines for one reporting period, allocates them, and posts the
 * results to the ledger. RefreshData runs one booked-ledger query per CA_ACCOUNT_CONFIG rule, sums
 * the rows into a temporary table and merges them into the CA_EXPENSE rows loaded for the period.
 * Execute splits each expense row into CA_EXPENSE_RESULT rows. A row may be copied whole or spread
 * over weights that Cost_Application returns, as its COST_APPLICATION settings choose.
 * CreateLedger turns those result rows into paired debit and credit entries. The period dates and
 * the organization filter are shared by every SQL statement. The catalog and configuration tables
 * added by LoadOtherDm must already be in the DataSet before the refresh, allocation or posting
 * methods run.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using System.Data.Common;
using System.Data;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.ShareBusiness.Acc;


namespace GARRERIA.AccBusiness.Cost
{
    /// <summary>
    /// Business object over CA_EXPENSE for one period. Its DataTable holds the expense lines, and
    /// the same DataSet holds the catalog tables that the allocation and posting steps look up by
    /// key. IS_COMPLETED on each line is set to 1 after a successful allocation and reset to 0 when
    /// a refresh changes an amount or quantity.
    /// </summary>
    public class CA_Expense : ObjectBase
    {
        #region Declare
        /// <summary>
        /// Account catalog wrapper, built over the shared DataSet at the end of LoadOtherDm.
        /// </summary>
        private Dm_Account dm_account;
        /// <summary>
        /// Inclusive start of the period. Together with mDayend, it bounds every ledger query and
        /// marks which stored CA_EXPENSE and CA_EXPENSE_RESULT rows belong to this period.
        /// </summary>
        private DateTime mDaystart;
        /// <summary>
        /// Inclusive end of the period. It is also the ledger date used when posting and when
        /// removing earlier allocation entries.
        /// </summary>
        private DateTime mDayend;
        /// <summary>
        /// CA_ACCOUNT_CONFIG rows. Each row is one rule: the account, the debit or credit side,
        /// optional contra, job, class and organization filters, and the COST_APPLICATION_ID that
        /// the aggregated lines are tagged with. RefreshData reloads the table from the database on
        /// every call.
        /// </summary>
        private DataTable mCAAccountConfig;
        /// <summary>
        /// Lưu trữ để phân bổ
        /// </summary>
        private Cost_Application mCost_Application;

        private const string TRANSFER_APPLICATION_ID = "00";
        /// <summary>
        /// The whole period object. It is kept so it can be passed to CA_Finished_Quantity and used
        /// for the ledger transaction date and number.
        /// </summary>
        private ReportPeriod mDataPeriod;

        #endregion

        #region Constructor
        /// <summary>
        /// " 1=1 " is a neutral WHERE term, so the string can always follow "and" in the SQL. The
        /// period constructor replaces it with GetOrganizationFilter. The DataSet constructor keeps
        /// it, so no organization restriction applies there.
        /// </summary>
        private string mOrganizationFilter = " 1=1 ";
        /// <summary>
        /// The order matters. The period must be set before LoadData, because LoadData filters on
        /// DayStart and DayEnd. IsOrganizationFilter is turned on before GetOrganizationFilter is
        /// read, and the filter is stored before LoadData appends it to its query.
        /// </summary>
        public CA_Expense(GARRERIAMain ftsmain, ReportPeriod period)
            : base(ftsmain, "CA_Expense")
        {

            SetDataPeriod(period);
            IsOrganizationFilter = true;
            mOrganizationFilter = GetOrganizationFilter();
            LoadData();
            LoadFields();
        }

        public DateTime DayStart
        {
            get { return mDaystart; }
        }
        public DateTime DayEnd
        {
            get { return mDayend; }
        }

        /// <summary>
        /// Only copies the dates and the period object. Rows already loaded are not reloaded, so a
        /// caller that changes the period must call LoadData again before refreshing or executing.
        /// </summary>
        public void SetDataPeriod(ReportPeriod period)
        {
            mDaystart = period.DayStart;
            mDayend = period.DayEnd;
            mDataPeriod = period;
        }

        /// <summary>
        /// Wraps an existing DataSet without loading data. The period stays at default DateTime
        /// values until SetDataPeriod is called, and mOrganizationFilter stays " 1=1 ".
        /// </summary>
        public CA_Expense(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "CA_Expense")
        {
            LoadFields();
        }

        /// <summary>
        /// Rebuilds the field list from scratch on each call. PR_KEY is the only field passed true
        /// as the last GetFieldInfo argument.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY_START", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY_END", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACCOUNT_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACCOUNT_ID_CONTRA", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_CLASS_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_CLASS_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_EXTRA", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COST_APPLICATION_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COST_APPLICATION_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_COMPLETED", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "APPLICATION_DATA", DbType.String,false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "APPLICATION_RESULT", DbType.String, false));
            // These five names are exactly the columns that LoadData's SELECT adds beyond
            // CA_EXPENSE.*: three joined names and two empty placeholders. They are not CA_EXPENSE
            // columns, so they stay out of the saved field set.
            ExcludedFieldList = "COST_APPLICATION_NAME,APPLICATION_DATA,APPLICATION_RESULT,EXPENSE_CLASS_NAME,JOB_NAME";
        }
        #endregion

        #region CA_Expense Table
        /// <summary>
        /// Each table is loaded only if it is missing, so repeated calls never duplicate a table or
        /// overwrite one that another object already put into the shared DataSet.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("DM_ACCOUNT") < 0)
            {
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_ACCOUNT", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("DM_DETAIL_ACCOUNT") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_DETAIL_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("DM_EXPENSE_CLASS") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_EXPENSE_CLASS", "EXPENSE_CLASS_ID,EXPENSE_CLASS_NAME", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("DM_EXPENSE") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_EXPENSE", "EXPENSE_ID,EXPENSE_NAME,EXPENSE_CLASS_ID", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("DM_JOB") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_JOB", "JOB_ID,JOB_NAME", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("CA_ACCOUNT_CONFIG") < 0)
            {
                // Loaded unfiltered. Every configuration row becomes a rule in RefreshData,
                // whatever its organization.
                GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM CA_ACCOUNT_CONFIG"), DataSet, "CA_ACCOUNT_CONFIG");
            }
            if (DataSet.Tables.IndexOf("COST_APPLICATION") < 0)
            {
                // Execute and CreateLedger call Rows.Find on this table with a single
                // COST_APPLICATION_ID string. DataRowCollection.Find throws unless the table
                // carries a one-column primary key.
                GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, "COST_APPLICATION");
            }
            if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1");
            }

            // These two fields are set only here, so RefreshData, which reads mCAAccountConfig's
            // table through the DataSet, needs LoadOtherDm to have run first.
            dm_account = new Dm_Account(GARRERIAMain, DataSet);
            mCAAccountConfig = DataSet.Tables["CA_ACCOUNT_CONFIG"];
        }
        /// <summary>
        /// Reloads four of the catalog tables without checking whether they exist. DM_ACCOUNT is
        /// reloaded through the localized loader with a column list, unlike the filter load in
        /// LoadOtherDm. The class, expense, job and configuration tables are left as they are;
        /// RefreshData reloads CA_ACCOUNT_CONFIG itself.
        /// </summary>
        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_DETAIL_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, "COST_APPLICATION");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1");
        }
        /// <summary>
        /// Loads only the lines whose DAY_START and DAY_END equal this period exactly. Lines stored
        /// for a different but overlapping range are not shown. The LEFT JOINs keep lines with an
        /// unknown application, class or job, and their name columns are then null.
        /// APPLICATION_DATA and APPLICATION_RESULT come back as empty-string columns.
        /// </summary>
        public override void LoadData()
        {
            string strSQL = "select CA_EXPENSE.* , COST_APPLICATION.COST_APPLICATION_NAME, '' as APPLICATION_DATA, '' as APPLICATION_RESULT,DM_EXPENSE_CLASS.EXPENSE_CLASS_NAME,DM_JOB.JOB_NAME FROM CA_EXPENSE LEFT JOIN COST_APPLICATION  " +
                " ON CA_EXPENSE.COST_APPLICATION_ID=COST_APPLICATION.COST_APPLICATION_ID " +
                " LEFT JOIN DM_EXPENSE_CLASS ON CA_EXPENSE.EXPENSE_CLASS_ID=DM_EXPENSE_CLASS.EXPENSE_CLASS_ID" +
                " LEFT JOIN DM_JOB ON CA_EXPENSE.JOB_ID=DM_JOB.JOB_ID" +
                " WHERE  DAY_START = " + DayStart.ParseDate() + " and DAY_END = " + DayEnd.ParseDate() +
                " and " + mOrganizationFilter;
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            LoadDataByCommand(cmd);
        }
        /// <summary>
        /// Same column shape as LoadData. WHERE 1=0 returns no rows, so only the schema is loaded.
        /// </summary>
        public override void LoadEmptyData()
        {
            string strSQL = "select CA_EXPENSE.* , COST_APPLICATION.COST_APPLICATION_NAME, '' as APPLICATION_DATA, '' as APPLICATION_RESULT,DM_EXPENSE_CLASS.EXPENSE_CLASS_NAME,DM_JOB.JOB_NAME FROM CA_EXPENSE LEFT JOIN COST_APPLICATION " +
                " ON CA_EXPENSE.COST_APPLICATION_ID=COST_APPLICATION.COST_APPLICATION_ID " +
                " LEFT JOIN DM_EXPENSE_CLASS ON CA_EXPENSE.EXPENSE_CLASS_ID=DM_EXPENSE_CLASS.EXPENSE_CLASS_ID " +
                " LEFT JOIN DM_JOB ON CA_EXPENSE.JOB_ID=DM_JOB.JOB_ID WHERE 1=0";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            LoadDataByCommand(cmd);
        }

        /// <summary>
        /// Regenerates the period's expense lines in memory. It reloads the rules and deletes
        /// stored lines of overlapping other periods. It then aggregates booked ledger data per
        /// rule, updates matching lines or adds new ones, and deletes existing lines that no longer
        /// have a source. Apart from the failure path in the key setup below, nothing is saved
        /// here; UpdateData must be called afterwards.
        /// </summary>
        public void RefreshData()
        {
            // Empties any CA_EXPENSE_TMP left in the object's own DataSet. The fresh aggregation
            // below is built in a separate local DataSet.
            if (DataSet.Tables["CA_EXPENSE_TMP"] != null)
            {
                DataSet.Tables["CA_EXPENSE_TMP"].Clear();
            }
            // Clear followed by AcceptChanges leaves no pending row states. The reload then fills
            // the table with the current database rows instead of merging them with the old ones.
            DataSet.Tables["CA_ACCOUNT_CONFIG"].Clear();
            DataSet.Tables["CA_ACCOUNT_CONFIG"].AcceptChanges();
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM CA_ACCOUNT_CONFIG"), DataSet, "CA_ACCOUNT_CONFIG");
            mCAAccountConfig = DataSet.Tables["CA_ACCOUNT_CONFIG"];

            // Removes stored lines of other periods that overlap this one by start or end date.
            // For a period of the 1st to the 31st, a line from the 15th to the 15th of the next
            // month is deleted because its start falls inside. A line with exactly these dates is
            // kept. A line that starts before and ends after the period is also kept, because
            // neither of its dates falls inside.
            string strsql = "delete from CA_EXPENSE WHERE  (DAY_START <> " + mDaystart.ParseDate() + " OR DAY_END <>" + mDayend.ParseDate() + ") and ((DAY_START >= " + mDaystart.ParseDate() + " AND DAY_START <=" + mDayend.ParseDate() + ") or  (DAY_END >= " + mDaystart.ParseDate() + " AND DAY_END <=" + mDayend.ParseDate() + ")) and " + mOrganizationFilter;
            GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(strsql));

            // Every rule query appends its rows to CA_EXPENSE_TMP in this local DataSet, so rows
            // from all rules are summed together below.
            DataSet ds = new DataSet();
            foreach (DataRow drCAConfig in mCAAccountConfig.Rows)
            {
                //Kỳ kết chuyển không lấy
                RefreshData(ds, drCAConfig, drCAConfig["ACCOUNT_ID"].ToString().Trim(), drCAConfig["ACCOUNT_ID_CONTRA"].ToString().Trim());
            }
            // When no rule query created CA_EXPENSE_TMP, for instance when CA_ACCOUNT_CONFIG has
            // no rows, an empty copy of the expense table's schema is added. The grouping, key
            // setup and matching below then still find the table and its columns.
            if (ds.Tables["CA_EXPENSE_TMP"] == null)
            {
                DataTable emptytmp = DataTable.Clone();
                emptytmp.TableName = "CA_EXPENSE_TMP";
                ds.Tables.Add(emptytmp);
            }
            // With CA_EXPENSE_BY_EXPENSE_ID off, EXPENSE_ID is blanked before grouping. Aggregates
            // that differ only by expense ID then share one key and one line.
            if (!(bool)GARRERIAMain.SystemVars.GetSystemVar("CA_EXPENSE_BY_EXPENSE_ID"))
            {
                foreach (DataRow dr in ds.Tables["CA_EXPENSE_TMP"].Rows)
                {
                    dr["EXPENSE_ID"] = string.Empty;
                }
            }

            // Functions.GroupTable receives the key columns and the summed columns AMOUNT,
            // AMOUNT_EXTRA and QUANTITY. Without CA_EXPENSE_BY_ORGANIZATION, ORGANIZATION_ID is
            // left out of the keys and blanked afterwards. The lines then cover all organizations,
            // and the match key below leaves that column out as well.
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("CA_EXPENSE_BY_ORGANIZATION"))
            {
                Functions.GroupTable(ds, "CA_EXPENSE_TMP", "CA_EXPENSE_TMP", "ORGANIZATION_ID,COST_APPLICATION_ID,ACCOUNT_ID,EXPENSE_CLASS_ID,EXPENSE_ID,JOB_ID,ACCOUNT_ID_CONTRA,PR_DETAIL_ID,ITEM_ID", "AMOUNT,AMOUNT_EXTRA,QUANTITY");
            }
            else
            {
                Functions.GroupTable(ds, "CA_EXPENSE_TMP", "CA_EXPENSE_TMP", "COST_APPLICATION_ID,ACCOUNT_ID,EXPENSE_CLASS_ID,EXPENSE_ID,JOB_ID,ACCOUNT_ID_CONTRA,PR_DETAIL_ID,ITEM_ID", "AMOUNT,AMOUNT_EXTRA,QUANTITY");
                foreach (DataRow dr in ds.Tables["CA_EXPENSE_TMP"].Rows)
                {
                    dr["ORGANIZATION_ID"] = string.Empty;
                }
            }

            // Setting DataColumn-based PrimaryKey throws when the loaded rows hold duplicate or
            // null key values. In that case every line is deleted and saved, and the key is set
            // again on the now empty table, so the merge below rebuilds all lines from the fresh
            // aggregation.
            try
            {
                if ((bool)GARRERIAMain.SystemVars.GetSystemVar("CA_EXPENSE_BY_ORGANIZATION"))
                {
                    DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["ORGANIZATION_ID"], DataTable.Columns["ACCOUNT_ID"], DataTable.Columns["ACCOUNT_ID_CONTRA"], DataTable.Columns["PR_DETAIL_ID"], DataTable.Columns["EXPENSE_CLASS_ID"], DataTable.Columns["EXPENSE_ID"], DataTable.Columns["JOB_ID"], DataTable.Columns["ITEM_ID"] };
                }
                else
                {
                    DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["ACCOUNT_ID"], DataTable.Columns["ACCOUNT_ID_CONTRA"], DataTable.Columns["PR_DETAIL_ID"], DataTable.Columns["EXPENSE_CLASS_ID"], DataTable.Columns["EXPENSE_ID"], DataTable.Columns["JOB_ID"], DataTable.Columns["ITEM_ID"] };
                }
            }
            catch (Exception)
            {
                // DeleteAll also restores first and removes this period's allocation ledger
                // entries before saving.
                DeleteAll();
                UpdateData();
                if ((bool)GARRERIAMain.SystemVars.GetSystemVar("CA_EXPENSE_BY_ORGANIZATION"))
                {
                    DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["ORGANIZATION_ID"], DataTable.Columns["ACCOUNT_ID"], DataTable.Columns["ACCOUNT_ID_CONTRA"], DataTable.Columns["PR_DETAIL_ID"], DataTable.Columns["EXPENSE_CLASS_ID"], DataTable.Columns["EXPENSE_ID"], DataTable.Columns["JOB_ID"], DataTable.Columns["ITEM_ID"] };
                }
                else
                {
                    DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["ACCOUNT_ID"], DataTable.Columns["ACCOUNT_ID_CONTRA"], DataTable.Columns["PR_DETAIL_ID"], DataTable.Columns["EXPENSE_CLASS_ID"], DataTable.Columns["EXPENSE_ID"], DataTable.Columns["JOB_ID"], DataTable.Columns["ITEM_ID"] };
                }
            }
            // Merge step. Each aggregated row is looked up by the same key columns, in the same
            // order as the PrimaryKey. An existing line has its figures updated, and a missing
            // line is added.
            foreach (DataRow dr in ds.Tables["CA_EXPENSE_TMP"].Rows)
            {
                object[] values;
                if ((bool)GARRERIAMain.SystemVars.GetSystemVar("CA_EXPENSE_BY_ORGANIZATION"))
                {
                    values = new object[] { dr["ORGANIZATION_ID"], dr["ACCOUNT_ID"], dr["ACCOUNT_ID_CONTRA"], dr["PR_DETAIL_ID"], dr["EXPENSE_CLASS_ID"], dr["EXPENSE_ID"], dr["JOB_ID"], dr["ITEM_ID"] };
                }
                else
                {
                    values = new object[] { dr["ACCOUNT_ID"], dr["ACCOUNT_ID_CONTRA"], dr["PR_DETAIL_ID"], dr["EXPENSE_CLASS_ID"], dr["EXPENSE_ID"], dr["JOB_ID"], dr["ITEM_ID"] };
                }
                DataRow row = DataTable.Rows.Find(values);
                if (row != null)
                {
                    // A line is marked not completed only when one of its figures actually
                    // changed. For example, a stored AMOUNT of 1,000 with a fresh sum of 1,200 is
                    // overwritten and IS_COMPLETED drops to 0, so Execute must allocate that line
                    // again. Unchanged lines keep their flag.
                    if ((decimal)row["AMOUNT"] != (decimal)dr["AMOUNT"])
                    {
                        row["AMOUNT"] = dr["AMOUNT"];
                        row["IS_COMPLETED"] = 0;
                    }
                    if ((decimal)row["AMOUNT_EXTRA"] != (decimal)dr["AMOUNT_EXTRA"])
                    {
                        row["AMOUNT_EXTRA"] = dr["AMOUNT_EXTRA"];
                        row["IS_COMPLETED"] = 0;
                    }
                    if ((decimal)row["QUANTITY"] != (decimal)dr["QUANTITY"])
                    {
                        row["QUANTITY"] = dr["QUANTITY"];
                        row["IS_COMPLETED"] = 0;
                    }
                }
                else
                {
                    // The key is removed while the new row is created and filled, then reapplied
                    // once every key column has a value. The constraint is therefore checked
                    // against a complete row instead of one whose key columns are still unset.
                    DataTable.PrimaryKey = null;
                    row = AddNew();
                    if ((bool)GARRERIAMain.SystemVars.GetSystemVar("CA_EXPENSE_BY_ORGANIZATION"))
                    {
                        row["ORGANIZATION_ID"] = dr["ORGANIZATION_ID"];
                    }
                    row["ACCOUNT_ID"] = dr["ACCOUNT_ID"];
                    row["ACCOUNT_ID_CONTRA"] = dr["ACCOUNT_ID_CONTRA"];
                    row["PR_DETAIL_ID"] = dr["PR_DETAIL_ID"];
                    row["EXPENSE_ID"] = dr["EXPENSE_ID"];
                    row["EXPENSE_CLASS_ID"] = dr["EXPENSE_CLASS_ID"];
                    // Display names are copied from the catalog tables because the joined name
                    // columns are not stored and would otherwise stay empty until the next
                    // LoadData.
                    row["EXPENSE_CLASS_NAME"] = GARRERIAMain.TableManager.GetRowValue(DataSet.Tables["DM_EXPENSE_CLASS"], "DM_EXPENSE_CLASS", dr["EXPENSE_CLASS_ID"].ToString());
                    row["JOB_ID"] = dr["JOB_ID"];
                    row["JOB_NAME"] = GARRERIAMain.TableManager.GetRowValue(DataSet.Tables["DM_JOB"], "DM_JOB", dr["JOB_ID"].ToString());
                    row["ITEM_ID"] = dr["ITEM_ID"];
                    row["AMOUNT"] = dr["AMOUNT"];
                    row["AMOUNT_EXTRA"] = dr["AMOUNT_EXTRA"];
                    row["QUANTITY"] = dr["QUANTITY"];
                    // New lines are stamped with the current period, which is the condition
                    // LoadData and Execute use to find them again.
                    row["DAY_START"] = DayStart;
                    row["DAY_END"] = DayEnd;
                    row["IS_COMPLETED"] = 0;
                    row["COST_APPLICATION_ID"] = dr["COST_APPLICATION_ID"];
                    row["COST_APPLICATION_NAME"] = GARRERIAMain.TableManager.GetRowValue(DataSet.Tables["COST_APPLICATION"], "COST_APPLICATION", row["COST_APPLICATION_ID"].ToString());
                    row.EndEdit();
                    if ((bool)GARRERIAMain.SystemVars.GetSystemVar("CA_EXPENSE_BY_ORGANIZATION"))
                    {
                        DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["ORGANIZATION_ID"], DataTable.Columns["ACCOUNT_ID"], DataTable.Columns["ACCOUNT_ID_CONTRA"], DataTable.Columns["PR_DETAIL_ID"], DataTable.Columns["EXPENSE_CLASS_ID"], DataTable.Columns["EXPENSE_ID"], DataTable.Columns["JOB_ID"], DataTable.Columns["ITEM_ID"] };
                    }
                    else
                    {
                        DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["ACCOUNT_ID"], DataTable.Columns["ACCOUNT_ID_CONTRA"], DataTable.Columns["PR_DETAIL_ID"], DataTable.Columns["EXPENSE_CLASS_ID"], DataTable.Columns["EXPENSE_ID"], DataTable.Columns["JOB_ID"], DataTable.Columns["ITEM_ID"] };
                    }
                }
            }
            DataTable.PrimaryKey = null;
            //Bỏ đi các dòng rác
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("CA_EXPENSE_BY_ORGANIZATION"))
            {
                // The aggregation gets the same key, in the same column order, so existing lines
                // can be looked up in the reverse direction.
                ds.Tables["CA_EXPENSE_TMP"].PrimaryKey = new DataColumn[] { ds.Tables["CA_EXPENSE_TMP"].Columns["ORGANIZATION_ID"], ds.Tables["CA_EXPENSE_TMP"].Columns["ACCOUNT_ID"], ds.Tables["CA_EXPENSE_TMP"].Columns["ACCOUNT_ID_CONTRA"], ds.Tables["CA_EXPENSE_TMP"].Columns["PR_DETAIL_ID"], ds.Tables["CA_EXPENSE_TMP"].Columns["EXPENSE_CLASS_ID"], ds.Tables["CA_EXPENSE_TMP"].Columns["EXPENSE_ID"], ds.Tables["CA_EXPENSE_TMP"].Columns["JOB_ID"], ds.Tables["CA_EXPENSE_TMP"].Columns["ITEM_ID"] };
            }
            else
            {
                ds.Tables["CA_EXPENSE_TMP"].PrimaryKey = new DataColumn[] { ds.Tables["CA_EXPENSE_TMP"].Columns["ACCOUNT_ID"], ds.Tables["CA_EXPENSE_TMP"].Columns["ACCOUNT_ID_CONTRA"], ds.Tables["CA_EXPENSE_TMP"].Columns["PR_DETAIL_ID"], ds.Tables["CA_EXPENSE_TMP"].Columns["EXPENSE_CLASS_ID"], ds.Tables["CA_EXPENSE_TMP"].Columns["EXPENSE_ID"], ds.Tables["CA_EXPENSE_TMP"].Columns["JOB_ID"], ds.Tables["CA_EXPENSE_TMP"].Columns["ITEM_ID"] };
            }
            // Second pass. Each existing line that IsValidRow accepts and that has no match in the
            // fresh aggregation is deleted. Delete on a row loaded from the database only marks
            // it, so the row stays in Rows and the index loop stays aligned. Rows added in the
            // merge above all came from the aggregation and so always find a match.
            for (int i = 0; i < DataTable.Rows.Count; i++)
            {
                DataRow row = DataTable.Rows[i];
                if (IsValidRow(row))
                {
                    // Starts empty and is filled in one of the two branches with the key values of
                    // the current line.
                    object[] values = { };
                    if ((bool)GARRERIAMain.SystemVars.GetSystemVar("CA_EXPENSE_BY_ORGANIZATION"))
                    {
                        values = new object[] { row["ORGANIZATION_ID"], row["ACCOUNT_ID"], row["ACCOUNT_ID_CONTRA"], row["PR_DETAIL_ID"], row["EXPENSE_CLASS_ID"], row["EXPENSE_ID"], row["JOB_ID"], row["ITEM_ID"] };
                    }
                    else
                    {
                        values = new object[] { row["ACCOUNT_ID"], row["ACCOUNT_ID_CONTRA"], row["PR_DETAIL_ID"], row["EXPENSE_CLASS_ID"], row["EXPENSE_ID"], row["JOB_ID"], row["ITEM_ID"] };
                    }
                    if (ds.Tables["CA_EXPENSE_TMP"].Rows.Find(values) == null)
                    {
                        row.Delete();
                    }
                }
            }
            // The key is cleared so later code that adds rows is not blocked by it. The local
            // DataSet holding the aggregation is then released.
            DataTable.PrimaryKey = null;
            Functions.ClearDataSet(ds);
        }
        /// <summary>
        /// Runs the aggregation for one configuration rule. It takes booked LEDGER_VIEW lines
        /// inside the period on the rule's debit or credit side, for the rule's account and its
        /// sub-accounts, excluding TRAN_ID Kc. The result is grouped by organization, account,
        /// class, expense and job plus the optional dimensions. Every row is tagged with the rule's
        /// COST_APPLICATION_ID as a literal, with single quotes doubled.
        /// </summary>
        private void RefreshData(DataSet ds, DataRow accountrow, string accountid, string accountidcontra)
        {
            string debitcredit = accountrow["DEBIT_CREDIT"].ToString();
            // Each optional filter collapses to the neutral " 1= 1" when its rule column is empty.
            // The NOT_ACCOUNT_CONTRA, NOT_JOB and NOT_ORGANIZATION_LIST_ID flags turn IN into NOT
            // IN when they are non-zero. Contra accounts are expanded to their sub-accounts, and
            // jobs through PopulateStringWithParentValue on DM_JOB.
            string strSQL = "select ORGANIZATION_ID,'" + accountrow["COST_APPLICATION_ID"].ToString().Replace("'", "''") + "' AS COST_APPLICATION_ID,ACCOUNT_ID,EXPENSE_CLASS_ID,EXPENSE_ID,JOB_ID, SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA " + GetFieldList(accountrow) +
                " FROM LEDGER_VIEW " +
                " WHERE IS_BOOKED=1 AND TRAN_DATE >= " + Functions.ParseDate(DayStart) + "and TRAN_DATE <= " + Functions.ParseDate(DayEnd) + " AND ACCOUNT_ID IN " + Functions.GetSubAccountFromList(GARRERIAMain, accountid) + " and DEBIT_CREDIT='" + debitcredit + "'" +
                (accountidcontra != string.Empty ? " AND ACCOUNT_ID_CONTRA " + ((short)accountrow["NOT_ACCOUNT_CONTRA"] == 0 ? "IN" : "NOT IN") + " " + Functions.GetSubAccountFromList(GARRERIAMain, accountidcontra) : string.Empty) +
                " AND TRAN_ID <> '" + TranIDType.Kc + "' and " + mOrganizationFilter +
                " AND " +
                (accountrow["JOB_ID"].ToString() != string.Empty ? "JOB_ID " + ((short)accountrow["NOT_JOB"] == 0 ? "IN" : "NOT IN") + " " + Functions.PopulateStringWithParentValue(GARRERIAMain, "DM_JOB", accountrow["JOB_ID"].ToString()) : " 1= 1") +
                " AND " +
                (accountrow["EXPENSE_CLASS_ID"].ToString() != string.Empty ? "EXPENSE_CLASS_ID IN " + Functions.PopulateString(accountrow["EXPENSE_CLASS_ID"].ToString()) : " 1= 1") +
                " AND " +
                (accountrow["ORGANIZATION_LIST_ID"].ToString() != string.Empty ? "ORGANIZATION_ID " + ((short)accountrow["NOT_ORGANIZATION_LIST_ID"] == 0 ? "IN" : "NOT IN") + " " + Functions.PopulateString(accountrow["ORGANIZATION_LIST_ID"].ToString()) : " 1= 1") +
                " group by ORGANIZATION_ID,ACCOUNT_ID,EXPENSE_CLASS_ID,EXPENSE_ID,JOB_ID" + GetGroupList(accountrow);
            // LoadDataSet appends to CA_EXPENSE_TMP, so each rule adds to the rows of earlier
            // rules instead of replacing them.
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            GARRERIAMain.DbMain.LoadDataSet(cmd, ds, "CA_EXPENSE_TMP");

            // With BY_BALANCE set, the opposite side is queried too, with AMOUNT and AMOUNT_EXTRA
            // negated, and its rows are appended. After grouping, the line holds the net figure. A
            // debit-side rule with 500 debited and 200 credited gives rows of +500 and -200,
            // summed to 300. QUANTITY in this second query is not negated.
            if ((short)accountrow["BY_BALANCE"] == 1)
            {
                strSQL = "select ORGANIZATION_ID,'" + accountrow["COST_APPLICATION_ID"].ToString().Replace("'", "''") + "' AS COST_APPLICATION_ID,ACCOUNT_ID,EXPENSE_CLASS_ID,EXPENSE_ID,JOB_ID, SUM(AMOUNT * -1) AS AMOUNT, SUM(AMOUNT_EXTRA *-1) AS AMOUNT_EXTRA " + GetFieldList(accountrow) +
                   " FROM LEDGER_VIEW " +
                   " WHERE IS_BOOKED=1 AND TRAN_DATE >= " + Functions.ParseDate(DayStart) + "and TRAN_DATE <= " + Functions.ParseDate(DayEnd) + " AND ACCOUNT_ID IN " + Functions.GetSubAccountFromList(GARRERIAMain, accountid) + " and DEBIT_CREDIT='" + (debitcredit == DebitCredit.DEB ? DebitCredit.CRD : DebitCredit.DEB) + "'" +
                   (accountidcontra != string.Empty ? " AND ACCOUNT_ID_CONTRA " + ((short)accountrow["NOT_ACCOUNT_CONTRA"] == 0 ? "IN" : "NOT IN") + " " + Functions.GetSubAccountFromList(GARRERIAMain, accountidcontra) : string.Empty) +
                   " AND TRAN_ID <> '" + TranIDType.Kc + "' and " + mOrganizationFilter +
                   " AND " +
                   (accountrow["JOB_ID"].ToString() != string.Empty ? "JOB_ID " + ((short)accountrow["NOT_JOB"] == 0 ? "IN" : "NOT IN") + " " + Functions.PopulateStringWithParentValue(GARRERIAMain, "DM_JOB", accountrow["JOB_ID"].ToString()) : " 1= 1") +
                   " AND " +
                (accountrow["EXPENSE_CLASS_ID"].ToString() != string.Empty ? "EXPENSE_CLASS_ID IN " + Functions.PopulateString(accountrow["EXPENSE_CLASS_ID"].ToString()) : " 1= 1") +
                " AND " +
                (accountrow["ORGANIZATION_LIST_ID"].ToString() != string.Empty ? "ORGANIZATION_ID " + ((short)accountrow["NOT_ORGANIZATION_LIST_ID"] == 0 ? "IN" : "NOT IN") + " " + Functions.PopulateString(accountrow["ORGANIZATION_LIST_ID"].ToString()) : " 1= 1") +
                " group by ORGANIZATION_ID,ACCOUNT_ID,EXPENSE_CLASS_ID,EXPENSE_ID,JOB_ID" + GetGroupList(accountrow);
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                GARRERIAMain.DbMain.LoadDataSet(cmd, ds, "CA_EXPENSE_TMP");
            }
        }
        /// <summary>
        /// Builds the optional SELECT columns for a rule. Each By_ flag either selects the real
        /// column or an empty literal under the same name, so every rule returns the same column
        /// set and all results can be appended to one table.
        /// </summary>
        private string GetFieldList(DataRow accountrow)
        {
            string temp = string.Empty;

            DataRow dr = accountrow;
            if ((short)accountrow["By_Account_Contra"] == 1)
            {
                temp += ",ACCOUNT_ID_CONTRA";
            }
            else
            {
                temp += ",'' as ACCOUNT_ID_CONTRA";
            }

            if ((short)dr["By_Pr_Detail"] == 1)
            {
                temp += ",PR_DETAIL_ID";
            }
            else
            {
                temp += ",'' as PR_DETAIL_ID";
            }

            if ((short)dr["By_Item"] == 1)
            {
                temp += ",ITEM_ID";
            }
            else
            {
                temp += ",'' as ITEM_ID";
            }

            if ((short)dr["By_Quantity"] == 1)
            {
                temp += ",sum(QUANTITY) AS QUANTITY";
            }
            else
            {
                // Multiplying by zero still returns a summed numeric QUANTITY column, here always
                // zero, so the column type matches rules that do sum quantity.
                temp += ",sum(QUANTITY * 0) as QUANTITY";
            }

            return temp;

        }
        /// <summary>
        /// Adds to GROUP BY only the columns that GetFieldList selects for real; the empty literals
        /// need no grouping. The two methods must test the same flags. A real column selected but
        /// not grouped would make the query invalid.
        /// </summary>
        private string GetGroupList(DataRow accountrow)
        {
            string temp = string.Empty;
            DataRow dr = accountrow;
            if ((short)accountrow["By_Account_Contra"] == 1)
            {
                temp += ",ACCOUNT_ID_CONTRA";
            }
            if ((short)dr["By_Pr_Detail"] == 1)
            {
                temp += ",PR_DETAIL_ID";
            }
            if ((short)dr["By_Item"] == 1)
            {
                temp += ",ITEM_ID";
            }
            return temp;
        }

        /// <summary>
        /// Allocates every loaded expense line. It clears overlapping other-period results and
        /// computes finished quantities. It then rebuilds this period's CA_EXPENSE_RESULT rows from
        /// the lines and their applications, saves them, and posts them to the ledger. The
        /// IS_COMPLETED flags set along the way stay in the DataSet until UpdateData is called.
        /// </summary>
        public void Execute()
        {

            // Same overlap rule as the CA_EXPENSE cleanup in RefreshData, applied to result rows.
            string strSQL = "delete from CA_EXPENSE_RESULT WHERE  (DAY_START <> " + mDaystart.ParseDate() + " OR DAY_END <>" + mDayend.ParseDate() + ") and ((DAY_START >= " + mDaystart.ParseDate() + " AND DAY_START <=" + mDayend.ParseDate() + ") or  (DAY_END >= " + mDaystart.ParseDate() + " AND DAY_END <=" + mDayend.ParseDate() + ")) and " + mOrganizationFilter;
            GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(strSQL));

            // Finished quantities for the period are loaded and filled before any allocation runs.
            CA_Finished_Quantity ca_finished_quantity = new CA_Finished_Quantity(GARRERIAMain);
            ca_finished_quantity.SetParameter(mDataPeriod, string.Empty, string.Empty);
            ca_finished_quantity.LoadData();
            ca_finished_quantity.FillData();

            // With IS_GAS on, WAREHOUSE_SUMMARY is rebuilt. The DROP is wrapped in an empty catch,
            // so a missing table does not stop the run, and SELECT INTO then creates the table
            // again from WAREHOUSE.
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("IS_GAS"))
            {
                try { GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand("DROP TABLE WAREHOUSE_SUMMARY")); }
                catch (Exception) { }
                GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand("SELECT ORGANIZATION_ID,TRAN_DATE,ITEM_OP_ID,ITEM_ID,SUM(QUANTITY) AS QUANTITY INTO WAREHOUSE_SUMMARY FROM WAREHOUSE WHERE TRAN_DATE>='2019-01-01' GROUP BY ORGANIZATION_ID,TRAN_DATE,ITEM_OP_ID,ITEM_ID"));
            }

            // A new Cost_Application is created on each run. ExecuteByAccount reads it through
            // this field, so it must exist before the allocation loop.
            mCost_Application = new Cost_Application(GARRERIAMain);
            DataSet ds = new DataSet();
            // This period's stored result rows are loaded and passed to Functions.DeleteData
            // before new rows are added. The UpdateTable call below supplies only insert and
            // delete commands, so the stored set is replaced rather than edited.
            strSQL = "select * from CA_EXPENSE_RESULT where day_start=" + mDaystart.ParseDate() + " and day_end = " + mDayend.ParseDate() + " and " + mOrganizationFilter;
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            GARRERIAMain.DbMain.LoadDataSet(cmd, ds, "CA_EXPENSE_RESULT");
            Functions.DeleteData(ds.Tables["CA_EXPENSE_RESULT"]);

            //Lay dữ liệu chi phí ban đầu
            foreach (DataRow dr in DataTable.Rows)
            {
                // A line with no matching application, or with none of the flags tested below,
                // produces no result rows and keeps its IS_COMPLETED value. If BY_TRANSFER and one
                // of the weighting flags are both set, both allocations run and the line yields
                // two sets of rows.
                DataRow budrow = DataSet.Tables["COST_APPLICATION"].Rows.Find(dr["COST_APPLICATION_ID"].ToString());
                if (budrow != null)
                {
                    if ((short)budrow["BY_TRANSFER"] == 1)
                    {
                        ExecuteByTransfer(ds.Tables["CA_EXPENSE_RESULT"], dr, budrow);
                    }
                    if ((short)budrow["BY_ACCOUNT"] == 1 || (short)budrow["BY_RATIO"] == 1 || (short)budrow["BY_ITEM_RATIO"] == 1 || (short)budrow["BY_ITEM"] == 1 || (short)budrow["BY_TP_ORDER"] == 1)
                    {
                        ExecuteByAccount(ds.Tables["CA_EXPENSE_RESULT"], dr, budrow);
                    }
                }
            }

            // The update command is null; rows in this table are only ever added or marked
            // deleted.
            GARRERIAMain.DbMain.UpdateTable(ds.Tables["CA_EXPENSE_RESULT"],
                GARRERIAMain.DbMain.CreateInsertCommand("CA_EXPENSE_RESULT", ds.Tables["CA_EXPENSE_RESULT"]), null,
                GARRERIAMain.DbMain.CreateDeleteCommand("CA_EXPENSE_RESULT", ds.Tables["CA_EXPENSE_RESULT"], "PR_KEY"),
                UpdateBehavior.Standard);

            // The in-memory table is passed, including rows marked deleted; CreateLedger skips
            // those.
            CreateLedger(ds.Tables["CA_EXPENSE_RESULT"]);
        }

        /// <summary>
        /// Re-allocates one expense line. Only its result rows, matched by FR_KEY, are replaced.
        /// All of the period's results are then reloaded for posting, because CreateLedger removes
        /// every allocation entry at the period end before adding entries back.
        /// </summary>
        public void Execute(DataRow row)
        {

            string strSQL = "delete from CA_EXPENSE_RESULT WHERE  (DAY_START <> " + mDaystart.ParseDate() + " OR DAY_END <>" + mDayend.ParseDate() + ") and ((DAY_START >= " + mDaystart.ParseDate() + " AND DAY_START <=" + mDayend.ParseDate() + ") or  (DAY_END >= " + mDaystart.ParseDate() + " AND DAY_END <=" + mDayend.ParseDate() + ")) and " + mOrganizationFilter;
            GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(strSQL));

            CA_Finished_Quantity ca_finished_quantity = new CA_Finished_Quantity(GARRERIAMain);
            ca_finished_quantity.SetParameter(mDataPeriod, string.Empty, string.Empty);
            ca_finished_quantity.LoadData();
            ca_finished_quantity.FillData();

            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("IS_GAS"))
            {
                try { GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand("DROP TABLE WAREHOUSE_SUMMARY")); }
                catch (Exception) { }
                GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand("SELECT ORGANIZATION_ID,TRAN_DATE,ITEM_OP_ID,ITEM_ID,SUM(QUANTITY) AS QUANTITY INTO WAREHOUSE_SUMMARY FROM WAREHOUSE WHERE TRAN_DATE>='2019-01-01' GROUP BY ORGANIZATION_ID,TRAN_DATE,ITEM_OP_ID,ITEM_ID"));
            }

            mCost_Application = new Cost_Application(GARRERIAMain);
            DataSet ds = new DataSet();
            // FR_KEY ties a result row to the PR_KEY of its expense line, so only this line's
            // earlier results are replaced.
            strSQL = "select * from CA_EXPENSE_RESULT where day_start=" + mDaystart.ParseDate() + " and day_end = " + mDayend.ParseDate() + " and " + mOrganizationFilter + " AND FR_KEY='" + row["PR_KEY"].ToString() + "'";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            GARRERIAMain.DbMain.LoadDataSet(cmd, ds, "CA_EXPENSE_RESULT");
            Functions.DeleteData(ds.Tables["CA_EXPENSE_RESULT"]);

            //Lay dữ liệu chi phí ban đầu
            DataRow budrow = DataSet.Tables["COST_APPLICATION"].Rows.Find(row["COST_APPLICATION_ID"].ToString());
            if (budrow != null)
            {
                if ((short)budrow["BY_TRANSFER"] == 1)
                {
                    ExecuteByTransfer(ds.Tables["CA_EXPENSE_RESULT"], row, budrow);
                }
                if ((short)budrow["BY_ACCOUNT"] == 1 || (short)budrow["BY_RATIO"] == 1 || (short)budrow["BY_ITEM_RATIO"] == 1 || (short)budrow["BY_ITEM"] == 1 || (short)budrow["BY_TP_ORDER"] == 1)
                {
                    ExecuteByAccount(ds.Tables["CA_EXPENSE_RESULT"], row, budrow);
                }
            }

            GARRERIAMain.DbMain.UpdateTable(ds.Tables["CA_EXPENSE_RESULT"],
                GARRERIAMain.DbMain.CreateInsertCommand("CA_EXPENSE_RESULT", ds.Tables["CA_EXPENSE_RESULT"]), null,
                GARRERIAMain.DbMain.CreateDeleteCommand("CA_EXPENSE_RESULT", ds.Tables["CA_EXPENSE_RESULT"], "PR_KEY"),
                UpdateBehavior.Standard);

            // Posting must see the results of every line, not just this one, or the other lines'
            // entries would be lost when CreateLedger clears the period's entries.
            DataSet dsall = new DataSet();
            strSQL = "select * from CA_EXPENSE_RESULT where day_start=" + mDaystart.ParseDate() + " and day_end = " + mDayend.ParseDate() + " and " + mOrganizationFilter;
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            GARRERIAMain.DbMain.LoadDataSet(cmd, dsall, "CA_EXPENSE_RESULT");
            CreateLedger(dsall.Tables["CA_EXPENSE_RESULT"]);
        }

        /// <summary>
        /// Copies the expense line into a single result row with the same amounts, quantity, job
        /// and dimensions. When the application has DES_ACCOUNT_ID, the row is posted to that
        /// account with the line's own account as contra. Otherwise the line's account pair is
        /// kept.
        /// </summary>
        private void ExecuteByTransfer(DataTable destable, DataRow expenserow, DataRow costapplicationrow)
        {
            DataRow row = destable.NewRow();
            row["PR_KEY"] = Guid.NewGuid();
            row["FR_KEY"] = expenserow["PR_KEY"];
            row["DAY_START"] = expenserow["DAY_START"]; row["DAY_END"] = expenserow["DAY_END"];
            row["ORGANIZATION_ID"] = expenserow["ORGANIZATION_ID"];
            if (costapplicationrow["DES_ACCOUNT_ID"].ToString() != string.Empty)
            {
                row["ACCOUNT_ID"] = costapplicationrow["DES_ACCOUNT_ID"];
                row["ACCOUNT_ID_CONTRA"] = expenserow["ACCOUNT_ID"];
            }
            else
            {
                row["ACCOUNT_ID"] = expenserow["ACCOUNT_ID"];
                row["ACCOUNT_ID_CONTRA"] = expenserow["ACCOUNT_ID_CONTRA"];
            }
            row["PR_DETAIL_ID"] = expenserow["PR_DETAIL_ID"];
            row["EXPENSE_CLASS_ID"] = expenserow["EXPENSE_CLASS_ID"];
            row["EXPENSE_ID"] = expenserow["EXPENSE_ID"];
            row["JOB_ID"] = expenserow["JOB_ID"];
            // For a transfer, the contra job is the same as the target job.
            row["JOB_ID_CONTRA"] = expenserow["JOB_ID"];
            row["ITEM_ID"] = expenserow["ITEM_ID"];
            row["QUANTITY"] = expenserow["QUANTITY"];
            row["AMOUNT"] = expenserow["AMOUNT"];
            row["AMOUNT_EXTRA"] = expenserow["AMOUNT_EXTRA"];
            destable.Rows.Add(row);
            // A transfer never fails, so the line is always marked completed.
            expenserow["IS_COMPLETED"] = 1;
        }
        /// <summary>
        /// Spreads one expense line over the rows returned by Cost_Application, weighted by each
        /// row's AMOUNT. Each row gives one result row that takes the row's JOB_ID as target and
        /// the line's job as contra.
        /// </summary>
        private void ExecuteByAccount(DataTable destable, DataRow expenserow, DataRow costapplicationrow)
        {
            // Rounding precision for the split: DECIMAL_QTY for quantity, DECIMAL_AMOUNT for
            // amount, DECIMAL_AMOUNT_ORIG for AMOUNT_EXTRA.
            int decimalqty = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
            int decimalamt = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int decimalamtorig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            DataTable dtab = null;
            // An application whose ID is in the COST_APPLICATION_ID_HOANGTIEN list uses
            // GetDataHoangRenbevan before any flag is looked at. Otherwise the first flag set, in
            // the order tested, picks the source. If no branch applies, dtab stays null and
            // nothing is allocated.
            if (Functions.InListAbsolute(costapplicationrow["COST_APPLICATION_ID"].ToString(), GARRERIAMain.SystemVars.GetSystemVar("COST_APPLICATION_ID_HOANGTIEN").ToString()))
            {
                dtab = mCost_Application.GetDataHoangRenbevan(costapplicationrow, DayStart, DayEnd);
            }
            else if ((short)costapplicationrow["BY_ACCOUNT"] == 1)
            {
                dtab = mCost_Application.GetData(costapplicationrow, DayStart, DayEnd);
            }
            else if ((short)costapplicationrow["BY_RATIO"] == 1)
            {
                dtab = mCost_Application.GetDataRatio(costapplicationrow, expenserow, expenserow["ACCOUNT_ID"].ToString(), DayStart, DayEnd);
            }
            else if ((short)costapplicationrow["BY_ITEM_RATIO"] == 1)
            {
                dtab = mCost_Application.GetDataItemRatio(costapplicationrow, DayStart, DayEnd);
            }
            else if ((short)costapplicationrow["BY_ITEM"] == 1)
            {
                dtab = mCost_Application.GetDataItem(costapplicationrow, expenserow, DayStart, DayEnd);
            }
            else if ((short)costapplicationrow["BY_TP_ORDER"] == 1)
            {
                dtab = mCost_Application.GetDataTPOrder(costapplicationrow, expenserow["ORGANIZATION_ID"].ToString(), DayStart, DayEnd);
            }
            if (dtab != null)
            {
                // When the line's job has DM_JOB_RELATION rows, only weight rows whose JOB_ID is
                // the DES_JOB_ID of one of those relations are kept. The table is rebuilt by
                // copying, clearing and re-adding clones. When the job has no relations, every
                // weight row is used.
                DataTable dtjobrelation = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM DM_JOB_RELATION WHERE JOB_ID='" + expenserow["JOB_ID"].ToString().Replace("'", "''") + "'"), "DM_JOB_RELATION");
                if (dtjobrelation.Rows.Count > 0)
                {
                    DataTable tempdtab = dtab.Copy();
                    dtab.Clear();
                    foreach (DataRow dr in tempdtab.Rows)
                    {
                        DataView dv = new DataView(dtjobrelation, "DES_JOB_ID='" + dr["JOB_ID"].ToString() + "'", string.Empty, DataViewRowState.CurrentRows);
                        if (dv.Count > 0)
                        {
                            DataRow row = dtab.NewRow();
                            row.ItemArray = (object[])dr.ItemArray.Clone();
                            dtab.Rows.Add(row);
                        }
                    }
                    dtab.AcceptChanges();
                }

                // Sum of the weights. When it is zero, whether dtab is empty or its amounts cancel
                // out, nothing is written and IS_COMPLETED keeps its value.
                decimal totalbyaccount = 0;
                foreach (DataRow dr in dtab.Rows)
                {
                    totalbyaccount += (decimal)dr["AMOUNT"];
                }

                if (totalbyaccount != 0)
                {
                    decimal amount = (decimal)expenserow["AMOUNT"];
                    decimal amount_extra = (decimal)expenserow["AMOUNT_EXTRA"];
                    decimal quantity = (decimal)expenserow["QUANTITY"];
                    decimal sumtotalqty = 0;
                    decimal sumtotalamt = 0;
                    decimal sumtotalamt_extra = 0;
                    // Each row except the last gets its rounded share. The last gets the
                    // remainder, so the parts always add up to the line's totals exactly. With an
                    // AMOUNT of 100, three equal weights and zero decimals, the rows get 33, 33
                    // and 100 - 66 = 34.
                    for (int i = 0; i < dtab.Rows.Count; i++)
                    {
                        decimal tempamt = 0;
                        decimal tempqty = 0;
                        decimal tempqty_extra = 0;
                        if (i == dtab.Rows.Count - 1)
                        {
                            tempqty = quantity - sumtotalqty;
                            tempamt = amount - sumtotalamt;
                            tempqty_extra = amount_extra - sumtotalamt_extra;
                        }
                        else
                        {
                            tempqty = Functions.Round((quantity / totalbyaccount * (decimal)dtab.Rows[i]["AMOUNT"]), decimalqty);
                            tempamt = Functions.Round((amount / totalbyaccount * (decimal)dtab.Rows[i]["AMOUNT"]), decimalamt);
                            tempqty_extra = Functions.Round((amount_extra / totalbyaccount * (decimal)dtab.Rows[i]["AMOUNT"]), decimalamtorig);
                            sumtotalqty += tempqty;
                            sumtotalamt += tempamt;
                            sumtotalamt_extra += tempqty_extra;
                        }
                        //Chuyển giao
                        DataRow row = destable.NewRow();
                        row["PR_KEY"] = Guid.NewGuid();
                        row["FR_KEY"] = expenserow["PR_KEY"];
                        row["DAY_START"] = expenserow["DAY_START"]; row["DAY_END"] = expenserow["DAY_END"];
                        row["ORGANIZATION_ID"] = expenserow["ORGANIZATION_ID"];
                        // The account pair follows ExecuteByTransfer when DES_ACCOUNT_ID is set.
                        // Otherwise the line's account is kept. The contra comes from the line
                        // when JOB_OR_SUB_ACCOUNT is "JOB", and from the weight row's ACCOUNT_ID
                        // for any other value.
                        if (costapplicationrow["DES_ACCOUNT_ID"].ToString() != string.Empty)
                        {
                            row["ACCOUNT_ID"] = costapplicationrow["DES_ACCOUNT_ID"];
                            row["ACCOUNT_ID_CONTRA"] = expenserow["ACCOUNT_ID"];
                        }
                        else
                        {
                            row["ACCOUNT_ID"] = expenserow["ACCOUNT_ID"];

                            if (costapplicationrow["JOB_OR_SUB_ACCOUNT"].ToString() == "JOB")
                            {
                                row["ACCOUNT_ID_CONTRA"] = expenserow["ACCOUNT_ID_CONTRA"];
                            }
                            else
                            {
                                row["ACCOUNT_ID_CONTRA"] = dtab.Rows[i]["ACCOUNT_ID"];
                            }
                        }
                        row["PR_DETAIL_ID"] = expenserow["PR_DETAIL_ID"];
                        row["EXPENSE_CLASS_ID"] = expenserow["EXPENSE_CLASS_ID"];
                        row["EXPENSE_ID"] = expenserow["EXPENSE_ID"];
                        // The target job comes from the weight row and the source job is kept as
                        // JOB_ID_CONTRA. CreateLedger uses it for the entry on the contra side.
                        row["JOB_ID"] = dtab.Rows[i]["JOB_ID"];
                        row["JOB_ID_CONTRA"] = expenserow["JOB_ID"];
                        row["ITEM_ID"] = expenserow["ITEM_ID"];
                        row["QUANTITY"] = tempqty;
                        row["AMOUNT"] = tempamt;
                        row["AMOUNT_EXTRA"] = tempqty_extra;
                        destable.Rows.Add(row);
                    }
                    // Reached only when the weights sum to non-zero, so completion is set only
                    // after at least one result row was added.
                    expenserow["IS_COMPLETED"] = 1;
                }
            }
        }
        /// <summary>
        /// Saves the expense lines, then deletes every CA_EXPENSE_RESULT row whose FR_KEY no longer
        /// matches a CA_EXPENSE PR_KEY. Results of deleted lines do not outlive them.
        /// </summary>
        public override void UpdateData()
        {
            base.UpdateData();
            string temp = "delete from CA_EXPENSE_RESULT WHERE NOT EXISTS(SELECT 'TRUE' FROM CA_EXPENSE WHERE CA_EXPENSE.PR_KEY=CA_EXPENSE_RESULT.FR_KEY)";
            GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(temp), "CA_EXPENSE_RESULT");
            temp = "delete from CA_EXPENSE_RESULT WHERE NOT EXISTS(SELECT 'TRUE' FROM CA_EXPENSE WHERE CA_EXPENSE.PR_KEY=CA_EXPENSE_RESULT.FR_KEY)";
            GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(temp));
        }
        /// <summary>
        /// Links the object to the CA_EXPENSE function entry.
        /// </summary>
        public override void SetRole()
        {
            GARRERIAFunction = GARRERIAFunctionCollection.CA_EXPENSE;
        }
        /// <summary>
        /// Ghi sổ tra theo hạch toán
        /// </summary>
        private void CreateLedger(DataTable result)
        {
            // If no line's application has CREATE_LEDGER set, the method returns before RemoveAll.
            // Allocation entries already in the ledger for this period are then left as they are.
            bool isCreate = false;
            foreach (DataRow dr in DataTable.Rows)
            {
                DataRow budrow = DataSet.Tables["COST_APPLICATION"].Rows.Find(dr["COST_APPLICATION_ID"].ToString());
                if (budrow != null && (short)budrow["CREATE_LEDGER"] == 1)
                {
                    isCreate = true;
                    break;
                }
            }
            if (!isCreate)
            {
                return;
            }

            string tranid = GARRERIAMain.SystemVars.GetSystemVar("TRAN_ID_PB").ToString();
            // Set on PR_KEY here and left in place after the method returns.
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["PR_KEY"] };
            Ledger.LedgerManager ledgermanager = new Ledger.LedgerManager(GARRERIAMain, DataSet.Tables["DM_ORGANIZATION"], DataLog, DataSet.Tables["DM_ACCOUNT"]);
            // Every entry with the allocation TRAN_ID_PB dated at the period end is removed first,
            // so the ledger holds only entries built from the current results.
            ledgermanager.RemoveAll(tranid, mDataPeriod.DayEnd);
            foreach (DataRow dr in DataTable.Rows)
            {
                DataRow budrow = DataSet.Tables["COST_APPLICATION"].Rows.Find(dr["COST_APPLICATION_ID"].ToString());
                if (budrow != null && (short)budrow["CREATE_LEDGER"] == 1)
                {
                    // For each posting line, every result row is scanned and those whose FR_KEY
                    // equals the line's PR_KEY are kept. The RowState check comes first because
                    // reading a field of a row marked deleted throws.
                    foreach (DataRow row in result.Rows)
                    {
                        if (row.RowState != DataRowState.Deleted && (Guid)row["FR_KEY"] == (Guid)dr["PR_KEY"])
                        {
                            Ledger.LedgerObject newledger = new Ledger.LedgerObject();
                            // Pr_Key links the entry to the expense line and Pr_Key_Detail to the
                            // result row, so both entries of a pair share both keys.
                            newledger.Pr_Key = (Guid)row["fr_key"];
                            newledger.Pr_Key_Detail = (Guid)row["pr_key"];
                            newledger.Organization_ID = (string)dr["ORGANIZATION_ID"];
                            newledger.Tran_ID = tranid;
                            newledger.Tran_Date = mDataPeriod.DayEnd;
                            // The transaction number is the tran ID, a two-digit month and a
                            // four-digit year. Tran ID X with a period ending in month 3 gives
                            // X-03/ followed by the year.
                            newledger.Tran_No = tranid + "-" + mDataPeriod.DayEnd.Month.ToString().PadLeft(2, '0') + "/" + mDataPeriod.DayEnd.Year.ToString().PadLeft(4, '0');
                            newledger.Comments = GARRERIAMain.MsgManager.Localize("MSG_COST_APPLICATION_TRANSACTION_DESCRIPTION");
                            newledger.Description = newledger.Comments;
                            newledger.Description_Uls = newledger.Comments;
                            newledger.Currency_ID = GARRERIAMain.MainCurrency;
                            newledger.Pr_Detail_ID = (string)row["Pr_Detail_ID"];
                            // When the result row has no expense ID, the first expense of its
                            // class in EXPENSE_ID order is used. If the class has no expense in
                            // DM_EXPENSE, Expense_ID is left unset.
                            if (row["EXPENSE_ID"].ToString().Trim() != string.Empty)
                            {
                                newledger.Expense_ID = (string)row["Expense_ID"];
                            }
                            else
                            {
                                DataView dv = new DataView(DataSet.Tables["DM_EXPENSE"], "EXPENSE_CLASS_ID='" + row["EXPENSE_CLASS_ID"].ToString() + "'", "EXPENSE_ID", DataViewRowState.CurrentRows);
                                if (dv.Count > 0)
                                {
                                    newledger.Expense_ID = (string)dv[0]["Expense_ID"];
                                }
                            }
                            newledger.Job_ID = (string)row["Job_ID"];
                            newledger.Item_ID = (string)row["Item_ID"];
                            newledger.Amount = (decimal)row["AMOUNT"];
                            newledger.Amount_Orig = (decimal)row["AMOUNT"];
                            newledger.Amount_Extra = (decimal)row["AMOUNT_EXTRA"];

                            // Each result row yields two entries of equal amount. When the
                            // application's side is DEB, ACCOUNT_ID is debited against
                            // ACCOUNT_ID_CONTRA and the contra account is credited back. Otherwise
                            // the sides are swapped. The second entry carries JOB_ID_CONTRA
                            // instead of JOB_ID.
                            if (budrow["DEBIT_CREDIT"].ToString() == DebitCredit.DEB)
                            {
                                newledger.Debit_Credit = DebitCredit.DEB;
                                newledger.Account_ID = (string)row["ACCOUNT_ID"];
                                newledger.Account_ID_Contra = (string)row["ACCOUNT_ID_CONTRA"];
                                // A fixed set of account codes is replaced by other codes. In both
                                // entries the remapped code is the result row's ACCOUNT_ID_CONTRA,
                                // which is the contra here and the main account in the second
                                // entry. The result's ACCOUNT_ID is never remapped, and codes not
                                // listed pass through unchanged.
                                switch (newledger.Account_ID_Contra)
                                {
                                    case "0101": newledger.Account_ID_Contra = "5311"; break;
                                    case "0102": newledger.Account_ID_Contra = "5313"; break;
                                    case "0103": newledger.Account_ID_Contra = "5312"; break;
                                    case "0104": newledger.Account_ID_Contra = "5314"; break;
                                    case "0105": newledger.Account_ID_Contra = "5315"; break;
                                    case "0106": newledger.Account_ID_Contra = "5316"; break;
                                    case "0108": newledger.Account_ID_Contra = "5318"; break;
                                }
                                // A copy is added because the same object is changed for the
                                // second entry.
                                ledgermanager.Add(newledger.Copy());

                                newledger.Debit_Credit = DebitCredit.CRD;
                                newledger.Account_ID = (string)row["ACCOUNT_ID_CONTRA"];
                                newledger.Account_ID_Contra = (string)row["ACCOUNT_ID"];
                                newledger.Job_ID = (string)row["JOB_ID_CONTRA"];
                                switch (newledger.Account_ID)
                                {
                                    case "0101": newledger.Account_ID = "5311"; break;
                                    case "0102": newledger.Account_ID = "5313"; break;
                                    case "0103": newledger.Account_ID = "5312"; break;
                                    case "0104": newledger.Account_ID = "5314"; break;
                                    case "0105": newledger.Account_ID = "5315"; break;
                                    case "0106": newledger.Account_ID = "5316"; break;
                                    case "0108": newledger.Account_ID = "5318"; break;
                                }
                                ledgermanager.Add(newledger.Copy());

                            }
                            else
                            {
                                newledger.Debit_Credit = DebitCredit.CRD;
                                newledger.Account_ID = (string)row["ACCOUNT_ID"];
                                newledger.Account_ID_Contra = (string)row["ACCOUNT_ID_CONTRA"];
                                switch (newledger.Account_ID_Contra)
                                {
                                    case "0101": newledger.Account_ID_Contra = "5311"; break;
                                    case "0102": newledger.Account_ID_Contra = "5313"; break;
                                    case "0103": newledger.Account_ID_Contra = "5312"; break;
                                    case "0104": newledger.Account_ID_Contra = "5314"; break;
                                    case "0105": newledger.Account_ID_Contra = "5315"; break;
                                    case "0106": newledger.Account_ID_Contra = "5316"; break;
                                    case "0108": newledger.Account_ID_Contra = "5318"; break;
                                }
                                ledgermanager.Add(newledger.Copy());

                                // Mirrors the debit branch: the contra account is debited back and
                                // carries JOB_ID_CONTRA.
                                newledger.Debit_Credit = DebitCredit.DEB;
                                newledger.Account_ID = (string)row["ACCOUNT_ID_CONTRA"];
                                newledger.Account_ID_Contra = (string)row["ACCOUNT_ID"];
                                newledger.Job_ID = (string)row["JOB_ID_CONTRA"];
                                switch (newledger.Account_ID)
                                {
                                    case "0101": newledger.Account_ID = "5311"; break;
                                    case "0102": newledger.Account_ID = "5313"; break;
                                    case "0103": newledger.Account_ID = "5312"; break;
                                    case "0104": newledger.Account_ID = "5314"; break;
                                    case "0105": newledger.Account_ID = "5315"; break;
                                    case "0106": newledger.Account_ID = "5316"; break;
                                    case "0108": newledger.Account_ID = "5318"; break;
                                }
                                ledgermanager.Add(newledger.Copy());
                            }
                        }
                    }
                }
            }
            // Writes the removals and the new entries collected above.
            ledgermanager.Update();
        }

        /// <summary>
        /// Restore runs first, then the base deletion. This period's allocation ledger entries are
        /// removed, and UpdateData saves the deletion and drops the result rows that no longer have
        /// an expense line.
        /// </summary>
        public override void DeleteAll()
        {
            Restore();
            base.DeleteAll();

            string tranid = GARRERIAMain.SystemVars.GetSystemVar("TRAN_ID_PB").ToString();
            Ledger.LedgerManager ledgermanager = new Ledger.LedgerManager(GARRERIAMain, DataSet.Tables["DM_ORGANIZATION"], DataLog, DataSet.Tables["DM_ACCOUNT"]);
            ledgermanager.RemoveAll(tranid, DayEnd);
            UpdateData();
        }
        #endregion
    }
}
