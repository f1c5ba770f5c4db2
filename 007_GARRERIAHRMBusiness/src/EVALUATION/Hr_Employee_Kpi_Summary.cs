/*
 * Holds the query state for the A61.HR_EVALUATION.KPI_SUMMARY object: an employee id, a start and
 * end date, position and organisation ids, and public flags, all kept in instance fields that the
 * properties below read and write directly. Every constructor passes that same key to ObjectBase
 * and calls LoadFields and LoadData. The employee-id and date overloads assign their arguments
 * before either call, so both calls see the caller's values rather than the defaults.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;

namespace GARRERIA.HRMBusiness.EVALUATION
{
    public partial class Hr_Employee_Kpi_Summary : ObjectBase
    {
        /// <summary>
        /// Both dates default to DateTime.Today at creation, so unless dates are passed or set,
        /// start and end are equal.
        /// </summary>
        DateTime _start_date = DateTime.Today;
        DateTime _end_date = DateTime.Today;
        /// <summary>
        /// Ids start as empty strings rather than null.
        /// </summary>
        string _employee_id = string.Empty;
        string _position_id = string.Empty;
        string _org_id = string.Empty;
        string _pr_org_id = string.Empty;
        public bool IsDisplay = false;
        public bool IsCross = false;
        public bool Is_Search = false;
        public bool IsLoadOnly = false;
        public string Employee_Name = string.Empty;
        public Hr_Employee_Kpi_Summary(GARRERIAMain ftsmain)
            : base(ftsmain, "A61.HR_EVALUATION.KPI_SUMMARY")
        {
            // Here LoadData runs before LoadFields, the reverse of the overloads that take an
            // employee id.
            LoadData();
            LoadFields();
        }
        public Hr_Employee_Kpi_Summary(GARRERIAMain ftsmain, Boolean isempty)
            : base(ftsmain, "A61.HR_EVALUATION.KPI_SUMMARY")
        {
            // When isempty is true the data load is skipped, but LoadFields still runs.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Behaves like the two-argument overload, with nodanhmuc forwarded to the base
        /// constructor.
        /// </summary>
        public Hr_Employee_Kpi_Summary(GARRERIAMain ftsmain, Boolean isempty, bool nodanhmuc)
            : base(ftsmain, "A61.HR_EVALUATION.KPI_SUMMARY", nodanhmuc)
        {
           
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        public Hr_Employee_Kpi_Summary(GARRERIAMain ftsmain, string employee_id)
            : base(ftsmain, "A61.HR_EVALUATION.KPI_SUMMARY")
        {
            _employee_id = employee_id;
            LoadFields();
            LoadData();
        }
        public Hr_Employee_Kpi_Summary(GARRERIAMain ftsmain, String employee_id, DateTime start_date, DateTime end_date)
            : base(ftsmain, "A61.HR_EVALUATION.KPI_SUMMARY")
        {
            _employee_id = employee_id;
            _start_date = start_date;
            _end_date = end_date;
            LoadFields();
            LoadData();
        }
        /// <summary>
        /// Hands the caller's DataSet to the base constructor; otherwise matches the employee_id
        /// overload.
        /// </summary>
        public Hr_Employee_Kpi_Summary(GARRERIAMain ftsmain, DataSet ds, string employee_id)
            : base(ftsmain, ds, "A61.HR_EVALUATION.KPI_SUMMARY")
        {
            _employee_id = employee_id;
            LoadFields();
            LoadData();
        }
        public Hr_Employee_Kpi_Summary(GARRERIAMain ftsmain, DataSet ds, string employee_id, DateTime start_date, DateTime end_date)
            : base(ftsmain, ds, "A61.HR_EVALUATION.KPI_SUMMARY")
        {
            _employee_id = employee_id;
            _start_date = start_date;
            _end_date = end_date;
            LoadFields();
            LoadData();
        }
        /// <summary>
        /// Static, so one value shared by every instance, read from HR.Dm_Employee_Status.DLV when
        /// the class is initialised.
        /// </summary>
        static string _STATUS = HR.Dm_Employee_Status.DLV;
        /// <summary>
        /// Ngày bắt đầu - Use For Transaction
        /// </summary>
        public DateTime Start_date
        {
            get { return _start_date; }
            // The setter only stores the value; changing it after construction does not call
            // LoadData again.
            set { _start_date = value; }
        }
        /// <summary>
        /// Ngày kết thúc - Use For Transaction
        /// </summary>		
        public DateTime End_date
        {
            get { return _end_date; }
            set { _end_date = value; }
        }
        public string EMPLOYEE_ID
        {
            get { return _employee_id; }
            set { _employee_id = value; }
        }
        public string Position_Id
        {
            get { return _position_id; }
            set { _position_id = value; }
        }
        public string Pr_Org_Id
        {
            get { return _pr_org_id; }
            set { _pr_org_id = value; }
        }
    }
}
