/*
 * Builds a printable summary of evaluation results by loading rows into a DataSet table and
 * handing it to the TransactionOutput base as the report source. The constructors fill the fields,
 * then call LoadData, SetDataSource and SetParameter in that order, so the data exists before it
 * is bound. LoadData runs one of two queries, then makes a second query per row to fold child
 * scores into that row. GetParameter supplies report fields by name from system variables,
 * localized text or cached organization and employee rows. GetPrarameterList lists the same names.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMUI.EVALUATION
{
  public class Rpt_Ask_Tran : TransactionOutput
  {
    private DataSet m_Data;
    private DbCommand m_SelectCommand;
    private bool m_distinct;
    private DataRow m_DataRowOrg, m_DataRowEmp;
    private IContainer components = null;

    #region Control Form Designer

    /// <summary>
    /// Parameterless form for designer support; it loads no data and binds nothing.
    /// </summary>
    public Rpt_Ask_Tran()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Employee_id keeps its empty initializer here, so LoadData takes the unfiltered branch and
    /// the field date defaults are not used.
    /// </summary>
    public Rpt_Ask_Tran(GARRERIAMain garreriaMain, String filename, int numberblank, bool distinct)
      : base(garreriaMain, null, null, "RTSummary", filename, numberblank)
    {
      m_distinct = distinct;
      m_Data = new DataSet();
      InitializeComponent();
      LoadData();
      SetDataSource();
      SetParameter();
    }
    private string Employee_id = string.Empty;
        /// <summary>
        /// The filter values must be assigned before LoadData runs, because both query branches
        /// read them. Field initializers such as the DateTime.Today defaults run before this body
        /// replaces them.
        /// </summary>
        public Rpt_Ask_Tran(GARRERIAMain garreriaMain, String filename, int numberblank, DateTime StartDate, DateTime EndDate, string Employee_id)
       : base(garreriaMain, null, null, "RTSummary", filename, numberblank)
    {
            this.Employee_id = Employee_id;
            m_StarDate = StartDate;
            m_EndDate = EndDate;
            m_Data = new DataSet();
            InitializeComponent();
            LoadData();
            SetDataSource();
            SetParameter();
        }
    public string mOrganizationFilter = "MA_DV";
    #endregion
    /// <summary>
    /// Fills m_Data.Tables[tablename] with the summary rows, then adds child scores from dsketqua
    /// into each row's Diem, KQDG and StageName columns in place.
    /// </summary>
    public void LoadData()
    {
            string sql = string.Empty;
            // A non-empty employee id selects the filtered query by employee and end-date range,
            // ordered by a.id. Otherwise the distinct query over all records is used, ordered by
            // end date.
            if (!string.IsNullOrEmpty(Employee_id.ToString()))
            {
                // Style 103 formats ngayketthuc as dd/mm/yyyy text. convert(char, …) pads the KQDG
                // and KQDGDT values with spaces, and NULL becomes ''.
                sql = "SELECT a.kyhieu, a.MANS as Employee_ID, b.MA_NCC as MANS,c.tenns,c.mans,a.ngayhieuluc, convert(varchar(10),CONVERT(date,a.ngayketthuc),103) as ngayketthuc, b.StageName,b.PreDiem,b.Diem,d.MATD,d.Tentd,KQDG = CASE WHEN e.GiaTriDG IS NULL THEN '' ELSE convert (char, e.GiaTriDG) END,KQDGDT = CASE WHEN e.MaDiem IS NULL THEN '' ELSE convert (char, e.MaDiem) END FROM " + tablename + " a join dsketqua b on a.manv=b.manv and a.kyhieu=b.kyhieu and a.mans=b.ma_ncc join dsnscc c on c.mans=b.ma_ncc join dstd d on b.matd=d.matd left join dskpi e on b.mans=e.manv and b.makpi=e.makpi and b.kyhieu=e.kyhieu where a.manv=@Employee_ID and a.ransdg in (0) and a.ngayketthuc BETWEEN @StartDate AND @EndDate ORDER BY a.id";
                m_SelectCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(m_SelectCommand, "@Employee_ID", DbType.String, Employee_id);
                GARRERIAMain.DbMain.AddInParameter(m_SelectCommand, "@StartDate", DbType.DateTime, m_StarDate);
                GARRERIAMain.DbMain.AddInParameter(m_SelectCommand, "@EndDate", DbType.DateTime, m_EndDate);
                GARRERIAMain.DbMain.LoadDataSet(m_SelectCommand, m_Data, tablename);
            }
            else
            {
                // ngayketthuc_date keeps a real date next to the text column, so ORDER BY sorts by
                // date rather than by dd/mm/yyyy text.
                sql = "Select distinct a.kyhieu, a.MANS as Employee_ID, b.MA_NCC as MANS,c.tenns,c.mans,a.ngayhieuluc, convert(varchar(10),CONVERT(date,a.ngayketthuc),103) as ngayketthuc, CONVERT(date,a.ngayketthuc) as ngayketthuc_date, b.StageName,b.PreDiem,b.Diem,d.MATD,d.Tentd,KQDG = CASE WHEN e.GiaTriDG IS NULL THEN '' ELSE convert (char, e.GiaTriDG) END,KQDGDT = CASE WHEN e.MaDiem IS NULL THEN '' ELSE convert (char, e.MaDiem) END from " + tablename + " a join dsketqua b on a.manv=b.manv and a.kyhieu=b.kyhieu and a.mans=b.ma_ncc join dsnscc c on c.mans=b.ma_ncc join dstd d on b.matd=d.matd left join dskpi e on b.mans=e.manv and b.makpi=e.makpi and b.kyhieu=e.kyhieu where a.ransdg in (0) ORDER BY ngayketthuc_date";
                m_SelectCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.LoadDataSet(m_SelectCommand, m_Data, tablename);
            }
            DataTable dt = new DataTable();
            // For each summary row, the rows are fetched from dsketqua that share its MANS and
            // kyhieu values.
            foreach (DataRow row in m_Data.Tables[tablename].Rows)
            {
                sql = "Select * from dsketqua where MANS=@mans and kyhieu=@kyhieu";
                m_SelectCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                // Guid.Parse throws a FormatException if the mans text is not a valid GUID.
                GARRERIAMain.DbMain.AddInParameter(m_SelectCommand, "@mans", DbType.Guid, Guid.Parse(row["mans"].ToString()));
                GARRERIAMain.DbMain.AddInParameter(m_SelectCommand, "@kyhieu", DbType.String, row["kyhieu"].ToString());
                // Clears the rows left in ChilRT from the previous summary row before loading this
                // row's child rows.
                if (m_Data.Tables.Contains("ChilRT"))
                    m_Data.Tables["ChilRT"].Clear();
                GARRERIAMain.DbMain.LoadDataSet(m_SelectCommand, m_Data, "ChilRT");
                // The local dt takes ChilRT's schema once it has rows to hold; each processed
                // child row is copied into it.
                if (dt.Rows.Count <= 0)
                {
                    dt = m_Data.Tables["ChilRT"].Clone();
                }
                foreach (DataRow row2 in m_Data.Tables["ChilRT"].Rows)
                {

                    // A child's StageName becomes the mean of preDiem and Diem when preDiem is
                    // positive, and otherwise Diem alone. Example: preDiem 6 and Diem 8 give 7;
                    // preDiem 0 and Diem 5 give 5.
                    if (Convert.ToDouble(row2["preDiem"].ToString()) > 0)
                    {
                        row2["StageName"] = (Convert.ToDouble(row2["preDiem"].ToString()) + Convert.ToDouble(row2["Diem"].ToString())) / 2;
                    }
                    else {
                        row2["StageName"] = Convert.ToDouble(row2["Diem"].ToString());
                    }
                    // An empty KQDG counts as 0, so the sums below don't fail on empty text.
                    if (string.IsNullOrEmpty(row2["KQDG"].ToString())) {
                        row2["KQDG"] = 0;
                    }else{
                        row2["KQDG"] = Convert.ToDouble(row2["KQDG"].ToString());
                    }
                    // The parent row accumulates over all its children: Diem adds each child's
                    // KQDG, KQDG adds each child's KQDGDT, and StageName adds each child's
                    // StageName. Example: parent Diem 8 with child KQDG 2 becomes 10.
                    row["Diem"] = Convert.ToDouble(row["Diem"].ToString()) + Convert.ToDouble(row2["KQDG"].ToString());
                    row["KQDG"] = (string.IsNullOrWhiteSpace(row["KQDG"].ToString()) ? 0 : Convert.ToDouble(row["KQDG"].ToString())) + Convert.ToDouble(row2["KQDGDT"].ToString());
                    row["StageName"] = Convert.ToDouble(row["StageName"].ToString()) + Convert.ToDouble(row2["StageName"].ToString());
                    dt.ImportRow(row2);
                }
            }
        }
    /// <summary>
    /// Binds the report to the same DataSet table that LoadData filled.
    /// </summary>
    public override void SetDataSource()
    {
      this.DataSource = m_Data;
      this.DataMember = tablename;
    }
    /// <summary>
    /// Returns the text for a named report parameter, and an empty string for any name not listed.
    /// </summary>
    protected override string GetParameter(string paraname)
    {
      switch (paraname)
      {
        case "Employee_ID":
          return (GARRERIAMain.SystemVars[paraname]).ToString().Trim();
        case "SortColumnName":
          return (GARRERIAMain.SystemVars[paraname]).ToString().Trim();
        case "RptTitle":
          return (GARRERIAMain.SystemVars[paraname]).ToString().Trim();
        case "Administrator":
          return (GARRERIAMain.SystemVars[paraname]).ToString().Trim();
        case "Administrator_Name":
          return (GARRERIAMain.SystemVars[paraname]).ToString().Trim();

        case "RptSubTitle":
          return GARRERIAMain.ResourceManager.GetLocalizedText("RptSubTitle", "RptSubTitle");

        // Joins the localized Day, Month and Year words with today's day, month and year numbers,
        // separated by spaces. The day and month are not zero-padded.
        case "CurrDate":
          string[] lst = new string[11];
          lst[0] = GARRERIAMain.MsgManager["Day"];
          lst[1] = " ";
          lst[2] = DateTime.Today.Day.ToString();
          lst[3] = " ";
          lst[4] = GARRERIAMain.MsgManager["Month"];
          lst[5] = " ";
          lst[6] = DateTime.Today.Month.ToString();
          lst[7] = " ";
          lst[8] = GARRERIAMain.MsgManager["Year"];
          lst[9] = " ";
          lst[10] = DateTime.Today.Year.ToString();
          return string.Concat(lst);

        // The director and address fields read the organization row's Original version, or return
        // empty when no row is cached. Address reads the current version instead.
        case "Director_Title":
          if (m_DataRowOrg != null)
          {
            return m_DataRowOrg["Director_Title", DataRowVersion.Original].ToString();
          }
          return string.Empty;

        case "Director_FName":
          if (m_DataRowOrg != null)
          {
            return m_DataRowOrg["Director_FName", DataRowVersion.Original].ToString();
          }
          return string.Empty;

        case "Director_Lname":
          if (m_DataRowOrg != null)
          {
            return m_DataRowOrg["Director_Lname", DataRowVersion.Original].ToString();
          }
          return string.Empty;

        case "ZipCode":
          if (m_DataRowOrg != null)
          {
            return m_DataRowOrg["ZipCode", DataRowVersion.Original].ToString();
          }
          return string.Empty;

        case "State":
          if (m_DataRowOrg != null)
          {
            return m_DataRowOrg["State", DataRowVersion.Original].ToString();
          }
          return string.Empty;

        case "City":
          if (m_DataRowOrg != null)
          {
            return m_DataRowOrg["City", DataRowVersion.Original].ToString();
          }
          return string.Empty;

        case "Tel":
          if (m_DataRowOrg != null)
          {
            return m_DataRowOrg["Tel", DataRowVersion.Original].ToString();
          }
          return string.Empty;

        case "Address":
          if (m_DataRowOrg != null)
          {
            return m_DataRowOrg["Address"].ToString();
          }
          return string.Empty;

        // Employee fields come from m_DataRowEmp and are empty when it is null.
        case "MA_NV":
          if (m_DataRowEmp != null)
          {
            return m_DataRowEmp["MA_NV"].ToString();
          }
          return string.Empty;

        case "HO_TEN":
          if (m_DataRowEmp != null)
          {
            return m_DataRowEmp["HO_TEN"].ToString();
          }
          return string.Empty;
      }
      return "";
    }
    /// <summary>
    /// The names match the cases handled in GetParameter one to one.
    /// </summary>
    public override ArrayList GetPrarameterList()
    {
      ArrayList pvalue = new ArrayList();
      pvalue.Add("Employee_ID");
      pvalue.Add("RptTitle");
      pvalue.Add("SortColumnName");
      pvalue.Add("Administrator");
      pvalue.Add("Administrator_Name");
      pvalue.Add("RptSubTitle");
      pvalue.Add("CurrDate");
      pvalue.Add("MA_NV");
      pvalue.Add("HO_TEN");
      pvalue.Add("Director_Title");
      pvalue.Add("Director_FName");
      pvalue.Add("Director_Lname");
      pvalue.Add("ZipCode");
      pvalue.Add("State");
      pvalue.Add("City");
      pvalue.Add("Tel");
      pvalue.Add("Address");
      return pvalue;
    }
     /// <summary>
     /// These default to today and filter the query only when an employee id is set.
     /// </summary>
     private DateTime m_StarDate = DateTime.Today;
        private DateTime m_EndDate = DateTime.Today;
        string kyhieu = string.Empty;
    #region Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
    }

    #endregion

    /// <summary>
    /// Disposes the designer container when disposing managed resources, then lets the base class
    /// release its own.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
          components.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}
