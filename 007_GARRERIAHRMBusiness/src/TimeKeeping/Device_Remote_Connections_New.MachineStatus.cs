/*
 * Writes device state back to the TM_DEVICE_SETTINGS table through parameterized SQL. One method
 * marks devices as stopped and stamps the current local time as their last synchronization. The
 * other splits a pipe-delimited device description into labelled fields, builds a notes text from
 * them, and saves that text together with the raw string against the row matching a port. Both
 * methods catch any exception and log it rather than throwing, so callers get no signal of
 * failure.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Device_Remote_Connections_New
    {
        /// <summary>
        /// Sets IS_STOP to 1 and LAST_DATE_SYNCHRONIZE to DateTime.Now; the statement has no WHERE
        /// clause, so it applies to every row of TM_DEVICE_SETTINGS.
        /// </summary>
        public void UpdateStatusOfMachine_Off_OnStop()
        {
            try
            {
                string query = "";
                // Placeholders come from BuildParameterName so they match the parameter names
                // added below, and the values travel as parameters rather than being spliced into
                // the SQL text.
                query = "update TM_DEVICE_SETTINGS set IS_STOP = " + cf21f16a9cc598330f22e380fc8945cfd.BuildParameterName("IS_STOP");
                query = query + ", LAST_DATE_SYNCHRONIZE = " + cf21f16a9cc598330f22e380fc8945cfd.BuildParameterName("LAST_DATE_SYNCHRONIZE");
                DbCommand dbCommand = cf21f16a9cc598330f22e380fc8945cfd.DbMain.GetSqlStringCommand(query);
                cf21f16a9cc598330f22e380fc8945cfd.DbMain.AddInParameter(dbCommand, "IS_STOP", DbType.Int32, 1);
                cf21f16a9cc598330f22e380fc8945cfd.DbMain.AddInParameter(dbCommand, "LAST_DATE_SYNCHRONIZE", DbType.DateTime, DateTime.Now);

                int rowAffected = cf21f16a9cc598330f22e380fc8945cfd.DbMain.ExecuteNonQuery(dbCommand);
            }
            catch (Exception ex)
            {
                // The full exception text is logged and then dropped, so the method returns
                // normally whether or not the update ran.
                cf21f16a9cc598330f22e380fc8945cfd.ExceptionManager.LogError(string.Format("Kết nối checkinout thất bại: {0}", ex.ToString()));
            }
        }



        /// <summary>
        /// Despite its name, _ip carries a pipe-delimited device description; it is stored whole in
        /// DEVICEMAC and broken into labelled fields in NOTES for the row whose PORT equals port.
        /// </summary>
        private static void updateMachine(GARRERIA.Base.Systems.GARRERIAMain garreriaPrivate, string port, string _ip)
        {
            try
            {
                string com = _ip;
                string[] arrCom = com.Split('|');
                string log_EnrollNumber = string.Empty;
                string log_mac = string.Empty;
                string log_firmwareversion = string.Empty;
                string log_platform = string.Empty;
                string log_serialnumber = string.Empty;
                string log_ProductName = string.Empty;
                string log_SubnetMask = string.Empty;
                string log_AliasName = string.Empty;
                string log_OSVersion = string.Empty;
                // Positions 0 to 4 are read as MAC, serial number, platform, product name and
                // firmware version, and later positions fill optional fields that stay empty when
                // absent. For example, "M|S|P|N|F|7" fills the first five and sets the enroll
                // number to 7, leaving subnet, alias and OS version empty; position 7 is never
                // read.
                if (arrCom.Length > 0)
                {
                    log_mac = arrCom[0];
                    log_serialnumber = arrCom[1];
                    log_platform = arrCom[2];
                    log_ProductName = arrCom[3];
                    log_firmwareversion = arrCom[4];
                }

                if (arrCom.Length > 5)
                {
                    log_EnrollNumber = arrCom[5];
                }

                if (arrCom.Length > 6)
                {
                    log_SubnetMask = arrCom[6];
                }
                if (arrCom.Length > 8)
                {
                    log_AliasName = arrCom[8];
                }
                if (arrCom.Length > 9)
                {
                    log_OSVersion = Convert.ToString(arrCom[9]);
                }

                string[] textToSave = new string[]
                {
                    "MACID=",
                    log_mac,
                    "|",
                    Environment.NewLine,
                    "SERIALNUMBER=",
                    log_serialnumber,
                    "|",
                    Environment.NewLine,
                    "PLATFORM=",
                    log_platform,
                    "|",
                    Environment.NewLine,
                    "PRODUCTTIME=",
                    log_ProductName,
                    "|",
                    Environment.NewLine,
                    "FIRMWAREVERSION=",
                    log_firmwareversion,
                    "|",
                    Environment.NewLine,
                    "ENROLLNUMBER=",
                    log_EnrollNumber,
                    "|",
                    Environment.NewLine,
                    "SUBNET=",
                    log_SubnetMask,
                    "|",
                    Environment.NewLine,
                    "ALIAS=",
                    log_AliasName,
                    "|",
                    Environment.NewLine,
                    "OESMVERSION=",
                    log_OSVersion.ToString(),
                    "|",
                    Environment.NewLine
                };
                string notes = string.Concat(textToSave);
                // Each field contributes its label, value, a pipe and a newline, so long values
                // can push the text past 500 characters; it is then cut at that length, possibly
                // in the middle of a field.
                if (notes.Length > 500)
                {
                    notes = notes.Substring(0, 500);
                }
                // If no row has the given port, nothing is updated and no error is raised.
                string query = "update TM_DEVICE_SETTINGS set DEVICEMAC=@DEVICEMAC, NOTES=@NOTES where PORT=@PORT";
                DbCommand command = garreriaPrivate.DbMain.GetSqlStringCommand(query);
                garreriaPrivate.DbMain.AddInParameter(command, "DEVICEMAC", DbType.String, _ip);
                garreriaPrivate.DbMain.AddInParameter(command, "NOTES", DbType.String, notes);
                garreriaPrivate.DbMain.AddInParameter(command, "PORT", DbType.String, port);
                int rowAffected = garreriaPrivate.DbMain.ExecuteNonQuery(command);
            }
            catch (Exception ex)
            {
                // As in the other method, the error is logged with the full exception text and
                // swallowed.
                garreriaPrivate.ExceptionManager.LogError(string.Format("Cập nhật thông tin máy lỗi: {0}", ex.ToString()));
            }
        }

    }
}
