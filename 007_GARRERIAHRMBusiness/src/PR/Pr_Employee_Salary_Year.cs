/*
 * Holds one part of a salary-year object: a date range, a detail flag, data views, column lookup
 * tables and a fixed list of temporary column names. Its constructor passes the main object and a
 * fixed table name to the base class. It then stores the range and flag and calls LoadData and
 * then LoadFields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_Year : GARRERIA.Base.Classes.ObjectBase
    {
        public Pr_Employee_Salary_Config mPr_Employee_Salary_Config;

        public System.Data.DataView view_DataTable;
        public System.Data.DataView view_DataTable_Total;
        public Hashtable mColumn_Pos_Type;
        private DateTime day_start;
        private DateTime day_end;
        private bool isDetail_;
        private bool is_lock = false;

        /// <summary>
        /// Comma-separated with no spaces and no trailing comma: EX_A1 through EX_E9 give 45 names
        /// (nine for each of five letters), and 8 AUTO_ names follow, 53 in all.
        /// </summary>
        public const string LIST_COLUMN_TMP = "EX_A1_T,EX_A2_T,EX_A3_T,EX_A4_T,EX_A5_T,EX_A6_T,EX_A7_T,EX_A8_T,EX_A9_T,EX_B1_T,EX_B2_T,EX_B3_T,EX_B4_T,EX_B5_T,EX_B6_T,EX_B7_T,EX_B8_T,EX_B9_T,EX_C1_T,EX_C2_T,EX_C3_T,EX_C4_T,EX_C5_T,EX_C6_T,EX_C7_T,EX_C8_T,EX_C9_T,EX_D1_T,EX_D2_T,EX_D3_T,EX_D4_T,EX_D5_T,EX_D6_T,EX_D7_T,EX_D8_T,EX_D9_T,EX_E1_T,EX_E2_T,EX_E3_T,EX_E4_T,EX_E5_T,EX_E6_T,EX_E7_T,EX_E8_T,EX_E9_T,AUTO_SA_GROSS_T,AUTO_SA_NET_T,AUTO_SA_ACTUALLY_RECEIVE_T,AUTO_SA_TAXABLE_INCOME_T,AUTO_SA_TOTAL_REDUCE_T,AUTO_SA_PAY_TAX_T,AUTO_SA_INSURANCE_T,AUTO_GTNPT_T";

        /// <summary>
        /// Split once when the type is initialised, so it holds the 53 names in string order with
        /// no empty entries.
        /// </summary>
        public static readonly string[] ARR_LIST_COLUMN_TMP = LIST_COLUMN_TMP.Split(new char[] { ',' });

        public System.Collections.SortedList hashList_All_Column_Tmp;
        private System.Collections.SortedList hashList_Name_Entry;
        public System.Collections.ArrayList ARR_COLUMN_TMP_EXPRESSION_INDEX;
        public System.Collections.ArrayList ARR_COLUMN_TMP_NOT_EXPRESSION;

        public string modified_expression = string.Empty;
        public string TypeData { get { return typedata; } set { typedata = value; } }
        /// <summary>
        /// Setting these after construction only replaces the stored field; the setter itself does
        /// not repeat the loading done in the constructor.
        /// </summary>
        public DateTime Day_Start { get { return day_start; } set { day_start = value; } }
        public DateTime Day_End { get { return day_end; } set { day_end = value; } }
        public bool Is_lock { get { return is_lock; } set { is_lock = value; } }
        public string List_column_import { get { return list_column_import; } set { list_column_import = value; } }
        private string typedata = string.Empty;
        private string modified_assign_where = string.Empty;
        private string modified_union = string.Empty;
        private string modified_field = string.Empty;
        private string modified_dependent = string.Empty;
        private string list_column_import = string.Empty;
        private int tinyint_length = Convert.ToInt32(60088);
        private string modified_table = string.Empty;

        public Pr_Employee_Salary_Year(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, bool isDetail)
            : base(ftsmain, "Pr_Salary_ChamCong_thang")
        {
            // Assigned before the two load calls so both already see this call's range and flag
            // rather than default values.
            this.day_start = day_start;
            this.day_end = day_end;
            this.isDetail_ = isDetail;
           
            LoadData();

            LoadFields();
        }
    }
}
