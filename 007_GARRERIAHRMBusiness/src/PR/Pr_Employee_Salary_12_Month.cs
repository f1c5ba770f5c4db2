/*
 * Holds the state for a payroll view over a date range: the salary configuration, data views for
 * the rows and their totals, a column lookup table and lists of extra temporary columns.
 * Construction records the range and the detail flag, then runs LoadData followed by LoadFields
 * from another part of this partial class, so the object is filled before the caller receives it.
 * The lock, import-column, type and date properties only read and write their backing fields.
 */
using System;
using GARRERIA.Base;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data;
using System.Collections;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_12_Month : ObjectBase
    {
        #region Khai bao bien

        public Pr_Employee_Salary_Config mPr_Employee_Salary_Config = null;
        public DataView view_DataTable;
        public DataView view_DataTable_Total;
        public Hashtable mColumn_Pos_Type;

        private DateTime _day_start;
        private DateTime _day_end;
        private bool _isDetail = false;
        private bool _is_lock = false;

        //Cột văn thêm ngoài lề
        public const string LIST_COLUMN_TMP = "EX_A1_T,EX_A2_T,EX_A3_T,EX_A4_T,EX_A5_T,EX_A6_T,EX_A7_T,EX_A8_T,EX_A9_T,EX_B1_T,EX_B2_T,EX_B3_T,EX_B4_T,EX_B5_T,EX_B6_T,EX_B7_T,EX_B8_T,EX_B9_T,EX_C1_T,EX_C2_T,EX_C3_T,EX_C4_T,EX_C5_T,EX_C6_T,EX_C7_T,EX_C8_T,EX_C9_T,EX_D1_T,EX_D2_T,EX_D3_T,EX_D4_T,EX_D5_T,EX_D6_T,EX_D7_T,EX_D8_T,EX_D9_T,EX_E1_T,EX_E2_T,EX_E3_T,EX_E4_T,EX_E5_T,EX_E6_T,EX_E7_T,EX_E8_T,EX_E9_T,AUTO_SA_GROSS_T,AUTO_SA_NET_T,AUTO_SA_ACTUALLY_RECEIVE_T,AUTO_SA_TAXABLE_INCOME_T,AUTO_SA_TOTAL_REDUCE_T,AUTO_SA_PAY_TAX_T,AUTO_SA_INSURANCE_PE_T,AUTO_SA_INSURANCE_CO_T,AUTO_GTNPT_T,AUTO_GTBT_T";
        /// <summary>
        /// Built once when the type is first used. The split gives one column name per entry only
        /// when Constants.SEPARATOR_PARAMS is the comma used in LIST_COLUMN_TMP.
        /// </summary>
        public static readonly String[] ARR_LIST_COLUMN_TMP = LIST_COLUMN_TMP.Split(Convert.ToChar(Constants.SEPARATOR_PARAMS));

        public SortedList hashList_All_Column_Tmp = null;

        public ArrayList ARR_COLUMN_TMP_EXPRESSION_INDEX = null;
        public ArrayList ARR_COLUMN_TMP_NOT_EXPRESSION = null;
        public string modified_expression = String.Empty;

        //Cột bảng lương
        private string _list_column_import = String.Empty;
        private string _typeData = String.Empty;
        private string _list_column_other = String.Empty;
        private string _list_emp = String.Empty;
        private string _list_column_standard = String.Empty;
        private string _list_column_other_view = String.Empty;
        /// <summary>
        /// Starts as PayrollDataType.PAYROLL_AUTO until other code assigns a different form.
        /// </summary>
        private int _data_form = EnumBase.PayrollDataType.PAYROLL_AUTO;
        private string _list_column_tmp = String.Empty;
        private SortedList _list_all_column = null;
        #endregion

        public Pr_Employee_Salary_12_Month(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, bool isDetail) : base(ftsmain, EnumClass.Pr_Employee_Salary_1_Month)
        {
            // The range and the detail flag are stored before LoadData and LoadFields run, so both
            // calls already see the values passed in.
            this._day_start = day_start;
            this._day_end = day_end;
            this._isDetail = isDetail;

            this.LoadData();
            this.LoadFields();
        }

        #region Property

        public bool Is_lock
        {
            get { return _is_lock; }
            set { _is_lock = value; }
        }

        public string List_column_import
        {
            get { return _list_column_import; }
            set { _list_column_import = value; }
        }

        public string TypeData
        {
            get { return _typeData; }
            set { _typeData = value; }
        }

        /// <summary>
        /// Setting Day_Start or Day_End only updates the field and triggers no reload, so loaded
        /// data still reflects the range given to the constructor.
        /// </summary>
        public DateTime Day_Start
        {
            get { return _day_start; }
            set { _day_start = value; }
        }

        public DateTime Day_End
        {
            get { return _day_end; }
            set { _day_end = value; }
        }
        #endregion
    }
}
