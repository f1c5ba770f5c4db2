// Names that Si_Ins_Employee.cs read as Ins_Season.X.
namespace GARRERIA.HRMBusiness.SI
{
    internal static partial class Ins_Season
    {
        public const string CompanyShare = "CompanyShare";
        public const string EmployeeShare = "EmployeeShare";
        public const string INSURANCE_SEASON_ID = "INSURANCE_SEASON_ID";
        public const string INS_PERIOD_ID = "INS_PERIOD_ID";
        public const string INS_SEASON = "INS_SEASON";
        public const string INS_SEASON_TYPE = "INS_SEASON_TYPE";
    }
}
