// Names that Hr_Time_Work_V4_Tmp.CalculateTimeLogEmployee.cs read as EnumCustomer.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class EnumCustomer
    {
        public const int NORRONIA = 0;
    }
}
