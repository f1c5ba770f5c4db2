// Names that Hr_Payment_Period.cs read as ErrorCodeList.X.
namespace GARRERIA.HRMBusiness.SI
{
    internal static partial class ErrorCodeList
    {
        public const string Hr_Period_Name_invalid = "Hr_Period_Name_invalid";
        public const string Hr_Period_Overlaped = "Hr_Period_Overlaped";
    }
}
