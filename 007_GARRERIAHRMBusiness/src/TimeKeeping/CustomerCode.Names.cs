// Names that Hr_Time_Work_V4.UpdateTimeWorkEmployee.cs read as CustomerCode.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class CustomerCode
    {
        public const int CEN = 0;
        public const int MIC = 0;
    }
}
