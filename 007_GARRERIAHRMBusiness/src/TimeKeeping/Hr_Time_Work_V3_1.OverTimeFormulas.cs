/*
 * Fills computed overtime columns in the loaded timekeeping table by running configured SQL
 * formulas, and provides helpers for shift-plan updates and leave-reason lookups. Run_SQL_Scripts
 * reads the overtime config table from DataSet, turns each non-empty formula into a query bounded
 * by Day_Start and Day_End, and writes the returned values into the matching rows of DataTable.
 * The shift update calls a stored procedure and treats an empty output message as success. The
 * reason helpers search the Hr_Reason table that must already be loaded into the passed or owned
 * DataSet.
 */
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.HR;
using System;
using GARRERIA.ShareBusiness.HR;
using HtmlAgilityPack;
using Newtonsoft.Json;
using System.Data.Common;
using System.Net.Http;
using GARRERIA.Base.Systems;
using GARRERIA.Global;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V3_1 : ObjectBase
    {
        /// <summary>
        /// Processes config rows in table order and stops at the first failing formula, so columns
        /// filled by earlier formulas keep their new values. list_employee_id holds ids separated
        /// by carriage returns; blank or whitespace input updates every non-deleted row instead.
        /// </summary>
        public bool Run_SQL_Scripts(string list_employee_id,ref string error)
        {
            bool ret = true;
            try
            {
                foreach (DataRow item_config in DataSet.Tables[Hr_Over_Time_Config.__Hr_Over_Time_Config].Rows)
                {
                    string hr_formula = item_config[Hr_Over_Time_Config.__Hr_Over_Time_Config_Formula].ToString().Trim();
                    if (hr_formula.Length > 0)
                    {
                        // The target column is the config ID with APP.PREFIX removed, so the
                        // timekeeping table needs a column of exactly that name or the assignment
                        // below throws and the method returns false.
                        string field_name = item_config[Hr_Over_Time_Config.__Hr_Over_Time_Config_ID].ToString().Replace(APP.PREFIX, "");

                        // The "/" in this custom format is the culture's date separator, so the
                        // text placed into the SQL depends on the current culture.
                        hr_formula = hr_formula.Replace("@EndDate_End_Month@", Day_End.ToString("yyyy/MM/dd HH:mm:ss"));
                        hr_formula = hr_formula.Replace("@EndDate_Start_Month@", Day_Start.ToString("yyyy/MM/dd HH:mm:ss"));

                        // Cleared before each formula so the message added below comes only from
                        // this query.
                        error = string.Empty;
                        DataTable result = Hr_Over_Time_Config.Execute_SQl_Column(GARRERIAMain, hr_formula, ref error);

                        if (result == null)
                        {
                            // Prefixing the config name tells the caller which formula failed, for
                            // example "Night OT : <db message>".
                            error = item_config[Hr_Over_Time_Config.__Hr_Over_Time_Config_Name].ToString() + " : " + error;
                            return false;
                        }
                        else
                        {
                            try
                            {
                                if (list_employee_id.Trim().Length > 0)
                                {
                                    // Splitting on '\r' alone leaves '\n' at the start of later
                                    // ids when lines end in "\r\n"; the Trim calls below remove
                                    // it.
                                    foreach (string id in list_employee_id.Trim().Split(Convert.ToChar(0x0D)))
                                    {
                                        if (id.Trim().Length > 0)
                                        {
                                            // Every listed id rescans all rows, so the cost grows
                                            // with ids times rows, and a repeated id just rewrites
                                            // the same value.
                                            foreach (DataRow item in DataTable.Rows)
                                            {

                                                if (item.RowState != DataRowState.Deleted)
                                                {
                                                    if (id.Trim() == item[Hr_Time_Work_V3.__Employee_ID].ToString())
                                                    {
                                                        // Find needs the result table's primary key to be
                                                        // (employee id, work day) in that order; it throws
                                                        // otherwise. The third column of the matched row is
                                                        // the computed value.
                                                        DataRow r = result.Rows.Find(new object[] { item[Hr_Time_Work_V3.__Employee_ID], item[Hr_Time_Work_V3.__Day_Work] });
                                                        if (r != null)
                                                        {
                                                            item[field_name] = r[2];
                                                        }
                                                        else
                                                        {
                                                            // Rows with no result are set to 0, so earlier
                                                            // values in this column never survive a rerun.
                                                            item[field_name] = 0;
                                                        }

                                                        // EndEdit commits the edit opened by the assignment
                                                        // above.
                                                        item.EndEdit();
                                                    }
                                                }

                                            }
                                        }

                                    }
                                }
                                else
                                {
                                    foreach (DataRow item in DataTable.Rows)
                                    {

                                        if (item.RowState != DataRowState.Deleted)
                                        {

                                            DataRow r = result.Rows.Find(new object[] { item[Hr_Time_Work_V3.__Employee_ID], item[Hr_Time_Work_V3.__Day_Work] });
                                            if (r != null)
                                            {
                                                item[field_name] = r[2];
                                            }
                                            else
                                            {
                                                item[field_name] = 0;
                                            }

                                            item.EndEdit();

                                        }

                                    }
                                }
                                ret = true;
                            }
                            catch (Exception ex)
                            {
                                error = ex.Message;
                                return false;
                            }



                        }
                    }
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }

            return ret;
        }



        public static bool UpdateHrShiftPlanEmployee(GARRERIAMain garreriaMain, string employeeId, string shiftId, DateTime dayUpdate, ref string msg)
        {
            try
            {
                // The key packs user id, client IP and machine name with empty slots between them,
                // then is cut to 100 characters before it is sent as @Key_Key.
                string key = StringCompressTool.CompressString(new string[] { garreriaMain.UserInfo.UserID, string.Empty, garreriaMain.UserInfo.ClientIP, string.Empty, garreriaMain.UserInfo.ClientMachineName, });
                key = key.Length <= 100 ? key : key.Substring(0, 100);
                DbCommand command = garreriaMain.DbMain.GetSqlStringCommand("sp_Upd_Hr_Shift_Plan_Employee_One");
                command.CommandType = CommandType.StoredProcedure;
                garreriaMain.DbMain.AddInParameter(command, "@Employee_ID", DbType.String, employeeId);
                garreriaMain.DbMain.AddInParameter(command, "@Shift_ID", DbType.String, shiftId);
                garreriaMain.DbMain.AddInParameter(command, "@Day_Update", DbType.DateTime, dayUpdate);
                garreriaMain.DbMain.AddInParameter(command, "@UserID_Update", DbType.String, garreriaMain.UserInfo.UserID);
                garreriaMain.DbMain.AddInParameter(command, "@Key_Key", DbType.String, key);
                garreriaMain.DbMain.AddOutParameter(command, "@Message", DbType.String, 4000);
                object procedureResult = garreriaMain.DbMain.ExecuteScalar(command);
                // A NULL output becomes DBNull, whose ToString is empty, so a procedure that never
                // sets @Message counts as success.
                msg = command.Parameters["@Message"].Value.ToString();
                return msg.Equals(string.Empty) ? true : false;
            }
            catch (Exception exception)
            {
                msg = exception.Message;
            }
            return false;
        }

        #region Hàm Nghiệp Vụ Nghỉ Phép

        /// <summary>
        /// True only when the reason exists and its Reason_Type is 1; an unknown id returns false.
        /// Find requires Hr_Reason to have a primary key on the reason id.
        /// </summary>
        public static bool CheckIsLeave(DataSet dataSet, string leave_reason_id)
        {
            DataRow dataRowReason = dataSet.Tables[Hr_Reason.__Hr_Reason].Rows.Find(leave_reason_id);
            if (dataRowReason != null)
            {
                if (Convert.ToInt16(dataRowReason[Hr_Reason.__Reason_Type]) == 1)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Both the priority flag and the override flag must equal 1; an empty id returns false
        /// without a lookup.
        /// </summary>
        public static bool CheckIsPriorityAndOvrride(DataSet dataSet, string leave_reason_id)
        {
            if (leave_reason_id.Length > 0)
            {
                DataRow dataRowReason = dataSet.Tables[Hr_Reason.__Hr_Reason].Rows.Find(leave_reason_id);
                if (dataRowReason != null)
                {
                    if (Convert.ToInt16(dataRowReason[Hr_Reason.__Leave_Is_Priority]) == 1)
                    {
                        if (Convert.ToInt16(dataRowReason[Hr_Reason.__Leave_Is_Ovrride]) == 1)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        public string GetIs_Forget()
        {
            return cef3ff3b0792ba84764f139e85a2ec8c4;
        }

        /// <summary>
        /// Returns the id of the first non-deleted reason, in table order, whose kind equals
        /// Hr_Reason_Type.Is_Unknow, or an empty string when none matches.
        /// </summary>
        public string GetIs_Unknow()
        {
            foreach (DataRow row in DataSet.Tables[Hr_Reason.__Hr_Reason].Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    if (row[Hr_Reason.__Reason_Kind].ToString() == Hr_Reason_Type.Is_Unknow)
                    {
                        return row[Hr_Reason.__Reason_ID].ToString();
                    }
                }
            }

            return string.Empty;
        }

       

       


        /// <summary>
        /// Xóa lý do nghỉ phép
        /// </summary>
        public bool Delete_Leave_Reason(string condition)
        {
            // Failure and exceptions both return false; exceptions are logged under the Hr_Work
            // table name rather than rethrown.
            try
            {
                if (Hr_Employee_Leave.Delete_Leave_Reason(GARRERIAMain, condition))
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError(Hr_Work.__Table_Name, ex);
            }

            return false;
        }

        #endregion
    }
}
