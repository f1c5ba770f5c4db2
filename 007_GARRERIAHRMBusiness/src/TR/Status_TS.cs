/*
 * Builds lookup data for a fixed set of workflow status codes whose string values all come from
 * GARRERIAConfig. The two Get...Status tables hold each code in both columns. DM_STATUS and
 * GetDictionary pair each code with a display name from GetStatusJobName, which picks default text
 * per code and asks garreriaMain.ResourceManager for localized text. Each call builds a new table
 * or dictionary from the current field values, so the subset chosen differs per method.
 */
using System.Data;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.TR
{
  public static partial class Status_TS
  {
    /// <summary>
    /// These fields are public and not readonly, so reassigning one changes every table, dictionary
    /// and comparison built afterwards. They are read from GARRERIAConfig once, when the type
    /// initializes.
    /// </summary>
    public static string Submit = GARRERIAConfig[228560];
    public static string Draft = GARRERIAConfig[228579];
    public static string Check = GARRERIAConfig[228590];
    public static string Checked = GARRERIAConfig[45555];
    public static string Approve = GARRERIAConfig[228601];
    public static string Reject = GARRERIAConfig[228618];
    public static string Delete = GARRERIAConfig[228635];
    public static string Cancel = GARRERIAConfig[228650];
    public static string RejectBC = GARRERIAConfig[228663];
    /// <summary>
    /// Both columns hold the same code in each row, six rows in this order: Approve, Reject,
    /// Submit, Draft, Checked, Delete; Check, Cancel and RejectBC are left out.
    /// </summary>
    public static DataTable GetCheckStatus()
    {
      DataTable statusTableTemp = new DataTable(GARRERIAConfig[179227]);
      DataColumn valueColumn = new DataColumn(GARRERIAConfig[228196], Types.String);
      statusTableTemp.Columns.Add(valueColumn);

      valueColumn = new DataColumn(GARRERIAConfig[228221], Types.String);
      statusTableTemp.Columns.Add(valueColumn);

      DataRow newRow = statusTableTemp.NewRow();
      newRow[GARRERIAConfig[228196]] = Approve;
      newRow[GARRERIAConfig[228221]] = Approve;
      statusTableTemp.Rows.Add(newRow);

      newRow = statusTableTemp.NewRow();
      newRow[GARRERIAConfig[228196]] = Reject;
      newRow[GARRERIAConfig[228221]] = Reject;
      statusTableTemp.Rows.Add(newRow);

      newRow = statusTableTemp.NewRow();
      newRow[GARRERIAConfig[228196]] = Submit;
      newRow[GARRERIAConfig[228221]] = Submit;
      statusTableTemp.Rows.Add(newRow);

      newRow = statusTableTemp.NewRow();
      newRow[GARRERIAConfig[228196]] = Draft;
      newRow[GARRERIAConfig[228221]] = Draft;
      statusTableTemp.Rows.Add(newRow);

      newRow = statusTableTemp.NewRow();
      newRow[GARRERIAConfig[228196]] = Checked;
      newRow[GARRERIAConfig[228221]] = Checked;
      statusTableTemp.Rows.Add(newRow);

      newRow = statusTableTemp.NewRow();
      newRow[GARRERIAConfig[228196]] = Delete;
      newRow[GARRERIAConfig[228221]] = Delete;
      statusTableTemp.Rows.Add(newRow);

      // AcceptChanges marks the rows Unchanged, so a later GetChanges on this table returns only
      // edits made by callers; the key is set after the rows exist, so two equal status strings
      // make this assignment throw.
      statusTableTemp.AcceptChanges();
      statusTableTemp.PrimaryKey = new DataColumn[]
      {
        statusTableTemp.Columns[GARRERIAConfig[228196]],
      };
      return statusTableTemp;
    }
    /// <summary>
    /// Same two-column shape as GetCheckStatus under another table name, but with only the Approve
    /// and Draft rows.
    /// </summary>
    public static DataTable GetCheckStatusAsset()
    {
      DataTable statusTableTemp = new DataTable(GARRERIAConfig[228250]);
      DataColumn valueColumn = new DataColumn(GARRERIAConfig[228196], Types.String);
      statusTableTemp.Columns.Add(valueColumn);

      valueColumn = new DataColumn(GARRERIAConfig[228221], Types.String);
      statusTableTemp.Columns.Add(valueColumn);

      DataRow newRow = statusTableTemp.NewRow();
      newRow[GARRERIAConfig[228196]] = Approve;
      newRow[GARRERIAConfig[228221]] = Approve;
      statusTableTemp.Rows.Add(newRow);
      newRow = statusTableTemp.NewRow();
      newRow[GARRERIAConfig[228196]] = Draft;
      newRow[GARRERIAConfig[228221]] = Draft;
      statusTableTemp.Rows.Add(newRow);
      statusTableTemp.AcceptChanges();
      statusTableTemp.PrimaryKey = new DataColumn[]
      {
        statusTableTemp.Columns[GARRERIAConfig[228196]],
      };
      return statusTableTemp;
    }
    /// <summary>
    /// Seven codes (Check, Checked, Reject, Submit, Approve, RejectBC, Cancel), each paired with
    /// its GetStatusJobName text; Draft and Delete are not listed.
    /// </summary>
    public static DataTable DM_STATUS(GARRERIAMain garreriaMain)
    {
      DataTable statusTable_temp = new DataTable(GARRERIAConfig[228291]);
      DataColumn valueColumn = statusTable_temp.Columns.Add(GARRERIAConfig[4654], typeof(System.String));
      DataColumn displayColumn = statusTable_temp.Columns.Add(GARRERIAConfig[4659], typeof(System.String));
      // The key is set before any row is added, so a status string equal to an earlier one makes
      // its Rows.Add throw ConstraintException.
      statusTable_temp.PrimaryKey = new DataColumn[] { statusTable_temp.Columns[GARRERIAConfig[4654]] };
      DataRow newRow = statusTable_temp.Rows.Add(new object[] { Check, GetStatusJobName(garreriaMain, Check) });
      newRow = statusTable_temp.Rows.Add(new object[] { Checked, GetStatusJobName(garreriaMain, Checked) });
      newRow = statusTable_temp.Rows.Add(new object[] { Reject, GetStatusJobName(garreriaMain, Reject) });
      newRow = statusTable_temp.Rows.Add(new object[] { Submit, GetStatusJobName(garreriaMain, Submit) });
      newRow = statusTable_temp.Rows.Add(new object[] { Approve, GetStatusJobName(garreriaMain, Approve) });
      newRow = statusTable_temp.Rows.Add(new object[] { RejectBC, GetStatusJobName(garreriaMain, RejectBC) });
      newRow = statusTable_temp.Rows.Add(new object[] { Cancel, GetStatusJobName(garreriaMain, Cancel) });
      statusTable_temp.AcceptChanges();
      return statusTable_temp;
    }
    /// <summary>
    /// Matching uses string ==, an ordinal value comparison. A null ID matches nothing and falls
    /// through to the else branch. garreriaMain must be non-null or line 147 throws.
    /// </summary>
    public static string GetStatusJobName(GARRERIAMain garreriaMain, string ID)
    {
      // A code that matches no branch keeps itself as its default name.
      string jobName = ID;
      if (ID == Draft)
      {
        jobName = GARRERIAConfig[11000];
      }
      else if (ID == Check)
      {
        jobName = GARRERIAConfig[228310];
      }
      else if (ID == Checked)
      {
        jobName = GARRERIAConfig[228347];
      }
      else if (ID == Reject)
      {
        jobName = GARRERIAConfig[228382];
      }
      else if (ID == Submit)
      {
        jobName = GARRERIAConfig[228417];
      }
      else if (ID == Approve)
      {
        jobName = GARRERIAConfig[228452];
      }
      else if (ID == RejectBC)
      {
        jobName = GARRERIAConfig[228485];
      }
      else if (ID == Cancel)
      {
        jobName = GARRERIAConfig[228518];
      }
      else
      {
        jobName = ID;
      }
      // The lookup key is a config prefix joined to the raw ID, and the mapped text goes in as the
      // second argument; for example, ID equal to Reject yields prefix+Reject with the Reject
      // text, and a null ID concatenates to the prefix alone.
      return garreriaMain.ResourceManager.GetLocalizedText(GARRERIAConfig[228531] + ID, jobName);
    }
    /// <summary>
    /// Holds eight codes mapped to GetStatusJobName text, every status field except Delete; the
    /// initializer calls Add per entry, so two equal status strings throw ArgumentException and a
    /// null one throws ArgumentNullException.
    /// </summary>
    public static System.Collections.Generic.Dictionary<string, string> GetDictionary(GARRERIAMain garreriaMain)
    {
      System.Collections.Generic.Dictionary<string, string> result = new System.Collections.Generic.Dictionary<string, string>()
      {
        {Draft, GetStatusJobName(garreriaMain, Draft) },
        {Check, GetStatusJobName(garreriaMain, Check) },
        {Checked, GetStatusJobName(garreriaMain, Checked) },
        {Reject, GetStatusJobName(garreriaMain, Reject) },
        {Submit, GetStatusJobName(garreriaMain, Submit) },
        {Approve, GetStatusJobName(garreriaMain, Approve) },
        {RejectBC, GetStatusJobName(garreriaMain, RejectBC) },
        {Cancel, GetStatusJobName(garreriaMain, Cancel) },
      };
      return result;
    }
  }
}
