// Names that Device_Remote_Connections_New.Insert.cs read as GARRERIAFieldModel.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class GARRERIAFieldModel
    {
        public const string Active = "Active";
        public const string AdditionalNote = "AdditionalNote";
        public const string DeviceCode = "DeviceCode";
        public const string DeviceID = "DeviceID";
        public const string DeviceName = "DeviceName";
        public const string Device_Connection_Type = "Device_Connection_Type";
        public const string Device_FTP_Server = "Device_FTP_Server";
        public const string Executor = "";
        public const string Group = "Group";
        public const string Location = "Location";
        public const string MachineNumber = "MachineNumber";
        public const string Note1 = "Note1";
        public const string Notes = "Notes";
        public const string Person_Type = "Person_Type";
        public const string Place_Of_Origin = "Place_Of_Origin";
        public const string Print = "Print";
        public const string Print1 = "Print1";
        public const string PrivateKey = "PrivateKey";
        public const string Profit_Center = "Profit_Center";
        public const string Responsible = "Responsible";
        public const string Status = "Status";
        public const string Summary = "Summary";
        public const string Suspend = "Suspend";
        public const string Unit = "Unit";
        public const string UpdatedGARRERIADate = "";
    }
}
