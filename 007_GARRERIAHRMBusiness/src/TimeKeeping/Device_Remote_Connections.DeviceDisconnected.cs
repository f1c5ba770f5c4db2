/*
 * Runs one parameterized non-query command for a disconnected device, binding its identifier, a
 * status of zero and the request ID, and logs any exception instead of passing it to the caller.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Device_Remote_Connections : ObjectBase
    {
        private void DeviceDisconnected(string RequestID,string DeviceID_Response)
        {
            try
            {
                // The five key strings go to the shared SQL builder in this order, so their
                // positions shape the generated statement.
                string[] keyNames = new string[5];
                keyNames[0] = "DeviceID_Response";
                keyNames[1] = GARRERIAMain.BuildParameterName("@DiaChiThiet");
                keyNames[2] = "@TrangThai";
                keyNames[3] = GARRERIAMain.BuildParameterName("@TrangThai");
                keyNames[4] = "@ThoiGianKetNoi";
                string SQL = CommonFunctions.BuildSQLStringFromKeys(keyNames);
                // The @RequestId name given here must match the parameter bound below.
                SQL = CommonFunctions.SQLEditor(SQL, "DiaChiIP", GARRERIAMain.BuildParameterName("@RequestId"));
                var dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
                GARRERIAMain.DbMain.AddInParameter(dbCmd, "@DiaChiThiet", System.Data.DbType.AnsiString, DeviceID_Response);
                GARRERIAMain.DbMain.AddInParameter(dbCmd, "@TrangThai", System.Data.DbType.Int32, 0);
                GARRERIAMain.DbMain.AddInParameter(dbCmd, "@RequestId", System.Data.DbType.AnsiString, RequestID);
                int n = GARRERIAMain.DbMain.ExecuteNonQuery(dbCmd);
            }
            catch (Exception ex)
            {
                // Errors are logged under the OnDisconnected tag and not rethrown, so the caller
                // never sees a failed update.
                cf21f16a9cc598330f22e380fc8945cfd.ExceptionManager.LogError(CommonFunctions.BuildMessageFromKeys("[OnDisconnected] ", ex.ToString()));
            }


        }
    }
}
