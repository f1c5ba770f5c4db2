// Names that Si_Ins_Employee.cs read as Ins_Period_Employee.X.
namespace GARRERIA.HRMBusiness.SI
{
    internal static partial class Ins_Period_Employee
    {
        public const string DATE_START = "DATE_START";
        public const string INS_PERIOD_EMPLOYEE = "INS_PERIOD_EMPLOYEE";
        public const string INS_PERIOD_ID = "INS_PERIOD_ID";
        public const string INS_REPEAT_PERIOD = "INS_REPEAT_PERIOD";
    }
}
