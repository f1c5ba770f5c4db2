// Names that Dm_Leave_Reason_Setup.cs reads as HRMMessage.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class HRMMessage
    {
        public const string HR0025 = "HR0025";
    }
}
