// Names that callers read as Hr_Employee_Leave_About.X.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Leave_About
    {
        public const double leave_json_time_from = 0;
        public const double leave_json_time_to = 0;
    }
}
