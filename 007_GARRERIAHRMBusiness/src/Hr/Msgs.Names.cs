// Names that Hr_Employee_Training.cs reads as Msgs.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Msgs
    {
        public const string ClientMachineNameMsg = "ClientMachineNameMsg";
        public const string EmployCourseDeleteMsg = "EmployCourseDeleteMsg";
        public const string EmployeCourse_UpdateMsg = "EmployeCourse_UpdateMsg";
        public const string EmployeeCourseMsg = "EmployeeCourseMsg";
        public const string UserIDMsg = "UserIDMsg";
    }
}
