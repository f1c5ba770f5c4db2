/*
 * Loads advance-payment request rows and supplies named values for an HTML email template. Each
 * constructor sets the report file name and stores its key or filter. It then calls GetData,
 * followed by LoadParameter. GetData builds a SELECT on Rq_Advance_Payment, fills mDataSet under
 * TableName and derives each row's attach_text. GetParameter answers the template variables that
 * GetVarList names, reading system variables or the first row of the table at mTableName in
 * mDataSet.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using GARRERIA.Base;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Email_RQ_AdvancePayment : TemplateHtm
    {
        TR.Job_StatementManager mJobStatementManager;
        TR.Rq_Advance_Payment rq_advance_payment;
        TR.Rq_Advance_Payment_Detail rq_advance_payment_detail;

        /// <summary>
        /// Starts as an empty string so that GetData can test pr_key.ToString() when a constructor
        /// never sets it.
        /// </summary>
        object pr_key = string.Empty;
        string tran_type = string.Empty;
        string tran_id = string.Empty;
        string tran_date = string.Empty;
        string action_status = string.Empty;
        string employee_name = string.Empty;
        string department_name = string.Empty;
        string position_name = string.Empty;
        string description = string.Empty;
        int total_period;
        decimal total_amount;


        /// <summary>
        /// Leaves pr_key empty, so GetData appends the Condittion text as the WHERE clause instead
        /// of filtering by key.
        /// </summary>
        public Rpt_Email_RQ_AdvancePayment(GARRERIAMain garreriaMain, string Condittion) : base(garreriaMain, "advance_payment")
        {
            Report_File_Name = "Rpt_Email_RQ_AdvancePayment";
            base.Condittion = Condittion;
            GetData(null);
            LoadParameter();
        }

        /// <summary>
        /// Loads exactly as the key-only constructor does.
        /// </summary>
        public Rpt_Email_RQ_AdvancePayment(GARRERIAMain garreriaMain, object pr_key, int byUSD) : base(garreriaMain, "advance_payment")
        {
            Report_File_Name = "Rpt_Email_RQ_AdvancePayment";
            this.pr_key = pr_key;
            GetData(null);
            LoadParameter();
        }

        public Rpt_Email_RQ_AdvancePayment(GARRERIAMain garreriaMain, object pr_key) : base(garreriaMain, "advance_payment")
        {
            Report_File_Name = "Rpt_Email_RQ_AdvancePayment";
            this.pr_key = pr_key;
            GetData(null);
            LoadParameter();
        }


        /// <summary>
        /// With both pr_key and tran_id non-empty, GetData filters on both columns.
        /// </summary>
        public Rpt_Email_RQ_AdvancePayment(GARRERIAMain garreriaMain, string tran_id, string tran_type, string pr_key) : base(garreriaMain, "advance_payment")
        {
            this.tran_type = tran_type;
            this.tran_id = tran_id;
            this.pr_key = pr_key;
            Report_File_Name = "Rpt_Email_RQ_AdvancePayment";
            GetData(null);
            LoadParameter();
        }


        /// <summary>
        /// Picks one of three filters. A non-empty pr_key gives WHERE a.pr_key = the built
        /// parameter, plus AND a.tran_id when tran_id is non-empty. Otherwise a non-empty
        /// Condittion is appended as WHERE text. Failing both, it filters on tran_id. For example,
        /// pr_key "15" with an empty tran_id yields only the pr_key condition.
        /// </summary>
        private void GetData(DataTable mEmptyDataTable)
        {
            string sql = string.Empty;
            DbCommand dbCmd = null;

            sql = " 	SELECT   a.* FROM dbo.Rq_Advance_Payment AS a ";
            if (!StringTool.IsEqualString(pr_key.ToString(), string.Empty))
            {
                sql = string.Concat(sql, " WHERE a.pr_key = ", GARRERIAMain.BuildParameterName("pr_key"));
                if (!StringTool.IsEqualString(tran_id, string.Empty))
                    sql = string.Concat(sql, " AND a.tran_id = ", GARRERIAMain.BuildParameterName("tran_id"));
            }

            else if (!StringTool.IsEqualString(Condittion, string.Empty))
            {
                sql = StringTool.String_Join(sql, " WHERE ", Condittion);
            }
            else
            {
                // This branch writes the parameter name literally as @tran_id rather than through
                // BuildParameterName.
                sql = StringTool.String_Join(sql, " WHERE   	 a.tran_id  =  @tran_id ");
            }

            dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Both parameters are added whichever branch was taken, so the command carries them
            // even when the SQL text uses neither.
            GARRERIAMain.DbMain.AddInParameter(dbCmd, "pr_key", DbType.String, pr_key);
            GARRERIAMain.DbMain.AddInParameter(dbCmd, "tran_id", DbType.String, tran_id);

            GARRERIAMain.DbMain.LoadDataSet(dbCmd, mDataSet, TableName);
            DataTable = mDataSet.Tables[TableName];
            foreach (DataRow dr in DataTable.Rows)
            {
                // Rows in the Added state are left unchanged.
                if (dr.RowState != DataRowState.Added)
                {
                    // attach_text defaults to the tran_date text. A non-empty attachpos replaces
                    // it: "UP" in any letter case takes attachpos_up, and any other value takes
                    // attachpos_down. For example, "up" gives attachpos_up and "Left" gives
                    // attachpos_down.
                    dr["attach_text"] = dr["tran_date"].ToString();
                    if (dr["attachpos"].ToString() != string.Empty)
                    {
                        if (dr["attachpos"].ToString().ToUpper() == "UP")
                        {
                            dr["attach_text"] = dr["attachpos_up"].ToString();
                        }
                        else
                        {
                            dr["attach_text"] = dr["attachpos_down"].ToString();
                        }
                    }


                }

            }
        }

        /// <summary>
        /// Resolves one template variable by name. Seven names return trimmed system variables, and
        /// the two dynamic names build text from the first loaded row. A null or unknown name
        /// returns an empty string.
        /// </summary>
        public override string GetParameter(string paraname)
        {
            var itemdb = GARRERIAMain.SystemVars.GetSystemVar("system_db").ToString();
            DataRow dr = null;

            // Only the first row is read. With no rows, dr stays null and both dynamic cases
            // return an empty string.
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                dr = mDataSet.Tables[mTableName].Rows[0];
            }

            if (paraname != null)
            {
                switch (paraname)
                {
                    case "PageTitle":
                        return GARRERIAMain.SystemVars.GetSystemVar("PageTitle").ToString().Trim();
                    case "imglogo":
                        return GARRERIAMain.SystemVars.GetSystemVar("logo_url").ToString().Trim();
                    case "name":
                        return GARRERIAMain.SystemVars.GetSystemVar("company_name").ToString().Trim();
                    case "status":
                        return GARRERIAMain.SystemVars.GetSystemVar("status_name").ToString().Trim();
                    case "event_name":
                        return GARRERIAMain.SystemVars.GetSystemVar("event_title").ToString().Trim();
                    case "province":
                        return GARRERIAMain.SystemVars.GetSystemVar("province").ToString().Trim();
                    case "email":
                        return GARRERIAMain.SystemVars.GetSystemVar("email").ToString().Trim();

                    case "dynamicfield":
                        if (dr != null)
                        {
                            string val = string.Empty;
                            // A tran_id of exactly "C" selects "@code" and any other value selects
                            // "@lang". For example, system_db "db1" with pr_key 7 and tran_id "C"
                            // gives "db1@code7".
                            if (dr["tran_id"].ToString() == "C")
                            {
                                val = string.Concat(itemdb, "@code", dr["pr_key"].ToString());
                            }
                            else
                            {
                                val = string.Concat(itemdb, "@lang", dr["pr_key"].ToString());
                            }
                            return string.Concat("<td>", val, "</td>");
                        }
                        else
                            return "";
                    // Builds the same value as dynamicfield, then wraps it in the markup below.
                    case "dynamicvalue":
                        if (dr != null)
                        {
                            string val = string.Empty;
                            if (dr["tran_id"].ToString() == "C")
                            {
                                val = string.Concat(itemdb, "@code", dr["pr_key"].ToString());
                            }
                            else
                            {
                                val = string.Concat(itemdb, "@lang", dr["pr_key"].ToString());
                            }
                            return string.Concat("<td>", val, "</th>");
                        }
                        else
                            return "";
                }

            }
            return "";
        }

        /// <summary>
        /// Lists the nine names GetParameter handles, in a fixed order. A new variable needs both a
        /// case there and a larger array here.
        /// </summary>
        public override List<string> GetVarList()
        {
            string[] aa;
            aa = new string[9];
            aa[0] = "PageTitle";
            aa[1] = "imglogo";
            aa[2] = "name";
            aa[3] = "status";
            aa[4] = "event_name";
            aa[5] = "province";
            aa[6] = "email";
            aa[7] = "dynamicfield";
            aa[8] = "dynamicvalue";

            return new List<string>(aa);
        }

        /// <summary>
        /// Counts whole-day steps from dtFrom while still earlier than dtTo. Midnight to midnight
        /// two days later gives 2, but to noon two days later gives 3, because the second step
        /// still lands before dtTo. A dtTo at or before dtFrom gives 0.
        /// </summary>
        int DiffDate(DateTime dtFrom, DateTime dtTo)
        {
            int i = 0;
            for (DateTime index = dtFrom; DateTime.Compare(index, dtTo) < 0; index = index.AddDays(1))
                i = i + 1;
            return i;
        }

        /// <summary>
        /// Returns every Rb_Project_Budget row matching project_id, passed as a parameter, in a
        /// table named "tamplate".
        /// </summary>
        public DataTable GetProject(string project_id)
        {
            string sql = string.Empty;
            sql = "select * from Rb_Project_Budget where project_id =  @project_id ";
            var dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbCmd, "project_id", DbType.String, project_id);
            return GARRERIAMain.DbMain.LoadDataTable(dbCmd, "tamplate");
        }
    }
}
