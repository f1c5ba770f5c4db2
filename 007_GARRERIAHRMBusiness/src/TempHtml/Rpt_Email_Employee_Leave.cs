/*
 * Builds the text values for an HTML email template about one timesheet transfer record, from
 * database rows and system settings. Each constructor stores a filter (a condition string, a
 * transfer key, a key plus a row, or a key list with a checker list) and then calls initData
 * before the base type's LoadParameter. initData loads the main query into mDataSet under
 * mTableName, fills the employee, approver and leave-text fields once, and loads further tables
 * into the same DataSet. GetParameter is then called with a parameter name and answers from those
 * fields, from system variables, or from the first rows of the loaded tables.
 */
namespace GARRERIA.HRMBusiness.TempHtml
{
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;
    using GARRERIA.HRMBusiness.HR;
    using GARRERIA.ShareBusiness;
    using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Linq;
    using System.Collections.Generic;
    using System.Data.SqlTypes;

    /// <summary>
    /// GetParameter answers one name at a time and GetVarList lists the names; both must be kept in
    /// step when a value is added.
    /// </summary>
    public class Rpt_Email_Employee_Leave : TemplateHtm
    {
        /// <summary>
        /// Transfer key used by initData's where clause only when Condittion is empty; it stays
        /// null for the condition and key-list constructors.
        /// </summary>
        private object prkey;
        private DataTable data_current;
        /// <summary>
        /// Row given by the third constructor. When set, GetParameter uses its column to pick a
        /// matching row of the secondary table instead of that table's first row.
        /// </summary>
        private DataRow dtaRow = null;
        /// <summary>
        /// Backing field of Employee_ID, taken from the first row of the main query.
        /// </summary>
        private string Employee = string.Empty;
        private string Employee_Name = string.Empty;
        /// <summary>
        /// Approver id returned by GetManage_Id; it is also the last part of two approval links.
        /// </summary>
        private string Employee_Approve = string.Empty;
        /// <summary>
        /// Out values of GetManage_Id, each returned unchanged by its own parameter name.
        /// </summary>
        private string Employee_Email_Approve = string.Empty;
        /// <summary>
        /// Localized text built in initData from a fixed prefix and one column of the first main
        /// row.
        /// </summary>
        private string Email_Employee = string.Empty;
        private string Email_Manage = string.Empty;
        /// <summary>
        /// Text for the leave dates, built in initData from two date columns and two flag columns.
        /// </summary>
        private string Leave_Meta = string.Empty;
        /// <summary>
        /// Working copy of a system variable, reshaped before the InList test in initData; no other
        /// member reads it.
        /// </summary>
        private string Leave_Pay = string.Empty;
        /// <summary>
        /// Stays empty unless the sabbatical calculation in initData returns rows.
        /// </summary>
        private string Leave_Sabbatical = string.Empty;
        /// <summary>
        /// Key list text, passed to PopulateString inside the where clause; set only by the fourth
        /// constructor.
        /// </summary>
        private string List_prkey = string.Empty;
        /// <summary>
        /// Checker list text, passed to Get_Email_Approve on every GetParameter call; empty means
        /// no approver query.
        /// </summary>
        private string ListChecker = string.Empty;

        /// <summary>
        /// The setter can replace the value after initData, and GetParameter reads the property, so
        /// a value set here also goes into the approval links.
        /// </summary>
        public string Employee_ID { get => Employee; set => Employee = value; }

