// Names that Device_Remote_Connections_New.Insert.cs read as GARRERIAKeywordModel.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class GARRERIAKeywordModel
    {
        public const string CloseBracket = "CloseBracket";
        public const string Comma = "Comma";
        public const bool DefaultGroup = false;
        public const string DeviceCodePrefix = "DeviceCodePrefix";
        public const string Device_Remote_Connections = "Device_Remote_Connections";
        public const bool SystemUser = false;
    }
}
