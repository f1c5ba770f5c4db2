/*
 * Loads one day's log-time data once, then walks the rows of this object's DataTable and
 * recalculates each employee's in/out times, leave reasons and register code against their work
 * shift. The log data is kept in table_DATA_LOG_TIME keyed by EmployeeID, so later calls reuse it,
 * and rows whose employee has no log row are deleted. For each kept row the shift time array is
 * looked up, reused while consecutive rows share a shift, and may be narrowed by a register's
 * break minutes. It is then passed to the saveDataLogTime overloads, or the row is written as a
 * full-day leave. A non-null rowData goes to a three-argument overload instead, and failures come
 * back as false plus a message in error.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Global;
using System.Data.Common;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.ShareBusiness;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_Tmp : ObjectBase
    {
        /// <summary>
        /// Returns true when every row was processed or DoNothing is set. It returns false with
        /// error filled when a shift is missing or anything throws. The flag cal_InOut_Show picks
        /// where leave reasons come from, and copy_InOut_Read is stored on the instance before any
        /// work starts.
        /// </summary>
        public bool GetAllDataLogTimeAndCalculate(bool cal_InOut_Show, bool copy_InOut_Read, DataRow rowData, ref string error)
        {
            // Per-employee value reset for each matched row. It is filled by
            // GetRegisterBreakTimeBefore through ref or by Reason_Is_BreakTime, and is passed to
            // the nine-argument saveDataLogTime.
            decimal hsct_Cong_Gio = 0;
            // Returns before IsCopy_InOut_Read and DateTimeNow are set, so both keep their values
            // from any earlier call.
            if (DoNothing == true)
            {
                return true;
            }
            // Declared outside the try so the outer catch can report the last employee that
            // reached processing; it stays empty if the failure happens before the first matched
            // row.
            string employeeID = string.Empty;

            IsCopy_InOut_Read = copy_InOut_Read;
            // Server time, not local time, is what Log_Date is compared with at the first query
            // branch.
            DateTimeNow = Functions.GetDateTimeServer(GARRERIAMain);
            try
            {
                if (rowData == null)
                {
                    string EmployeeID;
                    string ShiftID;
                    string currentShiftID;
                    string x;
                    string y;
                    string reason;
                    string register;
                    DateTime[] arrShift1;
                    DateTime[] DateTime_In_Out_Log;
                    DateTime[] arrShift2;
                    double[] arrType;
                    DataRow drShift;
                    DbCommand cmd;
                    string sql;

                    // The log table is built only while the field is null, so every later call
                    // reuses the cached rows; it must be set back to null to reload them.
                    if (table_DATA_LOG_TIME == null)
                    {
                        cmd = null;
                        sql = string.Empty;
                        // Only building the command is guarded here, and any exception while
                        // building it switches to the fallback query below. Loading the table
                        // happens after this block, so a load failure goes to the outer catch
                        // instead.
                        try
                        {
                            // Three cases are chosen here. If Log_Date is today's server date and
                            // the user's OrganizationID equals Transaction, a stored procedure is
                            // called with no date. If the organization matches on another day, a
                            // procedure is called with LogTime. Any other case builds SQL text.
                            if (Log_Date.CompareTo(DateTimeNow.Date) == 0 && GARRERIAMain.UserInfo.OrganizationID.CompareTo(Transaction.ToString()) == 0)
                            {
                                sql = TableName.UPS_HR_Time_Work_Get;
                                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                                cmd.CommandType = CommandType.StoredProcedure;
                                #region "Create parameter"
                                // The procedure gets the approved accept status, the default
                                // employee status and the user's organization list as string
                                // inputs, bound by name.
                                DbParameter prEmployeePrimaryStatus = cmd.CreateParameter();
                                prEmployeePrimaryStatus.ParameterName = Column.EmployeeStatus;
                                prEmployeePrimaryStatus.DbType = DbType.String;
                                prEmployeePrimaryStatus.Direction = ParameterDirection.Input;
                                prEmployeePrimaryStatus.Value = Hr_Employee_Accept_Status.Approved;
                                cmd.Parameters.Add(prEmployeePrimaryStatus);
                                DbParameter pstatus = cmd.CreateParameter();
                                pstatus.ParameterName = ParaName.employee_Status;
                                pstatus.DbType = DbType.String;
                                pstatus.Direction = ParameterDirection.Input;
                                pstatus.Value = Hr_Default_Values.EMPLOYEE_STATUS;
                                cmd.Parameters.Add(pstatus);
                                DbParameter porglistid = cmd.CreateParameter();
                                porglistid.ParameterName = Column.OrganizationListID;
                                porglistid.DbType = DbType.String;
                                porglistid.Direction = ParameterDirection.Input;
                                porglistid.Value = GARRERIAMain.UserInfo.ListPrOrganizationID;
                                cmd.Parameters.Add(porglistid);
                                #endregion
                            }
                            else if (GARRERIAMain.UserInfo.OrganizationID.CompareTo(Transaction.ToString()) == 0)
                            {
                                sql = TableName.UPS_HR_Time_Work_Get_From_Server;
                                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                                cmd.CommandType = CommandType.StoredProcedure;

                                #region "Create parameter"
                                DbParameter prEmployeePrimaryStatus = cmd.CreateParameter();
                                prEmployeePrimaryStatus.ParameterName = Column.EmployeeStatus;
                                prEmployeePrimaryStatus.DbType = DbType.String;
                                prEmployeePrimaryStatus.Direction = ParameterDirection.Input;
                                prEmployeePrimaryStatus.Value = Hr_Employee_Accept_Status.Approved;
                                cmd.Parameters.Add(prEmployeePrimaryStatus);
                                DbParameter pstatus = cmd.CreateParameter();
                                pstatus.ParameterName = ParaName.employee_Status;
                                pstatus.DbType = DbType.String;
                                pstatus.Direction = ParameterDirection.Input;
                                pstatus.Value = Hr_Default_Values.EMPLOYEE_STATUS;
                                cmd.Parameters.Add(pstatus);
                                // This branch differs from the first only by the extra Date
                                // parameter carrying Log_Date.
                                DbParameter pLogTime = cmd.CreateParameter();
                                pLogTime.ParameterName = ParaName.LogTime;
                                pLogTime.DbType = DbType.Date;
                                pLogTime.Direction = ParameterDirection.Input;
                                pLogTime.Value = Log_Date;
                                cmd.Parameters.Add(pLogTime);
                                DbParameter porglistid = cmd.CreateParameter();
                                porglistid.ParameterName = Column.OrganizationListID;
                                porglistid.DbType = DbType.String;
                                porglistid.Direction = ParameterDirection.Input;
                                porglistid.Value = GARRERIAMain.UserInfo.ListPrOrganizationID;
                                cmd.Parameters.Add(porglistid);
                                #endregion
                            }
                            else
                            {
                                // The SQL is assembled in order, with fixed query fragments
                                // alternating with provider-formatted parameter names from
                                // BuildParameterName. The LogTime name is placed three times, and
                                // the single parameter added below binds all of them by name.
                                string[] full_query =
                                {
                                    TableName.UPS_HR_Time_Work_Get_From_Report,
                                    GARRERIAMain.BuildParameterName(ParaName.LogTime),
                                    Hr_Time_Work_Query.FROM_REPORT_2,
                                    GARRERIAMain.BuildParameterName(ParaName.LogTime),
                                    Hr_Time_Work_Query.FROM_REPORT_3,
                                    GARRERIAMain.BuildParameterName(ParaName.LogTime),
                                    Hr_Time_Work_Query.FROM_REPORT_4,
                                    GARRERIAMain.BuildParameterName(ParaName.employee_Status),
                                    Hr_Time_Work_Query.FROM_REPORT_5,
                                    GARRERIAMain.BuildParameterName(Column.EmployeeStatus)
                                };
                                sql = CustomString.Combine(full_query);
                                // The organization condition is added after its alias text is
                                // rewritten from ALIAS_OLD to ALIAS_NEW, so it matches the alias
                                // used by this query.
                                sql = CustomString.Combine(sql, Hr_Time_Work_Query.ORGANIZATION_FILTER, OrganizationCondition.Replace(Hr_Time_Work_Query.ALIAS_OLD, Hr_Time_Work_Query.ALIAS_NEW));
                                // The IN clause is appended only when the user's organization list
                                // is non-empty. The list is formatted by Functions.PopulateString.
                                if (GARRERIAMain.UserInfo.ListPrOrganizationID.Length > 0)
                                {
                                    sql = CustomString.Combine(sql, Hr_Time_Work_Query.ORGANIZATION_IN, Functions.PopulateString(GARRERIAMain.UserInfo.ListPrOrganizationID));
                                }
                                sql = CustomString.Combine(sql, Hr_Time_Work_Query.QUERY_END);

                                // No CommandType is set here, so the command stays a plain text
                                // command.
                                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

                                GARRERIAMain.DbMain.AddInParameter(cmd, Column.EmployeeStatus, System.Data.DbType.String, Hr_Employee_Accept_Status.Approved);
                                GARRERIAMain.DbMain.AddInParameter(cmd, ParaName.employee_Status, System.Data.DbType.String, Hr_Default_Values.EMPLOYEE_STATUS);
                                // Only three parameters are bound, matching the three distinct
                                // names placed in the text above.
                                GARRERIAMain.DbMain.AddInParameter(cmd, ParaName.LogTime, System.Data.DbType.Date, Log_Date);
                            }
                        }
                        catch (Exception)
                        {
                            // The fallback query binds Log_Date to Log_Date, FromDate and ToDate
                            // alike, so its date range covers that single day.
                            string[] query =
                            {
                                Hr_Time_Work_Query.FROM_VIEW_1,
                                GARRERIAMain.BuildParameterName(ParaName.Log_Date),
                                Hr_Time_Work_Query.FROM_VIEW_2,
                                GARRERIAMain.BuildParameterName(ParaName.FromDate),
                                Hr_Time_Work_Query.FROM_VIEW_3,
                                GARRERIAMain.BuildParameterName(ParaName.ToDate),
                                Hr_Time_Work_Query.FROM_VIEW_4,
                                GARRERIAMain.BuildParameterName(ParaName.employee_Status),
                                Hr_Time_Work_Query.FROM_VIEW_5,
                                GARRERIAMain.BuildParameterName(Column.EmployeeStatus)
                            };

                            sql = CustomString.Combine(query);
                            // Unlike the text branch above, the organization filter is added only
                            // in multi-organization mode, and no organization IN list is added.
                            if (GARRERIAMain.IsMultiOrganization)
                            {
                                sql = CustomString.Combine(sql, Hr_Time_Work_Query.ORGANIZATION_FILTER, OrganizationCondition.Replace(Hr_Time_Work_Query.ALIAS_OLD, Hr_Time_Work_Query.ALIAS_NEW));
                            }
                            sql = CustomString.Combine(sql, Hr_Time_Work_Query.QUERY_END);

                            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                            GARRERIAMain.DbMain.AddInParameter(cmd, ParaName.Log_Date, DbType.Date, Log_Date);
                            GARRERIAMain.DbMain.AddInParameter(cmd, ParaName.FromDate, DbType.Date, Log_Date);
                            GARRERIAMain.DbMain.AddInParameter(cmd, ParaName.ToDate, DbType.Date, Log_Date);
                            GARRERIAMain.DbMain.AddInParameter(cmd, ParaName.employee_Status, DbType.String, Hr_Default_Values.EMPLOYEE_STATUS);
                            GARRERIAMain.DbMain.AddInParameter(cmd, Column.EmployeeStatus, System.Data.DbType.String, Hr_Employee_Accept_Status.Approved);
                        }

                        table_DATA_LOG_TIME = GARRERIAMain.DbMain.LoadDataTable(cmd, Column.TableLogTime);
                        // The EmployeeID primary key is what lets Rows.Find locate an employee
                        // below. DataTable rejects a key over duplicate or null EmployeeID values,
                        // and that exception ends in the outer catch with a false return.
                        table_DATA_LOG_TIME.PrimaryKey = new DataColumn[] { table_DATA_LOG_TIME.Columns[Column.EmployeeID] };
                    }

                    #region --main code--

                    // These locals carry state across loop iterations. currentShiftID and drShift
                    // in particular make the shift cache work, so they are set once here and not
                    // per row.
                    EmployeeID = string.Empty;
                    ShiftID = string.Empty;
                    currentShiftID = string.Empty;
                    x = string.Empty;
                    y = string.Empty;
                    reason = string.Empty;
                    register = string.Empty;

                    arrShift1 = null;
                    DateTime_In_Out_Log = null;
                    arrShift2 = null;
                    arrType = null;
                    drShift = null;
                    hsct_Cong_Gio = 0;

                    foreach (DataRow dr in DataTable.Rows)
                    {
                        // Rows already marked Deleted are skipped, because reading their current
                        // values throws.
                        if (dr.RowState != DataRowState.Deleted)
                        {

                            // An employee with no row in the log table is deleted from DataTable
                            // in the else branch below rather than calculated.
                            if (table_DATA_LOG_TIME.Rows.Find(dr[Column.EmployeeID]) != null)
                            {
                                EmployeeID = dr[Column.EmployeeID].ToString().Trim();
                                ShiftID = dr[Column.ShiftID].ToString().Trim();
                                // The existing note says this copy exists so the catch can print
                                // the employee ID that failed.
                                employeeID = EmployeeID;//để in ra employeeID bị lỗi                      
                                hsct_Cong_Gio = 0;
                                // The shift row is looked up again only when COLUMN_WORK_SHIFT
                                // changes from the previous row. For rows on shifts A, A, B the
                                // lookup runs twice. ShiftID from Column.ShiftID is used only in
                                // the error message.
                                if (currentShiftID.CompareTo(dr[Column.COLUMN_WORK_SHIFT].ToString()) != 0)
                                {
                                    currentShiftID = dr[Column.COLUMN_WORK_SHIFT].ToString();
                                    drShift = Hr_Shift_V2.GetShiftRow_3(base.DataSet.Tables[TableName.HR_Shift], currentShiftID);
                                    if (drShift != null)
                                        DateTime_In_Out_Log = Hr_Shift_V2.GetTime_Of_LOT(drShift, CfArrTimeOfLOT);
                                }
                                // A missing shift stops the whole pass with false. Rows already
                                // changed earlier in the loop stay changed.
                                if (drShift == null)
                                {
                                    error = CustomString.Combine(error, MsgName.CANT_FIND_SHIFT, ShiftCaption, ShiftID);
                                    return false;
                                }

                                // Cloning keeps the break-time adjustments below from altering the
                                // cached shift array that later rows on the same shift reuse.
                                // DateTime is a value type, so a shallow copy is enough.
                                arrShift1 = DateTime_In_Out_Log.Clone() as DateTime[];

                                // In this branch a reason from LOT1 or LOT2 survives only if it
                                // differs from NoMeaning and LEAVE_IS_LEAVE accepts it. Because of
                                // that, the NoMeaning case further down can only arise from the
                                // leave-table branch.
                                if (cal_InOut_Show == true)
                                {
                                    x = dr[Column.LOT1].ToString();
                                    y = dr[Column.LOT2].ToString();

                                    if (x.CompareTo(NoMeaning) == 0 || LEAVE_IS_LEAVE(x) == false)
                                        x = string.Empty;
                                    if (y.CompareTo(NoMeaning) == 0 || LEAVE_IS_LEAVE(y) == false)
                                        y = string.Empty;

                                    // The reasons are merged as follows. x "A" with y "A" gives
                                    // "A", x empty with y "B" gives "B", and x "A" with y "B"
                                    // gives "A" joined to "B" by DOUBLE_DASH.
                                    reason = x;
                                    if (y.CompareTo(string.Empty) != 0)
                                    {
                                        if (reason.CompareTo(string.Empty) == 0)
                                            reason = y;
                                        else if (reason.CompareTo(y) != 0)
                                            reason = CustomString.Combine(reason, Constant.DOUBLE_DASH, y);
                                    }
                                }
                                else
                                {
                                    // In this branch x and y are filled through out parameters
                                    // from the employee leave table, in place of the row's own
                                    // columns.
                                    reason = Hr_Employee_Leave.Get_Leave_Reason_LOT1_LOT2(base.DataSet.Tables[TableName.HR_Employee_Leave], EmployeeID, out x, out y);
                                }
                                ///
                                ///Tìm lý do xin Mùa chính ngày đó
                                ///
                                register = GetRegCodeToday(EmployeeID);

                                // An empty register code means no registration that day, and
                                // hsct_Cong_Gio then stays 0.
                                if (register.CompareTo(string.Empty) != 0)
                                {
                                    if (LEAVE_IS_PRIORITY_AND_OVERRIDE_SHIFT(register))
                                    {
                                        int breakTime_Start = 0;
                                        int breakTime_End = 0;
                                        // Only when the lookup succeeds, element 1 moves later by
                                        // breakTime_Start minutes and the second-to-last element
                                        // moves earlier by breakTime_End. For example, 08:00 with
                                        // 30 becomes 08:30 and 17:00 with 60 becomes 16:00. The
                                        // narrowed array then goes to AddToIsLamTron by ref.
                                        if (GetRegisterBreakTimeBefore(EmployeeID, register, ref breakTime_Start, ref breakTime_End, ref hsct_Cong_Gio))
                                        {
                                            arrShift1[1] = arrShift1[1].AddMinutes(breakTime_Start);
                                            arrShift1[arrShift1.Length - 2] = arrShift1[arrShift1.Length - 2].AddMinutes(-breakTime_End);
                                            AddToIsLamTron(ref arrShift1, true);
                                        }
                                    }
                                    else
                                    {
                                        hsct_Cong_Gio = Reason_Is_BreakTime(register);
                                    }
                                }

                                // arrType holds one slot per group of NUM_PARAMETER entries. For
                                // example, sz 12 with NUM_PARAMETER 4 gives 3 slots and sets
                                // indices 0, 4 and 8 to Default_DateTime. The other entries keep
                                // DateTime's default value.
                                int sz = DBMaxColumn;
                                arrShift2 = new DateTime[sz];
                                arrType = new double[sz / Hr_Default_Values.NUM_PARAMETER];
                                for (int i = 0; i < sz; i += Hr_Default_Values.NUM_PARAMETER)
                                    arrShift2[i] = Default_DateTime;

                                // A NoMeaning half copies the matching shift times straight into
                                // arrShift2. Both halves copy indices 0 to 3, x alone copies 0 and
                                // 1, and y alone copies 2 and 3. This requires both arrays to hold
                                // at least four entries.
                                if (x.CompareTo(NoMeaning) == 0 || y.CompareTo(NoMeaning) == 0)
                                {
                                    if (x.CompareTo(NoMeaning) == 0 && y.CompareTo(NoMeaning) == 0)
                                    {
                                        arrShift2[0] = arrShift1[0];
                                        arrShift2[1] = arrShift1[1];
                                        arrShift2[2] = arrShift1[2];
                                        arrShift2[3] = arrShift1[3];
                                    }
                                    else if (x.CompareTo(NoMeaning) == 0)
                                    {
                                        arrShift2[0] = arrShift1[0];
                                        arrShift2[1] = arrShift1[1];
                                    }
                                    else
                                    {
                                        arrShift2[2] = arrShift1[2];
                                        arrShift2[3] = arrShift1[3];
                                    }

                                    saveDataLogTime(dr, drShift, arrShift2, arrType, arrShift1, hsct_Cong_Gio, x, y, register);
                                }
                                else
                                {
                                    // The row is written as a whole-day leave when both reasons
                                    // are set, or when the register passes
                                    // LEAVE_IS_PRIORITY_AND_NOT_IN_WORK_DAY_TMP. Its log times are
                                    // reset to Default_DateTime, the work date is set to ONE, and
                                    // every hour total is set to NO.
                                    if ((x.CompareTo(string.Empty) != 0 && y.CompareTo(string.Empty) != 0) || LEAVE_IS_PRIORITY_AND_NOT_IN_WORK_DAY_TMP(register))
                                    {
                                        dr[Column.LOT1] = x;
                                        dr[Column.LOT2] = y;
                                        dr[Column.ColumnRegister] = register;
                                        dr[Column.LOG_IN_1] = Default_DateTime;
                                        dr[Column.LOG_OUT_1] = Default_DateTime;
                                        dr[Column.LOG_IN_2] = Default_DateTime;
                                        dr[Column.TIME_OUT_2] = Default_DateTime;
                                        dr[Column.ColumnWorkDate] = Hr_Default_Values.ONE;
                                        dr[Column.ColumnCongNgayThuong] = Hr_Default_Values.NO;
                                        dr[Column.ColumnWorkDateOfReason] = Hr_Default_Values.NO;
                                        dr[Column.NoCalculateCheckInOut] = Hr_Default_Values.NO;

                                        dr[Column.TotalHour] = Hr_Default_Values.NO;
                                        dr[Column.TotalHourInIsLamTron] = Hr_Default_Values.NO;
                                        dr[Column.TotalHourOutIsLamTron] = Hr_Default_Values.NO;

                                        dr[Column.HourNormalHour] = Hr_Default_Values.NO;
                                        dr[Column.HourTotalOut_NormalHour] = Hr_Default_Values.NO;
                                        dr[Column.HourTotalIn_NormalHour] = Hr_Default_Values.NO;
                                        dr[Column.HourTotal_NormalHour] = Hr_Default_Values.NO;

                                        // The Description is LOT1 alone when both halves match,
                                        // otherwise LOT1 and LOT2 joined by DOUBLE_DASH. A
                                        // non-empty register is then appended after another
                                        // DOUBLE_DASH.
                                        if (dr[Column.LOT1].ToString().CompareTo(dr[Column.LOT2].ToString()) == 0)
                                        {
                                            dr[Column.Description] = dr[Column.LOT1].ToString();
                                        }
                                        else
                                        {
                                            dr[Column.Description] = CustomString.Combine(dr[Column.LOT1].ToString(), Constant.DOUBLE_DASH, dr[Column.LOT2].ToString());
                                        }

                                        if (dr[Column.ColumnRegister].ToString().CompareTo(string.Empty) != 0)
                                        {
                                            dr[Column.Description] = CustomString.Combine(dr[Column.Description].ToString(), Constant.DOUBLE_DASH, dr[Column.ColumnRegister].ToString());
                                        }

                                        dr.EndEdit();
                                    }
                                    else
                                    {
                                        // The two saveDataLogTime calls must run in this order.
                                        // The first fills arrShift2 by ref from the logged times
                                        // and arrShift1, and the second calculates the row from
                                        // that filled array.
                                        dr[Column.LOT1] = x;
                                        dr[Column.LOT2] = y;
                                        dr[Column.ColumnRegister] = register;
                                        saveDataLogTime(dr, cal_InOut_Show, copy_InOut_Read, drShift, arrShift1, ref arrShift2);
                                        saveDataLogTime(dr, drShift, arrShift2, arrType, arrShift1, hsct_Cong_Gio, x, y, register);
                                    }

                                }
                            }
                            else
                            {
                                // Deleting during the loop marks the row Deleted, and later passes
                                // skip it through the RowState check above.
                                dr.Delete();
                                dr.EndEdit();
                            }
                        }
                    }
                    #endregion
                    return true;
                }
                else
                {
                    // With a specific row, work is handed to the three-argument overload. The
                    // error string is not passed to it, so this call leaves error unchanged.
                    return GetAllDataLogTimeAndCalculate(cal_InOut_Show, copy_InOut_Read, rowData);
                }
            }
            catch (Exception)
            {
                // Any exception replaces error, instead of appending to it as the missing-shift
                // case does. The message is MsgError combined with the last employee ID, which is
                // empty if the failure came before the first matched row.
                error = CustomString.Combine(MsgError, employeeID);
                return false;
            }
        }
    }
}
