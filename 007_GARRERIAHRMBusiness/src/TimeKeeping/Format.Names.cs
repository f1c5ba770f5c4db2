// Names that Hr_Plan_Overtime_List_Employee.cs read as Format.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Format
    {
        public const string DateQuery = "";
    }
}
