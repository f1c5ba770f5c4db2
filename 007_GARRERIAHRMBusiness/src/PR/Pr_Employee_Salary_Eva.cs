/*
 * Holds the settings and in-memory tables for evaluating employee salaries over a date range. The
 * constructor saves the range and the detail flag, then calls LoadData and then LoadFields.
 * LoadOtherDm adds lookup tables to the object's DataSet, and it skips any table whose name is
 * already there. The class-level fields hold the working state for the evaluation: column-position
 * maps, views, lists of columns and expressions, notes, and the rounding mode.
 */
using System;
using System.Data;
using System.Collections;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using DevExpress.XtraReports.UI;
using System.Linq.Expressions;
using OfficeOpenXml;

namespace GARRERIA.HRMBusiness.PR
{
    /// <summary>
    /// Represents a Pr_Employee_Salary_Eva .<br />
    /// </summary>
    public partial class Pr_Employee_Salary_Eva : ObjectBase
    {
        public Pr_Employee_Salary_Config mPr_Employee_Salary_Config;
        private DateTime mDay_Start;
        public DateTime Day_Start
        {
            get { return mDay_Start; }
            set { mDay_Start = value; }
        }
        private DateTime mDay_End;
        public DateTime Day_End
        {
            get { return mDay_End; }
            set { mDay_End = value; }
        }

        private bool mIsDetail;
        public DataView view_DataTable;
        public DataView view_DataTable_Total;
        public Hashtable mColumn_Pos_Type;
        /// <summary>
        /// The lock flag is false by default until a caller sets Is_lock.
        /// </summary>
        private bool mis_Lock = false;
        public bool Is_lock
        {
            get { return mis_Lock; }
            set { mis_Lock = value; }
        }
        private string col_import = string.Empty;
        public string List_column_import
        {
            get { return col_import; }
            set { col_import = value; }
        }
        /// <summary>
        /// This is a comma-separated list of temporary column names: nine EX_ entries for each
        /// letter A to E (45 in all), plus four AUTO_SA_ entries, which makes 49 names.
        /// </summary>
        public const string LIST_COLUMN_TMP = "EX_A1_T,EX_A2_T,EX_A3_T,EX_A4_T,EX_A5_T,EX_A6_T,EX_A7_T,EX_A8_T,EX_A9_T,EX_B1_T,EX_B2_T,EX_B3_T,EX_B4_T,EX_B5_T,EX_B6_T,EX_B7_T,EX_B8_T,EX_B9_T,EX_C1_T,EX_C2_T,EX_C3_T,EX_C4_T,EX_C5_T,EX_C6_T,EX_C7_T,EX_C8_T,EX_C9_T,EX_D1_T,EX_D2_T,EX_D3_T,EX_D4_T,EX_D5_T,EX_D6_T,EX_D7_T,EX_D8_T,EX_D9_T,EX_E1_T,EX_E2_T,EX_E3_T,EX_E4_T,EX_E5_T,EX_E6_T,EX_E7_T,EX_E8_T,EX_E9_T,AUTO_SA_GROSS_T,AUTO_SA_ACTUALLY_RECEIVE_T,AUTO_SA_TAXABLE_INCOME_T,AUTO_SA_PAY_TAX_T";
        string typeData = string.Empty;
        public string TypeData
        {
            get { return typeData; }
            set { typeData = value; }
        }
        /// <summary>
        /// This is the same list split on commas once when the class is first used, so it holds 49
        /// elements in the order written.
        /// </summary>
        public static readonly string[] ARR_LIST_COLUMN_TMP = LIST_COLUMN_TMP.Split(new char[] { ',' });
        public SortedList hashList_All_Column_Tmp = null;
        SortedList hashList_Column_Tmp = null;
        public ArrayList ARR_COLUMN_TMP_EXPRESSION_INDEX = null;
        public ArrayList ARR_COLUMN_TMP_NOT_EXPRESSION = null;
        Hashtable hashEVA_EMP;
        public ArrayList ARR_COLUMN_CHECK_EXPRESSION = null;
        public string modified_expression = string.Empty;
        string list_NOTE = string.Empty;
        string ref_fomula = string.Empty;
        string constant = string.Empty;
        string list_EMP_DEL = string.Empty;
        /// <summary>
        /// The rounding mode starts as the ROUND_5_UP constant from PrEmployeeSalaryEvaRule.
        /// </summary>
        int type_round = PrEmployeeSalaryEvaRule.ROUND_5_UP;

