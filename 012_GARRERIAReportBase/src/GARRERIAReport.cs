using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Drawing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Systems;

namespace GARRERIA.ReportBase
{
    /// <summary>
    /// The base of every report. A report is named by its REPORT_ID in SYS_REPORT and has its
    /// fields in SYS_REPORTFIELD. The input form sets its period, filters and selected values; a
    /// ReportManager then runs UpdateReport, ClearReport, CheckInput, CalculateReport (which the
    /// derived report writes: it fills DataSet.Tables[Template_Table_Tmp]) and Prepare, and the
    /// output form shows the rows with the layout and fonts held here.
    /// </summary>
    [Serializable]
    public partial class GARRERIAReport
    {
        [NonSerialized]
        private GARRERIAMain mGARRERIAMain;
        private Sys_ReportField mSys_ReportField;
        private Sys_Report_Config mSys_Report_Config;
        private readonly DataTable mSelectedValues;

        public GARRERIAReport(string reportid, GARRERIAMain garreriaMain)
        {
            mGARRERIAMain = garreriaMain;
            Report_ID = reportid;
            Template_Table_Tmp = reportid;
            DataSet = new DataSet();
            mSelectedValues = new DataTable("SELECTED_VALUES");
            mSelectedValues.Columns.Add("TABLE_NAME", typeof(string));
            mSelectedValues.Columns.Add("FIELD_NAME", typeof(string));
            mSelectedValues.Columns.Add("VALUE", typeof(string));
            mSelectedValues.Columns.Add("DESCRIPTION", typeof(string));
            LoadReportInfo();
        }

        public GARRERIAMain GARRERIAMain
        {
            get { return mGARRERIAMain; }
            set { mGARRERIAMain = value; }
        }

        public DataSet DataSet { get; set; }
        public ReportPeriod ReportPeriod { get; set; }

        /// <summary>
        /// The fields of the report, loaded on first use.
        /// </summary>
        public Sys_ReportField sys_reportfield
        {
            get
            {
                if (mSys_ReportField == null)
                    mSys_ReportField = new Sys_ReportField(GARRERIAMain, Report_ID);
                return mSys_ReportField;
            }
        }

        public Sys_Report_Config Sys_Report_Config
        {
            get
            {
                if (mSys_Report_Config == null)
                    mSys_Report_Config = new Sys_Report_Config(GARRERIAMain, new DataSet(), Report_ID);
                return mSys_Report_Config;
            }
        }

