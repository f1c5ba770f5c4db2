// Names that ConnectDeviceNew_SDK.cs read as Column.X.
namespace GARRERIA.HRMBusiness.TimeKeeping.Sdk
{
    internal static partial class Column
    {
        public const string CommonId = "CommonId";
        public const string Connect_Type = "Connect_Type";
        public const string CreateDate = "CreateDate";
        public const string CreateUserID = "CreateUserID";
        public const string Date = "Date";
        public const string DateOrder = "DateOrder";
        public const string DevicceId = "DevicceId";
        public const string Device_Code = "Device_Code";
        public const string Device_Com_Key = "Device_Com_Key";
        public const string Device_Connect_Note = "Device_Connect_Note";
        public const string IP_Address = "IP_Address";
        public const string InOut = "InOut";
        public const string Is_Connected = "Is_Connected";
        public const string Is_Try_Last_Setting = "Is_Try_Last_Setting";
        public const string MachineId = "MachineId";
        public const string MachineName = "MachineName";
        public const string Note = "Note";
        public const string Port = "Port";
        public const string Serial_Port_Name = "Serial_Port_Name";
        public const string Status = "Status";
        public const string Time = "Time";
    }
}
