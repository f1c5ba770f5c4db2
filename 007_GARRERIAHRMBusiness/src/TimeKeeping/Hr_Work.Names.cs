// Names that Hr_Time_Work_V3_1.OverTimeFormulas.cs read as Hr_Work.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Work
    {
        public const string __Table_Name = "__Table_Name";
    }
}
