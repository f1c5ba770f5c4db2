/*
 * Builds the data behind a timesheet report for one date, either for the given employees or, when
 * no employee is given, for rows whose status or division carries one of two reason codes. The
 * full constructor stores the employee text and date, then runs LoadDataSource, SetDataSource and
 * SetParameter in that order, so the shared DataSet ds is filled before it is bound.
 * LoadDataSource first resolves the two reason codes by name and queries the rows. It then repairs
 * check-in and check-out times that equal the work date, and writes a localized remark, a remain
 * date and sometimes a reason code into each row. GetParameter and GetPrarameterList supply the
 * report's named parameters, mostly from system variables, with a greeting built from today's date
 * and a request date taken from the first loaded row.
 */
namespace GARRERIA.HRMUI.TimeKeeping
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Collections;
    using System.ComponentModel;

    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Forms;
    using GARRERIA.ShareBusiness.HR;

    /// <summary>
    /// LoadDataSource is private and is called only from the full constructor, so each instance
    /// loads its data once, at construction.
    /// </summary>
    public class Rpt_Option_Send_TimeSheet : TransactionOutput
    {
        /// <summary>
        /// Holds the table loaded by LoadDataSource. It is created in the full constructor and
        /// bound as the report source in SetDataSource.
        /// </summary>
        private DataSet ds;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Employee filter text. An empty value selects the status-and-division query, and a value
        /// with a semicolon after its first character selects the list filter.
        /// </summary>
        private string employee_id = string.Empty;

        /// <summary>
        /// Work date bound as the DATE_WK parameter in both queries. The DateTime.Now initializer
        /// only lasts when the parameterless constructor is used.
        /// </summary>
        private DateTime date = DateTime.Now;
        /// <summary>
        /// Creates only the component container. ds stays null and nothing is loaded or bound.
        /// </summary>
        public Rpt_Option_Send_TimeSheet()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Passes null for the two middle base arguments. ds, employee_id and date must all be set
        /// before LoadDataSource runs, because the queries read them and the load writes into ds.
        /// </summary>
        public Rpt_Option_Send_TimeSheet(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, string employee_id,DateTime _date_send) :
            base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            ds = new DataSet();
            this.employee_id = employee_id;
            this.date = _date_send;
            InitializeComponent();
            // Order matters: SetDataSource binds ds only after it is filled, and the base class's
            // SetParameter runs last.
            LoadDataSource();
            SetDataSource();
            SetParameter();
        }

        /// <summary>
        /// Fills ds with one query chosen by employee_id, then edits the loaded rows in memory. The
        /// row edits are not written back to the database here.
        /// </summary>
        private void LoadDataSource()
        {
            // Codes of the reason types named Is_Forget and Is_Unknow. If no row matches, a code
            // stays empty, and any row whose status or division converts to an empty string
            // (DBNull included) then matches it in the remark pass.
            string notforget = string.Empty;
            string unknow = string.Empty;
            string sqlCommand = string.Empty;
            DbCommand dbCommand = null;

            sqlCommand = SqlText.HRM_REASON_TYPE_GET;
            dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            // Matches names case-insensitively through ToUpper. If several rows share a name, the
            // last one read wins.
            foreach (DataRow row in this.GARRERIAMain.DbMain.LoadDataTable(dbCommand, "Tbl_Reason_Type").Rows)
            {
                if (row.RowState != System.Data.DataRowState.Deleted)
                {
                    if (row[ConstantField.HRM_REASON_TYPE_NAME].ToString().ToUpper() == Hr_Reason_Type.Is_Unknow.ToUpper())
                    {
                        unknow = row[ConstantField.HRM_REASON_TYPE_CODE].ToString();
                    }
                    else if (row[ConstantField.HRM_REASON_TYPE_NAME].ToString().ToUpper() == Hr_Reason_Type.Is_Forget.ToUpper())
                    {
                        notforget=row[ConstantField.HRM_REASON_TYPE_CODE].ToString();
                    }       
                }
            }

            // Two query shapes: a per-employee query when a filter is given, otherwise a query
            // filtered by the two reason codes.
            if (this.employee_id != string.Empty)
            {
                sqlCommand = ConstantStore.HRM_TIMESHEET_DAY_GET_REPORTID + this.GARRERIAMain.BuildParameterName(ConstantField.HRM_TIMESHEET_DAY_DATE_WK);
                // Single quotes are doubled because the employee text is spliced into the SQL
                // string itself rather than bound as a parameter.
                string employeeFilter = this.employee_id.Replace("'", "''");
                // IndexOf(';') > 0 means a semicolon somewhere after the first character. A text
                // such as ";A", whose semicolon is at index 0, takes the single-value filter.
                if (employee_id.IndexOf(';') > 0)
                {
                    sqlCommand = sqlCommand + ConstantFilter.HrmTimesheetDayFilterIfIn + employeeFilter + ConstantFilter.Filter_IfIn;
                }
                else
                {
                    sqlCommand = sqlCommand + ConstantFilter.HrmTimesheetDayFilterIf + employeeFilter + ConstantFilter.Get_All;
                }
                dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                // Only the date is bound. Its name was placed into the SQL text by
                // BuildParameterName.
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, ConstantField.HRM_TIMESHEET_DAY_DATE_WK, DbType.DateTime, this.date);
                
                // Clears rows from an earlier load before LoadDataSet fills ds under tablename.
                if (this.DataTable != null)
                {
                    this.DataTable.Clear();
                }
                this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, ds, this.tablename);
                this.DataTable = ds.Tables[this.tablename];
                // Correction pass: check_in actually holds the day row's work date, and a CHECK_IN
                // or CHECK_OUT equal to it is replaced by the first candidate that differs. For
                // CHECK_IN the candidates are PRE_CHECK_IN, then PRE_CHECK_IN_NEXT. If both equal
                // the work date, the value stays as it is. A DBNull in any of these columns makes
                // Convert.ToDateTime throw.
                foreach (DataRow row in this.DataTable.Rows)
                {
                    DateTime check_in = Convert.ToDateTime(row[ConstantField.HRM_TIMESHEET_DAY_DATE_WK]);
                    DateTime data = Convert.ToDateTime(row[ConstantField.HRM_TIMESHEET_WEEK_CHECK_IN]);
                    if (data.CompareTo(check_in) == 0)
                    {
                        data = Convert.ToDateTime(row[ConstantField.HRM_TIMESHEET_WEEK_PRE_CHECK_IN]);
                        if (data.CompareTo(check_in) != 0)
                        {
                            row[ConstantField.HRM_TIMESHEET_WEEK_CHECK_IN] = row[ConstantField.HRM_TIMESHEET_WEEK_PRE_CHECK_IN];
                        }
                        else
                        {
                            data = Convert.ToDateTime(row[ConstantField.HRM_TIMESHEET_WEEK_PRE_CHECK_IN_NEXT]);
                            if (data.CompareTo(check_in) != 0)
                            {
                                row[ConstantField.HRM_TIMESHEET_WEEK_CHECK_IN] = row[ConstantField.HRM_TIMESHEET_WEEK_PRE_CHECK_IN_NEXT];
                            }
                        }
                        row.EndEdit();
                    }
                    // Checked on its own whether or not CHECK_IN changed. The candidate order is
                    // reversed here: PRE_CHECK_IN_NEXT first, then PRE_CHECK_IN.
                    data = Convert.ToDateTime(row[ConstantField.HRM_TIMESHEET_WEEK_CHECK_OUT]);
                    if (data.CompareTo(check_in) == 0)
                    {
                        data = Convert.ToDateTime(row[ConstantField.HRM_TIMESHEET_WEEK_PRE_CHECK_IN_NEXT]);
                        if (data.CompareTo(check_in) != 0)
                        {
                            row[ConstantField.HRM_TIMESHEET_WEEK_CHECK_OUT] = row[ConstantField.HRM_TIMESHEET_WEEK_PRE_CHECK_IN_NEXT];
                        }
                        else
                        {
                            data = Convert.ToDateTime(row[ConstantField.HRM_TIMESHEET_WEEK_PRE_CHECK_IN]);
                            if (data.CompareTo(check_in) != 0)
                            {
                                row[ConstantField.HRM_TIMESHEET_WEEK_CHECK_OUT] = row[ConstantField.HRM_TIMESHEET_WEEK_PRE_CHECK_IN];
                            }
                        }
                        row.EndEdit();
                    }
                }
                // Remark pass: branches are tried in order and the first match decides the remark,
                // REMAIN and reason code. Example: ISNOREF 1 with ISCHECK 0 skips the first branch
                // and takes the second, so REMAIN gets WEEK_DATE_WK in YMD form and REASON_CODE
                // gets ISOPTIONID.
                foreach (DataRow row in this.DataTable.Rows)
                {
                    string mark = string.Empty;
                    // With both flags at CHECK_VALUE_1, REMAIN and REASON_CODE come from the same
                    // columns as the ISNOREF-only case. Only the message differs.
                    if (Convert.ToInt16(row[ConstantField.HRM_TIMESHEET_WEEK_ISNOREF]) == constants.CHECK_VALUE_1 && Convert.ToInt16(row[ConstantField.HRM_TIMESHEET_WEEK_ISCHECK]) == constants.CHECK_VALUE_1)
                    {
                        mark = this.GARRERIAMain.ResourceManager.GetLocalizedText(MsgCode.InfoNoHaveChecking, MsgCode.Info);
                        row[ConstantField.HRM_TIMESHEET_WEEK_REMAIN] = Convert.ToDateTime(row[ConstantField.HRM_TIMESHEET_WEEK_DATE_WK]).ToString(constants.YMD);
                        row[ConstantField.HRM_TIMESHEET_WEEK_REASON_CODE] = row[ConstantField.HRM_TIMESHEET_WEEK_ISOPTIONID];
                    }
                    else if (Convert.ToInt16(row[ConstantField.HRM_TIMESHEET_WEEK_ISNOREF]) == constants.CHECK_VALUE_1)
                    {
                        mark = this.GARRERIAMain.ResourceManager.GetLocalizedText(MsgCode.InfoYourEvent, MsgCode.InfoYourEventText);
                        row[ConstantField.HRM_TIMESHEET_WEEK_REMAIN] = Convert.ToDateTime(row[ConstantField.HRM_TIMESHEET_WEEK_DATE_WK]).ToString(constants.YMD);
                        row[ConstantField.HRM_TIMESHEET_WEEK_REASON_CODE] = row[ConstantField.HRM_TIMESHEET_WEEK_ISOPTIONID];
                    }
                    else if (Convert.ToInt16(row[ConstantField.HRM_TIMESHEET_WEEK_ISCHECK]) == constants.CHECK_VALUE_1)
                    {
                        // Check-only rows take REMAIN from WEEK_DATE instead of WEEK_DATE_WK, and
                        // the reason code from EVENTID instead of ISOPTIONID.
                        mark = this.GARRERIAMain.ResourceManager.GetLocalizedText(MsgCode.InfoYourChecking, MsgCode.InfoYourCheckingText);
                        row[ConstantField.HRM_TIMESHEET_WEEK_REMAIN] = Convert.ToDateTime(row[ConstantField.HRM_TIMESHEET_WEEK_DATE]).ToString(constants.YMD);
                        row[ConstantField.HRM_TIMESHEET_WEEK_REASON_CODE] = row[ConstantField.HRM_TIMESHEET_WEEK_EVENTID];
                    }
                    else if (row[ConstantField.HRM_TIMESHEET_WEEK_WK_STATUS].ToString() == notforget || row[ConstantField.HRM_TIMESHEET_WEEK_DIVISION].ToString() == notforget)
                    {
                        if (mark.Length > 0)
                        {
                            mark = mark + ConstantStrings.Line;
                        }
                        // Compares the day work date first with the week's work date, then with
                        // WEEK_DATE. Equal to the first gives the day-enough text, equal only to
                        // the second gives the datless text, and neither gives the less-enough
                        // text.
                        if (Convert.ToDateTime(row[ConstantField.HRM_TIMESHEET_DAY_DATE_WK]).CompareTo(Convert.ToDateTime(row[ConstantField.HRM_TIMESHEET_WEEK_DATE_WK]))==0)
                        {
                            mark = mark + this.GARRERIAMain.ResourceManager.GetLocalizedText(MsgCode.InfoTimekeepingDayEnough, MsgCode.InfoTimekeepingDayEnoughText);
                        }
                        else
                        {
                            if(Convert.ToDateTime(row[ConstantField.HRM_TIMESHEET_DAY_DATE_WK]).CompareTo(Convert.ToDateTime(row[ConstantField.HRM_TIMESHEET_WEEK_DATE]))==0)
                            {
                                mark = mark + this.GARRERIAMain.ResourceManager.GetLocalizedText(MsgCode.InfoTimekeepingDatlessEnough, MsgCode.InfoTimekeepingDatlessEnoughText);
                            }    
                            else
                            {
                                mark = mark + this.GARRERIAMain.ResourceManager.GetLocalizedText(MsgCode.InfoTimekeepingLessEnough, MsgCode.InfoTimekeepingLessEnoughText);
                            }
                        }
                        // Unlike the flag branches, REMAIN here is the day row's work date in
                        // DATE_FORMAT, and the reason code is left untouched.
                        row[ConstantField.HRM_TIMESHEET_WEEK_REMAIN] = Convert.ToDateTime(row[ConstantField.HRM_TIMESHEET_DAY_DATE_WK]).ToString(constants.DATE_FORMAT);
                    }
                    else if(row[ConstantField.HRM_TIMESHEET_WEEK_WK_STATUS].ToString() == unknow || row[ConstantField.HRM_TIMESHEET_WEEK_DIVISION].ToString() == unknow)
                    {
                        if(mark.Length > 0)
                        {
                            mark = mark + ConstantStrings.Line;
                        }
                        // WK_STATUS is tested before DIVISION, so a row matching the Is_Unknow
                        // code in both columns gets the not-card text.
                        if(row[ConstantField.HRM_TIMESHEET_WEEK_WK_STATUS].ToString()==unknow)
                        {
                            mark = mark + this.GARRERIAMain.ResourceManager.GetLocalizedText(MsgCode.InfoTimekeepingNotCard, MsgCode.InfoTimekeepingNotCardText);
                        }
                        else if(row[ConstantField.HRM_TIMESHEET_WEEK_DIVISION].ToString()==unknow)
                        {
                            mark = mark + this.GARRERIAMain.ResourceManager.GetLocalizedText(MsgCode.InfoTimekeepingNotCardDivision, MsgCode.InfoTimekeepingNotCardDivisionText);
                        }
                        else
                        {
                            mark = mark + this.GARRERIAMain.ResourceManager.GetLocalizedText(MsgCode.InfoTimekeepingUnknown, MsgCode.InfoTimekeepingUnknownText);
                        }
                        row[ConstantField.HRM_TIMESHEET_WEEK_REMAIN] = Convert.ToDateTime(row[ConstantField.HRM_TIMESHEET_DAY_DATE_WK]).ToString(constants.DATE_FORMAT);
                    }
                    // Rows matching no branch keep REMARK as loaded. EndEdit is only called when a
                    // remark was built.
                    if(mark.Length > 0)
                    {
                        row[ConstantField.HRM_TIMESHEET_WEEK_REMARK] = mark;
                        row.EndEdit();
                    }
                }
            }
            else 
            {
                // Eleven slots joined by string.Concat in array order: the stored text, the date
                // parameter, the status filter with its parameter twice around an OR, the division
                // filter with its parameter twice around an OR, then the receipt text.
                string[] arrsqlCommand = new string[11];
                arrsqlCommand[constants.CHECK_VALUE_0] = ConstantStore.HRM_TIMESHEET_DAY_GET_HISTORY_NOTIME;
                arrsqlCommand[constants.CHECK_VALUE_1] = this.GARRERIAMain.BuildParameterName(ConstantField.HRM_TIMESHEET_DAY_DATE_WK);
                arrsqlCommand[constants.CHECK_VALUE_2] = ConstantFilter.HrmTimesheetDayFilterWkStatus;
                arrsqlCommand[constants.CHECK_VALUE_3] = this.GARRERIAMain.BuildParameterName(ConstantField.HRM_TIMESHEET_DAY_WK_STATUS);
                arrsqlCommand[constants.CHECK_VALUE_4] = ConstantFilter.HrmTimesheetDayFilterOr;
                arrsqlCommand[constants.CHECK_VALUE_5] = this.GARRERIAMain.BuildParameterName(ConstantField.HRM_TIMESHEET_DAY_WK_STATUS);
                arrsqlCommand[constants.CHECK_VALUE_6] = ConstantFilter.HrmTimesheetDayFilterDivision;
                arrsqlCommand[constants.CHECK_VALUE_7] = this.GARRERIAMain.BuildParameterName(ConstantField.HRM_TIMESHEET_DAY_DIVISION);
                arrsqlCommand[constants.CHECK_VALUE_8] = ConstantFilter.HrmTimesheetDayFilterOr;
                arrsqlCommand[constants.CHECK_VALUE_9] = this.GARRERIAMain.BuildParameterName(ConstantField.HRM_TIMESHEET_DAY_DIVISION);
                arrsqlCommand[constants.CHECK_VALUE_10] = ConstantStore.HRM_TIMESHEET_DAY_GET_RECEIPT;
                sqlCommand = string.Concat(arrsqlCommand);
                dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                // Each parameter name appears twice in the SQL text but is added once. WK_STATUS
                // is bound to the Is_Forget code and DIVISION to the Is_Unknow code.
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, ConstantField.HRM_TIMESHEET_DAY_DATE_WK, DbType.DateTime, this.date);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, ConstantField.HRM_TIMESHEET_DAY_WK_STATUS, DbType.String, notforget);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, ConstantField.HRM_TIMESHEET_DAY_DIVISION, DbType.String, unknow);

                // Same reset as the per-employee branch before reloading into ds.
                if (this.DataTable != null)
                {
                    this.DataTable.Clear();
                }
                this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, ds, this.tablename);
                this.DataTable = ds.Tables[this.tablename];
                // Same check-in and check-out correction as in the per-employee branch, with the
                // same candidate order for each column.
                foreach (DataRow row in this.DataTable.Rows)
                {
                    DateTime check_in = Convert.ToDateTime(row[ConstantField.HRM_TIMESHEET_DAY_DATE_WK]);
                    DateTime data = Convert.ToDateTime(row[ConstantField.HRM_TIMESHEET_WEEK_CHECK_IN]);
                    if (data.CompareTo(check_in) == 0)
                    {
                        data = Convert.ToDateTime(row[ConstantField.HRM_TIMESHEET_WEEK_PRE_CHECK_IN]);
                        if (data.CompareTo(check_in) != 0)
                        {
                            row[ConstantField.HRM_TIMESHEET_WEEK_CHECK_IN] = row[ConstantField.HRM_TIMESHEET_WEEK_PRE_CHECK_IN];
                        }
                        else
                        {
                            data = Convert.ToDateTime(row[ConstantField.HRM_TIMESHEET_WEEK_PRE_CHECK_IN_NEXT]);
                            if (data.CompareTo(check_in) != 0)
                            {
                                row[ConstantField.HRM_TIMESHEET_WEEK_CHECK_IN] = row[ConstantField.HRM_TIMESHEET_WEEK_PRE_CHECK_IN_NEXT];
                            }
                        }
                        row.EndEdit();
                    }
                    data = Convert.ToDateTime(row[ConstantField.HRM_TIMESHEET_WEEK_CHECK_OUT]);
                    if (data.CompareTo(check_in) == 0)
                    {
                        data = Convert.ToDateTime(row[ConstantField.HRM_TIMESHEET_WEEK_PRE_CHECK_IN_NEXT]);
                        if (data.CompareTo(check_in) != 0)
                        {
                            row[ConstantField.HRM_TIMESHEET_WEEK_CHECK_OUT] = row[ConstantField.HRM_TIMESHEET_WEEK_PRE_CHECK_IN_NEXT];
                        }
                        else
                        {
                            data = Convert.ToDateTime(row[ConstantField.HRM_TIMESHEET_WEEK_PRE_CHECK_IN]);
                            if (data.CompareTo(check_in) != 0)
                            {
                                row[ConstantField.HRM_TIMESHEET_WEEK_CHECK_OUT] = row[ConstantField.HRM_TIMESHEET_WEEK_PRE_CHECK_IN];
                            }
                        }
                        row.EndEdit();
                    }
                }
                // Same remark rules as the per-employee branch. Only the fallback argument of the
                // less-enough lookup differs.
                foreach (DataRow row in this.DataTable.Rows)
                {
                    string mark = string.Empty;
                    if (Convert.ToInt16(row[ConstantField.HRM_TIMESHEET_WEEK_ISNOREF]) == constants.CHECK_VALUE_1 && Convert.ToInt16(row[ConstantField.HRM_TIMESHEET_WEEK_ISCHECK]) == constants.CHECK_VALUE_1)
                    {
                        mark = this.GARRERIAMain.ResourceManager.GetLocalizedText(MsgCode.InfoNoHaveChecking, MsgCode.Info);
                        row[ConstantField.HRM_TIMESHEET_WEEK_REMAIN] = Convert.ToDateTime(row[ConstantField.HRM_TIMESHEET_WEEK_DATE_WK]).ToString(constants.YMD);
                        row[ConstantField.HRM_TIMESHEET_WEEK_REASON_CODE] = row[ConstantField.HRM_TIMESHEET_WEEK_ISOPTIONID];
                    }
                    else if (Convert.ToInt16(row[ConstantField.HRM_TIMESHEET_WEEK_ISNOREF]) == constants.CHECK_VALUE_1)
                    {
                        mark = this.GARRERIAMain.ResourceManager.GetLocalizedText(MsgCode.InfoYourEvent, MsgCode.InfoYourEventText);
                        row[ConstantField.HRM_TIMESHEET_WEEK_REMAIN] = Convert.ToDateTime(row[ConstantField.HRM_TIMESHEET_WEEK_DATE_WK]).ToString(constants.YMD);
                        row[ConstantField.HRM_TIMESHEET_WEEK_REASON_CODE] = row[ConstantField.HRM_TIMESHEET_WEEK_ISOPTIONID];
                    }
                    else if (Convert.ToInt16(row[ConstantField.HRM_TIMESHEET_WEEK_ISCHECK]) == constants.CHECK_VALUE_1)
                    {
                        mark = this.GARRERIAMain.ResourceManager.GetLocalizedText(MsgCode.InfoYourChecking, MsgCode.InfoYourCheckingText);
                        row[ConstantField.HRM_TIMESHEET_WEEK_REMAIN] = Convert.ToDateTime(row[ConstantField.HRM_TIMESHEET_WEEK_DATE]).ToString(constants.YMD);
                        row[ConstantField.HRM_TIMESHEET_WEEK_REASON_CODE] = row[ConstantField.HRM_TIMESHEET_WEEK_EVENTID];
                    }
                    else if (row[ConstantField.HRM_TIMESHEET_WEEK_WK_STATUS].ToString() == notforget || row[ConstantField.HRM_TIMESHEET_WEEK_DIVISION].ToString() == notforget)
                    {
                        if (mark.Length > 0)
                        {
                            mark = mark + ConstantStrings.Line;
                        }
                        if (Convert.ToDateTime(row[ConstantField.HRM_TIMESHEET_DAY_DATE_WK]).CompareTo(Convert.ToDateTime(row[ConstantField.HRM_TIMESHEET_WEEK_DATE_WK])) == 0)
                        {
                            mark = mark + this.GARRERIAMain.ResourceManager.GetLocalizedText(MsgCode.InfoTimekeepingDayEnough, MsgCode.InfoTimekeepingDayEnoughText);
                        }
                        else
                        {
                            if (Convert.ToDateTime(row[ConstantField.HRM_TIMESHEET_DAY_DATE_WK]).CompareTo(Convert.ToDateTime(row[ConstantField.HRM_TIMESHEET_WEEK_DATE])) == 0)
                            {
                                mark = mark + this.GARRERIAMain.ResourceManager.GetLocalizedText(MsgCode.InfoTimekeepingDatlessEnough, MsgCode.InfoTimekeepingDatlessEnoughText);
                            }
                            else
                            {
                                mark = mark + this.GARRERIAMain.ResourceManager.GetLocalizedText(MsgCode.InfoTimekeepingLessEnough, MsgCode.InfoTimekeepingLessEnoughDefault);
                            }
                        }
                        row[ConstantField.HRM_TIMESHEET_WEEK_REMAIN] = Convert.ToDateTime(row[ConstantField.HRM_TIMESHEET_DAY_DATE_WK]).ToString(constants.DATE_FORMAT);
                    }
                    else if (row[ConstantField.HRM_TIMESHEET_WEEK_WK_STATUS].ToString() == unknow || row[ConstantField.HRM_TIMESHEET_WEEK_DIVISION].ToString() == unknow)
                    {
                        if (mark.Length > 0)
                        {
                            mark = mark + ConstantStrings.Line;
                        }
                        if (row[ConstantField.HRM_TIMESHEET_WEEK_WK_STATUS].ToString() == unknow)
                        {
                            mark = mark + this.GARRERIAMain.ResourceManager.GetLocalizedText(MsgCode.InfoTimekeepingNotCard, MsgCode.InfoTimekeepingNotCardText);
                        }
                        else if (row[ConstantField.HRM_TIMESHEET_WEEK_DIVISION].ToString() == unknow)
                        {
                            mark = mark + this.GARRERIAMain.ResourceManager.GetLocalizedText(MsgCode.InfoTimekeepingNotCardDivision, MsgCode.InfoTimekeepingNotCardDivisionText);
                        }
                        else
                        {
                            mark = mark + this.GARRERIAMain.ResourceManager.GetLocalizedText(MsgCode.InfoTimekeepingUnknown, MsgCode.InfoTimekeepingUnknownText);
                        }
                        row[ConstantField.HRM_TIMESHEET_WEEK_REMAIN] = Convert.ToDateTime(row[ConstantField.HRM_TIMESHEET_DAY_DATE_WK]).ToString(constants.DATE_FORMAT);
                    }
                    if (mark.Length > 0)
                    {
                        row[ConstantField.HRM_TIMESHEET_WEEK_REMARK] = mark;
                        row.EndEdit();
                    }
                }
            }
        }
        /// <summary>
        /// Binds the whole DataSet and selects the HRM_TIMESHEET_WEEK member. The constructor calls
        /// this after LoadDataSource, so ds is already filled.
        /// </summary>
        public override void SetDataSource()
        {
            this.DataSource = ds;
            this.DataMember = ConstantField.HRM_TIMESHEET_WEEK;
        }

        /// <summary>
        /// Maps a report parameter name to its text. Most names read a system variable and trim it,
        /// and names with no case fall through to an empty string.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                case ConstantParam.Lang:
                    return this.GARRERIAMain.SystemVars.GetSystemVar(ConstantParam.Lang).ToString().Trim();
                case ConstantParam.username:
                    // Several parameter names read a differently named key from ConstantUD, such
                    // as username reading USERNAME.
                    return this.GARRERIAMain.SystemVars.GetSystemVar(ConstantUD.USERNAME).ToString().Trim();
                case ConstantParam.employeeid:
                    return this.GARRERIAMain.SystemVars.GetSystemVar(ConstantParam.employeeid).ToString().Trim();
                case ConstantParam.reportname:
                    return this.GARRERIAMain.SystemVars.GetSystemVar(ConstantParam.reportname).ToString().Trim();
                case ConstantParam.xkey:
                    return this.GARRERIAMain.SystemVars.GetSystemVar(ConstantUD.BOFRPTXKEY).ToString().Trim();
                case ConstantParam.bodate:
                    return this.GARRERIAMain.SystemVars.GetSystemVar(ConstantUD.BOFRPTDATE).ToString().Trim();
                case ConstantParam.currentuser:
                    return this.GARRERIAMain.SystemVars.GetSystemVar(ConstantUD.BOFRPTCURRENTUSER).ToString().Trim();
                case ConstantParam.dear:
                    // Builds the greeting as three localized pieces, each followed by a space and
                    // a part of today's date: text1, day, text2, month, text3, year. Numbers have
                    // no zero padding, so day 5 gives "5", and DateTime.Today is used rather than
                    // the report date.
                    string[] arrsqlCommitment = new string[11];

                    arrsqlCommitment[constants.CHECK_VALUE_0] = this.GARRERIAMain.MsgManager.Localize(MsgCode.InfoCommitmentTimeKeepingDay1);
                    arrsqlCommitment[constants.CHECK_VALUE_1] = ConstantStrings.Space;
                    arrsqlCommitment[constants.CHECK_VALUE_2] = DateTime.Today.Day.ToString();
                    arrsqlCommitment[constants.CHECK_VALUE_3] = ConstantStrings.Space;
                    arrsqlCommitment[constants.CHECK_VALUE_4] = this.GARRERIAMain.MsgManager.Localize(MsgCode.InfoCommitmentTimeKeepingDay2);
                    arrsqlCommitment[constants.CHECK_VALUE_5] = ConstantStrings.Space;
                    arrsqlCommitment[constants.CHECK_VALUE_6] = DateTime.Today.Month.ToString();
                    arrsqlCommitment[constants.CHECK_VALUE_7] = ConstantStrings.Space;
                    arrsqlCommitment[constants.CHECK_VALUE_8] = this.GARRERIAMain.MsgManager.Localize(MsgCode.InfoCommitmentTimeKeepingDay3);
                    arrsqlCommitment[constants.CHECK_VALUE_9] = ConstantStrings.Space;
                    arrsqlCommitment[constants.CHECK_VALUE_10] = DateTime.Today.Year.ToString();

                    return string.Concat(arrsqlCommitment);
                case ConstantParam.requestdate:
                    // With no loaded rows there is no row to read the date from, so an empty
                    // string is returned before any row is indexed.
                    if (this.DataTable.Rows.Count == 0)
                    {
                        return "";
                    }
                    // Day, MonthSeparator, month, YearSeparator and year, each taken from DATE_WK
                    // of the row at index CHECK_VALUE_0 after parsing its string form. For
                    // example, day 7 of month 9 gives "7", the month separator, "9", the year
                    // separator, then the year.
                    string[] arrsqlRequestDate = new string[5];

                    arrsqlRequestDate[constants.CHECK_VALUE_0] = DateTime.Parse(this.DataTable.Rows[constants.CHECK_VALUE_0][ConstantField.DATE_WK].ToString()).Day.ToString();
                    arrsqlRequestDate[constants.CHECK_VALUE_1] = ConstantStrings.MonthSeparator;
                    arrsqlRequestDate[constants.CHECK_VALUE_2] = DateTime.Parse(this.DataTable.Rows[constants.CHECK_VALUE_0][ConstantField.DATE_WK].ToString()).Month.ToString();
                    arrsqlRequestDate[constants.CHECK_VALUE_3] = ConstantStrings.YearSeparator;
                    arrsqlRequestDate[constants.CHECK_VALUE_4] = DateTime.Parse(this.DataTable.Rows[constants.CHECK_VALUE_0][ConstantField.DATE_WK].ToString()).Year.ToString();

                    return string.Concat(arrsqlRequestDate);
            }
            return "";
        }

        /// <summary>
        /// Builds a new list on each call, holding the ten parameter names in a fixed order.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList lst = new ArrayList();

            int uELangR = lst.Add(ConstantParam.Lang);
            int uNameR = lst.Add(ConstantParam.username);
            int uEployeeidR = lst.Add(ConstantParam.employeeid);
            int uReportnameR = lst.Add(ConstantParam.reportname);
            int uXkeyR = lst.Add(ConstantParam.xkey);
            int uBodateR = lst.Add(ConstantParam.bodate);
            int uCurrentuserR = lst.Add(ConstantParam.currentuser);
            int rNote = lst.Add(ConstantParam.note);
            int rDear = lst.Add(ConstantParam.dear);
            int rRequestdate = lst.Add(ConstantParam.requestdate);

            return lst;
        }

        /// <summary>
        /// Releases the component container only on explicit disposal, then always lets the base
        /// class dispose its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the container that Dispose releases. Both constructors call this.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
