/*
 * Produces an employee item report. It turns the user's '#'-separated filter string into SQL
 * conditions and loads one row per employee from a report function, joined to an item-order
 * lookup. It then loads the items each listed employee is currently using and links them to the
 * employee rows through a data relation. RunReport runs GetData, SetDataSource and SetParameter in
 * that order, and the DataSet, DataTable and tablename that GetData fills are shared base-class
 * state that the binding step reads afterwards. Header fields come from GetParameter, which turns
 * each name returned by GetPrarameterList into company settings or localized text.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Data;
using System.Collections;
using System.Data.Common;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Business;
using GARRERIA.HRMBusiness.HR;
namespace GARRERIA.HRMUI.PR_ITEM
{
    /// <summary>
    /// Report output that plugs into the TransactionOutput pipeline. The three bands built in
    /// InitializeComponent contain no controls of their own.
    /// </summary>
    public class Rpt_Employee_Item_OutPut : GARRERIA.Base.Forms.TransactionOutput
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Bands created in InitializeComponent: a detail band of height 2 and a page header and
        /// footer of height 0.
        /// </summary>
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;

        /// <summary>
        /// Only this parameterless constructor calls InitializeComponent; the constructor that
        /// takes data passes everything to the base constructor instead.
        /// </summary>
        public Rpt_Employee_Item_OutPut()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Khởi tạo báo cáo
        /// </summary>
        public Rpt_Employee_Item_OutPut(GARRERIAMain garreriaMain, DataTable datatable, string tablename, string filename, int numberblank)
            : base(garreriaMain, null, datatable, tablename, filename, numberblank)
        {
        }

        /// <summary>
        /// The order matters: GetData must build DataSet and the tablename table before
        /// SetDataSource binds to them, and SetParameter runs last against the bound report.
        /// </summary>
        public override void RunReport()
        {
            GetData();
            SetDataSource();
            SetParameter();
        }

        /// <summary>
        /// Binding the whole DataSet, with tablename as the member, keeps the EMPLOYEE_ITEM_USED
        /// table and the relation added in GetData reachable from the report as child data.
        /// </summary>
        public override void SetDataSource()
        {
            DataSource = DataSet;
            DataMember = tablename;
        }

        /// <summary>
        /// Runs two queries into a fresh DataSet. The first is the employee query, filtered by
        /// mFilterString plus the rewritten filter pieces. The second is the in-use item query,
        /// limited to the EMP_ID values the first query returned.
        /// </summary>
        private void GetData()
        {
            DataSet = new DataSet();
            // The localized labels are placed into the SQL as quoted literals, so each single
            // quote is doubled to keep the literal intact; a label O'X becomes 'O''X' in the SQL.
            string empChild = GARRERIAMain.MsgManager.Localize("FAF_ORG_LA").Replace("'", "''");
            string empSelf = GARRERIAMain.MsgManager.Localize("COMMON_SELF").Replace("'", "''");
            // The filter is split on '#'. Pieces containing one of the ~@ markers tested below are
            // rewritten or sorted into buckets.
            string[] mStringfilter = Functions.ParseStringbySymbol(mFilterString, "#");
            // Xử lý điều kiện Lọc
            for (int i = 0; i < mStringfilter.Length; i++)
            {
                // IndexOf > 0 requires the marker to appear after the first character, so a piece
                // that begins with ~@ORGS_IN is not rewritten here.
                if (mStringfilter[i].IndexOf("~@ORGS_IN") > 0)
                {
                    string temp = string.Empty;
                    // Splitting on comma, quote and space gives one token per run of other
                    // characters, plus empty tokens wherever two separators are adjacent. Every
                    // token, empty or not, is looked up below.
                    string[] orgStringList = mStringfilter[i].Split(new char[] { ',', '\'', ' ' });
                    for (int j = 0; j < orgStringList.Length; j++)
                    {
                        // A token with child organisations becomes the child list followed by the
                        // quoted token; for example ABC with children 'A1','A2' becomes
                        // 'A1','A2','ABC', and a token without children becomes 'ABC'. temp is
                        // overwritten on every pass.
                        temp = Dm_HR_Organization.GetChildOrganization_HR(GARRERIAMain, orgStringList[j]);
                        if (temp != string.Empty)
                        {
                            orgStringList[j] = temp + ",'" + orgStringList[j] + "'";
                        }
                        else
                        {
                            orgStringList[j] = "'" + orgStringList[j] + "'";
                        }
                    }
                    // The piece is rebuilt as the plain concatenation of the rewritten tokens; no
                    // separator is inserted between them.
                    mStringfilter[i] = string.Empty;
                    for (int j = 0; j < orgStringList.Length; j++)
                    {
                        mStringfilter[i] += orgStringList[j];
                    }
                    // Depends only on the lookup for the last token, since temp keeps just that
                    // result; when children were found, every AND in the rebuilt piece becomes OR.
                    if (temp != string.Empty)
                    {
                        mStringfilter[i] = mStringfilter[i].Replace("AND", "OR");
                    }
                }
            }
            // There is one bucket per filter kind. Each bucket collects its matching pieces,
            // joined by '#' through ConnectString.
            string whereFilters = string.Empty;
            string empGroupCodeFilter = string.Empty;
            string empClassBenefitFilter = string.Empty;
            string empNameFilter = string.Empty;
            string empCodeFilter = string.Empty;
            string orgNameFilter = string.Empty;
            string orgCodeFilter = string.Empty;
            string empStatusFilter = string.Empty;
            string empCategoryCodeFilter = string.Empty;
            for (int i = 0; i < mStringfilter.Length; i++)
            {
                string stringf = mStringfilter[i];
                // The branches are tested in order and the first match wins, so a piece containing
                // two markers lands only in the first listed bucket. Pieces matching no marker go
                // into no bucket and never reach whereFilters.
                if (stringf.IndexOf("~@ORGS_IN") > 0)
                {
                    orgCodeFilter = Functions.ConnectString(orgCodeFilter, stringf, "#");

                }
                else if (stringf.IndexOf("~@IS_IN_ORG_CHART_NAME") > 0)
                {
                    orgNameFilter = Functions.ConnectString(orgNameFilter, stringf, "#");
                }
                else if (stringf.IndexOf("~@EMP_CODES_IN") > 0)
                {
                    empCodeFilter = Functions.ConnectString(empCodeFilter, stringf, "#");
                }
                else if (stringf.IndexOf("~@EMP_NAMES_IN") > 0)
                {
                    empNameFilter = Functions.ConnectString(empNameFilter, stringf, "#");
                }
                else if (stringf.IndexOf("~@LOAI_HDLD_IN") > 0)
                {
                    empClassBenefitFilter = Functions.ConnectString(empClassBenefitFilter, stringf, "#");
                }
                else if (stringf.IndexOf("~@LOAI_NV_IN") > 0)
                {
                    empCategoryCodeFilter = Functions.ConnectString(empCategoryCodeFilter, stringf, "#");
                }
                else if (stringf.IndexOf("~@EMP_ITEM_USE_STATUS_IN") > 0)
                {
                    empGroupCodeFilter = Functions.ConnectString(empGroupCodeFilter, stringf, "#");
                }
                else if (stringf.IndexOf("~@EMP_STATUS_IN") > 0)
                {
                    empStatusFilter = Functions.ConnectString(empStatusFilter, stringf, "#");
                }
            }
            // Skipped when every bucket is blank, which leaves whereFilters empty.
            if (!(string.IsNullOrWhiteSpace(empCodeFilter) &&
                string.IsNullOrWhiteSpace(empNameFilter) &&
                string.IsNullOrWhiteSpace(orgNameFilter) &&
                string.IsNullOrWhiteSpace(orgCodeFilter) &&
                string.IsNullOrWhiteSpace(empStatusFilter) &&
                string.IsNullOrWhiteSpace(empGroupCodeFilter) &&
                string.IsNullOrWhiteSpace(empClassBenefitFilter) &&
                string.IsNullOrWhiteSpace(empCategoryCodeFilter)
               ))
            {
                // The first branch applies only when all eight buckets are filled. The later
                // branches each pick the bucket that leads the concatenation, and the first
                // condition that holds decides. The leading non-empty bucket is the one whose
                // first three characters are dropped by Substring(3) when the SQL is built.
                if (!string.IsNullOrWhiteSpace(empCodeFilter) && !string.IsNullOrWhiteSpace(empNameFilter) &&
                    !string.IsNullOrWhiteSpace(empClassBenefitFilter) && !string.IsNullOrWhiteSpace(empCategoryCodeFilter) &&
                    !string.IsNullOrWhiteSpace(empGroupCodeFilter) && !string.IsNullOrWhiteSpace(orgCodeFilter) &&
                    !string.IsNullOrWhiteSpace(orgNameFilter) && !string.IsNullOrWhiteSpace(empStatusFilter)
                   )
                {
                    whereFilters += empCodeFilter +
                        empNameFilter +
                        empClassBenefitFilter +
                        empCategoryCodeFilter +
                        empGroupCodeFilter +
                        empStatusFilter +
                        orgNameFilter +
                        orgCodeFilter;
                }
                else if (!string.IsNullOrWhiteSpace(orgCodeFilter) && !string.IsNullOrWhiteSpace(orgNameFilter))
                {
                    whereFilters += empClassBenefitFilter +
                         empStatusFilter +
                         empGroupCodeFilter +
                         empNameFilter +
                         empCodeFilter +
                         empCategoryCodeFilter +
                         orgCodeFilter;
                }
                else if (!string.IsNullOrWhiteSpace(orgCodeFilter))
                {
                    // Reached only when orgNameFilter is blank, because having both organisation
                    // buckets filled takes the previous branch.
                    whereFilters += orgCodeFilter +
                         empClassBenefitFilter +
                         empStatusFilter +
                         empGroupCodeFilter +
                         empNameFilter +
                         empCodeFilter +
                         empCategoryCodeFilter;
                }
                else if (!string.IsNullOrWhiteSpace(orgNameFilter))
                {
                    // Reached only when orgCodeFilter is blank.
                    whereFilters += orgNameFilter +
                         empClassBenefitFilter +
                         empStatusFilter +
                         empGroupCodeFilter +
                         empNameFilter +
                         empCodeFilter +
                         empCategoryCodeFilter;
                }
                else if (!string.IsNullOrWhiteSpace(empGroupCodeFilter))
                {
                    // From this branch on, both organisation buckets are blank, so appending them
                    // adds nothing.
                    whereFilters += empGroupCodeFilter +
                        empClassBenefitFilter +
                        empStatusFilter +
                        empNameFilter +
                        empCodeFilter +
                        empCategoryCodeFilter +
                        orgNameFilter +
                        orgCodeFilter;
                }
                else if (!string.IsNullOrWhiteSpace(empStatusFilter))
                {
                    whereFilters += empStatusFilter +
                        empClassBenefitFilter +
                        empNameFilter +
                        empCodeFilter +
                        empGroupCodeFilter +
                        empCategoryCodeFilter +
                        orgNameFilter +
                        orgCodeFilter;
                }
                else if (!string.IsNullOrWhiteSpace(empCodeFilter))
                {
                    whereFilters += empCodeFilter +
                         empClassBenefitFilter +
                         empStatusFilter +
                         empGroupCodeFilter +
                         empNameFilter +
                         empCategoryCodeFilter +
                         orgNameFilter +
                         orgCodeFilter;
                }
                else if (!string.IsNullOrWhiteSpace(empNameFilter))
                {
                    whereFilters += empNameFilter +
                         empClassBenefitFilter +
                         empStatusFilter +
                         empGroupCodeFilter +
                         empCodeFilter +
                         empCategoryCodeFilter +
                         orgNameFilter +
                         orgCodeFilter;
                }
                else if (!string.IsNullOrWhiteSpace(empClassBenefitFilter))
                {
                    whereFilters += empClassBenefitFilter +
                         empStatusFilter +
                         empGroupCodeFilter +
                         empNameFilter +
                         empCodeFilter +
                         empCategoryCodeFilter +
                         orgNameFilter +
                         orgCodeFilter;
                }
                else if (!string.IsNullOrWhiteSpace(empCategoryCodeFilter))
                {
                    whereFilters += empCategoryCodeFilter +
                         empClassBenefitFilter +
                         empStatusFilter +
                         empGroupCodeFilter +
                         empNameFilter +
                         empCodeFilter +
                         orgNameFilter +
                         orgCodeFilter;
                }
            }

            // The fragments are joined with no separators, so each carries its own spaces and
            // commas. Rows come from the table expression named by rpt_Employee_Item_Detail,
            // called with the listed @ parameters. The left join takes ORDERS from the
            // other-decision whose sign date equals the latest DECISION_DATE on or before @DayEnd
            // in group @ITEM_ORDERS_CHECK_GROUP, so employees with no such decision get a null
            // ORDERS. The WHERE clause uses the unmodified mFilterString, then AND, then
            // whereFilters minus its first three characters.
            string[] sqlStrings =
                    {
                        "SELECT ORD.ORDERS ORDERS,  hr.EMP_ID, hr.EMP_CODE, hr.EMP_NAME,hr.ORG_CHART_CODE,hr.ORG_CHART_NAME,hr.ORG_CODE, hr.ORG_NAME, hr.ORG_FULL_NAME, hr.CLASSIFY_CODE, hr.CLASSIFY_NAME, hr.GENDER, hr.GENDER_NAME, ",
                        "hr.BIRTH_PLACE, hr.BIRTH_PLACE_CODE, hr.BIRTH_PLACE_NAME,hr.RACE_CODE, hr.RACE_NAME,hr.BIRTH_DATE ,hr.DATE_OF_BIRTH_NAME, hr.ADDRESS ,hr.EMP_CATEGORY_CODE,hr.EMP_CATEGORY_NAME,hr.CLASS_BENEFIT_TYPE ,hr.CLASS_BENEFIT_TYPE_NAME,  ",
                        $"hr.PLACE_PERMANENT ,hr.EMP_STATUS ,hr.EMP_STATUS_NAME, '{empChild}' EMP_CHILD,'{empSelf}' EMP_SELF,hr.TITLE_CODE,hr.TITLE_NAME, hr.DATE_HIRED, ",
                        "hr.FROM_DATE, hr.FROM_DATE_GROUP_ITEM ORDERS_MONTH, hr.TO_DATE,hr.TO_DATE_GROUP_ITEM ORDERS_MONTH, '' ORDERS_MANUAL_YEAR, '' ORDERS_MANUAL_MONTH",
                        ",hr.GROUP_ITEM_CODE, hr.GROUP_ITEM_NAME, hr.DECISION_DATE, ",
                        "hr.DECISION_NO, hr.DECISION_NOTE,hr.FROM_DAY_EXPENSES,hr.REPORT_USED_FROM_DATE,hr.TO_DAY_EXPENSES,hr.REPORT_USED_TO_DATE ",
                       $" FROM {GARRERIA.HRMBusiness.HR.Hr_Employee_Configuration.rpt_Employee_Item_Detail(GARRERIAMain)} ",
                        $" (@FromDate, @ToDate, @RuntimeYear, @DayEnd,@DayEnd, @ProcessTime, @Address_Permanent,@EmployeeStatusDefault) hr",
                        $" Left Join (Select RPO.EMP_ID,RPO.FROM_DATE,RPG.{GlobalSystemConfig.HR_ITEM_ORDERS} ORDERS",
                        $" From {GARRERIA.HRMBusiness.HR.Hr_Employee_Configuration.tbl_RPT_EMPLOYEE_ITEM_ORDERS(GARRERIAMain)},",
                        $" {GARRERIA.HRMBusiness.HR.Hr_Employee_Configuration.tbl_EMPLOYEE_DECISION_OTHERS_DETAIL(GARRERIAMain)} ",
                        " WHERE RPO.DECISION_SIGN_DATE = (select max(Emp.DECISION_DATE) from ",
                        GARRERIA.HRMBusiness.HR.Hr_Employee_Configuration.tbl_EMPLOYEE_DECISION_OTHERS_DETAIL(GARRERIAMain),
                        "Emp WHERE  Emp.EMP_ID = RPO.EMP_ID AND Emp." + GlobalSystemConfig.HR_ITEM_ORDERS + " = @ITEM_ORDERS_CHECK_GROUP AND Emp.DECISION_DATE <= @DayEnd ) ",
                        " and RPO.FIELD_NAME = @GROUP_ITEM_FIELD_NAME AND RPO.FIELD_VALUE = RPG.GROUP_ITEM_CODE ",
                        " and RPO.DECISION_SIGN_DATE <= @DayEnd ) ORD ON (ORD.EMP_ID = HR.EMP_ID AND ORD.FROM_DATE = HR.FROM_DATE_1901_01_01)",
                        mFilterString.Length == 0 ? "" : " WHERE " + mFilterString + " AND",
                        whereFilters.Length > 0 ?  whereFilters.Substring(3, whereFilters.Length - 3)  : "",
                        " ORDER BY hr.ORG_CODE, hr.ORG_CHART_CODE,hr.EMP_CODE"
                    };

            // The parameter names come from GlobalSystemConfig and must match the @ names written
            // in the SQL text; labels and filter text are already embedded in the string itself.
            string mSql = string.Concat(sqlStrings);
            DbCommand myCommandSelect = GARRERIAMain.DbMain.GetSqlStringCommand(mSql);
            // DayStart feeds only the process-time parameter; every other date parameter here,
            // including the selected-year one, receives DayEnd.
            GARRERIAMain.DbMain.AddInParameter(myCommandSelect, GlobalSystemConfig.HR_PROCESS_TIME, DbType.DateTime, ReportPeriod.DayStart);
            GARRERIAMain.DbMain.AddInParameter(myCommandSelect, GlobalSystemConfig.HR_DAY_END, DbType.DateTime, ReportPeriod.DayEnd);
            GARRERIAMain.DbMain.AddInParameter(myCommandSelect, GlobalSystemConfig.HR_SELECTED_YEAR, DbType.DateTime, ReportPeriod.DayEnd);
            GARRERIAMain.DbMain.AddInParameter(myCommandSelect, GlobalSystemConfig.HR_FROMDATE1901, DbType.DateTime, ReportPeriod.DayEnd);
            GARRERIAMain.DbMain.AddInParameter(myCommandSelect, GlobalSystemConfig.HR_TODATE2099, DbType.DateTime, ReportPeriod.DayEnd);
            // The permanent-address setting and the default employee status are read from
            // Hr_Default_Values and passed as string parameters.
            GARRERIAMain.DbMain.AddInParameter(myCommandSelect, GlobalSystemConfig.HR_ADDRESS_PERMANENT, DbType.String, Hr_Default_Values.GetPermanent_Adresss(GARRERIAMain));
            GARRERIAMain.DbMain.AddInParameter(myCommandSelect, "STR_EMPLOYEE_STATUS", DbType.String, Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain));
            // DataSet was recreated at the start of GetData, so this empties the table held from a
            // previous run or passed to the constructor, not the one about to be filled.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(myCommandSelect, DataSet, tablename);
            // DataTable is repointed to the newly loaded table, which the SEX_NAME loop below
            // edits.
            DataTable = DataSet.Tables[tablename];
            // Making EMP_ID the primary key requires it to be unique across the loaded rows;
            // ADO.NET throws if two rows share an EMP_ID. The same column is the parent side of
            // the relation added below.
            DataSet.Tables[tablename].PrimaryKey = new DataColumn[] { DataSet.Tables[tablename].Columns["EMP_ID"] };
            string empIdIn = string.Empty;

            // Builds the IN list for the item query from the quoted, quote-escaped EMP_ID values.
            // Each value adds a leading comma, so IDs 7 and 9 give ,'7','9'.
            foreach (DataRow row in DataSet.Tables[tablename].Rows)
            {
                //Lấy EMP_ID
                if (row.RowState != DataRowState.Deleted)
                {
                    empIdIn += ",'" + row["EMP_ID"].ToString().Replace("'", "''") + "'";
                }
            }

            // Drops the leading comma: ,'7','9' becomes '7','9'.
            empIdIn = empIdIn.Substring(1, empIdIn.Length - 1);
            // Selects items in use: employee items with STATE_USE_HR = 1 and IS_FREE_USE_OTHER =
            // 1, matched to their type in the others-info table. Each item is also matched to the
            // other-decision detail that recorded it as EMP_ITEM_USE_STATUS = HR_USED_ITEM, and to
            // that decision's organisation name. Results are sorted by employee, newest decision
            // first.
            string[] sqlString =
            {
                        "SELECT a.EMP_ID,a.EMP_CODE,i.ITEM_INFOR_NAME,d.ORG_CODE,c.ORG_NAME,d.DECISION_DATE,d.DECISION_NO,i.HR_ITEM_STUDY_PROCESS"+
                       $" FROM {GARRERIA.HRMBusiness.HR.Hr_Employee_Configuration.tbl_EMPLOYEE_ITEM(GARRERIAMain)} a"+
                       $",{GARRERIA.HRMBusiness.HR.Hr_Employee_Configuration.tbl_HR_INFOR_OTHERS(GARRERIAMain)} b"+
                        ",HR_ORGANIZATION c"+
                       $",{GARRERIA.HRMBusiness.HR.Hr_Employee_Configuration.tbl_EMPLOYEE_DECISION_OTHERS_DETAIL(GARRERIAMain)} d  WHERE a.EMP_ID IN (",
                        empIdIn,
                        ") AND a.HR_ITEM_TYPE = b.INFOR_VALUE"+
                        " AND a.STATE_USE_HR = 1"+
                        " AND a.IS_FREE_USE_OTHER = 1"+
                        " AND c.ORG_CODE = d.ORG_CODE"+
                        " AND a.EMP_ID = d.EMP_ID"+
                        " AND d.FIELD_NAME = 'EMP_ITEM_USE_STATUS'"+
                        " AND d.FIELD_VALUE = 'HR_USED_ITEM'"+
                        " AND a.EMPLOYEE_ITEM_ID = d.FIELD_VALUE_ID"+
                        " ORDER BY a.EMP_ID,d.DECISION_DATE DESC"
                    };
            string mSql1 = string.Concat(sqlString);
            myCommandSelect = GARRERIAMain.DbMain.GetSqlStringCommand(mSql1);
            GARRERIAMain.DbMain.AddInParameter(myCommandSelect, GlobalSystemConfig.HR_DAY_END, DbType.DateTime, ReportPeriod.DayEnd);
            GARRERIAMain.DbMain.AddInParameter(myCommandSelect, GlobalSystemConfig.HR_PROCESS_TIME, DbType.DateTime, ReportPeriod.DayStart);
            if (DataSet.Tables["EMPLOYEE_ITEM_USED"] != null)
            {
                DataSet.Tables["EMPLOYEE_ITEM_USED"].Clear();
            }
            // The results go into their own table, EMPLOYEE_ITEM_USED, which the relation below
            // ties to the main table.
            GARRERIAMain.DbMain.LoadDataSet(myCommandSelect, DataSet, "EMPLOYEE_ITEM_USED");
            // The parent is the employee table's EMP_ID and the child is
            // EMPLOYEE_ITEM_USED.EMP_ID. Every child EMP_ID comes from the IN list built from
            // parent rows, so the unique and foreign-key constraints the relation creates hold,
            // and each employee row can reach its items.
            DataRelation nganhnghe = new DataRelation("KC08_CSTHDD_CSTHDD_EMP", DataSet.Tables[tablename].Columns["EMP_ID"], DataSet.Tables["EMPLOYEE_ITEM_USED"].Columns["EMP_ID"]);
            DataSet.Relations.Add(nganhnghe);
            // Replaces each SEX_NAME with localized text looked up under COMMON_SEX followed by
            // the stored value; a stored value v is looked up as COMMON_SEXv.
            foreach (DataRow row in DataTable.Rows)
            {
                string empId = row["EMP_ID"].ToString();
                row["SEX_NAME"] = GARRERIAMain.MsgManager.Localize("COMMON_SEX" + row["SEX_NAME"].ToString());
                // EndEdit closes the edit opened by the assignment; the row is left Modified, not
                // accepted.
                row.EndEdit();
            }
        }

        /// <summary>
        /// Lấy tham số lọc
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            // Turns each name from GetPrarameterList into its text, and any other name gives an
            // empty string. The company fields read system variables and trim surrounding
            // whitespace.
            switch (paraname)
            {
                case "CompanyName":
                    return GARRERIAMain.SystemVars.GetSystemVar("CompanyName").ToString().Trim();
                case "CompanyAddress":
                    return GARRERIAMain.SystemVars.GetSystemVar("aCOMPANY_ADDRESS").ToString().Trim();
                case "CompanyPhone":
                    return GARRERIAMain.SystemVars.GetSystemVar("aTEL").ToString().Trim();
                case "CompanyFax":
                    return GARRERIAMain.SystemVars.GetSystemVar("aFAX").ToString().Trim();
                case "CompanyEmail":
                    return GARRERIAMain.SystemVars.GetSystemVar("aEMAIL").ToString().Trim();
                case "PeriodName":
                    return GARRERIAMain.ResourceManager.GetLocalizedText("HR_THANG", "HR_THANG");
                // Builds today's date line from eleven parts: the HR_NGAY text, the day, the
                // COMMON_MONTH text, the month, the COMMON_YEAR text and the year, with the
                // COMMON_BLANK_NORMAL_2 text between each pair. Day and month come from int
                // ToString and are not zero-padded, so the fifth day prints 5, not 05.
                case "DonVi":
                    string[] donvi = new string[11];
                    donvi[0] = GARRERIAMain.MsgManager.Localize("HR_NGAY");
                    donvi[1] = GARRERIAMain.MsgManager.Localize("COMMON_BLANK_NORMAL_2");

                    donvi[2] = DateTime.Today.Day.ToString();
                    donvi[3] = GARRERIAMain.MsgManager.Localize("COMMON_BLANK_NORMAL_2");

                    donvi[4] = GARRERIAMain.MsgManager.Localize("COMMON_MONTH");
                    donvi[5] = GARRERIAMain.MsgManager.Localize("COMMON_BLANK_NORMAL_2");

                    donvi[6] = DateTime.Today.Month.ToString();
                    donvi[7] = GARRERIAMain.MsgManager.Localize("COMMON_BLANK_NORMAL_2");

                    donvi[8] = GARRERIAMain.MsgManager.Localize("COMMON_YEAR");
                    donvi[9] = GARRERIAMain.MsgManager.Localize("COMMON_BLANK_NORMAL_2");

                    donvi[10] = DateTime.Today.Year.ToString();
                    return string.Concat(donvi);
            }
            return "";
        }
        /// <summary>
        /// Danh sách tham số báo cáo
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            // Returns seven parameter names, in the order the report receives them; each one has a
            // matching case in GetParameter.
            ArrayList Prarameter = new ArrayList();
            int j = Prarameter.Add("CompanyName");
            int j1 = Prarameter.Add("CompanyAddress");
            int j2 = Prarameter.Add("CompanyPhone");
            int j3 = Prarameter.Add("CompanyFax");
            int j5 = Prarameter.Add("CompanyEmail");
            int j4 = Prarameter.Add("PeriodName");
            int j6 = Prarameter.Add("DonVi");
            return Prarameter;
        }

        /// <summary>
        /// Disposes the component container only on explicit disposal, then lets the base report
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Creates the three bands and adds them to Bands between BeginInit and EndInit, so the
        /// report applies the band settings together when initialization ends.
        /// </summary>
        private void InitializeComponent()
        {
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Height = 2;
            this.Detail.Name = "Detail";
            // 
            // PageHeader
            // 
            this.PageHeader.Height = 0;
            this.PageHeader.Name = "PageHeader";
            // 
            // PageFooter
            // 
            this.PageFooter.Height = 0;
            this.PageFooter.Name = "PageFooter";
            // 
            // Rpt_Employee_Item_OutPut
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { this.Detail, this.PageHeader, this.PageFooter });
            this.Version = "18.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion
    }
}
