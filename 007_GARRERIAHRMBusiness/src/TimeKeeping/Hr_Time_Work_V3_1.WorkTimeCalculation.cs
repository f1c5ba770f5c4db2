/*
 * Saves edited time-keeping rows and computes worked hours that fall inside shift windows.
 * UpdateData copies each modified row into an empty table with the Hr_Time_Work layout and sends
 * that table to a stored procedure as one table-valued parameter. The static calculators clip a
 * clock-in/clock-out pair against shift bounds and convert the overlapping TimeSpan to decimal
 * hours through Cal_Time. SetRole picks which permission identifier applies, based on the security
 * mode flag.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V3_1 : GARRERIA.Base.Classes.ObjectBase
    {
        #region Explicit Methods

        /// <summary>
        /// Exactly one of the two permission fields is set, chosen by IsCheckSecurityNew.
        /// </summary>
        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_HR_TIME_WORK_V3;
            }
            else
                GARRERIAFunction = GARRERIA.Base.Security.GARRERIAFunctionCollection.HR_TIME_WORK;
        }

        public override void UpdateData()
        {
            // Nothing is saved when Check_LockData reports the period starting at Day_Start as
            // locked.
            if (Check_LockData(Day_Start))
                return;

            EndEdit();
            CheckBusinessRules();
            
            #region Update detail row

            var now = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain);
            // Top 0 returns no rows, only the Hr_Time_Work column layout that the procedure's
            // table parameter is built from.
            var sql = "select top 0 * from Hr_Time_Work";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            DataTable childTable = GARRERIAMain.DbMain.LoadDataTable(cmd, TableName);
            foreach (DataRow dr in DataTable.Rows)
            {
                if (dr.RowState == DataRowState.Modified)
                {
                    var childRow = childTable.NewRow();
                  
                    // Columns are matched by name, so DataTable must contain every Hr_Time_Work
                    // column or the indexer throws.
                    foreach (DataColumn childCol in childTable.Columns)
                    {
                        childRow[childCol.ColumnName] = dr[childCol.ColumnName];
                    }

                    childRow.EndEdit();
                    childTable.Rows.Add(childRow);
                }
            }
           
            // With no modified rows the procedure is not called and the encryption setting is left
            // alone.
            if (childTable.Rows.Count > 0)
            {
                try
                {
                    GARRERIAMain.SetConnectionEncryption(true);

                    sql = "proc_Hr_Ins_Time_Work_V3_Table_ID";
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    cmd.CommandType = CommandType.StoredProcedure;

                    int index1 = cmd.Parameters.Add(new SqlParameter("@timeTB", childTable) { SqlDbType = SqlDbType.Structured });
                    GARRERIAMain.DbMain.AddOutParameter(cmd, "@Error", DbType.String, 2000);
                    
                    int itest = GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
                    // A DBNull output becomes an empty string here, so it counts as success.
                    string error = cmd.Parameters["@Error"].Value.ToString();
                    if (error != string.Empty)
                        throw new Exception(String.Format("Proc {0} ", sql) + error);

                    // Only after a successful call are the sent rows marked unchanged, so a
                    // failure leaves them Modified for the next save.
                    foreach (DataRow sentRow in DataTable.Rows)
                    {
                        if (sentRow.RowState == DataRowState.Modified)
                            sentRow.AcceptChanges();
                    }
                }
                catch (Exception ex)
                {
                    // The error is logged and then rethrown to the caller.
                    ExceptionManager.SaveLogError("Update_Time_Work", ex);

                    throw ex;
                }
                finally
                {
                    // Encryption is switched off again on both the success and failure paths.
                    GARRERIAMain.SetConnectionEncryption(false);
                }
            }            
            #endregion
           
        }

        /// <summary>
        /// Returns hours of [hIn, hOut] overlapping [hInShift, hOutShift], rounded to sothapphan
        /// places. Example with shift 08:00–12:00: in 07:30, out 11:00 gives 11:00−08:00 = 3.00; in
        /// 09:00, out 13:00 gives 12:00−09:00 = 3.00; out at or before 08:00 gives 0.
        /// </summary>
        public static decimal Cal_WT_In_Lot(DateTime hIn, DateTime hOut, DateTime hInShift, DateTime hOutShift, int sothapphan)
        {
            decimal val = 0;
            if (hOut.CompareTo(hIn) <= 0)
                return 0;

            if (hOut.CompareTo(hInShift) > 0 && hOut.CompareTo(hOutShift) <= 0)
            {
                if (hIn.CompareTo(hInShift) >= 0)
                    val = Cal_Time(hOut.Subtract(hIn), sothapphan);
                else
                    val = Cal_Time(hOut.Subtract(hInShift), sothapphan);
            }
            else if (hOut.CompareTo(hOutShift) > 0)
            {
                // When the clock-in is at or after shift end, neither branch applies and 0 is
                // returned.
                if (hIn.CompareTo(hInShift) <= 0)
                    val = Cal_Time(hOutShift.Subtract(hInShift), sothapphan);
                else if (hIn.CompareTo(hOutShift) < 0)
                    val = Cal_Time(hOutShift.Subtract(hIn), sothapphan);
            }
            return val;
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Sums the overlap with the morning segment (shift in to lunch in) and the afternoon
        /// segment (lunch out to shift out). Example: shift 08:00, lunch 12:00–13:00, end 17:00; in
        /// 07:50, out 17:30 gives 4 + 4 = 8.
        /// </summary>
        private static decimal Cal_WT_Before_Work(DateTime hTimeWorkIn, DateTime hTimeWorkOut,
                                    DateTime hTimeShiftIn, DateTime hTimeLunchIn,
                                    DateTime hTimeLunchOut, DateTime hTimeShiftOut)
        {
            if (hTimeWorkOut.CompareTo(hTimeWorkIn) <= 0)
                return 0;

            var arrVal = new decimal[] { 0
                                                        , 0
                                                    };

            if (hTimeWorkOut.CompareTo(hTimeShiftIn) > 0 && hTimeWorkOut.CompareTo(hTimeLunchIn) <= 0)
            {
                if (hTimeWorkIn.CompareTo(hTimeShiftIn) >= 0)
                    arrVal[0] = Cal_Time(hTimeWorkOut.Subtract(hTimeWorkIn), cf8704336d15a45f7de7a603718d2001b);
                else
                    arrVal[0] = Cal_Time(hTimeWorkOut.Subtract(hTimeShiftIn), cf8704336d15a45f7de7a603718d2001b);

                arrVal[1] = 0;
            }
            else if (hTimeWorkOut.CompareTo(hTimeLunchIn) > 0)
            {
                if (hTimeWorkIn.CompareTo(hTimeShiftIn) <= 0)
                    arrVal[0] = Cal_Time(hTimeLunchIn.Subtract(hTimeShiftIn), cf8704336d15a45f7de7a603718d2001b);
                else if (hTimeWorkIn.CompareTo(hTimeLunchIn) < 0)
                    arrVal[0] = Cal_Time(hTimeLunchIn.Subtract(hTimeWorkIn), cf8704336d15a45f7de7a603718d2001b);
                else
                    arrVal[0] = 0;

                // A clock-out that falls between lunch in and lunch out matches neither branch, so
                // only the morning segment counts.
                if (hTimeWorkOut.CompareTo(hTimeLunchOut) > 0 && hTimeWorkOut.CompareTo(hTimeShiftOut) <= 0)
                {
                    if (hTimeWorkIn.CompareTo(hTimeLunchOut) >= 0)
                        arrVal[1] = Cal_Time(hTimeWorkOut.Subtract(hTimeWorkIn), cf8704336d15a45f7de7a603718d2001b);
                    else
                        arrVal[1] = Cal_Time(hTimeWorkOut.Subtract(hTimeLunchOut), cf8704336d15a45f7de7a603718d2001b);
                }
                else if (hTimeWorkOut.CompareTo(hTimeShiftOut) > 0)
                {
                    if (hTimeWorkIn.CompareTo(hTimeLunchOut) <= 0)
                        arrVal[1] = Cal_Time(hTimeShiftOut.Subtract(hTimeLunchOut), cf8704336d15a45f7de7a603718d2001b);
                    else if (hTimeWorkIn.CompareTo(hTimeShiftOut) <= 0)
                        arrVal[1] = Cal_Time(hTimeShiftOut.Subtract(hTimeWorkIn), cf8704336d15a45f7de7a603718d2001b);
                    else
                        arrVal[1] = 0;
                }
                else
                    arrVal[1] = 0;
            }
            else
            {
                arrVal[0] = 0;
                arrVal[1] = 0;
            }

            return arrVal[0] + arrVal[1];
        }

        /// <summary>
        /// Only the Hours and Minutes parts are used, so days and seconds do not count. Example:
        /// 1h45m gives (60 + 45) / 60 = 1.75, which is then rounded to n places.
        /// </summary>
        internal static decimal Cal_Time(TimeSpan t, int n)
        {
            var val = Convert.ToInt32(t.Hours);
            var hPhut = Convert.ToDecimal(t.Minutes);
            return Functions.Round(Convert.ToDecimal((((val * 60) + hPhut) / 60)), n);
        }

        #endregion


    }
}
