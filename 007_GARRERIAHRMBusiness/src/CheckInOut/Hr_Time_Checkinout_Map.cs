/*
 * A partial class bound to the HR_TIME_CHECKINOUT table through its ObjectBase base, carrying an
 * employee id, a check type and a check date along with many public filter and state fields. The
 * constructor hands the main object, data set and table name to the base, then reads two timing
 * settings before calling LoadFields, so both settings are already set when fields load.
 */
namespace GARRERIA.HRMBusiness.CheckInOut
{
    using System;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Classes;
    using System.Data;
    public partial class Hr_Time_Checkinout_Map : ObjectBase
    {
        #region define variables
        #region public variable
        public bool isSelf = false;
        public bool IsLoadNow = false;
        #endregion
        #region private variable
        private string _EMPLOYEE_ID = "";
        public DateTime mDay_Start;
        public DateTime mDay_End;
        public string UserType = "";
        public string Job_Tran_Status_Id = "";
        public string Job_Tran_Id = "";
        public bool isDayOne;
        public bool isOnline = false;
        public bool is_Reg = false;
        public DateTime Start;
        public DateTime End;
        public string Status = "";
        public string Pr_Org_Id = "";
        public string Position_Id = "";
        public string Organization = "";
        public string PrkeyList = "";
        public string Step_Employee_Id;
        public bool is_Register = false;
        public string employee_id_reg;
        public bool diff_cancel=false;
        public bool diff_approved=false;
        private String _TYPE_CHECK = "";
        private DateTime _DATE_CHECK;
        public int IsShowByStep=0;
        public int IsNotShowByStep= 0;
        /// <summary>
        /// Set only in InitModule from the TIME_ONLINE setting.
        /// </summary>
        private int mduration = 0;
        /// <summary>
        /// Set only in InitModule from the TIME_ONLINE_SHIFT setting.
        /// </summary>
        private int mshiftstart = 0;
        #endregion
        #endregion
        /// <summary>
        /// InitModule runs before LoadFields, so the two timing values are read first.
        /// </summary>
        public Hr_Time_Checkinout_Map(GARRERIAMain ftsmain, System.Data.DataSet ds, String tablename): base(ftsmain, ds, tablename, "HR_TIME_CHECKINOUT")
        {
            InitModule();
            this.LoadFields();
        }
        #region properties
        #region fields
        public String EMPLOYEE_ID
        {
            get
            {
                return _EMPLOYEE_ID;
            }
            set
            {
                _EMPLOYEE_ID = value;
            }
        }
        public String TYPE_CHECK
        {
            get
            {
                return _TYPE_CHECK;
            }
            set
            {
                _TYPE_CHECK = value;
            }
        }
        public DateTime DATE_CHECK
        {
            get
            {
                return _DATE_CHECK;
            }
            set
            {
                _DATE_CHECK = value;
            }
        }
        #endregion
        #endregion
        #region Methods

        /// <summary>
        /// Reads the online-check window and shift offset from GARRERIAMain.SystemVars once per
        /// instance, so later setting changes are not seen by an existing object.
        /// </summary>
        private void InitModule()
        {
            // A missing TIME_ONLINE setting becomes "0", which parses to 0, so the fallback of 5
            // is not used in that case.
            var duration = (GARRERIAMain.SystemVars["TIME_ONLINE"] ?? "0");
            // The fallback of 5 applies only when a value is present but not an integer, for
            // example "abc" gives 5 while "10" gives 10.
            mduration = int.TryParse(duration.ToString(), out int parsedDuration) ? parsedDuration : 5;
            // The same rule holds here: a missing setting gives 0, a non-integer value such as "x"
            // gives 2, and "3" gives 3.
            var shift = int.TryParse((GARRERIAMain.SystemVars["TIME_ONLINE_SHIFT"] ?? "0").ToString(), out int parsedShift) ? parsedShift : 2;
            mshiftstart = shift;
        }
        #endregion
    }
}
