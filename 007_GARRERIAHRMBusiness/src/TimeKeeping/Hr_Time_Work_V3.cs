/*
 * Holds the working state of a partial class derived from ObjectBase: a date range set by the
 * constructor, plus employee, shift and organization values exposed through properties. It also
 * keeps fields for shift tables, registration times, requirement flags and counters. The
 * constructor assigns the range before calling LoadFields, so that call sees it.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using Newtonsoft.Json;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V3 : ObjectBase
    {
        private Hr_Shift_Plan_V2 plan;
        private DataTable dt;
        private DataTable dtShift;
        private DataView dvShift;
        private Random r;
        private Random r2;
        private int HS_chu_nhat = 0;
        private int HS_le = 0;
        private int HS_OTan = 0;
        private int totalOT_le = 0;
        private int totalOT_chu_nhat = 0;
        private int totalOT_OTan = 0;
        /// <summary>
        /// Start at DateTime.MinValue and are kept apart from day_start and day_end, which only the
        /// constructor and the Day_Start and Day_End setters assign.
        /// </summary>
        private DateTime s_day = DateTime.MinValue;
        private DateTime e_day = DateTime.MinValue;
        public DateTime date_apply_ot_add_to_reg;
        private string sqlCommand;
        public string ko_quet;
        public string quen_quet;

        private string reg_morn_started_at;
        private string reg_morn_finished_at;
        private string reg_afternoon_started_at;
        private string reg_afternoon_finished_at;
        private string reg_first_morn_started_at;
        private string reg_first_morn_finished_at;

        /// <summary>
        /// These flags start false, so every requirement is off until something sets it.
        /// </summary>
        private bool req_same_inout = false;
        private bool req_same_inout_used = false;
        private bool req_hanh_chinh = false;
        private string req_min_late_early;
        private string req_max_late_early;

        private bool isdelete = false;

        private string tk1;
        private string tk2;
        private string tk3;

        /// <summary>
        /// Public counters that start at zero for each new instance.
        /// </summary>
        public int num_modified = 0;
        public int num_reject_change = 0;

        private int ot_1h = 0;

        /// <summary>
        /// Passes ftsmain and A.Hr_Period to ObjectBase. It then stores both dates before
        /// LoadFields runs, so LoadFields sees the given range rather than default DateTime values.
        /// </summary>
        public Hr_Time_Work_V3(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end) : base(ftsmain, A.Hr_Period)
        {
            this.day_start = day_start;
            this.day_end = day_end;
            this.LoadFields();
        }

        /// <summary>
        /// The bool properties only read and write their backing fields; each starts false.
        /// </summary>
        public bool ReloadShift_oneMonth { get { return reloadShift_oneMonth; } set { reloadShift_oneMonth = value; } }
        public bool Is_lock { get { return is_lock; } set { is_lock = value; } }

        public bool Is_diff_row { get { return _is_diff_row; } set { _is_diff_row = value; } }
        public bool Is_Total { get { return is_Total; } set { is_Total = value; } }

        string employee_id;
        string shift_id;

        DateTime day_start;
        DateTime day_end;
        string pr_organization_id;
        string pr_organization_name;

        /// <summary>
        /// These setters store any value, including null or an empty string, without checking.
        /// </summary>
        public string Employee_ID { get { return employee_id; } set { employee_id = value; } }
        public DateTime Day_Start { get { return day_start; } set { day_start = value; } }
        public DateTime Day_End { get { return day_end; } set { day_end = value; } }

        public string PR_ORGANIZATION_ID { get { return pr_organization_id; } set { pr_organization_id = value; } }
        public string PR_ORGANIZATION_NAME { get { return pr_organization_name; } set { pr_organization_name = value; } }
        public string SHIFT_ID { get { return shift_id; } set { shift_id = value; } }

        bool _is_diff_row;
        bool is_Total;
        bool reloadShift_oneMonth;
        bool is_lock;

        /// <summary>
        /// Public, so callers can read any message placed here.
        /// </summary>
        public string error;

        string _pr_bac;
        string _pr_document_id;
        string _pr_group_id;
    }
}
