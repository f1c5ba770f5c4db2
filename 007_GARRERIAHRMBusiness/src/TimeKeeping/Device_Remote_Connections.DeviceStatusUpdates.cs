/*
 * Writes device punch records into table FH_10030 and reads or resets single columns there.
 * UpdateUser turns one split device record into a new inserted row. GetMachineByIP and
 * GetServerType each read one column from the row whose F_10030501 matches the field
 * c060f038a9bf3eb439dd5aaa03adb8aa0. Three update methods set F_10030405 to 0, each for a
 * different selection of rows. All SQL goes through GARRERIAMain.DbMain, with placeholders from
 * BuildParameterName registered under the same names. The two lookups log errors and throw them
 * again; the other methods log errors and carry on.
 */
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Data;
using System.Data.Common;
/// <summary>
///     Update status machien and update user_info  
///     - update command_lost
///     - update status device is offline or online 
/// </summary>   
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Device_Remote_Connections : GARRERIA.Base.Classes.ObjectBase
    {
        #region Private method
        /// <summary>
        /// Reads fixed positions of the split record: 3 is the ID, 5 the timestamp, 9 the verify
        /// type and 11 the in/out flag. A record with fewer than 12 elements throws an index error,
        /// which the outer catch logs, and nothing is inserted.
        /// </summary>
        private void UpdateUser(string[] _ArrayStrForSql)
        {
            try
            {
                long __ID = Conversions.ToLong(_ArrayStrForSql[3]);
                DateTime dt = Conversions.ToDate(_ArrayStrForSql[5]);
                // Seconds are dropped so the stored time is whole minutes; for example 08:15:42 is
                // stored as 08:15:00. date1 keeps only the calendar day for the date-only column.
                DateTime dt1 = new DateTime(dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, 0);
                DateTime date1 = new DateTime(dt1.Year, dt1.Month, dt1.Day);
                DateTime dtoday = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(this.GARRERIAMain);
                DateTime datetoday = new DateTime(dtoday.Year, dtoday.Month, dtoday.Day);
                int __VerifyType = Conversions.ToInteger(_ArrayStrForSql[9]);
                int __InOut = Conversions.ToInteger(_ArrayStrForSql[11]);

                // Element 15 is read only when the record is long enough. A non-numeric value
                // there, such as an empty string, becomes 16; a numeric one like "4" replaces the
                // verify type from element 9.
                if (_ArrayStrForSql.Length > 15)
                {
                    __VerifyType = Conversions.ToInteger(Interaction.IIf(!Versioned.IsNumeric(_ArrayStrForSql[15]), short.Parse("16"), _ArrayStrForSql[15]));
                }

                // Insert failures are logged here and not thrown again; parsing failures reach the
                // outer log.
                try
                {
                    // The insert text is joined from 25 pieces: the column list, then placeholders
                    // and separators in the same order as the columns. Each placeholder name has
                    // to match an AddInParameter name below, or the command fails at execution.
                    string[] __Array = new string[25];

                    #region Query Text
                    __Array[0] = "INSERT INTO fh_10030 (f_10030003, f_10030010, f_10030052, f_10030054, f_10030021, f_10030401, f_10030008, f_10030410, f_10030502, f_10030503, f_00001004, f_00001104)" + "\r" + "VALUES (";
                    __Array[1] = this.GARRERIAMain.BuildParameterName("@F_10030003");
                    __Array[2] = ", ";
                    __Array[3] = this.GARRERIAMain.BuildParameterName("@F_10030010");
                    __Array[4] = ", ";
                    __Array[5] = this.GARRERIAMain.BuildParameterName("@F_10030052");
                    __Array[6] = ", ";
                    __Array[7] = this.GARRERIAMain.BuildParameterName("@F_10030054");
                    __Array[8] = ", ";
                    __Array[9] = this.GARRERIAMain.BuildParameterName("@F_10030021");
                    __Array[10] = ", ";
                    __Array[11] = this.GARRERIAMain.BuildParameterName("@F_10030401");
                    __Array[12] = ", ";
                    __Array[13] = this.GARRERIAMain.BuildParameterName("@F_10030008");
                    __Array[14] = ", ";
                    __Array[15] = this.GARRERIAMain.BuildParameterName("@F_10030410");
                    __Array[16] = ", ";
                    __Array[17] = this.GARRERIAMain.BuildParameterName("@F_10030502");
                    __Array[18] = ", ";
                    __Array[19] = this.GARRERIAMain.BuildParameterName("@F_10030503");
                    __Array[20] = ", ";
                    __Array[21] = this.GARRERIAMain.BuildParameterName("@F_00001004");
                    __Array[22] = ", ";
                    __Array[23] = this.GARRERIAMain.BuildParameterName("@F_00001104");
                    __Array[24] = ")";

                    string __Query = string.Concat(__Array);
                    #endregion

                    DbCommand _Cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(__Query);

                    // Each insert gets a fresh Guid key, so sending the same record twice adds two
                    // rows rather than being rejected by that key.
                    this.GARRERIAMain.DbMain.AddInParameter(_Cmd, "@F_10030003", DbType.Guid, Guid.NewGuid());
                    this.GARRERIAMain.DbMain.AddInParameter(_Cmd, "@F_10030010", DbType.Int32, __InOut);
                    this.GARRERIAMain.DbMain.AddInParameter(_Cmd, "@F_10030052", DbType.DateTime, dt1);
                    this.GARRERIAMain.DbMain.AddInParameter(_Cmd, "@F_10030054", DbType.Date, date1);
                    this.GARRERIAMain.DbMain.AddInParameter(_Cmd, "@F_10030021", DbType.String, "");
                    // This fills F_10030401, the same column that GetMachineByIP reads back.
                    this.GARRERIAMain.DbMain.AddInParameter(_Cmd, "@F_10030401", DbType.Int32, c88d4d9aa8cb98fa5b7606cf3be54daaf);
                    this.GARRERIAMain.DbMain.AddInParameter(_Cmd, "@F_10030008", DbType.Int32, __ID);
                    this.GARRERIAMain.DbMain.AddInParameter(_Cmd, "@F_10030410", DbType.String, "");
                    this.GARRERIAMain.DbMain.AddInParameter(_Cmd, "@F_10030502", DbType.Int32, 0);
                    this.GARRERIAMain.DbMain.AddInParameter(_Cmd, "@F_10030503", DbType.String, "");
                    // The last two columns record the logged-in user's ID and the server time read
                    // earlier, not the device time.
                    this.GARRERIAMain.DbMain.AddInParameter(_Cmd, "@F_00001004", DbType.Int64, this.GARRERIAMain.UserInfo.UserID);
                    this.GARRERIAMain.DbMain.AddInParameter(_Cmd, "@F_00001104", DbType.DateTime, dtoday);

                    // The affected-row count is not checked; a failed insert is reported only
                    // through the inner catch.
                    int _Af1 = this.GARRERIAMain.DbMain.ExecuteNonQuery(_Cmd);
                }
                catch (System.Exception ex)
                {
                    this.cf21f16a9cc598330f22e380fc8945cfd.ExceptionManager.LogError("Update User Insert :" + ex.ToString());
                }
            }
            catch (System.Exception exx)
            {
                this.cf21f16a9cc598330f22e380fc8945cfd.ExceptionManager.LogError("Update User :" + exx.ToString());
            }
        }

        /// <summary>
        /// Gives the F_10030401 value as text, or an empty string when no row matches, because
        /// ExecuteScalar returns null when there is no row. A database NULL converts to an empty
        /// string through ToString.
        /// </summary>
        private string GetMachineByIP()
        {
            string _V = string.Empty;
            try
            {
                string ft = "Select F_10030401 From FH_10030 where F_10030501=" + this.GARRERIAMain.BuildParameterName("@00001");
                DbCommand _Cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(ft);
                this.GARRERIAMain.DbMain.AddInParameter(_Cmd, "@00001", DbType.String, c060f038a9bf3eb439dd5aaa03adb8aa0);
                object _objRs = this.GARRERIAMain.DbMain.ExecuteScalar(_Cmd);
                if (_objRs != null)
                {
                    _V = _objRs.ToString();
                    return _V;
                }
            }
            catch (System.Exception ex)
            {
                // The error is logged here and then thrown again, so callers must handle a
                // database failure themselves.
                this.cf21f16a9cc598330f22e380fc8945cfd.ExceptionManager.LogError("Process GetMachineByIP :" + ex.ToString());
                ProjectData.SetProjectError(ex);
                throw ex;
            }
            return _V;
        }

        /// <summary>
        /// Gives F_10030403 as a short. It is 0 when no row matches, and also when the stored value
        /// does not parse, because TryParse sets the out value to 0 on failure.
        /// </summary>
        private short GetServerType()
        {
            short _V = 0;
            try
            {
                string serverTypeSql = "Select F_10030403 From FH_10030 where F_10030501=" + this.GARRERIAMain.BuildParameterName("@00001");
                DbCommand _Cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(serverTypeSql);
                this.GARRERIAMain.DbMain.AddInParameter(_Cmd, "@00001", DbType.String, c060f038a9bf3eb439dd5aaa03adb8aa0);
                object _objRs = this.GARRERIAMain.DbMain.ExecuteScalar(_Cmd);
                if (_objRs != null)
                {
                    bool _ok = short.TryParse(_objRs.ToString(), out _V);
                    return _V;
                }
            }
            catch (System.Exception ex)
            {
                this.cf21f16a9cc598330f22e380fc8945cfd.ExceptionManager.LogError("Process GetServerType :" + ex.ToString());
                ProjectData.SetProjectError(ex);
                throw ex;
            }
            return _V;
        }

        private void UpdateCommand_Lost(string _Cmd)
        {
            try
            {
                string _strate = "Update FH_10030 Set F_10030405=" + this.GARRERIAMain.BuildParameterName("@F_10030501") + " ";
                _strate = _strate + "WHERE F_10030401=" + this.GARRERIAMain.BuildParameterName("@00001");

                DbCommand _Cmd1 = this.GARRERIAMain.DbMain.GetSqlStringCommand(_strate);
                this.GARRERIAMain.DbMain.AddInParameter(_Cmd1, "@F_10030501", DbType.Int32, 0);
                this.GARRERIAMain.DbMain.AddInParameter(_Cmd1, "@00001", DbType.String, _Cmd);

                // The affected-row count is converted to text but not used, so a match on zero
                // rows looks the same to callers as a successful update.
                String _objRs = Conversions.ToString(this.GARRERIAMain.DbMain.ExecuteNonQuery(_Cmd1));
            }
            catch (System.Exception ex)
            {
                this.cf21f16a9cc598330f22e380fc8945cfd.ExceptionManager.LogError("Update Command_Lost Process :" + ex.ToString());
            }
        }
        /// <summary>
        /// Same reset as UpdateCommand_Lost, but for every row where F_10030005 is 0. That literal
        /// is written into the SQL text rather than passed as a parameter.
        /// </summary>
        private void UpdateCommand_LostForNull()
        {
            try
            {
                string _str = "Update FH_10030 Set F_10030405=" + this.GARRERIAMain.BuildParameterName("@F_10030501") + " ";
                _str = _str + "WHERE F_10030005=0";

                DbCommand _Cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(_str);
                this.GARRERIAMain.DbMain.AddInParameter(_Cmd, "@F_10030501", DbType.Int32, 0);

                String _objRs = Conversions.ToString(this.GARRERIAMain.DbMain.ExecuteNonQuery(_Cmd));
            }
            catch (System.Exception ex)
            {
                this.cf21f16a9cc598330f22e380fc8945cfd.ExceptionManager.LogError("Update Command_Lost for Hide Null:" + ex.ToString());
            }
        }

        /// <summary>
        /// Same reset as UpdateCommand_LostForNull, but the 0 compared with F_10030005 is passed as
        /// the string parameter "0". Failures are logged and not thrown again, so the caller is not
        /// told if the update failed.
        /// </summary>
        public void UpdateStatusOfMachine_Off_OnStop() // begin service to update Current_Command_Lost and OFF state User
        {
            try
            {
                string ft = "Update FH_10030 Set F_10030405=" + this.GARRERIAMain.BuildParameterName("@F_10030501");
                ft = ft + " WHERE F_10030005=" + this.GARRERIAMain.BuildParameterName("@Fld");

                DbCommand _Cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(ft);
                this.GARRERIAMain.DbMain.AddInParameter(_Cmd, "@F_10030501", DbType.Int32, 0);
                this.GARRERIAMain.DbMain.AddInParameter(_Cmd, "@Fld", DbType.String, "0");
                String _objRs = Conversions.ToString(this.GARRERIAMain.DbMain.ExecuteNonQuery(_Cmd));
            }
            catch (System.Exception ex)
            {
                this.cf21f16a9cc598330f22e380fc8945cfd.ExceptionManager.LogError("Update Status Machine OFF Process :" + ex.ToString());
            }
        }
        #endregion
    }
}
