/*
 * Holds three strings, each kept in a private field behind a public get/set property with no
 * checks, so any value, null included, is stored and returned unchanged.
 */
namespace GARRERIA.HRMBusiness.Hrm_Job
{
    public class JobEmpManager
    {
        private string employeeIdCheck;
        private string employeeIdApproved;
        private string employeeNameApproved;

        /// <summary>
        /// Outside this class, the fields are reachable only through these snake_case properties.
        /// </summary>
        public string employee_id_check
        {
            get => this.employeeIdCheck;
            set => this.employeeIdCheck = value;
        }

        public string employee_id_approved
        {
            get => this.employeeIdApproved;
            set => this.employeeIdApproved = value;
        }

        public string employee_name_approved
        {
            get => this.employeeNameApproved;
            set => this.employeeNameApproved = value;
        }
    }
}