        /// <summary>
        /// Condittion must be set before initData, which reads it first and gives it priority over
        /// prkey.
        /// </summary>
        public Rpt_Email_Employee_Leave(GARRERIAMain garreriaMain, string Condittion)
            : base(garreriaMain, "Bảng theo dõi ngày phép đã sử dụng trong tháng")
        {
            Report_File_Name = "Rpt_Email_Timesheet_Transfer_Approve.htm";
            this.Condittion = Condittion;
            initData(null);
            LoadParameter();
        }
        /// <summary>
        /// With only a key, initData filters the main query on Transfer_Prkey, as long as the
        /// inherited Condittion is empty.
        /// </summary>
        public Rpt_Email_Employee_Leave(GARRERIAMain garreriaMain, object pr_key)
            : base(garreriaMain, "Bảng theo dõi ngày phép đã sử dụng trong tháng")
        {
            Report_File_Name = "Rpt_Email_Timesheet_Transfer_Approve.htm";
            prkey = pr_key;
            initData(null);
            LoadParameter();
        }
        /// <summary>
        /// The extra row changes no query; it only steers which secondary-table row GetParameter
        /// reads.
        /// </summary>
        public Rpt_Email_Employee_Leave(GARRERIAMain garreriaMain, object pr_key, DataRow rowTransf)
            : base(garreriaMain, "Bảng theo dõi ngày phép đã sử dụng trong tháng")
        {
            Report_File_Name = "Rpt_Email_Timesheet_Transfer_Approve.htm";
            prkey = pr_key;
            dtaRow = rowTransf;
            initData(null);
            LoadParameter();
        }
        /// <summary>
        /// Only the two list fields are set here; initData appends the key-list clause to the
        /// query, and GetParameter passes ListChecker to Get_Email_Approve.
        /// </summary>
        public Rpt_Email_Employee_Leave(GARRERIAMain garreriaMain, string List_Prkey, string ListChecker)
            : base(garreriaMain, "Bảng theo dõi ngày phép đã sử dụng trong tháng")
        {
            Report_File_Name = "Rpt_Email_Timesheet_Transfer_Approve.htm";
            this.List_prkey = List_Prkey;
            this.ListChecker = ListChecker;
            initData(null);
            LoadParameter();
        }
        /// <summary>
        /// Runs in four steps that share mDataSet: the main query, employee and approver fields
        /// with an optional extra table, the leave texts with an optional sabbatical table, and a
        /// second formatted query. Steps two to four read the first row of the table that step one
        /// loads, so its name mTableName must not change between them.
        /// </summary>
        private void initData(DataTable _table)
        {
            string Sql = string.Empty;
            System.Data.Common.DbCommand dbCommand = null;
            // Each transfer row is joined to its source timesheet through Transfer_FromKey, which
            // supplies the leave columns, and to a target timesheet through Transfer_ToKey. The
            // employee comes through fingerid and the leave name from Dm_Timesheet_Leave. The left
            // join adds send data only from He_Email_Send rows with Status '1'. Leave_From and
            // Leave_To show the time in style 108 when Leave_Period is '1', and a fixed Vietnamese
            // full-day label otherwise.
            Sql = @" select He_Timesheet.Timesheet_Prkey,He_Timesheet_Transfer.*,He_Timesheet.Leave_ID,He_Hr_Employee.Employee_ID,
                    Dm_Timesheet_Leave.Leave_Name,He_Timesheet.Leave_Period,
                    Leave_From=(case when Leave_Period='1' then  convert(varchar,He_Timesheet.Leave_From,108) else N'Nghỉ cả ngày' end),
                    Leave_To=(case when Leave_Period='1' then convert(varchar,He_Timesheet.Leave_To,108) else N'Nghỉ cả ngày' end)
                    ,He_Hr_Employee.Employee_Name,He_Timesheet.reason_id
                    ,He_Email_Send.Send_Date,He_Email_Send.Email,He_Email_Send.Email_Cc
                    from He_Timesheet_Transfer
                    inner join He_Timesheet on He_Timesheet.Timesheet_Prkey = He_Timesheet_Transfer.Transfer_FromKey
                    inner join He_Timesheet He_Timesheet_To on He_Timesheet_To.Timesheet_Prkey = He_Timesheet_Transfer.Transfer_ToKey
                    inner join He_Hr_Employee on He_Hr_Employee.Employee_Prkey = He_Timesheet.fingerid
                    inner join Dm_Timesheet_Leave on Dm_Timesheet_Leave.Leave_Prkey = He_Timesheet.Leave_ID
                    left join He_Email_Send on He_Email_Send.Doc_Prkey = He_Timesheet_Transfer.Transfer_Key  and He_Email_Send.Status ='1'
                ";
            // A non-empty condition is appended as it stands, directly after the final join, so it
            // has to carry its own where clause; prkey is then ignored.
            if (Condittion != string.Empty && Condittion != null)
            {
                Sql = Sql + Condittion;
            }
            else if (prkey != null)
            {
                // Single quotes in the key text are doubled before concatenation, so a key of 1'2
                // becomes 1''2; the value returned by the trailing call comes right after it.
                Sql = Sql + " where He_Timesheet_Transfer.Transfer_Prkey = " + prkey?.ToString().Replace("'", "''") + A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(71643);
            }
            // This runs after either branch above and starts with and, so it adds to the where
            // clause built there; the PopulateString output follows the opening parenthesis
            // directly.
            if (!string.IsNullOrEmpty(List_prkey))
            {
                Sql = Sql + " and He_Timesheet_Transfer.Transfer_Prkey in (" + GARRERIA.Base.Utilities.Functions.PopulateString(List_prkey);
            }
            // LoadDataSet fills the mTableName table, which every later block and GetParameter
            // read by that name.
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(Sql);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, mDataSet, mTableName);
            // The count limit and the row index both come from calls; the block reads a single
            // row, so later rows do not affect these fields.
            if (mDataSet.Tables[mTableName].Rows.Count > A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(36664))
            {
                DataRow transferRow = mDataSet.Tables[mTableName].Rows[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(36668)];
                Employee = transferRow[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(36984)].ToString();
                Employee_Name = transferRow[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(38149)].ToString();
                // One call gives three values: the return value becomes the approver id, and the
                // two out parameters fill the two approver email fields.
                Employee_Approve = GARRERIA.HRMBusiness.HR.Hr_Employee_Info_View.GetManage_Id(GARRERIAMain, Employee, out Employee_Email_Approve, out Email_Manage);
                // The extra query runs only when one column equals a given value and a second
                // column is not empty. That second column's text goes into the SQL between two
                // returned strings, and the result is loaded into mDataSet under its own table
                // name.
                if (transferRow[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(175000)].ToString() == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609364) && transferRow[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609369)].ToString() != "")
                {
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609390) + transferRow[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609369)].ToString() + A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(71643));
                    GARRERIAMain.DbMain.LoadDataSet(dbCommand, mDataSet, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609487));
                }
            }
            // Builds the employee text and the leave-date text from the same first row.
            if (mDataSet.Tables[mTableName].Rows.Count > A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(36672))
            {
                DataRow transferRow = mDataSet.Tables[mTableName].Rows[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(36676)];
                // Localize gets the joined text of the returned prefix and the column value.
                Email_Employee = GARRERIAMain.MsgManager.Localize(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609514) + transferRow[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(188217)].ToString());
                // Convert.ToDateTime throws InvalidCastException on DBNull, so both date columns
                // must hold values. When the dates differ, the text is a range; when they are
                // equal, the else branch builds a single-date text.
                if (Convert.ToDateTime(transferRow[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609541)]).CompareTo(Convert.ToDateTime(transferRow[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609566)])) != 0)
                {
                    // The range text is a start text, an optional marker when the first flag is
                    // true, a separator, the first date, a joiner, an optional marker when the
                    // second flag is true, and the second date. Both dates use the same format
                    // string.
                    Leave_Meta = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609591);
                    // Convert.ToBoolean also throws on DBNull, so each flag column has to be
                    // filled for this row.
                    if (Convert.ToBoolean(transferRow[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609598)]))
                    {
                        Leave_Meta = Leave_Meta + A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609607);
                    }
                    Leave_Meta = Leave_Meta + A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609622) + Convert.ToDateTime(transferRow[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609541)]).ToString(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(312602));
                    Leave_Meta = Leave_Meta + A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609635);
                    if (Convert.ToBoolean(transferRow[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609646)]))
                    {
                        Leave_Meta = Leave_Meta + A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609655);
                    }
                    Leave_Meta = Leave_Meta + A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609622) + Convert.ToDateTime(transferRow[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609566)]).ToString(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(312602));
                }
                else
                {
                    if (Convert.ToBoolean(transferRow[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609598)]))
                    {
                        Leave_Meta = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609668);
                    }
                    else if (Convert.ToBoolean(transferRow[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609646)]))
                    {
                        Leave_Meta = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609681);
                    }
                    else
                    {
                        Leave_Meta = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609692);
                    }
                    Leave_Meta = Leave_Meta + A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609622) + Convert.ToDateTime(transferRow[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609541)]).ToString(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(312602));
                }
                // The setting value has one substring replaced, and when its length is above the
                // returned limit it is cut to a substring from the returned offset, shortened by
                // the returned amount. InList then tests against this reshaped text.
                Leave_Pay = GARRERIAMain.SystemVars[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609699)].ToString();
                Leave_Pay = Leave_Pay.Replace(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4749), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5024));
                if (Leave_Pay.Length > A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(36680))
                {
                    Leave_Pay = Leave_Pay.Substring(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(36684), Leave_Pay.Length - A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(36688));
                }
                // The sabbatical check runs only when the same column tested in the first block is
                // found in the reshaped list.
                if (Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(transferRow[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(175000)].ToString(), Leave_Pay))
                {
                    // The calculation uses today's date, so the result depends on the day the
                    // email is built. Its filter text is the employee column placed between two
                    // returned strings.
                    DataTable sabbaticalData = Dm_Timesheet_Year_Sabbatical.Calc_Sabbatical(System.DateTime.Today, GARRERIAMain, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(245746) + transferRow[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(36984)].ToString() + A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(18894));
                    if (sabbaticalData.Rows.Count > A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(36692))
                    {
                        // Only the presence of rows matters here; Leave_Sabbatical gets a fixed
                        // returned text, and the row contents are kept only in the added table.
                        Leave_Sabbatical = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(450958);
                    }
                    // A DataTable can belong to only one DataSet, so a copy is added; Add throws
                    // DuplicateNameException if mDataSet already has a table of the same name.
                    mDataSet.Tables.Add(sabbaticalData.Copy());
                }
            }
            // Two columns of the first main row fill a format string, and the result loads into
            // the secondary table. GetParameter reads that table by the same name to get dataRow2.
            if (mDataSet.Tables[mTableName].Rows.Count > A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(36696))
            {
                DataRow transferRow = mDataSet.Tables[mTableName].Rows[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(36700)];
                Sql = string.Format(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(466944), transferRow[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7285)], transferRow[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7298)]);
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(Sql);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, mDataSet, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(469230));
            }
        }
        #region Function
        /// <summary>
        /// Returns an empty string for a null or empty list without querying. Otherwise it loads
        /// one table, takes a string column from each row, removes duplicates and joins them with
        /// the returned separator. For values a, a, b the result is a, the separator and b. A null
        /// column value joins as an empty slot.
        /// </summary>
        string Get_Email_Approve(string ListChecker)
        {
            string approverEmails = string.Empty;
            if (!string.IsNullOrEmpty(ListChecker))
            {
                // The list text is reshaped by PopulateString and appended to the returned query
                // start.
                string Sql = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(469261) + GARRERIA.Base.Utilities.Functions.PopulateString(ListChecker);
                System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(Sql);
                List<string> emails = GARRERIAMain.DbMain.LoadDataTable(dbCommand, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(469391)).AsEnumerable().Select((DataRow row) => row.Field<string>(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(38149))).Distinct().ToList();
                approverEmails = string.Join(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(6630), emails);
            }
            return approverEmails;
        }
        #endregion 

        #region function overload

        /// <summary>
        /// Everything before the name checks runs on every call, whatever the name: two settings
        /// reads, the first main row, the approver query, and the secondary-row choice. With a
        /// non-empty ListChecker, each call runs one database query. A null or unknown name returns
        /// the empty string at the end.
        /// </summary>
        public override string GetParameter(string paraname)
        {
            string Managers = string.Empty;
            try
            {
                // The array's size, the index and the character all come from calls; TrimEnd then
                // removes every trailing copy of that character from the setting. Any exception
                // leaves Managers empty, and the links built from it then start without that
                // prefix.
                char[] trimChars = new char[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(36704)];
                trimChars[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(36708)] = (char)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(36712);
                Managers = GARRERIAMain.SystemVars[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(312153)].ToString().TrimEnd(trimChars);
            }
            catch (Exception)
            {
            }
            // Second base address, read and trimmed the same way; only the branch that builds an
            // escaped return link reads it.
            string Managers2 = string.Empty;
            try
            {
                char[] trimChars = new char[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(36716)];
                trimChars[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(36720)] = (char)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(36724);
                Managers2 = GARRERIAMain.SystemVars[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(458143)].ToString().TrimEnd(trimChars);
            }
            catch (Exception)
            {
            }
            // Stays null when the main table has no rows, and every branch that reads it then
            // returns the empty string.
            DataRow transferRow = null;
            if (mDataSet.Tables[mTableName].Rows.Count > A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(36728))
            {
                transferRow = mDataSet.Tables[mTableName].Rows[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(36732)];
            }
            string Email_Approve = Get_Email_Approve(ListChecker);
            DataRow dataRow2 = null;
            // With a given row, the secondary table is filtered by an expression formatted from
            // that row's column; the first match is used, and no match leaves dataRow2 null.
            // Without a given row, the table's first row is used.
            if (dtaRow != null)
            {
                if (mDataSet.Tables[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(469230)].Rows.Count > A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(36736))
                {
                    DataRow[] matchingRows = mDataSet.Tables[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(469230)].Select(string.Format(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(469406), dtaRow[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7285)]));
                    if (matchingRows.Length != 0)
                    {
                        dataRow2 = matchingRows[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(36740)];
                    }
                }
            }
            else if (mDataSet.Tables[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(469230)].Rows.Count > A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(36744))
            {
                dataRow2 = mDataSet.Tables[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(469230)].Rows[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(36748)];
            }

            // Names are checked in order and the first equal one returns; the order matters only
            // if two keys produce the same text.
            if (paraname != null)
            {
                // Some settings are read under the same key as the parameter name and others under
                // a different key; all of them are trimmed of surrounding whitespace.
                if (paraname == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(402751))
                {
                    return GARRERIAMain.SystemVars[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(402751)].ToString().Trim();
                }
                if (paraname == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(402776))
                {
                    return GARRERIAMain.SystemVars[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(402927)].ToString().Trim();
                }
                if (paraname == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(402807))
                {
                    return GARRERIAMain.SystemVars[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(175089)].ToString().Trim();
                }
                if (paraname == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(402834))
                {
                    return GARRERIAMain.SystemVars[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(154934)].ToString().Trim();
                }
                if (paraname == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(402857))
                {
                    return GARRERIAMain.SystemVars[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(402942)].ToString().Trim();
                }
                if (paraname == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(440660))
                {
                    return GARRERIAMain.SystemVars[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(440660)].ToString().Trim();
                }
                if (paraname == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(440669))
                {
                    return GARRERIAMain.SystemVars[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(440669)].ToString().Trim();
                }
                // DateTime.Now.ToString uses the current culture's default format, so the text
                // depends on the machine's settings.
                if (paraname == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(402904))
                {
                    return System.DateTime.Now.ToString();
                }
                // These return fields fixed in initData, apart from Employee_ID, which callers may
                // have set since.
                if (paraname == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(36984))
                {
                    return Employee_ID;
                }
                if (paraname == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(38149))
                {
                    return Employee_Name;
                }
                if (paraname == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(175344))
                {
                    return Employee_Approve;
                }
                if (paraname == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(334583))
                {
                    return Email_Manage;
                }
                if (paraname == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(334618))
                {
                    return Employee_Email_Approve;
                }
                // Reads the column straight from the first main row and gives an empty string when
                // there are no rows.
                if (paraname == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(175000))
                {
                    if (mDataSet.Tables[mTableName].Rows.Count > A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(36956))
                    {
                        return mDataSet.Tables[mTableName].Rows[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(36960)][A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(175000)].ToString();
                    }
                    return "";
                }
                // Same pattern for another column of the first main row.
                if (paraname == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609860))
                {
                    if (mDataSet.Tables[mTableName].Rows.Count > A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(36964))
                    {
                        return mDataSet.Tables[mTableName].Rows[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(36968)][A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609860)].ToString();
                    }
                    return "";
                }
                // Chooses one of two localized texts by comparing two flag columns as strings,
                // first flag first. It returns the empty string when neither matches or there is
                // no row.
                if (paraname == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609814))
                {
                    if (transferRow != null)
                    {
                        if (transferRow[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609598)].ToString() == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(404475))
                        {
                            return GARRERIAMain.ResourceManager.GetLocalizedText(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(610031), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(610108));
                        }
                        if (transferRow[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609646)].ToString() == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(94631))
                        {
                            return GARRERIAMain.ResourceManager.GetLocalizedText(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(610119), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(610196));
                        }
                    }
                    return "";
                }
                // Both tests read the same flag column against two different values, each giving
                // its own localized text.
                if (paraname == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609837))
                {
                    if (transferRow != null)
                    {
                        if (transferRow[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609646)].ToString() == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(404475))
                        {
                            return GARRERIAMain.ResourceManager.GetLocalizedText(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(610205), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(610196));
                        }
                        if (transferRow[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609646)].ToString() == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(94631))
                        {
                            return GARRERIAMain.ResourceManager.GetLocalizedText(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(610282), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(610108));
                        }
                    }
                    return "";
                }
                // The link joins Managers, a path piece, the transfer column, a second piece,
                // Employee_ID, a third piece and Employee_Approve. For Managers M, column 12,
                // Employee_ID E1 and approver E2, it reads M, piece, 12, piece, E1, piece, E2. The
                // link is wrapped in the three strings shared by every link branch, with a
                // localized label in the middle.
                if (paraname == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609895))
                {
                    if (transferRow != null)
                    {
                        string link = Managers + A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(610359) + transferRow[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7285)].ToString() + A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(610446) + Employee_ID + A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(610473) + Employee_Approve;
                        return A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(445130) + link + A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(469993) + GARRERIAMain.ResourceManager.GetLocalizedText(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(610532), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(403371)) + A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(470072);
                    }
                    return "";
                }
                // Same link as the branch above except for the piece before Employee_Approve and
                // the label, so the two links differ only in that part.
                if (paraname == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609783))
                {
                    if (transferRow != null)
                    {
                        string link = Managers + A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(610359) + transferRow[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7285)].ToString() + A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(610446) + Employee_ID + A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(610601) + Employee_Approve;
                        return A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(445130) + link + A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(469993) + GARRERIAMain.ResourceManager.GetLocalizedText(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(610666), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(610747)) + A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(470072);
                    }
                    return "";
                }
                // Link built only from Managers, one path piece and the transfer column; the next
                // branches use the same piece and differ only in label.
                if (paraname == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(233493))
                {
                    if (transferRow != null)
                    {
                        string link = Managers + A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(610778) + transferRow[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7285)].ToString();
                        return A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(445130) + link + A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(469993) + GARRERIAMain.ResourceManager.GetLocalizedText(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(610823), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(470057)) + A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(470072);
                    }
                    return "";
                }
                if (paraname == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(469475))
                {
                    if (transferRow != null)
                    {
                        string link = Managers + A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(610778) + transferRow[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7285)].ToString();
                        return A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(445130) + link + A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(469993) + GARRERIAMain.ResourceManager.GetLocalizedText(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(610951), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(470197)) + A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(470072);
                    }
                    return "";
                }
                if (paraname == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(469464))
                {
                    if (transferRow != null)
                    {
                        string link = Managers + A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(610778) + transferRow[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7285)].ToString();
                        return A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(445130) + link + A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(469993) + GARRERIAMain.ResourceManager.GetLocalizedText(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(610890), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(403371)) + A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(470072);
                    }
                    return "";
                }
                if (paraname == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(568052))
                {
                    if (transferRow != null)
                    {
                        string link = Managers + A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(610778) + transferRow[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7285)].ToString();
                        return A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(445130) + link + A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(469993) + GARRERIAMain.ResourceManager.GetLocalizedText(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(611022), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(611079)) + A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(470072);
                    }
                    return "";
                }
                // Uses a different path piece from the branches above; the next branch and two
                // later ones share it.
                if (paraname == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609758))
                {
                    if (transferRow != null)
                    {
                        string link = Managers + A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(611098) + transferRow[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7285)].ToString();
                        return A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(445130) + link + A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(469993) + GARRERIAMain.ResourceManager.GetLocalizedText(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(611143), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(611218)) + A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(470072);
                    }
                    return "";
                }
                if (paraname == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609952))
                {
                    if (transferRow != null)
                    {
                        string link = Managers + A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(611098) + transferRow[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7285)].ToString();
                        return A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(445130) + link + A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(469993) + GARRERIAMain.ResourceManager.GetLocalizedText(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(611251), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(611322)) + A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(470072);
                    }
                    return "";
                }
                // The next three names return texts that initData built, without reading any row
                // again.
                if (paraname == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609914))
                {
                    return Leave_Meta;
                }
                if (paraname == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609933))
                {
                    return Leave_Sabbatical;
                }
                if (paraname == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(471959))
                {
                    return Email_Employee;
                }
                // Two-way choice on the first flag: one text when it matches the tested value and
                // the other text in every other case. Only a missing row gives the empty string.
                if (paraname == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609973))
                {
                    if (transferRow != null)
                    {
                        if (transferRow[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609598)].ToString() == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(94631))
                        {
                            return GARRERIAMain.ResourceManager.GetLocalizedText(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(611365), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(611448));
                        }
                        return GARRERIAMain.ResourceManager.GetLocalizedText(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(611463), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(611546));
                    }
                    return "";
                }
                // Same two-way choice on the second flag, with the label keys swapped relative to
                // the branch above.
                if (paraname == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(610002))
                {
                    if (transferRow != null)
                    {
                        if (transferRow[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609646)].ToString() == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(94631))
                        {
                            return GARRERIAMain.ResourceManager.GetLocalizedText(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(611565), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(611546));
                        }
                        return GARRERIAMain.ResourceManager.GetLocalizedText(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(611648), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(611448));
                    }
                    return "";
                }
                // Returns the joined approver list computed at the top of this call.
                if (paraname == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(469439))
                {
                    return Email_Approve;
                }
                // Two more links with the shared path piece, differing only in label.
                if (paraname == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(458199))
                {
                    if (transferRow != null)
                    {
                        string link = Managers + A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(611098) + transferRow[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7285)].ToString();
                        return A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(445130) + link + A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(469993) + GARRERIAMain.ResourceManager.GetLocalizedText(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(611731), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(470057)) + A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(470072);
                    }
                    return "";
                }
                if (paraname == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(458214))
                {
                    if (transferRow != null)
                    {
                        string link = Managers + A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(611098) + transferRow[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7285)].ToString();
                        return A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(445130) + link + A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(469993) + GARRERIAMain.ResourceManager.GetLocalizedText(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(611796), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(403371)) + A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(470072);
                    }
                    return "";
                }
                // The inner link is escaped with Uri.EscapeDataString, so characters such as : and
                // / become %3A and %2F. It can then ride inside the outer link after Managers and
                // a piece without breaking it.
                if (paraname == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(458176))
                {
                    if (transferRow != null)
                    {
                        string returnLink = Uri.EscapeDataString(Managers2 + A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(611098) + transferRow[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7285)].ToString());
                        string link = Managers + A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(458347) + returnLink;
                        return A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(445130) + link + A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(469993) + GARRERIAMain.ResourceManager.GetLocalizedText(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(611861), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(470432)) + A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(470072);
                    }
                    return "";
                }
                // Link with its own path piece and label, built only from the transfer column.
                if (paraname == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(469533))
                {
                    if (transferRow != null)
                    {
                        string link = Managers + A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(470455) + transferRow[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7285)].ToString();
                        return A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(445130) + link + A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(469993) + GARRERIAMain.ResourceManager.GetLocalizedText(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(611934), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(470569)) + A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(470072);
                    }
                    return "";
                }
                // From here each name is also the column read from dataRow2, and a missing
                // secondary row gives an empty string rather than an error.
                if (paraname == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(268252))
                {
                    if (dataRow2 != null)
                    {
                        return dataRow2[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(268252)].ToString();
                    }
                    return string.Empty;
                }
                if (paraname == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(469570))
                {
                    if (dataRow2 != null)
                    {
                        return dataRow2[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(469570)].ToString();
                    }
                    return string.Empty;
                }
                if (paraname == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(469734))
                {
                    if (dataRow2 != null)
                    {
                        return dataRow2[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(469734)].ToString();
                    }
                    return string.Empty;
                }
                if (paraname == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(469652))
                {
                    if (dataRow2 != null)
                    {
                        return dataRow2[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(469652)].ToString();
                    }
                    return string.Empty;
                }
                // Same lookup as above for another column of the secondary row.
                if (paraname == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(469844))
                {
                    if (dataRow2 != null)
                    {
                        return dataRow2[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(469844)].ToString();
                    }
                    return string.Empty;
                }
                if (paraname == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(469496))
                {
                    if (dataRow2 != null)
                    {
                        return dataRow2[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(469496)].ToString();
                    }
                    return string.Empty;
                }
                if (paraname == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(469611))
                {
                    if (dataRow2 != null)
                    {
                        return dataRow2[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(469611)].ToString();
                    }
                    return string.Empty;
                }
                if (paraname == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(469789))
                {
                    if (dataRow2 != null)
                    {
                        return dataRow2[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(469789)].ToString();
                    }
                    return string.Empty;
                }
                // Same lookup; a DBNull value also returns the empty string, since its ToString is
                // empty.
                if (paraname == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(469693))
                {
                    if (dataRow2 != null)
                    {
                        return dataRow2[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(469693)].ToString();
                    }
                    return string.Empty;
                }
                if (paraname == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(469893))
                {
                    if (dataRow2 != null)
                    {
                        return dataRow2[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(469893)].ToString();
                    }
                    return string.Empty;
                }
            }
            return "";
        }

        /// <summary>
        /// Each entry is built from a returned string, and nearly all of them match a name checked
        /// in GetParameter, in the same order. A new value needs both an entry here and a branch
        /// there.
        /// </summary>
        public override List<string> GetVarList()
        {
            string[] strings =
            {
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(402751),
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(402776),
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(402807),
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(402834),
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(402857),
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(440660),
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(440669),
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(441143),
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(402904),
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(36984),
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(38149),
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(175344),
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(334583),
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(334618),
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(175000),
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609860),
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609814),
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609837),
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609895),
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609783),
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(233493),
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(469475),
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(469464),
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(568052),
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609758),
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609952),
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609914),
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609933),
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(471959),
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609973),
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(610002),
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(469439),
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(458199),
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(458214),
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(458176),
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(469533),
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(268252),
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(469570),
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(469734),
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(469652),
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(469844),
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(469496),
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(469611),
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(469789),
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(469693),
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(469893)
            };
            // A new list is returned on each call, so a caller can change it without affecting
            // later calls.
            return new System.Collections.Generic.List<string>(strings);
        }
        /// <summary>
        /// Looks up the text for a reason id. When base.DataSet already has the reason table with
        /// the wanted column, it only scans that table and returns an empty string if no row
        /// matches, without querying. Otherwise it runs a query filtered on the id and returns the
        /// first row's text, or an empty string.
        /// </summary>
        public string Get_ReasonName(string reason_id)
        {
            // IndexOf returns -1 for a missing table, so the test compares the position with the
            // returned bound and also checks the column before any row is read.
            if (base.DataSet.Tables.IndexOf(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(175031)) >= A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(37512) && base.DataSet.Tables[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(175031)].Columns.Contains(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609860)))
            {
                foreach (DataRow reasonRow in base.DataSet.Tables[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(175031)].Rows)
                {
                    // Row values are compared as strings, and DBNull becomes an empty string, so a
                    // null reason_id matches no row.
                    if (reason_id == reasonRow[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(175000)].ToString())
                    {
                        return reasonRow[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609860)].ToString();
                    }
                }
                return string.Empty;
            }
            // Single quotes in the id are doubled before concatenation, and a null id adds nothing
            // to the text; the loaded table gets the same name the cached branch looks for.
            DataTable reasons = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(612021) + reason_id?.Replace("'", "''") + A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(71643)), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(175031));
            if (reasons.Rows.Count > A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(37516))
            {
                return reasons.Rows[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(37520)][A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609860)].ToString();
            }
            return string.Empty;
        }


        #endregion

    }
}
