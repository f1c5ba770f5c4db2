// Names that Si_Ins_Employee.cs read as Ins_Season_DM.X.
namespace GARRERIA.HRMBusiness.SI
{
    internal static partial class Ins_Season_DM
    {
        public const string INCOME = "INCOME";
        public const string INCOME_ID = "INCOME_ID";
        public const string INS_SEASON_DM = "INS_SEASON_DM";
        public const string RESULT = "RESULT";
    }
}
