/*
 * Builds the in-memory timekeeping table for one day. It loads rounding rules, the day's roster
 * and pending roster, the stored time-work rows and the lock rows into named tables of the shared
 * DataSet. When Check_LockData(Day) is false, it then reconciles DataTable with the list of
 * eligible employees, using the machine-log and other-log tables and the shift helpers to choose
 * each employee's shift and workday type. Fields set early (m_dteDay, m_dteCurTime, m_blnIsHoliday
 * and the primary keys) are read by the later steps, so the order of the queries matters. Failures
 * record a message in error and rethrow.
 */
using System;
using System.Linq;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Global.Classes;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Tools;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using System.Data.OleDb;
using Microsoft.Practices.EnterpriseLibrary.Global;
using GARRERIA.HRMBusiness.HR;
using System.Data.Common;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.ShareBusiness.HR;


namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V3 : ObjectBase
    {

        /// <summary>
        /// Runs in fixed stages: lock check, reference loads, main rows, lock rows, then the
        /// optional rebuild. Results land in DataTable, keyed by Day_Work and EMPLOYEE_ID, and in
        /// side tables of DataSet. An employee with no shift ends the method early with error set
        /// and no exception thrown.
        /// </summary>
        public override void LoadData()
        {

            // show_Nothing_Clock gates the whole rebuild stage below. When Check_LockData(Day) is
            // true, rows are still read from the database, but no employee rows are added, updated
            // or deleted.
            if (Check_LockData(Day))
            {
                show_Nothing_Clock = true;
            }
            else
            {
                show_Nothing_Clock = false;
            }

            // These are declared outside the try so the outer catch can name the last employee and
            // group shift the reconcile loop reached. They stay empty when the failure happens
            // before that loop.
            string sEmployeeID = "";
            string sGroupShift = "";
            string sGroupShiftName = "";
            try
            {
                string sSqlString;
                DbCommand cmdData = null;

                // Loaded only when the DataSet has no such table yet, so the rows persist across
                // calls, and a later call for a day in another year reuses the rows from the first
                // load. The parameter is named after the table and carries Day.Year.
                if (DataSet.Tables.IndexOf(DatabaseObjects.Tables.Hr_Time_Rounding_Line) < 0)
                {

                    sSqlString = SqlString(DatabaseObjects.Tables.Hr_Time_Rounding_Line, GARRERIAMain.BuildParameterName(DatabaseObjects.Tables.Hr_Time_Rounding_Line));
                    cmdData = GARRERIAMain.DbMain.GetSqlStringCommand(sSqlString);
                    GARRERIAMain.DbMain.AddInParameter(cmdData, DatabaseObjects.Tables.Hr_Time_Rounding_Line, DbType.Int32, Day.Year);
                    GARRERIAMain.DbMain.LoadDataSet(cmdData, DataSet, DatabaseObjects.Tables.Hr_Time_Rounding_Line);
                }

                // These fields feed later steps. m_blnIsHoliday forces the Holiday type in the
                // loop, m_dteDay (date part only) is the parameter for most queries, and the
                // server time decides whether Day is today, past or future.
                m_blnIsHoliday = IsHoliday(Day);

                m_dteDay = Day.Date;
                m_dteCurTime = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain);

                // LoadDataSet fills into an existing table, so the old rows are cleared first;
                // otherwise another day's roster would stay mixed in with this one.
                if (DataSet.Tables[DatabaseObjects.Tables.Hr_Time_Work_Roster] != null)
                    if (DataSet.Tables[DatabaseObjects.Tables.Hr_Time_Work_Roster].Rows.Count > 0)
                        DataSet.Tables[DatabaseObjects.Tables.Hr_Time_Work_Roster].Clear();

                // Roster rows are read with the named query Read_Data_Roster. m_dteDay is passed
                // as a DateTime, so the parameter is the date at midnight.
                sSqlString = SqlString(DatabaseObjects.Tables.Hr_Time_Work_Roster, GARRERIAMain.BuildParameterName("Day_Work"), "Read_Data_Roster");
                cmdData = GARRERIAMain.DbMain.GetSqlStringCommand(sSqlString);

                GARRERIAMain.DbMain.AddInParameter(cmdData, "Day_Work", DbType.DateTime, m_dteDay);

                GARRERIAMain.DbMain.LoadDataSet(cmdData, DataSet, DatabaseObjects.Tables.Hr_Time_Work_Roster);

                // All roster times are moved onto one calendar day: Day itself when
                // m_blnShowNextDay is true, otherwise the day before.
                DateTime dtTemp = m_dteDay;

                if (m_blnShowNextDay == false) dtTemp = dtTemp.AddDays(-1);
                foreach (DataRow drTemp in DataSet.Tables[DatabaseObjects.Tables.Hr_Time_Work_Roster].Rows)
                {
                    // Only hour and minute survive. Example: a stored start of 22:15:40 becomes
                    // 22:15:00 on dtTemp's date. The end is treated the same way, so an end such
                    // as 06:00 placed on the same date stays earlier than a 22:00 start.
                    DateTime dteOld = Convert.ToDateTime(drTemp[Hr_Time_Work_Roster.DATE_START]);
                    drTemp[Hr_Time_Work_Roster.DATE_START] = new DateTime(dtTemp.Year, dtTemp.Month, dtTemp.Day, dteOld.Hour, dteOld.Minute, 0);

                    DateTime dteOld2 = Convert.ToDateTime(drTemp[Hr_Time_Work_Roster.DATE_END]);
                    drTemp[Hr_Time_Work_Roster.DATE_END] = new DateTime(dtTemp.Year, dtTemp.Month, dtTemp.Day, dteOld2.Hour, dteOld2.Minute, 0);
                    // The assignments leave these rows Modified relative to what was read; EndEdit
                    // closes any pending edit on each row.
                    drTemp.EndEdit();
                }

                //// Lay nhan vien thay the ca
                if (DataSet.Tables[DatabaseObjects.Tables.Hr_Time_Work_Roster_Pending] != null)
                    DataSet.Tables[DatabaseObjects.Tables.Hr_Time_Work_Roster_Pending].Clear();
                // Pending roster rows are read for the day after Day, passed as a Date value, not
                // for Day itself.
                sSqlString = SqlString(DatabaseObjects.Tables.Hr_Time_Work_Roster_Pending, GARRERIAMain.BuildParameterName(Hr_Time_Work.Day_Work));
                cmdData = GARRERIAMain.DbMain.GetSqlStringCommand(sSqlString);
                GARRERIAMain.DbMain.AddInParameter(cmdData, Hr_Time_Work.Day_Work, DbType.Date, Day.AddDays(1));

                GARRERIAMain.DbMain.LoadDataSet(cmdData, DataSet, DatabaseObjects.Tables.Hr_Time_Work_Roster_Pending);

                // Keying by EMPLOYEE_ID allows lookups by employee. Setting the key throws if the
                // query returns the same employee twice.
                DataTable dtTempPending = DataSet.Tables[DatabaseObjects.Tables.Hr_Time_Work_Roster_Pending];
                dtTempPending.PrimaryKey = new DataColumn[] {
                    dtTempPending.Columns[Hr_Time_Work_Roster_Pending.EMPLOYEE_ID]};

                //// Lay du lieu tho
                if (DataTable != null)
                    DataTable.Clear();

                // The main query text may carry placeholder tokens that are replaced below before
                // the command is built. Each Replace targets a different token, so their order
                // does not matter.
                sSqlString = SqlString(DatabaseObjects.Tables.Hr_Time_Work_V3, GARRERIAMain.BuildParameterName(Hr_Time_Work.Day_Work));

                // Only users whose OrganizationID differs from MArrParamGroupRight[0] get the
                // organization filter here; for the others this token is not replaced at this
                // point. A filter shorter than 23 characters is rebuilt by GetOrganizationFilter
                // first, and its a.Organization_ID references lose the alias for this query.
                if (GARRERIAMain.UserInfo.OrganizationID != MArrParamGroupRight[0])
                {
                    if (MStrOrgFilter.Length < 23)
                    {
                        MStrOrgFilter = GetOrganizationFilter();
                    }

                    sSqlString = sSqlString.Replace("[ORGANIZATION_FILTER]", MStrOrgFilter.Replace("a.Organization_ID", "Organization_ID"));
                }

                // The PR organization list is inserted only when ListPrOrganizationID is longer
                // than 23 characters. Replace matches the token exactly as spelled here,
                // ORGARNIZATION included.
                if (GARRERIAMain.UserInfo.ListPrOrganizationID.Length > 23)
                {
                    sSqlString = sSqlString.Replace("[ORGARNIZATION_FILTER_PR]", GARRERIA.Base.Utilities.Functions.PopulateString(GARRERIAMain.UserInfo.ListPrOrganizationID));
                }

                // [UNIT_FILTER] always becomes the condition 1 = 1, which is always true, so no
                // unit restriction applies.
                sSqlString = sSqlString.Replace("[UNIT_FILTER]", "1 = 1");

                cmdData = GARRERIAMain.DbMain.GetSqlStringCommand(sSqlString);

                // The main query gets Day itself rather than m_dteDay, so any time part in Day is
                // passed through.
                GARRERIAMain.DbMain.AddInParameter(cmdData, Hr_Time_Work.Day_Work, DbType.DateTime, Day);

                // Rows load into the table named TableName. The two-column key lets the reconcile
                // loop find an existing row with Find(new object[] { Day, employeeId }).
                GARRERIAMain.DbMain.LoadDataSet(cmdData, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
                DataTable.PrimaryKey = new DataColumn[] {
                    DataTable.Columns[Hr_Time_Work.Day_Work]
                    , DataTable.Columns[Hr_Time_Work_V3.EMPLOYEE_ID]
                };

                // The copy is a snapshot taken before the rebuild changes any rows. It gets its
                // own table name so it never shares TableName with the live table.
                _DataTempOriginal = DataTable.Copy();
                _DataTempOriginal.TableName = "_DataTempOriginal";

                // These run after DataTable and its snapshot exist, and before the lock rows are
                // read and the rebuild runs.
                LoadOtherDm();
                Refresh_Leave();

                //HR_Time_Work_Lock
                string[] arrSqlData = new string[15];
                // Each OR branch compares Day_Work with the same parameter name, and only one
                // parameter is added (m_dteDay as a Date). All seven comparisons therefore test
                // the same day.
                arrSqlData[0] = "Select Auto_No, hr_Employee_Id, Overlock, DayOff, Overtime_Coefficient, Is_Overtime_Office, Specified_Shift, Specified_Perior, Note, Workday, Day_Work, Shift_ID, Date01, DayOff_Type, Work_Total from HR_Time_Work_Lock with (nolock) Where (Day_Work = ";
                arrSqlData[1] = GARRERIAMain.BuildParameterName("Day_Work");
                arrSqlData[2] = " or Day_Work = ";
                arrSqlData[3] = GARRERIAMain.BuildParameterName("Day_Work");
                arrSqlData[4] = " or Day_Work = ";
                arrSqlData[5] = GARRERIAMain.BuildParameterName("Day_Work");
                arrSqlData[6] = " or Day_Work = ";
                arrSqlData[7] = GARRERIAMain.BuildParameterName("Day_Work");
                arrSqlData[8] = " or Day_Work = ";
                arrSqlData[9] = GARRERIAMain.BuildParameterName("Day_Work");
                arrSqlData[10] = " or Day_Work = ";
                arrSqlData[11] = GARRERIAMain.BuildParameterName("Day_Work");
                arrSqlData[12] = " or Day_Work = ";
                arrSqlData[13] = GARRERIAMain.BuildParameterName("Day_Work");
                arrSqlData[14] = ")";
                sSqlString = string.Concat(arrSqlData);

                cmdData = GARRERIAMain.DbMain.GetSqlStringCommand(sSqlString);
                GARRERIAMain.DbMain.AddInParameter(cmdData, "Day_Work", DbType.Date, m_dteDay);
                // Cleared before loading for the same reason as the roster: LoadDataSet adds to an
                // existing table.
                if (DataSet.Tables[DatabaseObjects.Tables.HR_Managementtime_lock] != null)
                    DataSet.Tables[DatabaseObjects.Tables.HR_Managementtime_lock].Clear();
                GARRERIAMain.DbMain.LoadDataSet(cmdData, DataSet, DatabaseObjects.Tables.HR_Managementtime_lock);

                // The rebuild runs only when all of these hold: the day is not locked, the stored
                // table is empty or _is_lock_record is set, and Day is not later than the server
                // date. Future days keep whatever was read.
                if (!show_Nothing_Clock)
                {
                    if (DataTable.Rows.Count == 0 || _is_lock_record)
                    {
                        if (Day.CompareTo(m_dteCurTime.Date) <= 0)
                        {
                            // The work shift settings are loaded once per DataSet, with no filter,
                            // and then reused by later calls.
                            if (DataSet.Tables.IndexOf("Hr_Setting_Work_Shift_V2") < 0)
                            {
                                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Setting_Work_Shift_V2", "*", "1 = 1");
                            }

                            try
                            {
                                // When m_blnLoadShiftPlan is set, a shift plan object is loaded
                                // for the whole month that contains Day. Example: for any day in a
                                // 30-day month, dteFirstDay is the 1st, dteNextMonth is the 1st of
                                // the next month, and dteLastDay is the 30th.
                                if (m_blnLoadShiftPlan)
                                {
                                    DateTime dteFirstDay = new DateTime(Day.Year, Day.Month, 1);
                                    DateTime dteNextMonth = dteFirstDay.AddMonths(1);
                                    DateTime dteLastDay = dteNextMonth.AddDays(-1);
                                    // The constructor receives Day for both bounds. Day_Start and
                                    // Day_End are then widened to the full month, and show_reason
                                    // is turned off, before LoadData runs.
                                    m_objShiftPlan = new Hr_Shift_Plan_V2(GARRERIAMain, Day, Day);
                                    m_objShiftPlan.Day_Start = dteFirstDay;
                                    m_objShiftPlan.Day_End = dteLastDay;
                                    m_objShiftPlan.show_reason = false;
                                    m_objShiftPlan.LoadData();
                                }

                                //// thong tin Hr_Setting_Shift_Plan
                                arrSqlData = new string[5];
                                // The column is chosen by the day of the month, with no padding:
                                // on the 7th the query selects Day7 and names it Shift_ID, giving
                                // each employee one shift code for this day. m_dteDay supplies
                                // both the column name and the Day_Work parameter.
                                arrSqlData[0] = "Select Employee_ID, Day";
                                arrSqlData[1] = m_dteDay.Day.ToString();
                                arrSqlData[2] = " as Shift_ID from Hr_Setting_Shift_Plan with (nolock) where Day_Work = ";
                                arrSqlData[3] = GARRERIAMain.BuildParameterName(Hr_Time_Work.Day_Work);
                                arrSqlData[4] = " ";
                                sSqlString = string.Concat(arrSqlData);
                                cmdData = GARRERIAMain.DbMain.GetSqlStringCommand(sSqlString);
                                GARRERIAMain.DbMain.AddInParameter(cmdData, Hr_Time_Work.Day_Work, DbType.DateTime, m_dteDay);
                                if (DataSet.Tables[DatabaseObjects.Tables.Hr_Setting_Shift_Plan] != null)
                                    DataSet.Tables[DatabaseObjects.Tables.Hr_Setting_Shift_Plan].Clear();
                                GARRERIAMain.DbMain.LoadDataSet(cmdData, DataSet, DatabaseObjects.Tables.Hr_Setting_Shift_Plan);
                                DataTable dtShiftPlan = DataSet.Tables[DatabaseObjects.Tables.Hr_Setting_Shift_Plan];
                                // Keyed by employee so each employee maps to a single planned
                                // shift row. A duplicate employee makes setting the key throw, and
                                // the catch below then reports the shift-load error.
                                dtShiftPlan.PrimaryKey = new DataColumn[] {
                                    dtShiftPlan.Columns[Hr_Time_Work.EMPLOYEE_ID]};

                                //// Nap thong tin Hr_Time_Work_Log (du lieu tu bao may cham cong)
                                sSqlString = SqlString(DatabaseObjects.Tables.Hr_Time_Work_Temp, GARRERIAMain.BuildParameterName("Day_Work"), DatabaseObjects.Tables.Hr_Time_Work_Log);

                                cmdData = GARRERIAMain.DbMain.GetSqlStringCommand(sSqlString);
                                GARRERIAMain.DbMain.AddInParameter(cmdData, "Day_Work", DbType.DateTime, m_dteDay);
                                if (DataSet.Tables[DatabaseObjects.Tables.Hr_Time_Work_Temp] != null)
                                    DataSet.Tables[DatabaseObjects.Tables.Hr_Time_Work_Temp].Clear();
                                GARRERIAMain.DbMain.LoadDataSet(cmdData, DataSet, DatabaseObjects.Tables.Hr_Time_Work_Temp);

                                //// Nap thong tin Hr_Time_Work_Other_Log ( du lieu ca phep tao nhanh, hoac them nghi bu )
                                sSqlString = SqlString(DatabaseObjects.Tables.Hr_Time_Work_Temp, GARRERIAMain.BuildParameterName(Hr_Time_Work.Day_Work));

                                cmdData = GARRERIAMain.DbMain.GetSqlStringCommand(sSqlString);
                                GARRERIAMain.DbMain.AddInParameter(cmdData, Hr_Time_Work.Day_Work, DbType.DateTime, m_dteDay);
                                if (DataSet.Tables[DatabaseObjects.Tables.Hr_Time_Work_Other_Log] != null)
                                    DataSet.Tables[DatabaseObjects.Tables.Hr_Time_Work_Other_Log].Clear();
                                GARRERIAMain.DbMain.LoadDataSet(cmdData, DataSet, DatabaseObjects.Tables.Hr_Time_Work_Other_Log);
                            }
                            catch (Exception ex)
                            {
                                error = m_strLoadShiftError;
                                throw ex;
                            }

                            // Chooses how to load the employees eligible for this day. Only the
                            // building of the command sits inside this try; the command runs after
                            // it, so a database error during execution is not caught by the
                            // fallback below.
                            try
                            {
                                if (_tmptable != null) _tmptable.Clear();

                                // Users of organization MArrParamGroupRight[0] get a stored
                                // procedure. TK_Timekeeping_Filter is used when Day equals the
                                // server date and takes no date parameter; otherwise
                                // TK_Timekeeping_Filter_Day receives Day as DAY_WORK. All other
                                // users get the inline query in the last branch.
                                if (Day.CompareTo(m_dteCurTime.Date) == 0 && GARRERIAMain.UserInfo.OrganizationID == MArrParamGroupRight[0])
                                {
                                    cmdData = GARRERIAMain.DbMain.GetSqlStringCommand("TK_Timekeeping_Filter");
                                    cmdData.CommandType = CommandType.StoredProcedure;

                                    // Procedure parameters are created by hand with plain names,
                                    // not through BuildParameterName. Their values are the
                                    // approved accept status, the default employee status and the
                                    // raw ListPrOrganizationID string.
                                    DbParameter par = cmdData.CreateParameter();
                                    par.ParameterName = "Accept_Status";
                                    par.DbType = DbType.String;
                                    par.Direction = ParameterDirection.Input;
                                    par.Value = Hr_Employee_Accept_Status.Approved;
                                    cmdData.Parameters.Add(par);

                                    par = cmdData.CreateParameter();
                                    par.ParameterName = "EMPLOYEE_STATUS";
                                    par.DbType = DbType.String;
                                    par.Direction = ParameterDirection.Input;
                                    par.Value = Hr_Default_Values.EMPLOYEE_STATUS;
                                    cmdData.Parameters.Add(par);

                                    par = cmdData.CreateParameter();
                                    par.ParameterName = "ORG_FILTER";
                                    par.DbType = DbType.String;
                                    par.Direction = ParameterDirection.Input;
                                    par.Value = GARRERIAMain.UserInfo.ListPrOrganizationID;
                                    cmdData.Parameters.Add(par);
                                }
                                else if (GARRERIAMain.UserInfo.OrganizationID == MArrParamGroupRight[0])
                                {
                                    cmdData = GARRERIAMain.DbMain.GetSqlStringCommand("TK_Timekeeping_Filter_Day");
                                    cmdData.CommandType = CommandType.StoredProcedure;

                                    DbParameter par = cmdData.CreateParameter();
                                    par.ParameterName = "Accept_Status";
                                    par.DbType = DbType.String;
                                    par.Direction = ParameterDirection.Input;
                                    par.Value = Hr_Employee_Accept_Status.Approved;
                                    cmdData.Parameters.Add(par);

                                    par = cmdData.CreateParameter();
                                    par.ParameterName = "EMPLOYEE_STATUS";
                                    par.DbType = DbType.String;
                                    par.Direction = ParameterDirection.Input;
                                    par.Value = Hr_Default_Values.EMPLOYEE_STATUS;
                                    cmdData.Parameters.Add(par);

                                    par = cmdData.CreateParameter();
                                    par.ParameterName = "DAY_WORK";
                                    par.DbType = DbType.DateTime;
                                    par.Direction = ParameterDirection.Input;
                                    par.Value = Day;
                                    cmdData.Parameters.Add(par);

                                    par = cmdData.CreateParameter();
                                    par.ParameterName = "ORG_FILTER";
                                    par.DbType = DbType.String;
                                    par.Direction = ParameterDirection.Input;
                                    par.Value = GARRERIAMain.UserInfo.ListPrOrganizationID;
                                    cmdData.Parameters.Add(par);
                                }
                                else
                                {
                                    // The inline query selects approved employees in the default
                                    // status whose Begin_Date is on or before Day, whose End_Date
                                    // is missing or on or after Day, and whose Leave_Date is
                                    // missing or after Day. Example: an employee whose Leave_Date
                                    // equals Day is excluded, while one whose End_Date equals Day
                                    // is kept.
                                    arrSqlData = new string[8];
                                    arrSqlData[0] = "select * from Hr_Employee with (nolock) where (Accept_Status = @Accept_Status) and (Begin_Date <= ";
                                    arrSqlData[1] = GARRERIAMain.BuildParameterName("Day");
                                    arrSqlData[2] = ") and (End_Date is null or End_Date >= ";
                                    arrSqlData[3] = GARRERIAMain.BuildParameterName("Day");
                                    arrSqlData[4] = ") and (Leave_Date is null or Leave_Date > ";
                                    arrSqlData[5] = GARRERIAMain.BuildParameterName("Day");
                                    arrSqlData[6] = ") [ORGANIZATION_FILTER] and (Status = ";
                                    arrSqlData[7] = GARRERIAMain.BuildParameterName("Status");
                                    sSqlString = string.Concat(arrSqlData);
                                    // Here the organization filter points at Time_Keeping_OrgID
                                    // instead of Organization_ID. MStrOrgFilter is used as it
                                    // stands, without the length check done for the main query.
                                    sSqlString = sSqlString.Replace("[ORGANIZATION_FILTER]", MStrOrgFilter.Replace("a.Organization_ID", "Time_Keeping_OrgID"));
                                    if (GARRERIAMain.UserInfo.ListPrOrganizationID.Length > 23)
                                    {
                                        sSqlString = sSqlString.Replace("[ORGARNIZATION_FILTER_PR]", GARRERIA.Base.Utilities.Functions.PopulateString(GARRERIAMain.UserInfo.ListPrOrganizationID));
                                    }
                                    // Closes the parenthesis opened after Status =.
                                    sSqlString += ")";
                                    cmdData = GARRERIAMain.DbMain.GetSqlStringCommand(sSqlString);
                                    GARRERIAMain.DbMain.AddInParameter(cmdData, "Accept_Status", DbType.String, Hr_Employee_Accept_Status.Approved);
                                    GARRERIAMain.DbMain.AddInParameter(cmdData, "Status", DbType.String, Hr_Default_Values.EMPLOYEE_STATUS);
                                    GARRERIAMain.DbMain.AddInParameter(cmdData, "Day", DbType.DateTime, Day);
                                }
                            }
                            catch (Exception)
                            {
                                // Used when building any of the commands above throws. It applies
                                // the same date, status and accept conditions, written with three
                                // separate date parameters that all receive Day.
                                arrSqlData = new string[10];
                                arrSqlData[0] = "select * from Hr_Employee with (nolock) where (Begin_Date <= ";
                                arrSqlData[1] = GARRERIAMain.BuildParameterName("Date01");
                                arrSqlData[2] = ") and (End_Date is null or End_Date >= ";
                                arrSqlData[3] = GARRERIAMain.BuildParameterName("Date02");
                                arrSqlData[4] = ") and (Leave_Date is null or Leave_Date > ";
                                arrSqlData[5] = GARRERIAMain.BuildParameterName("Date03");
                                arrSqlData[6] = ") and (Status = ";
                                arrSqlData[7] = GARRERIAMain.BuildParameterName("Status");
                                arrSqlData[8] = ") and (Accept_Status = ";
                                arrSqlData[9] = GARRERIAMain.BuildParameterName("Accept_Status");
                                sSqlString = string.Concat(arrSqlData);
                                if (GARRERIAMain.IsMultiOrganization)
                                {
                                    sSqlString = sSqlString.Replace("[ORGANIZATION_FILTER]", MStrOrgFilter.Replace("a.Organization_ID", "Time_Keeping_OrgID"));
                                }
                                // Closes the parenthesis opened after Accept_Status =.
                                sSqlString += ")";
                                cmdData = GARRERIAMain.DbMain.GetSqlStringCommand(sSqlString);
                                GARRERIAMain.DbMain.AddInParameter(cmdData, "Date01", DbType.DateTime, Day);
                                GARRERIAMain.DbMain.AddInParameter(cmdData, "Date02", DbType.DateTime, Day);
                                GARRERIAMain.DbMain.AddInParameter(cmdData, "Date03", DbType.DateTime, Day);
                                GARRERIAMain.DbMain.AddInParameter(cmdData, "Status", DbType.String, Hr_Default_Values.EMPLOYEE_STATUS);
                                GARRERIAMain.DbMain.AddInParameter(cmdData, "Accept_Status", DbType.String, Hr_Employee_Accept_Status.Approved);
                            }

                            // LoadDataTable returns a new table instead of filling DataSet, so
                            // _tmptable is replaced on every rebuild. The key on EMPLOYEE_ID lets
                            // the deletion pass look employees up; setting it throws if an
                            // employee appears twice.
                            _tmptable = GARRERIAMain.DbMain.LoadDataTable(cmdData, "_tmptable");
                            _tmptable.PrimaryKey = new DataColumn[] { _tmptable.Columns[Hr_Time_Work_V3.EMPLOYEE_ID] };

                            // State carried between rows of the loop. sshift4 and sshift5 hold the
                            // group shift and shift ID of the last group seen, and sshift1 the
                            // workday type computed for that group. sshift is the type for the
                            // current employee, and sshift2 and sshift3 are the types from the
                            // shift settings and from the other log.
                            string sshift = ShareBusiness.HR.Hr_Workday_Type.DayOfWork;
                            string sshift1 = sshift;
                            string sshift2 = string.Empty;
                            string sshift3 = string.Empty;
                            string sshift4 = string.Empty;
                            string sShiftID = string.Empty;
                            string sshift5 = string.Empty;
                            string sday = string.Empty;
                            bool xday = false;

                            // Only rows whose IS_TEMPORARY is a non-empty true value are
                            // processed. Deleted rows and rows with an empty or false flag are
                            // skipped.
                            foreach (DataRow drShiftPlan in _tmptable.Rows)
                            {
                                if (drShiftPlan.RowState == DataRowState.Deleted)
                                    continue;
                                if (drShiftPlan[Hr_Setting_Shift_Plan.IS_TEMPORARY].ToString() == string.Empty)
                                    continue;
                                if (Convert.ToBoolean(drShiftPlan[Hr_Setting_Shift_Plan.IS_TEMPORARY]) == false) continue;

                                //// Thong tin nhan vien Hr_Time_Work
                                sEmployeeID = drShiftPlan[Hr_Time_Work.EMPLOYEE_ID].ToString();
                                sGroupShift = drShiftPlan[Hr_Setting_Shift_Plan.GROUP_SHIFT].ToString();
                                sGroupShiftName = drShiftPlan[Hr_Setting_Shift_Plan.GROUP_SHIFT_NAME].ToString();

                                try
                                {
                                    // The group-level type is recomputed only when GROUP_SHIFT
                                    // differs from the previous processed row, so consecutive
                                    // employees of one group reuse sshift1. Interleaved groups
                                    // simply recompute it on each change.
                                    if (sshift4 != drShiftPlan[Hr_Setting_Shift_Plan.GROUP_SHIFT].ToString())
                                    {
                                        sshift4 = drShiftPlan[Hr_Setting_Shift_Plan.GROUP_SHIFT].ToString();
                                        sshift5 = drShiftPlan[Hr_Setting_Shift_Plan.SHIFT_ID].ToString();

                                        //// Kiem tra neu ko cung ngay lam viec thi phai cap nhat ngay lam viec, ngay nghi cua nhan vien
                                        if (m_blnIsHoliday)
                                        {
                                            sshift = ShareBusiness.HR.Hr_Workday_Type.Holiday;
                                        }
                                        else
                                        {
                                            try
                                            {
                                                sday = Change_DayOfWeek(sshift5, ref xday);
                                            }
                                            catch { }

                                            if (sday == string.Empty) sday = mday;
                                            if (Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(Day_Start.DayOfWeek.ToString().Trim(), sday))
                                            {
                                                sshift = ShareBusiness.HR.Hr_Workday_Type.DayOfWork;
                                            }
                                            else
                                                sshift = ShareBusiness.HR.Hr_Workday_Type.DayOff;
                                        }
                                        sshift1 = sshift;
                                    }

                                    // The shift comes from Get_Shift_Employee only when the
                                    // machine log table has rows. With no log rows at all, every
                                    // employee gets m_strDefaultShiftID.
                                    if (DataSet.Tables[DatabaseObjects.Tables.Hr_Time_Work_Temp].Rows.Count > 0)
                                    {
                                        sShiftID = Get_Shift_Employee(drShiftPlan[Hr_Time_Work.EMPLOYEE_ID].ToString());
                                    }
                                    else
                                        sShiftID = m_strDefaultShiftID;

                                    // An empty shift ID stops the whole method. error names the
                                    // employee and group, the remaining rows are skipped, and
                                    // neither the deletion pass nor
                                    // Update_OT_From_Plan_OverTime_V3 runs. No exception is
                                    // thrown.
                                    if (sShiftID.Length < 1)
                                    {
                                        error = string.Concat(new string[] { m_strShiftNotFound, ", ", sEmployeeID, ", ", sGroupShift, " - ", sGroupShiftName });
                                        return;
                                    }

                                    // sshift is reset to the group value because the previous
                                    // employee may have overridden it. For non-holidays, a weekday
                                    // list returned by Get_DayOfWeek_Employee replaces the group's
                                    // list.
                                    sshift = sshift1;
                                    if (!m_blnIsHoliday)
                                    {
                                        string sDayOfWeekEmployee = Get_DayOfWeek_Employee(drShiftPlan[Hr_Time_Work.EMPLOYEE_ID].ToString());
                                        if (sDayOfWeekEmployee.Length > 0)
                                        {
                                            sday = sDayOfWeekEmployee;
                                            if (Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(Day_Start.DayOfWeek.ToString().Trim(), sday))
                                            {
                                                sshift = ShareBusiness.HR.Hr_Workday_Type.DayOfWork;
                                            }
                                            else
                                                sshift = ShareBusiness.HR.Hr_Workday_Type.DayOff;
                                        }
                                    }

                                    // Precedence: a type from the other log always wins.
                                    // Otherwise, unless the type is Holiday, the shift's own type
                                    // replaces it when that type is non-empty and not AllDay.
                                    // Example: the group gives DayOfWork, the employee's list
                                    // omits this weekday so the type becomes DayOff, the other log
                                    // returns nothing and the shift type is AllDay, so DayOff
                                    // stays.
                                    sshift3 = Hr_Edit_Working_Days.GetWorkDay_Type(DataSet.Tables[DatabaseObjects.Tables.Hr_Time_Work_Other_Log], sshift5, drShiftPlan[Hr_Time_Work.EMPLOYEE_ID].ToString());
                                    if (sshift3.Length > 0)
                                    {
                                        sshift = sshift3;
                                    }
                                    else if (sshift != ShareBusiness.HR.Hr_Workday_Type.Holiday)
                                    {
                                        sshift2 = Get_Workday_Type_Shift(sShiftID);
                                        if (sshift2.Length > 0)
                                        {
                                            if (sshift2 != ShareBusiness.HR.Hr_Workday_Type.AllDay)
                                            {
                                                sshift = sshift2;
                                            }
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A failure for one employee stores the full exception text in
                                    // error and moves on, so error holds the last such failure.
                                    // That employee's row is neither added nor updated.
                                    error = ex.ToString();
                                    continue;
                                }

                                // Rows are written only when FIRST_LAST_HALF is present and
                                // positive. Other eligible employees are not added here, and any
                                // existing rows they have are left unchanged.
                                if (sShiftID.Length > 0)
                                {
                                    if (drShiftPlan[Hr_Setting_Work_Shift.FIRST_LAST_HALF] != DBNull.Value)
                                    {
                                        if (Convert.ToInt32(drShiftPlan[Hr_Setting_Work_Shift.FIRST_LAST_HALF].ToString()) > 0)
                                        {
                                            // Looks up this day's row for the employee through the
                                            // Day_Work and EMPLOYEE_ID key.
                                            DataRow drAddNew = DataTable.Rows.Find(new object[] { Day, drShiftPlan[Hr_Time_Work.EMPLOYEE_ID] });

                                            if (drAddNew == null)
                                            {
                                                // A new row copies the employee's identity,
                                                // organization, position, controller, leave and
                                                // group shift fields. SHIFT_ID and SHIFT_ID_Root
                                                // both start as the chosen shift, WORK_TOTAL takes
                                                // FIRST_LAST_HALF, and DATE01 to DATE04 all take the
                                                // date part of Day.
                                                DataRow newRowWork = AddNew();

                                                newRowWork[Hr_Time_Work.EMPLOYEE_ID] = drShiftPlan[Hr_Time_Work.EMPLOYEE_ID].ToString();
                                                if (drShiftPlan[Hr_Setting_Work_Shift.FIRST_LAST_HALF] != DBNull.Value)
                                                    newRowWork[Hr_Time_Work.WORK_TOTAL] = drShiftPlan[Hr_Setting_Work_Shift.FIRST_LAST_HALF].ToString();
                                                else
                                                    newRowWork[Hr_Time_Work.WORK_TOTAL] = 8;

                                                newRowWork[Hr_Time_Work.FULL_NAME] = drShiftPlan[Hr_Time_Work.FULL_NAME].ToString();
                                                newRowWork[Hr_Time_Work.EMPLOYEE_CODE] = drShiftPlan[Hr_Time_Work.EMPLOYEE_CODE].ToString();
                                                newRowWork[Hr_Time_Work.ORGANIZATION_CODE] = drShiftPlan[Hr_Time_Work.ORGANIZATION_CODE];
                                                newRowWork[Hr_Time_Work.ORGANIZATION_NAME] = drShiftPlan[Hr_Time_Work.ORGANIZATION_NAME];
                                                newRowWork[Hr_Time_Work.TXT_POSITION_NAME_EN] = drShiftPlan[Hr_Time_Work.TXT_POSITION_NAME_EN];
                                                newRowWork[Hr_Time_Work.TXT_ORGANIZATION_NAME] = drShiftPlan[Hr_Time_Work.TXT_ORGANIZATION_NAME];
                                                newRowWork[Hr_Time_Work.TXT_ORGANIZATION_NAME_EN] = drShiftPlan[Hr_Time_Work.TXT_ORGANIZATION_NAME_EN];
                                                newRowWork[Hr_Time_Work.POSITION_ID] = drShiftPlan[Hr_Time_Work.POSITION_ID].ToString();
                                                newRowWork[Hr_Time_Work.TXT_POSITION_NAME] = drShiftPlan[Hr_Time_Work.TXT_POSITION_NAME].ToString();
                                                newRowWork[Hr_Time_Work.GROUP_CONTROLLER_ID] = drShiftPlan[Hr_Time_Work.GROUP_CONTROLLER_ID].ToString();
                                                newRowWork[Hr_Time_Work.GROUP_CONTROLLER] = drShiftPlan[Hr_Time_Work.GROUP_CONTROLLER].ToString();
                                                newRowWork[Hr_Time_Work.DayOFF_Type] = drShiftPlan[Hr_Time_Work.DayOFF_Type].ToString();
                                                newRowWork[Hr_Time_Work.Leave_Status] = drShiftPlan[Hr_Time_Work.Leave_Status].ToString();
                                                newRowWork[Hr_Setting_Shift_Plan.GROUP_SHIFT] = drShiftPlan[Hr_Setting_Shift_Plan.GROUP_SHIFT].ToString();
                                                newRowWork[Hr_Setting_Shift_Plan.GROUP_SHIFT_NAME] = drShiftPlan[Hr_Setting_Shift_Plan.GROUP_SHIFT_NAME].ToString();
                                                newRowWork[Hr_Setting_Shift_Plan.SHIFT_ID] = drShiftPlan[Hr_Setting_Shift_Plan.SHIFT_ID].ToString();
                                                newRowWork[Hr_Time_Work.SHIFT_ID] = sShiftID;
                                                newRowWork[Hr_Time_Work.SHIFT_ID_Root] = sShiftID;
                                                newRowWork[Hr_Time_Work.Day_Work] = Day;
                                                newRowWork[Hr_Time_Work.WORKDAY] = sshift;
                                                newRowWork[Hr_Time_Work.DATE01] = m_dteDay;
                                                newRowWork[Hr_Time_Work.DATE02] = m_dteDay;
                                                newRowWork[Hr_Time_Work.DATE03] = m_dteDay;
                                                newRowWork[Hr_Time_Work.DATE04] = m_dteDay;
                                                newRowWork.EndEdit();
                                            }
                                            else
                                            {
                                                if (drAddNew.RowState != DataRowState.Deleted)
                                                {
                                                    // An existing row is updated field by field,
                                                    // comparing string forms so that type differences
                                                    // between the two tables do not count as changes.
                                                    // EndEdit is called only when something differed.
                                                    bool bChanged = false;

                                                    if (drShiftPlan[Hr_Setting_Work_Shift.FIRST_LAST_HALF] != DBNull.Value)
                                                        if (drShiftPlan[Hr_Setting_Work_Shift.FIRST_LAST_HALF].ToString() != drAddNew[Hr_Time_Work.WORK_TOTAL].ToString())
                                                        {
                                                            drAddNew[Hr_Time_Work.WORK_TOTAL] = drShiftPlan[Hr_Setting_Work_Shift.FIRST_LAST_HALF].ToString();
                                                            bChanged = true;
                                                        }

                                                    // Name fields are refreshed only together with their
                                                    // ID, so a changed name under an unchanged ID is not
                                                    // copied. The same holds for the controller and
                                                    // group shift blocks below.
                                                    if (drShiftPlan[Hr_Time_Work.POSITION_ID].ToString() != drAddNew[Hr_Time_Work.POSITION_ID].ToString())
                                                    {
                                                        drAddNew[Hr_Time_Work.POSITION_ID] = drShiftPlan[Hr_Time_Work.POSITION_ID].ToString();
                                                        drAddNew[Hr_Time_Work.TXT_POSITION_NAME] = drShiftPlan[Hr_Time_Work.TXT_POSITION_NAME].ToString();
                                                        bChanged = true;
                                                    }
                                                    if (drShiftPlan[Hr_Time_Work.GROUP_CONTROLLER_ID].ToString() != drAddNew[Hr_Time_Work.GROUP_CONTROLLER_ID].ToString())
                                                    {
                                                        drAddNew[Hr_Time_Work.GROUP_CONTROLLER_ID] = drShiftPlan[Hr_Time_Work.GROUP_CONTROLLER_ID].ToString();
                                                        drAddNew[Hr_Time_Work.GROUP_CONTROLLER] = drShiftPlan[Hr_Time_Work.GROUP_CONTROLLER].ToString();
                                                        bChanged = true;
                                                    }
                                                    if (drShiftPlan[Hr_Time_Work.DayOFF_Type].ToString() != drAddNew[Hr_Time_Work.DayOFF_Type].ToString())
                                                    {
                                                        drAddNew[Hr_Time_Work.DayOFF_Type] = drShiftPlan[Hr_Time_Work.DayOFF_Type].ToString();
                                                        bChanged = true;
                                                    }
                                                    if (drShiftPlan[Hr_Time_Work.Leave_Status].ToString() != drAddNew[Hr_Time_Work.Leave_Status].ToString())
                                                    {
                                                        drAddNew[Hr_Time_Work.Leave_Status] = drShiftPlan[Hr_Time_Work.Leave_Status].ToString();
                                                        bChanged = true;
                                                    }
                                                    if (drShiftPlan[Hr_Setting_Shift_Plan.GROUP_SHIFT].ToString() != drAddNew[Hr_Setting_Shift_Plan.GROUP_SHIFT].ToString())
                                                    {
                                                        drAddNew[Hr_Setting_Shift_Plan.GROUP_SHIFT] = drShiftPlan[Hr_Setting_Shift_Plan.GROUP_SHIFT].ToString();
                                                        drAddNew[Hr_Setting_Shift_Plan.GROUP_SHIFT_NAME] = drShiftPlan[Hr_Setting_Shift_Plan.GROUP_SHIFT_NAME].ToString();
                                                        drAddNew[Hr_Setting_Shift_Plan.SHIFT_ID] = drShiftPlan[Hr_Setting_Shift_Plan.SHIFT_ID].ToString();
                                                        bChanged = true;
                                                    }
                                                    // A new shift also resets SHIFT_ID_Root, replacing
                                                    // whatever root value the row held.
                                                    if (sShiftID != drAddNew[Hr_Time_Work.SHIFT_ID].ToString())
                                                    {
                                                        drAddNew[Hr_Time_Work.SHIFT_ID] = sShiftID;
                                                        drAddNew[Hr_Time_Work.SHIFT_ID_Root] = sShiftID;
                                                        bChanged = true;
                                                    }

                                                    if (drAddNew[Hr_Time_Work.WORKDAY].ToString() != sshift)
                                                    {
                                                        drAddNew[Hr_Time_Work.WORKDAY] = sshift;
                                                        bChanged = true;
                                                    }

                                                    if (bChanged)
                                                    {
                                                        drAddNew.EndEdit();
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // Deletion pass: each non-deleted row whose employee was not returned
                            // by the employee query is deleted. Loaded rows stay in the collection
                            // with RowState Deleted, which is why both loops skip that state.
                            // Overtime and leave updates from the plan run only after this
                            // reconciliation.
                            foreach (DataRow drWork in DataTable.Rows)
                            {
                                if (drWork.RowState == DataRowState.Deleted)
                                    continue;
                                if (_tmptable.Rows.Find(new object[] { drWork[Hr_Time_Work.EMPLOYEE_ID] }) == null)
                                {
                                    drWork.Delete();
                                }
                            }

                            //// Cap nhat trang thai lam viec cho cac ngay nghi phep, ot tu dong ( ghi ngay len ung dung )
                            Update_OT_From_Plan_OverTime_V3();
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // The message combines m_strReadDataError, the last employee ID and group name the
                // loop reached, and the exception message. Those two values are empty if the
                // failure came before the loop, or the last looped employee's if it came after.
                // The exception is then rethrown to the caller.
                error = string.Concat(new string[] { m_strReadDataError
                    , sEmployeeID
                    , " - "
                    , sGroupShiftName
                    , ": "
                    , ex.Message });
                throw ex;

            }
        }
    }
}
