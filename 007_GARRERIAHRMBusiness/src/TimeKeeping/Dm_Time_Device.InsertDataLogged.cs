/*
 * Keeps the device tables in sync for time-keeping devices. It declares a sequential-layout struct
 * of eight 16-bit date and time fields, a private method that writes one row to data_logged, a
 * method that sets the active flag on a dm_time_device row, and a static lookup of a device's
 * SDK_type_connect value. Each database method follows the same path: it builds SQL text, makes a
 * command through GARRERIAMain.DbMain, adds its parameters and then executes the command. The only
 * state they share is the GARRERIAMain instance and its DbMain.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Global;
using System.Windows.Forms;

using Microsoft.Win32;
using GARRERIA.Base.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.ShareBusiness;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Dm_Time_Device : ObjectBase
    {
        #region SYSTEMTIME

        /// <summary>
        /// Sequential layout keeps the fields in their declared order, so when the struct is
        /// marshalled it matches an unmanaged structure of eight shorts in this order.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
        public struct SYSTEMTIME
        {
            public short wYear;
            public short wMonth;
            public short wDayOfWeek;
            public short wDay;
            public short wHour;
            public short wMinute;
            public short wSecond;
            public short wMilliseconds;
        }
        #endregion
        #region DbInsert
        /// <summary>
        /// Only Code and the time come from this call. The other parameter values are fixed zeros
        /// or values returned by Systems.c1841ddf2b727c872cb70e9441189a6b6.
        /// </summary>
        private void InsertDataLogged(string Code)
        {
            try
            {
                string strSql = "Insert into data_logged (id,deviceid,code,inputtime) Values  (";
                // The database assigns the id from the datalogged_id_seq sequence at insert time,
                // so the caller never supplies it.
                strSql = strSql + "datalogged_id_seq.NextVal";
                // Each placeholder is built with BuildParameterName so its prefix matches the
                // provider. Each name used here must also be added with AddInParameter below, or
                // the placeholder is left unbound.
                strSql = string.Concat(new string[] { strSql, ",",
                    GARRERIAMain.BuildParameterName(Global.SystemConfig.Systems.c1841ddf2b727c872cb70e9441189a6b6("N")), ",",
                    GARRERIAMain.BuildParameterName(Global.SystemConfig.Systems.c1841ddf2b727c872cb70e9441189a6b6("x")), ",",
                    GARRERIAMain.BuildParameterName(Global.SystemConfig.Systems.c1841ddf2b727c872cb70e9441189a6b6("Z")), ",",
                    GARRERIAMain.BuildParameterName(Global.SystemConfig.Systems.c1841ddf2b727c872cb70e9441189a6b6("v")), ",",
                    GARRERIAMain.BuildParameterName(Global.SystemConfig.Systems.c1841ddf2b727c872cb70e9441189a6b6("r")), "," });
                // The second group ends with ")" instead of a comma, which closes the Values list.
                strSql = string.Concat(new string[] { strSql,
                    GARRERIAMain.BuildParameterName(Global.SystemConfig.Systems.c1841ddf2b727c872cb70e9441189a6b6("V")), ",",
                    GARRERIAMain.BuildParameterName(Global.SystemConfig.Systems.c1841ddf2b727c872cb70e9441189a6b6("J")), ",",
                    GARRERIAMain.BuildParameterName(Global.SystemConfig.Systems.c1841ddf2b727c872cb70e9441189a6b6("k")), ",",
                    GARRERIAMain.BuildParameterName(Global.SystemConfig.Systems.c1841ddf2b727c872cb70e9441189a6b6("A")), ",",
                    GARRERIAMain.BuildParameterName(Global.SystemConfig.Systems.c1841ddf2b727c872cb70e9441189a6b6("R")), ",",
                    GARRERIAMain.BuildParameterName(Global.SystemConfig.Systems.c1841ddf2b727c872cb70e9441189a6b6("K")), ",",
                    GARRERIAMain.BuildParameterName(Global.SystemConfig.Systems.c1841ddf2b727c872cb70e9441189a6b6("G")), ")" });
                DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                // Code arrives as text but is bound as DbType.Decimal, so it must be numeric text
                // for the provider to convert it when the command runs.
                GARRERIAMain.DbMain.AddInParameter(cmd, Global.SystemConfig.Systems.c1841ddf2b727c872cb70e9441189a6b6("N"), DbType.Decimal, Code);
                // The time is the value returned by Functions.GetDateTimeServer, not DateTime.Now
                // on this machine.
                GARRERIAMain.DbMain.AddInParameter(cmd, Global.SystemConfig.Systems.c1841ddf2b727c872cb70e9441189a6b6("x"), DbType.DateTime, Functions.GetDateTimeServer(this.GARRERIAMain));
                GARRERIAMain.DbMain.AddInParameter(cmd, Global.SystemConfig.Systems.c1841ddf2b727c872cb70e9441189a6b6("Z"), DbType.Int32, Global.SystemConfig.Systems.c1841ddf2b727c872cb70e9441189a6b6("ad"));
                GARRERIAMain.DbMain.AddInParameter(cmd, Global.SystemConfig.Systems.c1841ddf2b727c872cb70e9441189a6b6("v"), DbType.Int32, Global.SystemConfig.Systems.c1841ddf2b727c872cb70e9441189a6b6("ad"));
                GARRERIAMain.DbMain.AddInParameter(cmd, Global.SystemConfig.Systems.c1841ddf2b727c872cb70e9441189a6b6("r"), DbType.Int32, Global.SystemConfig.Systems.c1841ddf2b727c872cb70e9441189a6b6("ad"));
                // These parameters are always bound to the fixed value 0.
                GARRERIAMain.DbMain.AddInParameter(cmd, Global.SystemConfig.Systems.c1841ddf2b727c872cb70e9441189a6b6("V"), DbType.Int32, 0);
                GARRERIAMain.DbMain.AddInParameter(cmd, Global.SystemConfig.Systems.c1841ddf2b727c872cb70e9441189a6b6("J"), DbType.Int32, 0);
                GARRERIAMain.DbMain.AddInParameter(cmd, Global.SystemConfig.Systems.c1841ddf2b727c872cb70e9441189a6b6("k"), DbType.String, Global.SystemConfig.Systems.c1841ddf2b727c872cb70e9441189a6b6("ah"));
                GARRERIAMain.DbMain.AddInParameter(cmd, Global.SystemConfig.Systems.c1841ddf2b727c872cb70e9441189a6b6("A"), DbType.Int32, 0);
                GARRERIAMain.DbMain.AddInParameter(cmd, Global.SystemConfig.Systems.c1841ddf2b727c872cb70e9441189a6b6("R"), DbType.String, Global.SystemConfig.Systems.c1841ddf2b727c872cb70e9441189a6b6("aj"));
                GARRERIAMain.DbMain.AddInParameter(cmd, Global.SystemConfig.Systems.c1841ddf2b727c872cb70e9441189a6b6("K"), DbType.Int32, 0);
                GARRERIAMain.DbMain.AddInParameter(cmd, Global.SystemConfig.Systems.c1841ddf2b727c872cb70e9441189a6b6("G"), DbType.Int32, 0);
                int nRows = GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
            }
            catch (Exception exx)
            {
                // Any failure while building or running the insert is passed back to the caller.
                throw exx;
            }

        }
        #endregion
        #region UpdateStatusPort
        /// <summary>
        /// Only active is bound as a parameter. The device id in the WHERE clause comes from
        /// Systems.c1841ddf2b727c872cb70e9441189a6b6("I") and is appended to the SQL text as it
        /// stands.
        /// </summary>
        public void UpdateStatusPort()
        {
            try
            {
                string strSql = string.Concat("Update dm_time_device set active=", this.GARRERIAMain.BuildParameterName("active"), " where dm_time_device.device_id=");
                strSql = strSql + Global.SystemConfig.Systems.c1841ddf2b727c872cb70e9441189a6b6("I");
                DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                // The parameter name "active" must match the name given to BuildParameterName
                // above.
                GARRERIAMain.DbMain.AddInParameter(cmd, "active", DbType.Int32, Global.SystemConfig.Systems.c1841ddf2b727c872cb70e9441189a6b6("ab"));
                int nRows = GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region GetTypeSdk
        /// <summary>
        /// This method is static and takes the GARRERIAMain instance as an argument, so it can be
        /// called without a Dm_Time_Device object. It returns string.Empty both when there is no
        /// row and when the column is NULL. For example, a deviceId of 5 with no matching row gives
        /// "".
        /// </summary>
        public static string GetTypeSdk(GARRERIAMain garreriaMain, int deviceId)
        {
            string strSql = "select SDK_type_connect from dm_time_device where dm_time_device.device_id={0}";
            // {0} is replaced by the provider-specific form of device_id, which AddInParameter
            // then binds to deviceId.
            strSql = string.Format(strSql, garreriaMain.BuildParameterName("device_id"));
            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(strSql);
            garreriaMain.DbMain.AddInParameter(cmd, "device_id", DbType.Int32, deviceId);

            // ExecuteScalar returns the first column of the first row. It returns null when no
            // rows match and DBNull.Value when the column holds NULL, so the check below must
            // cover both cases.
            object objRet = garreriaMain.DbMain.ExecuteScalar(cmd);
            if (objRet == null || objRet == DBNull.Value)
                return string.Empty;
            else
                return objRet.ToString();
        }
        #endregion
    }
}
