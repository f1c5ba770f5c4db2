// Names that Device_Remote_Connections.InsertDevice.cs read as Params.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Params
    {
        public const string Alias = "Alias";
        public const string AliasKey = "AliasKey";
        public const string BaudRate = "BaudRate";
        public const string CMD_Descr = "";
        public const string CMD_UserID = "";
        public const string Comments = "Comments";
        public const string CreatedBy = "CreatedBy";
        public const string CreatedDate = "CreatedDate";
        public const string Domain = "Domain";
        public const string ID = "ID";
        public const string IsActive = "IsActive";
        public const string LocationId = "LocationId";
        public const string Mode = "Mode";
        public const string ModifiedBy = "ModifiedBy";
        public const string Order = "Order";
        public const string Password = "Password";
        public const string SchTime = "SchTime";
        public const string SerialNumber = "SerialNumber";
        public const string Type = "Type";
        public const string idDevice = "idDevice";
        public const string sCommPort = "sCommPort";
        public const string sDeviceName = "sDeviceName";
        public const string sIPAddress = "sIPAddress";
        public const string sPort = "sPort";
    }
}
