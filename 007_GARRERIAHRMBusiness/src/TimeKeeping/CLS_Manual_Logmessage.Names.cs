// Names that Device_Remote_Connections.cs read as CLS_Manual_Logmessage.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class CLS_Manual_Logmessage
    {
        public const string BYMachine = "BYMachine";
    }
}
