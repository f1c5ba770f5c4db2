/*
 * Builds a salary report by running one stored procedure into a DataSet of one to four tables and
 * linking each child table to the main table by pr_key. The parameterized constructor stores the
 * filters and flags, then calls LoadData, SetDataSource and SetParameter in that order, so every
 * field must be set before the load and the DataSet must exist before it is bound. IsGetDetail and
 * IsIncludeQuarter decide which tables are requested. GetPrarameterList names the report
 * parameters, and GetParameter returns a string for each name from system variables and today's
 * date.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using System.Drawing.Printing;
using System.Data.Common;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMUI.PR
{
    public class Rpt_Pr_Employee_Salary_New : GARRERIA.Base.Forms.TransactionOutput
    {
        #region Variables - Properties
        /// <summary>
        /// Holds every loaded table. LoadData creates it only when it is null and reuses it on
        /// later loads, so its tables are cleared rather than replaced.
        /// </summary>
        private System.Data.DataSet Ds_Employee_Salary_New;
        private System.ComponentModel.IContainer components;
        private string employee_id = string.Empty;
        private string list_Pr_Key = string.Empty;
        /// <summary>
        /// Start of the period, sent to the procedure as daystart; reportPeriodDate is sent as
        /// dayend.
        /// </summary>
        private DateTime reportOptionTwo = DateTime.Today;
        private DateTime reportPeriodDate = DateTime.Today;
        private string TimeKeepingType = string.Empty;
        private bool IsGetDetail = false;
        private bool IsIncludeQuarter = false;
        private bool IsViewTV = false;
        #endregion Variables - Properties

        /// <summary>
        /// Only creates the component container and loads no data, so the report has no source
        /// until LoadData and SetDataSource run.
        /// </summary>
        public Rpt_Pr_Employee_Salary_New()
        {
            InitializeComponent();
        }

        public Rpt_Pr_Employee_Salary_New(GARRERIAMain garreriaMain,
            string filename,
            int numberblank,
            string TimeKeepingType,
            string List_Employee_id,
            string List_Pr_Key,
            DateTime daystart,
            DateTime dayend,
            bool IsIncludeQuarter,
            bool IsViewTV,
            bool IsGetDetail
            )
            : base(garreriaMain, null, null, "Ds_Pr_Employee_Salary", filename, numberblank)
        {
            this.list_Pr_Key = List_Pr_Key;
            this.employee_id = List_Employee_id;
            this.reportOptionTwo = daystart;
            this.reportPeriodDate = dayend;
            this.TimeKeepingType = TimeKeepingType;
            this.IsIncludeQuarter = IsIncludeQuarter;
            this.IsViewTV = IsViewTV;
            this.IsGetDetail = IsGetDetail;                
            
            // LoadData must run before SetDataSource, because SetDataSource binds the DataSet that
            // LoadData fills or creates.
            LoadData();
            SetDataSource();
            SetParameter();
        }

        /// <summary>
        /// All eight names need a case in GetParameter, because any name without a case gets an
        /// empty string.
        /// </summary>
        public override System.Collections.ArrayList GetPrarameterList()
        {
            ArrayList parameterNames = new ArrayList();
            parameterNames.Add("IsGetDetail");
            parameterNames.Add("Department");
            parameterNames.Add("AuthGroup");
            parameterNames.Add("DateStart");
            parameterNames.Add("DateEnd");
            parameterNames.Add("Auth_Province");
            parameterNames.Add("SecurityProvince");
            parameterNames.Add("SecurityCompany"); 
            return parameterNames;
        }

        public void LoadData()
        {
            if (Ds_Employee_Salary_New == null)
            {
                Ds_Employee_Salary_New = new DataSet("Ds_Pr_Employee_Salary");
            }
            try
            {
                // One slot is for the main table, IsGetDetail adds one and IsIncludeQuarter adds
                // two. With both flags true this gives 4 names: main, Detail, IncludeShiftDetail,
                // IncludeQuarter. With only IsIncludeQuarter it gives 3, with IncludeShiftDetail
                // at index 1 and IncludeQuarter at index 2.
                int _countTable = 1;
                if (IsGetDetail)
                {
                    _countTable = _countTable + 1;//detail
                }
                if (IsIncludeQuarter)
                {
                    _countTable = _countTable + 2; //shift detail, quarter
                }

                string[] argstbl = new string[_countTable];
                argstbl[0] = tablename;  //Ds_Pr_Employee_Salary

                // Slots are filled in the same order the count was built, so each flag fills
                // exactly the slots it added and none is left null.
                int _indextable = 0;
                if (IsGetDetail)
                {
                    _indextable = _indextable + 1; //detail
                    argstbl[_indextable] = "Ds_Pr_Employee_Salary_Detail";
                }
                if (IsIncludeQuarter)
                {
                    _indextable = _indextable + 1; //
                    argstbl[_indextable] = "Ds_Pr_Employee_Salary_IncludeShiftDetail";
                    _indextable = _indextable + 1; //
                    argstbl[_indextable] = "Ds_Pr_Employee_Salary_IncludeQuarter";
                }

                string CommandText = "STORE_PR_REPORT_EMPLOYEE_SALARY";
                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(CommandText);
                dbCommand.CommandType = CommandType.StoredProcedure;
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "list_Pr_Key", DbType.String, list_Pr_Key);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "List_Employee_Id", DbType.String, employee_id);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "daystart", DbType.DateTime, reportOptionTwo);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "dayend", DbType.DateTime, reportPeriodDate);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "TimeKeepingType", DbType.String, TimeKeepingType);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "IsViewTV", DbType.Boolean, IsViewTV);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "IsIncludeQuarter", DbType.Boolean, IsIncludeQuarter);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "IsGetDetail", DbType.Boolean, IsGetDetail);

                // The indexer returns null for a table that was never loaded. Tables from an
                // earlier load are emptied so their rows do not pile up with the new result.
                if (Ds_Employee_Salary_New.Tables[tablename] != null)
                {
                    Ds_Employee_Salary_New.Tables[tablename].Clear();
                }

                if (Ds_Employee_Salary_New.Tables["Ds_Pr_Employee_Salary_Detail"] != null)
                {
                    Ds_Employee_Salary_New.Tables["Ds_Pr_Employee_Salary_Detail"].Clear();
                }

                if (Ds_Employee_Salary_New.Tables["Ds_Pr_Employee_Salary_IncludeShiftDetail"] != null)
                {
                    Ds_Employee_Salary_New.Tables["Ds_Pr_Employee_Salary_IncludeShiftDetail"].Clear();
                }

                if (Ds_Employee_Salary_New.Tables["Ds_Pr_Employee_Salary_IncludeQuarter"] != null)
                {
                    Ds_Employee_Salary_New.Tables["Ds_Pr_Employee_Salary_IncludeQuarter"].Clear();
                }

                GARRERIAMain.DbMain.LoadDataSet(dbCommand, Ds_Employee_Salary_New, argstbl);
 
                // Each relation ties the main table's pr_key to the child's pr_key, so the report
                // can reach a parent's child rows through the DataSet. Adding a relation also
                // creates constraints by default: pr_key must be unique in the main table, and
                // every child pr_key must match a main row, or Add throws.
                DataRelation relation = null;
                if (Ds_Employee_Salary_New.Tables["Ds_Pr_Employee_Salary_Detail"] != null)
                {
                    relation = new DataRelation(
                        "mrelation_Pr_Employee_Salary_Detail",
                        Ds_Employee_Salary_New.Tables[tablename].Columns["pr_key"],
                        Ds_Employee_Salary_New.Tables["Ds_Pr_Employee_Salary_Detail"].Columns["pr_key"]
                        );
                    Ds_Employee_Salary_New.Relations.Add(relation);
                }

                if (Ds_Employee_Salary_New.Tables["Ds_Pr_Employee_Salary_IncludeShiftDetail"] != null)
                {
                    relation = new DataRelation(
                        "mrelation_Pr_Employee_IncludeShiftDetail",
                        Ds_Employee_Salary_New.Tables[tablename].Columns["pr_key"],
                        Ds_Employee_Salary_New.Tables["Ds_Pr_Employee_Salary_IncludeShiftDetail"].Columns["pr_key"]
                        );
                    Ds_Employee_Salary_New.Relations.Add(relation);
                }

                if (Ds_Employee_Salary_New.Tables["Ds_Pr_Employee_Salary_IncludeQuarter"] != null)
                {
                    relation = new DataRelation(
                        "mrelation_Pr_Employee_IncludeQuarter",
                        Ds_Employee_Salary_New.Tables[tablename].Columns["pr_key"],
                        Ds_Employee_Salary_New.Tables["Ds_Pr_Employee_Salary_IncludeQuarter"].Columns["pr_key"]
                        );
                    Ds_Employee_Salary_New.Relations.Add(relation);
                }

            }
            catch (Exception ex)
            {
                // The error is logged and not rethrown, so the report still opens with whatever
                // tables loaded before the failure, possibly empty.
                GARRERIA.Base.Systems.ExceptionManager.SaveLogError("LoadData", ex);
            }
        }

        /// <summary>
        /// Gán data source cho report
        /// </summary>
        public override void SetDataSource()
        {
            // The whole DataSet is bound so the child tables stay reachable through the relations,
            // while DataMember picks the main table as the row source.
            this.DataSource = Ds_Employee_Salary_New;
            this.DataMember = tablename;
        }

        /// <summary>
        /// Method add parameter when display report.
        /// this is function override from function define at system.
        /// </summary>
        /// <param name="paraname">paraname is parameter was add at func GetPrarameterList</param>
        /// <returns></returns>
        protected override string GetParameter(string paraname)
        {
            // Each name reads a system variable whose key differs from the parameter name. For
            // example, DateStart returns IsReportOverDate and DateEnd returns IsCurrencyName.
            // SecurityProvince and SecurityCompany both return UserModifiedName.
            switch (paraname)
            {
                case "IsGetDetail":
                    return this.GARRERIAMain.SystemVars["IsCurrencyDetail"].ToString().Trim();
                case "Auth_Province":
                    return this.GARRERIAMain.SystemVars["IsGlobalAllPlace"].ToString().Trim();
                case "DateEnd":
                    return this.GARRERIAMain.SystemVars["IsCurrencyName"].ToString().Trim();
                case "DateStart":
                    return this.GARRERIAMain.SystemVars["IsReportOverDate"].ToString().Trim();
                case "SecurityProvince":
                    return this.GARRERIAMain.SystemVars["UserModifiedName"].ToString().Trim();
                case "SecurityCompany":
                    return this.GARRERIAMain.SystemVars["UserModifiedName"].ToString().Trim();
                case "Department":
                    // Joins SignDate, the localized day word, the day, the localized month word,
                    // the month and the year, with single spaces between them. Day and month are
                    // padded to two digits, so day 5 of month 3 gives "05" and "03".
                    string[] arr = new string[11];
                    arr[0] = this.GARRERIAMain.SystemVars["SignDate"].ToString().Trim();
                    arr[1] = " ";

                    arr[2] = this.GARRERIAMain.MsgManager.Localize(PublicConstant.MSG_DAY); // Ngày
                    arr[3] = " ";

                    arr[4] = DateTime.Today.Day.ToString().PadLeft(2, '0');
                    arr[5] = " ";

                    arr[6] = this.GARRERIAMain.MsgManager.Localize(PublicConstant.MSG_MONTH); // Tháng
                    arr[7] = " ";

                    arr[8] = DateTime.Today.Month.ToString().PadLeft(2, '0');
                    arr[9] = " ";

                    arr[10] = DateTime.Today.Year.ToString();


                    return string.Concat(arr);
                case "AuthGroup":
                    // Uses ReportPeriod from the base class, not the reportOptionTwo field passed
                    // in. The month is not padded, so month 3 of the start date gives the label, a
                    // space, "3-" and the four-digit year.
                    string[] arr2 = new string[5];
                    arr2[0] = this.GARRERIAMain.MsgManager.Localize(PublicConstant.MSG_YEAR_INT);
                    arr2[1] = " ";
                    arr2[2] = ReportPeriod.DayStart.Month.ToString();
                    arr2[3] = "-";
                    arr2[4] = ReportPeriod.DayStart.Year.ToString();
                    return string.Concat(arr2);
                default:
                    // An unknown parameter name gets an empty string rather than an exception.
                    return "";
            }
        }

        /// <summary>
        /// components is created only by InitializeComponent, which the parameterized constructor
        /// does not call. In that case components stays null and only the base class disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only creates the component container used by Dispose; it adds no report bands or
        /// controls.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

    }//class
}//namespace
