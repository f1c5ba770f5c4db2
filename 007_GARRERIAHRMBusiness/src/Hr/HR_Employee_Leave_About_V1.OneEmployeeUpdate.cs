/*
 * Turns one leave request row into half-day leave rows and saves both through a stored procedure.
 * It also supplies the holiday and shift lookups that feed that calculation, and sends the leave
 * notification mail. UpdateOneEmployee calls InitOneRow, which clears and refills the two
 * caller-supplied tables; it then calls UpdateIdOneRow on the single summary row and passes both
 * tables to Usp_UpdateLeaveOneEmployee. IsHoliday caches its holiday table in base.DataSet, so
 * only the first call reaches the database.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.HR;
using Microsoft.CSharp.RuntimeBinder;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;
using GARRERIA.HRMBusiness.JobOfferManagement;
using Hr_Employee_Leave_Status = GARRERIA.IIBusiness.HR.Hr_Employee_Leave_Status;

namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// Lớp xây dựng Nghiệp vụ ứng với bảng: <b>Hr_Employee_Leave_About</b>; Loại ứng dụng <b>3</b>
    /// </summary>
    public partial class Hr_Employee_Leave_About_V1 : ObjectBase
    {
		private void InitOneRow(DataRow rowLeaveAbout, ref DataTable tblLeaveAbout, ref DataTable tblLeave)
		{
			try
			{
				// Unchanged rows are skipped entirely, so both tables keep whatever they held
				// before the call.
				if (rowLeaveAbout.RowState != DataRowState.Unchanged)
				{
					tblLeaveAbout.Clear();
					tblLeave.Clear();
					int halfDayCount = 0;
					decimal leaveDays = default(decimal);
					string leaveAboutId = rowLeaveAbout["Id"].ToString();
					DateTime dateFrom = Convert.ToDateTime(rowLeaveAbout["Date_from"]);
					DateTime dateTo = Convert.ToDateTime(rowLeaveAbout["Date_to"]);
					string leaveReasonId = rowLeaveAbout["Hr_Leave_ReasonId"].ToString();
					string employeeId = rowLeaveAbout["Hr_EmployeeId"].ToString();
					string shiftsInfoId = rowLeaveAbout["Hr_ShiftsInfoId"].ToString();
					bool notHoliday = Convert.ToBoolean(rowLeaveAbout["Not_holiday"]);
					string wasShiftCreateAuto = rowLeaveAbout["Was_Shift_Create_Auto"].ToString();
					string statusJob = rowLeaveAbout["Status_Job"].ToString();
					// When this list is empty, every weekday counts as a working day for the
					// reason.
					string list_Working_Day = Dm_Hr_Leave_Reason.GetList_Working_Day(base.DataSet.Tables["Dm_Hr_Leave_Reason"], leaveReasonId);
					int dayOffset = 0;
					TimeSpan timeSpan = dateTo - dateFrom;
					// The loop covers dateFrom through dateTo inclusive, using whole days of the
					// difference only. For example, Monday 08:00 to Wednesday 08:00 gives Days =
					// 2, so three iterations.
					for (int i = 0; i <= timeSpan.Days; i++)
					{
						DateTime day = dateFrom.AddDays(dayOffset);
						dayOffset++;
						bool isHoliday = IsHoliday(day);
						// A holiday is skipped unless the request sets Not_holiday.
						if (isHoliday && !notHoliday)
						{
							continue;
						}
						if (!string.Equals(list_Working_Day, string.Empty))
						{
							DayOfWeek dayOfWeek = day.DayOfWeek;
							// A day whose weekday name is not in the reason's list is skipped. The
							// exception is a holiday that Not_holiday lets through.
							if (!Functions.InList(dayOfWeek.ToString().Trim(), list_Working_Day) && (!isHoliday || !notHoliday))
							{
								continue;
							}
						}
						// Half-day rows are produced only for days where no shift schedule entry
						// is found.
						if (string.IsNullOrEmpty(GetShiftInfo(day, employeeId)))
						{
							// On the first day, the first half is counted only when
							// Was_Shift_Create_Auto is "true". Otherwise the leave starts at the
							// second half.
							if (i != 0 || string.Equals(wasShiftCreateAuto, "true"))
							{
								// Rows are written only for approved requests, but halfDayCount
								// still grows, so the day total is kept for every status.
								if (string.Equals(rowLeaveAbout["Status"].ToString(), Job_Tran_Status.APPROVED))
								{
									DataRow rowFirstHalf = tblLeave.NewRow();
									rowFirstHalf["Id"] = Guid.NewGuid();
									rowFirstHalf["Hr_Employee_Leave_AboutId"] = leaveAboutId;
									rowFirstHalf["Hr_EmployeeId"] = employeeId;
									rowFirstHalf["Date"] = day;
									rowFirstHalf["Hr_Leave_ReasonId"] = leaveReasonId;
									rowFirstHalf["Hr_LOT_StatusId"] = Hr_LOT_Status.LOT1;
									rowFirstHalf["Hr_DateTypesId"] = "02";
									rowFirstHalf["Hr_ShiftsInfoId"] = shiftsInfoId;
									rowFirstHalf["Status"] = Hr_Employee_Leave_Status.OK;
									rowFirstHalf["Hr_Leave_TypeId"] = "01";
									rowFirstHalf["Hr_SUBSTITUTEID"] = "";
									rowFirstHalf["UserName"] = base.GARRERIAMain.UserInfo.UserID;
									rowFirstHalf["Local_network"] = base.GARRERIAMain.UserInfo.Local_network;
									rowFirstHalf.EndEdit();
									tblLeave.Rows.Add(rowFirstHalf);
								}
								halfDayCount++;
							}
							// On the last day, the second half is dropped unless Status_Job is
							// "true".
							if (i == timeSpan.Days && !string.Equals(statusJob, "true"))
							{
								continue;
							}
							if (string.Equals(rowLeaveAbout["Status"].ToString(), Job_Tran_Status.APPROVED))
							{
								DataRow rowSecondHalf = tblLeave.NewRow();
								rowSecondHalf["Id"] = Guid.NewGuid();
								rowSecondHalf["Hr_Employee_Leave_AboutId"] = leaveAboutId;
								rowSecondHalf["Hr_EmployeeId"] = employeeId;
								rowSecondHalf["Date"] = day;
								rowSecondHalf["Hr_Leave_ReasonId"] = leaveReasonId;
								rowSecondHalf["Hr_LOT_StatusId"] = Hr_LOT_Status.LOT2;
								rowSecondHalf["Hr_DateTypesId"] = "02";
								rowSecondHalf["Hr_ShiftsInfoId"] = shiftsInfoId;
								rowSecondHalf["Status"] = Hr_Employee_Leave_Status.OK;
								rowSecondHalf["Hr_Leave_TypeId"] = "01";
								rowSecondHalf["Hr_SUBSTITUTEID"] = "";
								rowSecondHalf["UserName"] = base.GARRERIAMain.UserInfo.UserID;
								rowSecondHalf["Local_network"] = base.GARRERIAMain.UserInfo.Local_network;
								rowSecondHalf.EndEdit();
								tblLeave.Rows.Add(rowSecondHalf);
							}
							halfDayCount++;
						}
					}
					// Example: a three-day span with no holidays or shifts and both flags false
					// counts 1 + 2 + 1 = 4 halves, giving 2 days.
					leaveDays = Convert.ToDecimal(halfDayCount) / 2m;
					// The recomputed total overwrites So_Phut_Xin_Nghi only when it differs, which
					// avoids touching an unchanged value.
					if (Convert.ToDecimal(rowLeaveAbout["So_Phut_Xin_Nghi"]) != leaveDays)
					{
						rowLeaveAbout["So_Phut_Xin_Nghi"] = leaveDays;
						rowLeaveAbout.EndEdit();
					}
					DataRow rowAbout = tblLeaveAbout.NewRow();
					// This check runs after the possible edit above. An Added row stays Added, so
					// it takes the else branch.
					if (rowLeaveAbout.RowState == DataRowState.Modified)
					{
						// The empty row is added and accepted first, so that later assignments
						// leave it in the Modified state rather than Added.
						tblLeaveAbout.Rows.Add(rowAbout);
						tblLeaveAbout.AcceptChanges();
						if (rowLeaveAbout["Hr_EmployeeId"] != rowLeaveAbout["Hr_EmployeeId", DataRowVersion.Original])
						{
							rowAbout["Hr_EmployeeId"] = rowLeaveAbout["Hr_EmployeeId", DataRowVersion.Original];
							rowAbout.EndEdit();
							tblLeaveAbout.AcceptChanges();
						}
						if (rowLeaveAbout["Description"] != rowLeaveAbout["Description", DataRowVersion.Original])
						{
							rowAbout["Description"] = rowLeaveAbout["Description", DataRowVersion.Original];
							rowAbout.EndEdit();
							tblLeaveAbout.AcceptChanges();
						}
						// Every column is finally copied from the current version, overwriting the
						// values set just above.
						foreach (DataColumn column in tblLeaveAbout.Columns)
						{
							rowAbout[column.ColumnName] = rowLeaveAbout[column.ColumnName];
						}
						rowAbout.EndEdit();
					}
					else
					{
						foreach (DataColumn column in tblLeaveAbout.Columns)
						{
							rowAbout[column.ColumnName] = rowLeaveAbout[column.ColumnName];
						}
						rowAbout.EndEdit();
						// A new request yields a single row in the Added state.
						tblLeaveAbout.Rows.Add(rowAbout);
					}
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		public string UpdateOneEmployee(DataRow rowUpdate, DataTable tblLeaveAbout, DataTable tblLeave, int indexRow, DateTime time_now)
		{
			try
			{
				string msg = string.Empty;
				InitOneRow(rowUpdate, ref tblLeaveAbout, ref tblLeave);
				// UpdateIdOneRow runs only when InitOneRow left exactly one summary row.
				if (tblLeaveAbout.Rows.Count == 1)
				{
					UpdateIdOneRow(tblLeaveAbout.Rows[0], indexRow, time_now);
				}
				bool updated = Usp_UpdateLeaveOneEmployee(base.GARRERIAMain, tblLeaveAbout, tblLeave, string.Empty, ref msg);
				// Any message from the procedure, including a caught exception text, is raised as
				// a GARRERIAException tied to Hr_Leave_ReasonId.
				if (!string.Equals(msg, string.Empty))
				{
					throw new GARRERIAException(null, "HRMBusiness.HR.Hr_Employee_Leave_About", base.TableName, "Hr_Leave_ReasonId", indexRow, msg);
				}
				return msg;
			}
			catch (GARRERIAException ex)
			{
				throw ex;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		public static bool Usp_UpdateLeaveOneEmployee(GARRERIAMain garreriaMain, DataTable tblLeaveAbout, DataTable tblLeave, string ListPrKeyDelete, ref string msg)
		{
			try
			{
				// Encryption is switched on just for this call; the finally block switches it off
				// even when execution fails.
				garreriaMain.SetConnectionEncryption(true);
				string sqlCommand = "Usp_UpdateLeaveOneEmployee";
				DbCommand dbCommand = garreriaMain.DbMain.GetSqlStringCommand(sqlCommand);
				dbCommand.CommandType = CommandType.StoredProcedure;
				// Both tables go to the procedure as structured table-valued parameters, so their
				// columns must match the procedure's table types.
				int leaveAboutParamIndex = dbCommand.Parameters.Add(new SqlParameter("@Leave_About", tblLeaveAbout)
				{
					SqlDbType = SqlDbType.Structured
				});
				int leaveParamIndex = dbCommand.Parameters.Add(new SqlParameter("@Leave", tblLeave)
				{
					SqlDbType = SqlDbType.Structured
				});
				garreriaMain.DbMain.AddInParameter(dbCommand, "ListPrKeyDelete", DbType.String, ListPrKeyDelete);
				// The procedure reports problems through this output string of up to 500
				// characters; an empty value means success.
				garreriaMain.DbMain.AddOutParameter(dbCommand, "msg", DbType.String, 500);
				garreriaMain.DbMain.ExecuteNonQuery(dbCommand);
				msg = dbCommand.Parameters["@msg"].Value.ToString();
				return (msg != string.Empty) ? false : true;
			}
			catch (Exception ex)
			{
				// Exceptions are not rethrown. Their text is appended to msg and false is
				// returned, so callers must inspect msg.
				msg = msg + ex.Message;
				return false;
			}
			finally
			{
				garreriaMain.SetConnectionEncryption(false);
			}
		}

		public bool IsHoliday(DateTime date_holiday)
		{
			// The holiday table is loaded once per DataSet, filtered by the year of
			// DayStartOfCurrentYear, and reused on later calls.
			if (base.DataSet.Tables.IndexOf("Dm_Dv_Holiday") < 0)
			{
				string sqlCommand = string.Concat("Dm_Dv_Holiday_Refresh", base.GARRERIAMain.QueryBuilder("Dm_Dv_Holiday.SelectDynamic"));
				DbCommand sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
				base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "Dm_Dv_Holiday.SelectDynamic", DbType.String, base.GARRERIAMain.DayStartOfCurrentYear.Year);
				base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, base.DataSet, "Dm_Dv_Holiday");
			}
			foreach (DataRow row in base.DataSet.Tables["Dm_Dv_Holiday"].Rows)
			{
				// Only the date part of the argument is compared, inclusively against each row's
				// Day_From and Day_To.
				if (date_holiday.Date.CompareTo(Convert.ToDateTime(row["Day_From"])) >= 0 && date_holiday.Date.CompareTo(Convert.ToDateTime(row["Day_To"])) <= 0)
				{
					return true;
				}
			}
			return false;
		}

		public string GetShiftInfo(DateTime date, string employee_id)
		{
			try
			{
				// The column is chosen by day of month. For example, 15 March 2024 reads Day15 of
				// the row with Month 3 and Year 2024.
				string sqlCommand = string.Format("SELECT Hr_ShiftsInfoID                    FROM Hr_Shifts_Schedule                     WHERE Hr_Shifts_Schedule.Hr_EmployeeId = @Hr_EmployeeId AND Month = @Month AND Year = @Year AND Day{0} IS NOT NULL", date.Day);
				DbCommand sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
				base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "Hr_EmployeeId", DbType.String, employee_id);
				base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "Month", DbType.Int32, date.Month);
				base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "Year", DbType.Int32, date.Year);
				object shiftsInfoId = base.GARRERIAMain.DbMain.ExecuteScalar(sqlStringCommand);
				// The first matching value is returned. No row, or any error, yields an empty
				// string, which InitOneRow treats as having no shift.
				return (shiftsInfoId != null) ? shiftsInfoId.ToString() : string.Empty;
			}
			catch
			{
				return string.Empty;
			}
		}


		public bool Send_Mail_Leave(DataRow row)
		{
			try
			{
				string mail_encode = string.Empty;
				string body = string.Empty;
				string content = string.Empty;
				// The template is filled from the leave request's Id. It supplies both the title
				// and the body content bound below.
				TempHtml.TemplateHtm templateHtm = new TempHtml.Rpt_Email_Employee_Leave(base.GARRERIAMain, row[Hr_Employee_Leave_AboutBO.Columns.Id].ToString());
				templateHtm.GetHtml(string.Empty, "Rpt_Email_Employee_Leave");
				body = templateHtm.bindTitle(templateHtm.mDataSet, templateHtm.mtitle);
				content = templateHtm.bindSource(templateHtm.mDataSet, templateHtm.mContent);
				// The encoded recipient list from Get_MailEmployee is the base "to" list. The
				// employee's own address is then appended with a ';' separator.
				mail_encode = Get_MailEmployee(row[Hr_Employee_Leave_AboutBO.Columns.Hr_EmployeeId].ToString());
				Sys_SendMail sys_SendMail = new Sys_SendMail(base.GARRERIAMain, mail_encode, body, content);
				sys_SendMail.list_to += ";" + row[Hr_EmployeeBO.Columns.EMAIL_ADDRESS].ToString().Trim();
				// The department mail group goes to CC and the section mail group goes to BCC,
				// both read from the same row.
				sys_SendMail.list_cc = row[Hr_DepartmentBO.Columns.List_Mail_Group].ToString().Trim(); 
				sys_SendMail.list_bcc = row[Hr_SectionBO.Columns.List_Mail_Group].ToString().Trim(); 
				return sys_SendMail.Send_Mail(isCheckSend: true);
			}
			catch (Exception ex)
			{
				// Failures are logged and reported as false instead of propagating.
				ExceptionManager.SaveLogError("Send_Mail_Leave", ex);
				return false;
			}
		}
    }
}
