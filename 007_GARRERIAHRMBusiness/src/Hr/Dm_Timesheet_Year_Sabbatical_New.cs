/*
 * Builds a partial form object on ObjectBase that holds a date range, an employee id list and a
 * work type id, plus static settings read once per type from resource tables. Each constructor
 * passes the host and a resource string to the base, then runs LoadData and LoadFields in that
 * order, and the second constructor can skip LoadData.
 */
using System;
using GARRERIA.Tools;
using GARRERIA.Base.Systems;


namespace GARRERIA.HRMBusiness.HR
{
    public partial class Dm_Timesheet_Year_Sabbatical_New : GARRERIA.Base.Classes.ObjectBase
    {
        public Dm_Timesheet_Year_Sabbatical_Config mForm_Config;
        /// <summary>
        /// Both ends start at today, so the range covers one day until callers change it.
        /// </summary>
        public DateTime mDay_Start = DateTime.Today;
        public DateTime mDay_End = DateTime.Today;
        public string ListEmployeeId = string.Empty;
        public string TimeWorkTypeId = StringResources.Get(960391);

        #region Biến khai báo

        private static decimal my_function;
        private static decimal my_control;

        private static string mSQLFormCode = string.Empty;
        private static string mSQLControlCode = string.Empty;
        private static int mIndexForm = IntResources.Get(429776);
        private static int mIndexFormHeader = IntResources.Get(429780);
        private static int mIndexControl = IntResources.Get(429784);
        private static int mIndexToolbar = IntResources.Get(429788);
        private static int mIndexShortcutKey = IntResources.Get(429792);
        private static int mIndexEventHandler = IntResources.Get(429796);
        /// <summary>
        /// Each of these flags is true for any nonzero resource value.
        /// </summary>
        private static bool mIsLoadHeader = IntResources.Get(429800) != 0;
        private static bool mIsLoadHandler = IntResources.Get(429804) != 0;
        private static bool mIsLoadToolbar = IntResources.Get(429808) != 0;
        private static bool mIsLoadshortcutkey = IntResources.Get(429812) != 0;
        #endregion

        private string SqlItemCode = string.Empty;
        #region Constructor
        /// <summary>
        /// Runs once per type before first use, so both shared decimals are ready for every
        /// instance.
        /// </summary>
        static Dm_Timesheet_Year_Sabbatical_New()
        {
            DecimalResources.Init(ref my_function);
            DecimalResources.Init(ref my_control);
        }
        public Dm_Timesheet_Year_Sabbatical_New(GARRERIAMain ftsmain)
            : base(ftsmain, StringResources.Get(5267751))
        {
            this.LoadData();
            this.LoadFields();
        }
        public Dm_Timesheet_Year_Sabbatical_New(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, StringResources.Get(5267751))
        {
            // With isempty true only LoadFields runs, so the object starts with no loaded data.
            if (!isempty) this.LoadData();
            this.LoadFields();
        }
        #endregion
    }
}
