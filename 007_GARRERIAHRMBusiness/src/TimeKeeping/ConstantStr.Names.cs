// Names that Hr_Time_Work_Tmp.CalcWorking.cs read as ConstantStr.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class ConstantStr
    {
        public const string NumberOfMinLate = "NumberOfMinLate";
    }
}
