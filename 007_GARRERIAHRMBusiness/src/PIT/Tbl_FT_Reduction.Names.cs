// Names that Pr_Pit_Detail.CreateData.cs read as Tbl_FT_Reduction.X.
namespace GARRERIA.HRMBusiness.PIT
{
    internal static partial class Tbl_FT_Reduction
    {
        public const string Note = "Note";
    }
}
