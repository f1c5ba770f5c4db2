// Names that Hr_Time_Work_V3_1.ForUpdateEmloyee.cs read as HrEmployeeView.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class HrEmployeeView
    {
        public const string TableName = "TableName";
    }
}
