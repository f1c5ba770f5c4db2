// Names that Hr_Time_Work_V3_1.ForUpdateEmloyee.cs read as HrLeaveView.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class HrLeaveView
    {
        public const string TableName = "TableName";
    }
}
