// Names that Pr_Item_Date_In.cs read as Procedures.X.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class Procedures
    {
        public const string RptGetInfoToCombo = "RptGetInfoToCombo";
    }
}
