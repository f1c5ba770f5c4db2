// The connection calls FrmConnect_Device makes on its terminal (the zkemkeeper object in its Device
// field) and the names of its device-list table (Dm_Connect_Type_ListCls.X), which Get_Data loads
// from HRMTimeKeeping_spcGetList_Dm_Connect_Type and the combo and connect code read.
namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmConnect_Device
    {
        /// <summary>Connects to the terminal at the address and port over TCP; true when connected.</summary>
        private bool ConnectToDevice(string ipAddress, int port)
        {
            cIsConnect = Device.Connect_Net(ipAddress, port);
            return cIsConnect;
        }

        /// <summary>Closes the connection to the terminal, if there is one.</summary>
        private void DisConnectToDevice()
        {
            if (cIsConnect)
            {
                Device.Disconnect();
                cIsConnect = false;
            }
        }
    }

    internal static class Dm_Connect_Type_ListCls
    {
        public const string TableName = "Dm_Connect_Type_List";
        public const string Device_Id = "Device_Id";
        public const string Device_Ip = "Device_Ip";
        public const string Device_Name = "Device_Name";
        public const string Device_Port = "Device_Port";
    }
}
