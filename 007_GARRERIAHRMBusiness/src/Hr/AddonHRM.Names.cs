// Names that Hr_Notifications_Type.cs reads as AddonHRM.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class AddonHRM
    {
        public const string ResourceFixPath = "ResourceFixPath";
    }
}
