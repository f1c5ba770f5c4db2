/*
 * Builds a report that counts registrations from the V_HR_VM_REGISTER view per business trip date,
 * with one count column for each of the status constants WAIT, APPROVAL and CANCEL. It also
 * answers the report's named parameters with header and label values. The constructors that take a
 * company key or a distinct flag run LoadData, SetDataSource and SetParameter in that order, and
 * RunReport repeats the same sequence. LoadData fills two tables of the shared DataSet: the
 * aggregate table named by tablename, which becomes the report's data member, and a detail table
 * named after the view, whose first row GetParameter uses for the header keys.
 */
using System;
using GARRERIA.Base.Forms;
using System.Collections;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.HRMBusiness.HR;
using System.ComponentModel;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.VM
{
    public class Rpt_Hr_Vm_Register : TransactionOutput
    {
        public TransactionOutput rpt_subreport;
        /// <summary>
        /// Chooses the query in LoadData. True groups every company's rows by date alone. False
        /// groups by date and company and keeps only the company in _pr_key. Only the constructor
        /// taking a bool sets it.
        /// </summary>
        bool distinct = false;
        private IContainer components;
        DataSet dts = new DataSet();
        /// <summary>
        /// Company code bound to the COMPANY_CODE parameter in both the filtered aggregate query
        /// and the detail query. Only the constructor taking a key assigns it.
        /// </summary>
        string _pr_key = string.Empty;
        public Rpt_Hr_Vm_Register() : base()
        {
            InitializeComponent(); }

        /// <summary>
        /// Only passes the arguments to the base report. It neither creates the component container
        /// nor loads data, so components stays null and Dispose skips it.
        /// </summary>
        public Rpt_Hr_Vm_Register(GARRERIAMain garreriaMain, DataTable datatable,
                                    string tablename,
                                    string filename,
                                    int numberblank)
            :
        base(garreriaMain, null, datatable, tablename, filename, numberblank)
        { }
        public Rpt_Hr_Vm_Register(GARRERIAMain garreriaMain, DataTable datatable,
                                    string tablename,
                                    string filename,
                                    int numberblank,
                                    string _pr_key)
           :
       base(garreriaMain, null, datatable, tablename, filename, numberblank)
        {
            InitializeComponent();

            this._pr_key = _pr_key;
            // Loading must come first. SetDataSource binds the DataSet that LoadData creates or
            // refills, and GetParameter reads rows that LoadData places in it.
            LoadData();
            SetDataSource();
            SetParameter();
           
        }
        public Rpt_Hr_Vm_Register(GARRERIAMain garreriaMain, string tablename,
                                    string filename,
                                    int numberblank, bool distinct)
        : base(garreriaMain, null,null, tablename, filename, numberblank)
        {
            // Set before LoadData, because LoadData picks its query from this flag.
            this.distinct = distinct;

            InitializeComponent(); 
            LoadData();
            SetDataSource();
            SetParameter();
        }
        public override void RunReport()
        {
            // Repeats the constructor sequence so a rerun reloads rows before rebinding and
            // refreshing parameters.
            LoadData();
            SetDataSource();

            SetParameter();
        }

        public override void SetDataSource()
        {
            // Binds the whole DataSet but selects the aggregate table by tablename as the member.
            // The report's rows therefore come from the per-date counts, not from the detail table
            // loaded under the view name.
            DataSource = DataSet;

            
            DataMember = tablename;
        }

        public void LoadData()
        {
            if (DataSet == null)
            {
                DataSet = new DataSet();
            }
            // Rows are cleared rather than the tables dropped, so a rerun refills the same tables
            // instead of keeping rows from the previous load.
            if (DataSet.Tables.Contains(tablename))
            {
                DataSet.Tables[tablename].Clear();
            }
            if (DataSet.Tables.Contains("V_HR_VM_REGISTER"))
            {
                DataSet.Tables["V_HR_VM_REGISTER"].Clear();
            }
            string sSql = string.Empty;
            System.Data.Common.DbCommand dbCommand = null;
            if (distinct )
            {
                // Each SUM(CASE) counts rows of one status per date. For example, three rows on
                // one date with statuses WAIT, WAIT and CANCEL give counts 2, 0 and 1. The column
                // aliases come from localized resource text, with the given default text as
                // fallback, so the column names change with the resource values. MAX of the date
                // within a group is simply that group's date.
                string[] aStr = {
                    "SELECT MAX(V.BUSINESS_TRIP_DATE) AS BUSINESS_TRIP_DATE,"
                    , " SUM(CASE V.STATUS  WHEN '", Hr_Vm_Register_Status.WAIT,"' THEN 1 ELSE 0 END ) AS ", GARRERIAMain.ResourceManager.GetLocalizedText("Hr_Vm_Register_Status_" + Hr_Vm_Register_Status.WAIT, /*default*/"รออนุมัติ") , ","
                    , " SUM(CASE V.STATUS  WHEN '", Hr_Vm_Register_Status.APPROVAL ,"' THEN 1 ELSE 0 END ) AS ", GARRERIAMain.ResourceManager.GetLocalizedText("Hr_Vm_Register_Status_" + Hr_Vm_Register_Status.APPROVAL, /*default*/"อนุมัติ"), ","
                    , " SUM(CASE V.STATUS  WHEN '", Hr_Vm_Register_Status.CANCEL ,"' THEN 1 ELSE 0 END )AS ", GARRERIAMain.ResourceManager.GetLocalizedText("Hr_Vm_Register_Status_" + Hr_Vm_Register_Status.CANCEL, /*default*/"ไม่อนุมัติ")
                    ," FROM V_HR_VM_REGISTER V GROUP BY BUSINESS_TRIP_DATE"
                };

                sSql = string.Concat(aStr);
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, tablename);
                DataTable = DataSet.Tables[tablename];
            }
            else
            {
                // The inner query counts statuses per date and company. The outer WHERE then keeps
                // only the groups whose company matches the bound parameter, giving one row per
                // date for that company.
                string[] aStr =
                {
                    "SELECT * FROM (SELECT H.BUSINESS_TRIP_DATE,"
                     ," SUM(CASE H.STATUS  WHEN '", Hr_Vm_Register_Status.WAIT ,"' THEN 1 ELSE 0 END ) AS ", GARRERIAMain.ResourceManager.GetLocalizedText("Hr_Vm_Register_Status_" + Hr_Vm_Register_Status.WAIT, /*default*/"รออนุมัติ") ,","
                      ," SUM(CASE H.STATUS  WHEN  '", Hr_Vm_Register_Status.APPROVAL ,"' THEN 1 ELSE 0 END ) AS ", GARRERIAMain.ResourceManager.GetLocalizedText("Hr_Vm_Register_Status_" + Hr_Vm_Register_Status.APPROVAL, /*default*/"อนุมัติ") ,","
                     ," SUM(CASE H.STATUS  WHEN '", Hr_Vm_Register_Status.CANCEL ,"' THEN 1 ELSE 0 END )AS ", GARRERIAMain.ResourceManager.GetLocalizedText("Hr_Vm_Register_Status_" + Hr_Vm_Register_Status.CANCEL, /*default*/"ไม่อนุมัติ")
                    ,", H.COMPANY_CODE FROM V_HR_VM_REGISTER H GROUP BY H.BUSINESS_TRIP_DATE, H.COMPANY_CODE) WHERE COMPANY_CODE = "
                    , GARRERIAMain.BuildParameterName("COMPANY_CODE")
                };
                sSql = string.Concat(aStr);
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "COMPANY_CODE", DbType.String, _pr_key);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, tablename);
                DataTable = DataSet.Tables[tablename];
            }

            // Detail rows are fetched only when the aggregate query returned at least one row,
            // since their filter values come from the first row.
            if (DataTable.Rows.Count > 0)
            {
                // Start Master Status Wait
                if (DataTable.Columns.Contains("STATUS") && DataTable.Rows[0]["STATUS"].ToString() == Hr_Vm_Register_Status.WAIT)
                {
                    // Selects pending rows of the same company and date whose validity range
                    // overlaps the first row's range. A row matches if its range contains the
                    // start, contains the end, or lies inside both. For a range from day 10 to day
                    // 20, ranges from day 5 to 12, from day 18 to 25, and from day 12 to 15 each
                    // match one clause in turn.
                    string[] aStr2 = {
                          "SELECT * FROM V_HR_VM_REGISTER WHERE COMPANY_CODE = ", GARRERIAMain.BuildParameterName("COMPANY_CODE")
                        , " AND BUSINESS_TRIP_DATE = ", GARRERIAMain.BuildParameterName("BUSINESS_TRIP_DATE")
                        , " AND STATUS = ", GARRERIAMain.BuildParameterName("STATUS")
                        , " AND ((START_DATE_VALIDATE <= ", GARRERIAMain.BuildParameterName("START_DATE")
                        , " AND END_DATE_VALIDATE >= ", GARRERIAMain.BuildParameterName("START_DATE")
                        , ") OR (START_DATE_VALIDATE <= ", GARRERIAMain.BuildParameterName("END_DATE")
                        , " AND END_DATE_VALIDATE >= ", GARRERIAMain.BuildParameterName("END_DATE")
                        , ") OR (START_DATE_VALIDATE >= ", GARRERIAMain.BuildParameterName("START_DATE")
                        , " AND END_DATE_VALIDATE <= ", GARRERIAMain.BuildParameterName("END_DATE")
                        , "))"
                    };
                    sSql = string.Concat(aStr2);
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);

                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "COMPANY_CODE", DbType.String, _pr_key);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "BUSINESS_TRIP_DATE", DbType.DateTime, DataTable.Rows[0]["BUSINESS_TRIP_DATE"]);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "STATUS", DbType.String, Hr_Vm_Register_Status.WAIT);
                    // A DBNull in either validity column makes Convert.ToDateTime throw before the
                    // query runs.
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "START_DATE", DbType.DateTime, Convert.ToDateTime(DataTable.Rows[0]["START_DATE_VALIDATE"]));
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "END_DATE", DbType.DateTime, Convert.ToDateTime(DataTable.Rows[0]["END_DATE_VALIDATE"]));

                    // Loaded under the view's name, separate from the aggregate table.
                    // GetParameter takes its header row from this table.
                    GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "V_HR_VM_REGISTER");
                }
                // End Master Status Wait

            }

        }

        protected override string GetParameter(string paraname)
        {
            // Used as the first part of every header key built below.
            string sCompany = ((GARRERIAMain.SystemVars["Company_Code"])).ToString();
            DataRow headerRow = null;
            // Header values come from the first pending row. With no pending rows headerRow stays
            // null and every header case returns an empty string.
            DataTable detailTable = DataSet.Tables["V_HR_VM_REGISTER"];
            if (detailTable != null && detailTable.Rows.Count > 0)
            {
                headerRow = detailTable.Rows[0];
            }
            switch (paraname)
            {
                case "Company_TH":
                    {
                        // Company and bank values come straight from SystemVars, trimmed of
                        // surrounding spaces.
                        return ((GARRERIAMain.SystemVars["Company_TH"])).ToString().Trim();
                    }
                case "Company_EN":
                    {
                        return ((GARRERIAMain.SystemVars["Company_Name_EN"])).ToString().Trim();
                    }
                case "Bank_Name_ENG":
                    {
                        return ((GARRERIAMain.SystemVars["Bank_Name_EN"])).ToString().Trim();
                    }
                case "Bank_Name":
                    {
                        return ((GARRERIAMain.SystemVars["Bank_Name_TH"])).ToString().Trim();
                    }
                case "Account_No_Label":
                    {
                        return ((GARRERIAMain.SystemVars["Account_No"])).ToString().Trim();
                    }
                case "Parameter_Title":
                    {
                        // The key doubles as the fallback, so a missing resource returns the
                        // literal text Parameter_Title.
                        return GARRERIAMain.ResourceManager.GetLocalizedText("Parameter_Title", "Parameter_Title");
                    }
                case "Create_Date_Label":
                    {
                        // Joins the localized labels with today's day, month and year as plain
                        // numbers with no zero padding. For example, day 5 appears as 5, not 05.
                        string[] aStr = {
                        GARRERIAMain.MsgManager.Localize("Create_Date_Label"),
                        " ",
                        System.DateTime.Today.Day.ToString() ,
                        " ",
                        GARRERIAMain.MsgManager.Localize("Month_Label"),
                        " ",
                        System.DateTime.Today.Month.ToString() ,
                        " ",
                        GARRERIAMain.MsgManager.Localize("Year_Label"),
                        " ",
                        System.DateTime.Today.Year.ToString()

                    }; return string.Concat(aStr);
                }
                case "From_Date_Label":
                    {
                        // Needs at least one aggregate row, since it reads row 0 without a check.
                        // The date is turned into text and parsed back, then written as
                        // day/month/year without padding. For example, day 7 of month 3 yields
                        // 7/3/ followed by the four-digit year.
                        string[] aStr2 = {
                        System.DateTime.Parse(DataTable.Rows[0]["BUSINESS_TRIP_DATE"].ToString()).Day.ToString(), "/",
                        System.DateTime.Parse(DataTable.Rows[0]["BUSINESS_TRIP_DATE"].ToString()).Month.ToString(), "/",
                        System.DateTime.Parse(DataTable.Rows[0]["BUSINESS_TRIP_DATE"].ToString()).Year.ToString()
                    };

                    return string.Concat(aStr2);
                }
                case "Header_Text":
                    {

                        if (headerRow != null)
                        {
                            // Returns a key name, not looked-up text. With system company A1 and
                            // row company B2, the result is Hr_Vm_Register_A1_B2_Header.
                            string companyKey = sCompany + "_" + headerRow["COMPANY_CODE"].ToString();
                            return "Hr_Vm_Register_" + companyKey + "_Header";
                        }
                        return "";
                    }
                case "Header_Text_Attr":
                    {

                        if (headerRow != null)
                        {
                            // Same key as Header_Text with an _Header_Attr suffix. It is empty
                            // when no pending detail row exists.
                            string companyKey = sCompany + "_" + headerRow["COMPANY_CODE"].ToString();
                            return "Hr_Vm_Register_" + companyKey + "_Header_Attr";
                        }
                        return "";
                    }
                case "Header1_Text":
                    {
                        if (headerRow != null)
                        {
                            // Same key pattern with an _Header1 suffix, and empty without a detail
                            // row.
                            string companyKey = sCompany + "_" + headerRow["COMPANY_CODE"].ToString();
                            return "Hr_Vm_Register_" + companyKey + "_Header1";
                        }
                        return "";
                    }
                case "Header2_Text":
                    {
                        if (headerRow != null)
                        {
                            // Same key pattern with an _Header2 suffix, and empty without a detail
                            // row.
                            string companyKey = sCompany + "_" + headerRow["COMPANY_CODE"].ToString();
                            return "Hr_Vm_Register_" + companyKey + "_Header2";
                        }
                        return "";
                    }           
              
            }
            // Any name not handled above gets an empty string.
            return "";

        }

        public override ArrayList GetPrarameterList()
        {
            // Lists the twelve names in the same order as the cases in GetParameter, and each
            // listed name has a matching case there. Adding a parameter means adding it both here
            // and in that switch.
            ArrayList prarameterList = new ArrayList();
            int companyThIndex = prarameterList.Add("Company_TH");
            int companyEnIndex = prarameterList.Add("Company_EN");
            int bankNameEngIndex = prarameterList.Add("Bank_Name_ENG");
            int bankNameIndex = prarameterList.Add("Bank_Name");
            int accountNoLabelIndex = prarameterList.Add("Account_No_Label");
            int parameterTitleIndex = prarameterList.Add("Parameter_Title");
            int createDateLabelIndex = prarameterList.Add("Create_Date_Label");
            int fromDateLabelIndex = prarameterList.Add("From_Date_Label");
            int headerTextIndex = prarameterList.Add("Header_Text");
            int headerTextAttrIndex = prarameterList.Add("Header_Text_Attr");
            int header1TextIndex = prarameterList.Add("Header1_Text");
            int header2TextIndex = prarameterList.Add("Header2_Text");
            return prarameterList;
        }

        protected override void Dispose(bool disposing)
        {
            // Only a call from Dispose releases the component container. A finalizer call skips
            // it, and the null check covers the constructor that never creates the container.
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
        /// Creates the container that Dispose releases. It is called by every constructor except
        /// the one that only forwards arguments to the base.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
