// Names that Import_Dm_From_Excel.11.cs reads as STT_App_Language.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class STT_App_Language
    {
        public const string EN = "EN";
        public const string VI = "VI";
    }
}
