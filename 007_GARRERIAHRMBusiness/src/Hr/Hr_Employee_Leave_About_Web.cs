/*
 * Holds the state for employee leave work in one partial class: public flags, filters, a date
 * range, and private cached tables and rows. The constructor first reads the leave_json_time_mode
 * system setting, then calls LoadData only when isempty is false, and then calls LoadFields in
 * either case.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.HR;
using Microsoft.CSharp.RuntimeBinder;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// Summary description for Employee_Leave
    /// </summary>
    public partial class Hr_Employee_Leave_About_Web : ObjectBase
    {
        public bool IsLoadNow;
        public bool isShowNew;
        public Hr_Employee_Leave mHr_Employee_Leave;
        public bool is_update_leave;
        public bool ckSendEmail;

        public string URL;

        private string msFilter;
        private string msEmployee_id;

        public string Employee_id
        {
            get { return msEmployee_id; }
            set { msEmployee_id = value; }
        }
        public string Group_Position_Id;
        private string msPr_org_name;

        public string Pr_org_name
        {
            get { return msPr_org_name; }
            set { msPr_org_name = value; }
        }

        public string Datefilter;
        public DateTime Start;
        public DateTime End;
        public string Status;

        public string Pr_Org_Id;

        public string PrkeyList;



        public bool IsManage;


        public string Position_Id_Search;

        public string Organization_Id_Search;

        public string Step_Employee_Id;

        public bool IsSabbaticalNew;

        private string msReason_Id_NP;
        /// <summary>
        /// Has no setter, so only code inside this class can change the value behind it.
        /// </summary>
        public string Reason_Id_NP { get { return msReason_Id_NP; } }
        Dictionary<Int32, DataTable> mhash = new Dictionary<Int32, DataTable>();
        private string msLeaveFilter;
        private DataTable mdtLeaveType;
        private DataRow[] mrowsLeaveType;
        private DataTable mdtWorkShift;

        public bool isAddNewTran;
        public bool is_Register;
        public bool diff_cancel;
        public bool diff_approved;
        public int IsShowByStep;
        public int IsNotShowByStep;
        public int leave_json_time_mode;

        /// <summary>
        /// The time mode is set before LoadData, so it already holds its value when loading runs.
        /// </summary>
        public Hr_Employee_Leave_About_Web(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Employee_Leave")
        {
            SetLeaveTimeMode();
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        private void SetLeaveTimeMode()
        {
            try
            {
                // The null-conditional operators make a missing main object or settings store give
                // null, and the next line turns null into the default 3.
                object timeModeSetting = (base.GARRERIAMain?.SystemVars?.GetSystemVar("leave_json_time_mode"));
                // The setting is read as text and parsed, so "5" gives 5, while text that is not
                // an integer throws and goes to the catch.
                leave_json_time_mode = timeModeSetting != null ? Convert.ToInt32(timeModeSetting.ToString()) : 3;
            }
            catch
            {
                // Any failure while reading or parsing falls back to the same default as a missing
                // setting.
                leave_json_time_mode = 3;
            }
        }
    }
}
