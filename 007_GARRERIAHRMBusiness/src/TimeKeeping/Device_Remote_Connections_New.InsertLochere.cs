/*
 * Stores device readings as rows of the Luulichvanhanh table and reads or changes a LANDI_NHANBANG
 * flag on those rows. InsertLochere turns a split text record into a new row with status NEW and
 * source REMOTE. CheckRecordExist reads a row back by SO_THT and returns its flag. UpdateTable
 * sets the flag to 1 on one NEW row, and ResetTable sets it to 0 on every NEW row. Column names
 * are quoted through DbMain.AddQuote, values are bound as parameters, and exceptions are caught
 * rather than passed to the caller.
 */
using System;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    /// <summary>
    /// Kết nối từ xa
    /// </summary>
    public partial class Device_Remote_Connections_New
    {
        /// <summary>
        /// Reads dr[1] as a whole number, dr[2] as a date and dr[4] and dr[5] as integers.
        /// pmDeviceID goes to THUTVIEC and dr[5] goes to MAMAY. If any conversion fails, the outer
        /// catch logs the error with an "InsertLochere." prefix, and nothing is returned either
        /// way.
        /// </summary>
        private static void InsertLochere(GARRERIAMain fGARRERIAMain, int pmDeviceID, string[] dr)
        {
            try
            {
                long long_Number = Conversions.ToLong(dr[1]);
                DateTime long_Date = Conversions.ToDate(dr[2]);
                // Seconds and fractions are dropped. A reading at 08:15:42.7 is stored in NGAY_THT
                // as 08:15:00, and NGAY gets the same day at 00:00.
                DateTime date_nowly = new DateTime(long_Date.Year, long_Date.Month, long_Date.Day, long_Date.Hour, long_Date.Minute, 0);
                DateTime date_Onlaydate = new DateTime(date_nowly.Year, date_nowly.Month, date_nowly.Day);
                // LANDI takes the server clock rather than the device time, so it records when the
                // row was stored, not when the reading was taken.
                DateTime dateTimeServer = Functions.GetDateTimeServer(fGARRERIAMain);
                int flagOnlay = Conversions.ToInteger(dr[4]);
                int lockerindex = Conversions.ToInteger(dr[5]);
                if (dr.Length > 5)
                {
                    int workCode = Conversions.ToInteger(Interaction.IIf(Information.IsNumeric(dr[6]), dr[6], -1));
                }

                try
                {
                    // Each @ placeholder is matched by name to an AddInParameter call below, so
                    // adding a column needs both a placeholder and a parameter.
                    string strSql = "INSERT INTO Luulichvanhanh (" + fGARRERIAMain.DbMain.AddQuote("ROWGUID")
                        + ", " + fGARRERIAMain.DbMain.AddQuote("MAMAY")
                        + ", " + fGARRERIAMain.DbMain.AddQuote("NGAY_THT")
                        + ", " + fGARRERIAMain.DbMain.AddQuote("NGAY")
                        + ", " + fGARRERIAMain.DbMain.AddQuote("NGUON_DL")
                        + ", " + fGARRERIAMain.DbMain.AddQuote("THUTVIEC")
                        + ", " + fGARRERIAMain.DbMain.AddQuote("SO_THT")
                        + ", " + fGARRERIAMain.DbMain.AddQuote("REFLANDI")
                        + ", " + fGARRERIAMain.DbMain.AddQuote("GIO_VAO")
                        + ", " + fGARRERIAMain.DbMain.AddQuote("TRANG_THAI")
                        + ", " + fGARRERIAMain.DbMain.AddQuote("USER_ID")
                        + ", " + fGARRERIAMain.DbMain.AddQuote("LANDI")
                        + ") VALUES (@ROWGUID, @MAMAY, @NGAY_THT, @NGAY, @NGUON_DL, @THUTVIEC, @SO_THT, @REFLANDI, @GIO_VAO, @TRANG_THAI, @USER_ID, @LANDI)";
                    DbCommand cmd = fGARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                    // Every call inserts a new row under a fresh GUID. The fixed values give the
                    // source REMOTE, status NEW, an empty REFLANDI and a GIO_VAO of -1.
                    fGARRERIAMain.DbMain.AddInParameter(cmd, "ROWGUID", DbType.Guid, Guid.NewGuid());
                    fGARRERIAMain.DbMain.AddInParameter(cmd, "MAMAY", DbType.Int32, lockerindex);
                    fGARRERIAMain.DbMain.AddInParameter(cmd, "NGAY_THT", DbType.DateTime, date_nowly);
                    fGARRERIAMain.DbMain.AddInParameter(cmd, "NGAY", DbType.DateTime, date_Onlaydate);
                    fGARRERIAMain.DbMain.AddInParameter(cmd, "NGUON_DL", DbType.String, "REMOTE");
                    fGARRERIAMain.DbMain.AddInParameter(cmd, "THUTVIEC", DbType.Int32, pmDeviceID);
                    fGARRERIAMain.DbMain.AddInParameter(cmd, "SO_THT", DbType.Int64, long_Number);
                    fGARRERIAMain.DbMain.AddInParameter(cmd, "REFLANDI", DbType.String, "");
                    fGARRERIAMain.DbMain.AddInParameter(cmd, "GIO_VAO", DbType.Int32, -1);
                    fGARRERIAMain.DbMain.AddInParameter(cmd, "TRANG_THAI", DbType.String, "NEW");
                    fGARRERIAMain.DbMain.AddInParameter(cmd, "USER_ID", DbType.String, fGARRERIAMain.UserInfo.UserID);
                    fGARRERIAMain.DbMain.AddInParameter(cmd, "LANDI", DbType.DateTime, dateTimeServer);
                    int act = fGARRERIAMain.DbMain.ExecuteNonQuery(cmd);


                }
                catch (Exception ex1)
                {
                }
            }
            catch (Exception ex)
            {
                fGARRERIAMain.ExceptionManager.LogError("InsertLochere." + ex.ToString());
            }
        }



        private static bool CheckRecord(GARRERIAMain fGARRERIAMain, string recordsymbol, ref string flagonlay, ref string long_date)
        {
            return false;
        }

        /// <summary>
        /// Matches SO_THT against recordsymbol bound as a string and reads only the first row
        /// returned. On a match, flagonlay gets THUTVIEC, or 0 if that value does not parse as an
        /// integer. long_date gets NGAY_THT as text. It returns false, with the ref arguments
        /// unchanged, when the table is null or has no rows.
        /// </summary>
        private static bool CheckRecordExist(GARRERIAMain fGARRERIAMain, string recordsymbol, ref int flagonlay, ref string long_date)
        {
            try
            {
                string str = "SELECT THUTVIEC, NGAY_THT, LANDI_NHANBANG FROM Luulichvanhanh WHERE SO_THT = @SO_THT";
                DbCommand cmd = fGARRERIAMain.DbMain.GetSqlStringCommand(str);
                fGARRERIAMain.DbMain.AddInParameter(cmd, "SO_THT", DbType.String, recordsymbol);
                DataTable dt = fGARRERIAMain.DbMain.LoadDataTable(cmd, "Luulichvanhanh");
                if (dt != null)
                {
                    if (dt.Rows.Count > 0)
                    {
                        bool parsed = int.TryParse(dt.Rows[0]["THUTVIEC"].ToString(), out flagonlay);
                        long_date = dt.Rows[0]["NGAY_THT"].ToString();
                        // A nonzero numeric flag converts to true. If LANDI_NHANBANG is DBNull,
                        // Convert.ToBoolean throws, and the catch logs it and returns false.
                        return Convert.ToBoolean(dt.Rows[0]["LANDI_NHANBANG"]);
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                fGARRERIAMain.ExceptionManager.LogError("CheckRecordExist:" + ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// Sets LANDI_NHANBANG to 1 only on rows whose SO_THT equals recordsymbol and whose
        /// TRANG_THAI is NEW. Rows in any other state are left unchanged. Errors are logged and not
        /// thrown.
        /// </summary>
        private static void UpdateTable(GARRERIAMain fGARRERIAMain, string recordsymbol)
        {
            try
            {
                string str = "UPDATE Luulichvanhanh SET " + fGARRERIAMain.DbMain.AddQuote("LANDI_NHANBANG") + " = @LANDI_NHANBANG";

                // The parameter sits on the left of the comparison, which filters the same way as
                // TRANG_THAI = @TRANG_THAI.
                str = str + " WHERE " + fGARRERIAMain.DbMain.AddQuote("SO_THT") + " = @SO_THT AND @TRANG_THAI = " + fGARRERIAMain.DbMain.AddQuote("TRANG_THAI");


                DbCommand cmd = fGARRERIAMain.DbMain.GetSqlStringCommand(str);
                fGARRERIAMain.DbMain.AddInParameter(cmd, "LANDI_NHANBANG", DbType.Int32, 1);
                fGARRERIAMain.DbMain.AddInParameter(cmd, "SO_THT", DbType.String, recordsymbol);
                fGARRERIAMain.DbMain.AddInParameter(cmd, "TRANG_THAI", DbType.String, "NEW");
                int act = fGARRERIAMain.DbMain.ExecuteNonQuery(cmd);
            }
            catch (Exception ex)
            {
                fGARRERIAMain.ExceptionManager.LogError("UpdateTable:" + ex.ToString());
            }
        }

        /// <summary>
        /// Unlike the static methods, this one works through the instance field
        /// cf21f16a9cc598330f22e380fc8945cfd. It sets LANDI_NHANBANG to 0 on every row with status
        /// NEW, with no SO_THT filter, so it clears in one statement the marks that UpdateTable
        /// sets row by row.
        /// </summary>
        private void ResetTable()
        {
            try
            {
                string str = "UPDATE Luulichvanhanh SET " + cf21f16a9cc598330f22e380fc8945cfd.DbMain.AddQuote("LANDI_NHANBANG") + " = @LANDI_NHANBANG";
                str = str + " WHERE @TRANG_THAI = " + cf21f16a9cc598330f22e380fc8945cfd.DbMain.AddQuote("TRANG_THAI");
                DbCommand cmd = cf21f16a9cc598330f22e380fc8945cfd.DbMain.GetSqlStringCommand(str);
                cf21f16a9cc598330f22e380fc8945cfd.DbMain.AddInParameter(cmd, "LANDI_NHANBANG", DbType.Int32, 0);
                cf21f16a9cc598330f22e380fc8945cfd.DbMain.AddInParameter(cmd, "TRANG_THAI", DbType.String, "NEW");
                int act = cf21f16a9cc598330f22e380fc8945cfd.DbMain.ExecuteNonQuery(cmd);
            }
            catch (Exception ex)
            {
                // A failed update is only logged with a "ResetTable:" prefix, so callers get no
                // sign that the flags were not cleared.
                cf21f16a9cc598330f22e380fc8945cfd.ExceptionManager.LogError("ResetTable:" + ex.ToString());
            }
        }
        
    }
}
