/*
 * Holds the settings and working state for a partial class derived from ObjectBase, which is built
 * from a date range and a type string and passes the fixed name "Time_WorkAttendance_Temp" to the
 * base constructor. The constructor records the range and type, takes an organization filter from
 * GetOrganizationFilter, then calls LoadFields. The public properties are plain get/set wrappers
 * over private fields, so callers can change the range, employee, organization, shift and option
 * flags after construction without any checks.
 */
#region

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;

#endregion

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_Tmp : ObjectBase
    {
        private string _tmpType;
        private DataTable _dataTable;
        private DataTable _dataTableDetail;
        public bool IsCal_InOut_Show;
        public bool IsCopy_InOut_Read;
        private Random _random;
        private Random _randomSecond;
        private int _valueA;
        private int _valueB;
        private int _valueC;
        private int _valueD;
        private int _valueE;
        private int _valueF;
        private DateTime _dateFrom;
        private DateTime _dateTo;
        private string _textA;
        private string _textB;
        private string _textC;
        private string _textD;
        private string _textE;
        private string _textF;
        private string _textG;
        private string _textH;
        private bool _flagA;
        private bool _flagB;
        private string _textI;
        private bool _flagC;
        /// <summary>
        /// Set once by the constructor, and no property exposes it.
        /// </summary>
        private string _organizationFilter;
        private bool _flagD;
        private string _textJ;
        /// <summary>
        /// These public counters and the flags start at their defaults (0 and false), and nothing
        /// here resets them between uses.
        /// </summary>
        public int num_modified;
        public int num_reject_change;
        private int _valueG;
        private bool _isTotal;
        private string _shiftId;
        private DateTime _dayStart;
        private DateTime _dayEnd;
        private string _employeeId;
        private string _prOrganizationId;
        private string _prOrganizationName;
        private int _timeTempInterval;
        private bool _isDiffRow;
        private bool _getTimeToHrTimeWork;
        private bool _isLock;
        private bool _reloadShiftOneMonth;
        /// <summary>
        /// Starts as null; nothing in this part of the class assigns it.
        /// </summary>
        public string error;
        private string _textK;
        private string _textL;
        private string _textM;

        /// <summary>
        /// The date range and type are stored before LoadFields runs, and the organization filter
        /// is fetched before it as well.
        /// </summary>
        public Hr_Time_Work_Tmp(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, string tmp_type) :
            base(ftsmain, "Time_WorkAttendance_Temp")
        {
            _tmpType = tmp_type;
            _dayStart = day_start;
            _dayEnd = day_end;
            // Computed only once, so later assignments to PR_ORGANIZATION_ID or
            // PR_ORGANIZATION_NAME do not refresh it.
            _organizationFilter = this.GetOrganizationFilter();
            LoadFields();
        }

        /// <summary>
        ///     临时表类型
        /// </summary>
        public string Tmp_Type
        {
            get { return _tmpType; }
            set { _tmpType = value; }
        }

        public bool ReloadShift_oneMonth
        {
            get { return _reloadShiftOneMonth; }
            set { _reloadShiftOneMonth = value; }
        }

        public bool Is_lock
        {
            get { return _isLock; }
            set { _isLock = value; }
        }

        public bool Get_time_to_Hr_Time_Work
        {
            get { return _getTimeToHrTimeWork; }
            set { _getTimeToHrTimeWork = value; }
        }

        public bool Is_diff_row
        {
            get { return _isDiffRow; }
            set { _isDiffRow = value; }
        }

        public bool Is_Total
        {
            get { return _isTotal; }
            set { _isTotal = value; }
        }

        public string Employee_ID
        {
            get { return _employeeId; }
            set { _employeeId = value; }
        }

        /// <summary>
        /// Stays 0 until a caller sets it; the setter accepts any integer, including negative
        /// values.
        /// </summary>
        public int Time_Temp_Interval
        {
            get { return _timeTempInterval; }
            set { _timeTempInterval = value; }
        }

        /// <summary>
        /// Day_Start and Day_End are set independently with no check between them, so a caller that
        /// moves one must keep start on or before end itself.
        /// </summary>
        public DateTime Day_Start
        {
            get { return _dayStart; }
            set { _dayStart = value; }
        }

        public DateTime Day_End
        {
            get { return _dayEnd; }
            set { _dayEnd = value; }
        }

        public string PR_ORGANIZATION_ID
        {
            get { return _prOrganizationId; }
            set { _prOrganizationId = value; }
        }

        public string PR_ORGANIZATION_NAME
        {
            get { return _prOrganizationName; }
            set { _prOrganizationName = value; }
        }

        /// <summary>
        /// Null until assigned, like Employee_ID and the organization values.
        /// </summary>
        public string SHIFT_ID
        {
            get { return _shiftId; }
            set { _shiftId = value; }
        }
    }
}
