// Names that Hr_Time_Checkin_Point.cs read as SQLConst.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class SQLConst
    {
        public const string HR_Employee = "HR_Employee";
    }
}
