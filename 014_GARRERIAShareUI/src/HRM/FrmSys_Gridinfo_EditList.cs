/*
 * Shows the grid column settings for one form name in an editable list. The constructor stores the
 * form name, then runs ConfigGrid, LoadLayout and LoadData in that order. LoadData creates or
 * refreshes a Sys_Gridinfo data object for that name, and BindGrid builds the grid columns from
 * its field info and binds the data. The LoadLayout override adjusts the toolbar and column
 * editing after the base layout, and lookup form types for dictionary tables come from
 * Common.GetTypeDic.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using System;
using System.ComponentModel;
using System.Data;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;


namespace GARRERIA.ShareUI.HRM
{
    /// <summary>
    /// Summary description for FrmSys_Gridinfo_EditList.
    /// </summary>
    public class FrmSys_Gridinfo_EditList : FrmDataEditList
    {
        /// <summary>
        /// Typed reference to the same object held in DataObject; LoadData uses null here to tell a
        /// first load from a reload.
        /// </summary>
        public Sys_Gridinfo mSys_Gridinfo;
        private IContainer components = null;
        /// <summary>
        /// Form name handed to Sys_Gridinfo; it stays empty when the parameterless designer
        /// constructor is used.
        /// </summary>
        private string mform_name = string.Empty;

        public FrmSys_Gridinfo_EditList()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        public FrmSys_Gridinfo_EditList(GARRERIAMain ftsmain, string form_name)
            : base(ftsmain, bool.Parse("1"))
        {
            //
            // Required for Windows Form Designer support
            //
            mform_name = form_name;
            // mform_name must be set before LoadData runs, since LoadData passes it on to the data
            // object.
            InitializeComponent();
            this.ShowTextFooter = bool.Parse("1");

            this.ConfigGrid();
            this.LoadLayout();

            this.LoadData();
        }
        public override void LoadData()
        {
            // On the first call a new Sys_Gridinfo is built for mform_name and stored both as
            // DataObject and as mSys_Gridinfo; on later calls the existing object gets the current
            // form name and is reloaded, so DataObject keeps pointing at the same instance.
            if (this.mSys_Gridinfo == null)
            {
                this.DataObject = new Sys_Gridinfo(this.GARRERIAMain,mform_name);
                this.mSys_Gridinfo = (Sys_Gridinfo)this.DataObject;
            }
            else
            {
                mSys_Gridinfo.FormName = mform_name;
                mSys_Gridinfo.LoadData();
            }
        }
        public override void BindGrid()
        {
            // Builds the grid from the data object's dataset and table; each Set...Column call
            // then formats one field from the field info GetFieldInfo returns, and BindData runs
            // only after every column is set up.
            this.grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            this.grid.SetNumberColumn(DataObject.GetFieldInfo("TabIndex"), int.Parse("0"));
            this.grid.SetTextColumn(DataObject.GetFieldInfo("FormName"), bool.Parse("1"), bool.Parse("0"));
            this.grid.SetTextColumn(DataObject.GetFieldInfo("Description"), bool.Parse("0"), bool.Parse("1"));
            this.grid.SetTextColumn(DataObject.GetFieldInfo("FieldName"), bool.Parse("0"), bool.Parse("0"));
            this.grid.SetCheckColumn(DataObject.GetFieldInfo("LockColumn"));
            this.grid.SetCheckColumn(DataObject.GetFieldInfo("GroupLayout"));
            this.grid.SetNumberColumn(DataObject.GetFieldInfo("Updlock"), int.Parse("0"));
            this.grid.SetNumberColumn(DataObject.GetFieldInfo("Reqlock"), int.Parse("0"));
            this.grid.SetCheckColumn(DataObject.GetFieldInfo("InPut"));
            this.grid.SetCheckColumn(DataObject.GetFieldInfo("Rmark"));
            this.grid.SetCheckColumn(DataObject.GetFieldInfo("Show"));
            this.grid.SetCheckColumn(DataObject.GetFieldInfo("Visible"));
            this.grid.SetTextColumn(DataObject.GetFieldInfo("Language"), bool.Parse("0"), bool.Parse("0"));
            this.grid.SetTextColumn(DataObject.GetFieldInfo("Alias"), bool.Parse("0"), bool.Parse("0"));
            this.grid.BindData();
        }
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // The base layout runs first; the column settings below index ViewGrid.Columns by
            // field name and so depend on those columns already existing.
            base.LoadLayout(ftsmain);

            // Each ternary turns a parsed flag into Never when it is set and Always otherwise,
            // hiding or showing one toolbar button.
            this.ToolBar.CopyVisible = bool.Parse("1") ? DevExpress.XtraBars.BarItemVisibility.Never : DevExpress.XtraBars.BarItemVisibility.Always;
            this.ToolBar.PreviousVisible = bool.Parse("1") ? DevExpress.XtraBars.BarItemVisibility.Never : DevExpress.XtraBars.BarItemVisibility.Always;
            this.ToolBar.NextVisible = bool.Parse("1") ? DevExpress.XtraBars.BarItemVisibility.Never : DevExpress.XtraBars.BarItemVisibility.Always;
            this.ToolBar.RefreshVisible = bool.Parse("0") ? DevExpress.XtraBars.BarItemVisibility.Never : DevExpress.XtraBars.BarItemVisibility.Always;
            this.ToolBar.HelpVisible = bool.Parse("0") ? DevExpress.XtraBars.BarItemVisibility.Never : DevExpress.XtraBars.BarItemVisibility.Always;
            this.ToolBar.NewVisible = bool.Parse("0") ? DevExpress.XtraBars.BarItemVisibility.Never : DevExpress.XtraBars.BarItemVisibility.Always;
            this.ToolBar.SaveNewVisible = bool.Parse("0") ? DevExpress.XtraBars.BarItemVisibility.Never : DevExpress.XtraBars.BarItemVisibility.Always;
            this.ToolBar.DeleteVisible = bool.Parse("0") ? DevExpress.XtraBars.BarItemVisibility.Never : DevExpress.XtraBars.BarItemVisibility.Always;

            // AllowEdit is set from the same kind of parsed flag for TabIndex, FormName,
            // Description and FieldName only; other columns are not touched here.
            this.grid.ViewGrid.Columns["TabIndex"].OptionsColumn.AllowEdit = bool.Parse("1");
    
            this.grid.ViewGrid.Columns["FormName"].OptionsColumn.AllowEdit = bool.Parse("1");

            this.grid.ViewGrid.Columns["Description"].OptionsColumn.AllowEdit = bool.Parse("1");

            this.grid.ViewGrid.Columns["FieldName"].OptionsColumn.AllowEdit = bool.Parse("1");
        }
        public override Type GetFrmDicList(string tablename)
        {
            // Maps a dictionary table name to its list form type through Common.GetTypeDic;
            // GetFrmDicEditDetail below does the same for the edit-detail form.
            return Common.GetTypeDic.GetTypeList(tablename);
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Common.GetTypeDic.GetTypeEditDetail(tablename);
        }
        #region bien local
        /// <summary>
        /// Clean up any resources being used.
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
        /// groupGrid and groupBox are not declared in this class, so they come from
        /// FrmDataEditList; each BeginInit and SuspendLayout is paired with EndInit and
        /// ResumeLayout at the end.
        /// </summary>
        private void InitializeComponent()
        {

            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Size = new System.Drawing.Size(712, 726);
            // 
            // FrmSys_Gridinfo_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1024, 774);
            this.Name = "FrmSys_Gridinfo_EditList";
            this.Text = "FrmSys_Gridinfo_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
