// Names that Hr_Request_Err_Timekeeping.cs read as DataTypeDef.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class DataTypeDef
    {
        public const int DateTime = 0;
        public const int NVarChar = 0;
    }
}
