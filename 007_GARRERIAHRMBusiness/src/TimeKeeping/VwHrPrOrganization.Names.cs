// Names that Hr_Plan_OverTime_New.LoadData.cs read as VwHrPrOrganization.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class VwHrPrOrganization
    {
        public const string _Organization_Code = "_Organization_Code";
        public const string _Organization_Name = "_Organization_Name";
    }
}
