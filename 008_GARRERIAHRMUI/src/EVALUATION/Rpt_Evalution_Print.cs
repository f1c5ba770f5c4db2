/*
 * A Windows Forms report form that loads evaluation rows into a DataSet and supplies named
 * parameter values for display. Each constructor stores its filter values, creates the DataSet,
 * runs LoadData, binds the DataSet with SetDataSource and then calls the inherited SetParameter.
 * LoadData fills the table and keeps two rows in the fields rw and trinhDo. GetParameter reads
 * those two rows, system variables and today's date. GetPrarameterList gives the same seventeen
 * names that GetParameter checks, in the same order.
 */
using System;
using System.Data;
using System.Text;
using System.Collections;
using System.Data.Common;
using System.Windows.Forms;
using Resources;

namespace GARRERIA.HRMUI.EVALUATION
{
  public class Rpt_Evalution_Print : GARRERIA.Base.Forms.TransactionOutput
  {
    /// <summary>
    /// Holds the loaded table under the name tablename. It is created in each constructor before
    /// LoadData fills it.
    /// </summary>
    private System.Data.DataSet ds;
    private System.Data.Common.DbCommand cmd;
    /// <summary>
    /// When true and no DataTable is passed to LoadData, a fixed SQL string replaces the employee
    /// query.
    /// </summary>
    private bool _distinct = false;
    /// <summary>
    /// The last row whose KEY column matches one of the three checked keys. LoadData deletes it, so
    /// it is read afterwards only through its Original version.
    /// </summary>
    private System.Data.DataRow rw;
    /// <summary>
    /// Set at most once, to the fourth row of the table, and only when the table has more than
    /// three rows. Later LoadData calls keep the first value.
    /// </summary>
    private System.Data.DataRow trinhDo;
    private System.ComponentModel.IContainer components;

    public Rpt_Evalution_Print()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
     
    }

    string employee_id = string.Empty;
    public string mOrganizationFilter = StringTable.Get(8117);
    DateTime _startDate = DateTime.Today;
    DateTime _endDate = DateTime.Today;
    string _group_id = string.Empty;
    /// <summary>
    /// Stores the employee, the date range and the group filter before LoadData runs, because the
    /// query and its parameters are built from these fields.
    /// </summary>
    public Rpt_Evalution_Print(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, string employee_id, DateTime Start_Date, DateTime End_Date, string group_id)
      : base(garreriaMain, null, null, tablename, filename, numberblank)
    {
      _startDate = Start_Date;
      _endDate = End_Date;
      this.employee_id = employee_id;
      _group_id = group_id;

      ds = new DataSet();
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
      LoadData(null);
      SetDataSource();
      SetParameter();
    }

    /// <summary>
    /// Leaves employee_id empty, so LoadData skips the employee query and uses only the query
    /// chosen by distinct.
    /// </summary>
    public Rpt_Evalution_Print(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, bool distinct)
      : base(garreriaMain, null, null, tablename, filename, numberblank)
    {
      _distinct = distinct;
      ds = new DataSet();
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
      LoadData(null);
      SetDataSource();
      SetParameter();
    }


