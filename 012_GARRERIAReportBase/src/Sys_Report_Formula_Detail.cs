/*
 * Builds an object over the named Sys_Report_Formula_Detail table of the given data set for one
 * report, storing the report id before LoadFields runs.
 */
using Support;
using DevExpress.LookAndFeel;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;

namespace GARRERIA.ReportBase;

public partial class Sys_Report_Formula_Detail : ObjectBase
{
    public string report_id;
    private DataTable detailTable;

    /// <summary>
    /// The last base argument is true only when the embedded integer read here is nonzero.
    /// </summary>
    public Sys_Report_Formula_Detail(GARRERIAMain ftsmain, DataSet ds, string reportid) : base(ftsmain, ds, "Sys_Report_Formula_Detail", EmbeddedData.ReadInt(11200) != 0)
    {
        report_id = reportid;
        LoadFields();
    }
}
