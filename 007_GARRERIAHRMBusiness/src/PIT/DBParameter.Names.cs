// Names that Pr_Pit_Detail.7.cs read as DBParameter.X.
namespace GARRERIA.HRMBusiness.PIT
{
    internal static partial class DBParameter
    {
        public const string ParamEmployee = "ParamEmployee";
    }
}
