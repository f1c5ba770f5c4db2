// Names that Hr_Time_Work_V4.CalcDayMinus.cs read as tbHRS_HR_SETTING.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class tbHRS_HR_SETTING
    {
        public const string TABLE_NAME = "TABLE_NAME";
    }
}
