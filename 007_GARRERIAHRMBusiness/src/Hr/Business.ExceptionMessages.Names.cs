// Names that Hr_Employee_Bank_Account.cs reads as GARRERIA.Base.Business.ExceptionMessages.X.
namespace GARRERIA.Base.Business
{
    internal static class ExceptionMessages
    {
        public const string Acc_NoDataError = "Acc_NoDataError";
        public const string DATA_ERROR3 = "DATA_ERROR3";
    }
}
