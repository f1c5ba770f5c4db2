/*
 * Loads rows of CA_EXPENSE_RESULT, each joined with its job name and expense class name, into the
 * DataSet held by the ObjectBase base class, and sums them per job for product cost reporting. The
 * three constructors choose how data starts: the period constructor loads rows for the
 * organization, the one-argument constructor loads the schema with no rows, and the DataSet
 * constructor takes existing data without querying. Each constructor caches the organization
 * filter in mOrganizationFilter, which LoadData, LoadData(period) and GetExpense append to their
 * WHERE clauses. GetExpense reads DayStart and DayEnd, so a period must be set before calling it.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.AccBusiness.Cost
{
    public class CA_Expense_Result : GARRERIA.Base.Classes.ObjectBase
    {
        //Attribute
        private System.DateTime mDaystart;
        private System.DateTime mDayend;

        /// <summary>
        /// An always-true predicate, so a WHERE clause built from it stays valid SQL until a
        /// constructor replaces it with the base class filter.
        /// </summary>
        string mOrganizationFilter = " 1=1 ";

        public CA_Expense_Result(GARRERIAMain ftsmain, ReportPeriod period)
            : base(ftsmain, "CA_Expense_Result")
        {
            
            // IsOrganizationFilter is switched on before the filter is fetched and cached; the
            // cached string is not refreshed later.
            IsOrganizationFilter = true;
            mOrganizationFilter = GetOrganizationFilter();

            // Stores the period before loading, but the parameterless LoadData ignores it; the
            // period is used later by GetExpense.
            this.SetDataPeriod(period);

            LoadData();
            LoadFields();
        }

        public CA_Expense_Result(GARRERIAMain ftsmain)
            : base(ftsmain, "CA_Expense_Result")
        {
            
            IsOrganizationFilter = true;
            mOrganizationFilter = GetOrganizationFilter();

            // Gives a table with the full column layout and no rows.
            LoadEmptyData();
            LoadFields();
        }

        /// <summary>
        /// Wraps a DataSet that already holds the data, so no query runs and only the field list is
        /// built.
        /// </summary>
        public CA_Expense_Result(GARRERIAMain ftsmain, System.Data.DataSet ds)
            : base(ftsmain, ds, "CA_Expense_Result")
        {
            
            IsOrganizationFilter = true;
            mOrganizationFilter = GetOrganizationFilter();

            LoadFields();
        }

        #region Override methods

        public System.DateTime DayStart
        {
            get { return mDaystart; }
            set { mDaystart = value; }
        }

        public System.DateTime DayEnd
        {
            get { return mDayend; }
            set { mDayend = value; }
        }

        

        /// <summary>
        /// Copies both days from the period and triggers no reload.
        /// </summary>
        public void SetDataPeriod(ReportPeriod period)
        {
            this.DayStart = period.DayStart;
            this.DayEnd = period.DayEnd;
        }

        /// <summary>
        /// Rebuilds the field list from scratch on every call; PR_KEY is the only field registered
        /// with true as the last argument.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY_START", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY_END", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACCOUNT_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACCOUNT_ID_CONTRA", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_ID_CONTRA", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_CLASS_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_CLASS_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_EXTRA", DbType.Decimal, false));
            // These are the two columns supplied by the joins in the load queries.
            ExcludedFieldList = "JOB_NAME,EXPENSE_CLASS_NAME";
        }

        /// <summary>
        /// Each lookup table is loaded only when the DataSet lacks it, so repeated calls keep
        /// tables that are already present.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("DM_ACCOUNT") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME,IS_PARENT", "ACTIVE=1");
            }

            if (DataSet.Tables.IndexOf("DM_DETAIL_ACCOUNT") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_DETAIL_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME", "ACTIVE=1");
            }

            if (DataSet.Tables.IndexOf("CA_ACCOUNT_CONFIG") < 0)
            {
                GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, "CA_ACCOUNT_CONFIG");
            }

            if (DataSet.Tables.IndexOf("COST_APPLICATION") < 0)
            {
                GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, "COST_APPLICATION");
            }

            if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1");
            }
        }

        /// <summary>
        /// Reloads four lookup tables unconditionally; CA_ACCOUNT_CONFIG is left as loaded, and
        /// DM_ACCOUNT is reloaded without the IS_PARENT column that LoadOtherDm requests.
        /// </summary>
        public override void RefreshDm()
        {

            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_DETAIL_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, "COST_APPLICATION");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1");
        }

        public override void SetRole()
        {
            GARRERIAFunction = GARRERIAFunctionCollection.CA_EXPENSE_RESULT;
        }


        #endregion

        public override void LoadEmptyData()
        {
            // The "1=0" predicate matches no row, so only the schema comes back, including the
            // joined JOB_NAME and EXPENSE_CLASS_NAME columns.
            string sqlQuery = "select CA_EXPENSE_RESULT.*,DM_JOB.JOB_NAME,DM_EXPENSE_CLASS.EXPENSE_CLASS_NAME  FROM CA_EXPENSE_RESULT LEFT JOIN DM_JOB ON CA_EXPENSE_RESULT.JOB_ID=DM_JOB.JOB_ID LEFT JOIN DM_EXPENSE_CLASS ON CA_EXPENSE_RESULT.EXPENSE_CLASS_ID=DM_EXPENSE_CLASS.EXPENSE_CLASS_ID where 1=0";
            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlQuery);
            LoadDataByCommand(cmd);
        }

        public override void LoadData()
        {
            // LEFT JOIN keeps expense rows that have no matching job or expense class; their name
            // columns are then null.
            string sqlQuery = "select CA_EXPENSE_RESULT.*,DM_JOB.JOB_NAME,DM_EXPENSE_CLASS.EXPENSE_CLASS_NAME  FROM CA_EXPENSE_RESULT LEFT JOIN DM_JOB ON CA_EXPENSE_RESULT.JOB_ID=DM_JOB.JOB_ID LEFT JOIN DM_EXPENSE_CLASS ON CA_EXPENSE_RESULT.EXPENSE_CLASS_ID=DM_EXPENSE_CLASS.EXPENSE_CLASS_ID  where " + mOrganizationFilter;
            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlQuery);

            LoadDataByCommand(cmd);
        }
        public override void LoadDataByFrkey(object fr_key)
        {
            // Existing rows are cleared before the fill so the table is meant to hold only the
            // rows for this fr_key.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            // The fr_key value is bound as a Guid parameter, and unlike the other loads this query
            // applies no organization filter.
            string sqlQuery = "select CA_EXPENSE_RESULT.*,DM_JOB.JOB_NAME,DM_EXPENSE_CLASS.EXPENSE_CLASS_NAME  FROM CA_EXPENSE_RESULT LEFT JOIN DM_JOB ON CA_EXPENSE_RESULT.JOB_ID=DM_JOB.JOB_ID LEFT JOIN DM_EXPENSE_CLASS ON CA_EXPENSE_RESULT.EXPENSE_CLASS_ID=DM_EXPENSE_CLASS.EXPENSE_CLASS_ID  where fr_key= " + GARRERIAMain.BuildParameterName("fr_key");
            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlQuery);

            GARRERIAMain.DbMain.AddInParameter(cmd, "fr_key", DbType.Guid, fr_key);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            // DataTable is reassigned from the DataSet because it may have been null before the
            // fill.
            DataTable = DataSet.Tables[TableName];
        }

        public void LoadData(ReportPeriod dataperiod)
        {
            // Dates are formatted by Functions.ParseDate and embedded as literals, and both
            // DAY_START and DAY_END must match exactly, so a period only finds rows stored with
            // the same start and end.
            string sqlQuery = "select CA_EXPENSE_RESULT.*,DM_JOB.JOB_NAME,DM_EXPENSE_CLASS.EXPENSE_CLASS_NAME  FROM CA_EXPENSE_RESULT LEFT JOIN DM_JOB ON CA_EXPENSE_RESULT.JOB_ID=DM_JOB.JOB_ID LEFT JOIN DM_EXPENSE_CLASS ON CA_EXPENSE_RESULT.EXPENSE_CLASS_ID=DM_EXPENSE_CLASS.EXPENSE_CLASS_ID  WHERE  DAY_START = " + Functions.ParseDate(dataperiod.DayStart) + " and DAY_END = " + Functions.ParseDate(dataperiod.DayEnd) + " and " + mOrganizationFilter;
            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlQuery);

            LoadDataByCommand(cmd);
        }

        /// <summary>
        /// Returns one row per period, account, job and expense class, with AMOUNT and AMOUNT_EXTRA
        /// summed; for example two rows of the same job, account and class with AMOUNT 100 and 50
        /// come back as one row with AMOUNT 150. A non-empty jobclassid selects every job of that
        /// class and jobid is ignored; an empty jobclassid selects only the single jobid. A null
        /// jobclassid is not equal to string.Empty, so it takes the class branch.
        /// </summary>
        public DataTable GetExpense(string jobclassid, string jobid)
        {
            DbCommand cmd;
            string sqlQuery;
            if (jobclassid != string.Empty)
            {
                // Filtering on DM_JOB.JOB_CLASS_ID in WHERE drops rows whose job has no DM_JOB
                // match, despite the LEFT JOIN.
                sqlQuery = "select CA_EXPENSE_RESULT.DAY_START, CA_EXPENSE_RESULT.DAY_END, CA_EXPENSE_RESULT.ACCOUNT_ID, CA_EXPENSE_RESULT.JOB_ID, CA_EXPENSE_RESULT.EXPENSE_CLASS_ID"
                            + ",SUM(CA_EXPENSE_RESULT.AMOUNT) AS AMOUNT, SUM(CA_EXPENSE_RESULT.AMOUNT_EXTRA) AS AMOUNT_EXTRA, DM_JOB.JOB_NAME, DM_EXPENSE_CLASS.EXPENSE_CLASS_NAME "
                            + " FROM CA_EXPENSE_RESULT LEFT JOIN DM_JOB ON CA_EXPENSE_RESULT.JOB_ID=DM_JOB.JOB_ID LEFT JOIN DM_EXPENSE_CLASS ON CA_EXPENSE_RESULT.EXPENSE_CLASS_ID=DM_EXPENSE_CLASS.EXPENSE_CLASS_ID"
                            + " WHERE  DAY_START = " + Functions.ParseDate(this.DayStart) + " and DAY_END = " + Functions.ParseDate(this.DayEnd)
                            + " AND DM_JOB.JOB_CLASS_ID=" + GARRERIAMain.BuildParameterName("JOB_CLASS_ID")
                            + " AND ACCOUNT_ID IN " + Functions.GetSubAccountFromList(GARRERIAMain, this.GARRERIAMain.SystemVars.GetSystemVar("PRODUCT_COST_ACCOUNT_LIST").ToString())
                            + " and " + mOrganizationFilter
                            + " GROUP BY CA_EXPENSE_RESULT.DAY_START, CA_EXPENSE_RESULT.DAY_END,CA_EXPENSE_RESULT.ACCOUNT_ID, CA_EXPENSE_RESULT.JOB_ID, CA_EXPENSE_RESULT.EXPENSE_CLASS_ID"
                            + ", DM_JOB.JOB_NAME, DM_EXPENSE_CLASS.EXPENSE_CLASS_NAME";

                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlQuery);
                // The job class value is bound as a parameter, while the dates and account list
                // are embedded in the SQL text.
                GARRERIAMain.DbMain.AddInParameter(cmd, "JOB_CLASS_ID", System.Data.DbType.String, jobclassid);

            }
            else
            {
                sqlQuery = "select CA_EXPENSE_RESULT.DAY_START, CA_EXPENSE_RESULT.DAY_END, CA_EXPENSE_RESULT.ACCOUNT_ID,CA_EXPENSE_RESULT.JOB_ID, CA_EXPENSE_RESULT.EXPENSE_CLASS_ID"
                            + ",SUM(CA_EXPENSE_RESULT.AMOUNT) AS AMOUNT, SUM(CA_EXPENSE_RESULT.AMOUNT_EXTRA) AS AMOUNT_EXTRA, DM_JOB.JOB_NAME, DM_EXPENSE_CLASS.EXPENSE_CLASS_NAME "
                            + " FROM CA_EXPENSE_RESULT LEFT JOIN DM_JOB ON CA_EXPENSE_RESULT.JOB_ID=DM_JOB.JOB_ID LEFT JOIN DM_EXPENSE_CLASS ON CA_EXPENSE_RESULT.EXPENSE_CLASS_ID=DM_EXPENSE_CLASS.EXPENSE_CLASS_ID"
                            + " WHERE  DAY_START = " + Functions.ParseDate(this.DayStart) + " and DAY_END = " + Functions.ParseDate(this.DayEnd)
                            + " AND CA_EXPENSE_RESULT.JOB_ID=" + GARRERIAMain.BuildParameterName("JOB_ID")
                            + " AND ACCOUNT_ID IN " + Functions.GetSubAccountFromList(GARRERIAMain, this.GARRERIAMain.SystemVars.GetSystemVar("PRODUCT_COST_ACCOUNT_LIST").ToString())
                            + " and " + mOrganizationFilter
                            + " GROUP BY CA_EXPENSE_RESULT.DAY_START, CA_EXPENSE_RESULT.DAY_END,CA_EXPENSE_RESULT.ACCOUNT_ID, CA_EXPENSE_RESULT.JOB_ID, CA_EXPENSE_RESULT.EXPENSE_CLASS_ID"
                            + ", DM_JOB.JOB_NAME, DM_EXPENSE_CLASS.EXPENSE_CLASS_NAME";

                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlQuery);
                // The job id is bound as a string parameter; an empty jobid is passed through as
                // is.
                GARRERIAMain.DbMain.AddInParameter(cmd, "JOB_ID", System.Data.DbType.String, jobid);

            }

            // The aggregated result is returned to the caller as a table named CA_EXPENSE_RESULT.
            return GARRERIAMain.DbMain.LoadDataTable(cmd, "CA_EXPENSE_RESULT");
        }
    }
}
