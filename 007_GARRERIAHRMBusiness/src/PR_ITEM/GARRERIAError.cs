// The message ids that the PR_ITEM business rules throw: Pr_Sa_Payroll.cs reads GARRERIAError.X and
// Pr_Item_Quantity.cs calls GARRERIAErrorMessage.GetErrorMessage. Each id is the member's name (or
// the error code itself); GARRERIAException looks the message up by it.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static class GARRERIAError
    {
        public const string EMPTY_DATA = "EMPTY_DATA";
    }

    internal static class GARRERIAErrorMessage
    {
        internal static string GetErrorMessage(string errorCode)
        {
            return errorCode;
        }
    }
}
