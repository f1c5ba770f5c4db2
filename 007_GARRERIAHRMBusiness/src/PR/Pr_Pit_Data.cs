/*
 * Holds the parameters of a personal income tax data set: a date range, an optional employee id, a
 * detail flag, a tax ID, a lock flag and a data configuration. Each constructor assigns its
 * parameters first and then calls LoadData and LoadFields, so both calls already see the range and
 * flag. A fixed list of temporary column names is split once into a shared array, and a private
 * property turns that array into a delimited string.
 */
using System;
using System.Collections;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Windows.Forms;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Pit_Data : ObjectBase
    {
        #region [-- Private variable --]

        private bool chkIsDetail_IV_Ins;
        private bool chkIs_lock_IV_Ins;
        private DateTime iDay_Start_IV_Ins;
        private DateTime iDay_End_IV_Ins;
        /// <summary>
        /// These four public collections have no initializer here, so they stay null until some
        /// caller assigns them.
        /// </summary>
        public System.Collections.SortedList hashList_All_Column_Tmp;
        public System.Collections.ArrayList ARR_COLUMN_TMP_EXPRESSION_INDEX;
        public System.Collections.ArrayList ARR_COLUMN_TMP_NOT_EXPRESSION;
        public System.Collections.ArrayList ARR_COLUMN_CHECK_EXPRESSION;
        private System.Collections.Hashtable iColumn_Tmp_Hashtable_IV_Ins;

        private string iLIST_COLUMN_PARAM_UPDATE_DELETE_TMP = string.Empty;
        private string iEmployee_id_IV_Ins = string.Empty;
        private string iLIST_COLUMN_PARAM_DETAIL_TMP = string.Empty;
        private string iLIST_COLUMN_PARAM_DETAIL_MASTER_TMP = string.Empty;

        private string iTaxIDNum_IV_Ins = string.Empty;
        /// <summary>
        /// Holds 54 names: letters A to F, each paired with digits 1 to 9, every name ending in _T.
        /// </summary>
        public const string LIST_COLUMN_TMP = "EX_A1_T,EX_A2_T,EX_A3_T,EX_A4_T,EX_A5_T,EX_A6_T,EX_A7_T,EX_A8_T,EX_A9_T,EX_B1_T,EX_B2_T,EX_B3_T,EX_B4_T,EX_B5_T,EX_B6_T,EX_B7_T,EX_B8_T,EX_B9_T,EX_C1_T,EX_C2_T,EX_C3_T,EX_C4_T,EX_C5_T,EX_C6_T,EX_C7_T,EX_C8_T,EX_C9_T,EX_D1_T,EX_D2_T,EX_D3_T,EX_D4_T,EX_D5_T,EX_D6_T,EX_D7_T,EX_D8_T,EX_D9_T,EX_E1_T,EX_E2_T,EX_E3_T,EX_E4_T,EX_E5_T,EX_E6_T,EX_E7_T,EX_E8_T,EX_E9_T,EX_F1_T,EX_F2_T,EX_F3_T,EX_F4_T,EX_F5_T,EX_F6_T,EX_F7_T,EX_F8_T,EX_F9_T";
        /// <summary>
        /// Split once when the type is initialized and kept in string order, so index 0 is EX_A1_T
        /// and index 53 is EX_F9_T.
        /// </summary>
        public static readonly string[] ARR_LIST_COLUMN_TMP = LIST_COLUMN_TMP.Split(new char[] { ',' });
        private SortedList iColumn_Tmp_SortedList_IV_Ins = null;
        private Pr_Data_Config iPr_Data_Config_IV_Ins = null;

        private string iList_column_import_IV_Ins = string.Empty;

        private string iTypeData_IV_Ins = string.Empty;
        private string iTypeData_Base_IV_Ins = string.Empty;
        /// <summary>
        /// Separate from iEmployee_id_IV_Ins; the employee constructor fills only the private
        /// field, so this one stays empty unless set directly.
        /// </summary>
        public string Employee_id = string.Empty;
        private string iTime_TMP_IV_Ins = string.Empty;
        private string iReport_name_IV_Ins = string.Empty;
        private string page_size_name_IV_Ins = string.Empty;
        #endregion


        #region [-- Constructors --]
        /// <summary>
        /// Leaves the employee id empty and loads with only the date range and detail flag.
        /// </summary>
        public Pr_Pit_Data(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, bool isDetail)
            : base(ftsmain, GARRERIA.HRMBusiness.Systems.CProvider.PR_PIT_DATA)
        {
            this.Day_Start = day_start;
            this.Day_End = day_end;
            this.chkIsDetail_IV_Ins = isDetail;
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Same as the range constructor, but also stores employee_id before loading.
        /// </summary>
        public Pr_Pit_Data(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end,string employee_id, bool isDetail)
            : base(ftsmain, GARRERIA.HRMBusiness.Systems.CProvider.PR_PIT_DATA)
        {
            this.Day_Start = day_start;
            this.Day_End = day_end;
            this.iEmployee_id_IV_Ins = employee_id;
            this.chkIsDetail_IV_Ins = isDetail;
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// When isempty is true, LoadData is skipped while LoadFields still runs, and Day_Start and
        /// Day_End keep default(DateTime).
        /// </summary>
        public Pr_Pit_Data(GARRERIAMain ftsmain,bool isempty)
            : base(ftsmain, GARRERIA.HRMBusiness.Systems.CProvider.PR_PIT_DATA)
        {
            if (isempty==false)
            {
            LoadData();
            }
            LoadFields();
        }
        #endregion

        #region [-- Public properties --]
        public string TaxIDNum
        {
            get { return iTaxIDNum_IV_Ins; }
            set { iTaxIDNum_IV_Ins = value; }
        }
        public bool Is_lock
        {
            get { return chkIs_lock_IV_Ins; }
            set { chkIs_lock_IV_Ins = value; }
        }
        public string List_column_import
        {
            get { return iList_column_import_IV_Ins; }
            set { iList_column_import_IV_Ins = value; }
        }
        public string TypeData
        {
            get { return iTypeData_IV_Ins; }
            set { iTypeData_IV_Ins = value; }
        }
        /// <summary>
        /// TypeData dùng khi datasource không có chọn chếnh lệch
        /// </summary>
        public string TypeData_Base
        {
            get { return iTypeData_Base_IV_Ins; }
            set { iTypeData_Base_IV_Ins = value; }
        }

        public string Time_TMP
        {
            get { return iTime_TMP_IV_Ins; }
            set { iTime_TMP_IV_Ins = value; }
        }
        public DateTime Day_Start
        {
            get { return iDay_Start_IV_Ins; }
            set { iDay_Start_IV_Ins = value; }
        }
        public DateTime Day_End
        {
            get { return iDay_End_IV_Ins; }
            set { iDay_End_IV_Ins = value; }
        }

        /// <summary>
        /// Wraps each column name in "=" on both sides and joins them with no separator, so the
        /// first two give "=EX_A1_T==EX_A2_T=". The result is rebuilt on every read and does not
        /// use the field of the same name.
        /// </summary>
        private string LIST_COLUMN_PARAM_UPDATE_DELETE_TMP
        {
            get
            {
                string result = string.Empty;
                for (int i = 0; i < ARR_LIST_COLUMN_TMP.Length; i = i + 1)
                {
                    result = result
                            + "="
                            + ARR_LIST_COLUMN_TMP[i]
                            + "="
                            ;
                }
                return result;
            }
        }
        #endregion

        #region Properties Store

        /// <summary>
        /// Starts as null; nothing in this class creates the configuration, so a caller has to set
        /// it.
        /// </summary>
        public Pr_Data_Config Pr_Data_Config
        {
            get { return iPr_Data_Config_IV_Ins; }
            set { iPr_Data_Config_IV_Ins = value; }
        }

        #endregion
    }
}
