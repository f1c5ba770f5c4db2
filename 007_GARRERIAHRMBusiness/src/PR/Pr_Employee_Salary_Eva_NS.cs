using System;
using System.Collections;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;


namespace GARRERIA.HRMBusiness.PR
{
    /// <summary>
    /// Pr_Employee_Salary_Eva_NS - Pr_Employee_Salary_Eva
    /// </summary>
    public partial class Pr_Employee_Salary_Eva_NS : ObjectBase
    {
        /// <summary>
        /// Các cấu hình tính cột của công thức Đánh Giá
        /// </summary>
        public Pr_Employee_Salary_Config mPr_Employee_Salary_Config = null;

        public DataView view_DataTable = null;
        public DataView view_DataTable_Total = null;
        public Hashtable mColumn_Pos_Type = null;

        private DateTime mtxDay_Start;
        private DateTime mtxDay_End;
        private bool misDetail;
        private bool misLock = false;

        /// <summary>
        //danh sách cột import
        /// </summary>
        public const string LIST_COLUMN_TMP = "EX_A1_T,EX_A2_T,EX_A3_T,EX_A4_T,EX_A5_T,EX_A6_T,EX_A7_T,EX_A8_T,EX_A9_T,EX_B1_T,EX_B2_T,EX_B3_T,EX_B4_T,EX_B5_T,EX_B6_T,EX_B7_T,EX_B8_T,EX_B9_T,EX_C1_T,EX_C2_T,EX_C3_T,EX_C4_T,EX_C5_T,EX_C6_T,EX_C7_T,EX_C8_T,EX_C9_T,EX_D1_T,EX_D2_T,EX_D3_T,EX_D4_T,EX_D5_T,EX_D6_T,EX_D7_T,EX_D8_T,EX_D9_T,EX_E1_T,EX_E2_T,EX_E3_T,EX_E4_T,EX_E5_T,EX_E6_T,EX_E7_T,EX_E8_T,EX_E9_T,AUTO_SA_GROSS_T,AUTO_SA_ACTUALLY_RECEIVE_T,AUTO_SA_TAXABLE_INCOME_T,AUTO_SA_PAY_TAX_T";
        /// <summary>
        /// Built once from LIST_COLUMN_TMP, so the array order follows the string: 45 columns
        /// EX_A1_T to EX_E9_T, then the four AUTO_SA_ columns, 49 entries in all.
        /// </summary>
        public static readonly string[] ARR_LIST_COLUMN_TMP = LIST_COLUMN_TMP.Split(new char[] { ',' });
        /// <summary>
        /// Danh sách các cột bảng bảng tạm
        /// </summary>
        public SortedList hashList_All_Column_Tmp = null;
        private SortedList hash_list_editable_column_tmp = null;
        /// <summary>
        /// Danh sách các cột là biểu thức
        /// </summary>
        public ArrayList ARR_COLUMN_TMP_EXPRESSION_INDEX = null;
        /// <summary>
        /// Danh sách các cột không thuộc biểu thức
        /// </summary>
        public ArrayList ARR_COLUMN_TMP_NOT_EXPRESSION = null;
        /// <summary>
        /// Danh sách chữ cái unicode trong khóa
        /// </summary>
        private Hashtable hash_mapping_cols_unicode = null;
        /// <summary>
        /// Danh sách các cột cần kiểm tra biểu thức hợp lệ
        /// </summary>
        public ArrayList ARR_COLUMN_CHECK_EXPRESSION = null;

        public string modified_expression = string.Empty;
        private string mList_hrpr_employee_salary_eva_id = string.Empty;
        private string mFunctionName_Detail = string.Empty;
        private string mFunctionName_Plus_Detail = string.Empty;
        private string mFunctionName_Minus_Detail = string.Empty;
        private string mTypeData_Detail = string.Empty;
        private string cCONST_EVA_CODE = string.Empty;
        private string mList_column_import = string.Empty;
        /// <summary>
        /// Set to the negative of AppConst.cINT_MAX_VALUE, to serve as a lower limit value.
        /// </summary>
        private int cCONST_MIN_VALUE = AppConst.cINT_MAX_VALUE * -1;
        private string cCONST_BONUS_LEAVE_DAYS = string.Empty;

