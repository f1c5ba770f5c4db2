// Names that Pr_Pit_Detail.SalaryAmount.cs read as Pr_Pit_ItemName.X.
namespace GARRERIA.HRMBusiness.PIT
{
    internal static partial class Pr_Pit_ItemName
    {
        public const string AddApartmentSalary = "AddApartmentSalary";
        public const string AddAssuranceSalary = "AddAssuranceSalary";
        public const string AddCarSalary = "AddCarSalary";
        public const string AddChildrenSalary = "AddChildrenSalary";
        public const string AddCompulsoryInsuranceSalary = "AddCompulsoryInsuranceSalary";
        public const string AddDangerousSalary = "AddDangerousSalary";
        public const string AddFoodSalary = "AddFoodSalary";
        public const string AddOtherSalary = "AddOtherSalary";
        public const string AddPhoneSalary = "AddPhoneSalary";
        public const string AddResponsibilitySalary = "AddResponsibilitySalary";
        public const string AddSenioritySalary = "AddSenioritySalary";
        public const string AddSupportSalary = "AddSupportSalary";
        public const string AddUmpSalary = "AddUmpSalary";
        public const string CharityDeduction = "CharityDeduction";
        public const string DependentDeduction = "DependentDeduction";
        public const string PersonalDeduction = "PersonalDeduction";
        public const string SalaryAmount = "SalaryAmount";
        public const string SalaryCompanyAccidentFund = "SalaryCompanyAccidentFund";
        public const string SalaryCompanyHealthInsuranceFund = "SalaryCompanyHealthInsuranceFund";
        public const string SalaryCompanyInsuranceFund = "SalaryCompanyInsuranceFund";
        public const string SalaryCompanyTradeUnionFund = "SalaryCompanyTradeUnionFund";
        public const string SalaryCompanyUnemploymentFund = "SalaryCompanyUnemploymentFund";
        public const string SalaryPersonalHealthInsuranceFund = "SalaryPersonalHealthInsuranceFund";
        public const string SalaryPersonalInsuranceFund = "SalaryPersonalInsuranceFund";
        public const string SalaryPersonalUnemploymentFund = "SalaryPersonalUnemploymentFund";
        public const string SalaryResignationFund = "SalaryResignationFund";
        public const string SalarySWII = "SalarySWII";
        public const string SalaryTradeUnionFund = "SalaryTradeUnionFund";
        public const string TotalIncome = "TotalIncome";
    }
}
