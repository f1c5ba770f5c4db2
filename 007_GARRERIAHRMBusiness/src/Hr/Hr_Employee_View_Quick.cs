/*
 * Builds an employee-information object over the view_hr_employee_information source through five
 * constructors that differ in what they set before loading. Every constructor reads four system
 * variables into integer fields and calls LoadFields. Some constructors also call LoadData. The
 * date-range and filter-type constructors store their argument before either load call runs, and
 * the DataSet constructor hands its data to the base class and sets a condition instead of
 * loading.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_View_Quick:ObjectBase
    {
        /// <summary>
        /// Integer settings copied from system variables at construction. Every constructor fills
        /// all four in the same order, and a value that does not convert to an integer makes that
        /// constructor throw.
        /// </summary>
        private int _PR_KH;
        private int _PR_HRU;
        private int _PRIVATE_0;
        private int _HR_CAPBAC;
        public string Error = "";
        public bool Refresh_Data;
        public bool Check_Future;
        public bool Check_Duplicate;
        public DateTime Date_Check=DateTime.Today;
        public string list_checked="";
        public string list_employee_line_manager="";
        public string TimeKeepingTypeId = "";

        /// <summary>
        /// Backing store for Filter_Type; the filter-type constructor sets it directly before
        /// loading.
        /// </summary>
        private string _Filter_Type = "";
        public string Filter_Type
        {
            get { return _Filter_Type; }
            set { _Filter_Type = value; }
        }
        public bool IsShowSA;
        public bool IsTMP;
        public bool IsLoadEmpty;

        /// <summary>
        /// Both dates default to today unless the date-range constructor replaces them.
        /// </summary>
        private DateTime _Day_Start=DateTime.Today, _Day_End=DateTime.Today;
        public DateTime Day_Start
        {
            get { return _Day_Start; }
            set { _Day_Start = value; }
        }
        public DateTime Day_End
        {
            get { return _Day_End; }
            set { _Day_End = value; }
        }
        public string Pr_Org_ID = "";
        /// <summary>
        /// Calls LoadFields but not LoadData. Unlike the other constructors, the first setting is
        /// converted from the raw system value without a ToString call.
        /// </summary>
        public Hr_Employee_View_Quick(GARRERIAMain ftsmain)
            : base(ftsmain, "view_hr_employee_information")
        {
          _PR_KH = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("QLTH_BUSINESS_KE_HOACH"));
          _PR_HRU = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("LAP_KE_HOACH_RENBEVAN_LUONG").ToString());
          _PRIVATE_0 = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("QLTH_BUSINESS_KE_HOACH_ACCESS_ALL").ToString());
          _HR_CAPBAC = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("QLTH_BUSINESS_HR_CAPBAC").ToString());

           LoadFields();
        }
        /// <summary>
        /// With isempty true, only LoadFields runs. Otherwise LoadData runs first and LoadFields
        /// after it, the reverse of the order in the date-range and filter-type constructors.
        /// nodanhmuc is passed on to the base constructor.
        /// </summary>
        public Hr_Employee_View_Quick(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, "view_hr_employee_information", nodanhmuc)
        {
          _PR_KH = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("QLTH_BUSINESS_KE_HOACH").ToString());
          _PR_HRU = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("LAP_KE_HOACH_RENBEVAN_LUONG").ToString());
          _PRIVATE_0 = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("QLTH_BUSINESS_KE_HOACH_ACCESS_ALL").ToString());
          _HR_CAPBAC = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("QLTH_BUSINESS_HR_CAPBAC").ToString());
            
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public Hr_Employee_View_Quick(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end)
            : base(ftsmain, "view_hr_employee_information")
        {
            // The range is stored before LoadFields and LoadData, so both calls see the caller's
            // dates rather than the default of today.
            _Day_Start = day_start; _Day_End = day_end;
            _PR_KH = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("QLTH_BUSINESS_KE_HOACH").ToString());
            _PR_HRU = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("LAP_KE_HOACH_RENBEVAN_LUONG").ToString());
            _PRIVATE_0 = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("QLTH_BUSINESS_KE_HOACH_ACCESS_ALL").ToString());
            _HR_CAPBAC = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("QLTH_BUSINESS_HR_CAPBAC").ToString());            
            LoadFields();
            LoadData();
        }
        public Hr_Employee_View_Quick(GARRERIAMain ftsmain,string type)
            : base(ftsmain, "view_hr_employee_information")
        {
            // Stored before loading, so the type is already set when LoadFields and LoadData run.
            _Filter_Type = type;
            _PR_KH = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("QLTH_BUSINESS_KE_HOACH").ToString());
            _PR_HRU = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("LAP_KE_HOACH_RENBEVAN_LUONG").ToString());
            _PRIVATE_0 = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("QLTH_BUSINESS_KE_HOACH_ACCESS_ALL").ToString());
            _HR_CAPBAC = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("QLTH_BUSINESS_HR_CAPBAC").ToString());
            LoadFields();
            LoadData();
        }
        public Hr_Employee_View_Quick(GARRERIAMain ftsmain, DataSet ds, string condition,bool nodanhmuc)
            : base(ftsmain, ds,nodanhmuc, "view_hr_employee_information")
        {
            // Wraps a DataSet given to the base class instead of loading data. Condittion takes
            // the caller's condition, and only LoadFields is called afterwards.
            Condittion = condition;
            _PR_KH = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("QLTH_BUSINESS_KE_HOACH").ToString());
            _PR_HRU = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("LAP_KE_HOACH_RENBEVAN_LUONG").ToString());
            _PRIVATE_0 = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("QLTH_BUSINESS_KE_HOACH_ACCESS_ALL").ToString());
            _HR_CAPBAC = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("QLTH_BUSINESS_HR_CAPBAC").ToString());
            LoadFields();
        }
    }
}
