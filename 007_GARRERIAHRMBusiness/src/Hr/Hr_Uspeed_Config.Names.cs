// Names that Hr_Kaizen_Initiative.cs reads as Hr_Uspeed_Config.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Uspeed_Config
    {
        public const string PR_DONE = "PR_DONE";
    }
}
