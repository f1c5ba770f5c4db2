// Names that Hr_Employee_Tardiness_Leave_Early.cs read as MIRORIATableCollection.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class MIRORIATableCollection
    {
        public const string HR_PR_ORGANIZATION = "HR_PR_ORGANIZATION";
    }
}
