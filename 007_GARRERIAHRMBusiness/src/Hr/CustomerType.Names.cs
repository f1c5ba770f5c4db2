// Names that Hr_Employee_Infor.5.cs reads as CustomerType.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class CustomerType
    {
        public const int BribeRix = 0;
    }
}
