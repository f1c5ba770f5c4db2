// Names that Pr_Employee_Salary_NS.Select.cs read as HRPayItemListKind.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class HRPayItemListKind
    {
        public const int Agreed_Day = 0;
        public const int Agreed_Holiday = 0;
        public const int Agreed_Weekend = 0;
        public const int Annual_Leave_Payment = 0;
        public const int Annual_Leave_Payment_Check_Out = 0;
        public const int Any_Deductions = 0;
        public const int Deduction = 0;
        public const int Income = 0;
        public const int Income_Tax_Amount = 0;
        public const int Net_amount_payment = 0;
        public const int Non_Taxable_Income = 0;
    }
}
