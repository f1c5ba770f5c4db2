// Names that Hr_Profile_Exit.cs reads as Hr_TableCollection.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_TableCollection
    {
        public const string HR_PROFILE_EXIT = "HR_PROFILE_EXIT";
    }
}
