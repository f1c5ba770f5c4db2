/*
 * Inserts one remote device connection row, but only after DeviceId has produced a positive
 * identifier for the given device name. The SQL text is assembled from keyword constants and
 * parameter names supplied by the GARRERIAMain instance, then each placeholder is given a value
 * from the arguments or from fixed defaults. After the command runs, ReloadData is called with the
 * same device name. Any exception inside that sequence is logged, and the method reports false.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base;
using GARRERIA.Base.Systems;
using GARRERIA.Global;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Device_Remote_Connections_New
    {
        #region Insert
        /// <summary>
        /// Returns true only when the identifier is positive and the command, plus the ReloadData
        /// call after it, completes without throwing. It returns false otherwise. Being private
        /// static, it is reachable only from code in this partial class.
        /// </summary>
        private static Boolean Insert(GARRERIAMain _GARRERIAMain, string _DeviceConnectionType, int _MachineNumber, string _DeviceName, string _DeviceIPAddress,
                                                                             bool _Active, bool _IsShowOnTable, string _DevicePortOrAccessKey, string _DeviceBrand, string _ConnectionString, int _IPGroupID, string _PrivateKey)
        {
            // The identifier comes from DeviceId, keyed only by the device name. The same value
            // later supplies both the DeviceID column and the suffix of DeviceCode.
            int DeviceID = DeviceId(_GARRERIAMain, _DeviceName);

            // A zero or negative identifier skips the whole insert and falls through to return
            // false, without logging anything.
            if (DeviceID > 0)
            {
                try
                {
                    // 51 slots hold: one leading keyword, 25 parameter names at the odd indexes 1
                    // to 49, 24 comma keywords at the even indexes 2 to 48, and a closing bracket
                    // at 50 (1 + 25 + 24 + 1 = 51). Adding a column means adding two slots and
                    // resizing the array.
                    string[] _parameter = new string[51];
                    _parameter[0] = GARRERIAKeywordModel.Device_Remote_Connections;
                    // Each name here is built from the same field constant that is later passed to
                    // AddInParameter. A column added here needs a matching AddInParameter call
                    // below.
                    _parameter[1] = _GARRERIAMain.BuildParameterName(GARRERIAFieldModel.DeviceID);
                    _parameter[2] = GARRERIAKeywordModel.Comma;
                    _parameter[3] = _GARRERIAMain.BuildParameterName(GARRERIAFieldModel.DeviceCode);
                    _parameter[4] = GARRERIAKeywordModel.Comma;
                    _parameter[5] = _GARRERIAMain.BuildParameterName(GARRERIAFieldModel.Suspend);
                    _parameter[6] = GARRERIAKeywordModel.Comma;
                    _parameter[7] = _GARRERIAMain.BuildParameterName(GARRERIAFieldModel.Summary);
                    _parameter[8] = GARRERIAKeywordModel.Comma;
                    _parameter[9] = _GARRERIAMain.BuildParameterName(GARRERIAFieldModel.Group);
                    _parameter[10] = GARRERIAKeywordModel.Comma;
                    _parameter[11] = _GARRERIAMain.BuildParameterName(GARRERIAFieldModel.Executor);
                    _parameter[12] = GARRERIAKeywordModel.Comma;
                    _parameter[13] = _GARRERIAMain.BuildParameterName(GARRERIAFieldModel.Notes);
                    _parameter[14] = GARRERIAKeywordModel.Comma;
                    _parameter[15] = _GARRERIAMain.BuildParameterName(GARRERIAFieldModel.Device_Connection_Type);
                    _parameter[16] = GARRERIAKeywordModel.Comma;
                    _parameter[17] = _GARRERIAMain.BuildParameterName(GARRERIAFieldModel.MachineNumber);
                    _parameter[18] = GARRERIAKeywordModel.Comma;
                    _parameter[19] = _GARRERIAMain.BuildParameterName(GARRERIAFieldModel.DeviceName);
                    _parameter[20] = GARRERIAKeywordModel.Comma;
                    _parameter[21] = _GARRERIAMain.BuildParameterName(GARRERIAFieldModel.Device_FTP_Server);
                    _parameter[22] = GARRERIAKeywordModel.Comma;
                    _parameter[23] = _GARRERIAMain.BuildParameterName(GARRERIAFieldModel.Status);
                    _parameter[24] = GARRERIAKeywordModel.Comma;
                    _parameter[25] = _GARRERIAMain.BuildParameterName(GARRERIAFieldModel.Responsible);
                    _parameter[26] = GARRERIAKeywordModel.Comma;
                    _parameter[27] = _GARRERIAMain.BuildParameterName(GARRERIAFieldModel.Active);
                    _parameter[28] = GARRERIAKeywordModel.Comma;
                    _parameter[29] = _GARRERIAMain.BuildParameterName(GARRERIAFieldModel.Profit_Center);
                    _parameter[30] = GARRERIAKeywordModel.Comma;
                    _parameter[31] = _GARRERIAMain.BuildParameterName(GARRERIAFieldModel.Print1);
                    _parameter[32] = GARRERIAKeywordModel.Comma;
                    _parameter[33] = _GARRERIAMain.BuildParameterName(GARRERIAFieldModel.Place_Of_Origin);
                    _parameter[34] = GARRERIAKeywordModel.Comma;
                    _parameter[35] = _GARRERIAMain.BuildParameterName(GARRERIAFieldModel.Person_Type);
                    _parameter[36] = GARRERIAKeywordModel.Comma;
                    _parameter[37] = _GARRERIAMain.BuildParameterName(GARRERIAFieldModel.Note1);
                    _parameter[38] = GARRERIAKeywordModel.Comma;
                    _parameter[39] = _GARRERIAMain.BuildParameterName(GARRERIAFieldModel.Unit);
                    _parameter[40] = GARRERIAKeywordModel.Comma;
                    _parameter[41] = _GARRERIAMain.BuildParameterName(GARRERIAFieldModel.Location);
                    _parameter[42] = GARRERIAKeywordModel.Comma;
                    _parameter[43] = _GARRERIAMain.BuildParameterName(GARRERIAFieldModel.PrivateKey);
                    _parameter[44] = GARRERIAKeywordModel.Comma;
                    _parameter[45] = _GARRERIAMain.BuildParameterName(GARRERIAFieldModel.Print);
                    _parameter[46] = GARRERIAKeywordModel.Comma;
                    _parameter[47] = _GARRERIAMain.BuildParameterName(GARRERIAFieldModel.UpdatedGARRERIADate);
                    _parameter[48] = GARRERIAKeywordModel.Comma;
                    _parameter[49] = _GARRERIAMain.BuildParameterName(GARRERIAFieldModel.AdditionalNote);
                    // The list ends with the closing-bracket keyword instead of a comma, so index
                    // 49 must stay the last parameter name.
                    _parameter[50] = GARRERIAKeywordModel.CloseBracket;
                    // string.Concat joins the pieces with no separators. Any spacing must already
                    // be inside the keyword constants.
                    string sqlstring = string.Concat(_parameter);
                    DbCommand command = _GARRERIAMain.DbMain.GetSqlStringCommand(sqlstring);
                    _GARRERIAMain.DbMain.AddInParameter(command, GARRERIAFieldModel.DeviceID, DbType.Int32, DeviceID);
                    // The device code is the prefix constant followed by the decimal identifier.
                    // For example, identifier 42 yields the prefix followed by "42".
                    _GARRERIAMain.DbMain.AddInParameter(command, GARRERIAFieldModel.DeviceCode, DbType.String, GARRERIAKeywordModel.DeviceCodePrefix + DeviceID.ToString());
                    // Suspend, Summary, Executor, Print1, Status and Print are always written as
                    // 0. Notes, Note1 and AdditionalNote are always written as empty strings.
                    _GARRERIAMain.DbMain.AddInParameter(command, GARRERIAFieldModel.Suspend, DbType.Int32, 0);
                    _GARRERIAMain.DbMain.AddInParameter(command, GARRERIAFieldModel.Summary, DbType.Int32, 0);
                    _GARRERIAMain.DbMain.AddInParameter(command, GARRERIAFieldModel.Group, DbType.String, GARRERIAKeywordModel.DefaultGroup);
                    _GARRERIAMain.DbMain.AddInParameter(command, GARRERIAFieldModel.Executor, DbType.Int32, 0);
                    _GARRERIAMain.DbMain.AddInParameter(command, GARRERIAFieldModel.Notes, DbType.String, "");
                    // The caller's arguments land in columns whose names differ from the
                    // arguments. The IP address goes to Device_FTP_Server, IsShowOnTable to
                    // Profit_Center, the port or access key to Place_Of_Origin, the brand to
                    // Person_Type, the connection string to Unit, and the IP group ID to Location.
                    _GARRERIAMain.DbMain.AddInParameter(command, GARRERIAFieldModel.Device_Connection_Type, DbType.String, _DeviceConnectionType);
                    _GARRERIAMain.DbMain.AddInParameter(command, GARRERIAFieldModel.MachineNumber, DbType.Int32, _MachineNumber);
                    _GARRERIAMain.DbMain.AddInParameter(command, GARRERIAFieldModel.DeviceName, DbType.String, _DeviceName);
                    _GARRERIAMain.DbMain.AddInParameter(command, GARRERIAFieldModel.Device_FTP_Server, DbType.String, _DeviceIPAddress);
                    _GARRERIAMain.DbMain.AddInParameter(command, GARRERIAFieldModel.Active, DbType.Boolean, _Active);
                    _GARRERIAMain.DbMain.AddInParameter(command, GARRERIAFieldModel.Profit_Center, DbType.Boolean, _IsShowOnTable);
                    _GARRERIAMain.DbMain.AddInParameter(command, GARRERIAFieldModel.Print1, DbType.Int32, 0);
                    _GARRERIAMain.DbMain.AddInParameter(command, GARRERIAFieldModel.Place_Of_Origin, DbType.String, _DevicePortOrAccessKey);
                    _GARRERIAMain.DbMain.AddInParameter(command, GARRERIAFieldModel.Person_Type, DbType.String, _DeviceBrand);
                    _GARRERIAMain.DbMain.AddInParameter(command, GARRERIAFieldModel.Note1, DbType.String, "");
                    _GARRERIAMain.DbMain.AddInParameter(command, GARRERIAFieldModel.Unit, DbType.String, _ConnectionString);
                    _GARRERIAMain.DbMain.AddInParameter(command, GARRERIAFieldModel.Location, DbType.Int32, _IPGroupID);
                    _GARRERIAMain.DbMain.AddInParameter(command, GARRERIAFieldModel.PrivateKey, DbType.String, _PrivateKey);
                    // These values are added in a different order than their placeholders appear
                    // in the SQL text. Responsible and Status come earlier in the column list, yet
                    // they are added near the end here.
                    _GARRERIAMain.DbMain.AddInParameter(command, GARRERIAFieldModel.Responsible, DbType.String, GARRERIAKeywordModel.SystemUser);
                    _GARRERIAMain.DbMain.AddInParameter(command, GARRERIAFieldModel.Status, DbType.Int32, 0);
                    _GARRERIAMain.DbMain.AddInParameter(command, GARRERIAFieldModel.Print, DbType.Int32, 0);
                    // The timestamp is the local clock time of this process at the moment the
                    // insert is prepared.
                    _GARRERIAMain.DbMain.AddInParameter(command, GARRERIAFieldModel.UpdatedGARRERIADate, DbType.DateTime, DateTime.Now);
                    _GARRERIAMain.DbMain.AddInParameter(command, GARRERIAFieldModel.AdditionalNote, DbType.String, "");
                    // The affected-row count is captured but not checked. Reaching the next line
                    // only means ExecuteNonQuery did not throw.
                    int rowsAffected = _GARRERIAMain.DbMain.ExecuteNonQuery(command);
                    // ReloadData runs inside the same try block. If it throws after a successful
                    // insert, the row stays written, but the method still logs the exception and
                    // returns false.
                    ReloadData(_GARRERIAMain, _DeviceName);
                    return true;
                }
                catch (Exception ex)
                {
                    // The full exception text, including its stack trace, goes to the error log
                    // behind a fixed prefix. The exception is not rethrown, so callers only see
                    // the false result.
                    _GARRERIAMain.ExceptionManager.LogError("(Lỗi Insert thiết bị) " + ex.ToString());
                }
            }
            // Both the non-positive identifier case and the caught-exception case reach this
            // return.
            return false;
        }
        #endregion
    }
}
