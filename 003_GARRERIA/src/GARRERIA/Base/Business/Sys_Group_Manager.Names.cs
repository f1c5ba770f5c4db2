namespace GARRERIA.Base.Business
{
    public partial class Sys_Group_Manager
    {
        /// <summary>Name of the table GetEmployeeBySystemVar returns (its callers look it up in their DataSet by this name).</summary>
        public const string CODE = "employeeList";

        /// <summary>The system-variable group of the employees, its own name.</summary>
        public const string EMPLOYEE = "EMPLOYEE";
    }
}
