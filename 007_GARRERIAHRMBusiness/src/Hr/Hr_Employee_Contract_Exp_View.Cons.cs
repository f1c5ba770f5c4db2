// The values that LoadData_Contract_First (Hr_Employee_Contract_Exp_View.cs) puts into its empty-structure query as
// Cons.X: the date and time formats (their text is not in the source tree; empty, as Sys_Var's) and the
// "show all" display choice with its name (the choice's own id, as a message id).
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Contract_Exp_View
    {
        private static class Cons
        {
            public const string DATE_FORMAT = "";
            public const string TIME_FORMAT = "";
            public const string INVOICE_DISPLAY_ALL = "INVOICE_DISPLAY_ALL";

            internal static class INVOICE_DISPLAY
            {
                public static string GetName(string id)
                {
                    return id;
                }
            }
        }
    }
}
