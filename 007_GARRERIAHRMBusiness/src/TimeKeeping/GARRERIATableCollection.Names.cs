// Names that Hr_Time_Work_Edit.cs read as GARRERIATableCollection.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class GARRERIATableCollection
    {
        public const string HR_TIME_WORK = "HR_TIME_WORK";
    }
}
