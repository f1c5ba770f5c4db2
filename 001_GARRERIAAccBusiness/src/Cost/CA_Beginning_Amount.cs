/*
 * Keeps the opening cost amount for one start date, per job and expense class, and in one path per
 * item as well. It works out those amounts by carrying cost over from a previous period.
 * SetParameter sets the date and the job or job-class filter that the queries read, so it has to
 * run before FillData, LoadData or any Evaluate method. FillData creates one row for each job and
 * expense class pair, and LoadData reads the stored rows. The three Evaluate methods stack rows
 * from several views into a scratch data set, have GroupTable total them per key, and split each
 * total between finished and still-open quantity. They write the open share into this object's
 * table, then call UpdateData and LoadData. DistributeItem and GetDataRatio serve only the
 * by-product path, where they spread job-level expenses over items by stored ratios.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.AccBusiness.Cost
{
    /// <summary>
    /// Table-backed business object whose name "CA_Beginning_Amount" goes to the ObjectBase
    /// constructor. Its DataTable, TableName, AddNew, IsValidRow, UpdateData and LoadDataByCommand
    /// come from ObjectBase.
    /// </summary>
    public class CA_Beginning_Amount : ObjectBase
    {
        /// <summary>
        /// Start date of the period being built. It is stamped into DAY_START of each row this
        /// class creates and used as the date filter in LoadData. In the Evaluate methods, DayStart
        /// minus one day is the DAY_END of the previous period.
        /// </summary>
        private DateTime mDayStart;
        /// <summary>
        /// Job class filter. Wherever the code tests it against string.Empty, a set value takes
        /// precedence over mJobId. A null value also counts as set, because null != string.Empty is
        /// true.
        /// </summary>
        private string mJobClassId;
        /// <summary>
        /// Job filter, read only when mJobClassId equals string.Empty. In FillData and LoadData an
        /// empty value here removes the job condition entirely. The Evaluate methods and
        /// GetDataRatio bind it as the JOB_ID parameter whatever it holds.
        /// </summary>
        private string mJobId;
        /// <summary>
        /// Until SetParameter runs, both id fields are null, and the != string.Empty tests treat
        /// null as a set job class id.
        /// </summary>
        public CA_Beginning_Amount(GARRERIAMain ftsmain)
            : base(ftsmain, "CA_Beginning_Amount")
        {
            // The field list is built once here, before any query runs, so FieldCollection and
            // ExcludedFieldList are in place for the first load.
            LoadFields();
            base.IsOrganizationFilter = true;
        }
        /// <summary>
        /// Changing DayStart after SetParameter moves both the DAY_START stamped on new rows and
        /// the previous-period end date (DayStart minus one day) used by the Evaluate methods.
        /// </summary>
        public DateTime DayStart
        {
            get { return this.mDayStart; }
            set { this.mDayStart = value; }
        }

        /// <summary>
        /// Sets all three filters together. Passing string.Empty for both ids selects the
        /// unfiltered branches of FillData and LoadData. The Evaluate methods instead fall back to
        /// a JOB_ID condition bound to that empty id.
        /// </summary>
        public void SetParameter(DateTime daystart, string jobclassid, string jobid)
        {
            this.DayStart = daystart;
            this.mJobClassId = jobclassid;
            this.mJobId = jobid;
        }
        /// <summary>
        /// Makes sure the table holds a row for every job and expense class pair in the current
        /// filter. It adds missing pairs with DAY_START filled in, then drops rows whose pair is no
        /// longer in the list. Amounts on existing rows are left as they are.
        /// </summary>
        public void FillData()
        {
            string sql;
            DbCommand cmdDB;

            // The same precedence as elsewhere applies: a job class id wins over a job id, and
            // with neither id set all jobs are listed.
            if (mJobClassId != string.Empty)
            {
                // The FROM list names DM_JOB and DM_EXPENSE_CLASS with no join condition, so each
                // matching job is paired with every expense class. For example, 2 jobs and 3
                // classes give 6 rows. DISTINCT removes repeated pairs.
                sql = "select distinct DM_JOB.JOB_ID, DM_JOB.JOB_NAME,DM_EXPENSE_CLASS.EXPENSE_CLASS_ID, DM_EXPENSE_CLASS.EXPENSE_CLASS_NAME from DM_JOB,DM_EXPENSE_CLASS  WHERE DM_JOB.JOB_CLASS_ID = " + base.GARRERIAMain.BuildParameterName("JOB_CLASS_ID") + " order by DM_JOB.JOB_ID,DM_EXPENSE_CLASS.EXPENSE_CLASS_ID";
                cmdDB = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                base.GARRERIAMain.DbMain.AddInParameter(cmdDB, "JOB_CLASS_ID", DbType.String, mJobClassId);
            }
            else if (mJobId != string.Empty)
            {
                // Same pairing as the class branch, narrowed to the single job bound through the
                // JOB_ID parameter.
                sql = "select distinct DM_JOB.JOB_ID, DM_JOB.JOB_NAME,DM_EXPENSE_CLASS.EXPENSE_CLASS_ID, DM_EXPENSE_CLASS.EXPENSE_CLASS_NAME from DM_JOB,DM_EXPENSE_CLASS  WHERE  DM_JOB.JOB_ID=" + base.GARRERIAMain.BuildParameterName("JOB_ID") + " ORDER BY DM_JOB.JOB_ID,DM_EXPENSE_CLASS.EXPENSE_CLASS_ID";
                cmdDB = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                base.GARRERIAMain.DbMain.AddInParameter(cmdDB, "JOB_ID", DbType.String, mJobId);
            }
            else
            {
                // No WHERE clause, so every job in DM_JOB is paired with every expense class.
                sql = "select distinct DM_JOB.JOB_ID, DM_JOB.JOB_NAME,DM_EXPENSE_CLASS.EXPENSE_CLASS_ID, DM_EXPENSE_CLASS.EXPENSE_CLASS_NAME from DM_JOB,DM_EXPENSE_CLASS  ORDER BY DM_JOB.JOB_ID,DM_EXPENSE_CLASS.EXPENSE_CLASS_ID";
                cmdDB = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            }
            // dt is a separate table that holds only the candidate pairs. this.DataTable stays the
            // object's own rows.
            DataTable dt = base.GARRERIAMain.DbMain.LoadDataTable(cmdDB, "dt");
            // A temporary three-part key lets Rows.Find look rows up. Because ITEM_ID is part of
            // the key, the lookup with an empty ITEM_ID below matches only rows that have no item.
            // Setting the key throws if the loaded rows already repeat a key.
            this.DataTable.PrimaryKey = new DataColumn[] {this.DataTable.Columns["JOB_ID"],
                        this.DataTable.Columns["ITEM_ID"],
                        this.DataTable.Columns["EXPENSE_CLASS_ID"]};
            // Two-part key on the candidate table, so DeleteOrphanRows can test each stored row's
            // pair with Find.
            dt.PrimaryKey = new DataColumn[] {dt.Columns["JOB_ID"],
                        dt.Columns["EXPENSE_CLASS_ID"]};

            foreach (DataRow dr in dt.Rows)
            {
                // A row is added only when no item-less row for this pair exists. Running FillData
                // twice therefore does not duplicate rows.
                if (this.DataTable.Rows.Find(new object[] {dr["JOB_ID"],string.Empty,
                    dr["EXPENSE_CLASS_ID"]}) == null)
                {
                    // AddNew from the base class supplies the row. Only the date, ids and display
                    // names are set here; ITEM_ID and the amounts are not touched.
                    DataRow drNew = this.AddNew();

                    drNew["DAY_START"] = DayStart;
                    drNew["JOB_ID"] = dr["JOB_ID"];
                    drNew["JOB_NAME"] = dr["JOB_NAME"];
                    drNew["EXPENSE_CLASS_ID"] = dr["EXPENSE_CLASS_ID"];
                    drNew["EXPENSE_CLASS_NAME"] = dr["EXPENSE_CLASS_NAME"];

                }
            }
            // Removes stored rows whose job and class pair dropped out of the candidate list, for
            // example a job that no longer belongs to the chosen class.
            DeleteOrphanRows(dt);
            // The key is cleared because the Evaluate methods set a different key on the same
            // table later.
            this.DataTable.PrimaryKey = null;
            Functions.ClearTable(dt);
        }
        /// <summary>
        /// Deletes rows of this.DataTable whose job and class pair is missing from dt. After each
        /// deletion it recurses from index 0 and breaks out of the current loop, so each call
        /// deletes at most one row itself. The recursion depth grows by one per deleted row.
        /// Restarting matters because Delete removes a row that was added but never accepted, which
        /// shifts later rows down by one.
        /// </summary>
        private void DeleteOrphanRows(DataTable dt)
        {
            for (int i = 0; i < this.DataTable.Rows.Count; i++)
            {
                // Rows that IsValidRow rejects are never compared or deleted.
                if (IsValidRow(i))
                {
                    // Only JOB_ID and EXPENSE_CLASS_ID are compared. Every item row of a pair that
                    // vanished is removed as well, one per recursive call.
                    if (dt.Rows.Find(new object[] { DataTable.Rows[i]["JOB_ID"], DataTable.Rows[i]["EXPENSE_CLASS_ID"] }) == null)
                    {
                        DataTable.Rows[i].Delete();
                        DeleteOrphanRows(dt);
                        break;
                    }
                }
            }
        }
        //Load Data
        public override void LoadData()
        {
            string sql;
            DbCommand cmdDB;
            if (mJobClassId != string.Empty)
            {
                // The class test reads DM_JOB.JOB_CLASS_ID from the left-joined table. A row whose
                // job is absent from DM_JOB has a null there and drops out in this branch only.
                // The organization filter from GetOrganizationFilter is appended after AND, so it
                // must be a complete predicate.
                sql = "select CA_BEGINNING_AMOUNT.*,DM_JOB.JOB_NAME,DM_ITEM.ITEM_NAME,DM_EXPENSE_CLASS.EXPENSE_CLASS_NAME from CA_BEGINNING_AMOUNT " +
                    "LEFT JOIN DM_JOB ON CA_BEGINNING_AMOUNT.JOB_ID=DM_JOB.JOB_ID LEFT JOIN DM_ITEM ON CA_BEGINNING_AMOUNT.ITEM_ID=DM_ITEM.ITEM_ID " +
                    "LEFT JOIN DM_EXPENSE_CLASS ON CA_BEGINNING_AMOUNT.EXPENSE_CLASS_ID=DM_EXPENSE_CLASS.EXPENSE_CLASS_ID " +
                    "WHERE DAY_START = " + Functions.ParseDate(DayStart) + " and " +
                    "DM_JOB.JOB_CLASS_ID = " + base.GARRERIAMain.BuildParameterName("JOB_CLASS_ID") + " AND " + GetOrganizationFilter() + " order by CA_BEGINNING_AMOUNT.JOB_ID,CA_BEGINNING_AMOUNT.ITEM_ID,CA_BEGINNING_AMOUNT.EXPENSE_CLASS_ID";
                cmdDB = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                base.GARRERIAMain.DbMain.AddInParameter(cmdDB, "JOB_CLASS_ID", DbType.String, mJobClassId);
            }
            else if (mJobId != string.Empty)
            {
                // The job test reads the id on CA_BEGINNING_AMOUNT itself, so rows with an unknown
                // job still match here.
                sql = "select CA_BEGINNING_AMOUNT.*,DM_JOB.JOB_NAME,DM_ITEM.ITEM_NAME,DM_EXPENSE_CLASS.EXPENSE_CLASS_NAME from CA_BEGINNING_AMOUNT " +
                    "LEFT JOIN DM_JOB ON CA_BEGINNING_AMOUNT.JOB_ID=DM_JOB.JOB_ID LEFT JOIN DM_ITEM ON CA_BEGINNING_AMOUNT.ITEM_ID=DM_ITEM.ITEM_ID " +
                    "LEFT JOIN DM_EXPENSE_CLASS ON CA_BEGINNING_AMOUNT.EXPENSE_CLASS_ID=DM_EXPENSE_CLASS.EXPENSE_CLASS_ID " +
                    "WHERE DAY_START = " + Functions.ParseDate(DayStart) + " and " +
                    "CA_BEGINNING_AMOUNT.JOB_ID=" + base.GARRERIAMain.BuildParameterName("JOB_ID") + " AND " + GetOrganizationFilter() + " ORDER BY CA_BEGINNING_AMOUNT.JOB_ID,CA_BEGINNING_AMOUNT.ITEM_ID,CA_BEGINNING_AMOUNT.EXPENSE_CLASS_ID";
                cmdDB = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                base.GARRERIAMain.DbMain.AddInParameter(cmdDB, "JOB_ID", DbType.String, mJobId);
            }
            else
            {
                // No job condition; only the date and the organization filter narrow the rows.
                sql = "select CA_BEGINNING_AMOUNT.*,DM_JOB.JOB_NAME,DM_ITEM.ITEM_NAME,DM_EXPENSE_CLASS.EXPENSE_CLASS_NAME from CA_BEGINNING_AMOUNT " +
                    "LEFT JOIN DM_JOB ON CA_BEGINNING_AMOUNT.JOB_ID=DM_JOB.JOB_ID LEFT JOIN DM_ITEM ON CA_BEGINNING_AMOUNT.ITEM_ID=DM_ITEM.ITEM_ID " +
                    "LEFT JOIN DM_EXPENSE_CLASS ON CA_BEGINNING_AMOUNT.EXPENSE_CLASS_ID=DM_EXPENSE_CLASS.EXPENSE_CLASS_ID " +
                    "WHERE DAY_START = " + Functions.ParseDate(DayStart) + " " +
                    "AND " + GetOrganizationFilter() + " ORDER BY CA_BEGINNING_AMOUNT.JOB_ID,CA_BEGINNING_AMOUNT.ITEM_ID,CA_BEGINNING_AMOUNT.EXPENSE_CLASS_ID";
                cmdDB = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                base.GARRERIAMain.DbMain.AddInParameter(cmdDB, "JOB_ID", DbType.String, mJobId);
            }
            LoadDataByCommand(cmdDB);
        }
        //Load Data
        public override void LoadEmptyData()
        {
            string sql;
            DbCommand cmdDB;
            sql = "select CA_BEGINNING_AMOUNT.*,DM_JOB.JOB_NAME,DM_ITEM.ITEM_NAME,DM_EXPENSE_CLASS.EXPENSE_CLASS_NAME from CA_BEGINNING_AMOUNT " +
                    "LEFT JOIN DM_JOB ON CA_BEGINNING_AMOUNT.JOB_ID=DM_JOB.JOB_ID LEFT JOIN DM_ITEM ON CA_BEGINNING_AMOUNT.ITEM_ID=DM_ITEM.ITEM_ID " +
                    "LEFT JOIN DM_EXPENSE_CLASS ON CA_BEGINNING_AMOUNT.EXPENSE_CLASS_ID=DM_EXPENSE_CLASS.EXPENSE_CLASS_ID  where 1=0";
            cmdDB = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            LoadDataByCommand(cmdDB);
        }
        /// <summary>
        /// Registers each column with its database type through FieldManager. The fourth argument
        /// is true only for PR_KEY, the Guid column. AMOUNT and AMOUNT_EXTRA are typed as Currency.
        /// </summary>
        public override void LoadFields()
        {
            //Field List
            this.FieldCollection = new List<FieldInfo>();

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY", DbType.Guid, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DAY_START", DbType.Date, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGANIZATION_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "JOB_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXPENSE_CLASS_ID", DbType.String, false));

            // The three name columns are registered too, so the grid can show them, even though
            // they come from the joins in LoadData.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "JOB_NAME", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXPENSE_CLASS_NAME", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_NAME", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AMOUNT", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AMOUNT_EXTRA", DbType.Currency, false));

            // Comma-separated, with no spaces, listing the columns that come from joined tables
            // rather than from CA_BEGINNING_AMOUNT.
            this.ExcludedFieldList = "JOB_NAME,ITEM_NAME,EXPENSE_CLASS_NAME";
        }
        /// <summary>
        /// Loads each lookup table only when the data set has no table of that name, so a second
        /// call keeps what is already loaded. Each load asks for a fixed column list and the filter
        /// ACTIVE=1. RefreshDm is the path that reloads them.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (base.DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
            {
                base.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1");
            }
            if (base.DataSet.Tables.IndexOf("DM_JOB") < 0)
            {
                base.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_JOB", "JOB_ID,JOB_NAME", "ACTIVE=1");
            }
            if (base.DataSet.Tables.IndexOf("DM_ITEM") < 0)
            {
                base.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME", "ACTIVE=1");
            }
            if (base.DataSet.Tables.IndexOf("DM_EXPENSE_CLASS") < 0)
            {
                base.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_EXPENSE_CLASS", "EXPENSE_CLASS_ID,EXPENSE_CLASS_NAME", "ACTIVE=1");
            }
        }
        /// <summary>
        /// Reloads all four lookup tables unconditionally, with the same columns and ACTIVE=1
        /// filter as LoadOtherDm but with organizations last.
        /// </summary>
        public override void RefreshDm()
        {

            base.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_JOB", "JOB_ID,JOB_NAME", "ACTIVE=1");
            base.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME", "ACTIVE=1");
            base.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_EXPENSE_CLASS", "EXPENSE_CLASS_ID,EXPENSE_CLASS_NAME", "ACTIVE=1");
            base.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1");
        }
        /// <summary>
        /// Carries material cost from the period daystartprevious to DayStart minus one day into
        /// DayStart. For each job and class it takes the opening amount plus that period's
        /// expenses, decreases and previous product cost. It keeps only the share belonging to the
        /// quantity still open at DayStart. Only classes listed in EXPENSE_ID_MATERIAL receive
        /// expenses; other classes carry only their opening amount. The results are written into
        /// this.DataTable, which then goes through UpdateData and LoadData.
        /// </summary>
        public void EvaluateMaterialMethod(DateTime daystartprevious)
        {
            // The organization filter is fetched once and reused in every query below.
            string organizationfilter = GetOrganizationFilter();
            // Existing rows are zeroed first. A pair that gets nothing from the views then ends at
            // zero instead of keeping an old amount.
            ResetData();
            string sql;
            DbCommand cmdDB;
            // Decimal places for AMOUNT and AMOUNT_EXTRA come from system variables. The (int)
            // casts throw if a stored value is not a boxed int.
            int decimalamount = (int)base.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int decimalamountorig = (int)base.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            // The material class list is turned into a SQL IN list by PopulateString in the
            // expense queries.
            string materialid = base.GARRERIAMain.SystemVars.GetSystemVar("EXPENSE_ID_MATERIAL").ToString();
            DataSet ds = new DataSet();
            string filtercolumn;
            string filtercode;
            // filtercolumn serves both as the SQL column name and as the parameter name.
            // filtercode is the value bound to it.
            if (mJobClassId != string.Empty)
            {
                filtercolumn = "JOB_CLASS_ID";
                filtercode = mJobClassId;
            }
            else
            {
                filtercolumn = "JOB_ID";
                filtercode = mJobId;
            }

            // Previous period's stored amounts become AMOUNT_BEGINNING. Every query here selects
            // the same nine columns and zeroes, with AMOUNT * 0, those it does not feed. That way
            // all rows stack in one table under TableName and can be summed per key.
            sql = "select JOB_ID,EXPENSE_CLASS_ID,AMOUNT AS AMOUNT_BEGINNING,AMOUNT_EXTRA AS AMOUNT_EXTRA_BEGINNING, AMOUNT * 0 AS QUANTITY_BEGINNING,  AMOUNT * 0 AS EXPENSE,AMOUNT * 0 AS EXPENSE_EXTRA,AMOUNT * 0 AS QUANTITY_FINISHED, AMOUNT * 0 AS QUANTITY_ENDING  from CA_BEGINNING_AMOUNT_VIEW WHERE DAY_START = " + Functions.ParseDate(daystartprevious) +
                    " and " + filtercolumn + " = " + base.GARRERIAMain.BuildParameterName(filtercolumn) + " and " + organizationfilter;
            cmdDB = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            base.GARRERIAMain.DbMain.AddInParameter(cmdDB, filtercolumn, DbType.String, filtercode);
            base.GARRERIAMain.DbMain.LoadDataSet(cmdDB, ds, this.TableName);
            // Quantity rows use '' as EXPENSE_CLASS_ID. That blank class marks the job's quantity
            // row, which the loop below finds with Find(jobid, string.Empty).
            sql = "select JOB_ID,'' AS EXPENSE_CLASS_ID,QUANTITY * 0 AS AMOUNT_BEGINNING,QUANTITY *0 AS AMOUNT_EXTRA_BEGINNING, QUANTITY AS QUANTITY_BEGINNING,  QUANTITY * 0 AS EXPENSE,QUANTITY * 0 AS EXPENSE_EXTRA,QUANTITY * 0 AS QUANTITY_FINISHED, QUANTITY * 0 AS QUANTITY_ENDING  from CA_BEGINNING_QUANTITY_VIEW WHERE DAY_START = " + Functions.ParseDate(daystartprevious) +
                  " and " + filtercolumn + " = " + base.GARRERIAMain.BuildParameterName(filtercolumn) + " and " + organizationfilter;
            cmdDB = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            base.GARRERIAMain.DbMain.AddInParameter(cmdDB, filtercolumn, DbType.String, filtercode);
            base.GARRERIAMain.DbMain.LoadDataSet(cmdDB, ds, this.TableName);

            // Expenses posted for exactly the previous period, limited to material classes and to
            // the accounts that GetSubAccountFromList expands from PRODUCT_COST_ACCOUNT_LIST.
            sql = "select JOB_ID,EXPENSE_CLASS_ID,AMOUNT *0 AS AMOUNT_BEGINNING,AMOUNT_EXTRA * 0 AS AMOUNT_EXTRA_BEGINNING, AMOUNT * 0 AS QUANTITY_BEGINNING,  AMOUNT AS EXPENSE, AMOUNT_EXTRA AS EXPENSE_EXTRA, AMOUNT * 0 AS QUANTITY_FINISHED, AMOUNT * 0 AS QUANTITY_ENDING  from CA_EXPENSE_RESULT_VIEW WHERE DAY_START = " + Functions.ParseDate(daystartprevious) +
                            " AND DAY_END =" + Functions.ParseDate(this.DayStart.AddDays(-1)) + " and EXPENSE_CLASS_ID IN " + Functions.PopulateString(materialid) + " and " + filtercolumn + " = " + base.GARRERIAMain.BuildParameterName(filtercolumn) +
                            " AND ACCOUNT_ID IN " + Functions.GetSubAccountFromList(base.GARRERIAMain, base.GARRERIAMain.SystemVars.GetSystemVar("PRODUCT_COST_ACCOUNT_LIST").ToString())
                            + " and " + organizationfilter;
            cmdDB = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            base.GARRERIAMain.DbMain.AddInParameter(cmdDB, filtercolumn, DbType.String, filtercode);
            base.GARRERIAMain.DbMain.LoadDataSet(cmdDB, ds, this.TableName);

            // Decreases enter negated so that summing subtracts them. An expense of 500 and a
            // decrease of 50 total 450.
            sql = "select JOB_ID,EXPENSE_CLASS_ID,AMOUNT *0 AS AMOUNT_BEGINNING,AMOUNT_EXTRA * 0 AS AMOUNT_EXTRA_BEGINNING, AMOUNT * 0 AS QUANTITY_BEGINNING,  AMOUNT * (-1) AS EXPENSE, AMOUNT_EXTRA * (-1) AS EXPENSE_EXTRA, AMOUNT * 0 AS QUANTITY_FINISHED, AMOUNT * 0 AS QUANTITY_ENDING  from CA_EXPENSE_DECREASE_VIEW WHERE DAY_START = " + Functions.ParseDate(daystartprevious) +
                          " AND DAY_END =" + Functions.ParseDate(this.DayStart.AddDays(-1)) + " and EXPENSE_CLASS_ID IN " + Functions.PopulateString(materialid) + " and " + filtercolumn + " = " + base.GARRERIAMain.BuildParameterName(filtercolumn) +
                          " and " + organizationfilter;
            cmdDB = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            base.GARRERIAMain.DbMain.AddInParameter(cmdDB, filtercolumn, DbType.String, filtercode);
            base.GARRERIAMain.DbMain.LoadDataSet(cmdDB, ds, this.TableName);

            // Previous product cost for the same period and material classes counts as further
            // expense.
            sql = "select JOB_ID,EXPENSE_CLASS_ID,AMOUNT *0 AS AMOUNT_BEGINNING,AMOUNT_EXTRA * 0 AS AMOUNT_EXTRA_BEGINNING, AMOUNT * 0 AS QUANTITY_BEGINNING,  AMOUNT AS EXPENSE, AMOUNT_EXTRA AS EXPENSE_EXTRA, AMOUNT * 0 AS QUANTITY_FINISHED, AMOUNT * 0 AS QUANTITY_ENDING  from CA_PREVIOUS_PRODUCT_COST_VIEW WHERE DAY_START = " + Functions.ParseDate(daystartprevious) +
                         " AND DAY_END =" + Functions.ParseDate(this.DayStart.AddDays(-1)) + " and EXPENSE_CLASS_ID IN " + Functions.PopulateString(materialid) + " and " + filtercolumn + " = " + base.GARRERIAMain.BuildParameterName(filtercolumn) +
                         " and " + organizationfilter;
            cmdDB = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            base.GARRERIAMain.DbMain.AddInParameter(cmdDB, filtercolumn, DbType.String, filtercode);
            base.GARRERIAMain.DbMain.LoadDataSet(cmdDB, ds, this.TableName);
            // The ending quantity is the beginning quantity stored for DayStart, not for
            // daystartprevious. What is open at the new start is what was left over at the end of
            // the previous period.
            sql = "select JOB_ID,'' AS EXPENSE_CLASS_ID,QUANTITY * 0 AS AMOUNT_BEGINNING,QUANTITY *0 AS AMOUNT_EXTRA_BEGINNING, QUANTITY * 0 AS QUANTITY_BEGINNING,  QUANTITY * 0 AS EXPENSE,QUANTITY * 0 AS EXPENSE_EXTRA,QUANTITY * 0 AS QUANTITY_FINISHED, QUANTITY AS QUANTITY_ENDING  from CA_BEGINNING_QUANTITY_VIEW WHERE DAY_START = " + Functions.ParseDate(DayStart) +
                    " and " + filtercolumn + " = " + base.GARRERIAMain.BuildParameterName(filtercolumn) + " and " + organizationfilter;
            cmdDB = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            base.GARRERIAMain.DbMain.AddInParameter(cmdDB, filtercolumn, DbType.String, filtercode);
            base.GARRERIAMain.DbMain.LoadDataSet(cmdDB, ds, this.TableName);

            // Quantity finished during the previous period, read for the same start and end dates
            // as the expenses.
            sql = "select JOB_ID,'' AS EXPENSE_CLASS_ID,QUANTITY *0 AS AMOUNT_BEGINNING,QUANTITY * 0 AS AMOUNT_EXTRA_BEGINNING, QUANTITY * 0 AS QUANTITY_BEGINNING,  QUANTITY * 0 AS EXPENSE, QUANTITY * 0 AS EXPENSE_EXTRA, QUANTITY AS QUANTITY_FINISHED, QUANTITY * 0 AS QUANTITY_ENDING  from CA_FINISHED_QUANTITY_VIEW WHERE DAY_START = " + Functions.ParseDate(daystartprevious) +
                  " AND DAY_END =" + Functions.ParseDate(this.DayStart.AddDays(-1)) + " and " + filtercolumn + " = " + base.GARRERIAMain.BuildParameterName(filtercolumn) +
                  " and " + organizationfilter;
            cmdDB = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            base.GARRERIAMain.DbMain.AddInParameter(cmdDB, filtercolumn, DbType.String, filtercode);
            base.GARRERIAMain.DbMain.LoadDataSet(cmdDB, ds, this.TableName);

            // GroupTable is given JOB_ID,EXPENSE_CLASS_ID as keys and the seven value columns. The
            // primary key set next needs one row per key pair, because a DataTable refuses a key
            // whose values repeat.
            Functions.GroupTable(ds, this.TableName, this.TableName, "JOB_ID,EXPENSE_CLASS_ID", "AMOUNT_BEGINNING,AMOUNT_EXTRA_BEGINNING,QUANTITY_BEGINNING,EXPENSE,EXPENSE_EXTRA,QUANTITY_FINISHED,QUANTITY_ENDING");

            ds.Tables[this.TableName].PrimaryKey = new DataColumn[] {ds.Tables[this.TableName].Columns["JOB_ID"],
                        ds.Tables[this.TableName].Columns["EXPENSE_CLASS_ID"]};
           
            // Here this.DataTable is keyed without ITEM_ID, unlike in FillData. Rows are matched
            // by job and class alone.
            base.DataTable.PrimaryKey = new DataColumn[] {this.DataTable.Columns["JOB_ID"],
                        this.DataTable.Columns["EXPENSE_CLASS_ID"]};

            foreach (DataRow dr in ds.Tables[this.TableName].Rows)
            {
                // Column names are read in lower case; DataRow indexing by name falls back to a
                // case-insensitive match.
                string jobid = dr["job_id"].ToString();
                string expenseclassid = dr["expense_class_id"].ToString();

                // Blank-class rows hold quantities only and are not written. Each classed row is
                // paired with its job's quantity row.
                if (expenseclassid.Trim().Length != 0)
                {
                    decimal amount = 0;
                    decimal amountorig = 0;
                    // The job's quantity totals. If the job has no quantity row at all, the else
                    // branch below keeps only the opening amount.
                    DataRow dr1 = ds.Tables[this.TableName].Rows.Find(new object[] { jobid, string.Empty });
                    if (dr1 != null)
                    {
                        decimal quantity_ending = (decimal)dr1["QUANTITY_ENDING"];
                        decimal quantity_finished = (decimal)dr1["QUANTITY_FINISHED"];

                        // Nothing finished, so the whole available cost stays open. For example,
                        // opening 600 plus expense 400 carries 1000.
                        if (quantity_finished == 0)
                        {
                            amount = (decimal)dr["AMOUNT_BEGINNING"] + (decimal)dr["EXPENSE"];
                            amountorig = (decimal)dr["AMOUNT_EXTRA_BEGINNING"] + (decimal)dr["EXPENSE_EXTRA"];
                        }
                        else
                        {
                            // A zero denominator (finished and ending cancel out) would make the
                            // division throw, so that case yields zero.
                            if (quantity_finished + quantity_ending != 0)
                            {
                                // Open share equals available cost over total quantity times
                                // ending quantity. For example, available 1000, finished 80 and
                                // ending 20 give 1000 / 100 * 20 = 200, rounded to DECIMAL_AMOUNT
                                // places.
                                amount = Functions.Round(((decimal)dr["AMOUNT_BEGINNING"] + (decimal)dr["EXPENSE"]) / (quantity_finished + quantity_ending) * quantity_ending, decimalamount);
                                amountorig = Functions.Round(((decimal)dr["AMOUNT_EXTRA_BEGINNING"] + (decimal)dr["EXPENSE_EXTRA"]) / (quantity_finished + quantity_ending) * quantity_ending, decimalamountorig);
                            }
                            else
                            {
                                amount = 0;
                                amountorig = 0;
                            }

                            // Caps the open share at the available cost. With finished -10 and
                            // ending 20 the formula gives 1000 / 10 * 20 = 2000, so 1000 is kept.
                            // The check compares only AMOUNT, but both amounts are replaced.
                            if (amount > ((decimal)dr["AMOUNT_BEGINNING"] + (decimal)dr["EXPENSE"]))
                            {
                                amount = (decimal)dr["AMOUNT_BEGINNING"] + (decimal)dr["EXPENSE"];
                                amountorig = (decimal)dr["AMOUNT_EXTRA_BEGINNING"] + (decimal)dr["EXPENSE_EXTRA"];
                            }
                        }
                    }
                    else
                    {
                        // No quantity row for the job: only the opening amount is carried, and the
                        // period's expense is not added.
                        amount = (decimal)dr["AMOUNT_BEGINNING"];
                        amountorig = (decimal)dr["AMOUNT_EXTRA_BEGINNING"];
                    }

                    // Updates the existing row for this job and class, or creates one. Because
                    // ResetData ran first, rows not reached here stay at zero.
                    DataRow dr2 = this.DataTable.Rows.Find(new object[] { jobid, expenseclassid });
                    if (dr2 != null)
                    {
                        dr2["AMOUNT"] = amount;
                        dr2["AMOUNT_EXTRA"] = amountorig;
                    }
                    else
                    {
                        // New rows get job, class, date and amounts; ITEM_ID is not set here.
                        dr2 = this.AddNew();
                        dr2["JOB_ID"] = dr["JOB_ID"];
                        dr2["EXPENSE_CLASS_ID"] = dr["EXPENSE_CLASS_ID"];
                        dr2["DAY_START"] = DayStart;
                        dr2["AMOUNT"] = amount;
                        dr2["AMOUNT_EXTRA"] = amountorig;
                    }
                }
            }
            // The key is removed before saving so other methods can set their own key on the same
            // table.
            this.DataTable.PrimaryKey = null;
            Functions.ClearDataSet(ds);
            // UpdateData runs on the computed table first, then LoadData refills it from
            // LoadData's query for DayStart.
            UpdateData();
            LoadData();

        }
        /// <summary>
        /// Works like EvaluateMaterialMethod with two differences. The expense, decrease and
        /// previous-cost queries are not limited to material classes. Non-material classes split
        /// cost against an equivalent ending quantity scaled by FINISHED_PERCENTAGE, while material
        /// classes use the full ending quantity.
        /// </summary>
        public void EvaluateFinisedProductEquivalanceMethod(DateTime daystartprevious)
        {
            string organizationfilter = GetOrganizationFilter();
            // Existing amounts are zeroed before recalculating, as in the material method.
            ResetData();
            string sql;
            DbCommand cmdDB;
            string materialid = base.GARRERIAMain.SystemVars.GetSystemVar("EXPENSE_ID_MATERIAL").ToString();
            int decimalamount = (int)base.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int decimalamountorg = (int)base.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            DataSet ds = new DataSet();
            string filtercolumn;
            string filtercode;
            if (mJobClassId != string.Empty)
            {
                filtercolumn = "JOB_CLASS_ID";
                filtercode = mJobClassId;
            }
            else
            {
                filtercolumn = "JOB_ID";
                filtercode = mJobId;
            }


            // Each source here carries a tenth column, QUANTITY_ENDING_EQUIVALENT, zeroed in the
            // sources that do not feed it.
            sql = "select JOB_ID,EXPENSE_CLASS_ID,AMOUNT AS AMOUNT_BEGINNING,AMOUNT_EXTRA AS AMOUNT_EXTRA_BEGINNING, AMOUNT * 0 AS QUANTITY_BEGINNING,  AMOUNT * 0 AS EXPENSE,AMOUNT * 0 AS EXPENSE_EXTRA,AMOUNT * 0 AS QUANTITY_FINISHED, AMOUNT * 0 AS QUANTITY_ENDING, AMOUNT * 0 AS QUANTITY_ENDING_EQUIVALENT  from CA_BEGINNING_AMOUNT_VIEW WHERE DAY_START = " + Functions.ParseDate(daystartprevious) +
                    " and " + filtercolumn + " = " + base.GARRERIAMain.BuildParameterName(filtercolumn) + " and " + organizationfilter;
            cmdDB = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            base.GARRERIAMain.DbMain.AddInParameter(cmdDB, filtercolumn, DbType.String, filtercode);
            base.GARRERIAMain.DbMain.LoadDataSet(cmdDB, ds, this.TableName);

            sql = "select JOB_ID,'' AS EXPENSE_CLASS_ID,QUANTITY * 0 AS AMOUNT_BEGINNING,QUANTITY *0 AS AMOUNT_EXTRA_BEGINNING, QUANTITY AS QUANTITY_BEGINNING,  QUANTITY * 0 AS EXPENSE,QUANTITY * 0 AS EXPENSE_EXTRA,QUANTITY * 0 AS QUANTITY_FINISHED, QUANTITY * 0 AS QUANTITY_ENDING, QUANTITY *0 AS QUANTITY_ENDING_EQUIVALENT  from CA_BEGINNING_QUANTITY_VIEW WHERE DAY_START = " + Functions.ParseDate(daystartprevious) +
                  " and " + filtercolumn + " = " + base.GARRERIAMain.BuildParameterName(filtercolumn) + " and " + organizationfilter;
            cmdDB = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            base.GARRERIAMain.DbMain.AddInParameter(cmdDB, filtercolumn, DbType.String, filtercode);
            base.GARRERIAMain.DbMain.LoadDataSet(cmdDB, ds, this.TableName);

            // Expenses for the previous period are restricted by account list only, so every class
            // receives them.
            sql = "select JOB_ID,EXPENSE_CLASS_ID,AMOUNT *0 AS AMOUNT_BEGINNING,AMOUNT_EXTRA * 0 AS AMOUNT_EXTRA_BEGINNING, AMOUNT * 0 AS QUANTITY_BEGINNING,  AMOUNT AS EXPENSE, AMOUNT_EXTRA AS EXPENSE_EXTRA, AMOUNT * 0 AS QUANTITY_FINISHED, AMOUNT * 0 AS QUANTITY_ENDING, AMOUNT *0 AS QUANTITY_ENDING_EQUIVALENT  from CA_EXPENSE_RESULT_VIEW WHERE DAY_START = " + Functions.ParseDate(daystartprevious) +
                            " AND DAY_END =" + Functions.ParseDate(this.DayStart.AddDays(-1)) + " and " + filtercolumn + " = " + base.GARRERIAMain.BuildParameterName(filtercolumn) +
                            " AND ACCOUNT_ID IN " + Functions.GetSubAccountFromList(base.GARRERIAMain, base.GARRERIAMain.SystemVars.GetSystemVar("PRODUCT_COST_ACCOUNT_LIST").ToString())
                            + " and " + organizationfilter;
            cmdDB = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            base.GARRERIAMain.DbMain.AddInParameter(cmdDB, filtercolumn, DbType.String, filtercode);
            base.GARRERIAMain.DbMain.LoadDataSet(cmdDB, ds, this.TableName);

            sql = "select JOB_ID,EXPENSE_CLASS_ID,AMOUNT *0 AS AMOUNT_BEGINNING,AMOUNT_EXTRA * 0 AS AMOUNT_EXTRA_BEGINNING, AMOUNT * 0 AS QUANTITY_BEGINNING,  AMOUNT * (-1) AS EXPENSE, AMOUNT_EXTRA * (-1) AS EXPENSE_EXTRA, AMOUNT * 0 AS QUANTITY_FINISHED, AMOUNT * 0 AS QUANTITY_ENDING  from CA_EXPENSE_DECREASE_VIEW WHERE DAY_START = " + Functions.ParseDate(daystartprevious) +
                          " AND DAY_END =" + Functions.ParseDate(this.DayStart.AddDays(-1)) + " and " + filtercolumn + " = " + base.GARRERIAMain.BuildParameterName(filtercolumn) +
                          " and " + organizationfilter;
            cmdDB = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            base.GARRERIAMain.DbMain.AddInParameter(cmdDB, filtercolumn, DbType.String, filtercode);
            base.GARRERIAMain.DbMain.LoadDataSet(cmdDB, ds, this.TableName);

            sql = "select JOB_ID,EXPENSE_CLASS_ID,AMOUNT *0 AS AMOUNT_BEGINNING,AMOUNT_EXTRA * 0 AS AMOUNT_EXTRA_BEGINNING, AMOUNT * 0 AS QUANTITY_BEGINNING,  AMOUNT AS EXPENSE, AMOUNT_EXTRA AS EXPENSE_EXTRA, AMOUNT * 0 AS QUANTITY_FINISHED, AMOUNT * 0 AS QUANTITY_ENDING  from CA_PREVIOUS_PRODUCT_COST_VIEW WHERE DAY_START = " + Functions.ParseDate(daystartprevious) +
                         " AND DAY_END =" + Functions.ParseDate(this.DayStart.AddDays(-1)) + " and " + filtercolumn + " = " + base.GARRERIAMain.BuildParameterName(filtercolumn) +
                         " and " + organizationfilter;
            cmdDB = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            base.GARRERIAMain.DbMain.AddInParameter(cmdDB, filtercolumn, DbType.String, filtercode);
            base.GARRERIAMain.DbMain.LoadDataSet(cmdDB, ds, this.TableName);

            // Equivalent ending quantity is QUANTITY * FINISHED_PERCENTAGE / 100. For example, 40
            // units at 25 percent count as 10.
            sql = "select JOB_ID,'' AS EXPENSE_CLASS_ID,QUANTITY * 0 AS AMOUNT_BEGINNING,QUANTITY *0 AS AMOUNT_EXTRA_BEGINNING, QUANTITY * 0 AS QUANTITY_BEGINNING,  QUANTITY * 0 AS EXPENSE,QUANTITY * 0 AS EXPENSE_EXTRA,QUANTITY * 0 AS QUANTITY_FINISHED, QUANTITY AS QUANTITY_ENDING, QUANTITY * FINISHED_PERCENTAGE/100 AS QUANTITY_ENDING_EQUIVALENT  from CA_BEGINNING_QUANTITY_VIEW WHERE DAY_START = " + Functions.ParseDate(DayStart) +
                  " and " + filtercolumn + " = " + base.GARRERIAMain.BuildParameterName(filtercolumn) + " and " + organizationfilter;
            cmdDB = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            base.GARRERIAMain.DbMain.AddInParameter(cmdDB, filtercolumn, DbType.String, filtercode);
            base.GARRERIAMain.DbMain.LoadDataSet(cmdDB, ds, this.TableName);

            sql = "select JOB_ID,'' AS EXPENSE_CLASS_ID,QUANTITY *0 AS AMOUNT_BEGINNING,QUANTITY * 0 AS AMOUNT_EXTRA_BEGINNING, QUANTITY * 0 AS QUANTITY_BEGINNING,  QUANTITY * 0 AS EXPENSE, QUANTITY * 0 AS EXPENSE_EXTRA, QUANTITY AS QUANTITY_FINISHED, QUANTITY * 0 AS QUANTITY_ENDING, QUANTITY * 0 AS QUANTITY_ENDING_EQUIVALENT  from CA_FINISHED_QUANTITY_VIEW WHERE DAY_START = " + Functions.ParseDate(daystartprevious) +
                  " AND DAY_END =" + Functions.ParseDate(this.DayStart.AddDays(-1)) + " and " + filtercolumn + " = " + base.GARRERIAMain.BuildParameterName(filtercolumn) +
                  " and " + organizationfilter;
            cmdDB = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            base.GARRERIAMain.DbMain.AddInParameter(cmdDB, filtercolumn, DbType.String, filtercode);
            base.GARRERIAMain.DbMain.LoadDataSet(cmdDB, ds, this.TableName);

            // The equivalent quantity is totalled alongside the other seven value columns per job
            // and class.
            Functions.GroupTable(ds, this.TableName, this.TableName, "JOB_ID,EXPENSE_CLASS_ID", "AMOUNT_BEGINNING,AMOUNT_EXTRA_BEGINNING,QUANTITY_BEGINNING,EXPENSE,EXPENSE_EXTRA,QUANTITY_FINISHED,QUANTITY_ENDING,QUANTITY_ENDING_EQUIVALENT");

            ds.Tables[this.TableName].PrimaryKey = new DataColumn[] {ds.Tables[this.TableName].Columns["JOB_ID"],
                        ds.Tables[this.TableName].Columns["EXPENSE_CLASS_ID"]};
            base.DataTable.PrimaryKey = new DataColumn[] {this.DataTable.Columns["JOB_ID"],
                        this.DataTable.Columns["EXPENSE_CLASS_ID"]};

            foreach (DataRow dr in ds.Tables[this.TableName].Rows)
            {
                string jobid = dr["job_id"].ToString();
                string expenseclassid = dr["expense_class_id"].ToString();

                if (expenseclassid.Trim().Length != 0)
                {
                    decimal amount = 0;
                    decimal amountorig = 0;
                    DataRow dr1 = ds.Tables[this.TableName].Rows.Find(new object[] { jobid, string.Empty });
                    if (dr1 != null)
                    {
                        decimal quantity_ending;
                        // Classes in the EXPENSE_ID_MATERIAL list use the full ending quantity;
                        // all other classes use the equivalent. With available 1000, finished 80
                        // and ending 40 at 25 percent, a material class keeps 1000 / 120 * 40 =
                        // 333.33. Another class keeps 1000 / 90 * 10 = 111.11 when DECIMAL_AMOUNT
                        // is 2.
                        if (Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(expenseclassid, materialid))
                        {
                            quantity_ending = (decimal)dr1["QUANTITY_ENDING"];
                        }
                        else
                        {
                            quantity_ending = (decimal)dr1["QUANTITY_ENDING_EQUIVALENT"];
                        }

                        decimal quantity_finished = (decimal)dr1["QUANTITY_FINISHED"];

                        if (quantity_finished == 0)
                        {
                            amount = (decimal)dr["AMOUNT_BEGINNING"] + (decimal)dr["EXPENSE"];
                            amountorig = (decimal)dr["AMOUNT_EXTRA_BEGINNING"] + (decimal)dr["EXPENSE_EXTRA"];
                        }
                        else
                        {
                            // The zero check, the proportional split and the cap that follow are
                            // the same as in the material method, applied to the chosen quantity.
                            if (quantity_finished + quantity_ending != 0)
                            {
                                amount = Functions.Round(((decimal)dr["AMOUNT_BEGINNING"] + (decimal)dr["EXPENSE"]) / (quantity_finished + quantity_ending) * quantity_ending, decimalamount);
                                amountorig = Functions.Round(((decimal)dr["AMOUNT_EXTRA_BEGINNING"] + (decimal)dr["EXPENSE_EXTRA"]) / (quantity_finished + quantity_ending) * quantity_ending, decimalamountorg);
                            }
                            else
                            {
                                amount = 0;
                                amountorig = 0;
                            }

                            if (amount > ((decimal)dr["AMOUNT_BEGINNING"] + (decimal)dr["EXPENSE"]))
                            {
                                amount = (decimal)dr["AMOUNT_BEGINNING"] + (decimal)dr["EXPENSE"];
                                amountorig = (decimal)dr["AMOUNT_EXTRA_BEGINNING"] + (decimal)dr["EXPENSE_EXTRA"];
                            }
                        }
                    }
                    else
                    {
                        amount = (decimal)dr["AMOUNT_BEGINNING"];
                        amountorig = (decimal)dr["AMOUNT_EXTRA_BEGINNING"];
                    }

                    // Matched on job and class only, as in the material method, since the key set
                    // above has no ITEM_ID.
                    DataRow dr2 = this.DataTable.Rows.Find(new object[] { jobid, expenseclassid });
                    if (dr2 != null)
                    {
                        dr2["AMOUNT"] = amount;
                        dr2["AMOUNT_EXTRA"] = amountorig;
                    }
                    else
                    {
                        dr2 = this.AddNew();
                        dr2["JOB_ID"] = dr["JOB_ID"];
                        dr2["EXPENSE_CLASS_ID"] = dr["EXPENSE_CLASS_ID"];
                        dr2["DAY_START"] = DayStart;
                        dr2["AMOUNT"] = amount;
                        dr2["AMOUNT_EXTRA"] = amountorig;
                    }
                }
            }

            this.DataTable.PrimaryKey = null;
            Functions.ClearDataSet(ds);
            UpdateData();
            LoadData();

        }



        /// <summary>
        /// Same calculation as the equivalence method, but keyed by job, item and class. Opening
        /// amounts and all quantities carry ITEM_ID from their views. The expense sources have no
        /// item, so they are loaded into a separate scratch set and spread over items by
        /// DistributeItem before totalling.
        /// </summary>
        public void EvaluateFinisedProductEquivalanceMethodByProduct(DateTime daystartprevious)
        {
            string organizationfilter = GetOrganizationFilter();
            ResetData();
            string sql;
            DbCommand cmdDB;
            string materialid = base.GARRERIAMain.SystemVars.GetSystemVar("EXPENSE_ID_MATERIAL").ToString();
            int decimalamount = (int)base.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int decimalamountorg = (int)base.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            DataSet ds = new DataSet();
            // ds1 receives the item-less expense rows under the table name "TMP", apart from the
            // per-item rows in ds.
            DataSet ds1 = new DataSet();
            string filtercolumn;
            string filtercode;
            if (mJobClassId != string.Empty)
            {
                filtercolumn = "JOB_CLASS_ID";
                filtercode = mJobClassId;
            }
            else
            {
                filtercolumn = "JOB_ID";
                filtercode = mJobId;
            }

            // ITEM_ID is selected so opening amounts stay per item.
            sql = "select JOB_ID,ITEM_ID,EXPENSE_CLASS_ID,AMOUNT AS AMOUNT_BEGINNING,AMOUNT_EXTRA AS AMOUNT_EXTRA_BEGINNING, AMOUNT * 0 AS QUANTITY_BEGINNING,  AMOUNT * 0 AS EXPENSE,AMOUNT * 0 AS EXPENSE_EXTRA,AMOUNT * 0 AS QUANTITY_FINISHED, AMOUNT * 0 AS QUANTITY_ENDING, AMOUNT * 0 AS QUANTITY_ENDING_EQUIVALENT  from CA_BEGINNING_AMOUNT_VIEW WHERE DAY_START = " + Functions.ParseDate(daystartprevious) +
                    " and " + filtercolumn + " = " + base.GARRERIAMain.BuildParameterName(filtercolumn) + " and " + organizationfilter;
            cmdDB = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            base.GARRERIAMain.DbMain.AddInParameter(cmdDB, filtercolumn, DbType.String, filtercode);
            base.GARRERIAMain.DbMain.LoadDataSet(cmdDB, ds, this.TableName);

            sql = "select JOB_ID,ITEM_ID,'' AS EXPENSE_CLASS_ID,QUANTITY * 0 AS AMOUNT_BEGINNING,QUANTITY *0 AS AMOUNT_EXTRA_BEGINNING, QUANTITY AS QUANTITY_BEGINNING,  QUANTITY * 0 AS EXPENSE,QUANTITY * 0 AS EXPENSE_EXTRA,QUANTITY * 0 AS QUANTITY_FINISHED, QUANTITY * 0 AS QUANTITY_ENDING, QUANTITY *0 AS QUANTITY_ENDING_EQUIVALENT  from CA_BEGINNING_QUANTITY_VIEW WHERE DAY_START = " + Functions.ParseDate(daystartprevious) +
                  " and " + filtercolumn + " = " + base.GARRERIAMain.BuildParameterName(filtercolumn) + " and " + organizationfilter;
            cmdDB = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            base.GARRERIAMain.DbMain.AddInParameter(cmdDB, filtercolumn, DbType.String, filtercode);
            base.GARRERIAMain.DbMain.LoadDataSet(cmdDB, ds, this.TableName);

            // The expense queries select no ITEM_ID and go to ds1 "TMP", not to the main table.
            sql = "select JOB_ID,EXPENSE_CLASS_ID,AMOUNT *0 AS AMOUNT_BEGINNING,AMOUNT_EXTRA * 0 AS AMOUNT_EXTRA_BEGINNING, AMOUNT * 0 AS QUANTITY_BEGINNING,  AMOUNT AS EXPENSE, AMOUNT_EXTRA AS EXPENSE_EXTRA, AMOUNT * 0 AS QUANTITY_FINISHED, AMOUNT * 0 AS QUANTITY_ENDING, AMOUNT *0 AS QUANTITY_ENDING_EQUIVALENT  from CA_EXPENSE_RESULT_VIEW WHERE DAY_START = " + Functions.ParseDate(daystartprevious) +
                            " AND DAY_END =" + Functions.ParseDate(this.DayStart.AddDays(-1)) + " and " + filtercolumn + " = " + base.GARRERIAMain.BuildParameterName(filtercolumn) +
                            " AND ACCOUNT_ID IN " + Functions.GetSubAccountFromList(base.GARRERIAMain, base.GARRERIAMain.SystemVars.GetSystemVar("PRODUCT_COST_ACCOUNT_LIST").ToString())
                            + " and " + organizationfilter;
            cmdDB = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            base.GARRERIAMain.DbMain.AddInParameter(cmdDB, filtercolumn, DbType.String, filtercode);
            base.GARRERIAMain.DbMain.LoadDataSet(cmdDB, ds1, "TMP");

            sql = "select JOB_ID,EXPENSE_CLASS_ID,AMOUNT *0 AS AMOUNT_BEGINNING,AMOUNT_EXTRA * 0 AS AMOUNT_EXTRA_BEGINNING, AMOUNT * 0 AS QUANTITY_BEGINNING,  AMOUNT * (-1) AS EXPENSE, AMOUNT_EXTRA * (-1) AS EXPENSE_EXTRA, AMOUNT * 0 AS QUANTITY_FINISHED, AMOUNT * 0 AS QUANTITY_ENDING  from CA_EXPENSE_DECREASE_VIEW WHERE DAY_START = " + Functions.ParseDate(daystartprevious) +
                          " AND DAY_END =" + Functions.ParseDate(this.DayStart.AddDays(-1)) + " and " + filtercolumn + " = " + base.GARRERIAMain.BuildParameterName(filtercolumn) +
                          " and " + organizationfilter;
            cmdDB = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            base.GARRERIAMain.DbMain.AddInParameter(cmdDB, filtercolumn, DbType.String, filtercode);
            base.GARRERIAMain.DbMain.LoadDataSet(cmdDB, ds1, "TMP");

            sql = "select JOB_ID,EXPENSE_CLASS_ID,AMOUNT *0 AS AMOUNT_BEGINNING,AMOUNT_EXTRA * 0 AS AMOUNT_EXTRA_BEGINNING, AMOUNT * 0 AS QUANTITY_BEGINNING,  AMOUNT AS EXPENSE, AMOUNT_EXTRA AS EXPENSE_EXTRA, AMOUNT * 0 AS QUANTITY_FINISHED, AMOUNT * 0 AS QUANTITY_ENDING  from CA_PREVIOUS_PRODUCT_COST_VIEW WHERE DAY_START = " + Functions.ParseDate(daystartprevious) +
                         " AND DAY_END =" + Functions.ParseDate(this.DayStart.AddDays(-1)) + " and " + filtercolumn + " = " + base.GARRERIAMain.BuildParameterName(filtercolumn) +
                         " and " + organizationfilter;
            cmdDB = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            base.GARRERIAMain.DbMain.AddInParameter(cmdDB, filtercolumn, DbType.String, filtercode);
            base.GARRERIAMain.DbMain.LoadDataSet(cmdDB, ds1, "TMP");

            // Arguments are passed as (ds, ds1), which DistributeItem receives as its parameters
            // ds1 and ds. The main table therefore lands in its ds1, and TMP in its ds. The TMP
            // rows must be loaded before this call because it reads them.
            DistributeItem(ds, ds1, daystartprevious);


            // Ending and equivalent quantities per job and item at DayStart.
            sql = "select JOB_ID,ITEM_ID,'' AS EXPENSE_CLASS_ID,QUANTITY * 0 AS AMOUNT_BEGINNING,QUANTITY *0 AS AMOUNT_EXTRA_BEGINNING, QUANTITY * 0 AS QUANTITY_BEGINNING,  QUANTITY * 0 AS EXPENSE,QUANTITY * 0 AS EXPENSE_EXTRA,QUANTITY * 0 AS QUANTITY_FINISHED, QUANTITY AS QUANTITY_ENDING, QUANTITY * FINISHED_PERCENTAGE/100 AS QUANTITY_ENDING_EQUIVALENT  from CA_BEGINNING_QUANTITY_VIEW WHERE DAY_START = " + Functions.ParseDate(DayStart) +
                  " and " + filtercolumn + " = " + base.GARRERIAMain.BuildParameterName(filtercolumn) + " and " + organizationfilter;
            cmdDB = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            base.GARRERIAMain.DbMain.AddInParameter(cmdDB, filtercolumn, DbType.String, filtercode);
            base.GARRERIAMain.DbMain.LoadDataSet(cmdDB, ds, this.TableName);

            sql = "select JOB_ID,ITEM_ID,'' AS EXPENSE_CLASS_ID,QUANTITY *0 AS AMOUNT_BEGINNING,QUANTITY * 0 AS AMOUNT_EXTRA_BEGINNING, QUANTITY * 0 AS QUANTITY_BEGINNING,  QUANTITY * 0 AS EXPENSE, QUANTITY * 0 AS EXPENSE_EXTRA, QUANTITY AS QUANTITY_FINISHED, QUANTITY * 0 AS QUANTITY_ENDING, QUANTITY * 0 AS QUANTITY_ENDING_EQUIVALENT  from CA_FINISHED_QUANTITY_VIEW WHERE DAY_START = " + Functions.ParseDate(daystartprevious) +
                  " AND DAY_END =" + Functions.ParseDate(this.DayStart.AddDays(-1)) + " and " + filtercolumn + " = " + base.GARRERIAMain.BuildParameterName(filtercolumn) +
                  " and " + organizationfilter;
            cmdDB = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            base.GARRERIAMain.DbMain.AddInParameter(cmdDB, filtercolumn, DbType.String, filtercode);
            base.GARRERIAMain.DbMain.LoadDataSet(cmdDB, ds, this.TableName);

            // Grouping now uses three keys, so each job, item and class gets one total.
            Functions.GroupTable(ds, this.TableName, this.TableName, "JOB_ID,ITEM_ID,EXPENSE_CLASS_ID", "AMOUNT_BEGINNING,AMOUNT_EXTRA_BEGINNING,QUANTITY_BEGINNING,EXPENSE,EXPENSE_EXTRA,QUANTITY_FINISHED,QUANTITY_ENDING,QUANTITY_ENDING_EQUIVALENT");

            ds.Tables[this.TableName].PrimaryKey = new DataColumn[] {ds.Tables[this.TableName].Columns["JOB_ID"],
                        ds.Tables[this.TableName].Columns["ITEM_ID"],
                        ds.Tables[this.TableName].Columns["EXPENSE_CLASS_ID"]};
            base.DataTable.PrimaryKey = new DataColumn[] {this.DataTable.Columns["JOB_ID"],
                        this.DataTable.Columns["ITEM_ID"],
                        this.DataTable.Columns["EXPENSE_CLASS_ID"]};

            foreach (DataRow dr in ds.Tables[this.TableName].Rows)
            {
                // itemid stays whatever the grouped row holds; rows created by DistributeItem
                // without ratios carry an empty ITEM_ID.
                string jobid = dr["job_id"].ToString();
                string itemid = dr["item_id"].ToString();
                string expenseclassid = dr["expense_class_id"].ToString();

                if (expenseclassid.Trim().Length != 0)
                {
                    decimal amount = 0;
                    decimal amountorig = 0;
                    // The quantity row for the same job and item. A job-level expense row with an
                    // empty ITEM_ID only finds a quantity row whose ITEM_ID is also empty.
                    DataRow dr1 = ds.Tables[this.TableName].Rows.Find(new object[] { jobid, itemid, string.Empty });
                    if (dr1 != null)
                    {
                        decimal quantity_ending;
                        if (Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(expenseclassid, materialid))
                        {
                            quantity_ending = (decimal)dr1["QUANTITY_ENDING"];
                        }
                        else
                        {
                            quantity_ending = (decimal)dr1["QUANTITY_ENDING_EQUIVALENT"];
                        }

                        decimal quantity_finished = (decimal)dr1["QUANTITY_FINISHED"];

                        if (quantity_finished == 0)
                        {
                            amount = (decimal)dr["AMOUNT_BEGINNING"] + (decimal)dr["EXPENSE"];
                            amountorig = (decimal)dr["AMOUNT_EXTRA_BEGINNING"] + (decimal)dr["EXPENSE_EXTRA"];
                        }
                        else
                        {
                            if (quantity_finished + quantity_ending != 0)
                            {
                                amount = Functions.Round(((decimal)dr["AMOUNT_BEGINNING"] + (decimal)dr["EXPENSE"]) / (quantity_finished + quantity_ending) * quantity_ending, decimalamount);
                                amountorig = Functions.Round(((decimal)dr["AMOUNT_EXTRA_BEGINNING"] + (decimal)dr["EXPENSE_EXTRA"]) / (quantity_finished + quantity_ending) * quantity_ending, decimalamountorg);
                            }
                            else
                            {
                                amount = 0;
                                amountorig = 0;
                            }

                            if (amount > ((decimal)dr["AMOUNT_BEGINNING"] + (decimal)dr["EXPENSE"]))
                            {
                                amount = (decimal)dr["AMOUNT_BEGINNING"] + (decimal)dr["EXPENSE"];
                                amountorig = (decimal)dr["AMOUNT_EXTRA_BEGINNING"] + (decimal)dr["EXPENSE_EXTRA"];
                            }
                        }
                    }
                    else
                    {
                        amount = (decimal)dr["AMOUNT_BEGINNING"];
                        amountorig = (decimal)dr["AMOUNT_EXTRA_BEGINNING"];
                    }

                    // The match includes ITEM_ID, so each item keeps its own row. A new row below
                    // gets the item copied from the grouped row.
                    DataRow dr2 = this.DataTable.Rows.Find(new object[] { jobid, itemid, expenseclassid });
                    if (dr2 != null)
                    {
                        dr2["AMOUNT"] = amount;
                        dr2["AMOUNT_EXTRA"] = amountorig;
                    }
                    else
                    {
                        dr2 = this.AddNew();
                        dr2["JOB_ID"] = dr["JOB_ID"];
                        dr2["ITEM_ID"] = dr["ITEM_ID"];
                        dr2["EXPENSE_CLASS_ID"] = dr["EXPENSE_CLASS_ID"];
                        dr2["DAY_START"] = DayStart;
                        dr2["AMOUNT"] = amount;
                        dr2["AMOUNT_EXTRA"] = amountorig;
                    }
                }
            }

            this.DataTable.PrimaryKey = null;
            Functions.ClearDataSet(ds);
            UpdateData();
            LoadData();

        }

        /// <summary>
        /// Zeroes AMOUNT and AMOUNT_EXTRA on each row that IsValidRow accepts. It adds and deletes
        /// nothing, so rows keep their ids and dates.
        /// </summary>
        private void ResetData()
        {
            foreach (DataRow dr in this.DataTable.Rows)
            {
                if (IsValidRow(dr))
                {
                    dr["AMOUNT"] = 0;
                    dr["AMOUNT_EXTRA"] = 0;
                }
            }
        }
        /// <summary>
        /// Adds a fully filled row, including ITEM_ID. EndEdit closes the edit that the row may
        /// still be in after being filled.
        /// </summary>
        public void AddNew(DateTime startdate, string jobid, string itemid, string expenseclassid, decimal amount, decimal amountorig)
        {
            DataRow dr = AddNew();
            dr["DAY_START"] = startdate;
            dr["JOB_ID"] = jobid;
            dr["ITEM_ID"] = itemid;
            dr["EXPENSE_CLASS_ID"] = expenseclassid;
            dr["AMOUNT"] = amount;
            dr["AMOUNT_EXTRA"] = amountorig;
            dr.EndEdit();
        }

        /// <summary>
        /// Spreads each job-level expense total over that job's items in proportion to the stored
        /// ratios, adding one row per item to the main table. Here ds1 holds the main table and ds
        /// holds "TMP".
        /// </summary>
        private void DistributeItem(System.Data.DataSet ds1, DataSet ds, DateTime daystartprevious)
        {
            // dt is the main scratch table that the by-product method totals afterwards.
            DataTable dt = ds1.Tables[TableName];
            // The same decimal places as the caller are read again here for rounding each share.
            int decimalamount = (int)base.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int decimalamountorg = (int)base.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");

            // TMP is totalled per job and class first, so each expense is split once.
            Functions.GroupTable(ds, "TMP", "TMP", "JOB_ID,EXPENSE_CLASS_ID", "AMOUNT_BEGINNING,AMOUNT_EXTRA_BEGINNING,QUANTITY_BEGINNING,EXPENSE,EXPENSE_EXTRA,QUANTITY_FINISHED,QUANTITY_ENDING,QUANTITY_ENDING_EQUIVALENT");
            // Ratios summed per job and item over exactly the previous period.
            DataTable dt1 = GetDataRatio(daystartprevious, this.DayStart.AddDays(-1));
            foreach (DataRow dr in ds.Tables["TMP"].Rows)
            {
                // The total is taken only over the ratio rows of the current job.
                decimal tongtyle = 0;
                // lastindex stays -1 when the job has no ratio rows. tongtyle is then 0 too, and
                // the else branch keeps the expense at job level.
                int lastindex = -1;
                for (int j = 0; j < dt1.Rows.Count; j++)
                {
                    if (dt1.Rows[j]["JOB_ID"].ToString() == dr["JOB_ID"].ToString())
                    {
                        tongtyle = tongtyle + (decimal)dt1.Rows[j]["AMOUNT"];
                        lastindex = j;
                    }
                }
                // Splits the job's expense across its ratio rows. For example, an expense of 300
                // with ratios 2 and 1 gives tongtyle 3. The first row gets 300 / 3 * 2 = 200, and
                // the last gets 300 - 200 = 100.
                if (tongtyle != 0)
                {
                    decimal bb = (decimal)dr["EXPENSE"];
                    decimal bborig = (decimal)dr["EXPENSE_EXTRA"];
                    decimal luyke = 0;
                    decimal luykeorg = 0;

                    for (int i = 0; i < dt1.Rows.Count; i++)
                    {
                        if (dt1.Rows[i]["JOB_ID"].ToString() != dr["JOB_ID"].ToString())
                        {
                            continue;
                        }
                        decimal amount = 0;
                        decimal amountorig = 0;
                        // The job's last ratio row takes the remainder, so the shares add up exactly to
                        // the job's expense. For example, 100.00 split by ratios 1, 1 and 1 at two
                        // decimals gives 33.33, 33.33 and 34.34 is avoided: the last share is 100
                        // - 66.66 = 33.34.
                        if (i == lastindex)
                        {
                            amount = bb - luyke;
                            amountorig = bborig - luykeorg;
                        }
                        else
                        {
                            // Each share except the last is rounded to its own decimal places and
                            // added to the running totals, which the last share subtracts.
                            amount = Functions.Round(bb / tongtyle * (decimal)dt1.Rows[i]["AMOUNT"], decimalamount);
                            amountorig = Functions.Round(bborig / tongtyle * (decimal)dt1.Rows[i]["AMOUNT"], decimalamountorg);
                            luyke = luyke + amount;
                            luykeorg = luykeorg + amountorig;
                        }

                        // Each new row takes job and item from the ratio row and the class from
                        // the expense row. All quantities and opening amounts are zeroed so only
                        // EXPENSE is added when grouped.
                        DataRow drnew = dt.NewRow();
                        drnew["JOB_ID"] = dt1.Rows[i]["JOB_ID"];
                        drnew["ITEM_ID"] = dt1.Rows[i]["ITEM_ID"];
                        drnew["EXPENSE_CLASS_ID"] = dr["EXPENSE_CLASS_ID"];
                        drnew["AMOUNT_BEGINNING"] = 0;
                        drnew["AMOUNT_EXTRA_BEGINNING"] = 0;
                        drnew["QUANTITY_BEGINNING"] = 0;
                        drnew["EXPENSE"] = amount;
                        drnew["EXPENSE_EXTRA"] = amountorig;
                        drnew["QUANTITY_FINISHED"] = 0;
                        drnew["QUANTITY_ENDING"] = 0;
                        drnew["QUANTITY_ENDING_EQUIVALENT"] = 0;
                        dt.Rows.Add(drnew);
                        // AcceptChanges marks the new row Unchanged.
                        drnew.AcceptChanges();

                    }

                }
                else
                {
                    // With no ratios, or ratios summing to zero, the whole expense stays at job
                    // level with an empty ITEM_ID.
                    DataRow drnew = dt.NewRow();
                    drnew["JOB_ID"] = dr["JOB_ID"];
                    drnew["ITEM_ID"] = string.Empty;
                    drnew["EXPENSE_CLASS_ID"] = dr["EXPENSE_CLASS_ID"];
                    drnew["AMOUNT_BEGINNING"] = 0;
                    drnew["AMOUNT_EXTRA_BEGINNING"] = 0;
                    drnew["QUANTITY_BEGINNING"] = 0;
                    drnew["EXPENSE"] = dr["EXPENSE"];
                    drnew["EXPENSE_EXTRA"] = dr["EXPENSE_EXTRA"];
                    drnew["QUANTITY_FINISHED"] = 0;
                    drnew["QUANTITY_ENDING"] = 0;
                    drnew["QUANTITY_ENDING_EQUIVALENT"] = 0;
                    dt.Rows.Add(drnew);
                    drnew.AcceptChanges();
                }

            }
        }

        /// <summary>
        /// Returns, in a table named "COST_APPLICATION_DATA", the sum of RATIO per job and item as
        /// column AMOUNT, for rows whose start and end dates equal the given ones exactly. The
        /// inner join with DM_JOB allows the JOB_CLASS_ID filter and drops ratio rows whose job is
        /// absent from DM_JOB.
        /// </summary>
        public DataTable GetDataRatio(DateTime daystart, DateTime dayend)
        {
            string sql;
            sql = "select CA_RATIO.JOB_ID,ITEM_ID,SUM(RATIO) AS AMOUNT FROM CA_RATIO INNER JOIN DM_JOB ON CA_RATIO.JOB_ID=DM_JOB.JOB_ID WHERE DAY_START = " + Functions.ParseDate(daystart) +
                   " AND DAY_END = " + Functions.ParseDate(dayend) + " ";
            // The condition chosen here must match the parameter added below; both use the same
            // test on mJobClassId.
            if (mJobClassId != string.Empty)
            {
                sql = sql + " and JOB_CLASS_ID=" + base.GARRERIAMain.BuildParameterName("JOB_CLASS_ID");
            }
            else
            {
                sql = sql + " and CA_RATIO.JOB_ID=" + base.GARRERIAMain.BuildParameterName("JOB_ID");
            }
            // Grouping by job and item collapses several ratio rows for the same item into one
            // summed AMOUNT.
            sql = sql + " GROUP BY CA_RATIO.JOB_ID,ITEM_ID";
            DbCommand cmdDB = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (mJobClassId != string.Empty)
            {
                base.GARRERIAMain.DbMain.AddInParameter(cmdDB, "JOB_CLASS_ID", DbType.String, mJobClassId);
            }
            else
            {
                base.GARRERIAMain.DbMain.AddInParameter(cmdDB, "JOB_ID", DbType.String, mJobId);
            }
            return base.GARRERIAMain.DbMain.LoadDataTable(cmdDB, "COST_APPLICATION_DATA");
        }
        /// <summary>
        /// Links this object to the CA_BALANCE function in GARRERIAFunctionCollection.
        /// </summary>
        public override void SetRole()
        {
            base.GARRERIAFunction = GARRERIAFunctionCollection.CA_BALANCE;
        }
    }
}
