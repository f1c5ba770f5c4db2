/*
 * Builds the data set behind a deduction slip report and supplies the report's parameter values.
 * One constructor takes a declaration id and the other a distinct flag. Each one creates the data
 * set, runs LoadData, binds the data set with SetDataSource, and then calls SetParameter, so the
 * data is in place before anything is bound. With a declaration, LoadData fills header and line
 * tables, carries a running count through the date-sorted lines, and then loads the master
 * declaration's tables to total earlier figures per employee. GetParameter maps each report
 * parameter name to a system variable, a formatted print date, or employee details.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.CDM;

namespace GARRERIA.HRMUI.CDM
{
  /// <summary>
  /// Report form whose data comes from SQL text, table names and column names read through
  /// ResourceManager.
  /// </summary>
  public class Rpt_Deduction_Slip : GARRERIA.Base.Forms.TransactionOutput
  {
    /// <summary>
    /// Declaration id passed to the first data constructor; a non-null value selects the
    /// declaration branch of LoadData.
    /// </summary>
    string declaration = null;
    DataSet ds;
    /// <summary>
    /// Checked only when declaration is null; when true, LoadData loads the header and lines for
    /// the first header's declaration.
    /// </summary>
    bool distinct = false;
    /// <summary>
    /// Shared resource lookup from GARRERIAMain; every query string, table name and column name in
    /// this class goes through it.
    /// </summary>
    private ResourceManager ResourceManager { get { return GARRERIAMain.ResourceManager; } }
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Only creates the component container; no data set is created and no data is loaded.
    /// </summary>
    public Rpt_Deduction_Slip()
    {
      InitializeComponent();
    }

    /// <summary>
    /// The data set must exist before LoadData fills it, and LoadData must finish before
    /// SetDataSource binds it.
    /// </summary>
    public Rpt_Deduction_Slip(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, string declaration)
      : base(garreriaMain, null, null, tablename, filename, numberblank)
    {
      this.declaration = declaration;
      ds = new DataSet();
      InitializeComponent();
      LoadData();
      SetDataSource();
      SetParameter();
    }
    /// <summary>
    /// Here declaration stays null, so LoadData takes the distinct branch when the flag is true.
    /// When the flag is false, neither branch runs and the data set stays empty.
    /// </summary>
    public Rpt_Deduction_Slip(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, bool distinct)
      : base(garreriaMain, null, null, tablename, filename, numberblank)
    {
      this.distinct = distinct;
      ds = new DataSet();
      InitializeComponent();
      LoadData();
      SetDataSource();
      SetParameter();
    }
    public void LoadData()
    {
      string sqlcommand = string.Empty;
      System.Data.Common.DbCommand dbCommand = null;
      if (declaration != null)
      {
        // The header query takes two GUID parameters: the declaration id and the current user's
        // id.
        sqlcommand = ResourceManager.GetString("cd_Deduction_Slip_Header_prc_002");
        dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlcommand);
        GARRERIAMain.DbMain.AddInParameter(dbCommand, this.ResourceManager.GetString("cd_deduction_allowance_slip.DeclarationConditionParam.Declaration.ID"), System.Data.DbType.Guid, declaration);
        GARRERIAMain.DbMain.AddInParameter(dbCommand, this.ResourceManager.GetString("cd_deduction_allowance_slip.DeclarationConditionParam.Employee.ID"), System.Data.DbType.Guid, GARRERIAMain.UserInfo.UserID);
        // The table does not exist on the first load; when it does, clearing it first means it
        // holds only the rows from this load.
        if (ds.Tables[tablename] != null)
        {
          ds.Tables[tablename].Clear();
        }
        GARRERIAMain.DbMain.LoadDataSet(dbCommand, ds, tablename);
        // The query is assembled from resource fragments with Job_Tran_Status.APPROVED inserted
        // twice; only the declaration id is passed as a parameter.
        sqlcommand = string.Concat(ResourceManager.GetString("cd_Deduction_Slip_Person_prc_004"), Job_Tran_Status.APPROVED, ResourceManager.GetString("cd_Deduction_Slip_Person_prc_004_2"), Job_Tran_Status.APPROVED, ResourceManager.GetString("cd_Deduction_Slip_Person_prc_004_3"));
        dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlcommand);
        GARRERIAMain.DbMain.AddInParameter(dbCommand, this.ResourceManager.GetString("cd_deduction_allowance_slip.DeclarationConditionParam.Declaration.ID"), System.Data.DbType.Guid, declaration);
        if (ds.Tables[this.ResourceManager.GetString("cd_deduction_allowance_slip_report_line.DataTable.Name")] != null)
        {
          ds.Tables[this.ResourceManager.GetString("cd_deduction_allowance_slip_report_line.DataTable.Name")].Clear();
        }
        GARRERIAMain.DbMain.LoadDataSet(dbCommand, ds, this.ResourceManager.GetString("cd_deduction_allowance_slip_report_line.DataTable.Name"));
        // Sorting by the date column makes the loop below walk the lines in date order, which the
        // running count depends on.
        ds.Tables[this.ResourceManager.GetString("cd_deduction_allowance_slip_report_line.DataTable.Name")].DefaultView.Sort = this.ResourceManager.GetString("cd_deduction_allowance_slip.DATE.Column.Name");
        // The running count needs a seed from the first header row, so the lines are left
        // unchanged when the header is empty.
        if (ds.Tables[tablename].Rows.Count > 0)
        {
          // Example: with a seed of 10, a TABLE, VIEW or PROCEDURE line records 10. A following
          // PARAMETER_PLUS line with figure 3 records 13. A line of any other type with figure 2
          // then records 11.
          int numEmployee = Convert.ToInt32(ds.Tables[tablename].Rows[0]["CD_TOTAL_NUMEXTANT"]);
          foreach (DataRowView drv in ds.Tables[this.ResourceManager.GetString("cd_deduction_allowance_slip_report_line.DataTable.Name")].DefaultView)
          {
            // These three object types record the current count without changing it.
            if (drv[this.ResourceManager.GetString("cd_deduction_slip_person.OBJECTTYPE.Column.Name")].ToString() == this.ResourceManager.GetString("cd_object_type.TABLE")
              || drv[this.ResourceManager.GetString("cd_deduction_slip_person.OBJECTTYPE.Column.Name")].ToString() == this.ResourceManager.GetString("cd_object_type.VIEW")
              || drv[this.ResourceManager.GetString("cd_deduction_slip_person.OBJECTTYPE.Column.Name")].ToString() == this.ResourceManager.GetString("cd_object_type.PROCEDURE"))
            {
              drv[this.ResourceManager.GetString("cd_deduction_slip_person.NUMEXTANT.Column.Name")] = numEmployee;
              drv.EndEdit();
            }
            else if (drv[this.ResourceManager.GetString("cd_deduction_slip_person.OBJECTTYPE.Column.Name")].ToString() == this.ResourceManager.GetString("cd_object_type.PARAMETER_PLUS"))
            {
              numEmployee = numEmployee + Convert.ToInt32(drv[this.ResourceManager.GetString("cd_deduction_slip_person.FIGURE.Column.Name")]);
              drv[this.ResourceManager.GetString("cd_deduction_slip_person.NUMEXTANT.Column.Name")] = numEmployee;
              drv.EndEdit();
            }
            else
            {
              // Every object type not matched above subtracts its figure. Convert.ToInt32 throws
              // when the figure cell holds DBNull.
              numEmployee = numEmployee - Convert.ToInt32(drv[this.ResourceManager.GetString("cd_deduction_slip_person.FIGURE.Column.Name")]);
              drv[this.ResourceManager.GetString("cd_deduction_slip_person.NUMEXTANT.Column.Name")] = numEmployee;
              drv.EndEdit();
            }
            // This is rewritten on every line, so after the loop the header holds the count from
            // the last line in date order. With no lines, it is not written at all.
            ds.Tables[tablename].Rows[0][this.ResourceManager.GetString("cd_deduction_slip_person.NUMEXTANT.Column.Name")] = numEmployee;
            ds.Tables[tablename].Rows[0].EndEdit();
          }
        }
        // Loads the declaration's lines; the first one supplies the master declaration id used
        // below.
        sqlcommand = ResourceManager.GetString("cd_Deduction_Slip_Line_prc_005");
        dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlcommand);
        GARRERIAMain.DbMain.AddInParameter(dbCommand, this.ResourceManager.GetString("cd_deduction_allowance_slip.DeclarationConditionParam.Declaration.ID"), System.Data.DbType.Guid, declaration);
        if (ds.Tables[this.ResourceManager.GetString("cd_deduction_slip_line.tableName")] != null)
        {
          ds.Tables[this.ResourceManager.GetString("cd_deduction_slip_line.tableName")].Clear();
        }
        GARRERIAMain.DbMain.LoadDataSet(dbCommand, ds, this.ResourceManager.GetString("cd_deduction_slip_line.tableName"));
        //get declaration master
        if (ds.Tables[this.ResourceManager.GetString("cd_deduction_slip_line.tableName")].Rows.Count > 0)
        {
          // Guid.Parse below throws if this text is not a valid GUID, for example when the cell is
          // null and ToString gives an empty string.
          string declarationMaster = ds.Tables[this.ResourceManager.GetString("cd_deduction_slip_line.tableName")].Rows[0]["CD_DECLARATION_ID_MASTER"].ToString();
          // The query interleaves resource fragments with localized texts. Each text is looked up
          // by an object-type key together with a column resource key.
          sqlcommand = string.Concat(new string[] {
            this.ResourceManager.GetString("view_Employee_Information_By_Internal_Used_pkg_001"),
            GARRERIAMain.ResourceManager.GetLocalizedText(this.ResourceManager.GetString("cd_object_type.TABLE"), this.ResourceManager.GetString("view_Employee_Information_By_Internal_Used_pkg_Column_01")),
            this.ResourceManager.GetString("view_Employee_Information_By_Internal_Used_pkg_002"),
            GARRERIAMain.ResourceManager.GetLocalizedText(this.ResourceManager.GetString("cd_object_type.VIEW"), this.ResourceManager.GetString("view_Employee_Information_By_Internal_Used_pkg_Column_02")),
            this.ResourceManager.GetString("view_Employee_Information_By_Internal_Used_pkg_003"),
            GARRERIAMain.ResourceManager.GetLocalizedText(this.ResourceManager.GetString("cd_object_type.PROCEDURE"), this.ResourceManager.GetString("view_Employee_Information_By_Internal_Used_pkg_Column_03")),
            this.ResourceManager.GetString("view_Employee_Information_By_Internal_Used_pkg_004"),
            GARRERIAMain.ResourceManager.GetLocalizedText(this.ResourceManager.GetString("cd_object_type.TYPE_5"), this.ResourceManager.GetString("view_Employee_Information_By_Internal_Used_pkg_Column_04")),
            this.ResourceManager.GetString("view_Employee_Information_By_Internal_Used_pkg_005"),
            GARRERIAMain.ResourceManager.GetLocalizedText(this.ResourceManager.GetString("cd_object_type.PARAMETER_PLUS"), this.ResourceManager.GetString("view_Employee_Information_By_Internal_Used_pkg_Column_05")),
            this.ResourceManager.GetString("view_Employee_Information_By_Internal_Used_pkg_006"),
            GARRERIAMain.ResourceManager.GetLocalizedText(this.ResourceManager.GetString("cd_object_type.TYPE_6"), this.ResourceManager.GetString("view_Employee_Information_By_Internal_Used_pkg_Column_06")),
            this.ResourceManager.GetString("view_Employee_Information_By_Internal_Used_pkg_007"),
            GARRERIAMain.ResourceManager.GetLocalizedText(this.ResourceManager.GetString("cd_object_type.TYPE_7"), this.ResourceManager.GetString("view_Employee_Information_By_Internal_Used_pkg_Column_07")),
            this.ResourceManager.GetString("view_Employee_Information_By_Internal_Used_pkg_008"),
            GARRERIAMain.ResourceManager.GetLocalizedText(this.ResourceManager.GetString("cd_object_type.TYPE_8"), this.ResourceManager.GetString("view_Employee_Information_By_Internal_Used_pkg_Column_08")),
            this.ResourceManager.GetString("view_Employee_Information_By_Internal_Used_pkg_009")
          });
          dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlcommand);
          // The master declaration id, not the declaration passed in, parameterizes both of the
          // following queries.
          GARRERIAMain.DbMain.AddInParameter(dbCommand, this.ResourceManager.GetString("cd_Deduction_Slip_Header_prc_ParamDeclarationID"), System.Data.DbType.Guid, Guid.Parse(declarationMaster));
          if (ds.Tables[this.ResourceManager.GetString("cd_Deduction_Slip_Header_prc_DataTableName")] != null)
          {
            ds.Tables[this.ResourceManager.GetString("cd_Deduction_Slip_Header_prc_DataTableName")].Clear();
          }
          GARRERIAMain.DbMain.LoadDataSet(dbCommand, ds, this.ResourceManager.GetString("cd_Deduction_Slip_Header_prc_DataTableName"));
          sqlcommand = this.ResourceManager.GetString("cd_Deduction_Slip_Line_prc_SqlCommand");
          dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlcommand);
          GARRERIAMain.DbMain.AddInParameter(dbCommand, this.ResourceManager.GetString("cd_Deduction_Slip_Line_prc_ParamDeclarationID"), System.Data.DbType.Guid, Guid.Parse(declarationMaster));
          if (ds.Tables[this.ResourceManager.GetString("cd_Deduction_Slip_Line_prc_DataTableName")] != null)
          {
            ds.Tables[this.ResourceManager.GetString("cd_Deduction_Slip_Line_prc_DataTableName")].Clear();
          }
          GARRERIAMain.DbMain.LoadDataSet(dbCommand, ds, this.ResourceManager.GetString("cd_Deduction_Slip_Line_prc_DataTableName"));
          DataTable lineTable = ds.Tables[this.ResourceManager.GetString("cd_Deduction_Slip_Line_prc_DataTableName")];
          // Setting this key fails if the loaded rows repeat an employee id value, or if that
          // column holds nulls.
          lineTable.PrimaryKey = new DataColumn[] { ds.Tables[this.ResourceManager.GetString("cd_Deduction_Slip_Line_prc_DataTableName")].Columns[this.ResourceManager.GetString("Cd_Declaration_Item_Plan.EMPLOYEEID.Column.Name")] };
          Cd_Declaration_Item_Plan cd_Declaration_Item_Plan = new Cd_Declaration_Item_Plan(GARRERIAMain, false, false);
          // Copy carries over the primary key set just above, which Rows.Find on the copy needs;
          // Find on a table without a key throws.
          DataTable dataInformationHRMReport = ds.Tables[this.ResourceManager.GetString("cd_Deduction_Slip_Line_prc_DataTableName")].Copy();
          // Header rows whose employee has no matching line are left untouched by both steps
          // below.
          foreach (DataRow rowHeader in ds.Tables[this.ResourceManager.GetString("cd_Deduction_Slip_Header_prc_DataTableName")].Rows)
          {
            // Looks up the line row by this header row's employee id; Find returns null when no
            // row has that key.
            DataRow findRowEmp = dataInformationHRMReport.Rows.Find(rowHeader[this.ResourceManager.GetString("Cd_Declaration_Item_Plan.EMPLOYEEID.Column.Name")]);
            if (findRowEmp != null)
            {
              // Process_NumExtant receives the header row together with its matching line row.
              cd_Declaration_Item_Plan.Process_NumExtant(rowHeader, findRowEmp);
              // TOTALAMOUNT is the sum of FIGURE over the header rows for the same employee with
              // object type TYPE_5 and a date strictly earlier than this row's date. Example:
              // TYPE_5 rows with figures 100 and 50 on two earlier dates give 150. The row's own
              // figure and rows on the same date are excluded, and with no such rows the sum is 0.
              rowHeader[this.ResourceManager.GetString("cd_Deduction_Slip_Line_prc.TOTALAMOUNT.Column.Name")] = ds.Tables[this.ResourceManager.GetString("cd_Deduction_Slip_Header_prc_DataTableName")]
                .AsEnumerable()
                .Where(row => Convert.ToDateTime(row[this.ResourceManager.GetString("cd_deduction_allowance_slip.DATE.Column.Name")]) < Convert.ToDateTime(rowHeader[this.ResourceManager.GetString("cd_deduction_allowance_slip.DATE.Column.Name")])
                  && row[this.ResourceManager.GetString("cd_deduction_slip_person.OBJECTTYPE.Column.Name")].ToString() == this.ResourceManager.GetString("cd_object_type.TYPE_5")
                  && row[this.ResourceManager.GetString("Cd_Declaration_Item_Plan.EMPLOYEEID.Column.Name")].ToString() == rowHeader[this.ResourceManager.GetString("Cd_Declaration_Item_Plan.EMPLOYEEID.Column.Name")].ToString())
                .Sum(row => Convert.ToDecimal(row[this.ResourceManager.GetString("cd_deduction_slip_person.FIGURE.Column.Name")]));
            }
          }
        }
      }
      else if (distinct)
      {
        // This query has no parameters; its result fills the report header table.
        sqlcommand = ResourceManager.GetString("rpt_deduction_slip_header_distinct");
        dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlcommand);
        GARRERIAMain.DbMain.LoadDataSet(dbCommand, ds, ResourceManager.GetString("cd_deduction_allowance_slip_report_header.DataTable.Name"));
        // Stays empty when the header query returns no rows, and is inserted into the next query
        // as it is.
        string id = string.Empty;
        if (ds.Tables[this.ResourceManager.GetString("cd_deduction_allowance_slip_report_header.DataTable.Name")].Rows.Count > 0)
        {
          id = ds.Tables[this.ResourceManager.GetString("cd_deduction_allowance_slip_report_header.DataTable.Name")].Rows[0][this.ResourceManager.GetString("cd_deduction_allowance_slip_header.CD_DECLARATION_ID.ColumnName")].ToString();
        }
        // The id is placed between two resource fragments with each single quote doubled, and the
        // result fills the report line table.
        sqlcommand = string.Concat(this.ResourceManager.GetString("Cd_Deduction_Slip_Header_prc_SqlCommand"), id.Replace("'", "''"), this.ResourceManager.GetString("cdsliphdrntdnnp3-4105.sqlcommand"));
        dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlcommand);
        GARRERIAMain.DbMain.LoadDataSet(dbCommand, ds, this.ResourceManager.GetString("cd_deduction_allowance_slip_report_line.DataTable.Name"));
      }
      // relation
      if (ds.Tables[this.ResourceManager.GetString("cd_deduction_allowance_slip_report_header.DataTable.Name")] != null
        && ds.Tables[this.ResourceManager.GetString("cd_deduction_allowance_slip_report_line.DataTable.Name")] != null)
      {
        // Links header rows to line rows through the CD_DECLARATION_ID column, which has the same
        // name in both tables. Adding the relation creates constraints by default, so it throws if
        // header ids repeat or a line id has no header. A second LoadData call on the same
        // instance would also throw, because the relation name already exists.
        DataRelation relCatProduct = new DataRelation(this.ResourceManager.GetString("cd_deduction_allowance_slip.DataRelationName_Header_Line"), ds.Tables[this.ResourceManager.GetString("cd_deduction_allowance_slip_report_header.DataTable.Name")].Columns[this.ResourceManager.GetString("cd_deduction_allowance_slip_header.CD_DECLARATION_ID.ColumnName")], ds.Tables[this.ResourceManager.GetString("cd_deduction_allowance_slip_report_line.DataTable.Name")].Columns[this.ResourceManager.GetString("cd_deduction_allowance_slip_header.CD_DECLARATION_ID.ColumnName")]);
        ds.Relations.Add(relCatProduct);
      }
    }

    /// <summary>
    /// Binds the whole data set so related tables stay reachable, and DataMember picks the base
    /// table name as the main table.
    /// </summary>
    public override void SetDataSource()
    {
      DataSource = ds;
      DataMember = tablename;
    }
    /// <summary>
    /// Resolves a parameter name to display text. A null name, or any name not matched below, gives
    /// an empty string.
    /// </summary>
    protected override string GetParameter(string paraname)
    {
      if (paraname == null)
      {
        return "";
      }
      // Parameters 01, 03 and 04 read the system variable stored under the parameter's own name.
      // Parameters 02, 05, 06 and 07 read a separate sysvar key.
      if (paraname == this.ResourceManager.GetString("rpt_deduction_slip.parameter.01"))
      {
        return GARRERIAMain.SystemVars.GetSystemVar(this.ResourceManager.GetString("rpt_deduction_slip.parameter.01")).ToString().Trim();
      }
      if (paraname == this.ResourceManager.GetString("rpt_deduction_slip.parameter.02"))
      {
        return GARRERIAMain.SystemVars.GetSystemVar(this.ResourceManager.GetString("rpt_deduction_slip.sysvar.02")).ToString().Trim();
      }
      if (paraname == this.ResourceManager.GetString("rpt_deduction_slip.parameter.03"))
      {
        return GARRERIAMain.SystemVars.GetSystemVar(this.ResourceManager.GetString("rpt_deduction_slip.parameter.03")).ToString().Trim();
      }
      if (paraname == this.ResourceManager.GetString("rpt_deduction_slip.parameter.04"))
      {
        return GARRERIAMain.SystemVars.GetSystemVar(this.ResourceManager.GetString("rpt_deduction_slip.parameter.04")).ToString().Trim();
      }
      if (paraname == this.ResourceManager.GetString("rpt_deduction_slip.parameter.05"))
      {
        return GARRERIAMain.SystemVars.GetSystemVar(this.ResourceManager.GetString("rpt_deduction_slip.sysvar.05")).ToString().Trim();
      }
      if (paraname == this.ResourceManager.GetString("rpt_deduction_slip.parameter.06"))
      {
        return GARRERIAMain.SystemVars.GetSystemVar(this.ResourceManager.GetString("rpt_deduction_slip.sysvar.06")).ToString().Trim();
      }
      if (paraname == this.ResourceManager.GetString("rpt_deduction_slip.parameter.07"))
      {
        return GARRERIAMain.SystemVars.GetSystemVar(this.ResourceManager.GetString("rpt_deduction_slip.sysvar.07")).ToString().Trim();
      }
      // Builds localized Day, Month and Year labels, each followed by today's value, with the
      // resource separator between every part. The numbers are not zero-padded, so the fifth day
      // of a month appears as 5.
      if (paraname == this.ResourceManager.GetString("rpt_deduction_slip.parameter.PrintDate"))
      {
        string separator = this.ResourceManager.GetString("rpt_deduction_slip.DateSeparator");
        return string.Concat(new string[] {
          GARRERIAMain.MsgManager.Localize(this.ResourceManager.GetString("rpt_deduction_slip.msg.Day")),
          separator,
          DateTime.Today.Day.ToString(),
          separator,
          GARRERIAMain.MsgManager.Localize(this.ResourceManager.GetString("rpt_deduction_slip.msg.Month")),
          separator,
          DateTime.Today.Month.ToString(),
          separator,
          GARRERIAMain.MsgManager.Localize(this.ResourceManager.GetString("rpt_deduction_slip.msg.Year")),
          separator,
          DateTime.Today.Year.ToString()
        });
      }
      // The employee id comes from a system variable, is trimmed, and is passed with GARRERIAMain
      // to the name lookup.
      if (paraname == this.ResourceManager.GetString("rpt_deduction_slip.parameter.EmployeeName"))
      {
        return Hr_Employee_Info_View.GetEmployee_Name(GARRERIAMain, GARRERIAMain.SystemVars.GetSystemVar(this.ResourceManager.GetString("rpt_deduction_slip.sysvar.EmployeeID")).ToString().Trim());
      }
      if (paraname == this.ResourceManager.GetString("rpt_deduction_slip.parameter.EmployeePosition"))
      {
        // Same employee id as above, with the position taken as of today's date.
        return Hr_Employee_Position.GetEmployee_PositionCurrent(GARRERIAMain, GARRERIAMain.SystemVars.GetSystemVar(this.ResourceManager.GetString("rpt_deduction_slip.sysvar.EmployeeID")).ToString().Trim(), DateTime.Today);
      }
      return "";

    }

    /// <summary>
    /// Lists the twelve parameter names the report asks for. Entries 08 and 10 have no branch in
    /// GetParameter, so they resolve to an empty string.
    /// </summary>
    public override ArrayList GetPrarameterList()
    {
      var arrayList = new ArrayList();
      arrayList.Add(this.ResourceManager.GetString("rpt_deduction_slip.parameter.01"));
      arrayList.Add(this.ResourceManager.GetString("rpt_deduction_slip.parameter.02"));
      arrayList.Add(this.ResourceManager.GetString("rpt_deduction_slip.parameter.03"));
      arrayList.Add(this.ResourceManager.GetString("rpt_deduction_slip.parameter.04"));
      arrayList.Add(this.ResourceManager.GetString("rpt_deduction_slip.parameter.05"));

      arrayList.Add(this.ResourceManager.GetString("rpt_deduction_slip.parameter.06"));
      arrayList.Add(this.ResourceManager.GetString("rpt_deduction_slip.parameter.07"));
      arrayList.Add(this.ResourceManager.GetString("rpt_deduction_slip.parameter.08"));
      arrayList.Add(this.ResourceManager.GetString("rpt_deduction_slip.parameter.PrintDate"));
      arrayList.Add(this.ResourceManager.GetString("rpt_deduction_slip.parameter.10"));

      arrayList.Add(this.ResourceManager.GetString("rpt_deduction_slip.parameter.EmployeeName"));
      arrayList.Add(this.ResourceManager.GetString("rpt_deduction_slip.parameter.EmployeePosition"));
      return arrayList;
    }

    /// <summary>
    /// Releases the component container when disposing from code, then lets the base form release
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
    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
    }
    #endregion
  }
}
