/*
 * Builds the data and placeholder values for an HTML email template about timesheet overtime
 * records. Each constructor sets a key, a filter condition, a table or a date range before calling
 * SetDataSource, because that method reads these fields to build its queries. SetDataSource first
 * loads the selected Mail_Notify rows. It then uses their pr_key values to load matching Tr_TmSh
 * rows as Table3 and All_Emp rows as Table4. Last, it fills Table5 with either every email
 * template or the overtime timesheet rows that fall inside the notify rows' date span.
 * GetParameter then resolves each template placeholder from SystemVars, localized text and the
 * first loaded row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Email_TS_JobTran : TemplateHtm
    {
        /// <summary>
        /// Starts as an empty string so SetDataSource can tell "no key" from a real key by
        /// comparing ToString() with string.Empty.
        /// </summary>
        private object pr_key = string.Empty;

        /// <summary>
        /// When true, SetDataSource loads HR_EmailTemplate into Table5 and returns early, skipping
        /// the overtime timesheet query.
        /// </summary>
        private bool isEdit_Template = false;
        private string mEmployeeID = string.Empty;
        private DateTime mStartDate = DateTime.Today;
        private DateTime mEndDate = DateTime.Today;
        private DataTable mTable;

        /// <summary>
        /// Selects Mail_Notify rows with a raw WHERE fragment taken from Condittion. The fields
        /// must be set before SetDataSource runs, because it reads them.
        /// </summary>
        public Rpt_Email_TS_JobTran(GARRERIAMain garreriaMain, string Condittion, bool isEdit_Template = false)
            : base(garreriaMain, "Rpt_Email_TS_JobTran")
        {
            Report_File_Name = "Rpt_Email_TS_JobTran.htm";
            this.Condittion = Condittion;
            this.isEdit_Template = isEdit_Template;
            SetDataSource(null);
            LoadParameter();
        }


        public Rpt_Email_TS_JobTran(GARRERIAMain garreriaMain, DataTable Table) : base(garreriaMain, "Rpt_Email_TS_JobTran")
        {
            Report_File_Name = "Rpt_Email_TS_JobTran.htm";
            mTable = Table;
            SetDataSource(Table);
            LoadParameter();
        }


        /// <summary>
        /// Selects a single Mail_Notify row by key. The key's string form must parse as a Guid, or
        /// Guid.Parse in SetDataSource throws FormatException.
        /// </summary>
        public Rpt_Email_TS_JobTran(GARRERIAMain garreriaMain, object pr_key) : base(garreriaMain, "Rpt_Email_TS_JobTran")
        {
            Report_File_Name = "Rpt_Email_TS_JobTran.htm";
            this.pr_key = pr_key;
            SetDataSource(null);
            LoadParameter();
        }

        /// <summary>
        /// Sets the date range that SetDataSource uses as its fallback span when no notify rows are
        /// loaded.
        /// </summary>
        public Rpt_Email_TS_JobTran(GARRERIAMain garreriaMain, string ReportFileName, DateTime day_start, DateTime day_end, string employee_id)
            : base(garreriaMain, "Rpt_Email_TS_JobTran")
        {
            Start_date = day_start;
            End_date = day_end;
            Employee_ID = employee_id;
            SetDataSource(null);
            LoadParameter();
        }




        public string Employee_ID
        {
            get { return mEmployeeID; }
            set { mEmployeeID = value; }
        }
        public DateTime Start_date
        {
            get { return mStartDate; }
            set { mStartDate = value; }
        }

        public DateTime End_date
        {
            get { return mEndDate; }
            set { mEndDate = value; }
        }


        /// <summary>
        /// Loads every table in the order the later steps need: Mail_Notify first, because its
        /// pr_key values and dates drive each query after it.
        /// </summary>
        private void SetDataSource(DataTable Table)
        {
            string sqlComm = string.Empty;
            DbCommand sqlCmd = null;
            sqlComm = @"select * from Mail_Notify where ";
            // Filter priority: a key becomes the @pr_key parameter, otherwise Condittion is
            // appended as written, otherwise the predicate 2 = 5 is always false, so the table is
            // loaded with its columns but no rows.
            if (!pr_key.ToString().Equals(string.Empty))
            {
                sqlComm = string.Concat(sqlComm, " pr_key = @pr_key ");
            }
            else if (Condittion != string.Empty)
            {
                sqlComm = string.Concat(sqlComm, " ", Condittion);
            }
            else
            {
                sqlComm = string.Concat(sqlComm, " 2 = 5 ");
            }
            sqlCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlComm);
            if (!pr_key.ToString().Equals(string.Empty))
            {
                GARRERIAMain.DbMain.AddInParameter(sqlCmd, "@pr_key", DbType.Guid, Guid.Parse(pr_key.ToString()));
            }
            GARRERIAMain.DbMain.LoadDataSet(sqlCmd, mDataSet, TableName);



            // Later steps read the notify rows through the DataTable property, not through
            // mDataSet.
            DataTable = mDataSet.Tables[TableName];

            sqlComm = @"select * from Tr_TmSh where pr_key in ('{0}')";
            // Wraps every key in quotes and joins them; for keys A and B this gives in ('A' ,
            // 'B'), and for no rows it gives in ('').
            sqlComm = string.Format(sqlComm, string.Join("' , '", DataTable.AsEnumerable().Select(a => a["pr_key"].ToString())));
            sqlCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlComm);
            GARRERIAMain.DbMain.LoadDataSet(sqlCmd, mDataSet, "Table3");


            sqlComm = @"select * from All_Emp where pr_key in ('{0}')";
            sqlComm = string.Format(sqlComm, string.Join("' , '", DataTable.AsEnumerable().Select(a => a["pr_key"].ToString())));
            sqlCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlComm);

            if (DataTable.Rows.Count > 0)
            {
                GARRERIAMain.DbMain.AddInParameter(sqlCmd, "@pr_key", DbType.Guid, Guid.Parse(DataTable.Rows[0]["pr_key"].ToString()));
            }
            GARRERIAMain.DbMain.LoadDataSet(sqlCmd, mDataSet, "Table4");



            // In template-editing mode only the template list is needed, so the date-based query
            // below never runs.
            if (isEdit_Template)
            {
                sqlComm = @"select * from HR_EmailTemplate";
                sqlCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlComm);
                DataTable Table5 = GARRERIAMain.DbMain.LoadDataTable(sqlCmd, "Table5");
                GARRERIAMain.DbMain.LoadDataSet(sqlCmd, mDataSet, "Table5");
                return;
            }
            // Takes the earliest tmsh_dt and the latest OT_End_DtTm across the notify rows. For
            // example, rows dated the 3rd and the 5th give a start of the 3rd. With no rows,
            // DefaultIfEmpty falls back to the Start_date and End_date properties.
            // Convert.ToDateTime throws on a DBNull value in either column.
            DateTime Start_Date = DataTable.AsEnumerable().Select(a => Convert.ToDateTime(a["tmsh_dt"])).DefaultIfEmpty(Start_date).Min();
            DateTime End_Date = DataTable.AsEnumerable().Select(a => Convert.ToDateTime(a["OT_End_DtTm"])).DefaultIfEmpty(End_date).Max();

            // Assembles the query in seven pieces. The four subselects turn each tstp_otN_flt key
            // into its Tr_TS_OT_Flt description. tmsh_dt must lie between the two dates as
            // formatted by Functions.ParseDate. OT_End_DtTm must lie between the @Start_Date
            // parameter, which holds the date part only, and the formatted end date.
            string[] s = new string[7];
            s[0] = @"select *,
(select Tr_TS_OT_Flt.description from Tr_TS_OT_Flt where Tr_TS_OT_Flt.pr_key =tstp_ot1_flt ) tstp_ot1_Name , 
(select Tr_TS_OT_Flt.description from Tr_TS_OT_Flt where Tr_TS_OT_Flt.pr_key =tstp_ot2_flt ) tstp_ot2_Name ,
(select Tr_TS_OT_Flt.description from Tr_TS_OT_Flt where Tr_TS_OT_Flt.pr_key =tstp_ot3_flt ) tstp_ot3_Name ,
(select Tr_TS_OT_Flt.description from Tr_TS_OT_Flt where Tr_TS_OT_Flt.pr_key =tstp_ot4_flt ) tstp_ot4_Name  from Tr_TS_ot_tmsh
where Tr_TS_ot_tmsh.tmsh_dt  between '";
            s[1] = Functions.ParseDate(Start_Date);
            s[2] = @"'  and '";
            s[3] = Functions.ParseDate(End_Date);
            s[4] = @"' and Tr_TS_ot_tmsh.OT_End_DtTm  between @Start_Date and '";
            s[5] = Functions.ParseDate(End_Date);
            s[6] = @"' order by tmsh_dt asc";
            sqlComm = string.Concat(s);
            sqlCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlComm);
            GARRERIAMain.DbMain.AddInParameter(sqlCmd, "@Start_Date", DbType.DateTime, Start_Date.Date);
            DataTable t6 = GARRERIAMain.DbMain.LoadDataTable(sqlCmd, "Table5");
            GARRERIAMain.DbMain.LoadDataSet(sqlCmd, mDataSet, "Table5");
        }
        /// <summary>
        /// Resolves a single placeholder name to its text. Only the first row of mTableName is
        /// consulted. When that table is empty, dr stays null and every row-based placeholder
        /// returns an empty string.
        /// </summary>
        public override string GetParameter(string paraname)
        {
            string culture = GARRERIAMain.SystemVars["cul"].ToString();
            DataRow dr = null;
            if (mDataSet.Tables[mTableName].Rows.Count >= 1)
            {
                dr = mDataSet.Tables[mTableName].Rows[0];
            }
            switch (paraname)
            {
                // Header, body, user and department values come straight from SystemVars, trimmed,
                // and do not depend on the loaded rows.
                case "@HEADER":
                    return GARRERIAMain.SystemVars["@HEADER"].ToString().Trim();
                case "@BODY":
                    return GARRERIAMain.SystemVars["@BODY"].ToString().Trim();
                case "@NOTE":
                    if (dr != null)
                    {
                        // The note text joins " : ", the culture code, SIGNADDTS and the row key,
                        // then spacing, then the localized NOTE text. For culture C and key K, it
                        // starts with " : CSIGNADDTSK".
                        string s5 = string.Concat(culture, "SIGNADDTS", dr["pr_key"].ToString());
                        string[] kw = new[] { " : ", s5, " \n\n \n \n ", GARRERIAMain.ResourceManager.GetLocalizedText("NOTE", culture), " \n\n\n\n\n\n\n\n\n." };
                        return string.Concat(kw);
                    }
                    return "";
                case "@NOTE1":
                    if (dr != null)
                    {
                        string s6 = string.Concat(culture, "SIGNADDTS", dr["pr_key"].ToString());
                        string[] kw = new[] { " : ", s6, " \n\n \n \n ", GARRERIAMain.ResourceManager.GetLocalizedText("NOTE1", culture), " \n\n\n\n\n\n\n\n\n." };
                        return string.Concat(kw);
                    }
                    return "";
                case "@EMPID":
                    return GARRERIAMain.SystemVars["c_emp_id"].ToString().Trim();
                case "@DEMPID":
                    return GARRERIAMain.SystemVars["c_demp_id"].ToString().Trim();
                case "@USER_NAME":
                    return GARRERIAMain.SystemVars["@USER_NAME"].ToString().Trim();
                case "@FDEPT":
                    return GARRERIAMain.SystemVars["fdept"].ToString().Trim();
                case "@FDEPT_NAME":
                    return GARRERIAMain.SystemVars["fdname"].ToString().Trim();
                case "@ROW_ADDTS":
                    if (dr != null)
                    {
                        // Same layout as @NOTE, but it uses the localized USERSIGN text.
                        string s7 = string.Concat(culture, "SIGNADDTS", dr["pr_key"].ToString());
                        string[] kw = new[] { " : ", s7, " \n\n \n \n ", GARRERIAMain.ResourceManager.GetLocalizedText("USERSIGN", culture), " \n\n\n\n\n\n\n\n\n." };
                        return string.Concat(kw);
                    }
                    return "";
                case "@USER_ADDTS":
                    string userRows = string.Join(" ", mDataSet.Tables["Table3"].AsEnumerable().Where(a => a["pr_key"].ToString() == "@NOTE").Select(a => string.Format("{0}. {1} ", a["employee_name"], a["position_name"])));
                    return "";
                case "@USER_ADDTS_1":
                    string userRows1 = string.Join(" ", mDataSet.Tables["Table3"].AsEnumerable().Where(a => a["pr_key"].ToString() == ("fromdate_pr_key")).Select(a => string.Format("{0}. {1} ", a["employee_name"], a["position_name"])));
                    return "";
                case "@EMP_ADDTS":
                    if (dr != null)
                    {
                        // Unlike the other signature placeholders, this one leaves out the row
                        // key, so it gives the same text for every row.
                        string s3 = string.Concat(culture, "SIGNADDTS");
                        string[] kw = new[] { " : ", s3, " \n\n \n \n ", GARRERIAMain.ResourceManager.GetLocalizedText("EMPSIGN", culture), " \n\n\n\n\n\n\n\n\n." };
                        return string.Concat(kw);
                    }
                    return "";
                case "@EMP_ADDTS_1":
                    if (dr != null)
                    {
                        // Same as @EMP_ADDTS, but it adds the first row's key after SIGNADDTS.
                        string s4 = string.Concat(culture, "SIGNADDTS", dr["pr_key"].ToString());
                        string[] kw = new[] { " : ", s4, " \n\n \n \n ", GARRERIAMain.ResourceManager.GetLocalizedText("EMPSIGN", culture), " \n\n\n\n\n\n\n\n\n." };
                        return string.Concat(kw);
                    }
                    return "";
            }
            // A name that matches no case resolves to an empty string, not an error.
            return "";
        }

        /// <summary>
        /// Returns the 13 placeholder names this template offers; each one is handled by a case in
        /// GetParameter.
        /// </summary>
        public override List<string> GetVarList()
        {
            string[] kw = new[] { "@USER_NAME", "@EMPID", "@DEMPID", "@FDEPT", "@FDEPT_NAME", "@HEADER", "@NOTE", "@NOTE1", "@ROW_ADDTS", "@USER_ADDTS", "@USER_ADDTS_1", "@EMP_ADDTS_1", "@EMP_ADDTS" };
            return new List<string>(kw);
        }
    }
}
