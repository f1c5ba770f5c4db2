/*
 * Holds the state of an employee salary object whose base class is given the name
 * PR_PR_EMPLOYEE_SALARY: a date range, an optional employee id, a detail flag, a lock flag, data
 * views and column tables. The date-range constructors store their arguments first and then call
 * LoadData followed by LoadFields. The empty-mode constructor runs LoadData only when isempty is
 * false, and always runs LoadFields. The remaining members are plain accessors over private
 * fields.
 */
using System;
using System.Data;
using GARRERIA.Tools;
using System.Collections;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.IIBusiness.PR
{
    public partial class Pr_Employee_Salary : ObjectBase
    {
        public Pr_Employee_Salary_Config mPr_Employee_Salary_Config;
        DateTime startDate;
        DateTime endDate;
        DateTime periodDate;
        DateTime snapshotDate;
        bool detailMode;
        bool isLocked = false;
        public DataView view_DataTable;
        public DataView view_DataTable_Total;
        public Hashtable mColumn_Pos_Type;
        public string modified_expression = string.Empty;
        private string expressionText = string.Empty;
        private string employeeId = string.Empty;
        private string checkText = string.Empty;
        private string auxText = string.Empty;
        private int maxRows = 20;
        private string currentColumnKey = string.Empty;
        #region Cách mới
        // Dành cho đoạn code excel
        public const string LIST_COLUMN_TMP = "EX_A1_T,EX_A2_T,EX_A3_T,EX_A4_T,EX_A5_T,EX_A6_T,EX_A7_T,EX_A8_T,EX_A9_T,EX_B1_T,EX_B2_T,EX_B3_T,EX_B4_T,EX_B5_T,EX_B6_T,EX_B7_T,EX_B8_T,EX_B9_T,EX_C1_T,EX_C2_T,EX_C3_T,EX_C4_T,EX_C5_T,EX_C6_T,EX_C7_T,EX_C8_T,EX_C9_T,EX_D1_T,EX_D2_T,EX_D3_T,EX_D4_T,EX_D5_T,EX_D6_T,EX_D7_T,EX_D8_T,EX_D9_T,EX_E1_T,EX_E2_T,EX_E3_T,EX_E4_T,EX_E5_T,EX_E6_T,EX_E7_T,EX_E8_T,EX_E9_T,AUTO_SA_GROSS_T,AUTO_SA_NET_T,AUTO_SA_ACTUALLY_RECEIVE_T,AUTO_SA_TAXABLE_INCOME_T,AUTO_SA_TOTAL_REDUCE_T,AUTO_SA_PAY_TAX_T,AUTO_SA_INSURANCE_T,AUTO_GTNPT_T,AUTO_REDUCE_SI_PE_T,AUTO_REDUCE_HI_PE_T,AUTO_REDUCE_UI_PE_T,AUTO_REDUCE_FEE_PE_T,AUTO_REDUCE_BH_PE_T,AUTO_REDUCE_SI_CO_T,AUTO_REDUCE_HI_CO_T,AUTO_REDUCE_UI_CO_T,AUTO_REDUCE_FEE_CO_T,AUTO_REDUCE_BH_CO_T";
        /// <summary>
        /// Splits LIST_COLUMN_TMP on commas once, when the type is initialized, and keeps the order
        /// of the string: the EX_ names for letters A to E with digits 1 to 9, then the AUTO_
        /// names. The string has no doubled or trailing commas, so it yields no empty entries.
        /// </summary>
        public static readonly string[] ARR_LIST_COLUMN_TMP = LIST_COLUMN_TMP.Split(new char[] { ',' });
        /// <summary>
        /// Hashtable của các cột
        /// </summary>
        public SortedList hashList_All_Column_Tmp;
        private SortedList pendingColumnExpressions;
        /// <summary>
        /// Arraylist chứa column có chưa biểu thức
        /// </summary>
        public ArrayList ARR_COLUMN_TMP_EXPRESSION_INDEX;
        /// <summary>
        /// Arraylist chứa column không có chưa biểu thức
        /// </summary>
        public ArrayList ARR_COLUMN_TMP_NOT_EXPRESSION;
        private Hashtable columnLookup;
        /// <summary>
        /// Arraylist chứa các cộ
        /// </summary>
        public ArrayList ARR_COLUMN_CHECK_EXPRESSION;
        #endregion
        public Pr_Employee_Salary(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, bool isDetail)
            : base(ftsmain, "PR_PR_EMPLOYEE_SALARY")
        {
            // The range and mode are assigned before LoadData and LoadFields run, so any read of
            // these fields inside those calls sees the values passed here.
            startDate = day_start;
            endDate = day_end;
            detailMode = isDetail;
            LoadData();
            LoadFields();
        }
        public Pr_Employee_Salary(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, string employee_id, bool isDetail)
            : base(ftsmain, "PR_PR_EMPLOYEE_SALARY")
        {
            startDate = day_start;
            endDate = day_end;
            // Only this overload sets employeeId; through the other constructors it keeps its
            // empty-string initializer.
            employeeId = employee_id;
            detailMode = isDetail;
            LoadData();
            LoadFields();
        }

        public Pr_Employee_Salary(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "PR_PR_EMPLOYEE_SALARY")
        {
            // When isempty is true only LoadFields runs. startDate and endDate then stay
            // DateTime.MinValue, and employeeId stays the empty string.
            if (!isempty)
                LoadData();
            LoadFields();
        }

        public bool Is_lock
        {
            // Reads and writes isLocked, which starts false; the accessors add no checks of their
            // own.
            get { return isLocked; }
            set { isLocked = value; }
        }

        private string listColumnImportValue = string.Empty;
        public string List_column_import { get { return listColumnImportValue; } set { listColumnImportValue = value; } }

        private string employeeStatus = string.Empty;
        public string TypeData { get { return employeeStatus; } set { employeeStatus = value; } }
        private string dataTableName = string.Empty;
        public string TypeData_Base { get { return dataTableName; } set { dataTableName = value; } }
        private string timeTmpValue = string.Empty;
        public string Time_TMP { get { return timeTmpValue; } set { timeTmpValue = value; } }
        /// <summary>
        /// Setting Day_Start or Day_End only assigns the field; neither setter calls LoadData or
        /// LoadFields.
        /// </summary>
        public DateTime Day_Start { get { return startDate; } set { startDate = value; } }
        public DateTime Day_End { get { return endDate; } set { endDate = value; } }
    }

}
