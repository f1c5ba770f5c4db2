/*
 * Shows the sabbatical-per-year configuration records in an editable grid. The second constructor
 * stores the form name, builds the grid, applies the layout and then loads data. LoadData creates
 * the business object on its first call and reloads the same object on later calls. BindGrid maps
 * each record field to a typed grid column and turns the Color column into a color picker.
 * LoadLayout hides most toolbar commands and makes the identifying columns read-only, leaving
 * existing rows editable.
 */
using System;

namespace GARRERIA.HRMUI.HR
{
    public class FrmDm_Timesheet_Year_Sabbatical_Config_EditList : Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// Typed alias of DataObject: stays null until the first LoadData call creates the business
        /// object.
        /// </summary>
        public GARRERIA.HRMBusiness.HR.Dm_Timesheet_Year_Sabbatical_Config mDm_Timesheet_Year_Sabbatical_Config;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Form name handed to the business object; it stays empty when the parameterless
        /// constructor is used.
        /// </summary>
        private string mform_name = string.Empty;

        public FrmDm_Timesheet_Year_Sabbatical_Config_EditList()
        {
            // Only builds the designer controls; this constructor loads no grid or data.
            InitializeComponent();
        }

        public FrmDm_Timesheet_Year_Sabbatical_Config_EditList(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string form_name) : base(ftsmain, false)
        {
            mform_name = form_name;
            InitializeComponent();
            ShowTextFooter = false;
            Name = "cafa1d6928e013a539189ed4181ca30fd";
            // The LoadLayout override looks up grid columns by field name, so those columns must
            // already exist in the view when it runs.
            ConfigGrid();
            LoadLayout();
            LoadData();
        }

        public override void LoadData()
        {
            // First call: the object is created and assigned to DataObject, and the cast keeps a
            // typed reference for later reloads.
            if (mDm_Timesheet_Year_Sabbatical_Config == null)
            {
                DataObject = new GARRERIA.HRMBusiness.HR.Dm_Timesheet_Year_Sabbatical_Config(GARRERIAMain, mform_name);
                mDm_Timesheet_Year_Sabbatical_Config = (GARRERIA.HRMBusiness.HR.Dm_Timesheet_Year_Sabbatical_Config)DataObject;
            }
            else
            {
                // The form name is reapplied before reloading, so the reload uses this form's
                // name.
                mDm_Timesheet_Year_Sabbatical_Config.FormName = mform_name;
                mDm_Timesheet_Year_Sabbatical_Config.LoadData();
            }
        }

        public override void BindGrid()
        {
            // The grid must be created from the data set before any column can be configured on
            // it.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetNumberColumn(DataObject.GetFieldInfo("SortIndex"), 25);
            grid.SetTextColumn(DataObject.GetFieldInfo("Code"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Name"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Note"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("UDF1"), false, false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("Disabled"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IsSystem"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("NumberOfSabbaticalDay"), 1);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ThresholdEachAllocation"), 2);
            grid.SetCheckColumn(DataObject.GetFieldInfo("BaseOnWorkingDay"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("BaseOnCalendarDay"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IsAllocateToNewEmployee"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IsAllowProRata"));
            grid.SetTextColumn(DataObject.GetFieldInfo("ProRataRule"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("GroupName"), false, false);
            // Color is first added as a text column; its editor is replaced further down.
            grid.SetTextColumn(DataObject.GetFieldInfo("Color"), false, false);
            grid.SetNumberColumn(DataObject.GetFieldInfo("CarryForwardMaxValuePerYear"), 1);
            grid.SetTextColumn(DataObject.GetFieldInfo("LinkToTimeOff"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("AllowToCarryForward"), false, false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("AllowToTransfer"));
            DevExpress.XtraGrid.Columns.GridColumn fieldConfig = ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).Columns["Color"];
            // Setting VisibleIndex to the column count puts Color last: with 20 columns it gets
            // index 20, after every other visible column.
            fieldConfig.VisibleIndex = ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).Columns.Count;
            fieldConfig.UnboundType = DevExpress.Data.UnboundColumnType.String;
            DevExpress.XtraEditors.Repository.RepositoryItemColorEdit repColor = new DevExpress.XtraEditors.Repository.RepositoryItemColorEdit();
            repColor.ShowCustomColors = false;
            // With this set to false, the editor keeps a Color value instead of an integer.
            repColor.StoreColorAsInteger = false;
            fieldConfig.ColumnEdit = repColor;
            // Binding comes last so that every column setting above is in place when data appears.
            grid.BindData();
        }

        public override void LoadLayout(Base.Systems.GARRERIAMain ftsmain)
        {
            // Base layout runs first; the visibility settings below override whatever it set.
            base.LoadLayout(ftsmain);
            ToolBar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.PreviousVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.NextVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.RefreshVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.HelpVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).Columns["SortIndex"].OptionsColumn.AllowEdit = false;
            ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).Columns["Code"].OptionsColumn.AllowEdit = false;
            ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).Columns["Name"].OptionsColumn.AllowEdit = false;
            ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).Columns["Note"].OptionsColumn.AllowEdit = false;
        }

        public override Type GetFrmDicList(string tablename)
        {
            // Resolves the dictionary list form type through the shared lookup by table name.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            // Resolves the dictionary detail form type through the same shared lookup.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }

        #region Component Designer generated code

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 123);
            this.groupGrid.Size = new System.Drawing.Size(200, 100);
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox.Location = new System.Drawing.Point(8, 8);
            this.groupBox.Size = new System.Drawing.Size(1000, 500);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(200, 16);
            // 
            // groupTop
            // 
            this.groupTop.Size = new System.Drawing.Size(200, 23);
            // 
            // FrmDm_Timesheet_Year_Sabbatical_Config_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 540);
            this.Name = "cafa1d6928e013a539189ed4181ca30fd";
            this.Text = "cafa1d6928e013a539189ed4181ca30fd";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion


        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on explicit disposal, not during finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base dispose always runs, whether or not components were released.
            base.Dispose(disposing);
        }

        #endregion

        #endregion
    }
}
