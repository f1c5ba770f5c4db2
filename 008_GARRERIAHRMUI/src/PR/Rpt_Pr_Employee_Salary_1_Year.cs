/*
 * Builds the data for a DevExpress salary report over a date range. The constructors store the
 * start date, end date and an organization or employee filter, then call LoadData, SetDataSource
 * and SetParameter in that order. LoadData fills one DataSet with a master table from the
 * PR_EMPLOYEE_SALARY_TOTAL_1_YEAR procedure and two detail tables, SalaryType and SalaryValue. It
 * links the detail tables to the master by employee_id and copies leave-day figures onto the
 * master rows. GetParameter and GetPrarameterList supply the text values the report prints in its
 * header.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Collections;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Business;
using GARRERIA.Base.Services;
using GARRERIA.Base.Forms;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.HR;
using System.ComponentModel;
using DevExpress.XtraCharts;
using GARRERIA.Base;

namespace GARRERIA.HRMUI.PR
{
    /// <summary>
    /// Report whose rows are one per employee, with salary types and amounts reached through the
    /// DataSet relations built in LoadData.
    /// </summary>
    public class Rpt_Pr_Employee_Salary_1_Year : TransactionOutput
    {

        #region Properties of report
        /// <summary>
        /// Created on the first LoadData call and kept; holds the master table under tablename plus
        /// the SalaryType and SalaryValue tables.
        /// </summary>
        private DataSet dataSource;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Start of the period, taken from the daystart constructor argument despite its name.
        /// </summary>
        DateTime reportOptionTwo = DateTime.Today;
        /// <summary>
        /// End of the period, taken from dayend; it also bounds the leave calculation.
        /// </summary>
        DateTime reportPeriodDate = DateTime.Today;
        /// <summary>
        /// When non-empty this filter wins over employee_id in every query branch.
        /// </summary>
        string pr_organization_id = string.Empty;
        /// <summary>
        /// Only the second constructor sets this; with the first constructor it stays empty, so
        /// filtering is by organization or not at all.
        /// </summary>
        string employee_id = string.Empty;
        #endregion
        #region Khởi tạo
        public Rpt_Pr_Employee_Salary_1_Year() 
        {      
            InitializeComponent();
        }
        /// <summary>
        /// Uses the caller's datatable and table name, so the master table in the DataSet is named
        /// by that tablename argument.
        /// </summary>
        public Rpt_Pr_Employee_Salary_1_Year(GARRERIAMain garreriaMain, DataTable datatable, string tablename, string filename, int numberblank,string Pr_organization_id, System.DateTime daystart, System.DateTime dayend) :
            base(garreriaMain, null, datatable, tablename, filename, numberblank) 
        {
            this.reportOptionTwo = daystart;
            this.reportPeriodDate = dayend;
            this.pr_organization_id = Pr_organization_id;

            // LoadData must fill the DataSet before SetDataSource binds it; parameters are set
            // last, once the data is bound.
            LoadData();
            SetDataSource();
            SetParameter();
        }
        /// <summary>
        /// Passes no datatable and fixes the master table name to "Pr_Employee_Salary_1_Year",
        /// matching the DataSet name created in LoadData.
        /// </summary>
        public Rpt_Pr_Employee_Salary_1_Year(GARRERIAMain garreriaMain, string filename, int numberblank, string Pr_organization_id, string employee_id, DateTime daystart, DateTime dayend) :
            base(garreriaMain, null, null, "Pr_Employee_Salary_1_Year", filename, numberblank) 
        {
            this.reportOptionTwo = daystart;
            this.reportPeriodDate = dayend;
            this.pr_organization_id = Pr_organization_id;
            this.employee_id = employee_id;

            LoadData();
            SetDataSource();
            SetParameter();
        }
        #endregion

        #region Các function public

        #region SetDataSource()
        /// <summary>
        /// function SetDataSource: hàm thiết lập nguồn dữ liệu cho report
        /// Return:
        /// Null
        /// Parameter:
        /// Null
        /// </summary>
        public override void SetDataSource()
        {

            //Gán nguồn dữ liệu là dataset dataSource cho report
            this.DataSource = dataSource;
            // Makes the master table the one the report iterates; detail bands reach the other
            // tables through the relations named SalaryType and SalaryValue.
            DataMember = this.tablename;

        }
        #endregion

        #region LoadData()
        /// <summary>
        /// function LoadData: hàm tải dữ liệu
        /// Return:
        /// Null
        /// Parameter:
        /// Null
        /// </summary>
        public void LoadData()
        {
            if(this.dataSource == null)
            this.dataSource = new DataSet("Pr_Employee_Salary_1_Year");
            String strSql = String.Empty;
            DbCommand dbCommand = null;

            string organization_ids = "";
            string[] organizationIdList = new string[0];
            // Expands the chosen organization to itself and its children as a comma-separated
            // list; the procedure gets that list as one string, while the ad-hoc queries below
            // bind each id separately.
            if (pr_organization_id.Trim().Length > 0)
            {
                organization_ids = Dm_HR_Organization.GetChildOrganization_HR(this.GARRERIAMain, pr_organization_id);
                organizationIdList = SplitOrganizationIds(organization_ids);
            }

            //tinh cac cot cua salary 
            strSql = "PR_EMPLOYEE_SALARY_TOTAL_1_YEAR @DateStart=@DateStart , @DateEnd=@DateEnd ";
            // The procedure call text grows by one named argument, and only one: organization when
            // present, otherwise employee, otherwise only the dates.
            if (pr_organization_id.Trim().Length > 0)
            {
                strSql = string.Concat(strSql, " , @Pr_organization_id=@Pr_organization_id ");
            }
            else if (employee_id.Trim().Length > 0)
            {
                strSql = string.Concat(strSql, " , @employee_id=@employee_id");
            }


            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);

            GARRERIAMain.DbMain.AddInParameter(dbCommand, "DateStart", DbType.Date, reportOptionTwo);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "DateEnd", DbType.Date, reportPeriodDate);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "employee_id", DbType.String, employee_id);
            if (pr_organization_id.Trim().Length > 0)
            {
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "Pr_organization_id", DbType.String, organization_ids);
            }
            // Clearing first keeps a repeated load from appending duplicate rows to the existing
            // table.
            if (this.dataSource.Tables[tablename] != null)
            {
                this.dataSource.Tables[tablename].Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.dataSource, tablename);


            // Keying the master table on employee_id requires the procedure to return at most one
            // row per employee; setting the key throws on duplicates.
            DataTable tb = dataSource.Tables[tablename];
            DataColumn[] columns01 = new DataColumn[1];
            columns01[0] = dataSource.Tables[tablename].Columns["employee_id"];
            tb.PrimaryKey = columns01;


            string[] str = new string[5];
            // The POWER/& test keeps a salary type only if the bit for the effective month is set
            // in month12, e.g. a March date gives 2^(3-1)=4, month12=5 (binary 101) gives 5&4=4
            // and passes, month12=3 gives 3&4=0 and is dropped.
            str[0] = @"
                    SELECT Pr_Employee_Salary.employee_id,Pr_Salary_Type.note,Pr_Salary_Type.salary_type_id
                    FROM Pr_Salary_Type INNER JOIN Pr_Employee_Salary ON Pr_Salary_Type.salary_type_id = 
                    Pr_Employee_Salary.salary_type_id
                    WHERE POWER(2,month(Pr_Employee_Salary.effective_date)-1) & Pr_Salary_Type.month12 = POWER(2,month(Pr_Employee_Salary.effective_date)-1)
                     AND Pr_Employee_Salary.effective_date>='";
            // The date bounds enter this text as formatted literals; DateStart and DateEnd are
            // also added as parameters below but this text does not name them.
            str[1] = this.GARRERIAMain.GetSQLDateTimeStringFormatFromDate(reportOptionTwo);
            str[2] = "' and Pr_Employee_Salary.effective_date<='";
            str[3] = this.GARRERIAMain.GetSQLDateTimeStringFormatFromDate(reportPeriodDate);
            str[4] = "'  and Pr_Salary_Type.Deleted=0  and Pr_Employee_Salary.Deleted=0";
            strSql = string.Concat(str);
            if(pr_organization_id.Trim().Length>0)
            {
                 // For three ids this yields "@org_id0,@org_id1,@org_id2"; the names must match
                 // the "org_id"+i names added by AddOrganizationParameters.
                 strSql = string.Concat(strSql," And Pr_Employee_Salary.Pr_organization_id in (",OrganizationParameterList(organizationIdList.Length), ")");
            
            }
            else if (employee_id.Trim().Length > 0)
            {
                strSql = string.Concat(strSql, " And Pr_Employee_Salary.employee_id =@employee_id");

            }
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "DateStart", DbType.Date, reportOptionTwo);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "DateEnd", DbType.Date, reportPeriodDate);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "employee_id", DbType.String, employee_id);
            // With no organization filter the id array is empty and no org parameters are added.
            AddOrganizationParameters(dbCommand, organizationIdList);
            if (this.dataSource.Tables["SalaryType"] != null)
            {
                this.dataSource.Tables["SalaryType"].Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.dataSource, "SalaryType");

            // Picks, for each employee and salary type, the rows whose effective_date equals the
            // latest effective date inside the range; the string stops inside the end-date literal
            // so each branch below must close that quote, the subquery and add a.Deleted=0.
            strSql = string.Concat(@"Select a.employee_id,a.amount,a.salary_type_id from Pr_Employee_Salary a where 
                a.effective_date=(SELECT TOP 1 Pr_Employee_Salary.effective_date FROM Pr_Employee_Salary WHERE 
                Pr_Employee_Salary.employee_id=a.employee_id And Pr_Employee_Salary.Salary_type_id=a.Salary_type_id AND Pr_Employee_Salary.effective_date>='",
                this.GARRERIAMain.GetSQLDateTimeStringFormatFromDate(reportOptionTwo),
                "' and Pr_Employee_Salary.effective_date<='",
                this.GARRERIAMain.GetSQLDateTimeStringFormatFromDate(reportPeriodDate));
            if (pr_organization_id.Trim().Length > 0)
            {
               // The organization filter sits inside the subquery, so it limits which latest date
               // is found rather than the outer rows directly.
               strSql = string.Concat(strSql, "' And Pr_Employee_Salary.Pr_organization_id in (",OrganizationParameterList(organizationIdList.Length), ") ORDER BY Pr_Employee_Salary.effective_date DESC) and a.Deleted=0");

            }
            else if (employee_id.Trim().Length > 0)
            {
                strSql = string.Concat(strSql, "' And Pr_Employee_Salary.employee_id =@employee_id", " ORDER BY Pr_Employee_Salary.effective_date DESC) and a.Deleted=0");
            }
            else
            {
                // Without a filter the subquery still orders by effective_date descending so TOP 1
                // returns the latest date for that employee and type.
                strSql = string.Concat(strSql, "' ORDER BY Pr_Employee_Salary.effective_date DESC) and a.Deleted=0");
            }

            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "DateStart", DbType.Date, reportOptionTwo);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "DateEnd", DbType.Date, reportPeriodDate);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "employee_id", DbType.String, employee_id);
            AddOrganizationParameters(dbCommand, organizationIdList);

            if (this.dataSource.Tables["SalaryValue"] != null)
            {
                this.dataSource.Tables["SalaryValue"].Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.dataSource, "SalaryValue");

            //datasource relation
            DataRelation relation = new DataRelation(@"SalaryType", dataSource.Tables[tablename].Columns["employee_id"],
                              dataSource.Tables["SalaryType"].Columns["employee_id"]);
            dataSource.Relations.Add(relation);

            relation = new DataRelation(@"SalaryValue", dataSource.Tables[tablename].Columns["employee_id"],
                              dataSource.Tables["SalaryValue"].Columns["employee_id"]);
            dataSource.Relations.Add(relation);

            //xu ly cots phep
            DataRow row = null;
            try
            {
                //lay du lieu
                DataTable tbPhep = Dm_Timesheet_Year_Sabbatical.Calc_Sabbatical(reportPeriodDate, this.GARRERIAMain, string.Empty);

                if (tbPhep != null)
                {
                    if(tbPhep.Rows.Count >0)
                    {
                        // Master rows with no matching leave row keep whatever values the
                        // procedure returned for these nine columns.
                        foreach (DataRow rowSearch in dataSource.Tables[tablename].Rows)
                        {
                            if (rowSearch.RowState != DataRowState.Deleted)
                            {
                                //tim cot tuong ung
                                row = tbPhep.Rows.Find(new object[] { rowSearch["employee_id"] });
                                if (row != null)
                                {
                                    // The master table must already carry these nine columns from
                                    // the procedure result, since assignment by name fails on a
                                    // missing column.
                                    rowSearch["PreviousYearDays"] = row["PreviousYearDays"];
                                    rowSearch["AdditionDays"] = row["AdditionDays"];
                                    rowSearch["TakenDays"] = row["TakenDays"];
                                    rowSearch["NewYearDays"] = row["NewYearDays"];
                                    rowSearch["Allotments"] = row["Allotments"];
                                    rowSearch["Additions"] = row["Additions"];
                                    rowSearch["Deductions"] = row["Deductions"];
                                    rowSearch["TakenDaysNow"] = row["TakenDaysNow"];
                                    rowSearch["QuotaDaysOver"] = row["QuotaDaysOver"];
                                }
                                rowSearch.EndEdit();
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure in the leave step is passed straight up to the constructor's caller;
                // nothing is caught here.
                throw e;
            }
        }

        /// <summary>
        /// Turns a list such as "'A', 'B',," into ["A","B"]: empty entries are dropped and spaces
        /// and single quotes trimmed from each id.
        /// </summary>
        private static string[] SplitOrganizationIds(string ids)
        {
            string[] parts = ids.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < parts.Length; i++)
            {
                parts[i] = parts[i].Trim().Trim('\'');
            }
            return parts;
        }

        /// <summary>
        /// Returns an empty string when count is 0; otherwise one placeholder per id, comma-joined.
        /// </summary>
        private static string OrganizationParameterList(int count)
        {
            string[] names = new string[count];
            for (int i = 0; i < count; i++)
            {
                names[i] = "@org_id" + i.ToString();
            }
            return string.Join(",", names);
        }

        /// <summary>
        /// Binds ids[i] to org_id{i}, in the same order OrganizationParameterList numbers the
        /// placeholders.
        /// </summary>
        private void AddOrganizationParameters(DbCommand dbCommand, string[] ids)
        {
            for (int i = 0; i < ids.Length; i++)
            {
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "org_id" + i.ToString(), DbType.String, ids[i]);
            }
        }
        #endregion

        #region GetParameter
        /// <summary>
        /// function GetParameter: public hàm thiết lập tham số report
        /// Return:
        ///     -Trả về giá trị tham số paraname
        /// Parameter:
        ///     -Nhận vào tham số paraname
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            // Maps each name from GetPrarameterList to the printed value; system-variable entries
            // are read from GARRERIAMain.SystemVars and trimmed.
            switch (paraname)
            {
                case "PR_ORGANIZATION_ID":
                    return GARRERIAMain.SystemVars[MyConst.PR_ORGANIZATION_ID].ToString().Trim();
                case "HR_EMPLOYEE_ID":
                    return GARRERIAMain.SystemVars[MyConst.HR_EMPLOYEE_ID].ToString().Trim();
                case "HR_EMPLOYEE_ID_GETFROM":
                    return GARRERIAMain.SystemVars[MyConst.HR_EMPLOYEE_ID_GETFROM].ToString().Trim();
                case "NO_ORG_VALUE":
                    return GARRERIAMain.SystemVars[MyConst.NO_ORG_VALUE].ToString().Trim();
                case "FROM":
                    // Shows the fixed first-date-of-year constant, not the start date passed to
                    // the constructor.
                    return Globals.UI.MsgManager.Localize("FROM") + ": " + MyConst.FIRST_DATE_OF_YEAR;
                case "TO":
                    // Built from today's date, not the end date; day 5 of month 3 gives
                    // "05/<month> 03/<year>" followed by the year, with the localized words
                    // lower-cased.
                    return Globals.UI.MsgManager.Localize("TO") + ": " + DateTime.Today.Day.ToString().PadLeft(2, '0') + "/" + Globals.UI.MsgManager.Localize("MONTH").ToLower() + " " + DateTime.Today.Month.ToString().PadLeft(2, '0') + "/" + Globals.UI.MsgManager.Localize("YEAR").ToLower() + " " + DateTime.Today.Year.ToString();
                case "Day_Period":
                    // Produces a localized "day month year - day month year" label only; no date
                    // values are included.
                    return Globals.UI.MsgManager.Localize("DAY").ToLower() + " " + Globals.UI.MsgManager.Localize("MONTH").ToLower() + " " + Globals.UI.MsgManager.Localize("YEAR").ToLower() + " " + "-" + " " + Globals.UI.MsgManager.Localize("DAY").ToLower() + " " + Globals.UI.MsgManager.Localize("MONTH").ToLower() + " " + Globals.UI.MsgManager.Localize("YEAR").ToLower();
                case "Day_Period_Value":
                    // Uses ReportPeriod.DayStart from the base class rather than the stored start
                    // date.
                    return Globals.UI.MsgManager.Localize("MONTH").ToLower() + " " + ReportPeriod.DayStart.Month.ToString() + " " + Globals.UI.MsgManager.Localize("YEAR").ToLower() + " " + ReportPeriod.DayStart.Year.ToString();
                // Unknown names print as empty text.
                default: return "";
            }
        }
        #endregion

        #region GetPrarameterList()  
        /// <summary>
        /// function GetPrarameterList: hàm lấy danh sách các tham số report
        /// Return:
        ///     Trả về ArrayList danh sách các tham số của report
        /// Parameter:
        /// Null
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            // Every name listed here needs a matching case in GetParameter, or it prints empty.
            ArrayList arList = new ArrayList();
            arList.Add("HR_EMPLOYEE_ID");
            arList.Add("PR_ORGANIZATION_ID");
            arList.Add("HR_EMPLOYEE_ID_GETFROM");
            arList.Add("NO_ORG_VALUE");
            arList.Add("FROM");
            arList.Add("TO");
            arList.Add("Day_Period");
            arList.Add("Day_Period_Value");
            return arList;
        }
        #endregion

        #endregion

        /// <summary>
        /// Releases the container created in InitializeComponent before the base class cleans up.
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
        /// Only creates the container that Dispose later releases; no report controls are built
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
