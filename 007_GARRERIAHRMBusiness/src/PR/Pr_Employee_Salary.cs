/*
 * Holds the state of an employee salary object: a pay period, a detail flag, display views, lock
 * and import settings, and collections for tracking columns. The constructor passes the salary
 * CRUD function constant to ObjectBase, stores the period and detail flag, then calls LoadData and
 * LoadFields in that order. Most properties are plain get/set wrappers over private fields with no
 * validation. A fixed list of 63 calculated column names, each ending in _T, is kept both as a
 * comma-separated constant and as an array split from it.
 */
using System;
using System.Collections.Generic;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

using System.Data;
using GARRERIA.Tools;

using GARRERIA.Base.Security;


namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary : ObjectBase
    {
        /// <summary>
        /// lưu vết dòng color 
        /// </summary>
        public Pr_Employee_Salary_Config mPr_Employee_Salary_Config;

        /// <summary>
        /// khi hiển thị thì lấy table nào 
        /// </summary>
        public DataView View_DataTable;

        public DataView View_DataTable_Total;
        public System.Collections.Hashtable Column_Pos_Type;
        /// <summary>
        /// lưu vết bên form sửa 
        /// </summary>
        public string Modified_Expression;

        #region Property

        private string m_DayType;
        private DateTime m_Date_Begin;
        private DateTime m_Date_End;
        private bool m_Is_lock = false;
        private string m_List_Column_Import;
        private string m_TypeData;
        private string m_TypeData_Base;
        private string m_Time_TMP;

        private DateTime m_Day_Start;
        private DateTime m_Day_End;

        /// <summary>
        /// true là detail 
        /// </summary>
        private bool m_isDetail = false;
        private int m_Type;
        private string m_Col_Type;
        /// <summary>
        /// là loai cong
        /// </summary>
        private string m_Reg_Type;
        /// <summary>
        /// là quỹ lương
        /// </summary>
        private string m_House;
        #endregion
        #region Khác
        /// <summary>
        /// Day_Start, Day_End and m_isDetail are assigned before LoadData and LoadFields are
        /// called, so any read of them inside those calls sees the requested period and mode rather
        /// than DateTime.MinValue and false.
        /// </summary>
        public Pr_Employee_Salary(GARRERIAMain ftsmain, DateTime day_start,DateTime day_end, bool isDetail)
            : base(ftsmain, MIRORIAFunctionCollection.CRUD_PR_EMPLOYEE_SALARY)
        {
            Day_Start = day_start;
            Day_End = day_end;
            m_isDetail = isDetail;
            LoadData();
            LoadFields();
        }



        /// <summary>
        /// Assigns the same function constant that the constructor passes to the base class, so
        /// applying the role again keeps the object bound to the salary CRUD function.
        /// </summary>
        public override void SetRole()
        {
            base.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_PR_EMPLOYEE_SALARY;
        }

        #endregion
        #region properties

        public bool Is_lock
        {
            get { return m_Is_lock; }
            set { m_Is_lock = value; }
        }

        public string List_Column_Import
        {
            get { return m_List_Column_Import; }
            set { m_List_Column_Import = value; }
        }

        public string TypeData
        {
            get { return m_TypeData; }
            set { m_TypeData = value; }
        }

        public string TypeData_Base
        {
            get { return m_TypeData_Base; }
            set { m_TypeData_Base = value; }
        }
        public string Time_TMP
        {
            get { return m_Time_TMP; }
            set { m_Time_TMP = value; }
        }

        /// <summary>
        /// The setters do not compare the two dates, so a start later than the end is stored as
        /// given.
        /// </summary>
        public DateTime Day_Start
        {
            get { return m_Day_Start; }
            set { m_Day_Start = value; }
        }

        public DateTime Day_End
        {
            get { return m_Day_End; }
            set { m_Day_End = value; }
        }

        /// <summary>
        /// cac cot tinh toan trong employee TMP 
        /// </summary>

        public const string LIST_COLUMN_TMP = "EX_A1_T,EX_A2_T,EX_A3_T,EX_A4_T,EX_A5_T,EX_A6_T,EX_A7_T,EX_A8_T,EX_A9_T,EX_B1_T,EX_B2_T,EX_B3_T,EX_B4_T,EX_B5_T,EX_B6_T,EX_B7_T,EX_B8_T,EX_B9_T,EX_C1_T,EX_C2_T,EX_C3_T,EX_C4_T,EX_C5_T,EX_C6_T,EX_C7_T,EX_C8_T,EX_C9_T,EX_D1_T,EX_D2_T,EX_D3_T,EX_D4_T,EX_D5_T,EX_D6_T,EX_D7_T,EX_D8_T,EX_D9_T,EX_E1_T,EX_E2_T,EX_E3_T,EX_E4_T,EX_E5_T,EX_E6_T,EX_E7_T,EX_E8_T,EX_E9_T,AUTO_SA_GROSS_T,AUTO_SA_NET_T,AUTO_SA_ACTUALLY_RECEIVE_T,AUTO_SA_TAXABLE_INCOME_T,AUTO_SA_TOTAL_REDUCE_T,AUTO_SA_PAY_TAX_T,AUTO_SA_INSURANCE_T,AUTO_GTNPT_T,AUTO_REDUCE_SI_PE_T,AUTO_REDUCE_HI_PE_T,AUTO_REDUCE_UI_PE_T,AUTO_REDUCE_FEE_PE_T,AUTO_REDUCE_BH_PE_T,AUTO_REDUCE_SI_CO_T,AUTO_REDUCE_HI_CO_T,AUTO_REDUCE_UI_CO_T,AUTO_REDUCE_FEE_CO_T,AUTO_REDUCE_BH_CO_T";
        /// <summary>
        /// Split on commas only, so there is one entry per name in LIST_COLUMN_TMP, 63 in all, in
        /// the same order; the static field is filled once, when the type is first used.
        /// </summary>
        public static readonly string[] ARR_LIST_COLUMN_TMP = LIST_COLUMN_TMP.Split(new char[] { ',' });

        #endregion

        #region user code


        /// <summary>
        /// A public field separate from Is_lock and its backing field m_Is_lock; both start as
        /// false.
        /// </summary>
        public bool IsCheckLock = false;
        public System.Collections.SortedList hashList_All_Column_Tmp;
        private System.Collections.SortedList m_HashList_Column_LockEdit;
        /// <summary>
        /// luc vua load xong du lieu , de hien sum luon , con em thi ko can
        /// </summary>
        public System.Collections.ArrayList ARR_COLUMN_TMP_EXPRESSION_INDEX;
        public System.Collections.ArrayList ARR_COLUMN_TMP_NOT_EXPRESSION;
        private System.Collections.Hashtable m_HashTable_Column_Type;
        public System.Collections.ArrayList ARR_COLUMN_CHECK_EXPRESSION;
        private string m_Status;
        #endregion

    }
}
