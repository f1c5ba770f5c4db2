/*
 * Writes a fixed version string to a networked time device. It connects by IP address and port,
 * sets the "~ZKFPVersion" system option and refreshes the device's data. Any exception is shown in
 * an error box, and the method then returns false.
 */
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using System;
using System.Data.Common;
using System.Windows.Forms;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Dm_Time_Device : ObjectBase
    {
        public bool SetFimware(int machine_id, string ip_address, int post, string fimware)
        {
            try
            {
                string Fimware = "E51CP4.File.TYB.20200520.01";
                // A wildcard match between the passed string and the device-type constant selects
                // the second fixed value instead of the default.
                if (((StringHelper)GARRERIA.Tools.Utilities.Instance.StringHelper).WildCardMatch(fimware, Device_Type.Ronald_jack_X628))
                {
                    Fimware = "C120G2.20181119.06";
                }
                if (Device.Connect_Net(ip_address, post))
                {
                    // Return true once the option write succeeds, whatever the refresh returns.
                    if (Device.SetSysOption(machine_id, "~ZKFPVersion", Fimware))
                    {
                        bool checkRefresdata = Device.RefreshData(machine_id);
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                return false;
            }
        }
    }



}
