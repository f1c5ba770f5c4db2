/*
 * Sets up the filter screen of the report input form: one grid lists values from resultTable and a
 * second lists filter fields from fieldTable, while a combo holds the filter lists named for the
 * report. Filter lists come from currentReport when one is set, otherwise from the Filter_List
 * column of Sys_Report, which LoadFilterList parses into mFilter_List. LoadGridRows appends one
 * fieldTable row per filter parameter, and FindField must succeed for every column BindGrids asks
 * for. Picking a combo entry passes the matching raw list entry to FillReportTable, so the combo
 * order has to follow the list order.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTab;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.Tools;
using DevExpress.XtraBars;
using DevExpress.XtraReports.UI;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;

namespace GARRERIA.ReportBase
{
    public partial class FrmReportInputNew : GARRERIA.Base.Forms.FrmBaseForm
    {
        //Control data Grid
        private void ConfigureGridColumns()
        {
            // Columns get even display positions in collection order, e.g. three columns become 2,
            // 4 and 6, leaving a gap between neighbours.
            int visibleIndex;
            visibleIndex = 2;
            foreach (GridColumn column in grid.ViewGrid.Columns)
            {
                column.VisibleIndex = visibleIndex;
                visibleIndex += 2;
            }//End For

            

            // The counter restarts so the second grid is numbered from 2 on its own.
            visibleIndex = 2;
            foreach (GridColumn column in gridPrimary.ViewGrid.Columns)
            {
                column.VisibleIndex = visibleIndex;
                visibleIndex += 2;
            }//End For

            

            //List Value
            grid.ViewGrid.OptionsBehavior.Editable = true;
            // Both grids get the same view options; only the column widths and the visible Sort_No
            // column differ.
            grid.ViewGrid.OptionsView.ShowAutoFilterRow = true;
            grid.ViewGrid.OptionsView.ShowGroupPanel = true;
            grid.ViewGrid.OptionsView.ShowIndicator = true;
            grid.ViewGrid.OptionsView.ShowFooter = true;
            grid.ViewGrid.Columns["Filter_Value"].Width = 100;
            grid.ViewGrid.Columns["Filter_Value_Text"].Width = 100;


            //Selected Value
            gridPrimary.ViewGrid.OptionsBehavior.Editable = true;
            gridPrimary.ViewGrid.OptionsView.ShowAutoFilterRow = true;
            gridPrimary.ViewGrid.OptionsView.ShowGroupPanel = true;
            gridPrimary.ViewGrid.OptionsView.ShowIndicator = true;
            gridPrimary.ViewGrid.OptionsView.ShowFooter = true;
            // Makes Sort_No visible, which the first grid never does.
            gridPrimary.ViewGrid.Columns["Sort_No"].Visible = true;
            gridPrimary.ViewGrid.Columns["Filter_Value_Text"].Width = 100;
            gridPrimary.ViewGrid.Columns["Filter_Value"].Width = 60;
            gridPrimary.ViewGrid.Columns["Filter_Value_Text"].Width = 100;


        }
        private void BindGrids()
        {
            // Builds the value grid over resultTable; FindField throws if a named column has no
            // FieldInfo, which stops the binding at that call.
            grid.CreateGrid(resultTable);
            // Reads the Norm_Like system variable to decide whether ID searches use like-matching;
            // both grids read the same setting.
            grid.LikeSearchForIDColumn = GARRERIA.Base.Utilities.Functions.StringToBoolean(GARRERIAMain.SystemVars["Norm_Like"]);
            grid.SetIDTextColumn(FindField("Filter_Value"));
            grid.SetTextColumn(FindField("Filter_Value_Text"), true, true);
            grid.BindDataTable();

            // The field grid runs over fieldTable, the table that LoadGridRows fills, and uses the
            // same field definitions as the first grid.
            gridPrimary.CreateGrid(fieldTable);
            gridPrimary.LikeSearchForIDColumn = GARRERIA.Base.Utilities.Functions.StringToBoolean(GARRERIAMain.SystemVars["Norm_Like"]);
            gridPrimary.SetTextColumn(FindField("Sort_No"), true, true);
            gridPrimary.SetTextColumn(FindField("Filter_Value"), true, true);
            gridPrimary.SetIDTextColumn(FindField("Filter_Value"));
            gridPrimary.SetTextColumn(FindField("Filter_Value_Text"), true, true);
            gridPrimary.BindDataTable();
        }
        private void LoadFilterList()
        {
            // Report_ID goes in as a bound parameter, not as text pasted into the SQL.
            string Str = "Select Filter_List from Sys_Report where Report_ID = " + GARRERIAMain.BuildParameterName("Report_ID");
            DbCommand DbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(Str);

            //Add Parameter
            GARRERIAMain.DbMain.AddInParameter(DbCommand, "Report_ID", System.Data.DbType.String, reportId);

            DataTable DataTable = GARRERIAMain.DbMain.LoadDataTable(DbCommand, "Filter_List");
            // When no Sys_Report row matches, mFilter_List keeps whatever value it had before.
            if (DataTable.Rows.Count > 0)
            {
                mFilter_List = Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.ParseString(DataTable.Rows[0]["Filter_List"].ToString());
            }//End If
        }
        private void FillFilterCombo()
        {

            // The list source here has to match the one OnFilterChanged reads, or the selected
            // index would point into a different list.
            if (currentReport != null)
            {
                for (int i = 0; i < currentReport.Filter_List.Length; i++)
                {
                    // Entries that are blank after trimming are skipped, so no combo item is added
                    // for them.
                    if (currentReport.Filter_List[i].Trim() != string.Empty)
                    {
                        int k = filterCombo.ComboBox.Properties.Items.Add(GARRERIAMain.TableManager.LoadTableDefinition(currentReport.Filter_List[i]));
                    }//End If
                }//End For
                // Selecting the first item only when the combo has items means an empty list
                // leaves nothing selected.
                if (filterCombo.ComboBox.Properties.Items.Count > 0)
                {
                    filterCombo.ComboBox.SelectedIndex = 0;
                }//End If

            }
            else
            {
                for (int i = 0; i < mFilter_List.Length; i++)
                {
                    if (mFilter_List[i].Trim() != string.Empty)
                    {
                        int k = filterCombo.ComboBox.Properties.Items.Add(GARRERIAMain.TableManager.LoadTableDefinition(mFilter_List[i]));

                    }//End If
                }//End For
                if (filterCombo.ComboBox.Properties.Items.Count > 0)
                {
                    filterCombo.ComboBox.SelectedIndex = 0;
                }//End If

            }//End If
        }
        private void LoadParameters()
        {
            // The first call builds both parameter objects for reportId; later calls reload the
            // same objects with LoadData.
            if (mSys_Report_Para == null)
            {
                mSys_Report_Para = new Sys_Report_Para(this.GARRERIAMain, reportId);
            }
            else
            {
                mSys_Report_Para.LoadData();
            }

            if (mSys_Report_Para1 == null)
            {
                mSys_Report_Para1 = new Sys_Report_Para1(this.GARRERIAMain, reportId);
            }
            else
            {
                mSys_Report_Para1.LoadData();
            }
        }
        private void LoadGridRows()
        {
            string xmlLkpId = string.Empty;
            // With no currentReport, the first format argument is reportId and is used as the
            // table name in brackets. Both queries leave out Filter_IDs ending in _Nte, where [_]
            // matches a literal underscore, and each query leaves out one Filter_Data_Type value.
            if (currentReport == null)
            {
                xmlLkpId = GARRERIA.Base.Utilities.Functions.Format("Select *, Filter_ID as Filter_ID_Text, Filter_Data_Type as Filter_Data_Type_Text from [{0}] where Report_ID = '{1}' and Filter_ID not like '%[_]Nte' and Filter_Data_Type<>'Label' order by Sys_Display_Order", this.reportId.ToString(), "Filter_ID");
            }
            else
            {
                xmlLkpId = GARRERIA.Base.Utilities.Functions.Format("Select *, Filter_ID as Filter_ID_Text, Filter_Data_Type as Filter_Data_Type_Text from [{0}] where Report_ID = '{1}' and Filter_ID not like '%[_]Nte' and Filter_Data_Type<>'_用户新建' order by Sys_Display_Order", this.currentReport.Report_ID.ToString(), "Filter_ID");
            }//End If
            DataTable translationTable = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("FilterId", "Filter_ID", "FilterId_Text");
            DataRowCollection rows;
            DataTable paramTable;
            // When the report has Show_Lke_Nte set, parameters come from mSys_Report_Para, so
            // LoadParameters must have run before this.
            if (this.currentReport != null && this.currentReport.Show_Lke_Nte)
            {
                paramTable = mSys_Report_Para.DataTable;
            }
            else
            {
                paramTable = GARRERIAMain.XmlQuery.GetDataTableByQuery(xmlLkpId);
            }//End If
            foreach (DataRow row in paramTable.Rows)
            {
                // Only Date and Date_EndTm parameters get a localized display name from
                // translationTable; all other rows show the raw Filter_ID.
                if (row["Filter_Data_Type"].ToString() == "Date" || row["Filter_Data_Type"].ToString() == "Date_EndTm")
                {
                    rows = this.fieldTable.Rows;
                    // The row is filled by position: 0 and 3 hold the Filter_ID, 1 the loaded
                    // definition, 4 the display text, and slot 2 plus any later columns stay null.
                    object[] dr = new object[this.fieldTable.Columns.Count];
                    dr[0] = row["Filter_ID"];
                    dr[1] = GARRERIAMain.TableManager.LoadTableDefinition(row["Filter_ID"].ToString());
                    dr[3] = row["Filter_ID"];
                    dr[4] = GARRERIAMain.TableManager.GetNameFieldValue(translationTable, "FilterId", row["Filter_ID"].ToString());
                    // Rows are appended without clearing, so a second call adds the same
                    // parameters again.
                    DataRow addedRow = rows.Add(dr);
                }
                else
                {
                    rows = this.fieldTable.Rows;
                    object[] dr = new object[this.fieldTable.Columns.Count];
                    dr[0] = row["Filter_ID"];
                    dr[1] = GARRERIAMain.TableManager.LoadTableDefinition(row["Filter_ID"].ToString());
                    dr[3] = row["Filter_ID"];
                    dr[4] = row["Filter_ID"];
                    DataRow addedRow = rows.Add(dr);
                }//End 
            }//End For
            // Marks the new rows as unchanged, so they no longer count as pending additions.
            this.fieldTable.AcceptChanges();
        }//End Function


        //Functions
        private FieldInfo FindField(string fieldName)
        {
            // Linear scan of fieldInfos; the name match is case-sensitive because ignoreCase is
            // false.
            int fieldIndex;
            fieldIndex = 0;
            while (fieldIndex < this.fieldInfos.Count)
            {
                if (string.Compare(this.fieldInfos[fieldIndex].FieldName, fieldName, false) == 0)
                {
                    return this.fieldInfos[fieldIndex];
                }
                fieldIndex += 1;
            }//End While
            // A missing field is reported as a GARRERIAException built from the BaseColName_2
            // message key, with the field name as its argument.
            throw new GARRERIAException("BaseColName_2,'{0}'", new object[] { fieldName });
        }
        //Events
        private void OnFilterChanged(object sender, ComboChangedEventArgs e)
        {
            try
            {
                string filterList = string.Empty;
                if (currentReport != null)
                {
                    // The combo index is used directly as a position in the list; a SelectedIndex
                    // of -1 throws and goes to the general handler below.
                    filterList = currentReport.Filter_List[filterCombo.ComboBox.SelectedIndex];
                }
                else
                {
                    filterList = mFilter_List[filterCombo.ComboBox.SelectedIndex];

                }
                FillReportTable(filterList);
                return;
            }
            catch (GARRERIAException ex)
            {
                // GARRERIAException is caught before the general Exception, and both are passed to
                // the same ExceptionManager, so neither escapes the event.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }//End Try
        }//End Sub
    }
}
