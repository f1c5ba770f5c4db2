// Names that callers read as Hr_Notifications_Type.X.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Notifications_Type
    {
        public const string FRAME_NOTIFICATIONS = "FRAME_NOTIFICATIONS";
    }
}
