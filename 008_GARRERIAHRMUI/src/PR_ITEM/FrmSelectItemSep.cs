/*
 * Shows production steps in an editable grid with a check column, plus a work-date picker in the
 * bottom panel. The constructor keeps the caller's date, builds the data object and then the grid
 * (LoadData, BindGrid, ConfigGrid, LoadLayout), makes the grid editable and hides most toolbar
 * actions. On row selection, the picker's date is copied into dateWork before the base selection
 * runs, so callers can read the chosen date afterwards.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.HR;
using DevExpress.XtraEditors.Repository;
using GARRERIA.Base.Controls;
using DevExpress.XtraGrid.Columns;

namespace GARRERIA.HRMUI.PR_ITEM
{
    public class FrmSelectItemSep : FrmDataList
    {
        private Dm_Production_Step dm_Production_Step;
        public DataTable tblStep_Item;
        private System.ComponentModel.IContainer components = null;
        private GARRERIADateCom cb_DateWork;
        /// <summary>
        /// Starts as today; the constructor replaces it only with a non-null argument, and
        /// SelectRow replaces it only when the picker holds a value.
        /// </summary>
        public DateTime? dateWork = DateTime.Today;

        public FrmSelectItemSep()
        {
            InitializeComponent();
        }

        public FrmSelectItemSep(GARRERIAMain ftsmain, DateTime? _dateWork=null)
            :base(ftsmain, Resources.StringTable.Get(148474), true)
        {
            if (_dateWork!=null )dateWork = _dateWork;
            InitializeComponent();
            // LoadData must come before BindGrid, because BindGrid reads dm_Production_Step, which
            // LoadData creates.
            LoadData();
            BindGrid();
            ConfigGrid();
            LoadLayout();
            grid.ViewGrid.OptionsBehavior.Editable = true;
            toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            toolbar.EditListVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            toolbar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.ChoiceVisible = DevExpress.XtraBars.BarItemVisibility.Never ;
            toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            // This needs InitializeComponent to have created cb_DateWork first.
            if (dateWork !=null) cb_DateWork.DateTime.EditValue = dateWork;
        }

        public override void LoadData()
        {
            // The first call creates the object and stores it in both DataObject and the typed
            // field. Later calls reload that object instead of replacing it.
            if (dm_Production_Step == null)
            {
                DataObject = new Dm_Production_Step(GARRERIAMain);           
                dm_Production_Step = (Dm_Production_Step)DataObject;                
                
            }
            else dm_Production_Step.LoadData();
           
        }

        public override void BindGrid()
        {
            grid.CreateGrid(dm_Production_Step.DataSet,dm_Production_Step.DataTable , DataObject.TableName );
            grid.SetTextColumn(dm_Production_Step.GetFieldInfo("Step_ID"), true, true);
            grid.SetTextColumn(dm_Production_Step.GetFieldInfo("Step_Name"), true, true);
            // MID is shown as a check column; the constructor makes the grid editable so the boxes
            // can be toggled.
            grid.SetCheckColumn(dm_Production_Step.GetFieldInfo("MID"));
            grid.BindData();
        }

        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
        }

        /// <summary>
        /// Returning null supplies no edit-list form for any table.
        /// </summary>
        public override Type GetFrmDicEditList(string tablename)
        {
            return null;
        }

        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            // These names must match columns bound in BindGrid; a missing one makes the lookup
            // fail.
            grid.ViewGrid.Columns["MID"].VisibleIndex = 0;
            grid.ViewGrid.Columns["Step_ID"].VisibleIndex = 1;
            grid.ViewGrid.Columns["Step_Name"].VisibleIndex = 2;
        }
        protected override void SelectRow()
        {
            // An empty picker leaves dateWork unchanged. For example, if the form opened with a
            // date and the picker was cleared, that date stays.
            if (cb_DateWork.DateTime .EditValue !=null ) dateWork = Convert .ToDateTime (cb_DateWork.DateTime .EditValue  );

            base.SelectRow();
        }
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            
            base.OnClosing(e);
        }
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

        private void InitializeComponent()
        {
            this.cb_DateWork = new GARRERIADateCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(Resources.IntConstants.ReadInt(106160), Resources.IntConstants.ReadInt(106164));
            // 
            // palMain
            // 
            this.palMain.Location = new System.Drawing.Point(Resources.IntConstants.ReadInt(106168), Resources.IntConstants.ReadInt(106172));
            this.palMain.Size = new System.Drawing.Size(Resources.IntConstants.ReadInt(106176), Resources.IntConstants.ReadInt(106180));
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(Resources.IntConstants.ReadInt(106184), Resources.IntConstants.ReadInt(106188));
            // 
            // palBottom
            // 
            this.palBottom.Controls.Add(this.cb_DateWork);
            this.palBottom.Dock = (DockStyle)Resources.IntConstants.ReadInt(106192);
            this.palBottom.Location = new System.Drawing.Point(Resources.IntConstants.ReadInt(106196), Resources.IntConstants.ReadInt(106200));
            this.palBottom.Size = new System.Drawing.Size(Resources.IntConstants.ReadInt(106204), Resources.IntConstants.ReadInt(106208));
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(Resources.IntConstants.ReadInt(106212), Resources.IntConstants.ReadInt(106216));
            this.palRight.Size = new System.Drawing.Size(Resources.IntConstants.ReadInt(106220), Resources.IntConstants.ReadInt(106224));
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(Resources.IntConstants.ReadInt(106228), Resources.IntConstants.ReadInt(106232));
            this.splitRight.Size = new System.Drawing.Size(Resources.IntConstants.ReadInt(106236), Resources.IntConstants.ReadInt(106240));
            // 
            // cb_DateWork
            // 
            this.cb_DateWork.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cb_DateWork.HelpText = "";
            this.cb_DateWork.IsChanged = Resources.IntConstants.ReadInt(106244) != 0;
            this.cb_DateWork.LabelLength = Resources.IntConstants.ReadInt(106248);
            this.cb_DateWork.LabelText = Resources.StringTable.Get(24899);
            this.cb_DateWork.Location = new System.Drawing.Point(Resources.IntConstants.ReadInt(106252), Resources.IntConstants.ReadInt(106256));
            this.cb_DateWork.Name = "cb_DateWork";
            this.cb_DateWork.Size = new System.Drawing.Size(Resources.IntConstants.ReadInt(106260), Resources.IntConstants.ReadInt(106264));
            this.cb_DateWork.TabIndex = Resources.IntConstants.ReadInt(106268);
            this.cb_DateWork.Text = Resources.StringTable.Get(24899);
            // 
            // FrmSelectItemSep
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(Resources.IntConstants.ReadFloat(106272), Resources.IntConstants.ReadFloat(106276));
            this.AutoScaleMode = (AutoScaleMode)Resources.IntConstants.ReadInt(106280);
            this.ClientSize = new System.Drawing.Size(Resources.IntConstants.ReadInt(106284), Resources.IntConstants.ReadInt(106288));
            this.Name = "FrmSelectItemSep";
            this.Text = "FrmSelectItemSep";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(Resources.IntConstants.ReadInt(106292) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(Resources.IntConstants.ReadInt(106296) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(Resources.IntConstants.ReadInt(106300) != 0);
        }
    }
}