        public string Template_Table_Tmp { get; set; } = string.Empty;
        public string FilterString { get; set; } = string.Empty;
        public string Report_ID { get; set; } = string.Empty;
        public string ReportDebitCredit { get; set; } = string.Empty;
        public string Print_Style { get; set; } = string.Empty;
        public string ExcludedFilterStringTables { get; set; } = string.Empty;
        public string Print_Condition_Extra { get; set; } = string.Empty;
        public string FilterStringWithoutOrganization { get; set; } = string.Empty;
        public string Print_Condition { get; set; } = string.Empty;
        public string Fixed_FilterString { get; set; } = string.Empty;
        public string crossidfield { get; set; } = string.Empty;
        public string Report_Name { get; set; } = string.Empty;
        public string TableShowSubTitlesByName { get; set; } = string.Empty;
        public string crosstablename { get; set; } = string.Empty;
        public string Paper_Size { get; set; } = string.Empty;
        public string ReportNameByDmValue { get; set; } = string.Empty;
        public string ReportNameByDm { get; set; } = string.Empty;
        public string List_Email_Bcc { get; set; } = string.Empty;
        public string List_Email_Cc { get; set; } = string.Empty;
        public string List_Email_To { get; set; } = string.Empty;
        public string Page_Orient { get; set; } = string.Empty;
        public string Currency_Text { get; set; } = string.Empty;
        public string Print_Condition_PrOrg { get; set; } = string.Empty;
        public string Print_Date { get; set; } = string.Empty;
        public string Comment_Text { get; set; } = string.Empty;
        public string Template_ID { get; set; } = string.Empty;
        public string HeaderCompanyName_Font_Name { get; set; } = string.Empty;
        public string HeaderAddress_Font_Name { get; set; } = string.Empty;
        public decimal BeginningBalance { get; set; }
        public decimal BeginningBalanceExtra { get; set; }
        public decimal EndingBalance { get; set; }
        public decimal EndingBalanceExtra { get; set; }
        public decimal BeginningBalanceNte { get; set; }
        public decimal EndingBalanceNte { get; set; }
        public decimal LkeCo { get; set; }
        public decimal LkeNo { get; set; }
        public decimal LkeCoExtra { get; set; }
        public decimal LkeCoNte { get; set; }
        public decimal LkeNoExtra { get; set; }
        public decimal LkeNoNte { get; set; }
        public int Num_File_Report { get; set; }
        public int Detail_Height { get; set; }
        public int Header_Height { get; set; }
        public int LengthHeaderTextLeft { get; set; }
        public int LengthHeaderTextRight { get; set; }
        public int Page_Margin_Bottom { get; set; }
        public int Page_Margin_Left { get; set; }
        public int Page_Margin_Right { get; set; }
        public int Page_Margin_Top { get; set; }
        public int Part { get; set; }
        public int PosHeaderTextLeft { get; set; }
        public int PosHeaderTextRight { get; set; }
        public int Postion_Logo { get; set; }
        public int HourEnd { get; set; }
        public int HourStart { get; set; }
        public int MinuteEnd { get; set; }
        public int MinuteStart { get; set; }
        public int Order_Width { get; set; }
        public int NumDay_SendEmailTime { get; set; }
        public int CountRowDetail { get; set; }
        public int FirstColumnGroup { get; set; }
        public int FirstColumnHeader { get; set; }
        public int HeaderCompanyName_Font_Size { get; set; }
        public int HeaderAddress_Font_Size { get; set; }
        public bool Show_Lke_Nte { get; set; }
        public bool Excel { get; set; }
        public bool ShowReportPeriod { get; set; }
        public bool Show_Hour { get; set; }
        public bool Show_Order { get; set; }
        public bool Formula { get; set; }
        public bool Show_Balance { get; set; }
        public bool Show_Balance_Nte { get; set; }
        public bool Show_Balance_Extra { get; set; }
        public bool IsUnderLineCompanyName { get; set; }
        public bool Landscape { get; set; }
        public bool ShowLogo { get; set; }
        public bool ShowSubTitleByName { get; set; }
        public bool Show_Lke { get; set; }
        public bool Show_Lke_Extra { get; set; }
        public bool Show_TotalRecord { get; set; }
        public bool IsFooterTextInPageReport { get; set; }
        public bool PrintULSAccount { get; set; }
        public bool Repeat_Column { get; set; }
        public bool AlwaysHideSummary { get; set; }
        public bool ShowZero { get; set; }
        public bool ShowPageNumber { get; set; }
        public bool ShowPrintDate { get; set; }
        public bool ShowCompanyNameExcel { get; set; }
        public bool IsNotShowCompanyName { get; set; }
        public bool IsNotShowParentCompanyName { get; set; }
        public string Comment_Font_Name { get; set; } = "Tahoma";
        public int Comment_Font_Size { get; set; } = 8;
        public string Comment_Font_Color { get; set; } = "Black";
        public string Comment_Font_Style { get; set; } = "Regular";
        public string Detail_Font_Name { get; set; } = "Tahoma";
        public int Detail_Font_Size { get; set; } = 8;
        public string Detail_Font_Color { get; set; } = "Black";
        public string Detail_Font_Style { get; set; } = "Regular";
        public string Footer_Font_Name { get; set; } = "Tahoma";
        public int Footer_Font_Size { get; set; } = 8;
        public string Footer_Font_Color { get; set; } = "Black";
        public string Footer_Font_Style { get; set; } = "Regular";
        public string Group_Font_Name { get; set; } = "Tahoma";
        public int Group_Font_Size { get; set; } = 8;
        public string Group_Font_Color { get; set; } = "Black";
        public string Group_Font_Style { get; set; } = "Regular";
        public string HeaderReport_Font_Name { get; set; } = "Tahoma";
        public int HeaderReport_Font_Size { get; set; } = 8;
        public string HeaderReport_Font_Color { get; set; } = "Black";
        public string HeaderReport_Font_Style { get; set; } = "Regular";
        public string Header_Font_Name { get; set; } = "Tahoma";
        public int Header_Font_Size { get; set; } = 8;
        public string Header_Font_Color { get; set; } = "Black";
        public string Header_Font_Style { get; set; } = "Regular";
        public string Subtitle_Font_Name { get; set; } = "Tahoma";
        public int Subtitle_Font_Size { get; set; } = 8;
        public string Subtitle_Font_Color { get; set; } = "Black";
        public string Subtitle_Font_Style { get; set; } = "Regular";
        public string Title_Font_Name { get; set; } = "Tahoma";
        public int Title_Font_Size { get; set; } = 8;
        public string Title_Font_Color { get; set; } = "Black";
        public string Title_Font_Style { get; set; } = "Regular";
        public string HeaderCompanyName_Font_Color { get; set; } = "Black";
        public string HeaderAddress_Font_Color { get; set; } = "Black";
        public TextAlignment HeaderCompNameTextAlign { get; set; } = TextAlignment.MiddleLeft;
        public TextAlignment HeaderAddressTextAlign { get; set; } = TextAlignment.MiddleLeft;
        public FontStyle HeaderCompNameFontStyle { get; set; } = FontStyle.Bold;
        public FontStyle HeaderAddressFontStyle { get; set; } = FontStyle.Regular;

