// Names that Pr_Employee_Salary_Eva.LoadDataAndConfig.cs read as TransactionKey.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class TransactionKey
    {
        public const string TRANSACTION_LEVEL = "TRANSACTION_LEVEL";
    }
}
