/*
 * Holds static helpers for a time-work class and the calculation of one period's time sheet, run
 * from a window service. ServiceCalculateTimeWork works out the period bounds and stops if the
 * period is locked. It then builds and loads the time sheet through stored-procedure wrappers and
 * applies per-column formulas to the loaded table. After that it runs the form calculation, the
 * employee update, the OT step and the form calculation again, and saves the table. Steps report
 * failure by writing to the ref msg string, and text in msg after a step ends the run with false.
 * The lookup helpers use Rows.Find, so the tables they are given need primary keys that fit the
 * values passed.
 */
using System;
using System.Data;
using System.Collections;
using DevExpress.Xpo;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Global.Utilities;
using Functions = GARRERIA.Base.Utilities.Functions;
namespace GARRERIA.HRMBusiness.TimeKeeping
{
	public partial class Hr_Time_Work_V4_Tmp : ObjectBase
	{
        /// <summary>
        /// Returns true only when the reason row exists and its Premimum_Type converts to 2. A
        /// missing row gives false, and a DBNull in that column makes Convert throw.
        /// </summary>
        public static bool CheckIsLeave(DataSet dataSet, string leave_reason_id)
		{
			DataRow dataRowLeaveReasonFind = dataSet.Tables[HrDB.HrDB.Hr_Leave_Reason_Name].Rows.Find(leave_reason_id);
			if (dataRowLeaveReasonFind != null)
			{
				if (Convert.ToInt16(dataRowLeaveReasonFind[HrDB.HrDB.Premimum_Type]) == 2)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// An empty id returns false without a lookup, but a null id throws at Length. True needs
		/// both IsPriority and IsOverride to equal 1 on the found row.
		/// </summary>
		public static bool CheckIsPriorityAndOvrride(DataSet dataSet, string leave_reason_id)
		{
			if (leave_reason_id.Length > 0)
			{
				DataRow dataRowLeaveReasonFind = dataSet.Tables[HrDB.HrDB.Hr_Leave_Reason_Name].Rows.Find(leave_reason_id);
				if (dataRowLeaveReasonFind != null)
				{
					if (Convert.ToInt16(dataRowLeaveReasonFind[HrDB.HrDB.IsPriority]) == 1)
					{
						if (Convert.ToInt16(dataRowLeaveReasonFind[HrDB.HrDB.IsOverride]) == 1)
						{
							return true;
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Finds config by the composite key (form id, column name), so the table's key must have
		/// those two columns in that order. For a grid, a stored value above 0 is cut by one (3
		/// gives 2, 1 gives 0) and 0 or less gives 2. Otherwise values of 1 or more drop by one and
		/// lower values rise by one (0 gives 1, -2 gives -1). A missing row keeps 2, and any
		/// exception returns 2.
		/// </summary>
		public static short GetDecimalPlaces(string name_columns, bool is_grid, DataTable dataTableConfig)
		{
			short decimalPlaces = 2;
			try
			{

				DataRow configRow = dataTableConfig.Rows.Find(new object[]{
					HRMHrTimeWork.SysFormId,
					name_columns
				});

				if (configRow != null)
				{
					if (is_grid)
					{
						if (Convert.ToInt16(configRow[HrDB.HrDB.decimal_places]) > 0)
						{
							decimalPlaces = Convert.ToInt16(configRow[HrDB.HrDB.decimal_places]);
							if (decimalPlaces >= 1)
							{
								decimalPlaces = Convert.ToInt16(decimalPlaces - 1);
							}
						}
						else
						{
							decimalPlaces = 2;
						}
					}
					else
					{
						decimalPlaces = Convert.ToInt16(configRow[HrDB.HrDB.decimal_places]);
						if (decimalPlaces >= 1)
						{
							decimalPlaces = Convert.ToInt16(decimalPlaces - 1);
						}
						else if (decimalPlaces <= 0)
						{
							decimalPlaces = Convert.ToInt16(decimalPlaces + 1);
						}
					}
				}
				return decimalPlaces;
			}
			catch
			{
				return 2;
			}
		}

		#region "HrReason"
		/// <summary>
		/// Hàm trả về hr_reason_type
		/// </summary>
		/// <param name="hrReasonType"></param>
		/// <param name="tblReason"></param>
		/// <returns>Trả về hr_reason_type</returns>
		public static string GetHrReasonType(string hrReasonType, DataTable tblReason)
		{
			// Find with a single value works only with a one-column key, so any other key shape
			// gives an empty string, as does a missing row.
			if (tblReason.PrimaryKey.Length == 1)
			{
				DataRow drFind = tblReason.Rows.Find(hrReasonType);
				if (drFind != null)
				{
					return drFind[HrDB.HrDB.Hr_Reason_Type_Name].ToString();
				}
			}
			return String.Empty;
		}
		#endregion

		/// <summary>
		/// Hàm làm tròn số theo quy định
		/// </summary>
		/// <param name="valueNumber"></param>
		/// <param name="decimal_places"></param>
		/// <returns></returns>
		public static decimal MathRoundDecimal(decimal valueNumber, short decimal_places)
		{
			decimal valueRound = 0;
			try
			{
				// Below 6 places the factor is 10^(6 - decimal_places) and the value is rounded to
				// a multiple of it, halves away from zero. For example, with 4 places the loop
				// runs for i=6 and i=5, so factor=100, and 12345 becomes 123.45, then 123, then
				// 12300. Six or more places use normal rounding.
				if (decimal_places < 6)
				{
					decimal factor = 1;
					for (int i = 6; i > decimal_places; i = i - 1)
					{
						factor = factor * 10;
					}
					// ...Round the quotient to the nearest whole number. 
					valueRound = Decimal.Multiply(Math.Round(Decimal.Divide(valueNumber, factor), 0, MidpointRounding.AwayFromZero), factor);
				}
				else
				{
					valueRound = Math.Round(valueNumber, decimal_places, MidpointRounding.AwayFromZero);
				}
				return valueRound;
			}
			catch (Exception ex)
			{
				// The error is logged and zero is returned, so a caller sees the same result as a
				// real zero.
				ExceptionManager.SaveLogError(HrDB.HrDB.ExceptionErr, ex);
				return decimal.Zero;
			}
		}


		#region Service_Create

		/// <summary>
		/// Hàm Tự tính bảng chấm công/ Hàm này sẽ được gọi trong window service 
		/// </summary>
		/// <param name="garreriaMain">Project true</param>
		/// <param name="startDate">Thời gian chấm công chọn</param>
		/// <param name="timeWorkTypeId"></param>
		/// <param name="msg"></param>
		/// <returns></returns> 
		public static bool ServiceCalculateTimeWork(GARRERIAMain garreriaMain, DateTime startDate, string timeWorkTypeId, string listEmployee, ref string msg)
		{
			try
			{
				DateTime dayStart = DateTime.Today;
				DateTime dayEnd = DateTime.Today;
				// The starting values are overwritten by ref with the bounds of the period that
				// holds startDate; later formulas and parent keys use these bounds.
				ReportPeriod.GetDayStartDayEnd(garreriaMain, startDate, ref dayStart, ref dayEnd);
				//Kiểm tra khóa đã được chạy
				if (PR.Pr_Employee_Salary_Lock.CheckLockTimeWork(garreriaMain, timeWorkTypeId, startDate))
				{
					// In a locked period nothing is recalculated; msg gets the localized text plus
					// the date.
					msg += garreriaMain.ResourceManager.GetLocalizedText(HRMHrTimeWork.SysFormId, "TinhLuongHocc") + " " + startDate.ToString(HrDB.HrDB.FM_DATE_20_SQL);
					return false;
				}
				//Tạo danh sách time sheet
				if (!GetUsp_CreateTimeSheetHrTimeWorkV4(garreriaMain, startDate, timeWorkTypeId, ref msg, listEmployee))
				{
					return false;
				}
				//Lấy danh sách time work để tính
				DataSet dataSetTw = new DataSet();
				if (!GetUsp_CalculateHrTimeWorkV4(garreriaMain, dataSetTw, startDate, timeWorkTypeId, ref msg, listEmployee))
				{
					return false;
				}
				//Load biến tĩnh
				LoadVariablesStatic(garreriaMain, dataSetTw.Tables[HrDB.HrDB.USP_GET_HR_TIME_WORK_TIMESHEET_V4]);
				DataTable dataTableTw = dataSetTw.Tables[HrDB.HrDB.USP_CALCULATE_HR_TIME_WORK_V4];
				#region Calculation Time Work
				// Maps the parent-key column names to SQL-quoted values: period start, period end,
				// year, month and the employee list. The same map is used by both form-calculation
				// passes.
				Hashtable parentColumns = new Hashtable();
				parentColumns.Add(HrDB.HrDB.ParentVoucherNoCol, HrDB.HrDB.SqlConvertString(GARRERIA.Base.Utilities.Utility.sSqlSql, dayStart.ToString(HrDB.HrDB.FM_DATE_20_SQL)));
                parentColumns.Add(HrDB.HrDB.ParentVoucherNoCol2, HrDB.HrDB.SqlConvertString(GARRERIA.Base.Utilities.Utility.sSqlSql, dayEnd.ToString(HrDB.HrDB.FM_DATE_20_SQL)));
				parentColumns.Add(HrDB.HrDB.ParentVoucherDateCol, HrDB.HrDB.SqlConvertString(GARRERIA.Base.Utilities.Utility.sSqlSql, startDate.Year.ToString()));
				parentColumns.Add(HrDB.HrDB.ParentVoucherDate2Col, HrDB.HrDB.SqlConvertString(GARRERIA.Base.Utilities.Utility.sSqlSql, startDate.Month.ToString()));
				parentColumns.Add(HrDB.HrDB.ParentRefNoCol, Functions.PopulateString(listEmployee));
				if (dataTableTw.Rows.Count > 0)
				{
					/***Chạy Calculate Cac_Ngay_Phep***/
					foreach (DataRow drDetail in dataSetTw.Tables[HrDB.HrDB.EMPLOYEE_HOLIDAY_AMOUNT_V4].Rows)
					{
						string name_column = drDetail[HrDB.HrDB.Name_Columns].ToString();
						string formula = drDetail[HrDB.HrDB.Formula].ToString();
						int decimalplaces = Convert.ToInt32(drDetail[HrDB.HrDB.decimal_places].ToString());
						if (name_column.StartsWith(HrDB.HrDB.Hr_Value_Col))
						{
							if (!Convert.ToBoolean(drDetail[HrDB.HrDB.ReadOnlyCol]))
							{
								if (formula.Length > 0)
								{
									if (drDetail[HrDB.HrDB.HR_USER_EDIT_COL].ToString().Length == 0)
									{
										if (!formula.StartsWith(HrDB.HrDB.Ghdc))
										{
											/*Replace Column Tham số*/
											formula = formula.Replace(HrDB.HrDB.FromDateWork, dayStart.ToString(HrDB.HrDB.FM_DATE_20_SQL));
											formula = formula.Replace(HrDB.HrDB.ToDateWork, dayEnd.ToString(HrDB.HrDB.FM_DATE_20_SQL));
											formula = formula.Replace(HrDB.HrDB.DateTimeWork, startDate.ToString(HrDB.HrDB.FM_DATE_20_SQL));
											// The formula writes into dataTableTw. Success is
											// judged by msg, not by the returned flag, and any
											// text in msg stops the run.
											bool result = GARRERIA.Base.Business.MiroRiaFormulaColumn.RunFormulaColumn(garreriaMain, dataTableTw, HrDB.HrDB.Hr_Value_Col, name_column, formula, ref msg, decimalplaces);
											if (msg != string.Empty)
											{
												return false;
											}
										}
									}
								}
							}
						}
					}
					///Chức năng tính các cột cũng như case tính lại giờ công của từng parents

					if (!Functions.CheckSysFormCalculation(garreriaMain, HRMHrTimeWork.SysFormId + timeWorkTypeId, parentColumns, dataSetTw.Tables[HrDB.HrDB.USP_CALCULATE_HR_TIME_WORK_V4], false, false, ref msg))
					{
						// A false result stops the run only when msg has text; otherwise the run
						// goes on and msg is cleared.
						if (msg != string.Empty)
						{
							return false;
						}
					}
					msg = string.Empty;
					// msg was just cleared, so only text written by ForUpdateEmloyee can stop the
					// run here.
					ForUpdateEmloyee(dataTableTw, garreriaMain, dataSetTw, startDate, ref msg);
					if (msg != string.Empty)
					{
						return false;
					}
					/***Chạy Calculate Giờ Công OT***/
					bool result_ = Hr_Time_Work_Ot_Max.GetUsp_Usp_CreateTimeSheetHrTimeWorkOTMax(garreriaMain, startDate, timeWorkTypeId, ref msg);
					if (!result_)
					{
						return false;
					}
					if (!Functions.CheckSysFormCalculation(garreriaMain, HRMHrTimeWork.SysFormId + timeWorkTypeId, parentColumns, dataSetTw.Tables[HrDB.HrDB.USP_CALCULATE_HR_TIME_WORK_V4], false, false, ref msg))
					{
						if (msg != string.Empty)
						{
							return false;
						}
					}
					msg = string.Empty;
					// The return value is not used, and a save failure is found only through msg.
					bool bSaveTimeWork = UpdateData(garreriaMain, dataSetTw.Tables[HrDB.HrDB.USP_CALCULATE_HR_TIME_WORK_V4], ref msg);
					if (msg != string.Empty)
					{
						return false;
					}
				}
				else
				{
					// An empty calculation table is an error: a localized warning is added and
					// false is returned.
					msg += garreriaMain.ResourceManager.GetLocalizedText(HRMHrTimeWork.SysFormId, "TinhLuongWarningInput");
					return false;
				}
				#endregion Calculation Time Work
				return true;
			}
			catch (Exception ex)
			{
				// Any exception in the run is added to msg and returns false, so the caller never
				// gets an exception from this method.
				msg += ex.Message;
				return false;
			}
		}
		#endregion Service_Create
		/// <summary>
		/// Hàm set biểu thức
		/// </summary>
		/// <param name="expression">biểu thức</param>
		/// <param name="column_name">Tên cột</param>
		/// <param name="dataTable">Bảng set cột</param>
		public static void SetExpression(string expression, string column_name, DataTable dataTable)
		{
			try
			{
				// An empty expression clears the edit column for value columns and sets "1 = 1",
				// which is always true, for the others. Each case writes to the companion column
				// named column_name + ENGINE_COL_EDIT, and if that column is missing the error is
				// rethrown.
				if (string.IsNullOrEmpty(expression))
				{
					if (column_name.StartsWith(HrDB.HrDB.Hr_Value_Col))
					{
						dataTable.Columns[column_name + HrDB.HrDB.ENGINE_COL_EDIT].Expression = "";
					}
					else
					{
						dataTable.Columns[column_name + HrDB.HrDB.ENGINE_COL_EDIT].Expression = "1 = 1";
					}
				}
				else
				{
					dataTable.Columns[column_name + HrDB.HrDB.ENGINE_COL_EDIT].Expression = expression;
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
	}
}