    /// <summary>
    /// The data argument is only tested for null and is never loaded. Every call in this class
    /// passes null.
    /// </summary>
    public void LoadData(DataTable data)
    {
      string sql = string.Empty;

      if (data == null)
      {
        if (employee_id != string.Empty)
        {
          // The ten parts alternate fixed SQL text with parameter names from BuildParameterName.
          // The same parameter name appears in parts 1, 3 and 9.
          string[] parts = new string[10];
          parts[0] = StringTable.Get(1379384);
          parts[1] = GARRERIAMain.BuildParameterName(StringTable.Get(1231));
          parts[2] = StringTable.Get(1382530);
          parts[3] = GARRERIAMain.BuildParameterName(StringTable.Get(1231));
          parts[4] = StringTable.Get(1383678);
          parts[5] = GARRERIAMain.BuildParameterName(StringTable.Get(4996));
          parts[6] = StringTable.Get(1384108);
          parts[7] = GARRERIAMain.BuildParameterName(StringTable.Get(1210));
          parts[8] = StringTable.Get(1384153);
          parts[9] = GARRERIAMain.BuildParameterName(StringTable.Get(1231));
          sql = string.Concat(parts);
          if (_group_id != String.Empty)
          {
            // Doubles each single quote in the group id before it is concatenated into the SQL
            // text, so the value stays inside a quoted literal.
            sql = sql + StringTable.Get(1384194) + (_group_id ?? string.Empty).Replace("'", "''") + StringTable.Get(123194);
          }
          sql = sql + StringTable.Get(1384295);
        }
      }
      // This check runs after the employee branch, so a true _distinct discards any employee SQL
      // already built.
      if (data == null && _distinct)
      {
        sql = StringTable.Get(1384360);
      }
      cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
      // All three parameters are added whatever SQL was chosen. For the distinct query the
      // employee id is an empty string.
      GARRERIAMain.DbMain.AddInParameter(cmd, StringTable.Get(4996), DbType.String, employee_id);
      GARRERIAMain.DbMain.AddInParameter(cmd, StringTable.Get(1210), DbType.Date, _startDate);
      GARRERIAMain.DbMain.AddInParameter(cmd, StringTable.Get(1231), DbType.Date, _endDate);

      GARRERIAMain.DbMain.LoadDataSet(cmd, ds, tablename);
      // The loop does not stop at a match, so when several rows match, rw ends as the last one. rw
      // is not cleared first, so a later call with no match keeps the earlier row.
      foreach (System.Data.DataRow lrRow in ds.Tables[tablename].Rows)
      {
        if (lrRow["KEY"].ToString() == "CURRENT_LEVEL"
            || lrRow["KEY"].ToString() == "CURRENT_PROFICIENCIES"
            || lrRow["KEY"].ToString() == "CURRENT_SKILLS")
        {
          rw = lrRow;
        }
      }
      if (rw != null)
      {
        // Delete is called after the loop has finished, because deleting inside the foreach could
        // change the row collection while it is being enumerated.
        rw.Delete();
      }

      if (trinhDo == null)
      {
        // Index 3 is the fourth row. With exactly three rows, trinhDo stays null and its
        // parameters return empty strings.
        if (ds.Tables[tablename].Rows.Count > 3)
        {
          trinhDo = ds.Tables[tablename].Rows[3];
        }
      }
    }

    /// <summary>
    /// Binds the whole DataSet and selects the table that LoadData filled through tablename.
    /// </summary>
    public override void SetDataSource()
    {
      DataSource = ds;
      DataMember = tablename;
    }

