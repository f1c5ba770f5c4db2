/*
 * Loads the day-of-work rows for the month of dt_value, up to and including that date, and then
 * recalculates attendance. When rowData is null it walks every row of base.DataTable. It drops
 * rows whose employee is missing from the cached status table, resolves each row's shift and
 * check-in table, applies leave reasons, and writes results through Calc_Time_Work_Row and
 * ComputationOfWorkDaybyCActype. When rowData is given it reloads only that employee's rows and
 * returns what Calculate_Row_Data returns. Failures return false, and the message is left in
 * error.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
	/// <summary>
	/// Chạy trong công nhật và chấm công khoán
	/// </summary>
	public partial class Hr_Time_Work_V3 : ObjectBase
	{
		/// <summary>
		/// Chạy khi thu thập chấm công
		/// </summary>
		/// <param name="cal_InOut_Show">true: hiển thị quẹt vào ra</param>
		/// <param name="rowData">Datarow nếu rowData = null thì lấy theo tháng</param>
		/// <returns></returns>
		public bool GetAllDataLogTimeAndCalculate(bool cal_InOut_Show, DataRow rowData, ref string error)
		{
			// The user's OrganizationID is compared against this value to choose both the shape of
			// the status query and whether the organization filter is added.
			const string main_organization = "ORG_MAIN";
			// These accumulators are passed by ref into the calculation helpers and carry over
			// from row to row. Only ot_multi_break_time is explicitly reset for each row.
			decimal leave_hour_in_day = 0, ot_hour = 0, ot_multi_break_time = 0;
			// This exits with true before error is cleared or any data is loaded, so the caller's
			// error text is returned unchanged.
			if (Main_AWS)
			{
				return true;
			}
			error = string.Empty;
			string check1 = string.Empty;
			// The server date is read here and used below to decide whether dt_value is the
			// current day.
			dt_server = Functions.GetDateTimeServer(base.GARRERIAMain);
			DbCommand cm;
			string strSQL;
			// These are declared outside the loop, so their values persist between rows. In
			// particular, shift_id, shiftRow, lot_times and dt1 act as a cache for the previous
			// row's shift.
			string empgrid2, total2, shift_id, reason1, reason2, reason_name_of_LOT1;
			DataTable dt1;
			DateTime[] times, lot_times, dtr;
			int minute_late, minute_early;
			DataRow shiftRow;
			try
			{
				int leave_time_min, ot_time_min;
				decimal hour_of_shift;
				DateTime[] real_times;
				// The null case is the whole-month path and always finishes with its own return.
				// The non-null case skips this block and continues with the single-employee reload
				// further down.
				if (rowData == null)
				{
					cm = null;
					strSQL = string.Empty;
					// dtEployeeStatus is built only while it is null. A later call with a
					// different dt_value or organization reuses the table built first.
					if (dtEployeeStatus == null)
					{
						try
						{
							// Both main-organization branches use the same query text. This first
							// branch is taken only when dt_value equals today's server date.
							if (dt_value.CompareTo(dt_server.Date) == 0 &&
								this.GARRERIAMain.UserInfo.OrganizationID == main_organization)
							{
								//Lấy tình trạng nhân viên
								strSQL = "SELECT [hr_employee].[emp04_id], [hr_employee].[emp04_id0],[hr_employee].[hr_employee01_id] FROM [hr_employee] WHERE ([hr_employee].[hr_employee07_id] = @pro_decode_1 or ([hr_employee].[hr_employee07_id] = @emp04_id0 and [hr_employee].[hr_employee01_id] is not null)) AND (([hr_employee].[prOrganization_id] SIMILAR TO @keyorg_id1) or ([hr_employee].[emp06_id] = @emp06_id0)) ";
								cm = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
								cm.CommandType = CommandType.Text;
								DbParameter oD1 = cm.CreateParameter();
								oD1.ParameterName = "pro_decode_1";
								oD1.DbType = DbType.String;
								oD1.Direction = ParameterDirection.Input;
								oD1.Value = Hr_Employee_Accept_Status.Approved;
								int ret = cm.Parameters.Add(oD1);

								oD1 = cm.CreateParameter();
								oD1.ParameterName = "emp04_id0";
								oD1.DbType = DbType.String;
								oD1.Direction = ParameterDirection.Input;
								oD1.Value = Hr_Default_Values.EMPLOYEE_STATUS;
								ret = cm.Parameters.Add(oD1);

								oD1 = cm.CreateParameter();
								oD1.ParameterName = "keyorg_id1";
								oD1.DbType = DbType.String;
								oD1.Direction = ParameterDirection.Input;
								// The organization list is bound as a single string and matched
								// with SIMILAR TO against prOrganization_id.
								oD1.Value = GARRERIAMain.UserInfo.ListPrOrganizationID;
								ret = cm.Parameters.Add(oD1);
							}
							else if (this.GARRERIAMain.UserInfo.OrganizationID == main_organization)
							{
								//Lấy tình trạng nhân viên
								strSQL = "SELECT [hr_employee].[emp04_id], [hr_employee].[emp04_id0],[hr_employee].[hr_employee01_id] FROM [hr_employee] WHERE ([hr_employee].[hr_employee07_id] = @pro_decode_1 or ([hr_employee].[hr_employee07_id] = @emp04_id0 and [hr_employee].[hr_employee01_id] is not null)) AND (([hr_employee].[prOrganization_id] SIMILAR TO @keyorg_id1) or ([hr_employee].[emp06_id] = @emp06_id0)) ";
								cm = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
								cm.CommandType = CommandType.Text;
								DbParameter oD1 = cm.CreateParameter();
								oD1.ParameterName = "pro_decode_1";
								oD1.DbType = DbType.String;
								oD1.Direction = ParameterDirection.Input;
								oD1.Value = Hr_Employee_Accept_Status.Approved;
								int ret = cm.Parameters.Add(oD1);

								oD1 = cm.CreateParameter();
								oD1.ParameterName = "emp04_id0";
								oD1.DbType = DbType.String;
								oD1.Direction = ParameterDirection.Input;
								oD1.Value = Hr_Default_Values.EMPLOYEE_STATUS;
								ret = cm.Parameters.Add(oD1);

								oD1 = cm.CreateParameter();
								oD1.ParameterName = "pro_date_end";
								oD1.DbType = DbType.Date;
								oD1.Direction = ParameterDirection.Input;
								oD1.Value = dt_value;

								ret = cm.Parameters.Add(oD1);
								oD1 = cm.CreateParameter();
								oD1.ParameterName = "keyorg_id1";
								oD1.DbType = DbType.String;
								oD1.Direction = ParameterDirection.Input;
								oD1.Value = GARRERIAMain.UserInfo.ListPrOrganizationID;
								ret = cm.Parameters.Add(oD1);
							}
							else
							{
								//Lấy tình trạng nhân viên
								strSQL = string.Concat(new string[] {
									"SELECT emp04_id ,status FROM ( SELECT [hr_employee].[emp04_id], CASE WHEN DATEDIFF(DAY,[hr_employee].[pro_date_end],",
									this.GARRERIAMain.BuildParameterName("pro_date"),
									") > 0 THEN 'NV' WHEN [hr_employee].[hr_employee01_id] IS NOT NULL THEN 'CT' ELSE 'TV' END as status, prOrganization_id FROM [hr_employee] WHERE DATEDIFF(DAY,[hr_employee].[pro_date],",
									this.GARRERIAMain.BuildParameterName("pro_date"),
									") >= 0 AND ([hr_employee].[pro_date_end] IS NULL OR DATEDIFF(DAY,[hr_employee].[pro_date_end],",
									this.GARRERIAMain.BuildParameterName("pro_date"),
									") <= 0 OR [hr_employee].[hr_employee07_id] = ",
									this.GARRERIAMain.BuildParameterName("emp04_id0"),
									" OR [hr_employee].[hr_employee07_id] = ",
									this.GARRERIAMain.BuildParameterName("pro_decode_1")
								});
								// The organization filter is computed lazily and stored on the
								// instance. Replace rewrites its V_Hr_Employee reference into the
								// real column name used by this query.
								if (organizationFilter.Length < 1)
								{
									organizationFilter = this.GetOrganizationFilter();
								}
								strSQL = strSQL + " and " + organizationFilter.Replace("V_Hr_Employee", "hr_employee.prOrganization_id");
								if (this.GARRERIAMain.UserInfo.ListPrOrganizationID.Length > 0)
								{
									// The list of organization ids becomes an IN clause through
									// Functions.PopulateString. It is appended before the closing
									// parentheses of the inner query.
									strSQL = strSQL + " and hr_employee.prOrganization_id in " + Functions.PopulateString(this.GARRERIAMain.UserInfo.ListPrOrganizationID);
								}
								strSQL = strSQL + ") ) as a ";
								cm = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
								this.GARRERIAMain.DbMain.AddInParameter(cm, "pro_decode_1", DbType.String, Hr_Employee_Accept_Status.Approved);
								this.GARRERIAMain.DbMain.AddInParameter(cm, "emp04_id0", DbType.String, Hr_Default_Values.EMPLOYEE_STATUS);
								this.GARRERIAMain.DbMain.AddInParameter(cm, "pro_date", DbType.Date, dt_value);
							}
						}
						catch (Exception)
						{
							strSQL = string.Concat(new string[] {
								"SELECT emp04_id ,status FROM ( SELECT [hr_employee].[emp04_id], CASE WHEN DATEDIFF(DAY,[hr_employee].[pro_date_end],",
								this.GARRERIAMain.BuildParameterName("date_from"),
								") > 0 THEN 'NV' ELSE 'TV' END as status FROM [hr_employee] WHERE DATEDIFF(DAY,[hr_employee].[pro_date],",
								this.GARRERIAMain.BuildParameterName("date_to"),
								") >= 0 AND ([hr_employee].[pro_date_end] IS NULL OR DATEDIFF(DAY,[hr_employee].[pro_date_end],",
								this.GARRERIAMain.BuildParameterName("date_check"),
								") <= 0 OR [hr_employee].[hr_employee07_id] = ",
								this.GARRERIAMain.BuildParameterName("emp04_id0"),
								" OR [hr_employee].[hr_employee07_id] = ",
								this.GARRERIAMain.BuildParameterName("pro_decode_1")
							});
							if (this.GARRERIAMain.IsMultiOrganization)
							{
								strSQL = strSQL + " and " + organizationFilter.Replace("V_Hr_Employee", "hr_employee.prOrganization_id");
							}
							strSQL = strSQL + ") ) as a ";
							cm = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
							this.GARRERIAMain.DbMain.AddInParameter(cm, "date_from", DbType.Date, dt_value);
							this.GARRERIAMain.DbMain.AddInParameter(cm, "date_to", DbType.Date, dt_value);
							this.GARRERIAMain.DbMain.AddInParameter(cm, "date_check", DbType.Date, dt_value);
							this.GARRERIAMain.DbMain.AddInParameter(cm, "emp04_id0", DbType.String, Hr_Default_Values.EMPLOYEE_STATUS);
							this.GARRERIAMain.DbMain.AddInParameter(cm, "pro_decode_1", DbType.String, Hr_Employee_Accept_Status.Approved);
						}
						// The status table is keyed by emp04_id so that the loop can use
						// Rows.Find. If emp04_id is duplicated, setting the key throws, and the
						// outer catch then returns false.
						dtEployeeStatus = this.GARRERIAMain.DbMain.LoadDataTable(cm, "a");
						dtEployeeStatus.PrimaryKey = new DataColumn[] {
							dtEployeeStatus.Columns["emp04_id"]
						};
					}
					// The table is cleared first so that LoadDataSet does not mix rows from an
					// earlier load with the new result.
					if (base.DataSet.Tables["Hr_DayOfWork_V3"] != null)
					{
						base.DataSet.Tables["Hr_DayOfWork_V3"].Clear();
					}
					// The join keeps Hr_Empgrid rows whose terminal_date is the first day of
					// dt_value's month and whose produce_date is earlier than dt_value plus one
					// day. For dt_value on the 15th, that means the 1st of the month and
					// produce_date before the 16th. For each of the two lots, swipe_lot1 and
					// swipe_lot2 take quen_quet when exactly one of time_in or time_out is zero,
					// ko_quet when both are zero, and an empty string when both are present.
					strSQL = string.Concat(new string[] {
						"SELECT Hr_DayOfWork_V3.*, case when isnull(Hr_DayOfWork_V3.time_in1,0)=0 and isnull(Hr_DayOfWork_V3.time_out1,0)<>0 then ",
						this.GARRERIAMain.BuildParameterName("quen_quet"),
						" when isnull(Hr_DayOfWork_V3.time_in1,0)<>0 and isnull(Hr_DayOfWork_V3.time_out1,0)=0 then ",
						this.GARRERIAMain.BuildParameterName("quen_quet"),
						" when isnull(Hr_DayOfWork_V3.time_in1,0)=0 and isnull(Hr_DayOfWork_V3.time_out1,0)=0 then coalesce(",
						this.GARRERIAMain.BuildParameterName("ko_quet"),
						",",
						this.GARRERIAMain.BuildParameterName("ko_quet"),
						") else '' end as swipe_lot1, lot2.swipe_lot2 FROM Hr_DayOfWork_V3 INNER join Hr_Empgrid on Hr_DayOfWork_V3.emp04_id=Hr_Empgrid.emp04_id and [terminal_date]=",
						this.GARRERIAMain.BuildParameterName("terminal_date"),
						" and [produce_date]<",
						this.GARRERIAMain.BuildParameterName("produce_date"),
						" CROSS APPLY (SELECT case when isnull(Hr_DayOfWork_V3.time_in2,0)=0 and isnull(Hr_DayOfWork_V3.time_out2,0)<>0 then ",
						this.GARRERIAMain.BuildParameterName("quen_quet"),
						" when isnull(Hr_DayOfWork_V3.time_in2,0)<>0 and isnull(Hr_DayOfWork_V3.time_out2,0)=0 then ",
						this.GARRERIAMain.BuildParameterName("quen_quet"),
						" when isnull(Hr_DayOfWork_V3.time_in2,0)=0 and isnull(Hr_DayOfWork_V3.time_out2,0)=0 then coalesce(",
						this.GARRERIAMain.BuildParameterName("ko_quet"),
						",",
						this.GARRERIAMain.BuildParameterName("ko_quet"),
						") else '' end as swipe_lot2) as lot2 where 1=1"
					});
					// The organization filter is applied here only for non-main organizations,
					// while the organization-list filter below applies to every user.
					if (this.GARRERIAMain.UserInfo.OrganizationID != main_organization)
					{
						if (organizationFilter.Length < 1)
						{
							organizationFilter = this.GetOrganizationFilter();
						}
						strSQL = strSQL + " and " + organizationFilter.Replace("V_Hr_Employee", "Hr_Empgrid.prOrganization_id");
					}
					if (this.GARRERIAMain.UserInfo.ListPrOrganizationID.Length > 0)
					{
						strSQL = strSQL + " and Hr_Empgrid.prOrganization_id in " + Functions.PopulateString(this.GARRERIAMain.UserInfo.ListPrOrganizationID);
					}
					strSQL = strSQL + " order by Hr_Empgrid.hrd11_id,Hr_Empgrid.Contract_Code";
					cm = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
					this.GARRERIAMain.DbMain.AddInParameter(cm, "terminal_date", DbType.Date, new DateTime(dt_value.Year, dt_value.Month, 1));
					this.GARRERIAMain.DbMain.AddInParameter(cm, "produce_date", DbType.Date, dt_value.AddDays(1));
					this.GARRERIAMain.DbMain.AddInParameter(cm, "ko_quet", DbType.String, ko_quet);
					this.GARRERIAMain.DbMain.AddInParameter(cm, "quen_quet", DbType.String, quen_quet);
					this.GARRERIAMain.DbMain.LoadDataSet(cm, base.DataSet, "Hr_DayOfWork_V3");
					// The table is keyed by emp04_id, so it must hold one row per employee. A
					// duplicate throws and ends in the outer catch.
					base.DataSet.Tables["Hr_DayOfWork_V3"].PrimaryKey = new DataColumn[] {
						base.DataSet.Tables["Hr_DayOfWork_V3"].Columns["emp04_id"]
					};
					empgrid2 = string.Empty;
					total2 = string.Empty;
					shift_id = string.Empty;
					reason1 = string.Empty;
					reason2 = string.Empty;
					reason_name_of_LOT1 = string.Empty;
					dt1 = null;
					times = null;
					lot_times = null;
					dtr = null;
					Functions.CleanValue(ref leave_hour_in_day);
					Functions.CleanValue(ref ot_hour);
					minute_late = 0;
					minute_early = 0;
					shiftRow = null;
					Functions.CleanValue(ref ot_multi_break_time);
					// The loop runs over base.DataTable, not the table just loaded. Rows already
					// marked deleted are skipped.
					foreach (DataRow row2 in base.DataTable.Rows)
					{
						if (row2.RowState != DataRowState.Deleted)
						{
							// Only employees found in the status table are calculated. All other
							// rows are deleted at the end of this if.
							if (dtEployeeStatus.Rows.Find(row2["emp04_id"]) != null)
							{
								empgrid2 = row2["emp04_id"].ToString().Trim();
								total2 = row2["emp06_id"].ToString().Trim();
								check1 = empgrid2;
								// The value is reset because only some leave branches below assign
								// it, and a stale value from the previous employee would otherwise
								// leak into this row.
								Functions.CleanValue(ref ot_multi_break_time);
								// The shift row, its lot times and the check-in table dt1 are
								// reloaded only when the shift id differs from the previous row's.
								// Rows sharing a shift reuse the cached values.
								if (shift_id != row2["dm_time_shift_id"].ToString())
								{
									shift_id = row2["dm_time_shift_id"].ToString();
									shiftRow = Hr_Shift_V2.GetShiftRow_3(base.DataSet.Tables["Hr_Shift_V2"], shift_id);
									if (shiftRow != null)
									{
										lot_times = Hr_Shift_V2.GetTime_Of_LOT(shiftRow, shiftTimeOption);
										// The check-in table is fetched for the span from the
										// first lot time to the last one.
										dt1 = Dm_Time_CheckInOut.GetTableTimeCheck(base.GARRERIAMain, -1, lot_times[0], lot_times[lot_times.Length - 1], checkInOutMode, checkInOutType, 0);
									}
								}
								// An unknown shift stops the whole run with false and appends
								// emp06_id to the message. Rows processed before this one keep
								// their new values.
								if (shiftRow == null)
								{
									error = error + "\r\n" + msgShiftNotFound + total2;
									return false;
								}
								// The lot times are cloned so that the leave adjustments below
								// change only this row's copy and not the cached lot_times shared
								// by later rows.
								times = (DateTime[])lot_times.Clone();
								// Leave data is loaded once, the first time the table is missing
								// from the DataSet.
								if (base.DataSet.Tables.IndexOf("Hr_Employee_Leave") < 0)
								{
									Refresh_Leave();
								}
								Hr_Employee_Leave.Get_Leave_Reason_LOT1_LOT2(base.DataSet.Tables["Hr_Employee_Leave"], empgrid2, out reason1, out reason2);
								reason_name_of_LOT1 = GetDisplayNameOfLeave(empgrid2);
								// For a leave that takes priority over the shift, the start time
								// moves forward by leave_time_min and the end time moves back by
								// ot_time_min. Example: if the lot times run 07:30 to 16:30 and
								// leave_time_min is 240, the start becomes 11:30. The times are
								// then recalculated.
								if (reason_name_of_LOT1 != string.Empty && LEAVE_IS_PRIORITY_AND_OVERRIDE_SHIFT(reason_name_of_LOT1))
								{
									leave_time_min = 0;
									ot_time_min = 0;
									if (Handling_Leave_Plus_OT(empgrid2, reason_name_of_LOT1, ref leave_time_min, ref ot_time_min, ref ot_multi_break_time))
									{
										times[0] = times[0].AddMinutes(leave_time_min);
										times[times.Length - 1] = times[times.Length - 1].AddMinutes(-ot_time_min);
										Recal_Time_Of_Hr_Day(ref times, true);
									}
								}
								else if (reason_name_of_LOT1 != string.Empty)
								{
									// A leave name that does not take priority only supplies the
									// break-time multiplier.
									ot_multi_break_time = Reason_Is_BreakTime(reason_name_of_LOT1);
								}
								// The four slots hold the leave in and out times of lot 1, then
								// those of lot 2. time_empty marks a lot with no leave.
								dtr = new DateTime[4];
								if (reason1 == leaveReasonCode || reason2 == leaveReasonCode)
								{
									// Only day-of-work employees take this direct path. For other
									// employee types both reasons are emptied, so the row falls
									// through to the normal calculation below.
									if (row2["employee_type_id"].ToString() == GARRERIA.ShareBusiness.HR.Hr_Workday_Type.DayOfWork)
									{
										hour_of_shift = Convert.ToDecimal(shiftRow["hour_work"]);
										// If both lots are on leave, the full shift hours count as
										// leave. If only one lot is, HoursOfLeave measures that
										// lot, with times[1] and times[2] passed as the break
										// bounds.
										if (reason1 == leaveReasonCode && reason2 == leaveReasonCode)
										{
											dtr[0] = times[0];
											dtr[1] = times[1];
											dtr[2] = times[2];
											dtr[3] = times[3];
											leave_hour_in_day = hour_of_shift;
										}
										else if (reason1 == leaveReasonCode)
										{
											dtr[0] = times[0];
											dtr[1] = times[1];
											dtr[2] = time_empty;
											dtr[3] = time_empty;
											leave_hour_in_day = HoursOfLeave(dtr[0], dtr[1], times[1], times[2]);
										}
										else if (reason2 == leaveReasonCode)
										{
											dtr[0] = time_empty;
											dtr[1] = time_empty;
											dtr[2] = times[2];
											dtr[3] = times[3];
											leave_hour_in_day = HoursOfLeave(dtr[2], dtr[3], times[1], times[2]);
										}
										// The leave-only result is computed with zero overtime and
										// no real swipe times.
										this.ComputationOfWorkDaybyCActype(row2, shiftRow, null, dtr, leave_hour_in_day, decimal.Zero, times, ot_multi_break_time, reason1, reason2, reason_name_of_LOT1);
									}
									else
									{
										reason1 = string.Empty;
										reason2 = string.Empty;
									}
								}
								// A day-of-work row that took the leave path still holds
								// leaveReasonCode here, so it skips this block and is not
								// calculated twice.
								if (reason1 != leaveReasonCode && reason2 != leaveReasonCode)
								{
									Calc_Time_Work_Row(row2, reason1, reason2, dt1, shiftRow, times, out real_times, ref dtr, ref leave_hour_in_day, ref ot_hour, ref minute_late, ref minute_early);
									row2["minute_late"] = minute_late;
									row2["minute_early"] = minute_early;
									// When both lots carry a reason, the row is recorded as a full
									// reason day. All hour, overtime and late totals are set to
									// zero, and the loop continues to the next row before
									// ComputationOfWorkDaybyCActype is called.
									if (reason1 != string.Empty && reason2 != string.Empty)
									{
										row2["reason_lot1"] = reason1;
										row2["reason_lot2"] = reason2;
										row2["reason_name"] = reason_name_of_LOT1;
										row2["reason1_in"] = dtr[0];
										row2["reason1_out"] = dtr[1];
										row2["reason2_in"] = dtr[2];
										row2["reason2_out"] = dtr[3];
										row2["all_break_time"] = 0;
										row2["hour_in_work"] = 0;
										row2["day_in_work"] = 0;
										row2["hour_ot"] = 0;
										row2["day_ot"] = 0;
										row2["total_hour"] = 0;
										row2["ot1"] = 0;
										row2["ot2"] = 0;
										row2["ot3"] = 0;
										row2["ot4"] = 0;
										row2["ot5"] = 0;
										row2["ot6"] = 0;
										row2["ot7"] = 0;
										row2["ot8"] = 0;
										row2["ot9"] = 0;
										row2["ot10"] = 0;
										row2["ot11"] = 0;
										row2["ot12"] = 0;
										row2["ot13"] = 0;
										row2["ot14"] = 0;
										row2["ot5a"] = 0;
										row2["ot5b"] = 0;
										row2["ot6a"] = 0;
										row2["ot6b"] = 0;
										row2["ot8a"] = 0;
										row2["ot8b"] = 0;
										row2["late_lot1"] = 0;
										row2["ot_total"] = 0;
										row2["early_lot1"] = 0;
										row2["late_lot2"] = 0;
										row2["early_lot2"] = 0;
										row2["total_late"] = 0;
										row2["total_att_work"] = 0;
										// reason_note joins distinct lot reasons and then appends
										// the leave name. Example: lot reasons A and B with name X
										// give "A, B, X". A and A with no name give "A".
										if (row2["reason_lot1"].ToString() != row2["reason_lot2"].ToString())
										{
											row2["reason_note"] = row2["reason_lot1"].ToString() + ", " + row2["reason_lot2"].ToString();
										}
										else
										{
											row2["reason_note"] = row2["reason_lot1"].ToString();
										}
										if (row2["reason_name"].ToString() != string.Empty)
										{
											row2["reason_note"] = row2["reason_note"].ToString() + ", " + row2["reason_name"].ToString();
										}
										continue;
									}
									// Rows with at most one reason are computed from the real
									// swipe times produced by Calc_Time_Work_Row.
									this.ComputationOfWorkDaybyCActype(row2, shiftRow, real_times, dtr, leave_hour_in_day, ot_hour, times, ot_multi_break_time, reason1, reason2, reason_name_of_LOT1);
								}
							}
							else
							{
								// Rows for employees missing from the status table are deleted
								// here, so they do not remain in base.DataTable with stale values.
								row2.Delete();
								row2.EndEdit();
							}
						}
					}
					return true;
				}
				// The single-employee path runs the same month query without the organization-list
				// filter and narrows it to rowData's emp04_id.
				if (base.DataSet.Tables["Hr_DayOfWork_V3"] != null)
				{
					base.DataSet.Tables["Hr_DayOfWork_V3"].Clear();
				}
				strSQL = string.Concat(new string[] {
					"SELECT Hr_DayOfWork_V3.*, case when isnull(Hr_DayOfWork_V3.time_in1,0)=0 and isnull(Hr_DayOfWork_V3.time_out1,0)<>0 then ",
					this.GARRERIAMain.BuildParameterName("quen_quet"),
					" when isnull(Hr_DayOfWork_V3.time_in1,0)<>0 and isnull(Hr_DayOfWork_V3.time_out1,0)=0 then ",
					this.GARRERIAMain.BuildParameterName("quen_quet"),
					" when isnull(Hr_DayOfWork_V3.time_in1,0)=0 and isnull(Hr_DayOfWork_V3.time_out1,0)=0 then coalesce(",
					this.GARRERIAMain.BuildParameterName("ko_quet"),
					",",
					this.GARRERIAMain.BuildParameterName("ko_quet"),
					") else '' end as swipe_lot1, lot2.swipe_lot2 FROM Hr_DayOfWork_V3 INNER join Hr_Empgrid on Hr_DayOfWork_V3.emp04_id=Hr_Empgrid.emp04_id and [terminal_date]=",
					this.GARRERIAMain.BuildParameterName("terminal_date"),
					" and [produce_date]<",
					this.GARRERIAMain.BuildParameterName("produce_date"),
					" CROSS APPLY (SELECT case when isnull(Hr_DayOfWork_V3.time_in2,0)=0 and isnull(Hr_DayOfWork_V3.time_out2,0)<>0 then ",
					this.GARRERIAMain.BuildParameterName("quen_quet"),
					" when isnull(Hr_DayOfWork_V3.time_in2,0)<>0 and isnull(Hr_DayOfWork_V3.time_out2,0)=0 then ",
					this.GARRERIAMain.BuildParameterName("quen_quet"),
					" when isnull(Hr_DayOfWork_V3.time_in2,0)=0 and isnull(Hr_DayOfWork_V3.time_out2,0)=0 then coalesce(",
					this.GARRERIAMain.BuildParameterName("ko_quet"),
					",",
					this.GARRERIAMain.BuildParameterName("ko_quet"),
					") else '' end as swipe_lot2) as lot2 where 1=1"
				});
				if (this.GARRERIAMain.UserInfo.OrganizationID != main_organization)
				{
					if (organizationFilter.Length < 1)
					{
						organizationFilter = this.GetOrganizationFilter();
					}
					strSQL = strSQL + " and " + organizationFilter.Replace("V_Hr_Employee", "Hr_Empgrid.prOrganization_id");
				}
				if (rowData != null)
				{
					strSQL = strSQL + " and Hr_DayOfWork_V3.emp04_id=" + this.GARRERIAMain.BuildParameterName("emp04_id");
				}
				strSQL = strSQL + " order by Hr_Empgrid.hrd11_id,Hr_Empgrid.Contract_Code";
				cm = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
				this.GARRERIAMain.DbMain.AddInParameter(cm, "terminal_date", DbType.Date, new DateTime(dt_value.Year, dt_value.Month, 1));
				this.GARRERIAMain.DbMain.AddInParameter(cm, "produce_date", DbType.Date, dt_value.AddDays(1));
				this.GARRERIAMain.DbMain.AddInParameter(cm, "ko_quet", DbType.String, ko_quet);
				this.GARRERIAMain.DbMain.AddInParameter(cm, "quen_quet", DbType.String, quen_quet);
				if (rowData != null)
				{
					this.GARRERIAMain.DbMain.AddInParameter(cm, "emp04_id", DbType.String, rowData["emp04_id"].ToString());
				}
				this.GARRERIAMain.DbMain.LoadDataSet(cm, base.DataSet, "Hr_DayOfWork_V3");
				base.DataSet.Tables["Hr_DayOfWork_V3"].PrimaryKey = new DataColumn[]
				{
					base.DataSet.Tables["Hr_DayOfWork_V3"].Columns["emp04_id"]
				};
				// The result of this path is whatever Calculate_Row_Data returns for the reloaded
				// data.
				return Calculate_Row_Data(cal_InOut_Show, rowData);
			}
			catch
			{
				// Any exception replaces error with the prefix followed by the last emp04_id the
				// loop reached. That id is empty if the failure happened before the loop.
				error = errorPrefix + check1;
				return false;
			}
		}
	}
}
