// Names that Hr_Employee_Increase_Salary.cs reads as SelectDataString.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class SelectDataString
    {
        public const string Last_Modified_By = "Last_Modified_By";
        public const string Last_Modified_By2 = "Last_Modified_By2";
        public const string Meals_Allowance = "Meals_Allowance";
        public const string Supervisor_Id = "Supervisor_Id";
        public const string Tax_Amount = "Tax_Amount";
    }
}
