// Names that Hr_Business_Travel_Detail.cs reads as TableColumnName.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class TableColumnName
    {
        public const string BranchID = "BranchID";
    }
}
