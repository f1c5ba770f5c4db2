// The cast FrmPr_Pit_Rate.cs calls by name: the form's data object as the Pr_Pit_Rate it holds.
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.PR;

namespace GARRERIA.HRMUI.PR
{
    internal static class PrPitRateCast
    {
        internal static Pr_Pit_Rate Cast(ObjectBase value)
        {
            return (Pr_Pit_Rate)value;
        }
    }
}
