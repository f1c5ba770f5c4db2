/*
 * Recalculates the leave balance columns on the rows of this object's DataTable, either for every
 * employee or only for em_id when it is non-empty. A command built from language lookups is loaded
 * into the DataSet table "TABLE_NAME", keyed by EMPLOYEE_ID, and its non-null values are copied
 * into the matching rows. When calc_by_sql_config is false, worked, accrued and remaining values
 * are then computed in memory from WORKDATE, EFFECTIVEDATE, HOLIDAY and the X settings. When it is
 * true, UpdateData runs and each column configured in mForm_Config is filled from its own SQL
 * result.
 */
#region<<Using>>
using System;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Business;
using GARRERIA.Base.Systems;
#endregion

namespace GARRERIA.HRMBusiness.HR {
		public partial class Dm_Timesheet_Year_Sabbatical : ObjectBase {
            /// <summary>
            /// Returns false only when a configured column's SQL yields no table or a value of the
            /// wrong type. Every other path returns true, including a null DataTable, XMinDate
            /// equal to XMaxDate, and an exception in the SQL-config branch. error is written only
            /// in that branch.
            /// </summary>
            public bool Re_Calc_Sabbatical(bool calc_by_sql_config, string em_id, ref string error) {
				if (DataTable != null) {
					if (XMinDate.CompareTo(XMaxDate) != 0) {
						// The calculation date is today's server date, capped at XMaxDate, so a
						// period that has already ended is computed as of its last day.
						mToday = GARRERIA.Base.Utilities.Functions.GetShortDateTimeServer(GARRERIAMain);
						mToDate = mToday.Date;
						if (mToDate.CompareTo(XMaxDate) > 0)
							mToDate = XMaxDate;

						#region<<Load data>>
                        DbCommand cmd = null;
                        string szSQL = string.Empty;
                        // The command text is these ten fragments joined in this order. Slots 1,
                        // 3, 5 and 7 come from GetLanguage2 lookups, and slot 9 comes from
                        // PopulateString(XStatusList).
                        string[] SQLUpdate = new string[10];
                        SQLUpdate[0] = "UPDATE ";
                        SQLUpdate[1] = GARRERIAMain.GetLanguage2("ENDYEAR");
						SQLUpdate[2] = " SET CALC_YEAR = @FROMYEAR, "; 
						SQLUpdate[3] = GARRERIAMain.GetLanguage2("EMPLOYEE_STATUS");
						SQLUpdate[4] = " = @ENDYEAR WHERE ";
						SQLUpdate[5] = GARRERIAMain.GetLanguage2("@FROMYEAR");
						SQLUpdate[6] = " IS NULL AND ";
						SQLUpdate[7] = GARRERIAMain.GetLanguage2("ENDYEAR");
						SQLUpdate[8] = " = @STATUS";
						SQLUpdate[9] = GARRERIA.Base.Utilities.Functions.PopulateString(XStatusList);

						szSQL = string.Concat(SQLUpdate);
						// The EMPLOYEE_ID text added here and the EMPLOYEE_ID parameter added at
						// 47 share the same em_id test, so a change to one must be matched in the
						// other.
						if (em_id.Length > 0)
							szSQL = string.Concat(szSQL, " ", GARRERIAMain.GetLanguage2("EMPLOYEE_ID"));
						szSQL = string.Concat(szSQL, " EXEC GARRERIA_CONSTRAINT_COLUMN ");

						cmd = GARRERIAMain.DbMain.GetSqlStringCommand(szSQL);
						GARRERIAMain.DbMain.AddInParameter(cmd, "@FROMYEAR", DbType.VarNumeric, XMinDate);
						GARRERIAMain.DbMain.AddInParameter(cmd, "ENDYEAR", DbType.VarNumeric, XMaxDate);
						GARRERIAMain.DbMain.AddInParameter(cmd, "EMPLOYEE_STATUS", DbType.VarNumeric, Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain));
						if (em_id.Length > 0)
							GARRERIAMain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.VarNumeric, em_id);
						// Clearing the table first keeps rows from an earlier call from mixing
						// with this load.
						if (DataSet.Tables["TABLE_NAME"] != null)
							DataSet.Tables["TABLE_NAME"].Clear();
						GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "TABLE_NAME");
						DataTable m_Table = DataSet.Tables["TABLE_NAME"];
						// Rows.Find at 80 needs this key. If the loaded result holds the same
						// EMPLOYEE_ID twice, setting the key fails.
						m_Table.PrimaryKey = new DataColumn[]{
																 m_Table.Columns["EMPLOYEE_ID"]
															 };
						#endregion

