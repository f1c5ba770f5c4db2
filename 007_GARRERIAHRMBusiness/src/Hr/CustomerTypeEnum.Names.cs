// Names that Hr_Employee_Politics.cs reads as CustomerTypeEnum.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class CustomerTypeEnum
    {
        public const int IxnoVik = 0;
    }
}
