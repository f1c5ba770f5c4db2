// Names that Hr_Time_Work_V3_1.ForUpdateEmloyee.cs read as EmployeeView.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class EmployeeView
    {
        public const string Col_Work_Type_Code = "Col_Work_Type_Code";
    }
}
