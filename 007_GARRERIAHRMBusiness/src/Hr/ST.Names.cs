// Names that Hr_Employee_Contract.AddAndUpdate.cs reads as ST.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class ST
    {
        public const int CUA14 = 0;
    }
}