						// Only employees whose WORKDATE is before January 1 of the calculation
						// year take the computed path at 154. All other rows fall through to the
						// zeroing block at 261.
						DateTime fromDate = new DateTime(mToDate.Year, 1, 1);

						//tinh phep

						foreach (DataRow rowItem in DataTable.Rows) {
							if (rowItem.RowState != DataRowState.Deleted) {
								// em_id is compared with the row's EMPLOYEE_ID as a string, and an
								// empty em_id matches every row.
								if (em_id.Length == 0 || em_id.Equals(rowItem["EMPLOYEE_ID"].ToString())) {
									// Zeroing every loaded column first means an employee missing
									// from TABLE_NAME ends up with zeros, not with values from an
									// earlier run.
									rowItem["TOTALSWORKED"] = 0;
									rowItem["FROMYEARWORKED"] = 0;
									rowItem["TOYEARWORKED"] = 0;
									rowItem["TOTALMONTHSWORKED"] = 0;
									rowItem["FROMMONTHWORKED"] = 0;
									rowItem["TOMONTHWORKED"] = 0;
									rowItem["TOTALSWORKING"] = 0;
									rowItem["FROMYEARWORKING"] = 0;
									rowItem["TOYEARWORKING"] = 0;
									rowItem["TOTALMONTHSWORKING"] = 0;
									rowItem["FROMMONTHWORKING"] = 0;
									rowItem["TOMONTHWORKING"] = 0;
									rowItem["CONTRACT_SABBATICAL"] = 0;
									// Loaded values replace the zeros set above, but a DBNull
									// leaves the zero in place, CONTRACT_SABBATICAL included.
									DataRow rowFind = m_Table.Rows.Find(rowItem["EMPLOYEE_ID"]);
									if (rowFind != null) {
										if (rowFind["TOTALSWORKED"] != null) {
											if (rowFind["TOTALSWORKED"] != (object)System.DBNull.Value) {
												rowItem["TOTALSWORKED"] = rowFind["TOTALSWORKED"];
											}
										}
										if (rowFind["FROMYEARWORKED"] != null) {
											if (rowFind["FROMYEARWORKED"] != (object)System.DBNull.Value) {
												rowItem["FROMYEARWORKED"] = rowFind["FROMYEARWORKED"];
											}
										}
										if (rowFind["TOYEARWORKED"] != null) {
											if (rowFind["TOYEARWORKED"] != (object)System.DBNull.Value) {
												rowItem["TOYEARWORKED"] = rowFind["TOYEARWORKED"];
											}
										}
										if (rowFind["TOTALMONTHSWORKED"] != null) {
											if (rowFind["TOTALMONTHSWORKED"] != (object)System.DBNull.Value) {
												rowItem["TOTALMONTHSWORKED"] = rowFind["TOTALMONTHSWORKED"];
											}
										}
										if (rowFind["FROMMONTHWORKED"] != null) {
											if (rowFind["FROMMONTHWORKED"] != (object)System.DBNull.Value) {
												rowItem["FROMMONTHWORKED"] = rowFind["FROMMONTHWORKED"];
											}
										}
										if (rowFind["TOMONTHWORKED"] != null) {
											if (rowFind["TOMONTHWORKED"] != (object)System.DBNull.Value) {
												rowItem["TOMONTHWORKED"] = rowFind["TOMONTHWORKED"];
											}
										}
										if (rowFind["TOTALSWORKING"] != null) {
											if (rowFind["TOTALSWORKING"] != (object)System.DBNull.Value) {
												rowItem["TOTALSWORKING"] = rowFind["TOTALSWORKING"];
											}
										}
										if (rowFind["FROMYEARWORKING"] != null) {
											if (rowFind["FROMYEARWORKING"] != (object)System.DBNull.Value) {
												rowItem["FROMYEARWORKING"] = rowFind["FROMYEARWORKING"];
											}
										}
										if (rowFind["TOYEARWORKING"] != null) {
											if (rowFind["TOYEARWORKING"] != (object)System.DBNull.Value) {
												rowItem["TOYEARWORKING"] = rowFind["TOYEARWORKING"];
											}
										}
										if (rowFind["TOTALMONTHSWORKING"] != null) {
											if (rowFind["TOTALMONTHSWORKING"] != (object)System.DBNull.Value) {
												rowItem["TOTALMONTHSWORKING"] = rowFind["TOTALMONTHSWORKING"];
											}
										}
										if (rowFind["FROMMONTHWORKING"] != null) {
											if (rowFind["FROMMONTHWORKING"] != (object)System.DBNull.Value) {
												rowItem["FROMMONTHWORKING"] = rowFind["FROMMONTHWORKING"];
											}
										}
										if (rowFind["TOMONTHWORKING"] != null) {
											if (rowFind["TOMONTHWORKING"] != (object)System.DBNull.Value) {
												rowItem["TOMONTHWORKING"] = rowFind["TOMONTHWORKING"];
											}
										}
										if (rowFind["CONTRACT_SABBATICAL"] != (object)System.DBNull.Value) {
											rowItem["CONTRACT_SABBATICAL"] = rowFind["CONTRACT_SABBATICAL"];
										}
									}

									// dateTmp is the end date of the accrual. It starts at the
									// capped calculation date.
									DateTime dateTemp, dateTmp = mToDate;

									// Only in this mode are rows computed here. In SQL-config mode
									// each row keeps just the zeroed or copied values until the
									// configured columns overwrite them.
									if (!calc_by_sql_config) {
										bool calculated = false;
										if (rowItem["WORKDATE"] != null) {
											if (rowItem["WORKDATE"] != (object)System.DBNull.Value) {
												dateTemp = Convert.ToDateTime(rowItem["WORKDATE"]);
												if (dateTemp.CompareTo(fromDate) < 0) {
													#region<<Date work>>
													// For an employee whose status is not the default,
													// accrual stops at EFFECTIVEDATE instead of the
													// calculation date.
													if (rowItem["EMPLOYEE_STATUS"].ToString() != Hr_Default_Values.EMPLOYEE_STATUS) {
														dateTemp = Convert.ToDateTime(rowItem["EFFECTIVEDATE"]);
														dateTmp = dateTemp.Date;
													}
													// An end date before the XDayInMonth cut-off is
													// moved to the last day of the previous month.
													if (dateTmp.Day < XDayInMonth) {
														// For example, with XDayInMonth 15, an end date of
														// 10 March becomes 1 March and then the last day of
														// February.
														dateTmp = new DateTime(dateTmp.Year, dateTmp.Month, 1);
														dateTmp = dateTmp.AddDays(-1);
													}
													#endregion

													#region<<Calculate holiday>>
													// The yearly entitlement is the row's own HOLIDAY
													// when it is positive. Otherwise it is
													// XSabaticalDirect for the Direct organization type,
													// and XSabaticalIndirect for every other type.
													decimal holiday = decimal.Zero;
													GARRERIA.Base.Utilities.Functions.Init(ref holiday);
													if (Convert.ToDecimal(rowItem["HOLIDAY"]).CompareTo(decimal.Zero) > 0) {
														holiday = Convert.ToDecimal(rowItem["HOLIDAY"]);
													} else if (rowItem["ORGANIZATION_TYPE"].ToString().Equals(GARRERIA.Base.Business.Hr_Organization_Type.Direct)) {
														holiday = XSabaticalDirect;
													}  else {
														holiday = XSabaticalIndirect;
													}
													#endregion

													// dateWork is the start date used for month counts,
													// and dateCompare is the start date used for length
													// of service. Each one switches to EFFECTIVEDATE
													// under its own flag.
													DateTime dateWork = Convert.ToDateTime(rowItem["WORKDATE"], GARRERIAMain.GARRERIACultureInfo);
													DateTime dateCompare = Convert.ToDateTime(rowItem["WORKDATE"], GARRERIAMain.GARRERIACultureInfo);
													if (XFromEffectiveDate) {
														dateTemp = Convert.ToDateTime(rowItem["EFFECTIVEDATE"], GARRERIAMain.GARRERIACultureInfo);
														dateWork = dateTemp.Date;
													}
													if (XCompareEffectiveDate) {
														dateTemp = Convert.ToDateTime(rowItem["EFFECTIVEDATE"], GARRERIAMain.GARRERIACultureInfo);
														dateCompare = dateTemp.Date;
													}
													// A start before XMinDate takes the full-year path,
													// which adds service-based extra days. A start
													// inside the period accrues pro rata from the start
													// month only.
													if (dateWork.CompareTo(XMinDate) < 0) {
														// totalmonth counts the months from the start month
														// to the end month, and month counts the months left
														// in the year. For example, a start of 20 March and
														// an end in June give 3 and 10; with a start day of
														// 10 and XDayInMonth 15, they give 4 and 11.
														decimal totalmonth = dateTmp.Month - dateWork.Month;

														if (dateTmp.Year < mToDate.Year)
															Functions.Init(ref totalmonth);
														decimal month = 13 - dateWork.Month;
														if (totalmonth.CompareTo(decimal.Zero) == 0)
															totalmonth = new decimal(1) + totalmonth;
														if (dateWork.Day < XDayInMonth) {
															totalmonth = totalmonth + decimal.One;
															month = month + decimal.One;
														}
														// The three DateDiff results run from dateCompare to
														// three points: the end date, the first of the month
														// nine months after dateCompare's month in the end
														// year, and 31 December of the end year.
														int fromYear = DateDiff(dateCompare, dateTmp, XDayInMonth);
														dateTemp = dateCompare.AddMonths(9);
														int toYear = DateDiff(dateCompare, new DateTime(dateTmp.Year, dateTemp.Month, 1), XDayInMonth);
														int countYear = DateDiff(dateCompare, new DateTime(dateTmp.Year, 12, 31), XDayInMonth);

														// Each span is divided by 7 * XWeekWorkSabatical,
														// truncated toward zero by the int casts, and capped
														// at XMaxYearWorked. For example, 1460 / (7 * 52) =
														// 4.01, which becomes 4.
														decimal fromYearWork = (decimal)fromYear / (decimal)(7 * XWeekWorkSabatical);
														decimal toYearWork = (decimal)toYear / (decimal)(7 * XWeekWorkSabatical);
														decimal totalYear = (decimal)countYear / (decimal)(7 * XWeekWorkSabatical);
														fromYearWork = (int)fromYearWork;
														if (fromYearWork.CompareTo((decimal)XMaxYearWorked) > 0)
															fromYearWork = XMaxYearWorked;
														toYearWork = (int)toYearWork;
														if (toYearWork.CompareTo((decimal)XMaxYearWorked) > 0)
															toYearWork = XMaxYearWorked;
														totalYear = (int)totalYear;
														if (totalYear.CompareTo((decimal)XMaxYearWorked) > 0)
															totalYear = XMaxYearWorked;

														rowItem["TOTALSWORKED"] = fromYearWork;
														// Accrued leave is holiday/12 per elapsed month plus
														// the service extra for totalmonth months. With
														// holiday 12, end month 6, fromYearWork 2 and
														// totalmonth 6, that is 6 + 1 = 7 before Round_05.
														if (XOnceCalculate) {
															if (dateTmp.CompareTo(XMinDate) <= 0)
																rowItem["TOTALSWORKING"] = 0;
															else
																rowItem["TOTALSWORKING"] = Functions.Round_05(holiday / new decimal(12) * dateTmp.Month + fromYearWork * totalmonth / new decimal(12));
															// The yearly figure weights toYearWork over the
															// first 12 - month months and totalYear over the
															// rest. With holiday 12, toYearWork 2, totalYear 3
															// and month 10, that is 12 + 2*2/12 + 3*10/12, about
															// 14.83.
															rowItem["FROMYEARWORKING"] = Functions.Round_05(holiday + toYearWork * (new decimal(12) - month) / new decimal(12) + totalYear * month / new decimal(12));
														} else {
															if (dateTmp.CompareTo(XMinDate) <= 0)
																rowItem["TOTALSWORKING"] = 0;
															else
																rowItem["TOTALSWORKING"] = Functions.Round_05(holiday / new decimal(12) * dateTmp.Month);
															rowItem["FROMYEARWORKING"] = holiday + fromYearWork;
														}
													} else {
														// A start inside the period earns no service extra.
														// The start month counts only when its day is before
														// XDayInMonth. For example, holiday 12, a start of 5
														// April and an end in June give FROMYEARWORKING 9
														// and TOTALSWORKING 3.
														rowItem["TOTALSWORKED"] = 0;
														if (dateWork.Day < XDayInMonth) {
															rowItem["FROMYEARWORKING"] = Functions.Round_05((decimal)(12 - dateWork.Month + 1) * holiday / new decimal(12));
															if (dateTmp.CompareTo(XMinDate) <= 0)
																rowItem["TOTALSWORKING"] = 0;
															else
																rowItem["TOTALSWORKING"] = Functions.Round_05(holiday / new decimal(12) * (decimal)(dateTmp.Month - dateWork.Month + 1));
														} else {
															// Unlike the branch above, this branch has no
															// XMinDate test before it sets TOTALSWORKING.
															rowItem["FROMYEARWORKING"] = Functions.Round_05((decimal)(12 - dateWork.Month) * holiday / new decimal(12));
															rowItem["TOTALSWORKING"] = Functions.Round_05(holiday / new decimal(12) * (decimal)(dateTmp.Month - dateWork.Month));
														}
													}

													// Adjustments stored on the row are applied to the
													// yearly entitlement: SABBATICAL is added and
													// PROBATIONARY is subtracted.
													rowItem["FROMYEARWORKING"] = (Convert.ToDecimal(rowItem["FROMYEARWORKING"]) + Convert.ToDecimal(rowItem["SABBATICAL"])) - Convert.ToDecimal(rowItem["PROBATIONARY"]);

													if (XOnceCalculate) {
														// In this mode, TOTALSWORKING already holds the
														// service extra, so TOTALSWORKED is added only in
														// the branch at 253.
														rowItem["TOMONTHWORKING"] = (Convert.ToDecimal(rowItem["SABBATICAL"]) + Convert.ToDecimal(rowItem["TOTALSWORKING"])) - Convert.ToDecimal(rowItem["PROBATIONARY"]);
													} else {
														rowItem["TOMONTHWORKING"] = ((Convert.ToDecimal(rowItem["SABBATICAL"]) + Convert.ToDecimal(rowItem["TOTALSWORKING"])) + Convert.ToDecimal(rowItem["TOTALSWORKED"])) - Convert.ToDecimal(rowItem["PROBATIONARY"]);
													}
													// For example, TOMONTHWORKING 7, CONTRACT_SABBATICAL
													// 1, FROMYEARWORKED 2 and TOYEARWORKED 0.5 give a
													// balance of 4.5. The last three values come from
													// TABLE_NAME or remain zero.
													rowItem["TOYEARWORKING"] = ((Convert.ToDecimal(rowItem["TOMONTHWORKING"]) - Convert.ToDecimal(rowItem["CONTRACT_SABBATICAL"])) - Convert.ToDecimal(rowItem["FROMYEARWORKED"])) + Convert.ToDecimal(rowItem["TOYEARWORKED"]);
													rowItem.EndEdit();
													calculated = true;
												}
											}
										}
										// Rows that were not computed have their figures zeroed.
										// Because TOMONTHWORKING and FROMYEARWORKED are now 0, the
										// balance here equals minus CONTRACT_SABBATICAL.
										if (!calculated) {
											rowItem["TOTALSWORKED"] = 0;
											rowItem["FROMYEARWORKING"] = 0;
											rowItem["TOTALSWORKING"] = 0;
											rowItem["SABBATICAL"] = 0;
											rowItem["PROBATIONARY"] = 0;
											rowItem["FROMYEARWORKED"] = 0;
											rowItem["FROMMONTHWORKING"] = 0;
											rowItem["TOMONTHWORKING"] = 0;
											rowItem["TOYEARWORKING"] = (Convert.ToDecimal(rowItem["TOMONTHWORKING"]) - Convert.ToDecimal(rowItem["CONTRACT_SABBATICAL"])) - Convert.ToDecimal(rowItem["FROMYEARWORKED"]);
										}
										// Realtime_New_Calculate is subtracted from a column only
										// when that column exceeds it, so this step never takes a
										// value to zero or below. The balance is then recomputed
										// from the reduced TOMONTHWORKING, CONTRACT_SABBATICAL and
										// FROMYEARWORKED.
										if (Realtime_New_Calculate > 0) {
											if (Convert.ToDecimal(rowItem["FROMYEARWORKING"]).CompareTo((decimal)Realtime_New_Calculate) > 0) {
												rowItem["FROMYEARWORKING"] = Convert.ToDecimal(rowItem["FROMYEARWORKING"]) - (decimal)Realtime_New_Calculate;
											}
											if (Convert.ToDecimal(rowItem["TOTALSWORKING"]).CompareTo((decimal)Realtime_New_Calculate) > 0) {
												rowItem["TOTALSWORKING"] = Convert.ToDecimal(rowItem["TOTALSWORKING"]) - (decimal)Realtime_New_Calculate;
											}
											if (Convert.ToDecimal(rowItem["TOMONTHWORKING"]).CompareTo((decimal)Realtime_New_Calculate) > 0) {
												rowItem["TOMONTHWORKING"] = Convert.ToDecimal(rowItem["TOMONTHWORKING"]) - (decimal)Realtime_New_Calculate;
											}
											rowItem["TOYEARWORKING"] = (Convert.ToDecimal(rowItem["TOMONTHWORKING"]) - Convert.ToDecimal(rowItem["CONTRACT_SABBATICAL"])) - Convert.ToDecimal(rowItem["FROMYEARWORKED"]);
										}

										// For employees not in the default status with a nonzero
										// balance, the balance is moved into FROMMONTHWORKING, and
										// the balance is set to 0.
										if (rowItem["EMPLOYEE_STATUS"].ToString() != Hr_Default_Values.EMPLOYEE_STATUS) {
											if (!Convert.ToDecimal(rowItem["TOYEARWORKING"]).Equals(decimal.Zero)) {
												rowItem["FROMMONTHWORKING"] = rowItem["TOYEARWORKING"];
												// For example, a balance of 3 with FROMYEARWORKED 5
												// leaves FROMMONTHWORKING at 3, FROMYEARWORKED at 8
												// and TOYEARWORKING at 0.
												rowItem["FROMYEARWORKED"] = Convert.ToDecimal(rowItem["TOYEARWORKING"]) + Convert.ToDecimal(rowItem["FROMYEARWORKED"]);
												rowItem["TOYEARWORKING"] = 0;
											}
										}

										// This total is computed after every adjustment above:
										// FROMYEARWORKING minus CONTRACT_SABBATICAL plus
										// TOYEARWORKED.
										rowItem["TOTALMONTHSWORKED"] = (Convert.ToDecimal(rowItem["FROMYEARWORKING"]) - Convert.ToDecimal(rowItem["CONTRACT_SABBATICAL"])) + Convert.ToDecimal(rowItem["TOYEARWORKED"]);
									}
									// EndEdit runs for every matching row in both modes.
									rowItem.EndEdit();
								}
							}
						}
						// UpdateData runs before any configured SQL, so the values copied into the
						// rows above are handled first, before column results overwrite them.
						if (calc_by_sql_config) {
							try {
								UpdateData();
								DataRow dtTemp = null;
								szSQL = string.Empty;

								// Only configuration rows with non-blank SQL_COLUMN are used. A
								// target column whose type is neither of the two types named by
								// ArraySign(40) and ArraySign(44) is skipped.
								foreach (DataRow rowGARRERIA in mForm_Config.DataTable.Rows) {
									if (rowGARRERIA["SQL_COLUMN"].ToString().Trim().Length > 0) {

										if (!base.DataTable.Columns[rowGARRERIA["CONTROL_COLUMN_NAME"].ToString()].DataType.Equals(System.Type.GetType(GARRERIA.Base.Utilities.Global.ArraySign(40)))
											&& !base.DataTable.Columns[rowGARRERIA["CONTROL_COLUMN_NAME"].ToString()].DataType.Equals(System.Type.GetType(GARRERIA.Base.Utilities.Global.ArraySign(44)))) {
											continue;
										}

										szSQL = rowGARRERIA["SQL_COLUMN"].ToString();
										// Two placeholders in the configured SQL are replaced with
										// XMaxDate and XMinDate, both formatted with
										// ArraySign(66).
										szSQL = szSQL.Replace(GARRERIA.Base.Utilities.Global.ArraySign(65), XMaxDate.ToString(GARRERIA.Base.Utilities.Global.ArraySign(66)));
										szSQL = szSQL.Replace(GARRERIA.Base.Utilities.Global.ArraySign(67), XMinDate.ToString(GARRERIA.Base.Utilities.Global.ArraySign(66)));
										error = string.Empty;
										// A null result ends the method with false, and error is
										// prefixed with the column name. Columns handled earlier
										// in this loop have already been written into the rows.
										DataTable m_table = GARRERIA.IIBusiness.PR.Pr_Employee_Salary_Eva_Config.Execute_SQl_Column(GARRERIAMain, szSQL, ref error);
										if (m_table == null) {
											error = rowGARRERIA["CONTROL_COLUMN_NAME"].ToString() + GARRERIA.Base.Utilities.Global.ArraySign(69) + error;
											return false;
										}

										// The result's second column must have a type that the
										// target column's type accepts. If it does not, error gets
										// the SQL text and the column name, and the method returns
										// false.
										if (base.DataTable.Columns[rowGARRERIA["CONTROL_COLUMN_NAME"].ToString()].DataType.Equals(System.Type.GetType(GARRERIA.Base.Utilities.Global.ArraySign(40)))) {
											if (!m_table.Columns[1].DataType.Equals(System.Type.GetType(GARRERIA.Base.Utilities.Global.ArraySign(40)))) {
												if (!m_table.Columns[1].DataType.Equals(System.Type.GetType(GARRERIA.Base.Utilities.Global.ArraySign(22)))) {
													if (!m_table.Columns[1].DataType.Equals(System.Type.GetType(GARRERIA.Base.Utilities.Global.ArraySign(43)))) {
														if (!m_table.Columns[1].DataType.Equals(System.Type.GetType(GARRERIA.Base.Utilities.Global.ArraySign(25)))) {
															error = GARRERIA.Base.Utilities.Global.ArraySign(74) + szSQL;
															error = rowGARRERIA["CONTROL_COLUMN_NAME"].ToString() + GARRERIA.Base.Utilities.Global.ArraySign(69) + error;
															return false;
														}
													}
												}
											}
										}
										if (base.DataTable.Columns[rowGARRERIA["CONTROL_COLUMN_NAME"].ToString()].DataType.Equals(System.Type.GetType(GARRERIA.Base.Utilities.Global.ArraySign(43)))) {
											if (!m_table.Columns[1].DataType.Equals(System.Type.GetType(GARRERIA.Base.Utilities.Global.ArraySign(43)))) {
												if (!m_table.Columns[1].DataType.Equals(System.Type.GetType(GARRERIA.Base.Utilities.Global.ArraySign(25)))) {
													error = GARRERIA.Base.Utilities.Global.ArraySign(77) + szSQL;
													error = rowGARRERIA["CONTROL_COLUMN_NAME"].ToString() + GARRERIA.Base.Utilities.Global.ArraySign(69) + error;
													return false;
												}
											}
										}
										if (base.DataTable.Columns[rowGARRERIA["CONTROL_COLUMN_NAME"].ToString()].DataType.Equals(System.Type.GetType(GARRERIA.Base.Utilities.Global.ArraySign(45)))) {
											if (!m_table.Columns[1].DataType.Equals(System.Type.GetType(GARRERIA.Base.Utilities.Global.ArraySign(45)))) {
												if (!m_table.Columns[1].DataType.Equals(System.Type.GetType(GARRERIA.Base.Utilities.Global.ArraySign(82)))) {
													error = GARRERIA.Base.Utilities.Global.ArraySign(80) + szSQL;
													error = rowGARRERIA["CONTROL_COLUMN_NAME"].ToString() + GARRERIA.Base.Utilities.Global.ArraySign(69) + error;
													return false;
												}
											}
										}
										// Find looks up rows by EMPLOYEE_ID, so the returned table
										// needs a primary key. The value is taken from index 1,
										// and an employee with no result row is set to 0.
										foreach (DataRow rowItem in DataTable.Rows) {
											if (rowItem.RowState != DataRowState.Deleted) {
												dtTemp = m_table.Rows.Find(new object[] { rowItem["EMPLOYEE_ID"] });
												if (dtTemp != null) {
													rowItem[rowGARRERIA["CONTROL_COLUMN_NAME"].ToString()] = dtTemp[1];
												} else {
													rowItem[rowGARRERIA["CONTROL_COLUMN_NAME"].ToString()] = 0;
												}
												rowItem.EndEdit();
											}
										}
									}
								}
								// On success, error is set to a localized message, not left empty,
								// so callers must check the return value to know whether the call
								// failed.
								error = GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIA.Base.Global.GARRERIAGlobal.GetCompanyName(), GARRERIA.Base.Utilities.Global.ArraySign(84));
							} catch (Exception Ex) {
								// The exception is handed to ExceptionManager and not rethrown, so
								// the method still reaches the final return true.
								GARRERIAMain.ExceptionManager.ProcessException(Ex);
							}
						}
					}
				}
				return true;
			}
		}
}
