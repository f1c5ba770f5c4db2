// Names that Device_Remote_Connections.cs read as ReceiveRequests.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class ReceiveRequests
    {
        public const string It = "It";
    }
}
