// Names that Dg_Shift_Work.cs reads as TableOther.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class TableOther
    {
        public const string hr_organization_charts = "hr_organization_charts";
        public const string id_organization_charts = "id_organization_charts";
    }
}