        public DataTable crosstable { get; set; }
        public DataTable crosstabledata { get; set; }
        public DataTable mDataTableFilter { get; set; }

        /// <summary>Filter text per list table (DM_...), built by the input form.</summary>
        public Hashtable FilterStringTables { get; set; } = new Hashtable();
        public Hashtable FilterStringAutoSP { get; set; } = new Hashtable();

        public string[] Filter_List { get; set; } = new string[0];
        public string[] Group_Field = NewList(5);
        public string[] Group_Table = NewList(5);
        public string[] Group_FormatNum = NewList(5);
        public string[] Group_IDVisible = NewList(5);
        public string[] Sort_Field = NewList(5);
        public string[] Sort_Direction = NewList(5);
        public string[] Sub_Title = NewList(5);
        public string[] SubtitleString = NewList(10);
        public string[] Footer_name = NewList(7);

        private static string[] NewList(int count)
        {
            string[] list = new string[count];
            for (int i = 0; i < count; i++)
                list[i] = string.Empty;
            return list;
        }

        /// <summary>
        /// Name and filter lists of the report from its SYS_REPORT row.
        /// </summary>
        private void LoadReportInfo()
        {
            if (GARRERIAMain == null)
                return;
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand("select * from SYS_REPORT where REPORT_ID = " + GARRERIAMain.BuildParameterName("REPORT_ID"));
            GARRERIAMain.DbMain.AddInParameter(cmd, "REPORT_ID", DbType.String, Report_ID);
            DataTable table = GARRERIAMain.DbMain.LoadDataTable(cmd, "SYS_REPORT");
            if (table.Rows.Count == 0)
                return;
            DataRow row = table.Rows[0];
            if (table.Columns.Contains("REPORT_NAME"))
                Report_Name = row["REPORT_NAME"].ToString();
            if (table.Columns.Contains("FILTER_LIST"))
                Filter_List = row["FILTER_LIST"].ToString().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        }

        public string GetFooter(int index)
        {
            return Footer_name[index];
        }

        public void SetFooter(int index, string text)
        {
            Footer_name[index] = text;
        }

