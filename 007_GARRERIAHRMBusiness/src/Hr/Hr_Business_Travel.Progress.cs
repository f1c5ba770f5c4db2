// The progress kinds that Hr_Business_Travel.cs writes to Nsd_Progress_Id as Progress.X; each holds its own name.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Progress
    {
        public const string DRAFT_THEN_SUBMIT = "DRAFT_THEN_SUBMIT";
        public const string ONLY_SUBMIT_AND_AUTO_APPROVAL = "ONLY_SUBMIT_AND_AUTO_APPROVAL";
    }
}
