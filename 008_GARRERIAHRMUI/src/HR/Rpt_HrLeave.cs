/*
 * Builds the data for a leave-application report and binds it to the base report form. Each data
 * constructor creates a fresh DataSet and runs dsMaster, which fills it with exactly one table
 * named tablename. That table comes from one of three sources: a copy of a table the caller passes
 * in, a database query for one key, or a query for all rows. Queried rows get a readable period
 * text in their header_str column. SetDataSource then binds that DataSet, and GetParameter answers
 * report parameter names from system variables, employee lookups or a localized date line.
 */
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.HR;
using Resources;
using System;
using System.Collections;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMUI.HR
{
    public partial class Rpt_HrLeave : GARRERIA.Base.Forms.TransactionOutput
    {
        /// <summary>
        /// Key of a single leave record. dsMaster only reads it when the table it receives is null,
        /// so the constructors must set it before calling dsMaster.
        /// </summary>
        private object pr_key;
        /// <summary>
        /// Holds the one report table. It is created new in each data constructor, so dsMaster
        /// never meets a table of the same name already in it.
        /// </summary>
        DataSet ds;
        DataTable tblHrLeave = null;
        string recipientFilter = string.Empty;

        /// <summary>
        /// Parameterless constructor with no data. Here ds stays null and dsMaster is never run.
        /// </summary>
        public Rpt_HrLeave()
        {
            InitializeComponent();

        }

        public Rpt_HrLeave(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, DataTable tblhrleave)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            ds = new DataSet();

            // Kept in a field, but the value dsMaster works on is the parameter passed just below.
            tblHrLeave = tblhrleave;

            InitializeComponent();

            // Must run after ds is created and before SetDataSource, which binds ds and tablename.
            dsMaster(tblHrLeave);

            this.SetDataSource();
            this.SetParameter();
        }

        public Rpt_HrLeave(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, object pr_key, string employee_id)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            this.pr_key = pr_key;
            this.recipientFilter = employee_id;
            this.ds = new DataSet();

            InitializeComponent();

            // The key path in dsMaster only runs if TableHolder.Table is null. A non-null table is
            // copied as-is, and pr_key is then ignored.
            this.dsMaster(TableHolder.Table);
            this.SetDataSource();
            this.SetParameter();
        }

        public Rpt_HrLeave(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, object pr_key)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            this.pr_key = pr_key;
            this.ds = new DataSet();

            InitializeComponent();

            this.dsMaster(TableHolder.Table);
            this.SetDataSource();
            this.SetParameter();
        }

        /// <summary>
        /// Fills ds with one table named tablename. A null table plus a non-null pr_key loads one
        /// key, a non-null table is copied, and a null table with a null pr_key loads all rows.
        /// Only rows from the two query paths get their alternate employee text and header_str
        /// rewritten.
        /// </summary>
        private void dsMaster(DataTable tblhrleave)
        {
            String sql = string.Empty;
            DbCommand cmd = CommandHolder.PendingCommand;
            if (tblhrleave == null)
            {
                if (pr_key != null)
                {
                    // Single quotes in the key are doubled so the key can sit inside the quoted
                    // SQL text that the two report fragments wrap around it.
                    sql = Hr_Leave_Apply_Report.SelectReportByKey + pr_key.ToString().Replace("'", "''") + Hr_Leave_Apply_Report.SelectReportByKeyEnd;

                    cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.ds, tablename);
                    // The local now points at the loaded table, so the later non-null check cannot
                    // be reached. The return below also ends the method first.
                    tblhrleave = ds.Tables[tablename];
                    foreach (System.Data.DataRow dr in ds.Tables[tablename].Rows)
                    {
                        // A DBNull value turns into an empty string through ToString, so rows with
                        // no alternate employee keep their value.
                        if (dr[Hr_Leave_Apply.ALTERNATE_EMPLOYEE_ID].ToString() != string.Empty)
                        {
                            dr[Hr_Leave_Apply.ALTERNATE_EMPLOYEE_ID] = GARRERIAMain.MsgManager.Localize(Hr_Leave_Approve.BLANK_NAME_2 + dr[Hr_Leave_Apply.ALTERNATE_EMPLOYEE_ID].ToString());
                        }

                        String header_str = string.Empty;

                        // CompareTo looks at the full DateTime, time included. Two values on the
                        // same calendar day but with different times take the from/to branch.
                        if (Convert.ToDateTime(dr[Hr_Leave_Apply.START_DATE]).CompareTo(Convert.ToDateTime(dr[Hr_Leave_Apply.END_DATE])) != 0)
                        {
                            header_str = "from: ";
                            // Both flag and date columns must hold real values. DBNull makes
                            // Convert.ToBoolean and Convert.ToDateTime throw InvalidCastException.
                            if (Convert.ToBoolean(dr[Hr_Leave_Apply.ON_HALF_DAY]))
                            {
                                header_str = header_str + Hr_Leave_Apply.ON_HALF_DAY_STR + " - ";
                            }
                            // Every part is joined with an extra space. For example, half-day set
                            // and morning clear gives "from: " + ON_HALF_DAY_STR + " -  " + start
                            // + " to:  " + end, with the doubled spaces kept.
                            header_str = header_str + " " + GARRERIA.Base.FWDateConvert.DateToStingServer(Convert.ToDateTime(dr[Hr_Leave_Apply.START_DATE]));
                            header_str = header_str + " to: ";
                            if (Convert.ToBoolean(dr[Hr_Leave_Apply.FROM_MORNING]))
                            {
                                header_str = header_str + Hr_Leave_Apply.FROM_MORNING_STR + " - ";
                            }
                            header_str = header_str + " " + GARRERIA.Base.FWDateConvert.DateToStingServer(Convert.ToDateTime(dr[Hr_Leave_Apply.END_DATE]));
                        }
                        else
                        {
                            // For a single-day leave, the half-day flag wins over the morning
                            // flag. The full-day text is used only when both flags are false.
                            if (Convert.ToBoolean(dr[Hr_Leave_Apply.ON_HALF_DAY]))
                            {
                                header_str = Hr_Leave_Apply.ON_HALF_DAY_STR;
                            }
                            else if (Convert.ToBoolean(dr[Hr_Leave_Apply.FROM_MORNING]))
                            {
                                header_str = Hr_Leave_Apply.FROM_MORNING_STR;
                            }
                            else
                            {
                                header_str = Hr_Leave_Apply.ON_FULL_DAY_STR;
                            }

                            header_str = header_str + " " + GARRERIA.Base.FWDateConvert.DateToStingServer(Convert.ToDateTime(dr[Hr_Leave_Apply.START_DATE]));
                        }
                        // The loaded result must already have a header_str column. The DataRow
                        // indexer throws ArgumentException for an unknown column name.
                        dr["header_str"] = header_str;

                        dr.EndEdit();
                    }
                    return;
                }
            }

            if (tblhrleave != null)
            {
                // Copy takes both schema and rows, so the caller's table is left alone. A
                // DataTable that already belongs to another DataSet cannot be added to a second
                // one.
                DataTable given = tblhrleave.Copy();
                given.TableName = tablename;
                ds.Tables.Add(given);
                return;
            }

            // This path runs only when both the table and pr_key are null. It loads every row the
            // report query returns and gives each one the same header text treatment as the key
            // path.
            sql = Hr_Leave_Apply_Report.SelectReport;

            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.ds, tablename);
            tblhrleave = ds.Tables[tablename];

            foreach (System.Data.DataRow dr in ds.Tables[tablename].Rows)
            {
                if (dr[Hr_Leave_Apply.ALTERNATE_EMPLOYEE_ID].ToString() != string.Empty)
                {
                    dr[Hr_Leave_Apply.ALTERNATE_EMPLOYEE_ID] = GARRERIAMain.MsgManager.Localize(Hr_Leave_Approve.BLANK_NAME_2 + dr[Hr_Leave_Apply.ALTERNATE_EMPLOYEE_ID].ToString());
                }

                String header_str = string.Empty;

                if (Convert.ToDateTime(dr[Hr_Leave_Apply.START_DATE]).CompareTo(Convert.ToDateTime(dr[Hr_Leave_Apply.END_DATE])) != 0)
                {
                    header_str = "from: ";
                    if (Convert.ToBoolean(dr[Hr_Leave_Apply.ON_HALF_DAY]))
                    {
                        header_str = header_str + Hr_Leave_Apply.ON_HALF_DAY_STR + " - ";
                    }
                    header_str = header_str + " " + GARRERIA.Base.FWDateConvert.DateToStingServer(Convert.ToDateTime(dr[Hr_Leave_Apply.START_DATE]));
                    header_str = header_str + " to: ";
                    if (Convert.ToBoolean(dr[Hr_Leave_Apply.FROM_MORNING]))
                    {
                        header_str = header_str + Hr_Leave_Apply.FROM_MORNING_STR + " - ";
                    }
                    header_str = header_str + " " + GARRERIA.Base.FWDateConvert.DateToStingServer(Convert.ToDateTime(dr[Hr_Leave_Apply.END_DATE]));
                }
                else
                {
                    if (Convert.ToBoolean(dr[Hr_Leave_Apply.ON_HALF_DAY]))
                    {
                        header_str = Hr_Leave_Apply.ON_HALF_DAY_STR;
                    }
                    else if (Convert.ToBoolean(dr[Hr_Leave_Apply.FROM_MORNING]))
                    {
                        header_str = Hr_Leave_Apply.FROM_MORNING_STR;
                    }
                    else
                    {
                        header_str = Hr_Leave_Apply.ON_FULL_DAY_STR;
                    }

                    header_str = header_str + " " + GARRERIA.Base.FWDateConvert.DateToStingServer(Convert.ToDateTime(dr[Hr_Leave_Apply.START_DATE]));
                }
                dr["header_str"] = header_str;

                dr.EndEdit();
            }
            return;
        }

        public override void SetDataSource()
        {
            this.DataSource = ds;
            // The member name must match the table name that dsMaster used, or the binding finds
            // no table.
            this.DataMember = this.tablename;
        }

        /// <summary>
        /// Maps a report parameter name to its display text. Several names read a different
        /// system-variable key (the _VAR constants) than the name itself. Every value read from
        /// system variables is trimmed, and a name with no case returns an empty string.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                case Hr_Employee.EMPLOYEE_ID:
                    return this.GARRERIAMain.SystemVars[Hr_Employee.EMPLOYEE_ID].ToString().Trim();
                case Hr_Leave_Apply.DESCRIPTION:
                    return this.GARRERIAMain.SystemVars[Hr_Leave_Apply.DESCRIPTION_VAR].ToString().Trim();
                case Hr_Department.SHORT_NAME:
                    return GARRERIAMain.SystemVars[Hr_Department.SHORT_NAME].ToString().Trim();
                case Hr_Department.DESCRIPTION:
                    return GARRERIAMain.SystemVars[Hr_Department.DESCRIPTION].ToString().Trim();
                case Hr_Position.NAME1:
                    return GARRERIAMain.SystemVars[Hr_Position.NAME1_VAR].ToString().Trim();
                case Hr_Position.DESCRIPTION:
                    return GARRERIAMain.SystemVars[Hr_Position.DESCRIPTION_VAR].ToString().Trim();
                case Hr_Leave_Reason.DESCRIPTION:
                    return GARRERIAMain.SystemVars[Hr_Leave_Reason.DESCRIPTION_VAR].ToString().Trim();
                case PairSetting.REPORT_FOOTER_NOTE:
                    // The array has 25 slots, and only slots 2 to 12 are filled. string.Concat
                    // treats the null slots as empty, so the result runs localized day word, day
                    // number, month word, month number, year word and year, joined by single
                    // spaces.
                    string[] lst_break_data = new string[25];
                    lst_break_data[2] = this.GARRERIAMain.MsgManager.Localize(Utility.LOCALITY_DAY);
                    lst_break_data[3] = " ";
                    // Numbers are not padded. Day 5 and month 3 come out as "5" and "3".
                    lst_break_data[4] = DateTime.Today.Day.ToString();
                    lst_break_data[5] = " ";
                    lst_break_data[6] = this.GARRERIAMain.MsgManager.Localize(Utility.LOCALITY_MONTH);
                    lst_break_data[7] = " ";
                    lst_break_data[8] = DateTime.Today.Month.ToString();
                    lst_break_data[9] = " ";
                    lst_break_data[10] = this.GARRERIAMain.MsgManager.Localize(Utility.LOCALITY_YEAR);
                    lst_break_data[11] = " ";
                    lst_break_data[12] = DateTime.Today.Year.ToString();
                    return string.Concat(lst_break_data);
                case Hr_Employee.EMPLOYEE_NAME:
                    // Looks up the name for the employee in the EMPLOYEE_ID_VAR system variable,
                    // not the EMPLOYEE_ID key used by the first case.
                    return Hr_Employee_Info_View.GetEmployee_Name(this.GARRERIAMain, this.GARRERIAMain.SystemVars[Hr_Employee.EMPLOYEE_ID_VAR].ToString().Trim());
                case Hr_Employee_Position.DESCRIPTION:
                    // Position is resolved for that same employee as of today's date.
                    return Hr_Employee_Position.GetEmployee_PositionCurrent(this.GARRERIAMain, this.GARRERIAMain.SystemVars[Hr_Employee.EMPLOYEE_ID_VAR].ToString().Trim(), DateTime.Today);
            }
            return "";
        }

        /// <summary>
        /// Lists the parameter names the report declares. The list includes names that have no case
        /// in GetParameter, and those get an empty string from it.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList tblPara = new ArrayList();
            tblPara.Add(Hr_Employee.EMPLOYEE_ID);
            tblPara.Add(Hr_Leave_Apply.DESCRIPTION);
            tblPara.Add(Hr_Department.SHORT_NAME);
            tblPara.Add(Hr_Department.DESCRIPTION);
            tblPara.Add(Hr_Position.NAME1);
            tblPara.Add(Hr_Position.DESCRIPTION);
            tblPara.Add(Hr_Leave_Reason.DESCRIPTION);
            tblPara.Add(Hr_Leave_Cause.DESCRIPTION);
            tblPara.Add(PairSetting.REPORT_FOOTER_NOTE);
            tblPara.Add(Hr_Leave_Attachment_Category.DESCRIPTION);
            tblPara.Add(Hr_Employee.EMPLOYEE_NAME);
            tblPara.Add(Hr_Employee_Position.DESCRIPTION);
            return tblPara;
        }
    }
}
