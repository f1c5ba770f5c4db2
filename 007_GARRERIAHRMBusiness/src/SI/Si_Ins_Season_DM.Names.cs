// Names that Si_Ins_Employee.cs read as Si_Ins_Season_DM.X.
namespace GARRERIA.HRMBusiness.SI
{
    internal static partial class Si_Ins_Season_DM
    {
        public const string SI_INS_SEASON_DM = "SI_INS_SEASON_DM";
    }
}
