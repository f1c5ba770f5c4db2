// Names that Hr_Employee_Contract.AddAndUpdate.cs reads as CT.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class CT
    {
        public const string STR_EMPTY = "STR_EMPTY";
        public const int ZERO = 0;
    }
}
