using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.Base.Utilities
{
    /// <summary>
    /// Functions that read the database: server time, counters (SYS_KEY), amounts in the
    /// program's currencies and account lists.
    /// </summary>
    public static partial class Functions
    {
        /// <summary>The database server's date and time.</summary>
        /// <summary>
        /// The name under which a salary or timekeeping form of one period keeps its settings and
        /// its lock: the form, its key (timekeeping type, department ...) and the period's days.
        /// </summary>
        public static string GetNameFormSalary(string formName, string key, DateTime dayStart, DateTime dayEnd)
        {
            return formName + "_" + key + "_" + dayStart.ToString("yyyyMMdd") + "_" + dayEnd.ToString("yyyyMMdd");
        }

        /// <summary>
        /// The nearest earlier period's name of the same form that has settings (Pr_Data_Config),
        /// to copy them from; empty when there is none.
        /// </summary>
        public static string GetNameFormSalaryNear(GARRERIAMainBase ftsmain, string formName, DateTime dayStart, DateTime dayEnd)
        {
            string period = "_" + dayStart.ToString("yyyyMMdd") + "_" + dayEnd.ToString("yyyyMMdd");
            string form = formName.EndsWith(period) ? formName.Substring(0, formName.Length - period.Length) : formName;
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand("SELECT MAX(FormName) FROM Pr_Data_Config WHERE FormName LIKE " + ftsmain.BuildParameterName("Form") + " AND FormName < " + ftsmain.BuildParameterName("FormName"));
            ftsmain.DbMain.AddInParameter(cmd, "Form", DbType.String, form + "_%");
            ftsmain.DbMain.AddInParameter(cmd, "FormName", DbType.String, form + period);
            object near = ftsmain.DbMain.ExecuteScalar(cmd);
            return near == null || near == DBNull.Value ? string.Empty : near.ToString();
        }

        public static DateTime GetDateTimeServer(GARRERIAMainBase ftsmain)
        {
            Database db = ftsmain.DbMain;
            return Convert.ToDateTime(db.ExecuteScalar(db.GetSqlStringCommand("SELECT GETDATE()")));
        }

        /// <summary>The database server's date (no time).</summary>
        public static DateTime GetShortDateTimeServer(GARRERIAMainBase ftsmain)
        {
            return GetDateTimeServer(ftsmain).Date;
        }

        #region Counters

        private static object ExecuteScalar(Database db, DbCommand cmd, DbTransaction tran)
        {
            return tran == null ? db.ExecuteScalar(cmd) : db.ExecuteScalar(cmd, tran);
        }

        private static void ExecuteNonQuery(Database db, DbCommand cmd, DbTransaction tran)
        {
            if (tran == null)
                db.ExecuteNonQuery(cmd);
            else
                db.ExecuteNonQuery(cmd, tran);
        }

        /// <summary>
        /// Takes the next number of the counter tablename in SYS_KEY (LAST_NUM holds the next
        /// free number) and moves the counter on by one; a new counter starts at 1.
        /// </summary>
        public static decimal GetPr_key(string tablename, GARRERIAMainBase ftsmain, DbTransaction tran)
        {
            Database db = ftsmain.DbMain;
            DbCommand cmd = db.GetSqlStringCommand("SELECT LAST_NUM FROM SYS_KEY WHERE TABLE_NAME = @TABLE_NAME");
            db.AddInParameter(cmd, "@TABLE_NAME", DbType.String, tablename);
            object lastNum = ExecuteScalar(db, cmd, tran);
            decimal number = lastNum == null || lastNum == DBNull.Value ? 1 : Convert.ToDecimal(lastNum);
            if (lastNum == null)
            {
                cmd = db.GetSqlStringCommand("INSERT INTO SYS_KEY (TABLE_NAME, LAST_NUM) VALUES (@TABLE_NAME, @LAST_NUM)");
                db.AddInParameter(cmd, "@TABLE_NAME", DbType.String, tablename);
                db.AddInParameter(cmd, "@LAST_NUM", DbType.Decimal, number + 1);
                ExecuteNonQuery(db, cmd, tran);
            }
            else
                SetPr_key(tablename, ftsmain, tran, number + 1);
            return number;
        }

        public static decimal GetPr_key(string tablename, GARRERIAMainBase ftsmain)
        {
            return GetPr_key(tablename, ftsmain, null);
        }

        /// <summary>Sets the next free number of the counter tablename.</summary>
        public static void SetPr_key(string tablename, GARRERIAMainBase ftsmain, DbTransaction tran, decimal lastnum)
        {
            Database db = ftsmain.DbMain;
            DbCommand cmd = db.GetSqlStringCommand("UPDATE SYS_KEY SET LAST_NUM = @LAST_NUM WHERE TABLE_NAME = @TABLE_NAME");
            db.AddInParameter(cmd, "@LAST_NUM", DbType.Decimal, lastnum);
            db.AddInParameter(cmd, "@TABLE_NAME", DbType.String, tablename);
            ExecuteNonQuery(db, cmd, tran);
        }

        public static decimal GetNewId(string tablename, GARRERIAMainBase ftsmain) { return GetPr_key(tablename, ftsmain, null); }
        public static decimal GetNewID(string tablename, GARRERIAMainBase ftsmain) { return GetPr_key(tablename, ftsmain, null); }
        public static decimal GetNextID(string tablename, GARRERIAMainBase ftsmain) { return GetPr_key(tablename, ftsmain, null); }
        public static decimal GetAutoCode(string tablename, GARRERIAMainBase ftsmain) { return GetPr_key(tablename, ftsmain, null); }
        public static decimal GetNewNumber(string tablename, GARRERIAMainBase ftsmain) { return GetPr_key(tablename, ftsmain, null); }

        #endregion

        #region Amounts

        /// <summary>An original-currency amount in the main currency, rounded to its decimals.</summary>
        public static decimal GetAmount(GARRERIAMainBase ftsmain, object amountorig, object exchangerate)
        {
            return Round(ConvertTodecimal(amountorig) * ConvertTodecimal(exchangerate), ftsmain.TPSTVND);
        }

        /// <summary>A main-currency amount in the original currency (0 when the rate is 0).</summary>
        public static decimal GetAmountOrig(GARRERIAMainBase ftsmain, object amount, object exchangerate)
        {
            decimal rate = ConvertTodecimal(exchangerate);
            return rate == 0 ? 0 : Round(ConvertTodecimal(amount) / rate, ftsmain.TPSTNTE);
        }

        /// <summary>An original-currency unit price in the main currency, rounded to price decimals.</summary>
        public static decimal GetUnitPrice(GARRERIAMainBase ftsmain, object priceorig, object exchangerate)
        {
            return Round(ConvertTodecimal(priceorig) * ConvertTodecimal(exchangerate), ftsmain.TPDGVND);
        }

        /// <summary>
        /// The amount in the extra (second) currency: the original amount when the line is in
        /// that currency, otherwise the main-currency amount divided by the extra rate.
        /// </summary>
        public static decimal GetAmountExtra(GARRERIAMainBase ftsmain, string currencyid, object amountorig, object amount, object exchangerateextra)
        {
            if (currencyid == ftsmain.SecondCurrency)
                return ConvertTodecimal(amountorig);
            decimal rate = ConvertTodecimal(exchangerateextra);
            return rate == 0 ? 0 : Round(ConvertTodecimal(amount) / rate, ftsmain.TPSTEXTRA);
        }

        #endregion

        #region Accounts, organizations and lists from the database

        /// <summary>
        /// The account and all its sub-accounts (the accounts of DM_ACCOUNT whose id starts with
        /// it) as a quoted SQL list.
        /// </summary>
        public static string GetSubAccount(GARRERIAMainBase ftsmain, string accountid)
        {
            return PopulateString(string.Join(",", SubAccounts(ftsmain, accountid).ToArray()));
        }

        /// <summary>GetSubAccount for every account of a comma list, together.</summary>
        public static string GetSubAccountFromList(GARRERIAMainBase ftsmain, string accountlist)
        {
            List<string> accounts = new List<string>();
            foreach (string a in ParseString(accountlist))
            {
                foreach (string s in SubAccounts(ftsmain, a))
                {
                    if (!accounts.Contains(s))
                        accounts.Add(s);
                }
            }
            return PopulateString(string.Join(",", accounts.ToArray()));
        }

        private static List<string> SubAccounts(GARRERIAMainBase ftsmain, string accountid)
        {
            List<string> accounts = new List<string>();
            accountid = (accountid ?? string.Empty).Trim();
            accounts.Add(accountid);
            Database db = ftsmain.DbMain;
            DbCommand cmd = db.GetSqlStringCommand("SELECT ACCOUNT_ID FROM DM_ACCOUNT WHERE ACCOUNT_ID LIKE @ACCOUNT_ID");
            db.AddInParameter(cmd, "@ACCOUNT_ID", DbType.String, accountid.Replace("[", "[[]").Replace("%", "[%]").Replace("_", "[_]") + "%");
            foreach (DataRow row in db.LoadDataTable(cmd, "DM_ACCOUNT").Rows)
            {
                string a = row["ACCOUNT_ID"].ToString().Trim();
                if (!accounts.Contains(a))
                    accounts.Add(a);
            }
            return accounts;
        }

        /// <summary>
        /// The ids of a comma list together with the ids of their children in tablename (rows
        /// whose PARENT_ID is one of them, down the tree), as a quoted SQL list. The id column is
        /// the table's key column.
        /// </summary>
        public static string PopulateStringWithParentValue(GARRERIAMainBase ftsmain, string tablename, string idlist)
        {
            string idcolumn = ftsmain.TableManager.GetKeyColumn(tablename);
            Database db = ftsmain.DbMain;
            DataTable table = db.LoadDataTable(db.GetSqlStringCommand("SELECT " + idcolumn + ", PARENT_ID FROM " + tablename), tablename);
            List<string> ids = new List<string>(ParseString(idlist));
            for (int i = 0; i < ids.Count; i++)
            {
                foreach (DataRow row in table.Rows)
                {
                    string id = row[idcolumn].ToString().Trim();
                    if (row["PARENT_ID"].ToString().Trim() == ids[i] && !ids.Contains(id))
                        ids.Add(id);
                }
            }
            return PopulateString(string.Join(",", ids.ToArray()));
        }

        /// <summary>The organization of the logged-in user.</summary>
        public static string GetOrganizationIdUser(GARRERIAMainBase ftsmain)
        {
            return ftsmain.UserInfo.OrganizationID;
        }

        #endregion

        #region Transfer log

        /// <summary>
        /// Queues a changed row for transfer to the other sites of a multi-site installation. A
        /// single-site installation (the shipped one) has no other site, so nothing is queued.
        /// </summary>
        public static void LogData(GARRERIAMainBase ftsmain, string tablename, string fieldname, DbType dbtype, object value)
        {
            if (!ftsmain.IsMultiSite)
                return;
            throw new NotSupportedException("Multi-site transfer needs the central server.");
        }

        /// <summary>As LogData for a deleted row.</summary>
        public static void LogDeleteData(GARRERIAMainBase ftsmain, string tablename, string fieldname, DbType dbtype, object value)
        {
            LogData(ftsmain, tablename, fieldname, dbtype, value);
        }

        #endregion
    }
}
