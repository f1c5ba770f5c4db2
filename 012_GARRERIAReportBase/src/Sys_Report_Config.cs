using Support;
using DevExpress.LookAndFeel;
using GARRERIA.Base;
using GARRERIA.Base.Systems;
using System.Data;

namespace GARRERIA.ReportBase;

public partial class Sys_Report_Config : Base.Classes.ObjectBase
{
    public string report_id;

    public Sys_Report_Config(GARRERIAMain ftsmain, DataSet ds, string reportid) : base(ftsmain, ds, "Sys_Report_Config", true)
    {
        report_id = reportid;
        // The base constructor runs before this body, so report_id is still null there; it is set
        // before LoadFields so the load sees this report's id.
        LoadFields();
    }

    /// <summary>
    /// Rows are loaded only when isempty is true; with false only the object is created, so the
    /// caller can set report_id before it loads.
    /// </summary>
    public Sys_Report_Config(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Sys_Report_Config")
    {
        if (isempty)
        {
            LoadData();
        }
        LoadFields();
    }
}
