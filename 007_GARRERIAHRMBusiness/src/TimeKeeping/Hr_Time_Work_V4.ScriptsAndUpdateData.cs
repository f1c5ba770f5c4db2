/*
 * Two static helpers fill one column of a timekeeping DataTable and then save the table's new
 * rows. Run_SQL_Scripts picks one of three paths by the formula's prefix. A '|' directive copies
 * values between columns of the same table. A formula with the SQL_CAU_LENH_3 prefix is itself a
 * URL, and the JSON it returns becomes a DataTable. Any other formula runs as a SELECT script. A
 * fetched result table is matched to rows by collaborator ID and work date, and its second column
 * is copied in. UpdateData then clears early out times on new scan rows, copies the new rows into
 * a table shaped like HR_Time_Work and sends them to a stored procedure. Both methods catch
 * exceptions and report them through msg with a false return.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using HtmlAgilityPack;
using GARRERIA.Tools;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data.SqlClient;
using System.Data.Common;
using GARRERIA.Global;
using Newtonsoft.Json;
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V4 : ObjectBase
    {
        /// <summary>
        /// Returns true when columnName was filled for every live row, and false with msg set
        /// otherwise. Rows written before a failure keep their new values.
        /// </summary>
        public static bool Run_SQL_Scripts(GARRERIAMain garreriaMain, DataTable tblUpdate, string columnName, string formula, ref string msg)
        {
            try
            {
                DataTable tbl = null;

                // The formula must split on '|' into exactly four parts. Part 2 names a compare
                // column and part 3 a value column. For "a|b|C|V", a row whose target text equals
                // its C text gets its V value, and every other live row gets DBNull.
                if (formula.StartsWith(SQL_CAU_LENH_2))
                {
                    string[] arr = formula.Split("|".ToCharArray());
                    if (arr.Length != 4)
                    {
                        msg = String.Format(GARRERIA.Global.GlobalInfo.Message.Error.MSG70184, columnName, SQL_CAU_LENH_2, formula, "Formula Invalid!");
                        return false;
                    }

                    if (!tblUpdate.Columns.Contains(arr[2].Trim()))
                    {
                        msg = String.Format(GARRERIA.Global.GlobalInfo.Message.Error.MSG70185, columnName, SQL_CAU_LENH_2, formula, "Columns source is not exists!");
                        return false;

                    }

                    // The target and compare columns must both be String columns, so the text
                    // comparison below matches like with like.
                    if (tblUpdate.Columns[columnName].DataType != tblUpdate.Columns[arr[2].Trim()].DataType ||
                        tblUpdate.Columns[columnName].DataType != typeof(System.String))
                    {
                        msg = String.Format(GARRERIA.Global.GlobalInfo.Message.Error.MSG70184, columnName, SQL_CAU_LENH_2, formula, "Data types of columns are different!");
                        return false;
                    }

                    // The rows are copied into a list before the loop so that the loop walks a
                    // fixed set.
                    var listObj = tblUpdate.AsEnumerable().ToList();

                    foreach (var r in listObj)
                    {
                        // Rows with RowState Deleted and rows whose sDelete flag is true are left
                        // untouched. A DBNull in sDelete makes Convert.ToBoolean throw, which the
                        // outer catch turns into msg.
                        if (r.RowState != DataRowState.Deleted && !Convert.ToBoolean(r[CommonColumnName.sDelete]))
                        {
                            try
                            {
                                if (Convert.ToString(r[columnName]) == Convert.ToString(r[arr[2].Trim()]))
                                {
                                    r[columnName] = r[arr[3].Trim()];
                                }
                                else r[columnName] = DBNull.Value;
                                r.EndEdit();
                            }
                            catch (Exception e)
                            {
                                // The first failing row ends the whole directive with that row's
                                // exception text.
                                msg = e.Message;
                                return false;
                            }
                        }
                    }
                    return true;
                }
                else if (formula.StartsWith(SQL_CAU_LENH_3))
                    try
                    {
                        {
                            // The whole formula string is used as the request URL, and the GET
                            // blocks on .Result. The body must be JSON that Newtonsoft can read as
                            // a DataTable.
                            string responseBody = new HttpClient().GetAsync(formula).Result.Content.ReadAsStringAsync().Result;

                            tbl = (DataTable)Newtonsoft.Json.JsonConvert.DeserializeObject(responseBody, (typeof(DataTable)));

                            if (tbl == null)
                            {
                                msg = String.Format(GARRERIA.Global.GlobalInfo.Message.Error.MSG70186, columnName, SQL_CAU_LENH_3, formula);
                                return false;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        msg = String.Format(GARRERIA.Global.GlobalInfo.Message.Error.MSG70186, columnName, SQL_CAU_LENH_3, ex.Message);
                        return false;
                    }
                else
                {

                    // Scripts that fail the SELECT syntax check are refused before they reach the
                    // database.
                    if (!Functions.CheckSyntaxSelectSQL(formula))
                    {
                        msg = String.Format(GARRERIA.Global.GlobalInfo.Message.Error.MSG70185, columnName, SQL_CAU_LENH_1, formula, "Invalid SQL Script!");
                        return false;
                    }

                    string errorSQL = string.Empty;

                    // Execute_SQl_Column reports failure through errorSQL, so a non-empty errorSQL
                    // stops the method even if a table came back.
                    tbl = Execute_SQl_Column(garreriaMain, formula, ref errorSQL);

                    if (errorSQL != string.Empty)
                    {
                        msg = String.Format(GARRERIA.Global.GlobalInfo.Message.Error.MSG70186, columnName, SQL_CAU_LENH_1, errorSQL);
                        return false;
                    }
                }


                if (tbl == null)
                {
                    // A default message is written only when the caller's msg is still empty, so
                    // any text already in msg survives.
                    if (msg == string.Empty)
                    { msg = string.Format(GlobalInfo.Message.Format.MSG70190, columnName, SQL_CAU_LENH_1); }

                    return false;
                }
                // The result needs at least two columns and a two-column primary key. Rows.Find
                // below looks up that key by collaborator ID and then work date, and column index
                // 1 is the value copied in.
                if (tbl.Columns.Count < 2 || tbl.PrimaryKey.Length != 2)
                {
                    msg = String.Format(GARRERIA.Global.GlobalInfo.Message.Error.MSG70186, columnName, SQL_CAU_LENH_1, tbl.Columns.Count + " column(s)" + ", need 2 columns");
                    return false;
                }

                // Compatibility is judged by Type.Name. A Decimal target accepts Decimal, Double,
                // Int64 or Int32 results. Int64 accepts Int64 or Int32, Int32 accepts only Int32,
                // and DateTime accepts only DateTime. Other target types, such as String, are not
                // checked.
                string TypeUpdate = tblUpdate.Columns[columnName].DataType.Name;
                string TypeCaculator = tbl.Columns[1].DataType.Name;
               

                if (TypeUpdate.Equals("Decimal"))
                {
                    if (!TypeCaculator.Equals("Decimal") && !TypeCaculator.Equals("Double") && !TypeCaculator.Equals("Int64") && !TypeCaculator.Equals("Int32"))
                    {
                        msg = String.Format(GARRERIA.Global.GlobalInfo.Message.Error.MSG70186, columnName, SQL_CAU_LENH_1, formula);
                        return false;
                    }

                }
                if (TypeUpdate.Equals("Int64"))
                {
                    if (!TypeCaculator.Equals("Int64") && !TypeCaculator.Equals("Int32"))
                    {
                        msg = String.Format(GARRERIA.Global.GlobalInfo.Message.Error.MSG70186, columnName, SQL_CAU_LENH_1, formula);
                        return false;
                    }

                }
                if (TypeUpdate.Equals("Int32"))
                {
                    if (!TypeCaculator.Equals("Int32"))
                    {
                        msg = String.Format(GARRERIA.Global.GlobalInfo.Message.Error.MSG70186, columnName, SQL_CAU_LENH_1, formula);
                        return false;
                    }

                }



                if (TypeUpdate.Equals("DateTime"))
                {
                    if (!TypeCaculator.Equals("DateTime"))
                    {
                        msg = String.Format(GARRERIA.Global.GlobalInfo.Message.Error.MSG70186, columnName, SQL_CAU_LENH_1, formula);
                        return false;
                    }

                }

                var list = tblUpdate.AsEnumerable().ToList();

                foreach (var dr in list)
                {
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        if (!Convert.ToBoolean(dr[CommonColumnName.sDelete]))
                        {
                            // Both key parts are passed as strings, so the result's key values
                            // must equal the row's collaborator ID and the ToString text of its
                            // Work_Date once converted to the key column types.
                            DataRow r = tbl.Rows.Find(new Object[] { dr[CommonColumnName.sHr_Collaborator_ID].ToString(), dr["Work_Date"].ToString() });
                            if (r != null)
                            {
                                    // The cell is written only when its text form differs from the
                                    // result value.
                                    if (Convert.ToString(dr[columnName]) != r[1].ToString())
                                    {
                                        dr[columnName] = r[1];
                                    }
                            }
                            else
                            {
                                // Rows with no match are reset by target type: String becomes
                                // empty, a non-null non-zero Decimal becomes 0, and a non-null
                                // DateTime becomes DBNull. Int32 and Int64 targets keep their old
                                // value.
                                if (TypeUpdate.Equals("String"))
                                {
                                    if (Convert.ToString(dr[columnName]) != string.Empty)
                                    {
                                        dr[columnName] = string.Empty;
                                    }
                                }
                                if (TypeUpdate.Equals("Decimal"))
                                {
                                    if (!Convert.IsDBNull(dr[columnName]) && Convert.ToDecimal(dr[columnName]) != decimal.Zero)
                                    {
                                        dr[columnName] = 0;
                                    }
                                }
                                if (TypeUpdate.Equals("DateTime"))
                                {
                                    if (!Convert.IsDBNull(dr[columnName]))
                                    {
                                        dr[columnName] = DBNull.Value;
                                    }
                                }
                            }

                            // EndEdit runs for every live row, whether or not it was changed.
                            dr.EndEdit();
                        }
                    }
                }
               
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return false;
            }
            return true;
        }




        /// <summary>
        /// Returns true only when the stored procedure runs and its ErrorMessage output is empty.
        /// An empty tblUpdate, a tblSrc with no rows, and every caught exception all end in false.
        /// </summary>
        public static bool UpdateData(GARRERIAMain garreriaMain, DataTable tblUpdate, ref string msg)
        {
            Timesheet_Import_ConfigResponsitory _hr_Timesheet_Configs_V5 = new Timesheet_Import_ConfigResponsitory();
            try
            {
                if (tblUpdate.Rows.Count > 0)
                {
                    var server_time = Functions.GetDateTimeServer(garreriaMain);
                    // The TOP 1 query gives tblSrc the HR_Time_Work column set. Copies of new rows
                    // are appended after whatever row this query loaded.
                    string sql = "SELECT TOP 1 * FROM HR_Time_Work";

                    DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(sql);
                    DataTable tblSrc = garreriaMain.DbMain.LoadDataTable(cmd, "DataTable");

                    foreach (DataRow r in tblUpdate.Rows)
                    {
                        
                        // Only added rows with Effective = 1, Process_Flag = 1, HR_Type_Scan_ID =
                        // 801 and a Time_Out value are checked against the shift's afternoon out
                        // time.
                        if (r.RowState.Equals(DataRowState.Added))
                        {
                            if (Convert.ToInt32(r["Effective"]) == 1 && Convert.ToInt32(r["Process_Flag"]) == 1)
                            {
                                if (Convert.ToInt32(r["HR_Type_Scan_ID"]) == 801 && !Convert.IsDBNull(r["Time_Out"]))
                                {
                                    using (TimeKeepingEntities context = new TimeKeepingEntities())
                                    {
                                        DateTime? timeout = Convert.ToDateTime(r["Time_Out"]);
                                        HrTimeWorkViewModel param = new HrTimeWorkViewModel();
                                        param.Hr_Collaborator_Id = r["Hr_Collaborator_ID"].ToString().Trim();
                                        // Formatting with "s" and parsing back drops fractional
                                        // seconds before the timekeeping date is looked up.
                                        param.Time_Scan = Convert.ToDateTime(Convert.ToDateTime(timeout).ToString("s"));
                                        // The lookup returns both the timekeeping date and the
                                        // config ID whose times apply to this scan.
                                        var _timekeepingtime = _hr_Timesheet_Configs_V5.GetTimeKeepingDate(context, param);
                                        var workdate = _timekeepingtime.time_keeping_date;

                                        var confightid = _timekeepingtime.Hr_Timesheet_Config_ID;
                                        // The v4 config item is tried first, and GetItem is used
                                        // only when GetItemv4 returns null.
                                        var _item = _hr_Timesheet_Configs_V5.GetItemv4(context, confightid);
                                        if(_item == null)
                                        {
                                            _item = _hr_Timesheet_Configs_V5.GetItem(context, confightid);
                                        }
                                        // Joins the timekeeping date with the time of day of
                                        // Afternoon_Out_Time. A date D and 17:30:00 give D
                                        // 17:30:00. Text is used with an invariant culture so both
                                        // sides use the same format.
                                        DateTime afternoonouttime = DateTime.ParseExact((workdate.Value.ToString("dd/MM/yyyy") + " " + _item.Afternoon_Out_Time.Value.ToString("HH:mm:ss")), "dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
                                        DateTime sbtime = (TimeSpan.Compare(_item.Afternoon_Out_Time.Value.TimeOfDay, TimeSpan.Parse("00:00:00")) == -1) ? afternoonouttime.AddDays(1) : afternoonouttime;

                                        // A Time_Out earlier than the configured out time is
                                        // cleared. With 17:30 configured, a 16:00 scan is removed
                                        // and an 18:00 scan is kept.
                                        if (sbtime> timeout)
                                        {
                                            r["Time_Out"] = DBNull.Value;
                                        }
                                    }
                                }
                            }
                        }
                     }

                    //COPY ROW
                    foreach (DataRow r in tblUpdate.Rows)
                    {
                        // Copying is driven by tblSrc's column names, so tblUpdate must contain
                        // every HR_Time_Work column. A missing column throws, and the outer catch
                        // reports it.
                        if (r.RowState == DataRowState.Added)
                        {
                            if (!Convert.ToBoolean(r[CommonColumnName.sDelete]))
                            {
                                DataRow dr = tblSrc.NewRow();

                                foreach (DataColumn c in tblSrc.Columns)
                                {
                                    dr[c.ColumnName] = r[c.ColumnName];
                                    // The creator, creation time and local network columns are
                                    // overwritten with the current user's values and the server
                                    // time read at the start of the method.
                                    if (c.ColumnName.Equals(CommonColumnName.sUser_Create_ID))
                                    {
                                        dr[c.ColumnName] = garreriaMain.UserInfo.UserID;
                                    }
                                    else if (c.ColumnName.Equals(CommonColumnName.sCreate_Date))
                                    {
                                        dr[c.ColumnName] = server_time;
                                    }
                                    else if (c.ColumnName.Equals(CommonColumnName.sLocal_Network_Create))
                                    {
                                        dr[c.ColumnName] = garreriaMain.UserInfo.Local_network;
                                    }

                                }

                                dr.EndEdit();
                                tblSrc.Rows.Add(dr);
                            }
                        }

                    }

                        //SAVED CLIENT
                        try
                        {
                            if (tblSrc.Rows.Count > 0)
                            {
                                // Connection encryption is switched off only for the procedure
                                // call. The finally block turns it back on whether the call
                                // succeeds or fails.
                                garreriaMain.SetConnectionEncryption(false);
                                sql = "SP_HR_Save_DateTimekeeping";

                                //Update Proc

                                cmd = garreriaMain.DbMain.GetSqlStringCommand(sql);
                                cmd.CommandType = CommandType.StoredProcedure;

                                // The whole of tblSrc goes to the procedure as one Structured
                                // (table-valued) parameter. SqlParameter ties this call to the SQL
                                // Server provider.
                                cmd.Parameters.Add(new SqlParameter("TimekeepingData", tblSrc) { SqlDbType = SqlDbType.Structured });

                                // The procedure reports failure through this output parameter,
                                // which can hold up to 2000 characters.
                                garreriaMain.DbMain.AddOutParameter(cmd, ErrorMessage, System.Data.DbType.String, 2000);
                                int _ret = garreriaMain.DbMain.ExecuteNonQuery(cmd);                            

                                // A DBNull output becomes an empty string, which counts as
                                // success.
                                msg = cmd.Parameters[ErrorMessage].Value.ToString();
                                var _errorStr = msg;

                                if (_errorStr != string.Empty)
                                {
                                    return false;
                                }
                                return true;

                            }
                        }
                        catch (Exception ex)
                        {
                            // The exception is logged and its text put in msg, and control falls
                            // through to return false.
                            ExceptionManager.SaveLogError("LogErr", ex);
                            msg = ex.Message;
                        }
                        finally
                        {
                            garreriaMain.SetConnectionEncryption(true);
                        }
                    }
            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError("LogErr", ex);
                msg = ex.Message;
            }
            // Every path that did not return true from the save ends here with false.
            return false;
        }
    }
}
