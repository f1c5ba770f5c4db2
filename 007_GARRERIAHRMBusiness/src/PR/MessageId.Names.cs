// Names that Pr_Employee_Salary_Base_Detail.cs read as MessageId.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class MessageId
    {
        public const string EMPTY_DATA = "EMPTY_DATA";
        public const string NOT_IDENTITY_KEY = "NOT_IDENTITY_KEY";
    }
}
