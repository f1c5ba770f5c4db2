/*
 * Checks vehicle bookings in Hr_Vm_Register for time conflicts and loads one booking that overlaps
 * a requested span. CheckVehicelEmpty queries the bookings of a vehicle whose times overlap the
 * requested interval and drops the booking identified by pr_key. It reports the first remaining
 * conflict through its ref string. Update_Vm_Register_Wait runs a similar overlap query limited to
 * one key and vehicle, and returns the matching rows wrapped in a fresh Hr_Vm_Register, or null.
 * Both methods only read through GARRERIAMain.DbMain and use the same parameter names for vehicle,
 * status and times.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.VM
{
    public partial class Hr_Vm_Register : ObjectBase
    {
        /// <summary>
        /// Returns true when the vehicle has no conflicting booking in the span and false
        /// otherwise. On false, output receives an HTML message built from the first conflicting
        /// row; on true, output is left as passed in. pr_key names the booking being checked, so
        /// that booking is not reported as conflicting with itself.
        /// </summary>
        public bool CheckVehicelEmpty(string pr_key, string vehice_id, DateTime time_start, DateTime time_end, ref string output)
        {
            // Desktop form of the query: bookings of the vehicle whose STATUS differs from the
            // status parameter and whose times match any of three inclusive overlap clauses. With
            // an existing booking from 08:00 to 10:00 and a request from 09:00 to 11:00, the
            // second clause matches because 10:00 >= 09:00 and 08:00 <= 11:00. A booking from
            // 11:00 to 12:00 also matches because 11:00 <= 11:00, so back-to-back bookings count
            // as a conflict.
            string query = GARRERIAMain.GARRERIAConvert.ToQuery(new string[]
              {
                  "SELECT ",
                  GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_PR_KEY,
                  ",",
                  GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_EMP_ID,
                  ",",
                  GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_VEHICE_NAME,
                  ",",
                  GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_GO_TIME,
                  ",",
                  GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_RE_TIME,
                  " FROM Hr_Vm_Register",
                  " LEFT JOIN Hr_Emp_Info on Hr_Emp_Info.empl_id = Hr_Vm_Register.EMP_ID",
                  " LEFT JOIN Hr_Vm_Manager on Hr_Vm_Manager.VEHICE_ID = Hr_Vm_Register.VEHICE_ID",
                  " WHERE ",
                   GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_VEHICE_ID, "=@",GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_VEHICE_ID,
                   " AND ",GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_STATUS," <>@",GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_STATUS,
                    " AND( (",GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_GO_TIME," <=@",GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_GO_TIME,
                    "And ",GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_RE_TIME,">=@",GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_RE_TIME,")",
                    "OR (",GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_RE_TIME,">=@",GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_GO_TIME,
                    "And ",GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_GO_TIME,"<=@",GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_RE_TIME,")",
                     "OR (",GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_GO_TIME," >=@",GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_GO_TIME,
                    "And ",GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_GO_TIME,"<=@",GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_RE_TIME,")",
                    ")"
                    
              });
            // Under the web flag the query is replaced. The status filter becomes equality on the
            // transaction status, and the selected time columns come from the string-form
            // constants instead of GO_TIME and RE_TIME. The time filters in the WHERE clause are
            // unchanged.
            if (GARRERIAMain.IsWeb)
            {
                query = GARRERIAMain.GARRERIAConvert.ToQuery(new string[]
                 {
                  "SELECT ",
                  GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_PR_KEY,
                  ",",
                  GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_EMP_ID,
                  ",",
                  GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_VEHICE_NAME,
                  ",",
                  GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_GO_TIME_STRING,
                  ",",
                  GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_RE_TIME_STRING,
                  " FROM Hr_Vm_Register",
                  " LEFT JOIN Hr_Emp_Info on Hr_Emp_Info.empl_id = Hr_Vm_Register.EMP_ID",
                  " LEFT JOIN Hr_Vm_Manager on Hr_Vm_Manager.VEHICE_ID = Hr_Vm_Register.VEHICE_ID",
                   " WHERE ",
                   GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_VEHICE_ID, "=@",GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_VEHICE_ID,
                   " AND ",GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_Tran_Status," =@",GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_Tran_Status,
                    " AND( (",GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_GO_TIME," <=@",GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_GO_TIME,
                    "And ",GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_RE_TIME,">=@",GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_RE_TIME,")",
                    "OR (",GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_RE_TIME,">=@",GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_GO_TIME,
                    "And ",GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_GO_TIME,"<=@",GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_RE_TIME,")",
                     "OR (",GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_GO_TIME," >=@",GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_GO_TIME,
                    "And ",GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_GO_TIME,"<=@",GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_RE_TIME,")",
                    ")"

                 });
            }
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_VEHICE_ID, DbType.String, vehice_id);
            // Both status parameters are added whichever query was built. The desktop query
            // compares STATUS against the approval value, and the web query compares the
            // transaction status against the approved value.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_STATUS, DbType.String, ShareBusiness.HR.Hr_Vm_Register_Status.APPROVAL);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_Tran_Status, DbType.String, GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.APPROVED);
            // time_start and time_end bind to parameters named after GO_TIME and RE_TIME. The
            // clauses compare stored times against both bounds, so the parameter names do not say
            // which column each bound is checked against.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_GO_TIME, DbType.DateTime, time_start);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_RE_TIME, DbType.DateTime, time_end);
            DataTable dt = GARRERIAMain.DbMain.LoadDataTable(dbCommand, "");
            // No overlapping row at all means the vehicle is free, and the pr_key filter below is
            // not needed.
            if (dt.Rows.Count <= 0)
            {
                return true;
            }
            // Filters in memory rather than in SQL, removing the row whose key equals pr_key so
            // that editing an existing booking does not collide with its own stored times. pr_key
            // is placed inside single quotes in the DataTable filter expression.
            DataRow[] drVehicle = dt.Select(GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_PR_KEY + " <> '" + pr_key + "'");
            if (drVehicle.Length > 0)
            {
                // Only the first remaining row is described. The message is Vietnamese text joined
                // with HTML line breaks and lists that booking's key, employee id, vehicle name,
                // start time and end time.
                output = "Xin lỗi bạn xe này đã có lịch đăng ký với mã hồ sơ là:" + drVehicle[0][GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_PR_KEY].ToString() + "<br />Cấp phép bởi"+ drVehicle[0][GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_EMP_ID].ToString() + "<br />Biển số xe:"+ drVehicle[0][GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_VEHICE_NAME].ToString() +"<br />Thời gian bắt đầu:"+ drVehicle[0][GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_GO_TIME].ToString() + "<br />Thời gian kết thúc:"+ drVehicle[0][GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_RE_TIME].ToString() + "<br />Vui lòng kiểm tra lại.";
                return false;
            }
            // Every overlapping row was the booking identified by pr_key.
            return true;
        }
        /// <summary>
        /// Loads the booking identified by pr_key for vehicle vehice_id when its status is not WAIT
        /// and its times overlap the span. It returns that booking wrapped in a new Hr_Vm_Register,
        /// or null. Only a SELECT is issued and nothing is written.
        /// </summary>
        public Hr_Vm_Register Update_Vm_Register_Wait(string pr_key,string vehice_id,DateTime time_start,DateTime time_end)
        {
            // A new instance using the same GARRERIAMain context. Its DataSet receives the rows,
            // so the instance this method is called on is left untouched.
            Hr_Vm_Register hr_Vm_Register = new Hr_Vm_Register(GARRERIAMain);   
            // The key and vehicle filters narrow the result to that one booking. The time clauses
            // then only decide whether it is returned. The first clause is a booking that covers
            // the span. The second is a booking ending at or after the start and starting at or
            // before the end. The third is a booking starting inside the span. The bounds are inclusive.
            string query = GARRERIAMain.GARRERIAConvert.ToQuery(new string[]
                {
                "SELECT * FROM Hr_Vm_Register",
                " LEFT JOIN Hr_Emp_Info on Hr_Emp_Info.empl_id=Hr_Vm_Register.EMP_ID",
                " LEFT JOIN Hr_Vm_Manager on Hr_Vm_Manager.VEHICE_ID = Hr_Vm_Register.VEHICE_ID",
                "  WHERE " + GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_PR_KEY + "=@" + GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_PR_KEY,
                " AND " + GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_VEHICE_ID + "=@" + GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_VEHICE_ID,
                " AND " + GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_STATUS + "<>@" + GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_STATUS,
                " AND ((" + GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_GO_TIME + "<=@" + GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_GO_TIME,
                " AND " + GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_RE_TIME + ">=@" + GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_RE_TIME + ")",
                " OR (" + GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_RE_TIME + ">=@" + GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_GO_TIME,
                " AND " + GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_GO_TIME + "<=@" + GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_RE_TIME + ")",
                " OR (" + GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_GO_TIME + "<=@" + GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_RE_TIME,
                " AND " + GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_GO_TIME + ">=@" + GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_GO_TIME + "))"

                });
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_PR_KEY, DbType.String, pr_key);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_VEHICE_ID, DbType.String, vehice_id);
            // Here the status parameter carries the WAIT value, so the query leaves out bookings
            // still in that state.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_STATUS, DbType.String, ShareBusiness.HR.Hr_Vm_Register_Status.WAIT);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_GO_TIME, DbType.DateTime, time_start);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIAMain.GARRERIAConstant.Hr.Hr_Vm_Register_RE_TIME, DbType.DateTime, time_end);
            // Fills the table named by TableName inside the new instance's DataSet. The next line
            // points DataTable at that table so callers can read the rows through it.
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, hr_Vm_Register.DataSet, hr_Vm_Register.TableName);
            hr_Vm_Register.DataTable = hr_Vm_Register.DataSet.Tables[hr_Vm_Register.TableName];
            if (hr_Vm_Register.DataTable.Rows.Count > 0)
            {
                return hr_Vm_Register;
            }
            // Returns null rather than an empty object when nothing matched, so callers must test
            // for null before using the result.
            return null;
        }
    }
}
