/*
 * Builds the report's grouping and row order from its parallel sort field and direction lists.
 * Group header visibility comes from a stored integer. Each listed field that is non-empty and
 * exists as a column of the template table adds a GroupField to the header band and a term to a
 * comma-separated sort expression for that table's default view.
 */
using System;
using System.Data;

using System.Windows.Forms;

using GARRERIA.Tools;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;

using DevExpress.XtraSplashScreen;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraBars;

using GARRERIA.Base;
using Support;

namespace GARRERIA.ReportBase
{
    public partial class GARRERIAReportViewer : GARRERIAReportViewerBase
    {
        private void ApplyGroupSorting()
        {
            // The header is shown when the stored integer is non-zero.
            groupHeaderBand.Visible = EmbeddedData.ReadInt(28076) != 0;

            string allSort = string.Empty;

            // register sort fields
            for (int i = EmbeddedData.ReadInt(28080); i < EmbeddedData.ReadInt(28096); i += EmbeddedData.ReadInt(28092))
            {
                // Empty entries and names missing from the table are skipped, so neither grouping
                // nor sorting refers to them.
                if (report.Sort_Field[i] != string.Empty)
                {
                    if (report.DataSet.Tables[report.Template_Table_Tmp].Columns.Contains(report.Sort_Field[i]))
                    {
                        GroupField groupField = new GroupField(report.Sort_Field[i]);

                        // Any direction other than exactly "ASC" is treated as descending.
                        if (report.Sort_Direction[i] == "ASC")
                        {
                            groupField.SortOrder = XRColumnSortOrder.Ascending;

                            allSort = allSort + (allSort == string.Empty ? report.Sort_Field[i] : "," + report.Sort_Field[i]);
                        }
                        else
                        {
                            groupField.SortOrder = XRColumnSortOrder.Descending;

                            // For example, A ASC followed by B DESC gives "A,B DESC".
                            allSort = allSort + (allSort == string.Empty ? report.Sort_Field[i] + " DESC" : "," + report.Sort_Field[i] + " DESC");
                        }

                        groupHeaderBand.GroupFields.Add(groupField);
                    }
                }
            }

            // all sort
            if (allSort != string.Empty)
            {
                // Set only if some field qualified, so the view's existing sort otherwise stays.
                report.DataSet.Tables[report.Template_Table_Tmp].DefaultView.Sort = allSort;
            }
        }
    }
}
