/*
 * Loads a time-keeping work record through its base class, and separately sorts a fixed set of
 * temporary total columns into those with an empty sum formula and those whose formula has been
 * worked through. Add_List_Column_Tmp_Index reads a config table and files each column as pending
 * or resolved. It then drains the pending list one column at a time, handing each formula to
 * Parse_Column_Formula. The lists, tables and current-column text it uses are static, so every
 * instance and every call share one set, and the call clears them before refilling.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V4 : ObjectBase
    {
        /// <summary>
        /// Every name ends in the two-character suffix _T, which the code strips by length, so a
        /// new entry must keep that suffix for its base name to match a config row.
        /// </summary>
        public const string LIST_COLUMN_TMP = "EX_A1_T,EX_A2_T,EX_A3_T,EX_A4_T,EX_A5_T,EX_A6_T,EX_A7_T,EX_A8_T,EX_A9_T,EX_B1_T,EX_B2_T,EX_B3_T,EX_B4_T,EX_B5_T,EX_B6_T,EX_B7_T,EX_B8_T,EX_B9_T,EX_C1_T,EX_C2_T,EX_C3_T,EX_C4_T,EX_C5_T,EX_C6_T,EX_C7_T,EX_C8_T,EX_C9_T,EX_D1_T,EX_D2_T,EX_D3_T,EX_D4_T,EX_D5_T,EX_D6_T,EX_D7_T,EX_D8_T,EX_D9_T,EX_E1_T,EX_E2_T,EX_E3_T,EX_E4_T,EX_E5_T,EX_E6_T,EX_E7_T,EX_E8_T,EX_E9_T,EX_F1_T,EX_F2_T,EX_F3_T,EX_F4_T,EX_F5_T,EX_F6_T,EX_F7_T,EX_F8_T,EX_F9_T,OT_A1_T,OT_A2_T,OT_A3_T,OT_A4_T,OT_A5_T,OT_A6_T,OT_A7_T,OT_A8_T,OT_A9_T,OT_B1_T,OT_B2_T,OT_B3_T,OT_B4_T,OT_B5_T,OT_B6_T,OT_B7_T,OT_B8_T,OT_B9_T,EX_DAYS_REG_T,EX_WORK_TIME_T,EX_OVER_TIME_T,EX_TOTAL_TIME_T,EX_LATE_IN_T,EX_EARLY_OUT_T,EX_SABB_MONTH_CALC_T,EX_SABB_MONTH_ADD_T,EX_SABB_MONTH_T,STR_EXTR_A1_T,STR_EXTR_A2_T,STR_EXTR_A3_T,STR_EXTR_A4_T,STR_EXTR_A5_T,STR_EXTR_A6_T,STR_EXTR_A7_T,STR_EXTR_A8_T,STR_EXTR_A9_T,STR_EXTR_B1_T,STR_EXTR_B2_T,STR_EXTR_B3_T,STR_EXTR_B4_T,STR_EXTR_B5_T,STR_EXTR_B6_T,STR_EXTR_B7_T,STR_EXTR_B8_T,STR_EXTR_B9_T";
        /// <summary>
        /// The order here is the order in which config rows are looked up, not the order in which
        /// formulas are worked through.
        /// </summary>
        public static readonly string[] ARR_LIST_COLUMN_TMP = LIST_COLUMN_TMP.Split(new char[] { ',' });

        private const string CODE_BCD = "BCD";
        private const string CODE_CD = "CD";
        private const string CODE_CU = "CU";
        private const string CODE_CUC = "CUC";
        private const string CODE_M = "M";
        private const string CODE_PL = "PL";

        #region ------------ Properties --------------------------        
        /// <summary>
        /// Scratch and result lists shared by all instances: columns met while parsing the current
        /// formula, columns whose formula was processed, and columns with an empty formula.
        /// </summary>
        private static ArrayList mListColumnInFormula = new ArrayList();
        private static ArrayList mListColumnCalculated = new ArrayList();
        private static ArrayList mListColumnNoFormula = new ArrayList();
        
        private static bool mIsFirst = true;

        private static string mText1 = "";
        private static string mCurrentColumn = "";
        private static string mText2 = "";
        private static string mText3 = "";
        private static string mText4 = "";

        private static DataTable mDataTableConfig = new DataTable();
        /// <summary>
        /// Resolved maps a temporary column to its formula text, empty for no-formula columns.
        /// Pending holds columns still to process, and because it is sorted, index 0 is always the
        /// smallest remaining name.
        /// </summary>
        private static SortedList mSortedColumnResolved = new SortedList();
        private static Hashtable mHashColumnFormula = new Hashtable();
        private static SortedList mSortedColumnPending = new SortedList();

        private static string mText5 = "";
        private static string mText6 = "";
        private static string mText7 = "";
        private static string mText8 = "";
        
        private static int mErrorLimit = 245;
        
        private static string mErrorText = "";

        private static DateTime mDayWork = new DateTime();

        private static string mIsWorking = "";

        #endregion

        private Hr_Time_Work_Config mConfig;

        /// <summary>
        /// Both date fields default to the current date at the moment the instance is created.
        /// </summary>
        private DateTime mDayEnd = System.DateTime.Today;
        public DateTime Day_End
        {
            get { return mDayEnd; }
            set { mDayEnd = value; }
        }

        private DateTime mDayStart = System.DateTime.Today;
        public DateTime Day_Start
        {
            get { return mDayStart; }
            set { mDayStart = value; }
        }

        public Hr_Time_Work_Config mHr_Time_Work_Config
        {
            get { return mConfig; }
            set { mConfig = value; }
        }

        private string mTimeWorkTypeId = "";
        public string TimeWorkTypeId
        {
            get { return mTimeWorkTypeId; }
            set { mTimeWorkTypeId = value; }
        }
        private string mEmployeeId = "";
        public string EmployeeId
        {
            get { return mEmployeeId; }
            set { mEmployeeId = value; }
        }

        /// <summary>
        /// Static, so one work day is shared by every instance.
        /// </summary>
        public static DateTime Day_Work
        {
            get { return mDayWork; }
            set { mDayWork = value; }
        }

        public static string Is_Working
        {
            get { return mIsWorking; }
            private set { mIsWorking = value; }
        }

        private string mListPrOrg = "";
        public string ListPrOrg
        {
            get { return mListPrOrg; }
            set { mListPrOrg = value; }
        }


        #region --------- Function -----------------

        /// <summary>
        /// dataTableConfig needs a two-column primary key, since Rows.Find is given a pair of
        /// values and throws otherwise. A column with no matching row goes into neither list.
        /// </summary>
        public static void Add_List_Column_Tmp_Index(DataTable dataTableConfig)
        {
            try
            {
                if (mListColumnCalculated == null)
                {
                    mListColumnCalculated = new ArrayList();
                }
                else mListColumnCalculated.Clear();
                if (mListColumnNoFormula == null)
                {
                    mListColumnNoFormula = new ArrayList();
                }
                else mListColumnNoFormula.Clear();
                if (mSortedColumnResolved == null)
                {
                    mSortedColumnResolved = new SortedList();
                }
                else mSortedColumnResolved.Clear();
                if (mSortedColumnPending == null)
                {
                    mSortedColumnPending = new SortedList();
                }
                else mSortedColumnPending.Clear();

                DataRow _r = null;
                string strColumn = "";
                for (int i = 0; i < ARR_LIST_COLUMN_TMP.Length; i++)
                {
                    // Drops the _T suffix, e.g. EX_A1_T becomes EX_A1, the name the config row is
                    // keyed by.
                    strColumn = ARR_LIST_COLUMN_TMP[i].Substring(0, ARR_LIST_COLUMN_TMP[i].Length - 2);
                    _r = dataTableConfig.Rows.Find(new object[] { "Is_Column_Sum", strColumn });
                    if (_r != null)
                    {
                        if (!string.IsNullOrEmpty(_r["Total_Column_Sum"].ToString()))
                        {
                            // A non-empty Total_Column_Sum is a formula still to be processed; the
                            // names in the list are distinct, so this Add does not meet a
                            // duplicate key.
                            mSortedColumnPending.Add(ARR_LIST_COLUMN_TMP[i], _r["Total_Column_Sum"].ToString());
                        }
                        else
                        {
                            // Columns with an empty formula count as resolved from the start, so
                            // later resolved-checks find them.
                            int a = mListColumnNoFormula.Add(ARR_LIST_COLUMN_TMP[i]);
                            mSortedColumnResolved.Add(ARR_LIST_COLUMN_TMP[i], _r["Total_Column_Sum"].ToString());
                        }
                    }
                }
                // Each pass takes the smallest pending key.
                while (mSortedColumnPending.Count > 0)
                {
                    // The formula table and in-formula list are per-column scratch space, cleared
                    // before each pending column.
                    if (mHashColumnFormula == null)
                    {
                        mHashColumnFormula = new System.Collections.Hashtable();
                    }
                    else mHashColumnFormula.Clear();
                    if (mListColumnInFormula == null)
                    {
                        mListColumnInFormula = new ArrayList();
                    }
                    else mListColumnInFormula.Clear();
                    if (mSortedColumnResolved.ContainsKey(mSortedColumnPending.GetKey(0)) == false)
                    {
                        mCurrentColumn = mSortedColumnPending.GetKey(0).ToString();
                        // The key is the middle of the name: for EX_A1_T (length 7), Substring(3,
                        // 2) gives A1.
                        mHashColumnFormula.Add(mCurrentColumn.Substring(3, mCurrentColumn.Length - 5),
                            mSortedColumnPending[mCurrentColumn].ToString());
                        int a = mListColumnInFormula.Add(mCurrentColumn.Substring(0, mCurrentColumn.Length - 2));

                        // Parse_Column_Formula works with the shared state set just above, so
                        // mCurrentColumn and both scratch collections must be filled before this
                        // call.
                        Parse_Column_Formula(mSortedColumnPending.GetByIndex(0).ToString());

                        // Guards the Add below, which would throw if the column were already
                        // resolved.
                        if (mSortedColumnResolved.ContainsKey(mCurrentColumn) == false)
                        {
                            // Moves the column from pending to resolved with its formula text and
                            // appends it to the calculated list, which therefore keeps the
                            // processing order.
                            int b = mListColumnCalculated.Add(mCurrentColumn);
                            mSortedColumnResolved.Add(mCurrentColumn, mSortedColumnPending[mCurrentColumn].ToString());
                            mSortedColumnPending.Remove(mCurrentColumn);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion

        /// <summary>
        /// Passes nodanhmuc to the base constructor. When isempty is false the record data is
        /// loaded first; LoadFields runs either way.
        /// </summary>
        public Hr_Time_Work_V4(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, CONFIG_TB_COL_NAME_HR_TIME_WORK, nodanhmuc)
        {
            if (!isempty)
                this.LoadData();

            LoadFields();
        }

        /// <summary>
        /// Sets the date range without loading data; LoadFields still runs.
        /// </summary>
        public Hr_Time_Work_V4(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end)
            : base(ftsmain, CONFIG_TB_COL_NAME_HR_TIME_WORK)
        {
            Day_Start = day_start;
            Day_End = day_end;

            LoadFields();
        }

        /// <summary>
        /// Same steps as the three-argument overload, but without passing nodanhmuc to the base.
        /// </summary>
        public Hr_Time_Work_V4(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, CONFIG_TB_COL_NAME_HR_TIME_WORK)
        {
            if(!isempty)
                this.LoadData();

            LoadFields();
        }

    }
}
