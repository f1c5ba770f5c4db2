/*
 * Validates leave request rows from the web form and records the problems found in each row as
 * JSON in that row's Leave_About_Delete column. CheckRules first builds a per-employee date cap,
 * calls CheckIsUploaded, keeps a copy of the relevant non-deleted rows in dtEmpsDetailCant and
 * calls GetLeaveAbout. It then walks every non-deleted row and checks required fields, the date
 * order, advance notice, sabbatical rules, overlap with other leave and the date cap. Messages are
 * grouped by column name, merged with any JSON already in the row, and written back at the end of
 * each iteration.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Web;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.Common;
using Newtonsoft.Json;

namespace GARRERIA.HRMBusiness.HR
{
	public partial class Hr_Employee_Leave_About_Web : ObjectBase
	{
		/// <summary>
		/// Each check appends a message under the key of the column it concerns, so one column can
		/// collect several messages. Rows that are not Added or Modified get only the field checks
		/// and the date-order check.
		/// </summary>
		public override void CheckRules()
		{
			const string ConstColumnNameLeaveAboutDelete = "Leave_About_Delete";
			// The map is keyed by employee code. Only Added rows read it, to reject a start date
			// later than that employee's cap.
			var dicDateMax = GetMaxDateLeaveMonthBeforeJobLastDay(DataTable);

			// check is uploaded
			CheckIsUploaded(DataTable, ConstColumnNameLeaveAboutDelete);

			// Cloning first gives dtEmpsDetailCant the table's columns even when no row passes the
			// filter below.
			dtEmpsDetailCant = DataTable.Clone();

			// กรองเฉพาะที่เป็นการลางานเท่านั้น
			DataRow[] ess = (DataRow[])DataTable.AsEnumerable().Where(p => p.RowState != DataRowState.Deleted && p["State"].ToString() != GARRERIA.HRMBusiness.HR.Dc_Hr_Leave_Type.LWP && !Functions.IsNullObj(p[ConstColumnNameLeaveAboutDelete])).ToArray();

			// CopyToDataTable throws when its source has no rows, so the copy is made only when at
			// least one row passed the filter.
			if (ess.Length > 0)
			{
				// This keeps only non-deleted rows whose State is not the LWP leave type and whose
				// Leave_About_Delete is not null.
				dtEmpsDetailCant = ess.CopyToDataTable();
			}

			// This runs before the loop, which later reads dtLeaveAbout for the overlap check.
			GetLeaveAbout();

			// วนลูปตรวจสอบแต่ละรายการ
			foreach (DataRow drty in DataTable.Rows)
			{
				// Deleted rows are skipped, so they keep whatever is in their Leave_About_Delete
				// column.
				if (drty.RowState != DataRowState.Deleted)
				{
					// A missing column or a DBNull value leaves the text empty. Otherwise the
					// existing JSON is loaded, so earlier messages are kept and new ones are added
					// after them.
					string rowValue = string.Empty;
					if (drty.Table.Columns.Contains(ConstColumnNameLeaveAboutDelete))
					{
						if (drty[ConstColumnNameLeaveAboutDelete] != DBNull.Value)
						{
							rowValue = drty[ConstColumnNameLeaveAboutDelete].ToString();
						}
					}

					// เป็น json property / value
					Dictionary<string, List<string>> dicRowColumn = JsonConvert.DeserializeObject<Dictionary<string, List<string>>>(rowValue);
					// When deserialization yields null, the checks start from an empty dictionary
					// so the TryAdd calls below always have a target.
					if (dicRowColumn == null)
					{
						dicRowColumn = new Dictionary<string, List<string>>();
					}

					// รหัสพนักงาน
					if (drty[Hr_Employee_Leave_About_Web.Fields.Emp_Code.ColumnName] == DBNull.Value || drty[Hr_Employee_Leave_About_Web.Fields.Emp_Code.ColumnName].ToString().Trim() == string.Empty)
					{
						// The TryAdd used here returns a list, and the message is appended to that
						// list.
						dicRowColumn.TryAdd(Hr_Employee_Leave_About_Web.Fields.Emp_Code.ColumnName, new List<string>()).Add("ระบุรหัสพนักงาน");
					}
					// ชื่อพนักงาน
					if (drty[Hr_Employee_Leave_About_Web.Fields.Emp_F_Name.ColumnName] == DBNull.Value || drty[Hr_Employee_Leave_About_Web.Fields.Emp_F_Name.ColumnName].ToString().Trim() == string.Empty)
					{
						dicRowColumn.TryAdd(Hr_Employee_Leave_About_Web.Fields.Emp_F_Name.ColumnName, new List<string>()).Add("ระบุชื่อพนักงาน");
					}
					// สกุลพนักงาน
					if (drty[Hr_Employee_Leave_About_Web.Fields.Emp_L_Name.ColumnName] == DBNull.Value || drty[Hr_Employee_Leave_About_Web.Fields.Emp_L_Name.ColumnName].ToString().Trim() == string.Empty)
					{
						dicRowColumn.TryAdd(Hr_Employee_Leave_About_Web.Fields.Emp_L_Name.ColumnName, new List<string>()).Add("ระบุสกุลพนักงาน");
					}
					// ชื่อเล่น
					if (drty[Hr_Employee_Leave_About_Web.Fields.Emp_Nickname.ColumnName] == DBNull.Value || drty[Hr_Employee_Leave_About_Web.Fields.Emp_Nickname.ColumnName].ToString().Trim() == string.Empty)
					{
						dicRowColumn.TryAdd(Hr_Employee_Leave_About_Web.Fields.Emp_Nickname.ColumnName, new List<string>()).Add("ระบุชื่อเล่นพนักงาน");
					}
					// ชื่อหน่วยงาน
					if (drty[Hr_Employee_Leave_About_Web.Fields.Org_Name.ColumnName] == DBNull.Value || drty[Hr_Employee_Leave_About_Web.Fields.Org_Name.ColumnName].ToString().Trim() == string.Empty)
					{
						dicRowColumn.TryAdd(Hr_Employee_Leave_About_Web.Fields.Org_Name.ColumnName, new List<string>()).Add("ระบุชื่อหน่วยงาน");
					}
					// ชื่อตำแหน่ง
					if (drty[Hr_Employee_Leave_About_Web.Fields.Pos_Name.ColumnName] == DBNull.Value || drty[Hr_Employee_Leave_About_Web.Fields.Pos_Name.ColumnName].ToString().Trim() == string.Empty)
					{
						dicRowColumn.TryAdd(Hr_Employee_Leave_About_Web.Fields.Pos_Name.ColumnName, new List<string>()).Add("ระบุชื่อตำแหน่ง");
					}
					// สถานะพนักงาน
					if (drty[Hr_Employee_Leave_About_Web.Fields.Emp_Lv_Id.ColumnName] == DBNull.Value || drty[Hr_Employee_Leave_About_Web.Fields.Emp_Lv_Id.ColumnName].ToString().Trim() == string.Empty)
					{
						dicRowColumn.TryAdd(Hr_Employee_Leave_About_Web.Fields.Emp_Lv_Id.ColumnName, new List<string>()).Add("ระบุสถานะพนักงาน");
					}
					// ประเภทการลา
					if (drty[Hr_Employee_Leave_About_Web.Fields.Emp_State.ColumnName] == DBNull.Value || drty[Hr_Employee_Leave_About_Web.Fields.Emp_State.ColumnName].ToString().Trim() == string.Empty)
					{
						// An empty leave type is not reported for a Modified row whose Apv_Status
						// is empty. Added and Unchanged rows are always reported.
						if (drty.RowState != DataRowState.Modified || drty[Hr_Employee_Leave_About_Web.Fields.Apv_Status.ColumnName].ToString() != "")
						{
							dicRowColumn.TryAdd(Hr_Employee_Leave_About_Web.Fields.Emp_State.ColumnName, new List<string>()).Add("ระบุประเภทการลา");
						}
					}
					// เหตุผลลา
					if (drty[Hr_Employee_Leave_About_Web.Fields.Leave_Reason.ColumnName] == DBNull.Value || drty[Hr_Employee_Leave_About_Web.Fields.Leave_Reason.ColumnName].ToString().Trim() == string.Empty)
					{
						dicRowColumn.TryAdd(Hr_Employee_Leave_About_Web.Fields.Leave_Reason.ColumnName, new List<string>()).Add("ระบุเหตุผลลา");
					}
					// แนบเอกสาร
					if (drty[Hr_Employee_Leave_About_Web.Fields.Leave_Upload_FileName.ColumnName] == DBNull.Value || drty[Hr_Employee_Leave_About_Web.Fields.Leave_Upload_FileName.ColumnName].ToString().Trim() == string.Empty)
					{
						dicRowColumn.TryAdd(Hr_Employee_Leave_About_Web.Fields.Leave_Upload_FileName.ColumnName, new List<string>()).Add("ระบุการแนบไฟล์");
					}
					// วันที่เริ่มต้นต้องไม่เกินวันที่สิ้นสุด
					DateTime leaveDateFrom = Convert.ToDateTime(drty[Hr_Employee_Leave_About_Web.Fields.Leave_Date_S.ColumnName]);
					// Example: a start date of the 5th and an end date of the 3rd gives CompareTo
					// greater than 0, so the message is filed under Leave_Date_S.
					if (leaveDateFrom.CompareTo(Convert.ToDateTime(drty[Hr_Employee_Leave_About_Web.Fields.Leave_Date_E.ColumnName])) > 0)
					{
						dicRowColumn.TryAdd(Hr_Employee_Leave_About_Web.Fields.Leave_Date_S.ColumnName, new List<string>()).Add("วันที่เริ่มต้นต้องไม่เกินวันที่สิ้นสุด");
					}
					// สถานะการอนุมัติ
					if (drty[Hr_Employee_Leave_About_Web.Fields.Apv_Status.ColumnName] == DBNull.Value || drty[Hr_Employee_Leave_About_Web.Fields.Apv_Status.ColumnName].ToString().Trim() == string.Empty)
					{
						dicRowColumn.TryAdd(Hr_Employee_Leave_About_Web.Fields.Apv_Status.ColumnName, new List<string>()).Add("ระบุสถานะการอนุมัติ");
					}

					// The advance-notice, sabbatical and overlap checks apply only to new or
					// edited rows.
					if (drty.RowState == DataRowState.Added || drty.RowState == DataRowState.Modified)
					{
						DateTime dateFrom = Convert.ToDateTime(drty[Hr_Employee_Leave_About_Web.Fields.Leave_Date_S.ColumnName]);

						// Advance notice is enforced only for rows still in CHECK or DRAFT status.
						if (drty[Fields.Apv_Status.ColumnName].ToString() == JobOfferManagement.Job_Tran_Status.CHECK
							|| drty[Fields.Apv_Status.ColumnName].ToString() == JobOfferManagement.Job_Tran_Status.DRAFT)
						{
							// The leave reason table is added to the DataSet once, and later rows
							// in the loop reuse it.
							if (DataSet.Tables[Dm_Hr_Leave_Reason.ClassName] == null)
							{
								DataSet.Tables.Add(GetDmLeaveReason());
							}

							// This is the notice required for the row's leave reason, looked up by
							// the trimmed reason text.
							decimal HourBefore = Dm_Hr_Leave_Reason.GetReason_Hour_Before(DataSet.Tables[Dm_Hr_Leave_Reason.ClassName],
									  drty[Fields.Leave_Reason.ColumnName].ToString().Trim());

							// Server time is used rather than the local clock, so every client is
							// measured against the same time.
							DateTime dtNowT = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain);
							DateTime dateLeaveFrom = dateFrom;

							// In mode 0 the notice is measured to the minute from a time of day.
							// In any other mode it is measured in whole calendar days.
							if (leave_json_time_mode == 0)
							{
								// IsAfter_Last_Date chooses which offset is added to the start
								// date: leave_json_time_from when it is false, leave_json_time_to
								// when it is true.
								if (Convert.ToBoolean(drty[Fields.IsAfter_Last_Date.ColumnName]) == false)
								{
									dateLeaveFrom = dateLeaveFrom.AddHours((double)Hr_Employee_Leave_About.leave_json_time_from);//เวลาเข้า
								}
								else
								{
									dateLeaveFrom = dateLeaveFrom.AddHours((double)Hr_Employee_Leave_About.leave_json_time_to);//เวลาออก
								}

								TimeSpan difference = dateLeaveFrom - dtNowT;

								// TotalHours times 60 gives minutes, despite the variable name,
								// and the cast truncates toward zero. Example: a start at 08:00
								// tomorrow, checked at 10:00 today, is 22 hours away, which is
								// 1320 minutes.
								int diffHour = (int)(difference.TotalHours * 60);

								// Continuing the example, if HourBefore is 24 the limit is 1440
								// minutes. Since 1320 is less than 1440, the row is flagged.
								if (diffHour < (int)(HourBefore * 60))
								{
									dicRowColumn.TryAdd(Hr_Employee_Leave_About_Web.Fields.Leave_Date_S.ColumnName, new List<string>()).Add("ส่งลาล่วงหน้าไม่ทันตามกำหนด");
								}
							}
							else
							{
								// Times of day are dropped and HourBefore is read as a number of
								// days. Example: a leave on the 12th checked on the 10th gives 2
								// days, which is flagged when HourBefore is 3.
								var LeaveDifDateTime = dateLeaveFrom.Date - dtNowT.Date;
								if ((decimal)LeaveDifDateTime.TotalDays < HourBefore)
								{
									dicRowColumn.TryAdd(Hr_Employee_Leave_About_Web.Fields.Leave_Date_S.ColumnName, new List<string>()).Add("ส่งลาล่วงหน้าไม่ทันตามกำหนด");
								}
							}
						}
						// Check Sabbatical.
						CheckSabbaticalNew(drty, dicRowColumn);

						// The overlap check covers five statuses: DRAFT, CHECK, CHECKED, ACCEPT
						// and APPROVED.
						if (drty[Hr_Employee_Leave_About_Web.Fields.Apv_Status.ColumnName].ToString() == GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.DRAFT
							|| drty[Hr_Employee_Leave_About_Web.Fields.Apv_Status.ColumnName].ToString() == GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.CHECK
							|| drty[Hr_Employee_Leave_About_Web.Fields.Apv_Status.ColumnName].ToString() == GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.CHECKED
							|| drty[Hr_Employee_Leave_About_Web.Fields.Apv_Status.ColumnName].ToString() == GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.ACCEPT
							|| drty[Hr_Employee_Leave_About_Web.Fields.Apv_Status.ColumnName].ToString() == GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.APPROVED)
						{
							// With no dtLeaveAbout rows there is nothing to overlap with, so the
							// row passes this check.
							if (dtLeaveAbout != null)
							{
								if (dtLeaveAbout.Rows.Count > 0)
								{
									// A Modified row still in DRAFT is compared only against
									// pending rows. Every other row is compared against rows that
									// are already stored, either Unchanged or Modified.
									bool isCurRow = false;
									if (drty.RowState == DataRowState.Modified)
									{
										if (drty[Hr_Employee_Leave_About_Web.Fields.Apv_Status.ColumnName].ToString() == GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.DRAFT)
										{
											isCurRow = true;
										}
									}

									// ตรวจสอบการลาซ้ำของพนักงานคนเดียวกัน
									DataRow[] WhereROW_STATE = null;
									if (isCurRow)
									{
										// Two date ranges overlap when each starts on or before
										// the other's end. Example: an existing leave from the 3rd
										// to the 5th and a new one from the 5th to the 6th match,
										// because 3 ≤ 6 and 5 ≥ 5.
										WhereROW_STATE = dtLeaveAbout.AsEnumerable().Where(p => (p.RowState != DataRowState.Unchanged
										  && p.RowState != DataRowState.Deleted)
										  && p[Fields.Emp_Code.ColumnName].ToString() == drty[Fields.Emp_Code.ColumnName].ToString()
										  && Functions.ParseDate(p[Fields.Leave_Date_S.ColumnName]) <= Functions.ParseDate(drty[Fields.Leave_Date_E.ColumnName])
										  && Functions.ParseDate(p[Fields.Leave_Date_E.ColumnName]) >= Functions.ParseDate(drty[Fields.Leave_Date_S.ColumnName])).ToArray();
									}
									else
									{
										// This is the same inclusive overlap test, limited to
										// Unchanged or Modified rows for the same employee.
										WhereROW_STATE = dtLeaveAbout.AsEnumerable().Where(p => (p.RowState == DataRowState.Unchanged
										  || p.RowState == DataRowState.Modified)
										  && p[Fields.Emp_Code.ColumnName].ToString() == drty[Fields.Emp_Code.ColumnName].ToString()
										  && Functions.ParseDate(p[Fields.Leave_Date_S.ColumnName]) <= Functions.ParseDate(drty[Fields.Leave_Date_E.ColumnName])
										  && Functions.ParseDate(p[Fields.Leave_Date_E.ColumnName]) >= Functions.ParseDate(drty[Fields.Leave_Date_S.ColumnName])).ToArray();
									}

									if (WhereROW_STATE != null)
									{
										if (WhereROW_STATE.Length > 0)
										{
											// A matching range is excused when the two leaves only
											// touch. That happens when this row ends on or before
											// the other row starts, the other row has
											// IsAfter_Last_Date and this row has
											// IsBefore_First_Date.
											foreach (DataRow rowEmp in WhereROW_STATE)
											{
												// ลาต่อเนื่องกันได้เมื่อช่วงเวลาไม่ทับกัน
												if (!(Functions.ParseDate(drty[Fields.Leave_Date_E.ColumnName]) <= Functions.ParseDate(rowEmp[Fields.Leave_Date_S.ColumnName]))
													|| !Convert.ToBoolean(rowEmp[Fields.IsAfter_Last_Date.ColumnName])
													|| !Convert.ToBoolean(drty[Fields.IsBefore_First_Date.ColumnName]))
												{
													// This is the mirror case, where this row starts on
													// or after the other row ends and the flags are
													// swapped. Only a match that fits neither case is
													// reported.
													if (!(Functions.ParseDate(drty[Fields.Leave_Date_S.ColumnName]) >= Functions.ParseDate(rowEmp[Fields.Leave_Date_E.ColumnName]))
														|| !Convert.ToBoolean(rowEmp[Fields.IsBefore_First_Date.ColumnName])
														|| !Convert.ToBoolean(drty[Fields.IsAfter_Last_Date.ColumnName]))
													{
														// The message differs for new rows and edited rows.
														// Both are filed under Leave_Date_S.
														if (drty.RowState == DataRowState.Added)
														{
															dicRowColumn.TryAdd(Hr_Employee_Leave_About_Web.Fields.Leave_Date_S.ColumnName, new List<string>()).Add("ลาวันซ้ำกับรายการอื่น");
														}
														if (drty.RowState == DataRowState.Modified)
														{
															dicRowColumn.TryAdd(Hr_Employee_Leave_About_Web.Fields.Leave_Date_S.ColumnName, new List<string>()).Add("แก้ไขวันลาซ้ำกับรายการอื่น");
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}

					// The date cap and the reason setup check run only for newly added rows.
					if (drty.RowState == DataRowState.Added)
					{
						string empCode = drty[Fields.Emp_Code.ColumnName].ToString();

						// Employees without an entry in the map are not capped.
						if (dicDateMax.ContainsKey(empCode))
						{
							DateTime dateLeave = Convert.ToDateTime(drty[Fields.Leave_Date_S.ColumnName]);
							DateTime dateMax = dicDateMax[empCode];
							// ช่วงเวลาการลา
							if (dateLeave > dateMax)
							{
								dicRowColumn.TryAdd(Hr_Employee_Leave_About_Web.Fields.Leave_Date_S.ColumnName, new List<string>()).Add("วันลาเกินวันทำงานสุดท้าย");
							}
						}

						CheckReasonSetup(drty, dicRowColumn);
					}

					// If the column is missing, the collected messages are not stored anywhere.
					// Otherwise the column holds JSON such as {"Leave_Date_S":[...]}, with one
					// list of messages per column.
					if (drty.Table.Columns.Contains(ConstColumnNameLeaveAboutDelete))
					{
						drty[ConstColumnNameLeaveAboutDelete] =
							Newtonsoft.Json.JsonConvert.SerializeObject(dicRowColumn);
					}
				}
			}
		}
	}
}
