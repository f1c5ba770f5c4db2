// Names that Hr_Time_Work_Tmp.FieldDay.cs read as DataMemoryName.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class DataMemoryName
    {
        public const string HrTimeWorkTmp = "HrTimeWorkTmp";
    }
}
