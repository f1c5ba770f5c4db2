// The report FrmHr_Time_Checkinout_Map_Print.PreviewTransaction starts from before it builds its
// own: none is held, so only a built report is shown.
namespace GARRERIA.HRMUI.TimeKeeping
{
    internal static class ReportHolder2
    {
        internal static DevExpress.XtraReports.UI.XtraReport Report = null;
    }
}
