/*
 * Holds the state of a salary object that derives from ObjectBase with code "VNF2111": a date
 * range, a detail flag, data views, column lookup tables and filter strings. The constructor
 * stores the range and flag and then calls LoadData followed by LoadFields. Properties give read
 * and write access to the lock flag, import column list, data type and range. SetRole picks the
 * function entry for this object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Tools;
using GARRERIA.ShareBusiness;
using HtmlAgilityPack;
using GARRERIA.Base;
using System.Dynamic;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_Eva_N : ObjectBase
    {
        public Pr_Employee_Salary_Config mPr_Employee_Salary_Config;

        public const string LIST_COLUMN_TMP = "EX_A1_T,EX_A2_T,EX_A3_T,EX_A4_T,EX_A5_T,EX_A6_T,EX_A7_T,EX_A8_T,EX_A9_T,EX_B1_T,EX_B2_T,EX_B3_T,EX_B4_T,EX_B5_T,EX_B6_T,EX_B7_T,EX_B8_T,EX_B9_T,AUTO_SA_GROSS_T,AUTO_SA_ACTUALLY_RECEIVE_T,AUTO_SA_TAXABLE_INCOME_T,AUTO_SA_PAY_TAX_T";
        /// <summary>
        /// Split once when the type is initialized. The 22 comma-separated names contain no empty
        /// entries, so the array has 22 elements in the same order as the string.
        /// </summary>
        public static readonly string[] ARR_LIST_COLUMN_TMP = LIST_COLUMN_TMP.Split(new char[] { ',' });

        public DataView view_DataTable;
        public DataView view_DataTable_Total;
        public Hashtable mColumn_Pos_Type;

        private DateTime day_start;
        private DateTime day_end;

        private bool is_Lock_close_month;

        public SortedList hashList_All_Column_Tmp = null;
        private SortedList hashList_All_Column = null;

        public ArrayList ARR_COLUMN_TMP_EXPRESSION_INDEX;
        public ArrayList ARR_COLUMN_TMP_NOT_EXPRESSION;

        public string modified_expression = string.Empty;

        private string teamview_ids = string.Empty;
        private string empview_ids = string.Empty;
        private string view_ids_is_administration = string.Empty;
        private string view_ids_is_workingcenter = string.Empty;
        private string typeData = string.Empty;

        public string Emp_filter = string.Empty;

        private bool isDetail;

        private int indexOf_HR_PERIOD_NAME = TextUtils.ToInt(0);

        private string list_column_import = string.Empty;

        private string condition_filter = string.Empty;

        public Pr_Employee_Salary_Eva_N(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, bool isDetail)
            : base(ftsmain, "VNF2111")
        {
            // The range and detail flag are assigned before LoadData and LoadFields run, so both
            // calls see the values the caller passed.
            this.day_start = day_start;
            this.day_end = day_end;
            this.isDetail = isDetail;

            LoadData();
            LoadFields();
        }


        /// <summary>
        /// Plain read and write wrapper over the month-close lock flag. Like any bool field, it
        /// starts as false.
        /// </summary>
        public bool Is_lock
        {
            get { return is_Lock_close_month; }
            set { is_Lock_close_month = value; }
        }


        public string List_column_import
        {
            get { return list_column_import; }
            set { list_column_import = value; }
        }

        public string TypeData
        {
            get { return typeData; }
            set { typeData = value; }
        }

        public DateTime Day_Start
        {
            get { return day_start; }
            set { day_start = value; }
        }

        public DateTime Day_End
        {
            get { return day_end; }
            set { day_end = value; }
        }

        public override void SetRole()
        {
            // Fills the inherited mMIRORIAFunction field with the CRUD entry for this object from
            // the shared function collection.
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_PR_EMPLOYEE_SALARY_EVA_N;
        }
    }
}
