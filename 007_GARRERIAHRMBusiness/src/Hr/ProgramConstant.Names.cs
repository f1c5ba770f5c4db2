// Names that Hr_Notification.cs reads as ProgramConstant.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class ProgramConstant
    {
        public const string Hr_Notification = "Hr_Notification";
    }
}