        /// <summary>
        /// Records a value chosen for field (of list table tablename), as the input form or a
        /// drill-down does.
        /// </summary>
        public void SetSelectedValue(string tablename, string fieldname, string value, string description)
        {
            mSelectedValues.Rows.Add(tablename, fieldname, value, description);
        }

        /// <summary>
        /// The first value chosen for fieldname, or an empty string.
        /// </summary>
        public string GetSelectedValue(string fieldname)
        {
            DataRow[] rows = mSelectedValues.Select("FIELD_NAME = '" + fieldname.Replace("'", "''") + "'");
            return rows.Length == 0 ? string.Empty : rows[0]["VALUE"].ToString();
        }

        /// <summary>
        /// The values chosen for fieldname, separated by commas.
        /// </summary>
        public string GetSelectedValues(string fieldname)
        {
            DataRow[] rows = mSelectedValues.Select("FIELD_NAME = '" + fieldname.Replace("'", "''") + "'");
            string[] values = new string[rows.Length];
            for (int i = 0; i < rows.Length; i++)
                values[i] = rows[i]["VALUE"].ToString();
            return string.Join(",", values);
        }

        public int GetNumberOfSelectedItems(string fieldname)
        {
            return mSelectedValues.Select("FIELD_NAME = '" + fieldname.Replace("'", "''") + "'").Length;
        }

        /// <summary>
        /// ORGANIZATION_ID limited to the organizations chosen, or to the user's organization
        /// when none is.
        /// </summary>
        public string GetOrganizationFilter()
        {
            DataRow[] rows = mSelectedValues.Select("FIELD_NAME = 'ORGANIZATION_ID'");
            if (rows.Length == 0)
                return "ORGANIZATION_ID = '" + GARRERIAMain.UserInfo.OrganizationID.Replace("'", "''") + "'";
            string[] values = new string[rows.Length];
            for (int i = 0; i < rows.Length; i++)
                values[i] = "'" + rows[i]["VALUE"].ToString().Replace("'", "''") + "'";
            return "ORGANIZATION_ID IN (" + string.Join(",", values) + ")";
        }

        /// <summary>
        /// A parameter of the report's formulas: the value chosen for it.
        /// </summary>
        public virtual string GetPara(string para)
        {
            return GetSelectedValue(para);
        }

        /// <summary>
        /// Saves the changes made to the report's fields (layout, widths, visibility).
        /// </summary>
        public virtual void UpdateReport()
        {
            if (mSys_ReportField != null && mSys_ReportField.HasChanged())
                mSys_ReportField.UpdateData();
        }

        /// <summary>
        /// Drops the rows of the last run.
        /// </summary>
        public virtual void ClearReport()
        {
            if (DataSet.Tables.Contains(Template_Table_Tmp))
                DataSet.Tables.Remove(Template_Table_Tmp);
            BeginningBalance = BeginningBalanceExtra = BeginningBalanceNte = 0;
            EndingBalance = EndingBalanceExtra = EndingBalanceNte = 0;
            LkeNo = LkeCo = LkeNoExtra = LkeCoExtra = LkeNoNte = LkeCoNte = 0;
        }

        public virtual bool CheckInput()
        {
            return true;
        }

        /// <summary>
        /// Fills DataSet.Tables[Template_Table_Tmp]: each report writes its own.
        /// </summary>
        public virtual void CalculateReport()
        {
        }

        /// <summary>
        /// Work on the computed rows before they are shown.
        /// </summary>
        public virtual void Prepare()
        {
        }

        public virtual void DrillDown(DataRow row)
        {
        }

        /// <summary>
        /// Whether the output shows the report header (company, title, period).
        /// </summary>
        public virtual bool ShowHeader0()
        {
            return true;
        }

        /// <summary>
        /// Lets a report style the detail cell of a row; the base leaves it as it is.
        /// </summary>
        public virtual void SetFontRowDetail(ref XRTableCell cell, DataRowView row)
        {
        }

        /// <summary>
        /// The output form's Save: keeps the report's field settings.
        /// </summary>
        public virtual void SaveReportData()
        {
            UpdateReport();
        }
    }
}
