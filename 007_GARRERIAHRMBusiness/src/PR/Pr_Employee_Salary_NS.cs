/*
 * Holds one payroll salary object for a date range: the constructor reads the FG_ROUND_NO_SI
 * system setting and stores the start day, end day and detail flag, then runs LoadData before
 * LoadFields. Plain properties then expose the period, the lock flag, the import column list and
 * the type and time strings, which callers can change after construction.
 */
using System;
using System.Data;
using System.Collections;
using System.Data.SqlClient;
using System.Windows.Forms;

using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness;
using GARRERIA.Base.Controls;
using GARRERIA.Tools;
using System.Data.OleDb;
using GARRERIA.Base;
using GARRERIA.Base.Systems;
using Microsoft.SqlServer.Server;

using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_NS : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Public config object, not set by the constructor shown here.
        /// </summary>
        public Pr_Employee_Salary_Config mPr_Employee_Salary_Config;
        public DataView view_DataTable = null;
        public DataView view_DataTable_Total;
        private DateTime day_start;
        private DateTime day_end;
        private bool isDetail = false;
        private string typeData = string.Empty;
        private string Type_Data_Base = string.Empty;
        private string time = string.Empty;
        private string roundNoSI = string.Empty;
        /// <summary>
        /// Splitting on commas gives 63 names, each ending in "_T": EX_A1_T to EX_E9_T (45), then
        /// 18 AUTO_ names; the text matches LIST_COLUMN_TMP below.
        /// </summary>
        public static readonly string[] ARR_LIST_COLUMN_TMP = "EX_A1_T,EX_A2_T,EX_A3_T,EX_A4_T,EX_A5_T,EX_A6_T,EX_A7_T,EX_A8_T,EX_A9_T,EX_B1_T,EX_B2_T,EX_B3_T,EX_B4_T,EX_B5_T,EX_B6_T,EX_B7_T,EX_B8_T,EX_B9_T,EX_C1_T,EX_C2_T,EX_C3_T,EX_C4_T,EX_C5_T,EX_C6_T,EX_C7_T,EX_C8_T,EX_C9_T,EX_D1_T,EX_D2_T,EX_D3_T,EX_D4_T,EX_D5_T,EX_D6_T,EX_D7_T,EX_D8_T,EX_D9_T,EX_E1_T,EX_E2_T,EX_E3_T,EX_E4_T,EX_E5_T,EX_E6_T,EX_E7_T,EX_E8_T,EX_E9_T,AUTO_SA_GROSS_T,AUTO_SA_NET_T,AUTO_SA_ACTUALLY_RECEIVE_T,AUTO_SA_TAXABLE_INCOME_T,AUTO_SA_TOTAL_REDUCE_T,AUTO_SA_PAY_TAX_T,AUTO_SA_INSURANCE_T,AUTO_GTNPT_T,AUTO_REDUCE_SI_PE_T,AUTO_REDUCE_HI_PE_T,AUTO_REDUCE_UI_PE_T,AUTO_REDUCE_FEE_PE_T,AUTO_REDUCE_BH_PE_T,AUTO_REDUCE_SI_CO_T,AUTO_REDUCE_HI_CO_T,AUTO_REDUCE_UI_CO_T,AUTO_REDUCE_FEE_CO_T,AUTO_REDUCE_BH_CO_T".Split(new char[] { ',' });
        public System.Collections.SortedList hashList_All_Column_Tmp;
        System.Collections.SortedList list_column_expression;
        public ArrayList ARR_COLUMN_TMP_EXPRESSION_INDEX;
        public ArrayList ARR_COLUMN_TMP_NOT_EXPRESSION;
        private Hashtable htValueWorkDay;
        public ArrayList ARR_COLUMN_CHECK_EXPRESSION;

        /// <summary>
        /// Same 63 names as ARR_LIST_COLUMN_TMP, kept as one comma-separated compile-time string.
        /// </summary>
        public const string LIST_COLUMN_TMP = "EX_A1_T,EX_A2_T,EX_A3_T,EX_A4_T,EX_A5_T,EX_A6_T,EX_A7_T,EX_A8_T,EX_A9_T,EX_B1_T,EX_B2_T,EX_B3_T,EX_B4_T,EX_B5_T,EX_B6_T,EX_B7_T,EX_B8_T,EX_B9_T,EX_C1_T,EX_C2_T,EX_C3_T,EX_C4_T,EX_C5_T,EX_C6_T,EX_C7_T,EX_C8_T,EX_C9_T,EX_D1_T,EX_D2_T,EX_D3_T,EX_D4_T,EX_D5_T,EX_D6_T,EX_D7_T,EX_D8_T,EX_D9_T,EX_E1_T,EX_E2_T,EX_E3_T,EX_E4_T,EX_E5_T,EX_E6_T,EX_E7_T,EX_E8_T,EX_E9_T,AUTO_SA_GROSS_T,AUTO_SA_NET_T,AUTO_SA_ACTUALLY_RECEIVE_T,AUTO_SA_TAXABLE_INCOME_T,AUTO_SA_TOTAL_REDUCE_T,AUTO_SA_PAY_TAX_T,AUTO_SA_INSURANCE_T,AUTO_GTNPT_T,AUTO_REDUCE_SI_PE_T,AUTO_REDUCE_HI_PE_T,AUTO_REDUCE_UI_PE_T,AUTO_REDUCE_FEE_PE_T,AUTO_REDUCE_BH_PE_T,AUTO_REDUCE_SI_CO_T,AUTO_REDUCE_HI_CO_T,AUTO_REDUCE_UI_CO_T,AUTO_REDUCE_FEE_CO_T,AUTO_REDUCE_BH_CO_T";
        public string modified_expression = string.Empty;

        private string nameTable = string.Empty;
        private string nameView = string.Empty;
        private string nameWorkDay = string.Empty;
        private string nameEmployeeList = string.Empty;
        private int maxDays = 366;
        private string stringSeparatorComma = string.Empty;
        private bool isLock = false;
        private string list_column_import = string.Empty;

        /// <summary>
        /// The fields are set before LoadData and LoadFields run, so both calls see this period and
        /// detail flag rather than the defaults.
        /// </summary>
        public Pr_Employee_Salary_NS(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, bool isDetail) : base(ftsmain, "Pr_Employee_Salary_NS")
        {
            // Read once here through a cast to GARRERIAMainBase; a later change to FG_ROUND_NO_SI
            // is not seen by an existing instance.
            this.roundNoSI = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).SystemVars["FG_ROUND_NO_SI"].ToString();
            this.day_start = day_start;
            this.day_end = day_end;
            this.isDetail = isDetail;
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Wraps isLock, which starts false; nothing in this file sets it except this setter.
        /// </summary>
        public bool Is_lock
        {
            get { return isLock; }
            set { isLock = value; }
        }

        /// <summary>
        /// Stores the caller's text as given, with no splitting or checking; it starts as an empty
        /// string.
        /// </summary>
        public string List_column_import
        {
            set { list_column_import = value; }
            get { return list_column_import; }
        }


        public string TypeData
        {
            get { return typeData; }
            set { typeData = value; }
        }

        public string TypeData_Base
        {
            get { return Type_Data_Base; }
            set { Type_Data_Base = value; }
        }

        /// <summary>
        /// Backs the field named time, which starts as an empty string.
        /// </summary>
        public string Time_TMP
        {
            get { return time; }
            set { time = value; }
        }

        /// <summary>
        /// Changing the start day here does not re-run LoadData or LoadFields, so anything those
        /// built keeps the constructor's range.
        /// </summary>
        public DateTime Day_Start
        {
            get { return day_start; }
            set { day_start = value; }
        }

        /// <summary>
        /// Same as Day_Start: setting the end day only replaces the stored value.
        /// </summary>
        public DateTime Day_End
        {
            get { return day_end; }
            set { day_end = value; }
        }
    }
}
