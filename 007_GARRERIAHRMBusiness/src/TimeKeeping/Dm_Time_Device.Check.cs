// Whether a terminal keeps finger templates or faces, as Dm_Time_Device.cs and Dm_Time_Device.DownAllUserInfo.cs
// ask it; the same lookup as Device_Remote_Connections_New.Check_Is_Finger/Check_Is_Face (that
// class's copy needs a running device server), here on this object's database.
using System;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Dm_Time_Device
    {
        public bool Check_Is_Finger(int device_id)
        {
            return Check_Device_Flag("is_finger", device_id);
        }

        public bool Check_Is_Face(int device_id)
        {
            return Check_Device_Flag("is_face", device_id);
        }

        private bool Check_Device_Flag(string column, int device_id)
        {
            try
            {
                DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand("SELECT " + column + " FROM WorkPermission..HRM_Timekeeping_Devices WHERE device_id = @device_id");
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "@device_id", DbType.Int32, device_id);
                object flagValue = this.GARRERIAMain.DbMain.ExecuteScalar(cmd);
                return flagValue != null && flagValue != DBNull.Value && Convert.ToBoolean(flagValue);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.LogError(column + ex.Message);
                return false;
            }
        }
    }
}