        /// <summary>
        /// day_start and day_end bound the salary period being evaluated; isDetail sets the detail
        /// flag.
        /// </summary>
        public Pr_Employee_Salary_Eva_NS(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, bool isDetail)
            : base(ftsmain, "Pr_Employee_Salary_Eva_NS")
        {
            // The evaluation code is read from the system variable before LoadData runs; ToString
            // throws if the variable comes back null.
            cCONST_EVA_CODE = GARRERIAMain.SystemVars.GetSystemVar("$EVA_CODE").ToString();
            mtxDay_Start = day_start;
            mtxDay_End = day_end;
            misDetail = isDetail;
            // The period and detail flag are stored first, so LoadData and LoadFields run with
            // them already set.
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Có khóa bảng lương ko
        /// </summary>
        public bool Is_lock
        {
            // Is_lock only stores the lock flag; it starts false, and nothing in this class sets
            // it.
            get { return misLock; }
            set { misLock = value; }
        }

        public string List_column_import
        {
            get { return mList_column_import; }
            set { mList_column_import = value; }
        }

        public string TypeData
        {
            get
            {
                return mTypeData_Detail;
            }
            set
            {
                mTypeData_Detail = value;
            }
        }

        public DateTime Day_Start
        {
            get
            {
                return mtxDay_Start;
            }
            set
            {
                mtxDay_Start = value;
            }
        }

        public DateTime Day_End
        {
            get
            {
                return mtxDay_End;
            }
            set
            {
                mtxDay_End = value;
            }
        }

        public override void LoadOtherDm()
        {
            // Each table is added only when its name is missing, so calling LoadOtherDm again
            // leaves tables already in the DataSet, and their rows, untouched.
            if (DataSet.Tables.IndexOf("hr_common_organization") < 0)
            {
                // The organisation table is added as a copy, because a DataTable can belong to
                // only one DataSet and the shared table on GARRERIAMain is already owned elsewhere.
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
            if (DataSet.Tables.IndexOf("Pr_Employee_Salary_Config") < 0)
            {
                DataTable loadedConfigTable = GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, "pr_employee_salary_config");
                // This lookup assumes GetTableNoData has just added a table named
                // "Pr_Employee_Salary_Config" to DataSet; if it did not, salaryConfigTable is null and
                // setting PrimaryKey throws.
                DataTable salaryConfigTable = DataSet.Tables["Pr_Employee_Salary_Config"];
                // A single-column key on Pr_Employee_Salary_Config_ID lets rows be found with
                // Rows.Find and rejects a second row with the same ID.
                salaryConfigTable.PrimaryKey = new DataColumn[1]
                {
                    DataSet.Tables["Pr_Employee_Salary_Config"].Columns["Pr_Employee_Salary_Config_ID"]
                };
            }
            if (DataSet.Tables.IndexOf("Pr_Employee_Salary_Eva_Log") < 0)
            {
                // The extra arguments after the table name are passed as column names for the
                // empty table; the evaluation log is keyed by eva id and tmp id.
                DataTable evaLogTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "pr_employee_salary_eva_log", "pr_employee_salary_eva_id", "pr_employee_salary_eva_tmp_id");
            }
            if (DataSet.Tables.IndexOf("pr_employee_salary_eva_tmp") < 0)
            {
                DataTable evaTmpTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "pr_employee_salary_eva_tmp", "pr_list_id", "pr_employee_salary_eva_id");
            }
            if (DataSet.Tables.IndexOf("Pr_Employee_Salary_Eva_Selection") < 0)
            {
                DataTable evaSelectionTable = GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, "pr_employee_salary_eva_selection");
            }
            if (DataSet.Tables.IndexOf("fw_e_expression_set_lock") < 0)
            {
                DataTable expressionSetLockTable = GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, "fw_e_expression_set_lock");
            }
            if (DataSet.Tables.IndexOf("TABLE_NAME") < 0)
            {
                DataTable tableNameTable = GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, "TABLE_NAME");
            }
            if (DataSet.Tables.IndexOf("pr_bonus_kpi") < 0)
            {
                // The KPI bonus table is requested with pr_time_workmonth_id and v_key as its
                // extra columns.
                DataTable bonusKpiTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "pr_bonus_kpi", "pr_time_workmonth_id", "v_key");
            }
        }
    }
}
