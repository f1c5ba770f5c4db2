// Names that Hr_Time_Work_V3_1.OverTimeFormulas.cs read as APP.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class APP
    {
        public const string PREFIX = "PREFIX";
    }
}
