// Names that Hr_Notification.cs reads as Form_Status.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Form_Status
    {
        public const string ADD = "ADD";
    }
}
