/*
 * Holds a fixed list of time-keeping result columns that end in _T, and sorts them against a
 * configuration table into columns with no formula and columns whose formula must be worked out
 * first. The column list is split once in the static constructor. Add_List_Column_Tmp_Index then
 * rebuilds a set of static lists and sorted lists from a config DataTable, so its results are
 * shared by every instance and every caller rather than held per object. Instances wrap the
 * HR_TIME_WORK_V4_tmp table through ObjectBase and carry a date range, an employee, a type, an
 * organisation filter and a Hr_Time_Work_Config object.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V4_Tmp : ObjectBase
    {
        #region [ Const Type of Shifts]

        /// <summary>
        /// Every entry ends in _T, and code below strips the last two characters to get a config
        /// code, so a new entry must keep that suffix. Each entry must also stay unique, because it
        /// becomes a SortedList key.
        /// </summary>
        public const string LIST_COLUMN_TMP = "EX_A1_T,EX_A2_T,EX_A3_T,EX_A4_T,EX_A5_T,EX_A6_T,EX_A7_T,EX_A8_T,EX_A9_T,EX_B1_T,EX_B2_T,EX_B3_T,EX_B4_T,EX_B5_T,EX_B6_T,EX_B7_T,EX_B8_T,EX_B9_T,EX_C1_T,EX_C2_T,EX_C3_T,EX_C4_T,EX_C5_T,EX_C6_T,EX_C7_T,EX_C8_T,EX_C9_T," +
                                                              "EX_D1_T,EX_D2_T,EX_D3_T,EX_D4_T,EX_D5_T,EX_D6_T,EX_D7_T,EX_D8_T,EX_D9_T,EX_E1_T,EX_E2_T,EX_E3_T,EX_E4_T,EX_E5_T,EX_E6_T,EX_E7_T,EX_E8_T,EX_E9_T,EX_F1_T,EX_F2_T,EX_F3_T,EX_F4_T,EX_F5_T,EX_F6_T,EX_F7_T,EX_F8_T,EX_F9_T," +
                                                              "OT_A1_T,OT_A2_T,OT_A3_T,OT_A4_T,OT_A5_T,OT_A6_T,OT_A7_T,OT_A8_T,OT_A9_T,OT_B1_T,OT_B2_T,OT_B3_T,OT_B4_T,OT_B5_T,OT_B6_T,OT_B7_T,OT_B8_T,OT_B9_T," +
                                                              "EX_DAYS_REG_T,EX_WORK_TIME_T,EX_OVER_TIME_T,EX_TOTAL_TIME_T,EX_LATE_IN_T,EX_EARLY_OUT_T,EX_SABB_MONTH_CALC_T,EX_SABB_MONTH_ADD_T,EX_SABB_MONTH_T,STR_EXTR_A1_T,STR_EXTR_A2_T,STR_EXTR_A3_T,STR_EXTR_A4_T,STR_EXTR_A5_T,STR_EXTR_A6_T,STR_EXTR_A7_T,STR_EXTR_A8_T,STR_EXTR_A9_T," +
                                                              "STR_EXTR_B1_T,STR_EXTR_B2_T,STR_EXTR_B3_T,STR_EXTR_B4_T,STR_EXTR_B5_T,STR_EXTR_B6_T,STR_EXTR_B7_T,STR_EXTR_B8_T,STR_EXTR_B9_T";

        /// <summary>
        /// Filled once by the static constructor, in the same order as the text above, before any
        /// static member is used.
        /// </summary>
        public static readonly string[] ARR_LIST_COLUMN_TMP;
        #endregion


        #region [ Private Const]

        private const string TYPE_BCD = "BCD";
        private const string TYPE_CD = "CD";
        private const string TYPE_CU = "CU";
        private const string TYPE_CUC = "CUC";
        private const string TYPE_M = "M";
        private const string TYPE_PL = "PL";

        /// <summary>
        /// Config codes (column names without _T) traced for the column currently being handled;
        /// cleared before each pending column.
        /// </summary>
        private static ArrayList mListTraceColumn;
        /// <summary>
        /// Columns with a formula, in the order the loop in Add_List_Column_Tmp_Index settles them.
        /// </summary>
        private static ArrayList mListFormulaColumn;
        /// <summary>
        /// Columns whose config row has an empty FORMULA.
        /// </summary>
        private static ArrayList mListPlainColumn;
        private static bool mIsProcessing;
        private static string mStrBuffer;
        private static string mCurrentColumn;
        private static string mStrTemp;
        private static string mStrExpression;
        /// <summary>
        /// Maps column name to formula for every settled column; plain columns are entered here up
        /// front with an empty formula.
        /// </summary>
        private static SortedList mResolvedColumns;
        /// <summary>
        /// Maps config code to formula for the column being traced.
        /// </summary>
        private static Hashtable mFormulaTrace;
        /// <summary>
        /// Maps column name to formula for columns still waiting to be settled; the loop works on
        /// the entry with the smallest key.
        /// </summary>
        private static SortedList mPendingColumns;
        private static string mStrSql;
        private static string mStrWhere;
        private static string mStrField;
        private static string mStrValue;
        private static int mCounter;
        private static string mStrMessage;
        private static DateTime mDayWork;
        private static string mIsWorking;

        /// <summary>
        /// Resets all shared static state; these fields live for the whole application domain and
        /// are reused by every call.
        /// </summary>
        static Hr_Time_Work_V4_Tmp()
        {
            ARR_LIST_COLUMN_TMP = LIST_COLUMN_TMP.Split(new char[] { ',' });
            mListFormulaColumn = new ArrayList();
            mListTraceColumn = new ArrayList();
            mListPlainColumn = new ArrayList();
            mIsProcessing = false;
            mStrBuffer = string.Empty;
            mCurrentColumn = string.Empty;
            mStrTemp = string.Empty;
            mStrExpression = string.Empty;
            mResolvedColumns = new SortedList();
            mFormulaTrace = new Hashtable();
            mPendingColumns = new SortedList();
            mStrSql = string.Empty;
            mStrWhere = string.Empty;
            mStrField = string.Empty;
            mStrValue = string.Empty;
            mCounter = 0;
            mStrMessage = string.Empty;
            // If the text does not parse, TryParse leaves mDayWork at DateTime.MinValue.
            DateTime.TryParse("20130328", out mDayWork);
            mIsWorking = string.Empty;
        }
        #endregion

        private Hr_Time_Work_Config mConfig;
        private DateTime mDayEnd = DateTime.Today;
        private DateTime mDayStart = DateTime.Today;
        private string mTimeWorkTypeId = string.Empty;
        private string mEmployeeId = string.Empty;
        private string mListPrOrg = string.Empty;

        #region [ Constructor]

        /// <summary>
        /// When isempty is false the table data is loaded before the field list; LoadFields runs in
        /// every case.
        /// </summary>
        public Hr_Time_Work_V4_Tmp(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, "HR_TIME_WORK_V4_tmp", nodanhmuc)
        {
            if (!isempty)
                LoadData();
            LoadFields();
        }

        /// <summary>
        /// Sets the date range before LoadFields and loads no table data.
        /// </summary>
        public Hr_Time_Work_V4_Tmp(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end)
            : base(ftsmain, "HR_TIME_WORK_V4_tmp")
        {
            Day_Start = day_start;
            Day_End = day_end;
            LoadFields();
        }

        public Hr_Time_Work_V4_Tmp(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "HR_TIME_WORK_V4_tmp")
        {
            if (!isempty)
                LoadData();
            LoadFields();
        }
        #endregion

        public DateTime Day_End
        {
            get
            {
                return mDayEnd;
            }
            set
            {
                mDayEnd = value;
            }
        }
        /// <summary>
        /// Static, so one working day is shared by all instances.
        /// </summary>
        public static DateTime Day_Work
        {
            get
            {
                return mDayWork;
            }
            set
            {
                mDayWork = value;
            }
        }
        public DateTime Day_Start
        {
            get
            {
                return mDayStart;
            }
            set
            {
                mDayStart = value;
            }
        }
        public Hr_Time_Work_Config mHr_Time_Work_Config
        {
            get
            {
                return mConfig;
            }
            set
            {
                mConfig = value;
            }
        }
        /// <summary>
        /// Only this class can change the value; callers elsewhere read the shared static.
        /// </summary>
        public static string Is_Working
        {
            get
            {
                return mIsWorking;
            }
            private set
            {
                mIsWorking = value;
            }
        }
        public string TimeWorkTypeId
        {
            get
            {
                return mTimeWorkTypeId;
            }
            set
            {
                mTimeWorkTypeId = value;
            }
        }
        public string EmployeeId
        {
            get
            {
                return mEmployeeId;
            }
            set
            {
                mEmployeeId = value;
            }
        }
        public string ListPrOrg
        {
            get
            {
                return mListPrOrg;
            }
            set
            {
                mListPrOrg = value;
            }
        }
        #region [ --- Methods --- ]
        /// <summary>
        /// Rebuilds the plain and formula column lists from dataTableConfig, which must have a
        /// two-column primary key (category, then code), or Rows.Find throws. Columns with no
        /// config row are left out of every list.
        /// </summary>
        public static void Add_List_Column_Tmp_Index(DataTable dataTableConfig)
        {
            try
            {
                // The lists are reused across calls, so each is emptied here; the null checks only
                // matter if a field has been set to null.
                if (mListFormulaColumn == null)
                    mListFormulaColumn = new ArrayList();
                else
                    mListFormulaColumn.Clear();

                if (mListPlainColumn == null)
                    mListPlainColumn = new ArrayList();
                else
                    mListPlainColumn.Clear();

                if (mResolvedColumns == null)
                    mResolvedColumns = new SortedList();
                else
                    mResolvedColumns.Clear();

                if (mPendingColumns == null)
                    mPendingColumns = new SortedList();
                else
                    mPendingColumns.Clear();

                DataRow configRow = null;
                string configCode = string.Empty;
                for (int i = 0; i < ARR_LIST_COLUMN_TMP.Length; i++)
                {
                    // Drops the _T suffix: EX_A1_T gives config code EX_A1, and STR_EXTR_B9_T
                    // gives STR_EXTR_B9.
                    configCode = ARR_LIST_COLUMN_TMP[i].Substring(0, ARR_LIST_COLUMN_TMP[i].Length - 2);

                    configRow = dataTableConfig.Rows.Find(new object[]
				        {
					        "EXTRA_TYPES",
					        configCode
				        });

                    if (configRow != null)
                    {
                        // A DBNull FORMULA gives empty text through ToString, so such a row counts
                        // as plain.
                        if (!string.IsNullOrEmpty(configRow["FORMULA"].ToString()))
                        {
                            // A column with a formula is deferred; it is settled in the loop
                            // below.
                            mPendingColumns.Add(ARR_LIST_COLUMN_TMP[i], configRow["FORMULA"].ToString());
                        }
                        else
                        {
                            // A plain column is settled at once, so formula columns processed
                            // later can already find it in mResolvedColumns.
                            mListPlainColumn.Add(ARR_LIST_COLUMN_TMP[i]);
                            mResolvedColumns.Add(ARR_LIST_COLUMN_TMP[i], configRow["FORMULA"].ToString());
                        }
                    }
                }
                // Runs while any column is pending; each pass works on the first key of the sorted
                // pending list.
                while (mPendingColumns.Count > 0)
                {
                    // The trace belongs to one column, and starting fresh keeps codes from an
                    // earlier column out of this one's trace.
                    if (mFormulaTrace == null)
                        mFormulaTrace = new Hashtable();
                    else
                        mFormulaTrace.Clear();

                    if (mListTraceColumn == null)
                        mListTraceColumn = new ArrayList();
                    else
                        mListTraceColumn.Clear();

                    if (!mResolvedColumns.ContainsKey(mPendingColumns.GetKey(0)))
                    {
                        mCurrentColumn = mPendingColumns.GetKey(0).ToString();

                        // Seeds the trace with this column's own code and formula, so both are
                        // already present when Resolve_Formula_Columns runs.
                        mFormulaTrace.Add(mCurrentColumn.Substring(0, mCurrentColumn.Length - 2), mPendingColumns[mCurrentColumn].ToString());
                        mListTraceColumn.Add(mCurrentColumn.Substring(0, mCurrentColumn.Length - 2));

                        // Receives only the formula text; the column being handled reaches it
                        // through the shared static fields set just above.
                        Resolve_Formula_Columns(mPendingColumns.GetByIndex(0).ToString());

                        // If the call above has already entered the current column as resolved, it
                        // is not added again, since SortedList.Add throws on a duplicate key.
                        if (!mResolvedColumns.ContainsKey(mCurrentColumn))
                        {
                            // Recorded only after its formula has been processed, so
                            // mListFormulaColumn follows the order in which columns are settled.
                            mListFormulaColumn.Add(mCurrentColumn);
                            mResolvedColumns.Add(mCurrentColumn, mPendingColumns[mCurrentColumn].ToString());
                            mPendingColumns.Remove(mCurrentColumn);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }

}
