/*
 * Runs a stored procedure that sets an employee's shift for one day, tags the call with the
 * signed-in user's ID and network, and returns the procedure's output message through the ref
 * parameter.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V4_Tmp : ObjectBase
    {
        public static bool UpdateHrShiftPlanEmployee(GARRERIAMain garreriaMain, string employeeId, string shiftId, DateTime dayUpdate, ref string msg)
        {
            try
            {
                var oCmd = garreriaMain.DbMain.GetSqlStringCommand("Pro_Update_Employee_Shift_Plan_V4_Tmp");
                oCmd.CommandType = CommandType.StoredProcedure;
                garreriaMain.DbMain.AddInParameter(oCmd, "employeeId", DbType.String, employeeId);
                garreriaMain.DbMain.AddInParameter(oCmd, "shiftId", DbType.String, shiftId);
                garreriaMain.DbMain.AddInParameter(oCmd, "dayUpdate", DbType.DateTime, dayUpdate);
                garreriaMain.DbMain.AddInParameter(oCmd, "userId_update", DbType.String, garreriaMain.UserInfo.UserID);
                garreriaMain.DbMain.AddInParameter(oCmd, "UserNetwork", DbType.String, garreriaMain.UserInfo.Local_network);
                // The output parameter holds at most 100 characters.
                garreriaMain.DbMain.AddOutParameter(oCmd, "msg_error", DbType.String, 100);
                var result = garreriaMain.DbMain.ExecuteScalar(oCmd);
                // A DBNull output value becomes an empty string here instead of throwing.
                msg = oCmd.Parameters["msg_error"].Value.ToString();
                return msg == string.Empty ? false : true;
            }
            catch (Exception ex)
            {
                // Any database or parameter failure ends here, so the caller gets false with the
                // exception text in msg.
                msg = ex.Message;
            }
            return false;
        }
    }
}
