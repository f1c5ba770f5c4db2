// Names that Pr_Pit_Detail.CreateData.cs read as Tbl_Pr_PIT_Detail.X.
namespace GARRERIA.HRMBusiness.PIT
{
    internal static partial class Tbl_Pr_PIT_Detail
    {
        public const string Day_End = "Day_End";
        public const string Day_Start = "Day_Start";
        public const string Inactive = "Inactive";
        public const string Note1 = "Note1";
        public const string Note2 = "Note2";
        public const string NumberPerson = "NumberPerson";
        public const string ReductionBHXH = "ReductionBHXH";
        public const string ReductionByMonth = "ReductionByMonth";
        public const string ReductionPerDependant = "ReductionPerDependant";
        public const string ReductionPersonal = "ReductionPersonal";
        public const string ReductionSelf = "ReductionSelf";
        public const string ReductionTypeOf = "ReductionTypeOf";
        public const string System_UpdateDate = "";
        public const string System_UserID = "System_UserID";
        public const string TaxPlaceRegister = "TaxPlaceRegister";
        public const string TaxPlaceWork = "TaxPlaceWork";
        public const string TaxPlaceWorkBefore = "TaxPlaceWorkBefore";
        public const string TaxType = "TaxType";
        public const string TemporaryExp = "TemporaryExp";
        public const string TemporaryPayPIT = "TemporaryPayPIT";
        public const string TotalDependant = "TotalDependant";
        public const string TotalOtherProfit = "TotalOtherProfit";
        public const string TotalSalary = "TotalSalary";
        public const string TypeData = "TypeData";
    }
}