    /// <summary>
    /// Compares the requested name against each StringTable key in turn and returns the first
    /// match. Names that match nothing give an empty string.
    /// </summary>
    protected override string GetParameter(string paraname)
    {
      if (paraname == StringTable.Get(19123)) return GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19123)).ToString().Trim();
      if (paraname == StringTable.Get(19148)) return GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19399)).ToString().Trim();
      if (paraname == StringTable.Get(19179)) return GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19414)).ToString().Trim();
      if (paraname == StringTable.Get(19206)) return GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19439)).ToString().Trim();
      if (paraname == StringTable.Get(19275)) return GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19446)).ToString().Trim();
      if (paraname == StringTable.Get(19229)) return GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(19477), StringTable.Get(19477));
      if (paraname == StringTable.Get(19252))
      {
        // Builds a date line from alternating labels and separators. For example, day 7 and month
        // 3 give the day label, separator, "7", separator, the month label, separator, "3", and so
        // on, with no zero padding.
        string[] ds = new string[11];
        ds[0] = GARRERIAMain.MsgManager.Localize("TEXT_DAY");
        ds[1] = StringTable.Get(4915);
        ds[2] = System.DateTime.Today.Day.ToString();
        ds[3] = StringTable.Get(4915);
        ds[4] = GARRERIAMain.MsgManager.Localize("TEXT_MONTH");
        ds[5] = StringTable.Get(4915);
        ds[6] = System.DateTime.Today.Month.ToString();
        ds[7] = StringTable.Get(4915);
        ds[8] = GARRERIAMain.MsgManager.Localize("TEXT_YEAR");
        ds[9] = StringTable.Get(4915);
        ds[10] = System.DateTime.Today.Year.ToString();
        return string.Concat(ds);
      }
      if (paraname == StringTable.Get(4996)) return trinhDo != null ? trinhDo[StringTable.Get(4996)].ToString() : string.Empty;
      if (paraname == StringTable.Get(1110)) return trinhDo != null ? trinhDo[StringTable.Get(1110)].ToString() : string.Empty;
      // The Original version is required here because a row in the Deleted state throws when its
      // Current values are read.
      if (paraname == StringTable.Get(1258240)) return rw != null ? rw[StringTable.Get(1258240), DataRowVersion.Original].ToString() : string.Empty;
      if (paraname == StringTable.Get(684745)) return rw != null ? rw[StringTable.Get(684745), DataRowVersion.Original].ToString() : string.Empty;
      if (paraname == StringTable.Get(1149725)) return rw != null ? rw[StringTable.Get(1149725), DataRowVersion.Original].ToString() : string.Empty;
      if (paraname == StringTable.Get(1149754)) return rw != null ? rw[StringTable.Get(1149754), DataRowVersion.Original].ToString() : string.Empty;
      if (paraname == StringTable.Get(1265471)) return rw != null ? rw[StringTable.Get(1265471), DataRowVersion.Original].ToString() : string.Empty;
      if (paraname == StringTable.Get(1265500)) return rw != null ? rw[StringTable.Get(1265500), DataRowVersion.Original].ToString() : string.Empty;
      if (paraname == StringTable.Get(1265529)) return rw != null ? rw[StringTable.Get(1265529), DataRowVersion.Original].ToString() : string.Empty;
      if (paraname == StringTable.Get(1265546)) return rw != null ? rw[StringTable.Get(1265546), DataRowVersion.Original].ToString() : string.Empty;
      return "";
    }

    /// <summary>
    /// Cac tham so cua bao cao.
    /// Bao cao se hien thi dien giai gia tri cac tham so nay de nguoi su dung
    /// de theo doi va xem lai.
    /// </summary>
    /// <returns></returns>
    public override ArrayList GetPrarameterList()
    {
      // The indices returned by Add are not used. Only the order of names in the list matters.
      ArrayList pra = new ArrayList();
      int i = pra.Add(StringTable.Get(19123));
      int i2 = pra.Add(StringTable.Get(19148));
      int i3 = pra.Add(StringTable.Get(19179));
      int i4 = pra.Add(StringTable.Get(19206));
      int i5 = pra.Add(StringTable.Get(19275));
      int i6 = pra.Add(StringTable.Get(19229));
      int i7 = pra.Add(StringTable.Get(19252));
      int i8 = pra.Add(StringTable.Get(4996));
      int i9 = pra.Add(StringTable.Get(1110));
      int i10 = pra.Add(StringTable.Get(1258240));
      int i11 = pra.Add(StringTable.Get(684745));
      int i12 = pra.Add(StringTable.Get(1149725));
      int i13 = pra.Add(StringTable.Get(1149754));
      int i14 = pra.Add(StringTable.Get(1265471));
      int i15 = pra.Add(StringTable.Get(1265500));
      int i16 = pra.Add(StringTable.Get(1265529));
      int i17 = pra.Add(StringTable.Get(1265546));
      return pra;
    }

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
    }
    #endregion

  

    /// <summary>
    /// Disposes the designer container only on an explicit dispose, then lets the base form release
    /// its own resources.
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
  }
}
