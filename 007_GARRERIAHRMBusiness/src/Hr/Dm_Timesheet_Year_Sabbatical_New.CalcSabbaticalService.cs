/*
 * Computes leave entitlement for one period and saves it. CalcSabbaticalService moves the view
 * date relative to the server date according to the mode in cb535de30472e7115a4f112f5a244058a and
 * picks the formula set. It then loads rows through GetUsp_LoadDataTimesheetSabbatical, runs
 * CalcSabbatical and CheckSysFormCalculation over them, and hands the table to UpdateData, which
 * sends only modified rows to a stored procedure as one table-valued parameter.
 * Calc_Sabbatical_Last_Year separately caps each row's NumberLeaveByYear by a carried-over value
 * looked up by WorkingID.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;

using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Dm_Timesheet_Year_Sabbatical_New : ObjectBase
    {
		/// <summary>
		/// Tính phép nằm trong ngày thực hiện
		/// </summary>
		/// <param name="garreriaMain"></param>
		/// <param name="dateView">Ngày hiện tại</param>
		/// <param name="msg"></param>
		/// <returns>false: Lỗi, Không tính được</returns>
		public static bool CalcSabbaticalService(GARRERIAMain garreriaMain, DateTime dateView, Hashtable ParaSQL, DataSet dataSet, ref string msg,
			string listEmployeeId, short isCalcAll = 1, bool isCalcLeave = false, string timeWorkTypeId = ""/*different method calcu for probation staff*/)
		{
			#region Init Data

			// The date adjustment is skipped for Customer.Rentano, and for other customers it only
			// applies when dateView falls in the server's current year.
			if (garreriaMain.Customer != Customer.Rentano)
			{
                DateTime dateNow = Functions.GetShortDateTimeServer(garreriaMain);
                if (dateView.Year == dateNow.Year)       //Nếu là kì hiện tại so sánh dateNow và dateView 
                {
                    // FUTURE moves an earlier dateView up to today, PRESENT always uses today, and
                    // PAST pulls a later dateView back to today; e.g. dateView in March with today
                    // in June becomes June under FUTURE but stays March under PAST.
                    if (string.Equals(cb535de30472e7115a4f112f5a244058a, CalcuTypeSabbatical.FUTURE)) //Tương lai
                    {
                        if (dateView.CompareTo(dateNow) < 0)            //Nếu thời gian làm việc < thời gian thực thì tiếp tục tính đến thời gian thực, còn nếu không thì tính theo thời gian làm việc
                        { dateView = dateNow; }
                    }
                    else if (string.Equals(cb535de30472e7115a4f112f5a244058a, CalcuTypeSabbatical.PRESENT)) //Thời gian thực tế
                    { dateView = dateNow; }      //Gán thời gian làm việc bằng thời gian hiện tại  
                    else if (string.Equals(cb535de30472e7115a4f112f5a244058a, CalcuTypeSabbatical.PAST))//Quá khứ
                    {
                        if (dateView.CompareTo(dateNow) > 0)            //Nếu thời gian làm việc > thời gian thực thì tiếp tục tính đến thời gian thực, còn nếu không thì tính theo thời gian làm việc
                        { dateView = dateNow; }
                    }
                }
            }
			string tableCalc = Tables.TblTimeSheetCalcSabbaticalCommit;
			string sysFormCalc = SysFormCalculation.TIMESHEET_SETTING_GENERAL;

            // A non-empty timeWorkTypeId selects a per-type formula set by appending its id to the
            // probation prefix; otherwise the general settings are used and the id becomes
            // Tables.None for the data load.
            if (timeWorkTypeId != string.Empty)
            {
                sysFormCalc = string.Concat(SysFormCalculation.TIMESHEET_CALCULATE_SABBATICAL_PROBATION, timeWorkTypeId);
            }
            else
            {
                timeWorkTypeId = Tables.None;
            }

			// When the system variable turns leave calculation off, the method returns true
			// without loading or saving, so callers see success; otherwise the static variables
			// are loaded before the data load.
			if (isCalcLeave == true)
			{
                bool IsCalculateVacationAllowance = Convert.ToBoolean(garreriaMain.SystemVars.GetSystemVar(StringTable.Get(3317077)));

                if(IsCalculateVacationAllowance == false)
                {
                    return true;
                }

                LoadVariablesStatic(garreriaMain);
			}

			// dataSet is not a ref parameter, so a DataSet created here is not visible to the
			// caller.
			if (dataSet == null)
			{
				dataSet = new DataSet();
			}

			if (!GetUsp_LoadDataTimesheetSabbatical(garreriaMain, dateView, tableCalc, dataSet, ref msg, listEmployeeId, timeWorkTypeId, isCalcAll))
			{ return false; }

			#endregion

			// An empty result table writes nothing and reports success.
			if (dataSet.Tables[tableCalc].Rows.Count > 0)
			{
				bool IsSplitData = CalcSabbatical(garreriaMain, dataSet.Tables[tableCalc], dateView);

				// Without caller parameters, they are built from the first row only: FromDate from
				// DateView, the others from DateCalculate, dates as yyyyMMdd and Month unpadded,
				// so month 6 gives "6".
				if (ParaSQL == null)
				{
					ParaSQL = new Hashtable();
					ParaSQL.Add(Parameters.FromDate, Functions.PopulateString(Convert.ToDateTime(dataSet.Tables[tableCalc].Rows[0][Fields.DateView]).ToString("yyyyMMdd")));
					ParaSQL.Add(Parameters.ToDate, Functions.PopulateString(Convert.ToDateTime(dataSet.Tables[tableCalc].Rows[0][Fields.DateCalculate]).ToString("yyyyMMdd")));
					ParaSQL.Add(Parameters.Year, Functions.PopulateString(Convert.ToDateTime(dataSet.Tables[tableCalc].Rows[0][Fields.DateCalculate]).Year.ToString()));
					ParaSQL.Add(Parameters.Month, Functions.PopulateString(Convert.ToDateTime(dataSet.Tables[tableCalc].Rows[0][Fields.DateCalculate]).Month.ToString()));
					ParaSQL.Add(Parameters.ListEmployeeId, Functions.PopulateString(listEmployeeId));
					ParaSQL.Add(Parameters.SQLWhereStatement, Functions.PopulateString(listEmployeeId));
				}

				// Formulas run before UpdateData because UpdateData saves only rows in the
				// Modified state, so the values written are those left by CalcSabbatical and this
				// step.
				if (!Functions.CheckSysFormCalculation(garreriaMain, sysFormCalc, ParaSQL, dataSet.Tables[tableCalc], IsSplitData, isCalcLeave, ref msg, CheckValueType.Always))
				{ return false; }

				if (!UpdateData(garreriaMain, dataSet.Tables[tableCalc], ref msg))
				{ return false; }
			}
			return true;
		}

		/// <summary>
		/// Returns true when the two values differ by any amount, so callers assign only a changed
		/// value.
		/// </summary>
		static bool CheckDecimal(object OldValue, object NewValue)
		{
			if (Math.Abs(Convert.ToDecimal(OldValue) - Convert.ToDecimal(NewValue)) > 0)
			{ return true; }
			return false;
		}

		public static bool UpdateData(GARRERIAMain garreriaMain, DataTable tblUpdate, ref string msg)
		{
			try
			{
				msg = string.Empty;
				// An empty table returns true with msg cleared.
				if (tblUpdate.Rows.Count > 0)
				{
					DateTime dtSys = Functions.GetDateTimeServer(garreriaMain);
					//Load structure
					string sql = SQL.SelectTimesheetSabbaticalStructure;
					System.Data.Common.DbCommand dbCommand = garreriaMain.DbMain.GetSqlStringCommand(sql);
					// The structure query supplies the target columns; every one of them must also
					// exist in the source table, or the row copy throws and the outer catch
					// returns false.
					DataTable tblUpdateInfo = garreriaMain.DbMain.LoadDataTable(dbCommand, View.V_TimesheetSabbatical_Columns);

					foreach (DataRow drI in tblUpdate.Rows)
					{
						// Only Modified rows are copied; CreatedBy and CreatedDate are overwritten
						// on each copied row with the current user and one server time taken for
						// the whole batch.
						if (drI.RowState == DataRowState.Modified)
						{
							DataRow drNew = tblUpdateInfo.NewRow();
							foreach (DataColumn dc in tblUpdateInfo.Columns)
							{
								drNew[dc.ColumnName] = drI[dc.ColumnName];
								if (string.Equals(dc.ColumnName, Fields.CreatedBy))
								{
									drNew[dc.ColumnName] = garreriaMain.UserInfo.UserID;
								}
								else if (string.Equals(dc.ColumnName, Fields.CreatedDate))
								{
									drNew[dc.ColumnName] = dtSys;
								}
							}
							drNew.EndEdit();
							tblUpdateInfo.Rows.Add(drNew);
						}
					}

					try
					{
						// With no modified rows the stored procedure is not called and the method
						// falls through to return true.
						if (tblUpdateInfo.Rows.Count > 0)
						{
							// Encryption is turned on only for this call and is reset in finally
							// on both success and failure.
							garreriaMain.SetConnectionEncryption(true);
							sql = View.V_TimesheetSabbatical;
							dbCommand = garreriaMain.DbMain.GetSqlStringCommand(sql);
							dbCommand.CommandType = CommandType.StoredProcedure;
							dbCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@values", tblUpdateInfo) { SqlDbType = SqlDbType.Structured });
							garreriaMain.DbMain.AddOutParameter(dbCommand, Iproc.GARRERIA_OUTPUT, DbType.String, 1000);
							int i = garreriaMain.DbMain.ExecuteNonQuery(dbCommand);
							// An empty output message means success; any text is returned in msg
							// and the method reports false.
							msg = dbCommand.Parameters[Iproc.GARRERIA_OUTPUT].Value.ToString();
							if (string.IsNullOrEmpty(msg))
							{ return true; }
							else
							{ return false; }
						}
					}
					catch (Exception Exc)
					{
						ExceptionManager.SaveLogError("Dm_Timesheet_Year_Sabbatical:SaveEditRow", Exc);
						msg = Exc.Message;
						return false;
					}
					finally
					{
						garreriaMain.SetConnectionEncryption(false);
					}
				}
			}
			catch (Exception Exc)
			{
				ExceptionManager.SaveLogError("Dm_Timesheet_Year_Sabbatical:SaveEditRow", Exc);
				msg = Exc.Message;
				return false;
			}
			return true;
		}

		/// <summary>
		/// Counts months strictly between the two calendar months, then adds one if the start day
		/// is before comparedDay or, failing that, the end day is after it; e.g. start day 10 of
		/// month 1, end day 20 of month 4, comparedDay 15 gives 2 + 1 = 3.
		/// </summary>
		static int GetMonths(DateTime dStart, DateTime dEnd, int comparedDay)
		{
			if (dEnd.CompareTo(dStart) <= 0)
				return 0;

			int months = dEnd.Year * 12 + dEnd.Month - (dStart.Year * 12 + dStart.Month) - 1;
			if (dStart.Day < comparedDay)
			{
				months += 1;
			}
			else if (dEnd.Day > comparedDay)
			{
				months += 1;
			}
			return months;
		}

		#region SetTable
		public override void LoadOtherDm()
		{
			// A copy is added because a DataTable can belong to only one DataSet.
			if (DataSet.Tables.IndexOf(Tables.HRDM_Organization) < 0)
			{
				DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
			}

			if (DataSet.Tables.IndexOf(Tables.Timekeep_Contract) < 0)
			{
				// The contract table is requested by year only when it is absent from DataSet.
				DataTable tblLeaveCalc = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Tables.Timekeep_Contract, Parameters.Year, Fields.Year);
			}
		}

		/// <summary>
		/// Tính phép NĂM NẰM TRONG KHOẢNG
		/// </summary>
		/// <param name="start_date"> Bắt đầu thực hiện</param>
		/// <param name="end_date">Kết thúc thực hiện </param>
		/// <returns></returns>
		public bool Calc_Sabbatical_Last_Year(DateTime start_date, DateTime end_date)
		{

			#region Init Data
			string sql = string.Empty;

			// The query text is assembled from fragments around parameter names, while the date
			// values are bound as parameters.
			string[] array = new string[5];
			array[0] = SQL.SabbaticalLastYear_Select;
			array[1] = GARRERIAMain.BuildParameterName(Parameters.StartDate);
			array[2] = SQL.SabbaticalLastYear_And;
			array[3] = GARRERIAMain.BuildParameterName(Parameters.EndDate);
			array[4] = SQL.SabbaticalLastYear_End;
			sql = string.Concat(array);

			DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			// Both bounds are shifted forward by one year before the query runs.
			GARRERIAMain.DbMain.AddInParameter(dbCommand, Parameters.StartDate, DbType.DateTime, start_date.AddYears(+1));
			GARRERIAMain.DbMain.AddInParameter(dbCommand, Parameters.EndDate, DbType.DateTime, end_date.AddYears(+1));
			GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Tables.V_Timesheet_Year_Sabbatical2);

			#endregion

			DataTable table = DataSet.Tables[Tables.V_Timesheet_Year_Sabbatical2];
			// Keying on WorkingID enables Rows.Find below; duplicate WorkingID values would make
			// setting the key throw.
			table.PrimaryKey = new DataColumn[] { table.Columns[Fields.WorkingID] };

			decimal Value = 0;
			if (DataTable != null)
			{
				if (DataTable.Rows.Count > 0)
				{
					if (table.Rows.Count > 0)
					{
						Value = 0;
						// Each own row with a matching WorkingID gets NumberLeaveByYear equal to
						// NumberVacationLast capped at cce8c9c7b89c09aa49bfcf74543eda46d; with a
						// cap of 5, a value of 3 stays 3 and 7 becomes 5. Unmatched rows are left
						// as they are.
						foreach (DataRow dr in DataTable.Rows)
						{
							DataRow drNew = table.Rows.Find(dr[Fields.WorkingID]);
							if (drNew != null)
							{
								Value = Convert.ToDecimal(drNew[Fields.NumberVacationLast]);
								if (Value < cce8c9c7b89c09aa49bfcf74543eda46d)
								{
									if (CheckDecimal(Convert.ToDecimal(dr[Fields.NumberLeaveByYear]), Value))
									{
										dr[Fields.NumberLeaveByYear] = Value;
									}
								}
								else
								{
									if (CheckDecimal(Convert.ToDecimal(dr[Fields.NumberLeaveByYear]), cce8c9c7b89c09aa49bfcf74543eda46d))
									{
										dr[Fields.NumberLeaveByYear] = cce8c9c7b89c09aa49bfcf74543eda46d;
									}
								}
								dr.EndEdit();
							}
						}
					}
				}
			}
			// The result is always true, whether or not any row changed.
			return true;
		}
		#endregion

        public override void SetRole()
        {
            // The security mode decides which permission set guards this object.
            if (GARRERIAMain.IsCheckSecurityNew)
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_TIMESHEET_YEAR_SABBATICAL_V1;
            else
                GARRERIAFunction = GARRERIAFunctionCollection.DM_TIMESHEET_YEAR_SABBATICAL_V1;
        }

        /// <summary>
        /// No rules are added beyond the base class checks.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }
    }
}
