/*
 * Runs one day's time-work calculation for a time-work type and a list of employees as a fixed
 * chain of steps, each of which reports failure by returning false and leaving text in msg. It
 * first checks that calculation may run, derives the period's start and end days, refuses locked
 * data, creates the timesheet and loads a DataSet whose tables are picked by TableIndex.
 * Non-static parameter formulas are then evaluated into the result table, and form calculations
 * run twice, once before and once after the OT max step and, for one customer, a copy of planned
 * OT values. The result table is finally saved through UpdateData. SetExpression assigns a
 * DataColumn expression to a suffixed column.
 */
using DevExpress.Data;
using DevExpress.Utils;
using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR;
using System;
using System.Collections;
using System.Data;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
	public partial class Hr_Time_Work_V4 : ObjectBase
	{
		#region 1.Calculate Time Work V4

		/// <summary>
		/// Hàm xử lý tính công mới
		/// </summary>
		/// <param name="garreriaMain">GARRERIAMain</param>
		/// <param name="startDate">Ngày tính công</param>
		/// <param name="timeWorkTypeId">Đối tượng tính công</param>
		/// <param name="listEmployee">List Employee</param>
		/// <param name="msg">Thông báo (nếu có)</param>
		/// <returns>Trả về kết quả thực hiện</returns>
		public static bool ServiceCalculateTimeWork(GARRERIAMain garreriaMain, DateTime startDate, string timeWorkTypeId,
													string listEmployee,
													ref string msg, string listOrganizationID = "", string listPrOrganizationID = "")
		{
			// Any exception from a step ends the call with false and its message appended to msg.
			try
			{
				var resultCheckAlreadyUsed = string.Empty;

				// When this check fails it fills resultCheckAlreadyUsed with the reason, which is
				// appended to msg before returning.
				if (!CheckTimeCalcuTimeWork(garreriaMain, ref resultCheckAlreadyUsed))
				{
					msg = msg + resultCheckAlreadyUsed;

					return false;
				}


				// Khởi tạo
				var daystart = DateTime.Today;
				var dayend = DateTime.Today;
				// Both values start as today only so they can be passed by ref; GetDayStartDayEnd
				// overwrites them from startDate, and they later feed the placeholder replacement
				// and dicParameter.
				ReportPeriod.GetDayStartDayEnd(garreriaMain, startDate, ref daystart, ref dayend);

				// A lock on this type and date stops the run before any data is built; the message
				// ends with the date in dd/MM/yyyy form.
				if (Pr_Employee_Salary_Lock.CheckLockTimeWork(garreriaMain, timeWorkTypeId, startDate))
				{
					msg = msg +
						  garreriaMain.ResourceManager.GetString("Msg_DataLocked") +
						  ", " + startDate.ToString("dd/MM/yyyy");

					return false;
				}

				// The timesheet step runs before the data load, and its failure ends the run with
				// nothing calculated.
				var isTimeSheet = GetUsp_CreateTimeSheetHrTimeWorkV4(garreriaMain, startDate,
																	 timeWorkTypeId, ref msg, listEmployee, listOrganizationID, listPrOrganizationID);

				if (!isTimeSheet)
				{
					return false;
				}

				//Lay du lieu tinh toans
				var dataSet = new DataSet();
				// Fills dataSet with the tables read below by TableIndex: TimeSheet, ResultSP
				// (rows to be calculated and saved) and DataTable (formula rows).
				var issCalculateTimeWorkv4 = GetUsp_CalculateHrTimeWorkV4(garreriaMain, dataSet, startDate,
											timeWorkTypeId, ref msg, listEmployee, listOrganizationID, listPrOrganizationID);
				if (!issCalculateTimeWorkv4)
				{
					return false;
				}
				// Static variables are loaded from the timesheet table before any formula is
				// evaluated.
				LoadVariablesStatic(garreriaMain, dataSet.Tables[(int)TableIndex.TimeSheet]);
				var dataTableResult = dataSet.Tables[(int)TableIndex.ResultSP];
				// Every value is a SQL literal string, with dates as yyyy-MM-dd and the employee
				// list passed through PopulateString; the same table is handed to both
				// CheckSysFormCalculation calls.
				var dicParameter = new Hashtable();
				dicParameter.Add(Hr_Time_Workday_Formula_Group_NRule_Column.OrganizationInCharge,
								 FunctionString.CreateSqlValue(daystart.ToString("yyyy-MM-dd")));
				dicParameter.Add(Hr_Time_Workday_Formula_Group_NRule_Column.OrganizationCheck,
								 FunctionString.CreateSqlValue(dayend.ToString("yyyy-MM-dd")));
				dicParameter.Add(Hr_Time_Workday_Formula_Group_NRule_Column.StartDatePaidAL,
								 FunctionString.CreateSqlValue(startDate.ToString("yyyy-MM-dd")));
				dicParameter.Add(Hr_Time_Workday_Formula_Group_NRule_Column.Year, FunctionString.CreateSqlValue(startDate.Year.ToString()));
				dicParameter.Add(Hr_Time_Workday_Formula_Group_NRule_Column.Month, FunctionString.CreateSqlValue(startDate.Month.ToString()));
				dicParameter.Add(Hr_Time_Workday_Formula_Group_NRule_Column.Employee, Functions.PopulateString(listEmployee));

				//xử lý riêng các cột param tính công
				if (dataTableResult.Rows.Count > 0)
				{
					// A formula row is evaluated here only if its voucher starts with "[PARAM_",
					// it is not static, its expression is non-empty, its condition is empty and
					// its expression does not start with "[GET_"; every other row is skipped by
					// this loop.
					foreach (DataRow formulaRow in dataSet.Tables[(int)TableIndex.DataTable].Rows)
					{
						var voucher = formulaRow[Sys_Voucher_Formula_Column.Voucher].ToString();
						var expression = formulaRow[Hr_Time_Workday_Formula_Group_NRule_Column.Expression].ToString();
						// Priority is parsed for every row, even skipped ones, so an empty or
						// non-numeric priority throws and lands in the outer catch.
						var priority = Convert.ToInt32(formulaRow[Hr_Time_Workday_Formula_Group_NRule_Column.Priority].ToString());
						if (voucher.StartsWith("[PARAM_"))
						{
							if (!Convert.ToBoolean(formulaRow[Hr_Time_Workday_Formula_Group_NRule_Column.Static]))
							{
								if (expression.Length > 0)
								{
									if (formulaRow[Sys_Voucher_Formula_Column.Condition].ToString().Length == 0)
									{
										if (!expression.StartsWith("[GET_"))
										{
											// The DayStart, DayEnd and StartDate placeholders are
											// replaced by yyyy-MM-dd dates before evaluation.
											expression = expression.Replace(SysParamTimeWorkHrV4.DayStart,
																			daystart.ToString("yyyy-MM-dd"));
											expression = expression.Replace(SysParamTimeWorkHrV4.DayEnd,
																			dayend.ToString("yyyy-MM-dd"));
											expression = expression.Replace(SysParamTimeWorkHrV4.StartDate,
																			startDate.ToString("yyyy-MM-dd"));
											// Evaluates the expression against dataTableResult for
											// this voucher; any text left in msg afterwards stops
											// the run.
											var issCalculateFormulaColumn = MiroRiaFormulaColumn.RunFormulaColumn(
												garreriaMain, dataTableResult, "", voucher,
												expression,
												ref msg, priority);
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

				// First pass, with both flags false; a false result with an empty msg is tolerated
				// and the run continues.
				var iresult = Functions.CheckSysFormCalculation(garreriaMain, "CBO_Sys_Form_TimeWorkDay" + timeWorkTypeId, dicParameter,
																dataSet.Tables[(int)TableIndex.ResultSP], false, false,
																ref msg);

				if (!iresult)
				{
					if (msg != string.Empty)
					{
						return false;
					}
				}
				// msg is cleared so leftover text from earlier steps cannot be mistaken for a
				// failure of ForUpdateEmloyee, which signals failure only through msg.
				msg = string.Empty;
				ForUpdateEmloyee(dataTableResult, garreriaMain, dataSet, startDate, ref msg);
				if (msg != string.Empty)
				{
					return false;
				}

				// The OT max timesheet is built after the first form pass and before the OT pass
				// below.
				if (!Hr_Time_Work_Ot_Max.GetUsp_Usp_CreateTimeSheetHrTimeWorkOTMax(garreriaMain, startDate,
																			  timeWorkTypeId, ref msg, listEmployee, listOrganizationID, listPrOrganizationID))
				{
					return false;
				}
				// Xử lý Ot
				if (garreriaMain.Customer == CustomerEnum.TCTY)
				{
					// Only for the TCTY customer, month data is loaded for the single day
					// startDate to startDate.
					var tableMonth = GetUsp_LoadDataMonthHrTimeWorkV4(garreriaMain, startDate, startDate, timeWorkTypeId, ref msg,
															listEmployee);

					if (tableMonth.Rows.Count > 0)
					{
						// A key of Employee_Key plus Dates_Work lets Rows.Find match each result
						// row; duplicate pairs in tableMonth make this assignment throw, which the
						// outer catch turns into false.
						tableMonth.PrimaryKey = new[]
						{
							tableMonth.Columns[Hms_Time_Register_OT_Column.Employee_Key],
							tableMonth.Columns[Hms_Time_Register_OT_Column.Dates_Work]
						};
						DataRow planRow = null;
						foreach (var row in dataSet.Tables[(int)TableIndex.ResultSP].Rows)
						{
							var dataRowcollection = tableMonth.Rows;
							var query = new object[]
							{
								((DataRow)row)[Hms_Time_Register_OT_Column.Employee_Key],
								((DataRow)row)[Hms_Time_Register_OT_Column.Dates_Work]
							};
							// Find returns null when there is no plan for this employee and day,
							// and that result row then keeps its own values; otherwise the plan
							// times, the T* columns and the Title_OT columns are copied over and
							// the edit is ended.
							planRow = dataRowcollection.Find(query);
							if (planRow != null)
							{
								((DataRow)row)[Hms_Time_Register_OT_Column.PlanStart] =
									planRow[Hms_Time_Register_OT_Column.PlanStart];

								((DataRow)row)[Hms_Time_Register_OT_Column.PlanEnd] =
									planRow[Hms_Time_Register_OT_Column.PlanEnd];

								((DataRow)row)[Hms_Time_Register_OT_Column.PlanTotal] =
									planRow[Hms_Time_Register_OT_Column.PlanTotal];
								((DataRow)row)[Hms_Time_Register_OT_Column.T1F] =
									planRow[Hms_Time_Register_OT_Column.T1F];

								((DataRow)row)[Hms_Time_Register_OT_Column.T1NF] =
									planRow[Hms_Time_Register_OT_Column.T1NF];
								((DataRow)row)[Hms_Time_Register_OT_Column.T2F] =
									planRow[Hms_Time_Register_OT_Column.T2F];
								((DataRow)row)[Hms_Time_Register_OT_Column.T2NF] =
									planRow[Hms_Time_Register_OT_Column.T2NF];
								((DataRow)row)[Hms_Time_Register_OT_Column.T3F] =
									planRow[Hms_Time_Register_OT_Column.T3F];
								((DataRow)row)[Hms_Time_Register_OT_Column.T3NF] =
									planRow[Hms_Time_Register_OT_Column.T3NF];

								((DataRow)row)[Hms_Time_Register_OT_Column.T1FN] =
									planRow[Hms_Time_Register_OT_Column.T1FN];

								((DataRow)row)[Hms_Time_Register_OT_Column.T1NFN] =
									planRow[Hms_Time_Register_OT_Column.T1NFN];

								((DataRow)row)[Hms_Time_Register_OT_Column.T2FN] =
									planRow[Hms_Time_Register_OT_Column.T2FN];

								((DataRow)row)[Hms_Time_Register_OT_Column.T2NFN] =
									planRow[Hms_Time_Register_OT_Column.T2NFN];

								((DataRow)row)[Hms_Time_Register_OT_Column.T3FN] =
									planRow[Hms_Time_Register_OT_Column.T3FN];

								((DataRow)row)[Hms_Time_Register_OT_Column.T3NFN] =
									planRow[Hms_Time_Register_OT_Column.T3NFN];

								((DataRow)row)[Hms_Time_Register_OT_Column.TTotalN] =
									planRow[Hms_Time_Register_OT_Column.TTotalN];

								((DataRow)row)[Hms_Time_Register_OT_Column.Title_OT] =
									planRow[Hms_Time_Register_OT_Column.Title_OT];

								((DataRow)row)[Hms_Time_Register_OT_Column.Title_OTN] =
									planRow[Hms_Time_Register_OT_Column.Title_OTN];

								((DataRow)row)[Hms_Time_Register_OT_Column.Title_OT_2] =
									planRow[Hms_Time_Register_OT_Column.Title_OT_2];

								((DataRow)row)[Hms_Time_Register_OT_Column.Title_OTN_2] =
									planRow[Hms_Time_Register_OT_Column.Title_OTN_2];

								((DataRow)row)[Hms_Time_Register_OT_Column.Title_OT_3] =
									planRow[Hms_Time_Register_OT_Column.Title_OT_3];

								((DataRow)row)[Hms_Time_Register_OT_Column.Title_OTN_3] =
									planRow[Hms_Time_Register_OT_Column.Title_OTN_3];

								((DataRow)row)[Hms_Time_Register_OT_Column.Title_OT_4] =
									planRow[Hms_Time_Register_OT_Column.Title_OT_4];

								((DataRow)row)[Hms_Time_Register_OT_Column.Title_OTN_4] =
									planRow[Hms_Time_Register_OT_Column.Title_OTN_4];

								((DataRow)row)[Hms_Time_Register_OT_Column.Title_OT_5] =
									planRow[Hms_Time_Register_OT_Column.Title_OT_5];

								((DataRow)row)[Hms_Time_Register_OT_Column.Title_OTN_5] =
									planRow[Hms_Time_Register_OT_Column.Title_OTN_5];

								((DataRow)row)[Hms_Time_Register_OT_Column.Title_OT_6] =
									planRow[Hms_Time_Register_OT_Column.Title_OT_6];

								((DataRow)row)[Hms_Time_Register_OT_Column.Title_OTN_6] =
									planRow[Hms_Time_Register_OT_Column.Title_OTN_6];

								((DataRow)row)[Hms_Time_Register_OT_Column.Title_OT_7] =
									planRow[Hms_Time_Register_OT_Column.Title_OT_7];

								((DataRow)row)[Hms_Time_Register_OT_Column.Title_OTN_7] =
									planRow[Hms_Time_Register_OT_Column.Title_OTN_7];

								((DataRow)row)[Hms_Time_Register_OT_Column.Title_OT_8] =
									planRow[Hms_Time_Register_OT_Column.Title_OT_8];

								((DataRow)row)[Hms_Time_Register_OT_Column.Title_OTN_8] =
									planRow[Hms_Time_Register_OT_Column.Title_OTN_8];

								((DataRow)row)[Hms_Time_Register_OT_Column.Title_OT_9] =
									planRow[Hms_Time_Register_OT_Column.Title_OT_9];

								((DataRow)row)[Hms_Time_Register_OT_Column.Title_OTN_9] =
									planRow[Hms_Time_Register_OT_Column.Title_OTN_9];

								((DataRow)row)[Hms_Time_Register_OT_Column.Title_OT_10] =
									planRow[Hms_Time_Register_OT_Column.Title_OT_10];

								((DataRow)row)[Hms_Time_Register_OT_Column.Title_OTN_10] =
									planRow[Hms_Time_Register_OT_Column.Title_OTN_10];

								((DataRow)row).EndEdit();
							}
						}
					}
				}

				// Second pass, with both flags true, after the OT values are in place; a false
				// result with an empty msg is again tolerated.
				var isSysFormCalculationOt = Functions.CheckSysFormCalculation(garreriaMain, "CBO_Sys_Form_TimeWorkDay" + timeWorkTypeId, dicParameter,
																			   dataSet.Tables[(int)TableIndex.ResultSP],
																			   true, true, ref msg);

				if (!isSysFormCalculationOt)
				{
					if (msg != string.Empty)
					{
						return false;
					}
				}
				// msg is cleared again so that only text written by UpdateData decides the outcome
				// of the save.
				msg = string.Empty;
				// Saves the result table; success is judged only by msg, not by the returned
				// value.
				var isUpdateData = UpdateData(garreriaMain, dataSet.Tables[(int)TableIndex.ResultSP], ref msg);

				if (msg != string.Empty)
				{
					return false;
				}
				}
				else
				{
					// Reached when the result table has no rows, in which case no formula, OT or
					// save step runs.
					msg = msg + "CBO_MISA--MESSAGE--0001";
					return false;
				}


				// True is returned only after every step, including the save, has left msg empty.
				return true;
			}
			catch (Exception ex)
			{
				// The exception text is appended, so any text already in msg is kept ahead of it.
				msg = msg + ex.Message;
				return false;
			}
		}

		#endregion

		#region 5.Function

		/// <summary>
		/// 5.1.Đẩy giá trị và biểu thức từ datatable vào cột datatable
		/// </summary>
		/// <param name="expression">Biểu thức</param>
		/// <param name="column_name">Tên cột</param>
		/// <param name="dataTable">DataTable</param>
		public static void SetExpression(string expression, string column_name, DataTable dataTable)
		{
			// The target is the column named column_name plus Suffix; if no such column exists,
			// the null column causes an exception, which is rethrown.
			try
			{
				// An empty expression is not left as is: Param-prefixed columns have their
				// expression cleared, and all other columns get FunctionString.NVarchar as their
				// expression.
				if (string.IsNullOrEmpty(expression))
				{
					if (column_name.StartsWith(Sys_Voucher_Formula_Column.Param))
					{
						dataTable.Columns[column_name + Sys_Voucher_Formula_Column.Suffix].Expression = "";
					}
					else
					{
						dataTable.Columns[column_name + Sys_Voucher_Formula_Column.Suffix].Expression = FunctionString.NVarchar;
					}
				}
				else
				{
					dataTable.Columns[column_name + Sys_Voucher_Formula_Column.Suffix].Expression = expression;
				}
			}
			catch (Exception ex)
			{
				// The caller receives the exception.
				throw ex;
			}
		}

		#endregion
	}
}
