// Names that Hr_Employee_Infor.UpdateData.cs reads as CustomerType.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class CustomerType
    {
        public const int BribeRix = 0;
    }
}
