// Names that Hr_Notifications_Config.3.cs reads as LawImplementLabelName.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class LawImplementLabelName
    {
        public const string Label_Tolower = "Label_Tolower";
    }
}
