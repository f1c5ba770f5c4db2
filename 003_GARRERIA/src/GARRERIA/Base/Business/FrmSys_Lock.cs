/*
 * Shows a grid of the SYS_LOCK_TMP table with one date column for each module name in the data
 * object's ModuleList, plus an ALL column. The toolbar keeps Undo and hides new, save-new, delete,
 * edit, copy and previous. LayoutGrid replaces the base layout entirely. It applies stored column
 * settings, localizes module captions, and grows the header height to fit the widest caption. The
 * organization ID and destination organization columns stay read-only. The data object is created
 * by LoadData, and BindGrid relies on it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using DevExpress.XtraEditors;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;

namespace GARRERIA.Base.Business
{
	#region FrmSys_Lock
	public class FrmSys_Lock : FrmDataEditList
	{
        /// <summary>
        /// Typed reference to the same object as DataObject, set on the first LoadData call;
        /// BindGrid reads its ModuleList.
        /// </summary>
        private Sys_Lock_2_Tmp mSys_Lock_2_Tmp;
		#region Constructors and Destructors
		public FrmSys_Lock() 
        {
            InitializeComponent();
        }

        public FrmSys_Lock(GARRERIAMain ftsmain) : base(ftsmain, true)
        {
            InitializeComponent();

            ShowTextFooter = false;
            this.ConfigGrid();
            // BindGrid reads DataObject and mSys_Lock_2_Tmp, so LoadData's first branch must
            // already have run when this line is reached.
            BindGrid();
            this.LoadLayout();
            this.SetControls();
            groupGrid.BringToFront();
        }
		#endregion

		#region LoadLayout
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            this.ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.PreviousVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.UndoVisible = DevExpress.XtraBars.BarItemVisibility.Always;
        }
		#endregion

		#region LayoutGrid
        /// <summary>
        /// The base LayoutGrid is not called; every column setting below comes from GridManager for
        /// this form's Name and the grid key "GRID".
        /// </summary>
        protected override void LayoutGrid() {
            grid.ViewGrid.OptionsView.ShowAutoFilterRow = true;
            // The first pass positions each column by its stored index, using its absolute index
            // when none is stored; the second pass then applies the full stored column info.
            foreach (GridColumn col in grid.ViewGrid.Columns)
                col.VisibleIndex = GARRERIAMain.GridManager.ResolveIntWithDefault(Name, "GRID", col.FieldName, col.AbsoluteIndex);
            foreach (GridColumn col in grid.ViewGrid.Columns)
            {
                GARRERIAGridColumnInfo columnInfo = GARRERIAMain.GridManager.LoadColumnInfo(Name, "GRID", col.FieldName);
                col.VisibleIndex = columnInfo.VisibleIndex;
                col.Width = columnInfo.Width;
                col.OptionsColumn.AllowEdit = columnInfo.Enabled;
                col.OptionsFilter.AllowFilter = columnInfo.Filtered;

                // The four organization columns take their stored DisplayName as caption. All
                // other columns look up the key MSG_MODULE_LIST_ plus the field name, passing
                // their current caption as the second argument, and show the field name as
                // tooltip.
                if (col.FieldName != "ORGANIZATION_ID" && col.FieldName != "ORGANIZATION_NAME" && col.FieldName != "DES_ORGANIZATION_ID" && col.FieldName != "DES_ORGANIZATION_NAME")
                {
                    col.Caption = GARRERIAMain.ResourceManager.GetLocalizedText("MSG_MODULE_LIST_" + col.FieldName, col.Caption);
                    col.ToolTip = col.FieldName;
                }
                else
                {
                    col.Caption = columnInfo.DisplayName;
                }
                col.Fixed = columnInfo.FixColumn ? FixedStyle.Left : FixedStyle.None;
                if (columnInfo.IsSum) {
                    grid.SetSummary(col, columnInfo.SumType);
                }
                // The stored Require flag is applied only to columns that implement IRequire;
                // required cells get the Info background colour.
                IRequire ctr = col as IRequire;
                if (ctr != null)
                {
                    ctr.Require = columnInfo.Require;
                    if (ctr.Require)
                    {
                        col.AppearanceCell.BackColor = SystemColors.Info;
                        col.AppearanceCell.Options.UseBackColor = true;
                    }
                }
                
                if (col.FieldName != "ORGANIZATION_ID" && col.FieldName != "ORGANIZATION_NAME" && col.FieldName != "DES_ORGANIZATION_ID" && col.FieldName != "DES_ORGANIZATION_NAME")
                {
                    int width = 0;
                    try
                    {
                        // The caption's drawn width sets the header height. For example, a caption
                        // measuring 84.6 pixels rounds to 85, so the header becomes at least 95
                        // high. If measuring fails, width stays 0.
                        width = Convert.ToInt32(this.CreateGraphics().MeasureString(col.Caption, grid.ViewGrid.Appearance.HeaderPanel.Font).Width);
                    }
                    catch
                    {
                    }
                    // The height only ever grows, so after the loop it fits the longest
                    // non-organization caption plus 10.
                    if (grid.ViewGrid.ColumnPanelRowHeight < width + 10)
                    {
                        grid.ViewGrid.ColumnPanelRowHeight = width + 10;
                    }
                }
            }
            // For Japanese the grid switches to Arial Unicode MS.
            if (GARRERIAMain.Language == GARRERIA.Base.Systems.Language.JP)
            {
                grid.SetFont("Arial Unicode MS");
            }
            // Set last so that these three columns stay read-only even when their stored Enabled
            // flag is true.
            this.grid.ViewGrid.Columns["ORGANIZATION_ID"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["DES_ORGANIZATION_ID"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["DES_ORGANIZATION_NAME"].OptionsColumn.AllowEdit = false;
        }
		#endregion
        #region BindGrid
        /// <summary>
        /// Each comma-separated name in ModuleList becomes a date column; for example "AR,AP"
        /// yields date columns ALL, AR and AP. The rows are then sorted by DES_ORGANIZATION_ID
        /// ascending.
        /// </summary>
        public void BindGrid() {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataSet.Tables["SYS_LOCK_TMP"], "SYS_LOCK_TMP");
            grid.SetTextColumn(DataObject.GetFieldInfo("ORGANIZATION_ID"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("DES_ORGANIZATION_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("DES_ORGANIZATION_NAME"), false);
            grid.SetDateColumn(DataObject.GetFieldInfo("ALL"));
            foreach (string s in this.mSys_Lock_2_Tmp.ModuleList.Split(new char[] { ',' }))
            {
                grid.SetDateColumn(DataObject.GetFieldInfo(s));
            }
            grid.BindData();
            ((ColumnView)grid.ViewGrid).SortInfo.Add(((ColumnView)grid.ViewGrid).Columns["DES_ORGANIZATION_ID"], DevExpress.Data.ColumnSortOrder.Ascending);
        }
		#endregion

		#region LoadData
        public override void LoadData() {
            // The first call creates the data object and keeps a typed reference to it; later
            // calls reload that same object in place.
            if (DataObject == null)
            {
                DataObject = new Sys_Lock_2_Tmp(GARRERIAMain);
                this.mSys_Lock_2_Tmp = (Sys_Lock_2_Tmp)DataObject;
            }
            else
            {
                this.mSys_Lock_2_Tmp.LoadData();
            }
        }
		#endregion

		#region DrawAlert
        /// <summary>
        /// Left empty so that the base class's header drawing does not run for this form.
        /// </summary>
        public override void GridColumnHeaderCustomDraw(DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)
        {
        }
		#endregion
		#region InitializeComponent
        private System.ComponentModel.IContainer components;
        protected override void  Dispose(bool disposing)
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
		#endregion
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
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(0, 87);
            this.groupGrid.Size = new System.Drawing.Size(918, 312);
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox.Location = new System.Drawing.Point(0, 36);
            this.groupBox.Size = new System.Drawing.Size(918, 51);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(5, 312);
            // 
            // groupTop
            // 
            this.groupTop.Size = new System.Drawing.Size(918, 10);
            // 
            // FrmSys_Lock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(918, 399);
            this.Name = "FrmSys_Lock";
            this.Text = "FrmSys_Lock";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.ResumeLayout(false);

        }
	}
	#endregion
}
