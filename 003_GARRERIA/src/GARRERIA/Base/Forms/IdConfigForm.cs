/*
 * Edits the ID configuration for each province. Five tables are loaded into one DataSet and shown
 * in four linked grids. Focusing a province row stores its CodeProv in PreCodeProv and refilters
 * the format, ID-list and parameter-tab grids to that province. Focusing an ID-list row stores its
 * RunId in PreRunId and narrows the tab grid further. The format and tab refilters also add rows
 * for parameter codes the filtered grid lacks, and changing a province's ParmCodeServer or
 * FormatID rebuilds that province's list rows. OK first queues multi-site exchange rows, then
 * writes every pending change in one transaction; closing otherwise offers to save.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Summary;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using GARRERIA.Base;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Global.Classes;
using GARRERIA.Global.Interface;
using EWorkingMode = Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode;

namespace GARRERIA.Base.Forms
{
    public class IdConfigForm : FrmBaseForm
    {
        /// <summary>
        /// Holds all five loaded tables; the grids bind to it, and DsData.GetChanges() decides both
        /// whether OK saves and whether closing asks the user about changes.
        /// </summary>
        private System.Data.DataSet DsData;
        /// <summary>
        /// Queue of outgoing Exchange rows, loaded and filled only when GARRERIAMain.IsMultiSite is
        /// true; otherwise it stays null, and each use of it below sits inside an IsMultiSite
        /// check.
        /// </summary>
        private System.Data.DataTable dtMultiSite;

        /// <summary>
        /// RunId of the focused ID-list row. It starts at 0, filters the tab grid, and is stamped
        /// on the rows AddMissingTabListRows creates; changing the province does not reset it.
        /// </summary>
        private int PreRunId;

        /// <summary>
        /// Set only by the Cancel button so OnClosing skips the save prompt; the OK path leaves it
        /// false and relies on AcceptChanges having cleared the changes before Close runs.
        /// </summary>
        private bool CancelClose = false;
        private System.ComponentModel.IContainer components;
        private GARRERIAShadowPanel pnMainMenu;
        private GARRERIADataGrid gdProvince;
        private GARRERIAShadowPanel pnTopList;
        protected DevExpress.XtraEditors.SplitterControl split;
        private GARRERIADataGrid gdTabList;
        private GARRERIADataGrid gdIdFormat;
        private GARRERIADataGrid gdIdList;
        private GARRERIAButton btOK;
        private GARRERIAButton btCancel;
        private GARRERIA.Base.Controls.GARRERIATextBox txtFilter;
        /// <summary>
        /// CodeProv of the focused province row. It starts empty, so the filters applied in the
        /// constructor match only rows whose CodeProv is an empty string, and rows the add-missing
        /// helpers create at that point carry that empty code.
        /// </summary>
        private string PreCodeProv = string.Empty;



        /// <summary>
        /// Builds the controls only; no data is loaded, no grid is bound and no handlers are
        /// hooked.
        /// </summary>
        public IdConfigForm()
        {
            InitializeComponent();
        }

        public IdConfigForm(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        : base(ftsmain, false)
        {
            InitializeComponent();

            // The order matters: tables must be loaded before CreateGrid binds to them, and grids
            // must exist before CreateGridStyle hooks their events.
            CreateDataSet();
            CreateDataTable();
            CreateGrid();
            CreateGridStyle();

            // LoadLayout runs before the filter builders because they put each column's Caption,
            // which LoadGridLayout sets from stored settings, into the filter text.
            LoadLayout(GARRERIAMain);
            CreateGridIdFormatFilter();
            CreateGridIdListFilter();
            CreateGridTabListFilter();

        }

        private void CreateDataSet()
        {
            this.DsData = new System.Data.DataSet();

            // Each query fills a table named by the third argument, and the rest of the form
            // reaches the tables only by these names; the view vConfigProvince is stored as
            // ConfigProvince, which is also the name ApplyToOnline writes back to.
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM vConfigProvince"), this.DsData, "ConfigProvince");
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM ConfigIdFormat"), this.DsData, "ConfigIdFormat");
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM ConfigParmList"), this.DsData, "ConfigParmList");
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM ConfigParmTab"), this.DsData, "ConfigParmTab");
            // ConfigParmCode has no grid of its own: it feeds the ParmName combos and is the list
            // both add-missing helpers compare against.
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM ConfigParmCode"), this.DsData, "ConfigParmCode");


        }


        //create grid
        private void CreateGrid()
        {
            // Each grid is created on its table, gets one column per field through FieldManager,
            // and is bound last; these are the columns LoadGridLayout and SaveGridLayout later
            // walk.
            this.gdProvince.CreateGrid(this.DsData, this.DsData.Tables["ConfigProvince"], "ConfigProvince");

            this.gdProvince.SetTextColumn(GARRERIAMain.FieldManager.GetFieldInfo("ConfigProvince", "CodeProv", DbType.String, true), true, false);
            // ColumnProvinceUnboundData supplies NAMEPROV whenever this column is an unbound
            // string column.
            this.gdProvince.SetTextColumn(GARRERIAMain.FieldManager.GetFieldInfo("ConfigProvince", "NAMEPROV", DbType.String, false), false, false);
            // FormatID and ParmCodeServer are the two numeric columns whose edits
            // ColumnProvinceValueChanging watches to rebuild the ID list.
            this.gdProvince.SetNumberColumn(GARRERIAMain.FieldManager.GetFieldInfo("ConfigProvince", "FormatID", DbType.Double, true), 0);
            this.gdProvince.SetNumberColumn(GARRERIAMain.FieldManager.GetFieldInfo("ConfigProvince", "ParmCodeServer", DbType.Double, true), 0);
            this.gdProvince.SetTextColumn(GARRERIAMain.FieldManager.GetFieldInfo("ConfigProvince", "SeqGroup", DbType.String, true), false, false);

            this.gdProvince.SetCheckColumn(GARRERIAMain.FieldManager.GetFieldInfo("ConfigProvince", "IsBackdate", DbType.Int32, true));

            this.gdProvince.BindData();

            this.gdIdFormat.CreateGrid(this.DsData, this.DsData.Tables["ConfigIdFormat"], "ConfigIdFormat");

            this.gdIdFormat.SetTextColumn(GARRERIAMain.FieldManager.GetFieldInfo("ConfigIdFormat", "CodeProv", DbType.String, false), false, false);

            // ParmName is edited through a combo over ConfigParmCode, using its ParmCode and
            // ParmName columns; the same table drives AddMissingIdFormatRows.
            this.gdIdFormat.SetComboMultiColumn(GARRERIAMain.FieldManager.GetFieldInfo("ConfigIdFormat", "ParmName", DbType.String, true), this.DsData.Tables["ConfigParmCode"],
                              "ParmCode", "ParmName", ComboComType.NameOnly, true);
            this.gdIdFormat.SetTextColumn(GARRERIAMain.FieldManager.GetFieldInfo("ConfigIdFormat", "ParmFormat", DbType.String, false), false, false);

            this.gdIdFormat.BindData();

            this.gdIdList.CreateGrid(this.DsData, this.DsData.Tables["ConfigParmList"], "ConfigParmList");

            this.gdIdList.SetTextColumn(GARRERIAMain.FieldManager.GetFieldInfo("ConfigParmList", "CodeProv", DbType.String, false), false, false);
            // RunId values come from UpdateIdList as 1 up to ParmCodeServer; focusing a row here
            // copies its RunId into PreRunId.
            this.gdIdList.SetNumberColumn(GARRERIAMain.FieldManager.GetFieldInfo("ConfigParmList", "RunId", DbType.Double, false), 0);
            this.gdIdList.SetNumberColumn(GARRERIAMain.FieldManager.GetFieldInfo("ConfigParmList", "SortId", DbType.Double, false), 0);

            this.gdIdList.BindData();

            this.gdTabList.CreateGrid(this.DsData, this.DsData.Tables["ConfigParmTab"], "ConfigParmTab");

            this.gdTabList.SetTextColumn(GARRERIAMain.FieldManager.GetFieldInfo("ConfigParmTab", "CodeProv", DbType.String, false), false, false);
            this.gdTabList.SetNumberColumn(GARRERIAMain.FieldManager.GetFieldInfo("ConfigParmTab", "RunId", DbType.Double, false), 0);

            this.gdTabList.SetComboMultiColumn(GARRERIAMain.FieldManager.GetFieldInfo("ConfigParmTab", "ParmName", DbType.String, true), this.DsData.Tables["ConfigParmCode"],
                              "ParmCode", "ParmName", ComboComType.NameOnly, true);

            this.gdTabList.SetTextColumn(GARRERIAMain.FieldManager.GetFieldInfo("ConfigParmTab", "PARMTEXT", DbType.String, false), false, false);
            this.gdTabList.SetTextColumn(GARRERIAMain.FieldManager.GetFieldInfo("ConfigParmTab", "PARMTEXT2", DbType.String, false), false, false);
            // ISDATA1 controls whether PARMTEXT and PARMTEXT2 can be edited, through the
            // ShowingEditor handler set in CreateGridStyle.
            this.gdTabList.SetCheckColumn(GARRERIAMain.FieldManager.GetFieldInfo("ConfigParmTab", "ISDATA1", DbType.Int32, true));
            this.gdTabList.SetCheckColumn(GARRERIAMain.FieldManager.GetFieldInfo("ConfigParmTab", "ISDATA2", DbType.Int32, true));
            this.gdTabList.SetTextColumn(GARRERIAMain.FieldManager.GetFieldInfo("ConfigParmTab", "ParmNew", DbType.String, false), false, false);
            this.gdTabList.SetTextColumn(GARRERIAMain.FieldManager.GetFieldInfo("ConfigParmTab", "ParmNew2", DbType.String, false), false, false);

            this.gdTabList.BindData();

        }

        //create grid style
        private void CreateGridStyle()
        {

            // All four grids get the same look: row focus rectangle, no border, multi-select, no
            // group panel, WhiteSmoke even rows, no footer, and an always-visible filter panel
            // that shows the CodeProv and RunId filters set later.
            this.gdProvince.ViewGrid.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            this.gdProvince.ViewGrid.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gdProvince.ViewGrid.OptionsSelection.MultiSelect = true;
            this.gdProvince.ViewGrid.OptionsView.ShowGroupPanel = false;
            this.gdProvince.ViewGrid.OptionsView.EnableAppearanceEvenRow = true;
            this.gdProvince.ViewGrid.OptionsView.EnableAppearanceOddRow = true;
            this.gdProvince.ViewGrid.Appearance.EvenRow.BackColor = Color.WhiteSmoke;
            this.gdProvince.ViewGrid.OptionsView.ShowFooter = false;
            this.gdProvince.ViewGrid.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.ShowAlways;
            // The province grid drives the others: value edits rebuild the ID list, focus changes
            // refilter the dependent grids, and the unbound handler fills the province name.
            this.gdProvince.NumbericValueChanging += ColumnProvinceValueChanging;
            this.gdProvince.ViewGrid.FocusedRowChanged += ColumnProvinceChanged;
            this.gdProvince.ViewGrid.CustomUnboundColumnData += ColumnProvinceUnboundData;

            this.gdIdFormat.ViewGrid.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            this.gdIdFormat.ViewGrid.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gdIdFormat.ViewGrid.OptionsSelection.MultiSelect = true;
            this.gdIdFormat.ViewGrid.OptionsView.ShowGroupPanel = false;
            this.gdIdFormat.ViewGrid.OptionsView.EnableAppearanceEvenRow = true;
            this.gdIdFormat.ViewGrid.OptionsView.EnableAppearanceOddRow = true;
            this.gdIdFormat.ViewGrid.Appearance.EvenRow.BackColor = Color.WhiteSmoke;
            this.gdIdFormat.ViewGrid.OptionsView.ShowFooter = false;
            this.gdIdFormat.ViewGrid.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.ShowAlways;

            this.gdTabList.ViewGrid.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            this.gdTabList.ViewGrid.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gdTabList.ViewGrid.OptionsSelection.MultiSelect = true;
            this.gdTabList.ViewGrid.OptionsView.ShowGroupPanel = false;
            this.gdTabList.ViewGrid.OptionsView.EnableAppearanceEvenRow = true;
            this.gdTabList.ViewGrid.OptionsView.EnableAppearanceOddRow = true;
            this.gdTabList.ViewGrid.Appearance.EvenRow.BackColor = Color.WhiteSmoke;
            this.gdTabList.ViewGrid.OptionsView.ShowFooter = false;
            this.gdTabList.ViewGrid.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.ShowAlways;
            // Links the text columns to ISDATA1. PARMTEXT and PARMTEXT2 open only when ISDATA1 on
            // the focused row is non-zero, and ISDATA1 is locked once either text holds non-blank
            // content. Example: with ISDATA1 = 0 the texts cannot be typed; set ISDATA1 to 1 and
            // type 'A' into PARMTEXT, and ISDATA1 can no longer be changed until the text is
            // cleared again.
            this.gdTabList.ViewGrid.ShowingEditor += delegate (object sender, CancelEventArgs e)
            {
                try
                {
                    // Field names are upper-cased before comparing, so the match does not depend
                    // on how the column's field name is cased.
                    if (this.gdTabList.ViewGrid.FocusedColumn.FieldName.ToUpper() == "PARMTEXT"
                    || this.gdTabList.ViewGrid.FocusedColumn.FieldName.ToUpper() == "PARMTEXT2")
                    {
                        // Convert.ToInt16 turns a null cell into 0, which also blocks the edit; a
                        // value it cannot convert throws into the catch below, and the editor is
                        // not cancelled.
                        if (Convert.ToInt16(this.gdTabList.ViewGrid.GetRowCellValue(this.gdTabList.ViewGrid.FocusedRowHandle, "ISDATA1")) == 0)
                        {
                            e.Cancel = true;
                        }
                    }
                    else if (this.gdTabList.ViewGrid.FocusedColumn.FieldName.ToUpper() == "ISDATA1")
                    {
                        // Convert.ToString turns a null or DBNull cell into an empty string, so a
                        // missing text counts as blank and does not lock ISDATA1.
                        if (Convert.ToString(this.gdTabList.ViewGrid.GetRowCellValue(this.gdTabList.ViewGrid.FocusedRowHandle, "PARMTEXT")).Trim() != string.Empty
                            || Convert.ToString(this.gdTabList.ViewGrid.GetRowCellValue(this.gdTabList.ViewGrid.FocusedRowHandle, "PARMTEXT2")).Trim() != string.Empty)
                        {
                            e.Cancel = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    GARRERIAMain.ExceptionManager.ProcessException(ex);
                }
            };

            this.gdIdList.ViewGrid.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            this.gdIdList.ViewGrid.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gdIdList.ViewGrid.OptionsSelection.MultiSelect = true;
            this.gdIdList.ViewGrid.OptionsView.ShowGroupPanel = false;
            this.gdIdList.ViewGrid.OptionsView.EnableAppearanceEvenRow = true;
            this.gdIdList.ViewGrid.OptionsView.EnableAppearanceOddRow = true;
            this.gdIdList.ViewGrid.Appearance.EvenRow.BackColor = Color.WhiteSmoke;
            this.gdIdList.ViewGrid.OptionsView.ShowFooter = false;
            this.gdIdList.ViewGrid.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.ShowAlways;
            // Only the ID-list grid reports focus changes; each change narrows the tab grid to the
            // focused RunId.
            this.gdIdList.ViewGrid.FocusedRowChanged += ColumnIdListChanged;


        }

        //unbound province name
        private void ColumnProvinceUnboundData(object sender, CustomColumnDataEventArgs e)
        {
            // Serves the grid's unbound-data requests for NAMEPROV. On a read it looks up the
            // province name for the row's CodeProv; on a write it stores the given value in the
            // row's NAMEPROV field.
            try
            {
                DataRow drow = this.gdProvince.ViewGrid.GetDataRow(e.RowHandle);

                // A handle with no DataRow behind it is skipped, leaving e.Value unset.
                if (drow == null)
                    return;

                if (e.Column.UnboundType == UnboundColumnType.String)
                {
                    if (e.Column.FieldName.Trim().ToUpper() == "NAMEPROV")
                    {
                        // The name is fetched from Dm_Provinces on every read; nothing is cached
                        // here.
                        if (e.IsGetData)
                            e.Value = GARRERIA.ShareBusiness.HR.Dm_Provinces.GetProvince_Name(GARRERIAMain, Convert.ToString(drow["CodeProv"]));
                        else
                            drow["NAMEPROV"] = e.Value;
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        //create data table
        private void CreateDataTable()
        {
            // Loaded only on multi-site installs; FillDataSet appends to it and ApplyToOnline
            // saves it to the Exchange table.
            if (GARRERIAMain.IsMultiSite)
                this.dtMultiSite = GARRERIAMain.TableManager.LoadTableWithFilter("Exchange", "NEW");
        }


        /// <summary>
        /// Limits the format grid to PreCodeProv, then fills gaps. The first string is the
        /// criterion on the CodeProv field; the second builds the same test with the column's
        /// caption. Example: PreCodeProv 'HN' with caption 'Province' gives "[CodeProv] = 'HN'" and
        /// "[Province] = 'HN'".
        /// </summary>
        private void CreateGridIdFormatFilter()
        {
            string filterString = string.Format("[" + this.gdIdFormat.ViewGrid.Columns["CodeProv"].Caption + "] = '{0}'", PreCodeProv);

            this.gdIdFormat.ViewGrid.Columns["CodeProv"].FilterInfo = new ColumnFilterInfo(
            "[CodeProv] = '" + PreCodeProv + "'", filterString, PreCodeProv, ColumnFilterType.Custom);

            // Must follow the filter, because AddMissingIdFormatRows scans the rows the view
            // currently holds and so checks only the selected province's entries.
            AddMissingIdFormatRows();
        }

        /// <summary>
        /// Applies the same CodeProv filter to the ID-list grid; no rows are added here, since list
        /// rows come only from UpdateIdList.
        /// </summary>
        private void CreateGridIdListFilter()
        {
            string filterString = string.Format("[" + this.gdIdList.ViewGrid.Columns["CodeProv"].Caption + "] = '{0}'", PreCodeProv);

            this.gdIdList.ViewGrid.Columns["CodeProv"].FilterInfo = new ColumnFilterInfo(
            "[CodeProv] = '" + PreCodeProv + "'", filterString, PreCodeProv, ColumnFilterType.Custom);

        }

        /// <summary>
        /// Filters the tab grid on both CodeProv and RunId, so it shows one province's parameters
        /// for one ID-list entry. Example: PreCodeProv 'HN' and PreRunId 2 give "[CodeProv] = 'HN'"
        /// on one column and "[RunId] = 2" on the other.
        /// </summary>
        private void CreateGridTabListFilter()
        {
            string filterString = string.Format("[" + this.gdTabList.ViewGrid.Columns["CodeProv"].Caption + "] = '{0}'", PreCodeProv);

            this.gdTabList.ViewGrid.Columns["CodeProv"].FilterInfo = new ColumnFilterInfo(
            "[CodeProv] = '" + PreCodeProv + "'", filterString, PreCodeProv, ColumnFilterType.Custom);

            // RunId is numeric, so this criterion puts no quotes around the value.
            filterString = string.Format("[" + this.gdTabList.ViewGrid.Columns["RunId"].Caption + "] = {0}", PreRunId);

            this.gdTabList.ViewGrid.Columns["RunId"].FilterInfo = new ColumnFilterInfo(
            "[RunId] = " + PreRunId.ToString(), filterString, PreRunId, ColumnFilterType.Custom);


            // Runs after both filters so the scan sees only rows for this province and RunId; each
            // missing code gets a row stamped with PreCodeProv and PreRunId.
            AddMissingTabListRows();
        }

        //focus row changed in id list
        private void ColumnIdListChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Reads the focused ID-list row and refilters the tab grid. If no row is focused,
            // PreRunId keeps its old value, but the filter and the add-missing pass still run.
            try
            {
                DataRow drow = this.gdIdList.ViewGrid.GetDataRow(this.gdIdList.ViewGrid.FocusedRowHandle);

                if (drow != null)
                    this.PreRunId = (int)drow["RunId"];

                CreateGridTabListFilter();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        //focus row changed in master
        private void ColumnProvinceChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Stores the focused province code and refilters the three dependent grids. If focus
            // lands on no row, the previous code stays and the same filters are applied again.
            try
            {
                DataRow drow = this.gdProvince.ViewGrid.GetDataRow(this.gdProvince.ViewGrid.FocusedRowHandle);

                if (drow != null)
                    this.PreCodeProv = Convert.ToString(drow["CodeProv"]);

                // The tab filter below is rebuilt with the new province but the current PreRunId,
                // which this handler does not change.
                CreateGridIdFormatFilter();
                CreateGridIdListFilter();
                CreateGridTabListFilter();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Reacts to edits of ParmCodeServer or FormatID on the focused province. When the new
        /// value is non-blank and does not Equal the old one, every ConfigParmList and
        /// ConfigParmTab row of that province is deleted and the list is rebuilt from the new pair.
        /// Example: changing ParmCodeServer to 3 with FormatID 2 leaves list rows with RunId 1, 2
        /// and 3. Tab rows are not rebuilt here; the next tab refilter adds them back.
        /// </summary>
        private void ColumnProvinceValueChanging(object sender, GridNumbericValueChangingEventArgs e)
        {
            try
            {
                if (e.Col.FieldName == "ParmCodeServer")
                {
                    if (e.EventChanging.NewValue != null && e.EventChanging.NewValue.ToString().Trim() != string.Empty)
                    {
                        // Equals compares the boxed values, so entering the same value of the same
                        // type skips the rebuild.
                        if (!e.EventChanging.NewValue.Equals(e.EventChanging.OldValue))
                        {
                            DataRow drow = this.gdProvince.ViewGrid.GetDataRow(this.gdProvince.ViewGrid.FocusedRowHandle);

                            if (drow != null)
                            {
                                // Deletion runs before UpdateIdList adds rows, so the new RunIds
                                // never sit beside old ones for the same province.
                                DelIdList(Convert.ToString(drow["CodeProv"]));
                                DelTabList(Convert.ToString(drow["CodeProv"]));
                                // The new value is parsed from its text with NumberStyles.Integer,
                                // so an entry such as '2.5' throws into the catch. FormatID is
                                // read from the row and must be an Int32 cell for the cast.
                                UpdateIdList(Convert.ToString(drow["CodeProv"]), int.Parse(e.EventChanging.NewValue.ToString(), NumberStyles.Integer), (int)drow["FormatID"]);
                            }
                        }
                    }
                }

                if (e.Col.FieldName == "FormatID")
                {
                    if (e.EventChanging.NewValue != null && e.EventChanging.NewValue.ToString().Trim() != string.Empty)
                    {
                        if (!e.EventChanging.NewValue.Equals(e.EventChanging.OldValue))
                        {
                            DataRow drow = this.gdProvince.ViewGrid.GetDataRow(this.gdProvince.ViewGrid.FocusedRowHandle);

                            if (drow != null)
                            {
                                DelIdList(Convert.ToString(drow["CodeProv"]));
                                DelTabList(Convert.ToString(drow["CodeProv"]));
                                // Same as the branch above with the roles swapped: ParmCodeServer
                                // comes from the row and the new FormatID from the editor.
                                UpdateIdList(Convert.ToString(drow["CodeProv"]), (int)drow["ParmCodeServer"], int.Parse(e.EventChanging.NewValue.ToString(), NumberStyles.Integer));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }


        //del TabList
        private void DelTabList(string PreCodeProv)
        {
            // Rows are collected first and deleted afterward, because deleting an Added row
            // removes it from Rows, which would disturb the enumeration. Rows already marked
            // Deleted are skipped, since reading their current CodeProv would throw. The
            // PreCodeProv parameter hides the field of the same name.
            System.Collections.Generic.List<System.Data.DataRow> rowsToDelete = new System.Collections.Generic.List<System.Data.DataRow>();
            IEnumerator rowEnumerator = this.DsData.Tables["ConfigParmTab"].Rows.GetEnumerator();

            try
            {
                while (rowEnumerator.MoveNext())
                {
                    System.Data.DataRow next = (System.Data.DataRow)rowEnumerator.Current;

                    if (next.RowState != System.Data.DataRowState.Deleted)
                    {
                        if (Convert.ToString(next["CodeProv"]) == PreCodeProv)
                        {
                            rowsToDelete.Add(next);
                        }
                    }
                }
            }
            finally
            {
                // Matches foreach cleanup: the enumerator is disposed only if it implements
                // IDisposable.
                IDisposable disposable = rowEnumerator as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }

            foreach (var data in rowsToDelete)
            {
                // Delete removes rows added since the last AcceptChanges outright and marks loaded
                // rows as Deleted, so ApplyToOnline issues database deletes only for the loaded
                // ones.
                data.Delete();
            }
        }

        //del IdList
        private void DelIdList(string PreCodeProv)
        {
            // Same pattern as DelTabList, applied to ConfigParmList for one province: collect
            // matches, skip rows already deleted, then delete them after the scan.
            System.Collections.Generic.List<System.Data.DataRow> rowsToDelete = new System.Collections.Generic.List<System.Data.DataRow>();
            IEnumerator rowEnumerator = this.DsData.Tables["ConfigParmList"].Rows.GetEnumerator();

            try
            {
                while (rowEnumerator.MoveNext())
                {
                    System.Data.DataRow next = (System.Data.DataRow)rowEnumerator.Current;

                    if (next.RowState != System.Data.DataRowState.Deleted)
                    {
                        if (Convert.ToString(next["CodeProv"]) == PreCodeProv)
                        {
                            rowsToDelete.Add(next);
                        }
                    }
                }
            }
            finally
            {
                IDisposable disposable = rowEnumerator as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }

            foreach (var data in rowsToDelete)
            {
                data.Delete();
            }
        }

        //update IdList
        private void UpdateIdList(string PreCodeProv, int PreParmCodeServer, int PreFormatID)
        {

            // Rows are created only when ParmCodeServer is above 1, or exactly 1 with a FormatID
            // other than 1. Examples: (3, 1) gives RunId 1, 2 and 3; (1, 2) gives RunId 1; (1, 1),
            // 0 or a negative count gives none. Each new row gets a fresh Guid PKey and SortId 99.
            if (PreParmCodeServer > 1 || (PreParmCodeServer == 1 && PreFormatID != 1))
            {
                for (int Index = 1; Index <= PreParmCodeServer; Index += 1)
                {
                    System.Data.DataRow drow = this.DsData.Tables["ConfigParmList"].NewRow();
                    drow["PKey"] = System.Guid.NewGuid();
                    drow["CodeProv"] = PreCodeProv;
                    drow["RunId"] = Index;
                    drow["SortId"] = 99;
                    drow.EndEdit();
                    this.DsData.Tables["ConfigParmList"].Rows.Add(drow);
                }
            }
        }

        //add parameter codes missing in IdFormat
        private void AddMissingIdFormatRows()
        {
            // For each ConfigParmCode row that is not deleted, looks for a format-grid row with
            // the same ParmName among those the view holds. If there is none, it adds a
            // ConfigIdFormat row for PreCodeProv with ParmFormat '0'. Both sides are compared as
            // text through Convert.ToString, and the scan is linear for each code.
            foreach (System.Data.DataRow drow in this.DsData.Tables["ConfigParmCode"].Rows)
            {
                if (drow.RowState == System.Data.DataRowState.Deleted)
                    continue;

                bool found = false;
                for (int Index = 0; Index < this.gdIdFormat.ViewGrid.RowCount; Index += 1)
                {
                    if (Convert.ToString(drow["ParmName"]) == Convert.ToString(this.gdIdFormat.GetValue(Index, "ParmName")))
                    {
                        found = true;
                        break;
                    }
                }

                if (!found)
                {
                    System.Data.DataRow dr = this.DsData.Tables["ConfigIdFormat"].NewRow();
                    dr["PKey"] = System.Guid.NewGuid();
                    dr["CodeProv"] = PreCodeProv;
                    dr["ParmName"] = drow["ParmName"];
                    dr["ParmFormat"] = "0";
                    dr.EndEdit();
                    this.DsData.Tables["ConfigIdFormat"].Rows.Add(dr);
                }
            }
        }

        //add parameter codes missing in TabList
        private void AddMissingTabListRows()
        {
            // Fills gaps in the tab grid the same way, matching ParmName among the rows shown for
            // the current province and RunId. New rows carry PreCodeProv and PreRunId, empty
            // texts, and ISDATA1 and ISDATA2 set to 0, so under the ShowingEditor rule their text
            // columns stay locked until ISDATA1 is ticked.
            foreach (System.Data.DataRow drow in this.DsData.Tables["ConfigParmCode"].Rows)
            {
                if (drow.RowState == System.Data.DataRowState.Deleted)
                    continue;

                bool found = false;
                for (int Index = 0; Index < this.gdTabList.ViewGrid.RowCount; Index += 1)
                {
                    if (Convert.ToString(drow["ParmName"]) == Convert.ToString(this.gdTabList.GetValue(Index, "ParmName")))
                    {
                        found = true;
                        break;
                    }
                }

                if (!found)
                {
                    System.Data.DataRow dr = this.DsData.Tables["ConfigParmTab"].NewRow();
                    dr["PKey"] = System.Guid.NewGuid();
                    dr["CodeProv"] = PreCodeProv;
                    dr["RunId"] = PreRunId;
                    dr["ParmName"] = drow["ParmName"];
                    dr["PARMTEXT"] = string.Empty;
                    dr["PARMTEXT2"] = string.Empty;
                    dr["ISDATA1"] = 0;
                    dr["ISDATA2"] = 0;
                    dr["ParmNew"] = string.Empty;
                    dr["ParmNew2"] = string.Empty;
                    dr.EndEdit();
                    this.DsData.Tables["ConfigParmTab"].Rows.Add(dr);
                }
            }
        }


        /// <summary>
        /// OK handler. Saves only when the DataSet has pending changes, then replaces IdManager and
        /// TableManager with new instances. If saving throws, the exception manager reports it and
        /// Close is never reached, so the form stays open.
        /// </summary>
        private void Apply(object sender, System.EventArgs e)
        {
            try
            {
                if (this.DsData.GetChanges() != null)
                {

                    ApplyToOnline();

                    GARRERIAMain.IdManager = new GARRERIA.Base.Systems.IdManager(GARRERIAMain);
                    GARRERIAMain.TableManager = new GARRERIA.Base.Systems.TableManager(GARRERIAMain);
                }

                // After a save, AcceptChanges has cleared the changes, so OnClosing finds nothing
                // to ask about; with no changes the form simply closes.
                this.Close();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Cancel handler, an overload of Form.Close that matches EventHandler. Setting CancelClose
        /// first makes OnClosing skip CheckChanged, so pending edits are dropped without a prompt.
        /// </summary>
        private void Close(object sender, System.EventArgs e)
        {
            CancelClose = true;
            this.Close();
        }

        /// <summary>
        /// Turns pending rows of the four configuration tables into queued Exchange rows when
        /// running multi-site. For each table CommunicateManager reports as bound, rows are mapped
        /// by RowState, and each case has its own CommunicateManager check. Added sends an Inserted
        /// item keyed by the current id. Modified and Deleted send Updated and Deleted items keyed
        /// by the Original version, because a deleted row has no current values. Unchanged rows
        /// send nothing.
        /// </summary>
        private void FillDataSet(System.Data.DataSet dsData)
        {

            if (GARRERIAMain.IsMultiSite)
            {
                // Discards Exchange rows queued by an earlier attempt that was never saved, so a
                // retried OK does not queue the same commands twice.
                this.dtMultiSite.RejectChanges();
            }

            if (GARRERIAMain.IsMultiSite)
            {
                if (GARRERIAMain.CommunicateManager.IsBoundField("ConfigProvince"))
                {
                    System.Data.DataTable dtable = dsData.Tables["ConfigProvince"];
                    foreach (System.Data.DataRow drow in dtable.Rows)
                    {
                        // The class registered under the table name gives the item type and its id
                        // field; a new item is created for every row.
                        GARRERIA.Global.Classes.ClassInfo cls = GARRERIA.Global.Classes.Registrator.Hash["ConfigProvince"] as GARRERIA.Global.Classes.ClassInfo;
                        object item = System.Activator.CreateInstance(cls.Type);
                        bool sendIt = false;

                        switch (drow.RowState)
                        {
                            case System.Data.DataRowState.Added:
                                if (GARRERIAMain.CommunicateManager.IsVisibleField("ConfigProvince"))
                                {
                                    sendIt = true;
                                    ((IHead)item).DataState = GARRERIA.Global.Classes.DataState.Inserted;
                                    ((IHead)item).IdValue = drow[cls.IdField];
                                    // Field values are copied into the item after its DataState
                                    // and IdValue are set.
                                    GARRERIA.Global.Utilities.Functions.CopyObjectFromDataRow(drow, item);
                                }
                                break;

                            case System.Data.DataRowState.Modified:
                                if (GARRERIAMain.CommunicateManager.AllowsDbNull("ConfigProvince"))
                                {
                                    sendIt = true;
                                    ((IHead)item).DataState = GARRERIA.Global.Classes.DataState.Updated;
                                    ((IHead)item).IdValue = drow[cls.IdField, System.Data.DataRowVersion.Original];
                                    GARRERIA.Global.Utilities.Functions.CopyObjectFromDataRow(drow, item);
                                }
                                break;

                            // Only ConfigProvince copies a deleted row's values into the item,
                            // through CopyObjectFromDataRowDeleted; the other three tables send
                            // just the state and the original id on delete.
                            case System.Data.DataRowState.Deleted:
                                if (GARRERIAMain.CommunicateManager.IsRequiredField("ConfigProvince"))
                                {
                                    sendIt = true;
                                    ((IHead)item).DataState = GARRERIA.Global.Classes.DataState.Deleted;
                                    ((IHead)item).IdValue = drow[cls.IdField, System.Data.DataRowVersion.Original];
                                    GARRERIA.Global.Utilities.Functions.CopyObjectFromDataRowDeleted(drow, item);
                                }
                                break;

                            default:
                                break;
                        }

                        //send item
                        if (sendIt)
                        {
                            System.Data.DataRow dr = this.dtMultiSite.NewRow();
                            dr["CmdType"] = "ConfigProvince";
                            dr["CmdDate"] = System.DateTime.Now;
                            // The payload is the item serialized by ToXml and compressed by Zip;
                            // hop 0 and the upper-cased user id are stamped beside it.
                            dr["CmdCode"] = GARRERIA.Global.Utilities.Functions.Zip(GARRERIA.Global.Utilities.Functions.ToXml(item));
                            dr["SendHop"] = 0;
                            dr["UserID"] = GARRERIAMain.UserInfo.UserID.ToUpper();

                            // Child sites leave SendCode empty; other sites build it from the
                            // TransferSite system variable.
                            if (GARRERIAMain.IsChildSite)
                            {
                                dr["SendCode"] = string.Empty;
                            }
                            else
                            {
                                string SendCode = string.Empty;
                                // SendCode repeats a three-character block once for each step of 3
                                // below CodeServer: the IsNameField path starts at 1 and appends
                                // '001', the other path starts at 2 and appends '002'. Example:
                                // CodeServer 7 gives indexes 1 and 4, so '001001', or 2 and 5, so
                                // '002002'. CodeServer 2 gives '001' or an empty string, and
                                // CodeServer 1 gives an empty string on both paths.
                                int CodeServer = System.Convert.ToInt32(GARRERIAMain.SystemVars["TransferSite"]);

                                if (GARRERIAMain.CommunicateManager.IsNameField("ConfigProvince"))
                                {
                                    for (int Index = 1; Index < CodeServer; Index += 3)
                                    {
                                        SendCode = SendCode + "001";
                                    }
                                }
                                else
                                {
                                    for (int Index = 2; Index < CodeServer; Index += 3)
                                    {
                                        SendCode = SendCode + "002";
                                    }
                                }

                                dr["SendCode"] = SendCode;
                            }

                            dr.EndEdit();
                            this.dtMultiSite.Rows.Add(dr);
                        }
                    }
                }
                // The remaining three tables follow the ConfigProvince pattern, each inside its
                // own IsMultiSite and IsBoundField checks and each tagged with its own CmdType.
                if (GARRERIAMain.IsMultiSite)
                {
                    if (GARRERIAMain.CommunicateManager.IsBoundField("ConfigIdFormat"))
                    {
                        System.Data.DataTable dtable = dsData.Tables["ConfigIdFormat"];
                        foreach (System.Data.DataRow drow in dtable.Rows)
                        {
                            GARRERIA.Global.Classes.ClassInfo cls = GARRERIA.Global.Classes.Registrator.Hash["ConfigIdFormat"] as GARRERIA.Global.Classes.ClassInfo;
                            object item = System.Activator.CreateInstance(cls.Type);
                            bool sendIt = false;

                            switch (drow.RowState)
                            {
                                case System.Data.DataRowState.Added:
                                    if (GARRERIAMain.CommunicateManager.IsVisibleField("ConfigIdFormat"))
                                    {
                                        sendIt = true;
                                        ((IHead)item).DataState = GARRERIA.Global.Classes.DataState.Inserted;
                                        ((IHead)item).IdValue = drow[cls.IdField];
                                        GARRERIA.Global.Utilities.Functions.CopyObjectFromDataRow(drow, item);
                                    }
                                    break;

                                case System.Data.DataRowState.Modified:
                                    if (GARRERIAMain.CommunicateManager.AllowsDbNull("ConfigIdFormat"))
                                    {
                                        sendIt = true;
                                        ((IHead)item).DataState = GARRERIA.Global.Classes.DataState.Updated;
                                        ((IHead)item).IdValue = drow[cls.IdField, System.Data.DataRowVersion.Original];
                                        GARRERIA.Global.Utilities.Functions.CopyObjectFromDataRow(drow, item);
                                    }
                                    break;

                                case System.Data.DataRowState.Deleted:
                                    if (GARRERIAMain.CommunicateManager.IsRequiredField("ConfigIdFormat"))
                                    {
                                        sendIt = true;
                                        ((IHead)item).DataState = GARRERIA.Global.Classes.DataState.Deleted;
                                        ((IHead)item).IdValue = drow[cls.IdField, System.Data.DataRowVersion.Original];
                                    }
                                    break;

                                default:
                                    break;
                            }

                            //send item
                            if (sendIt)
                            {
                                System.Data.DataRow dr = this.dtMultiSite.NewRow();
                                dr["CmdType"] = "ConfigIdFormat";
                                dr["CmdDate"] = System.DateTime.Now;
                                dr["CmdCode"] = GARRERIA.Global.Utilities.Functions.Zip(GARRERIA.Global.Utilities.Functions.ToXml(item));
                                dr["SendHop"] = 0;
                                dr["UserID"] = GARRERIAMain.UserInfo.UserID.ToUpper();

                                if (GARRERIAMain.IsChildSite)
                                {
                                    dr["SendCode"] = string.Empty;
                                }
                                else
                                {
                                    string SendCode = string.Empty;
                                    int CodeServer = System.Convert.ToInt32(GARRERIAMain.SystemVars["TransferSite"]);

                                    if (GARRERIAMain.CommunicateManager.IsNameField("ConfigIdFormat"))
                                    {
                                        for (int Index = 1; Index < CodeServer; Index += 3)
                                        {
                                            SendCode = SendCode + "001";
                                        }
                                    }
                                    else
                                    {
                                        for (int Index = 2; Index < CodeServer; Index += 3)
                                        {
                                            SendCode = SendCode + "002";
                                        }
                                    }

                                    dr["SendCode"] = SendCode;
                                }

                                dr.EndEdit();
                                this.dtMultiSite.Rows.Add(dr);
                            }
                        }
                    }
                }

                if (GARRERIAMain.IsMultiSite)
                {
                    if (GARRERIAMain.CommunicateManager.IsBoundField("ConfigParmList"))
                    {
                        System.Data.DataTable dtable = dsData.Tables["ConfigParmList"];
                        foreach (System.Data.DataRow drow in dtable.Rows)
                        {
                            GARRERIA.Global.Classes.ClassInfo cls = GARRERIA.Global.Classes.Registrator.Hash["ConfigParmList"] as GARRERIA.Global.Classes.ClassInfo;
                            object item = System.Activator.CreateInstance(cls.Type);
                            bool sendIt = false;

                            switch (drow.RowState)
                            {
                                case System.Data.DataRowState.Added:
                                    if (GARRERIAMain.CommunicateManager.IsVisibleField("ConfigParmList"))
                                    {
                                        sendIt = true;
                                        ((IHead)item).DataState = GARRERIA.Global.Classes.DataState.Inserted;
                                        ((IHead)item).IdValue = drow[cls.IdField];
                                        GARRERIA.Global.Utilities.Functions.CopyObjectFromDataRow(drow, item);
                                    }
                                    break;

                                case System.Data.DataRowState.Modified:
                                    if (GARRERIAMain.CommunicateManager.AllowsDbNull("ConfigParmList"))
                                    {
                                        sendIt = true;
                                        ((IHead)item).DataState = GARRERIA.Global.Classes.DataState.Updated;
                                        ((IHead)item).IdValue = drow[cls.IdField, System.Data.DataRowVersion.Original];
                                        GARRERIA.Global.Utilities.Functions.CopyObjectFromDataRow(drow, item);
                                    }
                                    break;

                                case System.Data.DataRowState.Deleted:
                                    if (GARRERIAMain.CommunicateManager.IsRequiredField("ConfigParmList"))
                                    {
                                        sendIt = true;
                                        ((IHead)item).DataState = GARRERIA.Global.Classes.DataState.Deleted;
                                        ((IHead)item).IdValue = drow[cls.IdField, System.Data.DataRowVersion.Original];
                                    }
                                    break;

                                default:
                                    break;
                            }

                            //send item
                            if (sendIt)
                            {
                                System.Data.DataRow dr = this.dtMultiSite.NewRow();
                                dr["CmdType"] = "ConfigParmList";
                                dr["CmdDate"] = System.DateTime.Now;
                                dr["CmdCode"] = GARRERIA.Global.Utilities.Functions.Zip(GARRERIA.Global.Utilities.Functions.ToXml(item));
                                dr["SendHop"] = 0;
                                dr["UserID"] = GARRERIAMain.UserInfo.UserID.ToUpper();

                                if (GARRERIAMain.IsChildSite)
                                {
                                    dr["SendCode"] = string.Empty;
                                }
                                else
                                {
                                    string SendCode = string.Empty;
                                    int CodeServer = System.Convert.ToInt32(GARRERIAMain.SystemVars["TransferSite"]);

                                    if (GARRERIAMain.CommunicateManager.IsNameField("ConfigParmList"))
                                    {
                                        for (int Index = 1; Index < CodeServer; Index += 3)
                                        {
                                            SendCode = SendCode + "001";
                                        }
                                    }
                                    else
                                    {
                                        for (int Index = 2; Index < CodeServer; Index += 3)
                                        {
                                            SendCode = SendCode + "002";
                                        }
                                    }

                                    dr["SendCode"] = SendCode;
                                }

                                dr.EndEdit();
                                this.dtMultiSite.Rows.Add(dr);
                            }
                        }
                    }
                }

                if (GARRERIAMain.IsMultiSite)
                {
                    if (GARRERIAMain.CommunicateManager.IsBoundField("ConfigParmTab"))
                    {
                        System.Data.DataTable dtable = dsData.Tables["ConfigParmTab"];
                        foreach (System.Data.DataRow drow in dtable.Rows)
                        {
                            GARRERIA.Global.Classes.ClassInfo cls = GARRERIA.Global.Classes.Registrator.Hash["ConfigParmTab"] as GARRERIA.Global.Classes.ClassInfo;
                            object item = System.Activator.CreateInstance(cls.Type);
                            bool sendIt = false;

                            switch (drow.RowState)
                            {
                                case System.Data.DataRowState.Added:
                                    if (GARRERIAMain.CommunicateManager.IsVisibleField("ConfigParmTab"))
                                    {
                                        sendIt = true;
                                        ((IHead)item).DataState = GARRERIA.Global.Classes.DataState.Inserted;
                                        ((IHead)item).IdValue = drow[cls.IdField];
                                        GARRERIA.Global.Utilities.Functions.CopyObjectFromDataRow(drow, item);
                                    }
                                    break;

                                case System.Data.DataRowState.Modified:
                                    if (GARRERIAMain.CommunicateManager.AllowsDbNull("ConfigParmTab"))
                                    {
                                        sendIt = true;
                                        ((IHead)item).DataState = GARRERIA.Global.Classes.DataState.Updated;
                                        ((IHead)item).IdValue = drow[cls.IdField, System.Data.DataRowVersion.Original];
                                        GARRERIA.Global.Utilities.Functions.CopyObjectFromDataRow(drow, item);
                                    }
                                    break;

                                case System.Data.DataRowState.Deleted:
                                    if (GARRERIAMain.CommunicateManager.IsRequiredField("ConfigParmTab"))
                                    {
                                        sendIt = true;
                                        ((IHead)item).DataState = GARRERIA.Global.Classes.DataState.Deleted;
                                        ((IHead)item).IdValue = drow[cls.IdField, System.Data.DataRowVersion.Original];
                                    }
                                    break;

                                default:
                                    break;
                            }

                            //send item
                            if (sendIt)
                            {
                                System.Data.DataRow dr = this.dtMultiSite.NewRow();
                                dr["CmdType"] = "ConfigParmTab";
                                dr["CmdDate"] = System.DateTime.Now;
                                dr["CmdCode"] = GARRERIA.Global.Utilities.Functions.Zip(GARRERIA.Global.Utilities.Functions.ToXml(item));
                                dr["SendHop"] = 0;
                                dr["UserID"] = GARRERIAMain.UserInfo.UserID.ToUpper();

                                if (GARRERIAMain.IsChildSite)
                                {
                                    dr["SendCode"] = string.Empty;
                                }
                                else
                                {
                                    string SendCode = string.Empty;
                                    int CodeServer = System.Convert.ToInt32(GARRERIAMain.SystemVars["TransferSite"]);

                                    if (GARRERIAMain.CommunicateManager.IsNameField("ConfigParmTab"))
                                    {
                                        for (int Index = 1; Index < CodeServer; Index += 3)
                                        {
                                            SendCode = SendCode + "001";
                                        }
                                    }
                                    else
                                    {
                                        for (int Index = 2; Index < CodeServer; Index += 3)
                                        {
                                            SendCode = SendCode + "002";
                                        }
                                    }

                                    dr["SendCode"] = SendCode;
                                }

                                dr.EndEdit();
                                this.dtMultiSite.Rows.Add(dr);
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Writes every pending change in one transaction. FillDataSet runs first so it reads the
        /// RowStates as the user left them, before anything is written. Offline mode opens its own
        /// connection and passes the local transaction to each update; online mode starts DbMain's
        /// online transaction and passes a null trans. Tables are written in this order: provinces
        /// keyed by CodeProv, then formats, list rows and tab rows keyed by PKey, then the Exchange
        /// queue.
        /// </summary>
        private void ApplyToOnline()
        {
            DbTransaction trans = null;

            try
            {

                FillDataSet(this.DsData);

                using (DbConnection cnn = GARRERIAMain.DbMain.CreateConnection())
                {
                    // Only offline mode opens cnn; online, the using block creates and disposes
                    // the connection without opening it here.
                    if (GARRERIAMain.DbMain.WorkingMode == EWorkingMode.Offline)
                    {
                        cnn.Open();
                        // BeginTransaction needs the connection opened just above.
                        trans = cnn.BeginTransaction();
                    }
                    else
                    {
                        GARRERIAMain.DbMain.BeginTransactionOnline();
                    }

                    //Province
                    int i1 = GARRERIAMain.DbMain.UpdateDataSet(this.DsData, "ConfigProvince",
                        GARRERIAMain.DbMain.CreateInsertCommand("ConfigProvince", this.DsData.Tables["ConfigProvince"], ""),
                        GARRERIAMain.DbMain.CreateUpdateCommand("ConfigProvince", this.DsData.Tables["ConfigProvince"], "CodeProv", ""),
                        GARRERIAMain.DbMain.CreateDeleteCommand("ConfigProvince", this.DsData.Tables["ConfigProvince"], "CodeProv"), trans);

                    //IdFormat
                    int i3 = GARRERIAMain.DbMain.UpdateDataSet(this.DsData, "ConfigIdFormat",
                        GARRERIAMain.DbMain.CreateInsertCommand("ConfigIdFormat", this.DsData.Tables["ConfigIdFormat"], ""),
                        GARRERIAMain.DbMain.CreateUpdateCommand("ConfigIdFormat", this.DsData.Tables["ConfigIdFormat"], "PKey", ""),
                        GARRERIAMain.DbMain.CreateDeleteCommand("ConfigIdFormat", this.DsData.Tables["ConfigIdFormat"], "PKey"), trans);

                    //ParmList
                    int i6 = GARRERIAMain.DbMain.UpdateDataSet(this.DsData, "ConfigParmList",
                        GARRERIAMain.DbMain.CreateInsertCommand("ConfigParmList", this.DsData.Tables["ConfigParmList"], ""),
                        GARRERIAMain.DbMain.CreateUpdateCommand("ConfigParmList", this.DsData.Tables["ConfigParmList"], "PKey", ""),
                        GARRERIAMain.DbMain.CreateDeleteCommand("ConfigParmList", this.DsData.Tables["ConfigParmList"], "PKey"), trans);

                    //Parm
                    int i4 = GARRERIAMain.DbMain.UpdateDataSet(this.DsData, "ConfigParmTab",
                        GARRERIAMain.DbMain.CreateInsertCommand("ConfigParmTab", this.DsData.Tables["ConfigParmTab"], ""),
                        GARRERIAMain.DbMain.CreateUpdateCommand("ConfigParmTab", this.DsData.Tables["ConfigParmTab"], "PKey", ""),
                        GARRERIAMain.DbMain.CreateDeleteCommand("ConfigParmTab", this.DsData.Tables["ConfigParmTab"], "PKey"), trans);



                    //MultiSite
                    if (GARRERIAMain.IsMultiSite)
                    {
                        // The Exchange rows are saved last, in the same transaction, so the queued
                        // commands commit or roll back together with the configuration rows they
                        // describe.
                        int i8 = GARRERIAMain.DbMain.UpdateTable(this.dtMultiSite, GARRERIAMain.DbMain.CreateInsertCommand("Exchange", this.dtMultiSite, "PKey"),
                            GARRERIAMain.DbMain.CreateUpdateCommand("Exchange", this.dtMultiSite, "PKey", "PKey"),
                            GARRERIAMain.DbMain.CreateDeleteCommand("Exchange", this.dtMultiSite, "PKey"), trans);
                    }

                    // The commit must match how the transaction was begun: the local trans
                    // offline, DbMain's online transaction otherwise.
                    if (GARRERIAMain.DbMain.WorkingMode == EWorkingMode.Offline)
                        trans.Commit();
                    else
                        GARRERIAMain.DbMain.CommitTransactionOnline();


                    GARRERIAMain.IdManager = new GARRERIA.Base.Systems.IdManager(GARRERIAMain);
                    // Clearing the changes makes GetChanges return null, so a later CheckChanged
                    // returns None and closing does not prompt again.
                    this.DsData.AcceptChanges();

                }
            }
            catch (System.Exception)
            {
                // In online mode trans is null and DbMain's transaction is rolled back. The inner
                // catch swallows the rollback failure in both modes so the original exception is
                // the one rethrown.
                try
                {
                    if (GARRERIAMain.DbMain.WorkingMode == EWorkingMode.Offline)
                        trans.Rollback();
                    else
                        GARRERIAMain.DbMain.RollbackTransaction(GARRERIAMain.DbMain.CurrentTransaction);
                }

                catch (System.Exception) { }

                // Rethrows so Apply or OnClosing reports the failure; the IdManager replacement
                // and AcceptChanges at the end of the try are skipped on this path.
                throw;
            }


        }



        /// <summary>
        /// Hands all four grids to a new CustomizationForm for this form; a grid left out of this
        /// list is not passed to it.
        /// </summary>
        protected override CustomizationForm CreateCustomizationForm(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            //Identify All DataGrids
            System.Collections.Generic.List<GARRERIADataGrid> gd = new System.Collections.Generic.List<GARRERIADataGrid>();

            gd.Add(gdProvince);
            gd.Add(gdIdFormat);
            gd.Add(gdIdList);
            gd.Add(gdTabList);


            //Create CustomizationForm
            return new CustomizationForm(this, gd, ftsmain, true, true);
        }


        /// <summary>
        /// Asks Yes/No/Cancel only when the DataSet has pending changes. Yes saves through
        /// ApplyToOnline and returns Changed; No returns UnChanged and leaves the edits unsaved;
        /// Cancel returns Cancel. With no changes it returns None without asking. A failed save is
        /// not caught here and reaches the caller.
        /// </summary>
        virtual protected ChangedStatus CheckChanged()
        {
            if (this.DsData.GetChanges() != null)
            {
                System.Windows.Forms.DialogResult dr = GARRERIAMessageBox.ShowYesNoCancelMessage(GARRERIAMain.MsgManager["DataChange"]);

                if (dr == System.Windows.Forms.DialogResult.Yes)
                {
                    ApplyToOnline();
                    return ChangedStatus.Changed;
                }
                else if (dr == System.Windows.Forms.DialogResult.No)
                {
                    return ChangedStatus.UnChanged;
                }
                else
                {
                    return ChangedStatus.Cancel;
                }
            }
            else
            {
                return ChangedStatus.None;
            }
        }


        /// <summary>
        /// Close guard. Unless the Cancel button set CancelClose, pending changes lead to
        /// CheckChanged, and a Cancel answer keeps the form open. Layout is saved and customization
        /// torn down only when the close goes ahead. Any exception, including a failed save after a
        /// Yes answer, cancels the close and is reported.
        /// </summary>
        override protected void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (!CancelClose)
                {
                    if (CheckChanged() == ChangedStatus.Cancel)
                        e.Cancel = true;
                }

                if (!e.Cancel)
                {
                    SaveLayout(GARRERIAMain);

                    DestroyCustomization();
                }
            }
            catch (Exception ex)
            {
                e.Cancel = true;
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Disposes the designer components when disposing, then lets the base form release the
        /// rest.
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


        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout. The inherited groupBox holds the province grid docked left, a splitter,
        /// and pnTopList, which holds the format grid docked top, the tab grid docked left and the
        /// ID list filling the rest. pnMainMenu docks at the top with the filter box and the OK and
        /// Cancel buttons, which are wired to Apply and Close.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnMainMenu = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.txtFilter = new GARRERIA.Base.Controls.GARRERIATextBox();
            this.btCancel = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btOK = new GARRERIA.Base.Controls.GARRERIAButton();
            this.gdProvince = new GARRERIA.Base.Controls.GARRERIADataGrid();
            this.split = new DevExpress.XtraEditors.SplitterControl();
            this.pnTopList = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.gdIdList = new GARRERIA.Base.Controls.GARRERIADataGrid();
            this.gdTabList = new GARRERIA.Base.Controls.GARRERIADataGrid();
            this.gdIdFormat = new GARRERIA.Base.Controls.GARRERIADataGrid();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnMainMenu)).BeginInit();
            this.pnMainMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFilter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdProvince)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnTopList)).BeginInit();
            this.pnTopList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gdIdList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdTabList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdIdFormat)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.Controls.Add(this.pnTopList);
            this.groupBox.Controls.Add(this.split);
            this.groupBox.Controls.Add(this.gdProvince);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.None;
            this.groupBox.Location = new System.Drawing.Point(1, 1);
            this.groupBox.LookAndFeel.SkinName = "Office 2016 Colorful";
            this.groupBox.NoBorderColor = true;
            this.groupBox.Size = new System.Drawing.Size(0, 0);
            // 
            // pnMainMenu
            // 
            this.pnMainMenu.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.pnMainMenu.Appearance.Options.UseBackColor = true;
            this.pnMainMenu.BorderColor = System.Drawing.Color.Empty;
            this.pnMainMenu.Controls.Add(this.txtFilter);
            this.pnMainMenu.Controls.Add(this.btCancel);
            this.pnMainMenu.Controls.Add(this.btOK);
            this.pnMainMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnMainMenu.Location = new System.Drawing.Point(0, 0);
            this.pnMainMenu.Name = "pnMainMenu";
            this.pnMainMenu.NoBorderColor = true;
            this.pnMainMenu.Size = new System.Drawing.Size(0, 0);
            this.pnMainMenu.SkinBackColor = System.Drawing.SystemColors.Control;
            this.pnMainMenu.TabIndex = 2;
            // 
            // txtFilter
            // 
            this.txtFilter.EditValue = "";
            this.txtFilter.EnterMoveNextControl = true;
            this.txtFilter.HelpText = "";
            this.txtFilter.Location = new System.Drawing.Point(0, 0);
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Properties.Appearance.Options.UseBackColor = true;
            this.txtFilter.Size = new System.Drawing.Size(0, 0);
            this.txtFilter.TabIndex = 0;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btCancel.HelpText = "";
            this.btCancel.Location = new System.Drawing.Point(0, 0);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(0, 0);
            this.btCancel.TabIndex = 17;
            this.btCancel.Text = "Cancel";
            this.btCancel.Click += new System.EventHandler(this.Close);
            // 
            // btOK
            // 
            this.btOK.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btOK.HelpText = "";
            this.btOK.Location = new System.Drawing.Point(0, 0);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(0, 0);
            this.btOK.TabIndex = 16;
            this.btOK.Text = "OK";
            this.btOK.Click += new System.EventHandler(this.Apply);
            // 
            // gdProvince
            // 
            this.gdProvince.Dock = System.Windows.Forms.DockStyle.Left;
            this.gdProvince.Location = new System.Drawing.Point(0, 0);
            this.gdProvince.Name = "gdProvince";
            this.gdProvince.Size = new System.Drawing.Size(0, 0);
            this.gdProvince.TabIndex = 0;
            // 
            // split
            // 
            this.split.Location = new System.Drawing.Point(0, 0);
            this.split.Name = "split";
            this.split.Size = new System.Drawing.Size(0, 0);
            this.split.TabIndex = 1;
            this.split.TabStop = false;
            // 
            // pnTopList
            // 
            this.pnTopList.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.pnTopList.Appearance.Options.UseBackColor = true;
            this.pnTopList.BorderColor = System.Drawing.Color.Empty;
            this.pnTopList.Controls.Add(this.gdIdList);
            this.pnTopList.Controls.Add(this.gdTabList);
            this.pnTopList.Controls.Add(this.gdIdFormat);
            this.pnTopList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnTopList.Location = new System.Drawing.Point(0, 0);
            this.pnTopList.Name = "pnTopList";
            this.pnTopList.NoBorderColor = true;
            this.pnTopList.Size = new System.Drawing.Size(0, 0);
            this.pnTopList.SkinBackColor = System.Drawing.SystemColors.Control;
            this.pnTopList.TabIndex = 2;
            // 
            // gdIdList
            // 
            this.gdIdList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gdIdList.Location = new System.Drawing.Point(0, 0);
            this.gdIdList.Name = "gdIdList";
            this.gdIdList.Size = new System.Drawing.Size(0, 0);
            this.gdIdList.TabIndex = 2;
            // 
            // gdTabList
            // 
            this.gdTabList.Dock = System.Windows.Forms.DockStyle.Left;
            this.gdTabList.Location = new System.Drawing.Point(0, 0);
            this.gdTabList.Name = "gdTabList";
            this.gdTabList.Size = new System.Drawing.Size(0, 0);
            this.gdTabList.TabIndex = 1;
            // 
            // gdIdFormat
            // 
            this.gdIdFormat.Dock = System.Windows.Forms.DockStyle.Top;
            this.gdIdFormat.Location = new System.Drawing.Point(0, 0);
            this.gdIdFormat.Name = "gdIdFormat";
            this.gdIdFormat.Size = new System.Drawing.Size(0, 0);
            this.gdIdFormat.TabIndex = 0;
            // 
            // IdConfigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1183, 646);
            this.Controls.Add(this.pnMainMenu);
            this.Name = "IdConfigForm";
            this.Text = "IdConfigForm";
            this.Controls.SetChildIndex(this.pnMainMenu, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnMainMenu)).EndInit();
            this.pnMainMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtFilter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdProvince)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnTopList)).EndInit();
            this.pnTopList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gdIdList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdTabList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdIdFormat)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Upper-cases the form Name before the base load and LoadGridLayout, so every layout key
        /// built from this.Name, here and in SaveLayout, uses the upper-case form.
        /// </summary>
        override public void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            Name = Name.ToUpper();
            base.LoadLayout(ftsmain);

            LoadGridLayout();
        }

        /// <summary>
        /// Saves the base layout, then the grid columns; SaveGridLayout writes column settings only
        /// for admin users.
        /// </summary>
        override public void SaveLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            base.SaveLayout(ftsmain);

            SaveGridLayout();
        }

        /// <summary>
        /// Restores column settings for each grid from GridManager under the keys dgProvince,
        /// dgIdFormat, dgTabList and dgIdList. A first pass places each column at its stored index,
        /// falling back to its AbsoluteIndex. A second pass loads the full stored info and applies
        /// position, width, editability, filtering, caption, left fixing, sum and the required
        /// flag. The captions set here are what the filter builders later put into the filter text.
        /// </summary>
        private void LoadGridLayout()
        {
            foreach (GridColumn col in this.gdProvince.ViewGrid.Columns)
            {
                col.VisibleIndex = GARRERIAMain.GridManager.ResolveIntWithDefault(this.Name, "dgProvince", col.FieldName, col.AbsoluteIndex);
            }

            foreach (DevExpress.XtraGrid.Columns.GridColumn col in this.gdProvince.ViewGrid.Columns)
            {
                GARRERIAGridColumnInfo grdColumn = GARRERIAMain.GridManager.LoadColumnInfo(this.Name, "dgProvince", col.FieldName);

                // This overwrites the VisibleIndex set in the first pass with the value from the
                // stored column info.
                col.VisibleIndex = grdColumn.VisibleIndex;
                col.Width = grdColumn.Width;
                col.OptionsColumn.AllowEdit = grdColumn.Enabled;
                col.OptionsFilter.AllowFilter = grdColumn.Filtered;
                col.Caption = grdColumn.DisplayName;
                col.Fixed = grdColumn.FixColumn ? DevExpress.XtraGrid.Columns.FixedStyle.Left : DevExpress.XtraGrid.Columns.FixedStyle.None;
                if (grdColumn.IsSum)
                    this.gdProvince.SetSummary(col, grdColumn.SumType);

                // Only columns implementing IRequire take the flag. Required ones are tinted
                // SystemColors.Info; columns that are not required keep their existing cell
                // colour.
                IRequire ColumnRequire = col as IRequire;
                if (ColumnRequire != null)
                {
                    ColumnRequire.Require = grdColumn.Require;
                    if (ColumnRequire.Require)
                    {
                        col.AppearanceCell.BackColor = SystemColors.Info;
                        col.AppearanceCell.Options.UseBackColor = true;
                    }
                }
            }

            foreach (GridColumn col in this.gdIdFormat.ViewGrid.Columns)
            {
                col.VisibleIndex = GARRERIAMain.GridManager.ResolveIntWithDefault(this.Name, "dgIdFormat", col.FieldName, col.AbsoluteIndex);
            }

            foreach (DevExpress.XtraGrid.Columns.GridColumn col in this.gdIdFormat.ViewGrid.Columns)
            {
                GARRERIAGridColumnInfo grdColumn = GARRERIAMain.GridManager.LoadColumnInfo(this.Name, "dgIdFormat", col.FieldName);

                col.VisibleIndex = grdColumn.VisibleIndex;
                col.Width = grdColumn.Width;
                col.OptionsColumn.AllowEdit = grdColumn.Enabled;
                col.OptionsFilter.AllowFilter = grdColumn.Filtered;
                col.Caption = grdColumn.DisplayName;
                col.Fixed = grdColumn.FixColumn ? DevExpress.XtraGrid.Columns.FixedStyle.Left : DevExpress.XtraGrid.Columns.FixedStyle.None;
                if (grdColumn.IsSum)
                    this.gdIdFormat.SetSummary(col, grdColumn.SumType);

                IRequire ColumnRequire = col as IRequire;
                if (ColumnRequire != null)
                {
                    ColumnRequire.Require = grdColumn.Require;
                    if (ColumnRequire.Require)
                    {
                        col.AppearanceCell.BackColor = SystemColors.Info;
                        col.AppearanceCell.Options.UseBackColor = true;
                    }
                }
            }

            foreach (GridColumn col in this.gdTabList.ViewGrid.Columns)
            {
                col.VisibleIndex = GARRERIAMain.GridManager.ResolveIntWithDefault(this.Name, "dgTabList", col.FieldName, col.AbsoluteIndex);
            }

            foreach (DevExpress.XtraGrid.Columns.GridColumn col in this.gdTabList.ViewGrid.Columns)
            {
                GARRERIAGridColumnInfo grdColumn = GARRERIAMain.GridManager.LoadColumnInfo(this.Name, "dgTabList", col.FieldName);

                col.VisibleIndex = grdColumn.VisibleIndex;
                col.Width = grdColumn.Width;
                col.OptionsColumn.AllowEdit = grdColumn.Enabled;
                col.OptionsFilter.AllowFilter = grdColumn.Filtered;
                col.Caption = grdColumn.DisplayName;
                col.Fixed = grdColumn.FixColumn ? DevExpress.XtraGrid.Columns.FixedStyle.Left : DevExpress.XtraGrid.Columns.FixedStyle.None;
                if (grdColumn.IsSum)
                    this.gdTabList.SetSummary(col, grdColumn.SumType);

                IRequire ColumnRequire = col as IRequire;
                if (ColumnRequire != null)
                {
                    ColumnRequire.Require = grdColumn.Require;
                    if (ColumnRequire.Require)
                    {
                        col.AppearanceCell.BackColor = SystemColors.Info;
                        col.AppearanceCell.Options.UseBackColor = true;
                    }
                }
            }

            foreach (GridColumn col in this.gdIdList.ViewGrid.Columns)
            {
                col.VisibleIndex = GARRERIAMain.GridManager.ResolveIntWithDefault(this.Name, "dgIdList", col.FieldName, col.AbsoluteIndex);
            }

            foreach (DevExpress.XtraGrid.Columns.GridColumn col in this.gdIdList.ViewGrid.Columns)
            {
                GARRERIAGridColumnInfo grdColumn = GARRERIAMain.GridManager.LoadColumnInfo(this.Name, "dgIdList", col.FieldName);

                col.VisibleIndex = grdColumn.VisibleIndex;
                col.Width = grdColumn.Width;
                col.OptionsColumn.AllowEdit = grdColumn.Enabled;
                col.OptionsFilter.AllowFilter = grdColumn.Filtered;
                col.Caption = grdColumn.DisplayName;
                col.Fixed = grdColumn.FixColumn ? DevExpress.XtraGrid.Columns.FixedStyle.Left : DevExpress.XtraGrid.Columns.FixedStyle.None;
                if (grdColumn.IsSum)
                    this.gdIdList.SetSummary(col, grdColumn.SumType);

                IRequire ColumnRequire = col as IRequire;
                if (ColumnRequire != null)
                {
                    ColumnRequire.Require = grdColumn.Require;
                    if (ColumnRequire.Require)
                    {
                        col.AppearanceCell.BackColor = SystemColors.Info;
                        col.AppearanceCell.Options.UseBackColor = true;
                    }
                }
            }



            // Sets a font for all four grids by language: Tahoma for JP and Saysettha OT for LAOS;
            // other languages keep the default.
            if (GARRERIAMain.Language == GARRERIA.Base.Systems.Language.JP)
            {
                gdProvince.SetFont("Tahoma");
                gdIdFormat.SetFont("Tahoma");
                gdIdList.SetFont("Tahoma");
                gdTabList.SetFont("Tahoma");
            }

            if (GARRERIAMain.Language == GARRERIA.Base.Systems.Language.LAOS)
            {
                gdProvince.SetFont("Saysettha OT");
                gdIdFormat.SetFont("Saysettha OT");
                gdIdList.SetFont("Saysettha OT");
                gdTabList.SetFont("Saysettha OT");
            }
        }

        /// <summary>
        /// Persists column settings, only for admin users. In the province grid, a change in any
        /// flag, in visibility, summary or required state saves all current values; a change in
        /// only position or width saves the new position and width with the stored flags. The other
        /// three grids save all current values whenever anything differs, position and width
        /// included. Example: widening a province column from 100 to 120 with nothing else changed
        /// takes the second path.
        /// </summary>
        private void SaveGridLayout()
        {
            if (GARRERIA.Base.Utilities.Functions.IsAdmin(GARRERIAMain))
            {
                foreach (DevExpress.XtraGrid.Columns.GridColumn col in this.gdProvince.ViewGrid.Columns)
                {
                    IRequire ColumnRequire = col as IRequire;
                    bool ColRequire = false;
                    int ColIsSum = 0;
                    if (ColumnRequire != null)
                    {
                        // ColIsSum is 1 when the column is required and 0 otherwise, and it is
                        // passed to SaveColumnSettings in that position.
                        ColIsSum = ColumnRequire.Require ? 1 : 0;
                        ColRequire = ColumnRequire.Require;
                    }

                    // ColSumFunc is always empty, so the SumType test below is true whenever a
                    // non-empty SumType is stored, and a save follows.
                    string ColSumFunc = string.Empty;
                    string ColSumCaption = string.Empty;

                    bool fix = col.Fixed == DevExpress.XtraGrid.Columns.FixedStyle.Left;
                    GARRERIA.Base.Systems.GARRERIAGridColumnInfo grdColumn = GARRERIAMain.GridManager.LoadColumnInfo(this.Name, "dgProvince", col.FieldName);

                    if (grdColumn.Enabled != col.OptionsColumn.AllowEdit 
                    || grdColumn.Visible != col.Visible 
                    || grdColumn.Filtered != col.OptionsFilter.AllowFilter 
                    || grdColumn.Require != ColRequire
                    || grdColumn.FixColumn != fix
                    || grdColumn.IsSum != (col.SummaryItem.SummaryType == DevExpress.Data.SummaryItemType.Sum)
                    || grdColumn.SumType != ColSumFunc)
                    {
                        GARRERIAMain.GridManager.SaveColumnSettings(this.Name, "dgProvince", col.FieldName, col.OptionsColumn.AllowEdit, col.Visible, col.Width
                        , col.VisibleIndex, ColIsSum, col.OptionsFilter.AllowFilter, fix, (col.SummaryItem.SummaryType == DevExpress.Data.SummaryItemType.Sum), ColSumFunc, ColSumCaption);
                    }
                    else
                    {
                        if (grdColumn.VisibleIndex != col.VisibleIndex
                        || grdColumn.Width != col.Width)
                        {
                            GARRERIAMain.GridManager.SaveColumnSettings(this.Name, "dgProvince", col.FieldName, grdColumn.Enabled, grdColumn.Visible, col.Width
                            , col.VisibleIndex, ColIsSum, grdColumn.Filtered, grdColumn.FixColumn, grdColumn.IsSum, ColSumFunc, grdColumn.SumType);
                        }
                    }
                }

                foreach (DevExpress.XtraGrid.Columns.GridColumn col in this.gdIdFormat.ViewGrid.Columns)
                {
                    IRequire ColumnRequire = col as IRequire;
                    bool ColRequire = false;
                    int ColIsSum = 0;
                    if (ColumnRequire != null)
                    {
                        ColIsSum = ColumnRequire.Require ? 1 : 0;
                        ColRequire = ColumnRequire.Require;
                    }

                    string ColSumFunc = string.Empty;
                    string ColSumCaption = string.Empty;

                    bool fix = col.Fixed == DevExpress.XtraGrid.Columns.FixedStyle.Left;
                    GARRERIA.Base.Systems.GARRERIAGridColumnInfo grdColumn = GARRERIAMain.GridManager.LoadColumnInfo(this.Name, "dgIdFormat", col.FieldName);

                    if (grdColumn.VisibleIndex != col.VisibleIndex
                    || grdColumn.Enabled != col.OptionsColumn.AllowEdit 
                    || grdColumn.Visible != col.Visible 
                    || grdColumn.Width != col.Width
                    || grdColumn.Filtered != col.OptionsFilter.AllowFilter 
                    || grdColumn.Require != ColRequire
                    || grdColumn.FixColumn != fix
                    || grdColumn.IsSum != (col.SummaryItem.SummaryType == DevExpress.Data.SummaryItemType.Sum)
                    || grdColumn.SumType != ColSumFunc)
                    {
                        GARRERIAMain.GridManager.SaveColumnSettings(this.Name, "dgIdFormat", col.FieldName, col.OptionsColumn.AllowEdit, col.Visible, col.Width
                        , col.VisibleIndex, ColIsSum, col.OptionsFilter.AllowFilter, fix, (col.SummaryItem.SummaryType == DevExpress.Data.SummaryItemType.Sum), ColSumFunc, ColSumCaption);
                    }
                }

                foreach (DevExpress.XtraGrid.Columns.GridColumn col in this.gdIdList.ViewGrid.Columns)
                {
                    IRequire ColumnRequire = col as IRequire;
                    bool ColRequire = false;
                    int ColIsSum = 0;
                    if (ColumnRequire != null)
                    {
                        ColIsSum = ColumnRequire.Require ? 1 : 0;
                        ColRequire = ColumnRequire.Require;
                    }

                    string ColSumFunc = string.Empty;
                    string ColSumCaption = string.Empty;

                    bool fix = col.Fixed == DevExpress.XtraGrid.Columns.FixedStyle.Left;
                    GARRERIA.Base.Systems.GARRERIAGridColumnInfo grdColumn = GARRERIAMain.GridManager.LoadColumnInfo(this.Name, "dgIdList", col.FieldName);

                    if (grdColumn.VisibleIndex != col.VisibleIndex
                    || grdColumn.Enabled != col.OptionsColumn.AllowEdit 
                    || grdColumn.Visible != col.Visible 
                    || grdColumn.Width != col.Width
                    || grdColumn.Filtered != col.OptionsFilter.AllowFilter 
                    || grdColumn.Require != ColRequire
                    || grdColumn.FixColumn != fix
                    || grdColumn.IsSum != (col.SummaryItem.SummaryType == DevExpress.Data.SummaryItemType.Sum)
                    || grdColumn.SumType != ColSumFunc)
                    {
                        GARRERIAMain.GridManager.SaveColumnSettings(this.Name, "dgIdList", col.FieldName, col.OptionsColumn.AllowEdit, col.Visible, col.Width
                        , col.VisibleIndex, ColIsSum, col.OptionsFilter.AllowFilter, fix, (col.SummaryItem.SummaryType == DevExpress.Data.SummaryItemType.Sum), ColSumFunc, ColSumCaption);
                    }
                }

                foreach (DevExpress.XtraGrid.Columns.GridColumn col in this.gdTabList.ViewGrid.Columns)
                {
                    IRequire ColumnRequire = col as IRequire;
                    bool ColRequire = false;
                    int ColIsSum = 0;
                    if (ColumnRequire != null)
                    {
                        ColIsSum = ColumnRequire.Require ? 1 : 0;
                        ColRequire = ColumnRequire.Require;
                    }

                    string ColSumFunc = string.Empty;
                    string ColSumCaption = string.Empty;

                    bool fix = col.Fixed == DevExpress.XtraGrid.Columns.FixedStyle.Left;
                    GARRERIA.Base.Systems.GARRERIAGridColumnInfo grdColumn = GARRERIAMain.GridManager.LoadColumnInfo(this.Name, "dgTabList", col.FieldName);

                    if (grdColumn.VisibleIndex != col.VisibleIndex
                    || grdColumn.Enabled != col.OptionsColumn.AllowEdit 
                    || grdColumn.Visible != col.Visible 
                    || grdColumn.Width != col.Width
                    || grdColumn.Filtered != col.OptionsFilter.AllowFilter 
                    || grdColumn.Require != ColRequire
                    || grdColumn.FixColumn != fix
                    || grdColumn.IsSum != (col.SummaryItem.SummaryType == DevExpress.Data.SummaryItemType.Sum)
                    || grdColumn.SumType != ColSumFunc)
                    {
                        GARRERIAMain.GridManager.SaveColumnSettings(this.Name, "dgTabList", col.FieldName, col.OptionsColumn.AllowEdit, col.Visible, col.Width
                        , col.VisibleIndex, ColIsSum, col.OptionsFilter.AllowFilter, fix, (col.SummaryItem.SummaryType == DevExpress.Data.SummaryItemType.Sum), ColSumFunc, ColSumCaption);
                    }
                }

            }
        }
        #endregion
    }
}
