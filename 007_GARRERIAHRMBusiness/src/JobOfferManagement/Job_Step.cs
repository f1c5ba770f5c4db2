/*
 * Carries data for a job step as six mutable properties: three strings and three DataTables. Each
 * property reads and writes its own private field with no validation, conversion or side effect,
 * so any value, including null, is kept exactly as given.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Tools;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System.Data;
using System.Runtime.Remoting.Lifetime;

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    public partial class Job_Step
    {
        /// <summary>
        /// Starts as null, and the string is stored as a whole; nothing here splits, trims or
        /// checks its contents.
        /// </summary>
        private string _listPrOrg;
        public string listPrOrg
        {
            get
            {
                return this._listPrOrg;
            }
            set
            {
                this._listPrOrg = value;
            }
        }
        private string _EmployeeSpecial;
        public string EmployeeSpecial
        {
            get
            {
                return this._EmployeeSpecial;
            }
            set
            {
                this._EmployeeSpecial = value;
            }
        }
        private string _EmployeeExclude;
        public string EmployeeExclude
        {
            get
            {
                return this._EmployeeExclude;
            }
            set
            {
                this._EmployeeExclude = value;
            }
        }
        /// <summary>
        /// The three DataTable fields hold references, so a table assigned here is the same object
        /// the caller holds, and later changes made through either side are seen by both.
        /// </summary>
        private DataTable _Dm_Checker;
        public DataTable Dm_Checker
        {
            get
            {
                return this._Dm_Checker;
            }
            set
            {
                this._Dm_Checker = value;
            }
        }
        private DataTable _Dm_Approver;
        public DataTable Dm_Approver
        {
            get
            {
                return this._Dm_Approver;
            }
            set
            {
                this._Dm_Approver = value;
            }
        }

        private DataTable _Dm_Employee;
        public DataTable Dm_Employee
        {
            get
            {
                return this._Dm_Employee;
            }
            set
            {
                this._Dm_Employee = value;
            }
        }
    }
}
