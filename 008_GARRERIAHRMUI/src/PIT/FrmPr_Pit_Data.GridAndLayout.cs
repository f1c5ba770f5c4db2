/*
 * Drives the grid and department tree of a PIT data editing form built on a shared list-editing
 * base. LoadData creates the Pr_Pit_Data business object on its first call; on later calls it
 * copies the form's filter fields into it before reloading. LayoutGrid and LoadLayout then shape
 * the grid and toolbar. Focusing a tree node records that node's id and parent id. A committed
 * cell edit is written back through the binding and the business object, then UpdateAllColumn and
 * ApplyConfigFormulas run. SaveLayout stores each context-menu item's settings through the grid
 * manager.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareUI.Common;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Nodes;

using GARRERIA.HRMBusiness.PR;

namespace GARRERIA.HRMUI.PIT
{
    public partial class FrmPr_Pit_Data : FrmDataEditList
    {

        #region Function

        /// <summary>
        /// Adds a row-level format condition that colours rows whose POSITION_CODE equals 0; any
        /// error is shown in a message box rather than rethrown.
        /// </summary>
        private void ApplyHighlightCondition()
        {
            try
            {
                StyleFormatCondition sfc1 = new StyleFormatCondition(FormatConditionEnum.Equal, grid.ViewGrid.Columns["POSITION_CODE"], null, 0);
                var color = "#CEFED1";
                // Makes the whole row take the back colour, not only the POSITION_CODE cell.
                sfc1.ApplyToRow = true;
                sfc1.Appearance.BackColor = Functions.String2Color(color);
                this.grid.ViewGrid.FormatConditions.Add(sfc1);
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
        #endregion

        #region Member functions

        public override void BindTreeList()
        {
            // The tree is built from the department table, keyed by the id field and labelled by
            // the name field.
            treeList.CreateTreeList(DataObject.DataSet.Tables[Constants.TABLE_DEPARTMENT], Constants.FIELD_ID, Constants.FIELD_NAME);
            treeList.SetTextColumn(DataObject.GetFieldInfo(Constants.FIELD_ID), Constants.TREE_ID_VISIBLE);
            treeList.SetTextColumn(DataObject.GetFieldInfo(Constants.FIELD_NAME), Constants.TREE_NAME_VISIBLE);
            treeList.SetTextColumn(DataObject.GetFieldInfo(Constants.FIELD_LEVEL), Constants.TREE_LEVEL_VISIBLE);


            // Binds only after the id, name and level text columns have been set up.
            treeList.BindData();
        }

        public override void FocusedNodeChanged(TreeListNode node)
        {
            try
            {
                // Clearing the ids first means a failure while reading the new node's record
                // leaves them empty instead of holding the previous node's values.
                this.currentNodeId = string.Empty;
                this.currentParentId = string.Empty;
                base.FocusedNodeChanged(node);
                // The node's record must be a DataRowView, or the cast throws and the exception
                // manager handles it.
                this.currentNodeId = ((DataRowView)this.TreeList.GetDataRecordByNode(node))[this.RelTreeListIdField].ToString();
                this.currentParentId = ((DataRowView)this.TreeList.GetDataRecordByNode(node))[this.ParentRelGridIdField].ToString();


                // Runs after the base handler, so the row indicator is sized to the row count the
                // grid now shows.
                this.grid.SetIndicatorWidth(this.grid.ViewGrid.RowCount);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Maps a table name to a list form type through GetTypeDic.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Maps a table name to a detail edit form type through GetTypeDic.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }

        public override void GridValidatingCell(GridView gridview, BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                BaseEdit edit = gridview.ActiveEditor;

                if ((gridview.ActiveEditor as LookUpEdit) != null) return;
                // Only non-null text editors or check editors continue; lookup editors were
                // already excluded above.
                if (!(((gridview.ActiveEditor as TextEdit) != null && edit != null) || (gridview.ActiveEditor as CheckEdit) != null)) return;
                // Editors without a Tag are left to the default validation.
                if (edit.Tag == null) return;
                if (gridview.FocusedColumn == null) return;
                // Negative handles, such as group rows, are not written back.
                if (gridview.FocusedRowHandle < 0) return;
                GridColumn col = gridview.FocusedColumn;
                Int32 row = gridview.FocusedRowHandle;
                // The value goes into the grid, the binding edit is ended, and DataObject.EndEdit
                // follows, so the business object holds the new value before recalculation reads
                // it.
                grid.SetValue(row, col.FieldName, e.Value);
                grid.BindingContext[grid.DataSource, grid.DataMember].EndCurrentEdit();
                DataObject.EndEdit();




                // A null CODE makes ToString throw, which sends the error to the message box and
                // skips recalculation.
                string name = gridview.GetRowCellValue(row, "CODE").ToString();
                // Columns whose field name starts with CHK, compared case-insensitively (for
                // example CHK or chk_x), never trigger recalculation.
                if(!col.FieldName.ToUpper().StartsWith("CHK"))
                {
                    // Recalculation runs when the column's runtime type is exactly GridColumn, not
                    // a subclass.
                    if (col.GetType().FullName == "DevExpress.XtraGrid.Columns.GridColumn" || 
                       col.ColumnType.Name == "DevExpress.XtraGrid.Columns.GridColumn" || 
                       col.ColumnType.Name == "DevExpress.XtraGrid.Columns.GridColumn")
                    {
                        // All columns are updated first, then the configured formulas are applied
                        // on top of them.
                        pitData.UpdateAllColumn(true);
                        ApplyConfigFormulas();
                    }
                };                
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        public override void GridColumnHeaderCustomDraw(ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                // The event can fire for headers with no column, which are skipped. Any drawing
                // error is swallowed so painting continues.
                if (e.Column == null) return;
                e.Column.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                e.Column.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            }
            catch { }
        }

        public override void LoadData()
        {
            // On the first call, pitData is set to the same object cast to Pr_Pit_Data, and config
            // loads with an empty key.
            if (DataObject == null)
            {
                DataObject = new Pr_Pit_Data(this.GARRERIAMain, true);
                pitData = (Pr_Pit_Data)DataObject;
                pitData.LoadDataConfig(string.Empty);

            }
            else
            {
                // The filter fields must be set before LoadData so that the reload uses them.
                // Config then reloads under this form's name.
                pitData.Condittion = condition;
                pitData.TypeData = dataType;
                pitData.TypeData_Base = baseDataType;
                pitData.Time_TMP = timeFilter;
                pitData.Day_Start = dayStart;
                pitData.Day_End = dayEnd;
                pitData.LoadData();
                pitData.LoadDataConfig(this.Name);
            }
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

            ToolBar.NewVisible = BarItemVisibility.Always;
            ToolBar.SaveNewVisible = BarItemVisibility.Always;
            ToolBar.CopyVisible = BarItemVisibility.Always;
            ToolBar.SaveVisible = BarItemVisibility.Always;
            ToolBar.RefreshVisible = BarItemVisibility.Always;
            ToolBar.UndoVisible = BarItemVisibility.Always;

            ToolBar.ImportExcelVisible = BarItemVisibility.Always;
            ToolBar.ConfigVisible = BarItemVisibility.Always;

            // Evaluates to 10,000 × 8,000 = 80,000,000, cast before multiplying; the result fits
            // in an int.
            toolTipController.AutoPopDelay = (int)TimeSpan.TicksPerMillisecond * 8000;
            grid.ToolTipController = toolTipController;
        }

        protected override void LayoutGrid()
        {
            base.LayoutGrid();

            // A 35-pixel header row, together with the word wrap set in the header draw handler,
            // leaves room for two-line captions.
            grid.ViewGrid.ColumnPanelRowHeight = 35;
            grid.ViewGrid.OptionsView.ShowColumnHeaders = true;
            grid.ViewGrid.OptionsMenu.EnableColumnMenu = true;
            grid.ViewGrid.OptionsView.ShowGroupPanel = true;
            grid.ViewGrid.OptionsView.ShowAutoFilterRow = false;
            // Each column named in this method must exist in the view, or the indexer returns null
            // and the call throws.
            grid.ViewGrid.Columns["GROUP_CONCAT"].Group();
            grid.ViewGrid.ExpandAllGroups();
            // Opens editing on the listed identity, deduction, dependant and income columns.
            grid.ViewGrid.Columns["CHK"].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns["EMPLOYEE_CODE"].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns["EMPLOYEE_CV_CODE"].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns["CODE"].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns["NAME_VN"].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns["COMPANY_CODE"].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns["BRANCH_CODE"].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns["DEPARTMENT_CODE"].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns["DEPARTMENT_NAME"].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns["GROUP_CODE"].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns["GROUP_NAME"].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns["POSITION_CODE"].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns["POSITION_NAME"].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns["TAXDEDUCT"].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns["TAXDEDUCTDEPEN"].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns["NUM_DEPEN"].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns["TOTAL_TAXDEDUCTDEPEN"].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns["TAXINCOME"].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns["TAXINCOMETRIAL"].OptionsColumn.AllowEdit = true;
        }

        public override void SetControls()
        {
            // The period combo cannot be changed here, and the calculator uses the default font at
            // size 12.
            periodCombo.ComboBox.Enabled = false;
            calculator.Calculator.Font = new Font(GARRERIA.ShareUI.Constants.FONT_DEFAULT, 12);
        }

        public override void SaveLayout(GARRERIAMain ftsmain)
        {
            base.SaveLayout(ftsmain);

            // The separator test reads grid.ContextMenuStrip at the same index as gridContextMenu,
            // so the two menus are expected to match item for item.
            if (this.gridContextMenu != null)
            {
                ToolStripItem item;
                for (var i = 0 ; i < this.gridContextMenu.Items.Count; i++)
                {
                    if (this.grid.ContextMenuStrip.Items[i] is ToolStripSeparator) continue;
                    item = this.gridContextMenu.Items[i];

                    // Stores each item's name, Available state, width and image index under this
                    // form's name and the toolstrip visibility key.
                    this.GARRERIAMain.GridManager.SetDefaultLayoutOnGrid(this.Name, Constants.FORM_ToolStrip, item.Name, true, item.Available, item.Width, item.ImageIndex, 0, false, false, false, Constants.FORM_KEY_TOOLSTRIP_VISIBLE, "");
                }
            }

        }
    }

    #endregion
}
