// Names that Pr_Pit_Detail.PitReduction.cs read as DBParameter.X.
namespace GARRERIA.HRMBusiness.PIT
{
    internal static partial class DBParameter
    {
        public const string ParamEmployee = "ParamEmployee";
    }
}
