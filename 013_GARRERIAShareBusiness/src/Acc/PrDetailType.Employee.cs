namespace GARRERIA.ShareBusiness.Acc
{
    public static partial class PrDetailType
    {
        /// <summary>The column holding the employee code of an employee detail.</summary>
        public static string EMPLOYEE_CODE = "EMPLOYEE_CODE";
    }
}
