// Import_Dm_From_Excel.Import_Update_hr_employee_contract.cs tests its cells with CommonFunc.IsNumeric.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class CommonFunc
    {
        public static bool IsNumeric(string text) { decimal n; return decimal.TryParse(text, out n); }
    }
}
