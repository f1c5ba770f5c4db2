// Names that Hr_Time_Work_V4.ServiceCalculateTimeWork.cs read as CustomerEnum.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class CustomerEnum
    {
        public const int TCTY = 0;
    }
}
