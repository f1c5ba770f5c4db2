/*
 * Rebuilds, for one report period and one job or job class, the totals of ledger credit lines
 * whose account is in one configured list and whose contra account is in another, grouped by
 * account, job and expense class. SetParameter must be called first, because FillData and LoadData
 * read the stored period and job values. FillData deletes stored rows from other overlapping
 * periods and loads the rows already saved for the exact period. It then queries the ledger,
 * merges the fetched totals into the loaded table by key, and deletes loaded rows that have no
 * fetched match. The job, expense class and organization lookup tables are loaded separately
 * through LoadOtherDm and RefreshDm.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;

namespace GARRERIA.AccBusiness.Cost
{
    public class CA_Expense_Decrease: ObjectBase
    {
        private GARRERIA.Base.Systems.ReportPeriod mDataPeriod;
        private string mJobClassId;
        private string mJobId;
        /// <summary>
        /// Starts as an always-true predicate so that the " and " joins in the SQL stay valid. The
        /// constructor and each FillData call replace it with GetOrganizationFilter, and LoadData
        /// uses whatever value was stored last.
        /// </summary>
        private string mOrganizationFilter = " 1=1 ";

        public CA_Expense_Decrease(GARRERIAMain ftsmain)
            : base(ftsmain, "CA_Expense_Decrease")
        {
            LoadFields();
            this.IsOrganizationFilter = true;
            mOrganizationFilter = this.GetOrganizationFilter();
        }

        /// <summary>
        /// Only stores the values; nothing is queried until FillData or LoadData runs. A jobclassid
        /// other than the empty string, null included by C# string comparison, makes both queries
        /// filter by job class and ignore jobid. The empty string makes them filter by jobid
        /// instead.
        /// </summary>
        public void SetParameter(GARRERIA.Base.Systems.ReportPeriod dataperiod, string jobclassid, string jobid)
        {
            mDataPeriod = dataperiod;
            mJobClassId = jobclassid;
            mJobId = jobid;
        }

        public void FillData()
        {
            // Re-read here so that the ledger query and the LoadData call below both use the
            // filter as it is now.
            mOrganizationFilter = this.GetOrganizationFilter();

            //Xoa du lieu tren table CA_EXPENSE_DECREASE
            //Xóa theo ngày của kì làm việc ltk và ngày
            string strbuf = "delete from CA_Expense_Decrease WHERE  "
                + " (((DAY_START <> " + Functions.ParseDate(mDataPeriod.DayStart)
                + " OR DAY_END <>" + Functions.ParseDate(mDataPeriod.DayEnd)
                + ") and ((DAY_START >= " + Functions.ParseDate(mDataPeriod.DayStart)
                + " AND DAY_START <=" + Functions.ParseDate(mDataPeriod.DayEnd)
                + ") or  (DAY_END >= " + Functions.ParseDate(mDataPeriod.DayStart)
                + " AND DAY_END <=" + Functions.ParseDate(mDataPeriod.DayEnd)
                + ")))"
                + " OR (EXPENSE_CLASS_ID='' AND DAY_START=" + Functions.ParseDate(mDataPeriod.DayStart) + "))";
            // Removes stored rows whose period is not exactly the current one but whose start or
            // end day falls inside it, plus rows with an empty expense class that start on the
            // same day. It has no job or organization condition. Example with a current period of
            // Jan 1 to Jan 31: a row for Jan 15 to Feb 14 is deleted, a row for exactly Jan 1 to
            // Jan 31 is kept for merging, and a row for Dec 1 to Feb 28 is kept because neither of
            // its days lies inside the period.
            GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(strbuf));

            // Loads the rows already saved for exactly this period so that the merge below updates
            // them in place instead of adding duplicates.
            this.LoadData();

            //Lọc dữ liệu
            // 1.lấy tài khoản trong câu lệnh truy vấn SYSTEM_VARS  quy tìm ra tài khoản lọc dữ liệu
            DbCommand mCommand;
            // Both system values are account lists. PopulateString's result is placed straight
            // after IN, so it has to render each list as an SQL set.
            string spsinh_EXPENSE_DECREASE_ACCOUNT_CREDIT = GARRERIAMain.SystemVars.GetSystemVar("EXPENSE_DECREASE_ACCOUNT_CREDIT").ToString();
            string spsinh_EXPENSE_DECREASE_ACCOUNT_DEBIT = GARRERIAMain.SystemVars.GetSystemVar("EXPENSE_DECREASE_ACCOUNT_DEBIT").ToString();
            // Sums only credit-side lines (DEBIT_CREDIT='CRD') in the period whose account is in
            // the credit list and whose contra account is in the debit list, giving one result row
            // per account, job and expense class. The job or job class value travels as a bound
            // parameter, while the dates and the organization filter are written into the text.
            if (mJobClassId != string.Empty)
            {
                strbuf = "select LEDGER_VIEW.ACCOUNT_ID,LEDGER_VIEW.JOB_ID, DM_JOB.JOB_NAME,LEDGER_VIEW.EXPENSE_CLASS_ID, DM_EXPENSE_CLASS.EXPENSE_CLASS_NAME,"
                                + " SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA  from LEDGER_VIEW "
                                + " LEFT JOIN DM_JOB ON LEDGER_VIEW.JOB_ID=DM_JOB.JOB_ID"
                                + " LEFT JOIN DM_EXPENSE_CLASS ON LEDGER_VIEW.EXPENSE_CLASS_ID=DM_EXPENSE_CLASS.EXPENSE_CLASS_ID"
                                + " WHERE TRAN_DATE >= " + Functions.ParseDate(mDataPeriod.DayStart) + " AND TRAN_DATE <= " + Functions.ParseDate(mDataPeriod.DayEnd)+ " and DEBIT_CREDIT='CRD'"
                                + " AND ACCOUNT_ID IN " + Functions.PopulateString(spsinh_EXPENSE_DECREASE_ACCOUNT_CREDIT)
                                + " and ACCOUNT_ID_CONTRA in " + Functions.PopulateString(spsinh_EXPENSE_DECREASE_ACCOUNT_DEBIT)
                                + " AND LEDGER_VIEW.JOB_CLASS_ID = " + this.GARRERIAMain.BuildParameterName("JOB_CLASS_ID") + " and " + mOrganizationFilter
                + " group by LEDGER_VIEW.ACCOUNT_ID,LEDGER_VIEW.JOB_ID,DM_JOB.JOB_NAME,LEDGER_VIEW.EXPENSE_CLASS_ID, DM_EXPENSE_CLASS.EXPENSE_CLASS_NAME";
                mCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strbuf);
                GARRERIAMain.DbMain.AddInParameter(mCommand, "JOB_CLASS_ID", DbType.String, mJobClassId);
            }
            else
            {
                strbuf = "select LEDGER_VIEW.ACCOUNT_ID,LEDGER_VIEW.JOB_ID, DM_JOB.JOB_NAME,LEDGER_VIEW.EXPENSE_CLASS_ID, DM_EXPENSE_CLASS.EXPENSE_CLASS_NAME,"
                                + " SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA  from LEDGER_VIEW "
                                + " LEFT JOIN DM_JOB ON LEDGER_VIEW.JOB_ID=DM_JOB.JOB_ID"
                                + " LEFT JOIN DM_EXPENSE_CLASS ON LEDGER_VIEW.EXPENSE_CLASS_ID=DM_EXPENSE_CLASS.EXPENSE_CLASS_ID"
                                + " WHERE TRAN_DATE >= " + Functions.ParseDate(mDataPeriod.DayStart) + " AND TRAN_DATE <= " + Functions.ParseDate(mDataPeriod.DayEnd) + " and DEBIT_CREDIT='CRD'"
                                + " AND ACCOUNT_ID IN "+ Functions.PopulateString(spsinh_EXPENSE_DECREASE_ACCOUNT_CREDIT)
                                + " and ACCOUNT_ID_CONTRA in " + Functions.PopulateString(spsinh_EXPENSE_DECREASE_ACCOUNT_DEBIT)
                                + " AND LEDGER_VIEW.JOB_ID = " + this.GARRERIAMain.BuildParameterName("JOB_ID") + " and " + mOrganizationFilter
                + " group by LEDGER_VIEW.ACCOUNT_ID,LEDGER_VIEW.JOB_ID,DM_JOB.JOB_NAME,LEDGER_VIEW.EXPENSE_CLASS_ID, DM_EXPENSE_CLASS.EXPENSE_CLASS_NAME";
                mCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strbuf);
                GARRERIAMain.DbMain.AddInParameter(mCommand, "JOB_ID", DbType.String, mJobId);
            }
            
            // The keys set next require JOB_ID, EXPENSE_CLASS_ID and ACCOUNT_ID to be non-null and
            // unique in each table. A null job or expense class in this result, or duplicate
            // stored rows, makes the key assignment throw before any merge happens.
            DataTable dbuf = GARRERIAMain.DbMain.LoadDataTable(mCommand, "dt");

            //Xây dựng DataTable

            this.DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["JOB_ID"], DataTable.Columns["EXPENSE_CLASS_ID"], DataTable.Columns["ACCOUNT_ID"] }; 
            // Both tables are keyed on JOB_ID, EXPENSE_CLASS_ID and ACCOUNT_ID so that Rows.Find can pair
            // fetched totals with stored rows. The grouped result may give several ACCOUNT_ID values
            // for the same job and class, so the account is part of the key.
            dbuf.PrimaryKey = new DataColumn[] { dbuf.Columns["JOB_ID"], dbuf.Columns["EXPENSE_CLASS_ID"], dbuf.Columns["ACCOUNT_ID"] }; 

            foreach (DataRow row in dbuf.Rows)
            {
                // Fetched totals replace the stored AMOUNT and AMOUNT_EXTRA rather than adding to
                // them, so running FillData twice for the same period gives the same figures. For
                // example, a stored 500 and a fetched 700 leave 700.
                DataRow drbuf = DataTable.Rows.Find(new object[] { row["JOB_ID"], row["EXPENSE_CLASS_ID"], row["ACCOUNT_ID"] });
                if (drbuf == null)
                {
                    // A new row gets the current period's days so that LoadData, which matches
                    // DAY_START and DAY_END exactly, finds it again after saving.
                    drbuf = AddNew();
                    drbuf["DAY_START"] = this.mDataPeriod.DayStart;
                    drbuf["DAY_END"] = this.mDataPeriod.DayEnd;
                    drbuf["ACCOUNT_ID"] = row["ACCOUNT_ID"];
                    drbuf["JOB_ID"] = row["JOB_ID"];
                    drbuf["JOB_NAME"] = row["JOB_NAME"];
                    drbuf["EXPENSE_CLASS_ID"] = row["EXPENSE_CLASS_ID"];
                    drbuf["EXPENSE_CLASS_NAME"] = row["EXPENSE_CLASS_NAME"];
                    drbuf["AMOUNT"] = row["AMOUNT"];
                    drbuf["AMOUNT_EXTRA"] = row["AMOUNT_EXTRA"];
                }
                else
                {
                    drbuf["AMOUNT"] = row["AMOUNT"];
                    drbuf["AMOUNT_EXTRA"] = row["AMOUNT_EXTRA"];
                }
            }
            // Runs after the merge so that rows added above are checked too. They were built from
            // dbuf rows with the same key values, so they always have a match and stay.
            DeleteOrphanRows(dbuf);
            // The key is cleared after the merge so that later edits or reloads are not
            // constrained by uniqueness on JOB_ID, EXPENSE_CLASS_ID and ACCOUNT_ID.
            DataTable.PrimaryKey = null;
            Functions.ClearTable(dbuf);
        }


        /// <summary>
        /// Removes loaded rows whose key has no match among the fetched totals, that is,
        /// combinations that no longer have qualifying ledger credits in the period. After each
        /// delete it starts over from index 0 through a recursive call and stops the current loop,
        /// because Delete removes a newly added row from Rows outright and would shift the
        /// following indexes. With k orphans the table is scanned k+1 times and the recursion goes
        /// k calls deep. IsValidRow decides which rows are examined.
        /// </summary>
        private void DeleteOrphanRows(DataTable dt)
        {
            for (int i = 0; i < DataTable.Rows.Count; i++)
            {
                if (IsValidRow(i))
                {
                    if (dt.Rows.Find(new object[] { DataTable.Rows[i]["JOB_ID"], DataTable.Rows[i]["EXPENSE_CLASS_ID"], DataTable.Rows[i]["ACCOUNT_ID"] }) == null)
                    {
                        DataTable.Rows[i].Delete();
                        DeleteOrphanRows(dt);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Loads only rows saved with exactly the current DAY_START and DAY_END. In job-class mode
        /// the class comes from the joined DM_JOB row, so a stored row whose job is absent from
        /// DM_JOB gets a null there and is not loaded. In job mode the stored JOB_ID itself is
        /// compared.
        /// </summary>
        public override void LoadData()
        {
            string strbuf;
            DbCommand mCommand;
            if (mJobClassId != string.Empty)
            {
                strbuf = "select CA_EXPENSE_DECREASE.*,DM_JOB.JOB_NAME,DM_EXPENSE_CLASS.EXPENSE_CLASS_NAME from CA_EXPENSE_DECREASE "
                        + " LEFT JOIN DM_JOB ON CA_EXPENSE_DECREASE.JOB_ID=DM_JOB.JOB_ID"
                        + " LEFT JOIN DM_EXPENSE_CLASS ON CA_EXPENSE_DECREASE.EXPENSE_CLASS_ID=DM_EXPENSE_CLASS.EXPENSE_CLASS_ID "
                        + " WHERE DAY_START = " + Functions.ParseDate(mDataPeriod.DayStart) + " AND DAY_END = " + Functions.ParseDate(mDataPeriod.DayEnd)
                        + " and DM_JOB.JOB_CLASS_ID = " + this.GARRERIAMain.BuildParameterName("JOB_CLASS_ID") + " and " + mOrganizationFilter + " order by CA_EXPENSE_DECREASE.JOB_ID,CA_EXPENSE_DECREASE.EXPENSE_CLASS_ID";
                mCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strbuf);
                GARRERIAMain.DbMain.AddInParameter(mCommand, "JOB_CLASS_ID", DbType.String, mJobClassId);
                
            }
            else
            {
                strbuf = "select CA_EXPENSE_DECREASE.*,DM_JOB.JOB_NAME,DM_EXPENSE_CLASS.EXPENSE_CLASS_NAME from CA_EXPENSE_DECREASE "
                        + " LEFT JOIN DM_JOB ON CA_EXPENSE_DECREASE.JOB_ID=DM_JOB.JOB_ID"
                        + " LEFT JOIN DM_EXPENSE_CLASS ON CA_EXPENSE_DECREASE.EXPENSE_CLASS_ID=DM_EXPENSE_CLASS.EXPENSE_CLASS_ID "
                        + " WHERE DAY_START = " + Functions.ParseDate(mDataPeriod.DayStart) + " AND DAY_END = " + Functions.ParseDate(mDataPeriod.DayEnd)
                        + " and CA_EXPENSE_DECREASE.JOB_ID=" + this.GARRERIAMain.BuildParameterName("JOB_ID") + " and " + mOrganizationFilter 
                        + " ORDER BY CA_EXPENSE_DECREASE.JOB_ID,CA_EXPENSE_DECREASE.EXPENSE_CLASS_ID";
                mCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strbuf);
                GARRERIAMain.DbMain.AddInParameter(mCommand, "JOB_ID", DbType.String, mJobId);
            }
            
            LoadDataByCommand(mCommand);
        }
        /// <summary>
        /// The 1=0 condition returns no rows but the same columns as LoadData, so the table gets
        /// the same shape, including the two joined name columns.
        /// </summary>
        public override void LoadEmptyData()
        {
            string strSQLlist = "select CA_EXPENSE_DECREASE.*,DM_JOB.JOB_NAME,DM_EXPENSE_CLASS.EXPENSE_CLASS_NAME from CA_EXPENSE_DECREASE "
                        + " LEFT JOIN DM_JOB ON CA_EXPENSE_DECREASE.JOB_ID=DM_JOB.JOB_ID"
                        + " LEFT JOIN DM_EXPENSE_CLASS ON CA_EXPENSE_DECREASE.EXPENSE_CLASS_ID=DM_EXPENSE_CLASS.EXPENSE_CLASS_ID "
                        + " where 1=0";
            DbCommand mCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQLlist);
            LoadDataByCommand(mCommand);
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY_START", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY_END", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACCOUNT_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_CLASS_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_CLASS_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_EXTRA", DbType.Currency, false));
            // JOB_NAME and EXPENSE_CLASS_NAME come from the DM_JOB and DM_EXPENSE_CLASS joins
            // rather than from CA_EXPENSE_DECREASE.*, and they are listed here as excluded fields.
            ExcludedFieldList = "JOB_NAME,EXPENSE_CLASS_NAME";

        }

        /// <summary>
        /// Loads each lookup table only when the DataSet does not already hold a table of that
        /// name, so repeated calls do not reload it; RefreshDm below reloads all three
        /// unconditionally. In both methods only rows with ACTIVE=1 are loaded.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("DM_JOB") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_JOB", "JOB_ID,JOB_NAME", "ACTIVE=1");
            }

            if (DataSet.Tables.IndexOf("DM_EXPENSE_CLASS") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_EXPENSE_CLASS", "EXPENSE_CLASS_ID,EXPENSE_CLASS_NAME", "ACTIVE=1");
            }

            if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1");
            }
        }

        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_JOB", "JOB_ID,JOB_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_EXPENSE_CLASS", "EXPENSE_CLASS_ID,EXPENSE_CLASS_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1");
        }

        public override void SetRole()
        {
            // Assigns the CA_EXPENSE_DECREASE entry of GARRERIAFunctionCollection as this object's
            // function code.
            this.GARRERIAFunction = GARRERIAFunctionCollection.CA_EXPENSE_DECREASE;
        }
    }
}
