// Names that Si_Ins_Employee.cs read as Si_Ins_Season.X.
namespace GARRERIA.HRMBusiness.SI
{
    internal static partial class Si_Ins_Season
    {
        public const string INS_SEASON_ID = "INS_SEASON_ID";
        public const string INS_SEASON_NAME = "INS_SEASON_NAME";
        public const string SI_INS_SEASON = "SI_INS_SEASON";
    }
}
