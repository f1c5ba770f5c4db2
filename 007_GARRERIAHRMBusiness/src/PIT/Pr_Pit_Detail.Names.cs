// Names that the callers read as Pr_Pit_Detail.X and none of its pieces declares.
namespace GARRERIA.HRMBusiness.PIT
{
    public partial class Pr_Pit_Detail
    {
        public const string FIELD_CONTRACT = "FIELD_CONTRACT";
    }
}
