// Names that the callers read as Dm_Time_Device.X and none of its pieces declares.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Dm_Time_Device
    {
        public const string c_Connect_Type = "c_Connect_Type";
        public const string c_DEVICE_TYPE = "c_DEVICE_TYPE";
        public const string c_IP_Address = "c_IP_Address";
        public const string c_IP_Port = "c_IP_Port";
        public const string c_IS_Server_Name = "c_IS_Server_Name";
        public const string c_Machine_Id = "c_Machine_Id";
        public const string c_Pass_Word = "c_Pass_Word";
        public const string c_Server_Name = "c_Server_Name";
        public const string c_USER_ID = "c_USER_ID";
    }
}
