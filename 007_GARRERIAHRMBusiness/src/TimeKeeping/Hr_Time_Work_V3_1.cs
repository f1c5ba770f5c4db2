/*
 * Wraps the Hr_Time_Work table through the ObjectBase base class. Each constructor passes that
 * table to the base, optionally calls LoadData, and then always calls LoadFields. Day_Start and
 * Day_End are per-instance and tagged with SQLProperty, while Day_Work and Is_Working are static
 * and shared by every instance.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V3_1 : Base.Classes.ObjectBase
    {
        /// <summary>
        /// The nodanhmuc flag goes to the base constructor unchanged.
        /// </summary>
        public Hr_Time_Work_V3_1(Base.Systems.GARRERIAMain ftsmain, bool isempty,bool nodanhmuc) : base(ftsmain,DbTableName.Hr_Time_Work,nodanhmuc) 
        {
            // Passing isempty as true skips LoadData, but LoadFields still runs.
            if (!isempty)
                LoadData();
            LoadFields();
        }
        public Hr_Time_Work_V3_1(Base.Systems.GARRERIAMain ftsmain, bool isempty) : base(ftsmain, DbTableName.Hr_Time_Work)
        {
            if (!isempty)
                LoadData();
            LoadFields();
        }

        /// <summary>
        /// These static fields belong to the type, so every instance sees the same values.
        /// </summary>
        private static bool TaoDanhMucNghiBu;
        private static string _cachedValue1 = string.Empty;
        private static string _cachedValue2 = string.Empty;
        private static string _cachedValue3 = string.Empty;
        private static string _cachedValue4 = string.Empty;
        private static string _cachedValue5 = string.Empty;
        private static string _cachedValue6 = string.Empty;
        private static string _cachedValue7 = string.Empty;
        private static int _countValue;
        private static string _cachedValue8 = string.Empty;
        private static int _numberValue;

        /// <summary>
        /// Both dates start as the date on which the instance was created.
        /// </summary>
        private DateTime _day_end = DateTime.Today;
        private DateTime _day_start = DateTime.Today;
        /// <summary>
        /// DateTime.MinValue is the value until Day_Work is first assigned.
        /// </summary>
        private static DateTime _day_work = DateTime.MinValue;
        private static string _is_working = string.Empty;

        public static DateTime Day_Work { get => _day_work; set => _day_work = value; }
        /// <summary>
        /// Any code can read Is_Working, but only this class can set it.
        /// </summary>
        public static string Is_Working { get => _is_working; private set => _is_working = value; }

        [SQLProperty]
        public DateTime Day_End { get => _day_end; set => _day_end = value; }


         [SQLProperty]
        public DateTime Day_Start { get => _day_start; set => _day_start = value; }
    }

   
}
