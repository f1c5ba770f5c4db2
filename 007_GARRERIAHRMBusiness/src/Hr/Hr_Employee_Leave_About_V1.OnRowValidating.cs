/*
 * Validates one leave row before it is saved, throwing a GARRERIAException that names the failing
 * field and row index on the first failed rule. Deleted rows are skipped. Every other row is
 * checked for required fields and date order. New or changed rows then get the database checks:
 * overlapping requests, advance-notice hours, annual and accumulated leave limits. Organization,
 * position and creation fields are filled in last. The caller passes one shared "now" value, used
 * both for the notice check and as the creation timestamp.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using GARRERIA.Base;
using System.Data.Common;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;
using GARRERIA.Base.Classes;
using System.Linq;
using System.Data.SqlTypes;
using GARRERIA.Global;
using System.Net.Configuration;
using FieldInfo = GARRERIA.HRMBusiness.HR.LeaveAboutV1Names.FieldInfo;

namespace GARRERIA.HRMBusiness.HR {
	public partial class Hr_Employee_Leave_About_V1 : ObjectBase {

		/// <summary>
		/// Runs the checks in a fixed order and stops at the first exception. Any write-back to the
		/// row happens only after every check has passed.
		/// </summary>
		private void OnRowValidating(DataRow dr, int pv_RowIndex, DateTime pv_Date_Time_Now) {
			//BEGIN  10/10/2018 Thêm đoạn code check dữ liệu cho thông tin nghỉ phép						

			if (dr.RowState == DataRowState.Deleted) return;
			
			//Check nhập liệu cho trường Mã nhân viên
			if (Convert.ToString(dr[FieldInfo.Fieldname.EMPLOYEE_ID]).Trim() == string.Empty) {
				// Built-in message keys such as InputData go with TableName. The employee-id
				// checks below instead pass literal text with TableNameOrig.
				throw new GARRERIAException(
							null,
							GARRERIAMessage.GARRERIAMessageList.InputData,
							TableName,
							FieldInfo.Fieldname.EMPLOYEE_ID,
							pv_RowIndex);
			}

			//Nếu add mới hoặc update thì kiểm tra employee id có tồn tại trong dữ liệu employee chưa
			if (dr.RowState == DataRowState.Added) {
				// On new rows the employee must pass ChekInvalidEmployeeId. The handover employee
				// is checked only when present. An empty handover id is allowed, though a
				// whitespace-only one is still checked.
				if (ChekInvalidEmployeeId(dr[FieldInfo.Fieldname.EMPLOYEE_ID].ToString()) == false)
					throw new GARRERIAException(
						null,
						"",
						TableNameOrig,
						FieldInfo.Fieldname.EMPLOYEE_ID, pv_RowIndex,
						"Employee ID không hợp lệ");
				if (Convert.ToString(dr[FieldInfo.Fieldname.HANDOVER_EMPLOYEE_ID]) != string.Empty)
					if (ChekInvalidEmployeeId(dr[FieldInfo.Fieldname.HANDOVER_EMPLOYEE_ID].ToString()) == false)
						throw new GARRERIAException(
							null,
							"",
							TableNameOrig,
							FieldInfo.Fieldname.HANDOVER_EMPLOYEE_ID, pv_RowIndex,
							"Employee ID không hợp lệ");
			}

			// On edits an employee id is rechecked only when the original value was non-empty and
			// the value changed. The Original version is read only inside the Modified test,
			// because Added rows have no Original version to read.
			if (dr.RowState == DataRowState.Modified) {
				if (Convert.ToString(dr[FieldInfo.Fieldname.EMPLOYEE_ID, DataRowVersion.Original]) != string.Empty)
					if ((Convert.ToString(dr[FieldInfo.Fieldname.EMPLOYEE_ID]) != Convert.ToString(dr[FieldInfo.Fieldname.EMPLOYEE_ID, DataRowVersion.Original])))
						if (ChekInvalidEmployeeId(dr[FieldInfo.Fieldname.EMPLOYEE_ID].ToString()) == false)
							throw new GARRERIAException(
								null,
								"",
								TableNameOrig,
								FieldInfo.Fieldname.EMPLOYEE_ID,
								pv_RowIndex,
								"Employee ID không hợp lệ");
			};

			if (dr.RowState == DataRowState.Modified) {
				// A handover id that was empty and is now filled is not checked. Clearing a
				// handover id is also allowed.
				if (Convert.ToString(dr[FieldInfo.Fieldname.HANDOVER_EMPLOYEE_ID, DataRowVersion.Original]) != string.Empty)
					if ((Convert.ToString(dr[FieldInfo.Fieldname.HANDOVER_EMPLOYEE_ID]) != Convert.ToString(dr[FieldInfo.Fieldname.HANDOVER_EMPLOYEE_ID, DataRowVersion.Original])))
						if (Convert.ToString(dr[FieldInfo.Fieldname.HANDOVER_EMPLOYEE_ID]) != string.Empty)
							if (ChekInvalidEmployeeId(dr[FieldInfo.Fieldname.HANDOVER_EMPLOYEE_ID].ToString()) == false)
								throw new GARRERIAException(
									null,
									"",
									TableNameOrig,
									FieldInfo.Fieldname.HANDOVER_EMPLOYEE_ID,
									pv_RowIndex,
									"Employee ID không hợp lệ");
			};

			//Check nhập liệu cho Leave/Sabbatical
			if (Convert.ToString(dr[FieldInfo.Fieldname.LEAVE_REASON_ID]).Trim() == string.Empty) {
				throw new GARRERIAException(
							null,
							GARRERIAMessage.GARRERIAMessageList.ChoiceData,
							TableName,
							FieldInfo.Fieldname.LEAVE_REASON_ID,
							pv_RowIndex);
			}

			//Begin 08/08/2012
			if (Convert.ToDateTime(dr[FieldInfo.Fieldname.BEGIN_DATE]).CompareTo(Convert.ToDateTime(dr[FieldInfo.Fieldname.END_MONTH])) > 0) {
				// Equal begin and end dates pass. Only a BEGIN_DATE strictly later than END_MONTH
				// is rejected.
				throw new GARRERIAException(
							null,
							GARRERIAMessage.GARRERIAMessageList.BeginDateGreaterThanEndDate,
							TableName,
							FieldInfo.Fieldname.BEGIN_DATE,
							pv_RowIndex);
			}
			//End 08/08/2012

			//Check nhập liệu cho trạng thái
			if (Convert.ToString(dr[FieldInfo.Fieldname.TRAN_STATUS]).Trim() == string.Empty) {
				throw new GARRERIAException(
							null,
							GARRERIAMessage.GARRERIAMessageList.ChoiceStatus,
							TableName,
							FieldInfo.Fieldname.TRAN_STATUS,
							pv_RowIndex);
			}
			// These are assigned inside the Added/Modified branch. ln_leave_day is later reused to
			// hold the accumulated balance on the sabbatical path.
			decimal ln_total;
			decimal ln_leave_day;
			decimal ln_balance_new;

			if ((dr.RowState == DataRowState.Modified || dr.RowState == DataRowState.Added)) {
				// Rows.Find needs a primary key on the lookup table. The key is reset to
				// LEAVE_REASON_ID whenever the table does not already have a single key column.
				if (DataSet.Tables[Hr_Employee_Leave_About_Info.TABLE_NAME].PrimaryKey.Length != 1) {
					DataSet.Tables[Hr_Employee_Leave_About_Info.TABLE_NAME].PrimaryKey = new DataColumn[] {
								DataSet.Tables[Hr_Employee_Leave_About_Info.TABLE_NAME].Columns[FieldInfo.Fieldname.LEAVE_REASON_ID]};
				};
				// Looks up by this row's LEAVE_REASON_ID. A miss leaves drEmp null, and then the
				// TOTAL and ANNUAL_LEAVE limits read below default to zero.
				DataRow drEmp = DataSet.Tables[Hr_Employee_Leave_About_Info.TABLE_NAME].Rows.Find(dr[FieldInfo.Fieldname.LEAVE_REASON_ID].ToString().Trim());
				// ldtFrom starts at BEGIN_DATE and is shifted in the CHECK branch. Later
				// calendar-year and organization lookups use the shifted value.
				DateTime ldtFrom = Convert.ToDateTime(dr[FieldInfo.Fieldname.BEGIN_DATE]);

				// This extra overlap test runs only for web approval, the matching customer, and
				// rows not being cancelled. It compares against other requests saved by the same
				// modify user.
				if (IsApprovalWeb) {
					if (GARRERIAMain.Customer.ToString() == GARRERIA.SHAREInfo.Customer.GARRERIA) {
						if (Convert.ToString(dr[FieldInfo.Fieldname.TRAN_STATUS]) != GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.CANCEL) {
							// Matches rows whose begin_date falls, by whole days, between this
							// row's begin and end dates inclusive. Rows flagged continue_calculate
							// and cancelled rows are ignored.
							string sql = @"
											select * 
											from hr_employee_leave_about
											where modify_user = @modify_user
													and employee_id = @employee_id
													and (continue_calculate is null or continue_calculate = '')
													and (tran_status is null or tran_status <> @tran_status)
													and (datediff(day, @from_date, begin_date)>=0 and datediff(day, @to_date, begin_date)<=0)";
							DbCommand cmm = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
							GARRERIAMain.DbMain.AddInParameter(cmm, FieldInfo.Fieldname.MODIFY_USER, DbType.String, dr[FieldInfo.Fieldname.MODIFY_USER].ToString());
							GARRERIAMain.DbMain.AddInParameter(cmm, FieldInfo.Fieldname.EMPLOYEE_ID, DbType.String, dr[FieldInfo.Fieldname.EMPLOYEE_ID].ToString());
							GARRERIAMain.DbMain.AddInParameter(cmm, FieldInfo.Fieldname.TRAN_STATUS, DbType.String, GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.CANCEL);
							GARRERIAMain.DbMain.AddInParameter(cmm, FieldInfo.Fieldname.FROM_DATE, DbType.DateTime, Convert.ToDateTime(dr[FieldInfo.Fieldname.BEGIN_DATE]));
							GARRERIAMain.DbMain.AddInParameter(cmm, FieldInfo.Fieldname.TO_DATE, DbType.DateTime, Convert.ToDateTime(dr[FieldInfo.Fieldname.END_MONTH]));
							DataTable dt_check = GARRERIAMain.DbMain.LoadDataTable(cmm);
							// The first matching row's reason, dates and modify user are folded
							// into the message, so the user can see which request collides.
							if (dt_check != null) {
								if (dt_check.Rows.Count > 0) {
									string msg = "- Đơn nghỉ phép bị trùng với đơn đã có: {0}";

									throw new GARRERIAException(
										null,
										msg,
										TableName,
										FieldInfo.Fieldname.BEGIN_DATE,
										pv_RowIndex,
										string.Concat(new string[] {
											"- ",
											dr[FieldInfo.Fieldname.EMPLOYEE_ID].ToString(),
											" - ",
											Convert.ToDateTime(dr[FieldInfo.Fieldname.BEGIN_DATE]).ToString("dd/MM/yyyy"),
											" - ",
											Convert.ToDateTime(dr[FieldInfo.Fieldname.END_MONTH]).ToString("dd/MM/yyyy"),
											" <> ",
											dt_check.Rows[0][FieldInfo.Fieldname.LEAVE_REASON_ID].ToString(),
											" - ",
											Convert.ToDateTime(dt_check.Rows[0][FieldInfo.Fieldname.BEGIN_DATE]).ToString("dd/MM/yyyy"),
											" - ",
											Convert.ToDateTime(dt_check.Rows[0][FieldInfo.Fieldname.END_MONTH]).ToString("dd/MM/yyyy"),
											" - ",
											dt_check.Rows[0][FieldInfo.Fieldname.MODIFY_USER].ToString()})
										);
								}
							}
						}
					}
				}


				// The notice check applies only to rows in CHECK status.
				if (Convert.ToString(dr[FieldInfo.Fieldname.TRAN_STATUS]) == GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.CHECK) {
					decimal ln_total_old = new decimal();
					if (drEmp != null)
						ln_total_old = Convert.ToDecimal(drEmp[FieldInfo.Fieldname.TOTAL]);
					// The begin time is pushed forward by 6 hours when ON_6_MONTH is set, and by
					// 12 otherwise, before measuring the time left from now.
					if (Convert.ToBoolean(dr[FieldInfo.Fieldname.ON_6_MONTH])) {
						ldtFrom = ldtFrom.AddHours(6);
					}
					else {
						ldtFrom = ldtFrom.AddHours(12);
					};
					TimeSpan ts = ldtFrom.Subtract(pv_Date_Time_Now);
					// Hours left are scaled by 9/24 and truncated. Example: begin at midnight with
					// now 48 hours before it gives 48+12=60 hours, 60*9/24=22.5, truncated to 22.
					// That figure must not fall below the integer taken from
					// BusinessMathUtility.Minus applied to TOTAL and 4.
					if ((int)(ts.TotalHours * 9 / 24) < Conversion.ToInt32(BusinessMathUtility.Minus(ln_total_old, 4))) {
						// The shortfall is negative. If the required figure were 30 and only 22
						// were available, the message carries -8.
						decimal ln_balance = (int)(ts.TotalHours * 9 / 24) - Conversion.ToInt32(BusinessMathUtility.Minus(ln_total_old, 4));
						ln_balance = BusinessMathUtility.Round(ln_balance, 1);
						throw new GARRERIAException(
										null,
										GARRERIAMessage.GARRERIAMessageList.LeaveBalance,
										TableName,
										FieldInfo.Fieldname.BEGIN_DATE,
										pv_RowIndex,
										ln_balance.ToString());
					}
				}

				// LEAVE_DAY is compared against ANNUAL_LEAVE from the lookup row.
				ln_leave_day = Convert.ToDecimal(dr[FieldInfo.Fieldname.LEAVE_DAY]);
				ln_total = new decimal();
				if (drEmp != null)
					ln_total = Convert.ToDecimal(drEmp[FieldInfo.Fieldname.ANNUAL_LEAVE]);

				// A cap of zero, including a missing lookup row, means no limit. Example: 3.5 days
				// against a cap of 2 reports "3.5 > 2.0".
				if (BusinessMathUtility.IsGreater(ln_total, decimal.Zero))
					if (BusinessMathUtility.IsGreater(ln_leave_day, ln_total))
						throw new GARRERIAException(
						null,
							GARRERIAMessage.GARRERIAMessageList.EmployeeLeaveSalaryOverDay,
							TableName,
							FieldInfo.Fieldname.BEGIN_DATE,
							pv_RowIndex,
							string.Concat(ln_leave_day.ToString("#,##0.0#"), " > ", ln_total.ToString("#,##0.0#")));
				string slq = "";
				// The overlap and sabbatical checks below run only for CHECK or APPROVED rows.
				if (Convert.ToString(dr[FieldInfo.Fieldname.TRAN_STATUS]) == GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.CHECK || Convert.ToString(dr[FieldInfo.Fieldname.TRAN_STATUS]) == GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.APPROVED) {
					// Any leave row for the same employee that lies inside the range, or ends
					// inside it, is collected into a temp table. Only those ending on or after
					// this row's begin date are returned, latest end first. If nothing is
					// collected, no result set is produced.
					slq = @"
							if not object_id('tempdb..#Hr_Employee_Leave_About') is null drop table #Hr_Employee_Leave_About
							select	*
							Into	#Hr_Employee_Leave_About
							from	hr_employee_leave_about
							where	employee_id = @employee_id
									and (datediff(day, @from_date,begin_date)>=0 and datediff(day, @to_date,end_date)<=0 
											or datediff(day, @from_date,end_date)>=0 and datediff(day, @to_date,end_date)<=0)
									and (continue_calculate is null or continue_calculate = '')
							if (select count(*) from #Hr_Employee_Leave_About)>0
							begin
									select  * 
									from	#Hr_Employee_Leave_About
									where	datediff(day,@from_date, end_date)>=0
									order by end_date desc
							end
						 ";

					DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(slq);
					GARRERIAMain.DbMain.AddInParameter(dbCommand, FieldInfo.Fieldname.EMPLOYEE_ID, DbType.String, dr[FieldInfo.Fieldname.EMPLOYEE_ID].ToString());
					GARRERIAMain.DbMain.AddInParameter(dbCommand, FieldInfo.Fieldname.TRAN_MODIFY_USER, DbType.String, dr[FieldInfo.Fieldname.MODIFY_USER].ToString());
					GARRERIAMain.DbMain.AddInParameter(dbCommand, FieldInfo.Fieldname.FROM_DATE, DbType.DateTime, Convert.ToDateTime(dr[FieldInfo.Fieldname.BEGIN_DATE]));
					GARRERIAMain.DbMain.AddInParameter(dbCommand, FieldInfo.Fieldname.TO_DATE, DbType.DateTime, Convert.ToDateTime(dr[FieldInfo.Fieldname.END_MONTH]));
					GARRERIAMain.DbMain.AddInParameter(dbCommand, FieldInfo.Fieldname.ON_6_MONTH, DbType.Int16, Convert.ToInt16(dr[FieldInfo.Fieldname.ON_6_MONTH]));
					GARRERIAMain.DbMain.AddInParameter(dbCommand, FieldInfo.Fieldname.ON_6_MONTH_AFTERNOON, DbType.Int16, Convert.ToInt16(dr[FieldInfo.Fieldname.ON_6_MONTH_AFTERNOON]));
					// Either a null table or an empty one counts as no overlap. Otherwise the
					// first row, which has the latest end date, is described in the message.
					DataTable dt = GARRERIAMain.DbMain.LoadDataTable(dbCommand);
					if (dt != null) {
						if (dt.Rows.Count > 0) {
							string msg = "- Đơn nghỉ phép bị trùng với đơn đã có: {0}";

							throw new GARRERIAException(
								null,
								msg,
								TableName,
								FieldInfo.Fieldname.BEGIN_DATE,
								pv_RowIndex,
								string.Concat(new string[] {
									"- ",
									dr[FieldInfo.Fieldname.EMPLOYEE_ID].ToString(),
									" - ",
									Convert.ToDateTime(dr[FieldInfo.Fieldname.BEGIN_DATE]).ToString("dd/MM/yyyy"),
									" - ",
									Convert.ToDateTime(dr[FieldInfo.Fieldname.END_MONTH]).ToString("dd/MM/yyyy"),
									" <> ",
									dt.Rows[0][FieldInfo.Fieldname.LEAVE_REASON_ID].ToString(),
									" - ",
									dt.Rows[0][FieldInfo.Fieldname.LEAVE_REASON_NAME].ToString(),
									" - ",
									Convert.ToDateTime(dt.Rows[0][FieldInfo.Fieldname.MODIFY_DATE]).ToString("dd/MM/yyyy"),
									" - ",
									dt.Rows[0][FieldInfo.Fieldname.TRAN_MODIFY_USER].ToString()}));
						}
					}

					// For reasons listed in Sabbatical_Reason_Id, the request must fit within the
					// remaining entitlement. ln_leave_day now holds the accumulated days from the
					// lookup row, not the requested days.
					if (Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(Convert.ToString(dr[FieldInfo.Fieldname.LEAVE_REASON_ID]), Sabbatical_Reason_Id)) {
						ln_leave_day = new decimal();
						if (drEmp != null) {
							ln_leave_day = Convert.ToDecimal(drEmp[FieldInfo.Fieldname.REMAIN_DAY_ACCUMULATED]);
						}
						ln_balance_new = new decimal();
						// Today is the fallback window, used when no entitlement row is found.
						DateTime from_date = DateTime.Today;
						DateTime to_date = DateTime.Today;
						bool lb_found = false;
						// The USING_SABBATICAL system variable picks the source. When set,
						// CalcSabbaticalService supplies the entitlement and its own window.
						// Otherwise Calc_Sabbatical supplies the entitlement, and the window is
						// the calendar year of ldtFrom.
						if (Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar(FieldInfo.Fieldname.USING_SABBATICAL))) {
							string ls_error = string.Empty;
							DataSet sabbaticalDataSet = new DataSet();
							// A failed call throws only when it reports an error text. A silent
							// failure falls through with no entitlement found.
							if (!Dm_Timesheet_Year_Sabbatical_New.CalcSabbaticalService(GARRERIAMain, Convert.ToDateTime(dr[FieldInfo.Fieldname.END_MONTH]), null, sabbaticalDataSet, ref ls_error, Convert.ToString(dr[FieldInfo.Fieldname.EMPLOYEE_ID]), 0, false, ""))
								if (ls_error != string.Empty)
									throw new GARRERIAException(new Exception(ls_error), string.Empty, TableName, FieldInfo.Fieldname.LEAVE_REASON_ID, pv_RowIndex);
							// Only the first result row is read. It gives last year's days and the
							// from/to window.
							if (sabbaticalDataSet != null) {
								if (sabbaticalDataSet.Tables[Dm_Timesheet_Year_Sabbatical_Info.TABLE_NAME] != null) {
									if (sabbaticalDataSet.Tables[Dm_Timesheet_Year_Sabbatical_Info.TABLE_NAME].Rows.Count > 0) {
										ln_balance_new = Convert.ToDecimal(sabbaticalDataSet.Tables[Dm_Timesheet_Year_Sabbatical_Info.TABLE_NAME].Rows[0][Dm_Timesheet_Year_Sabbatical_Info.Fieldname.DAYLEAVELASTYEAR]);
										from_date = Convert.ToDateTime(sabbaticalDataSet.Tables[Dm_Timesheet_Year_Sabbatical_Info.TABLE_NAME].Rows[0][Dm_Timesheet_Year_Sabbatical_Info.Fieldname.FROM_DATE]);
										to_date = Convert.ToDateTime(sabbaticalDataSet.Tables[Dm_Timesheet_Year_Sabbatical_Info.TABLE_NAME].Rows[0][Dm_Timesheet_Year_Sabbatical_Info.Fieldname.TO_DATE]);
										lb_found = true;
									}
								}
							}
						}
						else {
							DataTable sabbaticalDataTable = Dm_Timesheet_Year_Sabbatical.Calc_Sabbatical(Convert.ToDateTime(dr[FieldInfo.Fieldname.END_MONTH]), GARRERIAMain, ConfigVar.GARRERIAConfigArgs(ConfigVar.ConstConfigArgs.BONSABBATICALHR, dr[FieldInfo.Fieldname.EMPLOYEE_ID].ToString(), ConfigVar.ConstConfigScope.USER));
							if (sabbaticalDataTable != null) {
								if (sabbaticalDataTable.Rows.Count > 0) {
									ln_balance_new = Convert.ToDecimal(sabbaticalDataTable.Rows[0][Dm_Timesheet_Year_Sabbatical_Info.Fieldname.DAYLEAVELASTYEAR]);
									// For year Y, the window runs from 1 January of Y to the day
									// before 1 January of Y+1, which is 31 December of Y.
									from_date = new DateTime(ldtFrom.Year, 1, 1);
									DateTime end_date = new DateTime(ldtFrom.Year + 1, 1, 1, 0, 0, 0);
									to_date = end_date.AddDays(-1);
									lb_found = true;
								}
							}
						}
						// With no entitlement row, the accumulated days are also dropped, so the
						// balance can only come out at zero or below.
						if (!lb_found)
							ln_leave_day = new decimal();
						// Adds up the days already used within the window, counting ON_6_MONTH
						// rows as half their leave_day. Only sabbatical reasons in CHECK or
						// CHECKED status are counted, limited to rows whose modify_user equals
						// tran_modify_user, and rows by this row's modify user are left out.
						string sql_check = @"select sum(case when on_6_month=1 then (leave_day/2) else leave_day end)
										 from hr_employee_leave_about
										 where employee_id = @employee_id
											and from_date >= @from_date
											and From_date <= @To_Date
											and leave_reason_id in ({0})
											and tran_status in (@param_status,@param_status_1)
											and modify_user = tran_modify_user
											and modify_user <> @modify_user";
						// The {0} placeholder is filled with the reason list built by
						// PopulateString. The other values go through parameters.
						sql_check = string.Format(sql_check, GARRERIA.Base.Utilities.Functions.PopulateString(Sabbatical_Reason_Id));
						DbCommand cmm = GARRERIAMain.DbMain.GetSqlStringCommand(sql_check);
						GARRERIAMain.DbMain.AddInParameter(cmm, FieldInfo.Fieldname.EMPLOYEE_ID, DbType.String, dr[FieldInfo.Fieldname.EMPLOYEE_ID].ToString());
						GARRERIAMain.DbMain.AddInParameter(cmm, FieldInfo.Fieldname.FROM_DATE, DbType.DateTime, from_date);
						GARRERIAMain.DbMain.AddInParameter(cmm, FieldInfo.Fieldname.TO_DATE, DbType.DateTime, to_date);
						GARRERIAMain.DbMain.AddInParameter(cmm, FieldInfo.Fieldname.MODIFY_USER, DbType.String, dr[FieldInfo.Fieldname.MODIFY_USER].ToString());
						GARRERIAMain.DbMain.AddInParameter(cmm, "param_status", DbType.String, GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.CHECK);
						GARRERIAMain.DbMain.AddInParameter(cmm, "param_status_1", DbType.String, GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.CHECKED);
						object usedDays = GARRERIAMain.DbMain.ExecuteScalar(cmm);
						// SUM over no rows returns NULL, so a null or DBNull result counts as zero
						// days used.
						decimal abt = usedDays == null || usedDays == DBNull.Value ? decimal.Zero : Convert.ToDecimal(usedDays);
						// Balance is the entitlement plus the accumulated days, minus the days
						// used. With 12 entitled, 3 accumulated and 5 used, the balance is 10.
						ln_balance_new = BusinessMathUtility.Minus(BusinessMathUtility.Plus(ln_balance_new, ln_leave_day), abt);
						// With a balance of 10, a request for 11 days is rejected, and the message
						// carries the excess of 1.
						if (BusinessMathUtility.Isless(ln_balance_new, Convert.ToDecimal(dr[FieldInfo.Fieldname.LEAVE_DAY])))
							throw new GARRERIAException(null,
								GARRERIAMessage.GARRERIAMessageList.EmployeeOverLeaveSalary,
								TableName,
								FieldInfo.Fieldname.BEGIN_DATE,
								pv_RowIndex,
								(BusinessMathUtility.Minus(Convert.ToDecimal(dr[FieldInfo.Fieldname.LEAVE_DAY]), ln_balance_new)).ToString());
					}
				}

				// Organization and position are refreshed for new rows, for blank values, and when
				// the employee or begin date changed. The Added test comes first, so Original
				// versions are read only for Modified rows.
				if (dr.RowState == DataRowState.Added
					|| Convert.ToString(dr[FieldInfo.Fieldname.ORGANIZATION_ID]) == ""
					|| Convert.ToString(dr[FieldInfo.Fieldname.POSITION_ID]) == ""
					|| Convert.ToString(dr[FieldInfo.Fieldname.EMPLOYEE_ID, DataRowVersion.Original]) != Convert.ToString(dr[FieldInfo.Fieldname.EMPLOYEE_ID, DataRowVersion.Current])
					|| !object.Equals(dr[FieldInfo.Fieldname.BEGIN_DATE, DataRowVersion.Original], dr[FieldInfo.Fieldname.BEGIN_DATE, DataRowVersion.Current])) {
					string ls_organization_id = string.Empty;
					string ls_position_id = string.Empty;
					// The lookup uses ldtFrom, which includes the CHECK-status hour shift, and
					// overwrites both fields on the row.
					Hr_Employee_Position.GetOrganizationIdAndPosstionID(GARRERIAMain, dr[FieldInfo.Fieldname.EMPLOYEE_ID].ToString(), ldtFrom, out ls_organization_id, out ls_position_id);
					dr[FieldInfo.Fieldname.ORGANIZATION_ID] = ls_organization_id;
					dr[FieldInfo.Fieldname.POSITION_ID] = ls_position_id;
					dr.EndEdit();
				}

				// LOCAL_NETWORK and CREATE_DATE are stamped only on new rows. Edits keep their
				// creation values.
				if (dr.RowState == DataRowState.Added) {
					dr[FieldInfo.Fieldname.LOCAL_NETWORK] = GARRERIAMain.UserInfo.Local_network;
					dr[FieldInfo.Fieldname.CREATE_DATE] = pv_Date_Time_Now;
					dr.EndEdit();
				}
			}
		}

	}
}
