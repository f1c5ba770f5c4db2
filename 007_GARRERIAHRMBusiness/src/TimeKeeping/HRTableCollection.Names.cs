// Names that Hr_Employee_FingerDataFace.cs read as HRTableCollection.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class HRTableCollection
    {
        public const string Pr_HrTable = "Pr_HrTable";
        public const string Pr_Hr_OrganizationTable = "Pr_Hr_OrganizationTable";
    }
}