        string workContract=string.Empty;
        /// <summary>
        /// The date range and detail flag are assigned before LoadData and LoadFields run, so those
        /// values are already set when the two calls execute. The base constructor gets the salary
        /// evaluation table name.
        /// </summary>
        public Pr_Employee_Salary_Eva(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, bool isDetail)
            : base(ftsmain, Pr_Employee_Salary_EvaRule.TABLE_NAME)
        {
            this.mDay_Start = day_start;
            this.mDay_End = day_end;
            this.mIsDetail = isDetail;
            LoadData();
            LoadFields();            
        }
        public override void SetRole()
        {
            this.mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_PR_EMPLOYEE_SALARY_EVA;
        }

        public override void LoadOtherDm()
        {
            // The organization table is added as a Copy because a DataTable can belong to only one
            // DataSet. Adding the shared instance directly would fail if another DataSet already
            // owned it.
            if (this.DataSet.Tables.IndexOf("Pr_Hr_Organization") < 0)
                this.DataSet.Tables.Add(this.GARRERIAMain.TablePr_Hr_Organization.Copy());
            if (this.DataSet.Tables.IndexOf("HR_Employee") < 0)
            {
                DataTable tb_emp = this.GARRERIAMain.TableManager.LoadOrganizationTable(this.DataSet, "HR_Employee");
                DataTable tb = this.DataSet.Tables["HR_Employee"];
                // Setting Code as the primary key lets rows be looked up by employee code. It also
                // means that duplicate Code values in the loaded rows would cause a constraint
                // error at this point.
                DataColumn[] Dc_Key = { this.DataSet.Tables["HR_Employee"].Columns["Code"] };
                tb.PrimaryKey = Dc_Key;
            }
            if (this.DataSet.Tables.IndexOf("Pr_Hr_Department") < 0)
            {
                // The department table is loaded as a localized table, using the ORGANIZATION_ID
                // and Code columns named in the call.
                DataTable tb_deparment = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Pr_Hr_Department", "ORGANIZATION_ID", "Code");
            }
            // This is another localized reference table, loaded the same way with its own two
            // column names.
            if (this.DataSet.Tables.IndexOf("UNREADABLE_TABLE_NAME") < 0)
            {
                DataTable ltb_Reference = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "UNREADABLE_TABLE_NAME", "UNREADABLE_COLUMN_1", "UNREADABLE_COLUMN_2");
            }
            if (this.DataSet.Tables.IndexOf("Pr_Employee_Salary_Old") < 0)
            {
                // Each remaining lookup table (old salaries, insurance base settings, positions)
                // is loaded through the organization table loader only when it is missing. This
                // means calling LoadOtherDm again does not add it twice.
                DataTable ltb_PrEmployeeSalaryOld = this.GARRERIAMain.TableManager.LoadOrganizationTable(this.DataSet, "Pr_Employee_Salary_Old");
            }
            if (this.DataSet.Tables.IndexOf("Pr_Setup_Insurance_Luongcb") < 0)
            {
                DataTable ltb_PrSetupInsuranceLuongcb = this.GARRERIAMain.TableManager.LoadOrganizationTable(this.DataSet, "Pr_Setup_Insurance_Luongcb");
            }
            if (this.DataSet.Tables.IndexOf("HR_Position") < 0)
            {
                DataTable ltb_HrPosition = this.GARRERIAMain.TableManager.LoadOrganizationTable(this.DataSet, "HR_Position");
            }
        }
    }
}
