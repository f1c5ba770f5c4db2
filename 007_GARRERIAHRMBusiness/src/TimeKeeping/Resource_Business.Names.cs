// Names that Hr_Time_Work_V4_Tmp.UpdateDataAndMonth.cs read as Resource_Business.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Resource_Business
    {
        public const string CommiteFail = "CommiteFail";
    }
}
