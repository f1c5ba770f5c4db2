// Names that Pr_Employee_Salary_Base_Edit_V1.cs read as MsgID.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class MsgID
    {
        public const string CheckDuplicateMessage = "CheckDuplicateMessage";
        public const string CheckNullMessage = "CheckNullMessage";
        public const string CheckQuantityMessage = "CheckQuantityMessage";
    }
}
