/*
 * Shows and edits, in a grid, the component maintenance rows tied to an asset number, on top of
 * the FrmDataEditList base form. Each constructor builds the designer layout, configures the grid
 * and restores the saved layout. It then points the As_Assets_Component_Maintain data object
 * either at an asset number or at the condition 0=1, and loads it. LoadData creates that object
 * once and keeps it both as DataObject and as the typed field pAs_Assets_Component_Detail, so it
 * has to run before that field is used. BindGrid lays out the columns. A cell-change handler
 * attached in LoadLayout recomputes DateEnd from DateStart, DateDue and the asset type.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.ASM;
using GARRERIA.ShareUI.Common;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.ASM
{
    public class FrmAs_Assets_Component_Maintain_EditList : FrmDataEditList
    {
        /// <summary>
        /// Typed reference to the same object as DataObject, assigned by LoadData and null until
        /// then.
        /// </summary>
        public As_Assets_Component_Maintain pAs_Assets_Component_Detail;
        private bool fisDlg;
        private IContainer components;

        /// <summary>
        /// Asset number whose components are shown; it stays empty in the single-argument
        /// constructor.
        /// </summary>
        public string pAssetNo = string.Empty;

        public FrmAs_Assets_Component_Maintain_EditList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// isdlg picks the toolbar: outside a dialog, the save, navigation, undo, filter and close
        /// buttons are shown, while a dialog only adds Print.
        /// </summary>
        public FrmAs_Assets_Component_Maintain_EditList(GARRERIAMain ftsmain, string assetNO, bool isshowtoolbar, bool isdlg, bool isNew)
            : base(ftsmain, isdlg)
        {
            pAssetNo = assetNO;
            fisDlg = isdlg;
            InitializeComponent();
            ShowTextFooter = true;
            ShowGroupPanel = false;
            if (!isdlg)
            {
                ToolBar.CloseVisible = BarItemVisibility.Always;
                ToolBar.CopyVisible = BarItemVisibility.Always;
                ToolBar.SaveCloseVisible = BarItemVisibility.Always;
                ToolBar.FilterVisible = BarItemVisibility.Always;
                ToolBar.PreviousVisible = BarItemVisibility.Always;
                ToolBar.NextVisible = BarItemVisibility.Always;
                ToolBar.RefreshVisible = BarItemVisibility.Always;
                ToolBar.UndoVisible = BarItemVisibility.Always;
                ToolBar.HelpVisible = BarItemVisibility.Always;
                ToolBar.SaveCloseVisible = BarItemVisibility.Always;
                ToolBar.SaveVisible = BarItemVisibility.Always;
                ToolBar.SaveNewVisible = BarItemVisibility.Always;
                ToolBar.SaveEnable = true;
            }
            else
            {
                ToolBar.PrintVisible = BarItemVisibility.Always;
            }
            base.ConfigGrid();
            base.LoadLayout();
            // LoadData runs here because it assigns pAs_Assets_Component_Detail, which the next
            // line dereferences.
            LoadData();
            pAs_Assets_Component_Detail.Assets_No = assetNO;
            pAs_Assets_Component_Detail.LoadData();
        }

        public FrmAs_Assets_Component_Maintain_EditList(GARRERIAMain ftsmain, string assetNO)
            : base(ftsmain)
        {
            pAssetNo = string.Empty;
            InitializeComponent();
            ShowTextFooter = false;
            base.ConfigGrid();
            base.LoadLayout();
            pAssetNo = assetNO;
            pAs_Assets_Component_Detail.Assets_No = assetNO;
            pAs_Assets_Component_Detail.LoadData();
        }

        public FrmAs_Assets_Component_Maintain_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            pAssetNo = string.Empty;
            InitializeComponent();
            ShowTextFooter = false;
            base.ConfigGrid();
            base.LoadLayout();
            // This constructor has no asset number, so the filter is set to 0=1 before loading.
            pAs_Assets_Component_Detail.Condittion = "0=1";
            pAs_Assets_Component_Detail.LoadData();
        }

        public override void LoadData()
        {
            // The null check lets repeated calls keep the same data object and the same reference
            // in pAs_Assets_Component_Detail.
            if (DataObject is null)
            {
                DataObject = new As_Assets_Component_Maintain(GARRERIAMain, true);
                pAs_Assets_Component_Detail = (As_Assets_Component_Maintain)DataObject;
            }
        }

        public bool Check_Edit_Main()
        {
            // EndEdit runs first so a value still held in an open editor is committed before
            // HasChanged is asked.
            EndEdit();
            if (DataObject.HasChanged())
            {
                return true;
            }

            return false;
        }

        public void DeleteAllRecord()
        {
            // DeleteAll is followed by UpdateData on the same object, in that order.
            pAs_Assets_Component_Detail.DeleteAll();
            pAs_Assets_Component_Detail.UpdateData();
        }

        public override void BindGrid()
        {
            // Columns are configured between CreateGrid and BindData.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("As_Assets_No"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("Assets_No"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("Assets_Name"), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("DateStart"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("DateEnd"), "", "");
            // The asset type combo reads its list from the Dm_Assets_Type table in the same
            // DataSet and shows Assets_Type_Name for each Assets_Type_ID.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Assets_Type_ID"), DataObject.DataSet.Tables["Dm_Assets_Type"], "Assets_Type_ID", "Assets_Type_Name", ComboComType.NameOnly, false);
            grid.SetNumberColumn(DataObject.GetFieldInfo("DateDue"), 1);
            grid.SetNumberColumn(DataObject.GetFieldInfo("DateAlert"), 1);
            grid.SetCheckColumn(DataObject.GetFieldInfo("Is_Alert_Email"));
            grid.SetTextColumn(DataObject.GetFieldInfo("Remark"), true, false);
            grid.SetNumberColumn(DataObject.GetFieldInfo("PeriodCost"), 0);
            // The organization combo takes a Copy of the main form's table, so the grid gets its
            // own DataTable instance. Organization_ID serves as both the value field and the
            // display field.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Organization_ID"), GARRERIAMain.TableDm_Organization.Copy(), "Organization_ID", "Organization_ID", ComboComType.NameOnly, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("Date_Record"), "", "");
            grid.BindData();
        }

        public override void GridTextBoxLookup(GARRERIADataGrid sendgrid, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                // Only the Assets_No column gets a lookup, and ToUpper makes the field-name match
                // case-insensitive.
                if (ncol.FieldName.ToUpper() == "ASSETS_NO")
                {
                    // Looks the typed value up in hrm_assets_maintain by Assets_No and passes
                    // Assets_Name as both field lists.
                    var flag = ProcessLookupColumnTree(sendgrid, textbox, "hrm_assets_maintain", "Assets_No", nrow, ncol, new[] { "Assets_Name" }, new[] { "Assets_Name" });
                }
            }
            catch (Exception)
            {
            }
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // Remark is set read-only after base.LoadLayout has run.
            grid.ViewGrid.Columns["Remark"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(GridView_CellValueChanged);
        }

        private void GridView_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Only changes to the three inputs of the end date trigger a recalculation. Writing
            // DateEnd below raises this event again with DateEnd, which fails this check, so the
            // handler does not loop.
            if (e.Column.FieldName == "Assets_Type_ID" || e.Column.FieldName == "DateDue" || e.Column.FieldName == "DateStart")
            {
                var assetsTypeValue = grid.ViewGrid.GetRowCellValue(e.RowHandle, "Assets_Type_ID");
                string assetsTypeId = assetsTypeValue != null ? assetsTypeValue.ToString() : string.Empty;
                object dateDueValue = grid.ViewGrid.GetRowCellValue(e.RowHandle, "DateDue");
                // DBNull.Value.ToString() returns an empty string, so an empty DateDue cell
                // becomes a count of 0.
                string dateDueText = dateDueValue != null ? dateDueValue.ToString() : string.Empty;
                // Convert.ToInt32 requires the DateDue text to be a whole number.
                var dueCount = dateDueText != string.Empty ? Convert.ToInt32(dateDueText) : 0;
                object dateStartValue = grid.ViewGrid.GetRowCellValue(e.RowHandle, "DateStart");
                // Without a start date nothing is computed, and DateEnd keeps its current value.
                if (dateStartValue == null || dateStartValue == DBNull.Value)
                {
                    return;
                }
                var dateStart = Convert.ToDateTime(dateStartValue);
                // If the type is empty or the count is 0 or less, DateEnd is left unchanged.
                if (assetsTypeId != string.Empty && dueCount > 0)
                {
                    // Example: with DateDue 3, DateEnd becomes DateStart plus 3 days for
                    // ASSETS_000002, plus 3 months for ASSETS_000004, and plus 3 years for any
                    // other type.
                    if (assetsTypeId == "ASSETS_000002")
                    {
                        grid.ViewGrid.SetRowCellValue(e.RowHandle, "DateEnd", dateStart.AddDays(dueCount));
                    }
                    else if (assetsTypeId == "ASSETS_000004")
                    {
                        // AddMonths clamps to the end of the month, so 31 January plus one month
                        // gives the last day of February.
                        grid.ViewGrid.SetRowCellValue(e.RowHandle, "DateEnd", dateStart.AddMonths(dueCount));
                    }
                    else
                    {
                        grid.ViewGrid.SetRowCellValue(e.RowHandle, "DateEnd", dateStart.AddYears(dueCount));
                    }
                }
            }
        }

        public override Type GetFrmDicList(string tablename)
        {
            // Resolves the list form type for a table name through GetTypeDic.
            return GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            // Resolves the edit-detail form type for a table name through GetTypeDic.
            return GetTypeDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Disposes the designer container only when disposing is true, then always calls the base.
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

        /// <summary>
        /// The client area is 800 by 450. The grid group starts at y 86, which is the top group's
        /// height of 81 plus the splitter's height of 5.
        /// </summary>
        private void InitializeComponent()
        {
            ((ISupportInitialize)groupGrid).BeginInit();
            groupGrid.SuspendLayout();
            ((ISupportInitialize)groupBox).BeginInit();
            ((ISupportInitialize)groupTop).BeginInit();
            SuspendLayout();
            groupGrid.Appearance.BackColor = SystemColors.Control;
            groupGrid.Appearance.Options.UseBackColor = true;
            groupGrid.Location = new Point(0, 86);
            groupGrid.Size = new Size(800, 364);
            groupBox.Size = new Size(800, 450);
            split.Size = new Size(800, 5);
            groupTop.Size = new Size(800, 81);
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 450);
            Name = "FrmAs_Assets_Component_Maintain_EditList";
            Text = "FrmAs_Assets_Component_Maintain_EditList";
            ((ISupportInitialize)groupGrid).EndInit();
            groupGrid.ResumeLayout(false);
            ((ISupportInitialize)groupBox).EndInit();
            ((ISupportInitialize)groupTop).EndInit();
            ResumeLayout(false);
        }
    }
}
