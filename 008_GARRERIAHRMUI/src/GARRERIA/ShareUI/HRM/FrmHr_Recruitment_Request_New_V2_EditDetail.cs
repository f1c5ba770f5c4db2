/*
 * Builds the edit form for a recruitment request detail, with header fields, a tabbed pair of
 * grids and approval buttons. Both constructors store the record id and new-record flag, lay out
 * the form, then either create a blank record or load the existing one. The constructor that takes
 * a status flag also binds both grids and applies saved per-column layout through LayoutGrid. It
 * hides almost every toolbar item and finally calls loadLayoutNewGrid, whose settings override the
 * layout just applied. The shared status field, when true, locks the detail grid and, in
 * LoadLayout, the approval controls.
 */
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.Recruitment;
using DevExpress.Utils.Drawing.Helpers;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using System;
using System.Drawing;
using System.Windows.Forms;



namespace GARRERIA.ShareUI.HRM
{
    public partial class FrmHr_Recruitment_Request_New_V2_EditDetail : FrmDataEditDetail
    {


        private Hr_Recruitment_Request recruitmentRequest;
        private Hr_Recruitment_Request_New_Detail RequestDetail;

        /// <summary>
        /// When true the form acts read-only: loadLayoutNewGrid blocks detail grid editing, and
        /// LoadLayout disables the status group and the approve, reject, close, print and preview
        /// buttons. Only the second constructor sets it.
        /// </summary>
        public bool status = false;

        private System.ComponentModel.IContainer components;
        protected GARRERIATextCom txtTran_No;
        private GARRERIAGroupBox headerGroupBox;
        private System.Windows.Forms.PaintEventHandler paintHandler;
        private GARRERIADataGrid MainGrid;
        private GARRERIADateCom dateInput;
        private GARRERIAComboCom statusCombo;
        private GARRERIATabControl mainTabControl;
        private DevExpress.XtraTab.XtraTabPage firstTabPage;
        private GARRERIAGroupBox firstTabGroupBox;
        private DevExpress.XtraTab.XtraTabPage secondTabPage;
        private GARRERIAGroupBox secondTabGroupBox;
        private GARRERIADataGrid detailGrid;
        private System.Windows.Forms.Label captionLabel;
        protected GARRERIATextCom garreriaTextCom2;
        private GARRERIAComboCom gradeCombo;
        private GARRERIAComboCom levelCombo;
        private GARRERIAComboCom departmentCombo;
        protected GARRERIATextCom txtRecruitment_Name;
        private System.Windows.Forms.Button actionButton;
        protected GARRERIACheckCom ckIs_Request_Year;
        private GARRERIAButton browseButton;
        private GARRERIAGroupBox bottomGroupBox;
        private System.Windows.Forms.Button previewButton;
        private System.Windows.Forms.Button printButton;
        private GARRERIAButton exportButton;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.GroupBox requestGroupBox;
        private System.Windows.Forms.GroupBox statusGroupBox;
        private System.Windows.Forms.Button approveButton;
        private System.Windows.Forms.Button rejectButton;
        private GARRERIAMemoCom remarkMemo;

        public FrmHr_Recruitment_Request_New_V2_EditDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opened from a list form: stores the parent list and the id, hides only the Save &amp;
        /// New item, then starts a new record when isnew is true, or otherwise loads the record
        /// identified by id.
        /// </summary>
        public FrmHr_Recruitment_Request_New_V2_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, Object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            this.FlagNew = isnew;
            this.FrmParent = frm;
            this.IdValue = id;
            InitializeComponent();
            this.LoadLayout();
            this.LayoutItems();

            BinControls();
            SetControls();

            toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            if (FlagNew)
            {
                NewRecord();
            }
            else
            {
                LoadData();
            }
        }

        /// <summary>
        /// Takes a status flag, which is stored before any layout or grid step runs, so that
        /// loadLayoutNewGrid can read it at the end of construction.
        /// </summary>
        public FrmHr_Recruitment_Request_New_V2_EditDetail(GARRERIAMain ftsmain, bool SaveandClose, Object id, bool isnew, bool status)
            : base(ftsmain, SaveandClose)
        {
            this.IdValue = id;
            this.FlagNew = isnew;
            this.status = status;

            InitializeComponent();
            this.LoadLayout();
            this.LayoutItems();

            SetControls();

            if (FlagNew)
            {
                NewRecord();
            }
            else
            {
                LoadData();
            }

            // In this constructor, controls are bound only after the record is created or loaded;
            // the list-form constructor binds them before SetControls.
            BinControls();

            BindNewGrid();
            BindGridDetail();
            LayoutGrid();
            this.ToolBar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.SaveVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.ExportExcelVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.ComboboxVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.FilterVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.PreviousVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.NextVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.RefreshVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.UndoVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.HelpVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.PrintVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.ImportExcelVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.ConfigBandVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.ConfigVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.CloseVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.ShowLogVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.ShowNoteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            // With every save item hidden and saving disabled, the toolbar offers no way to save
            // from this form.
            this.ToolBar.SaveEnable = false;
            // Runs last so that its column visibility and edit settings replace those LayoutGrid
            // took from the saved layout.
            loadLayoutNewGrid();
        }

        #region Load form

        /// <summary>
        /// After the base layout, the status combo is the only one of these header fields left
        /// enabled; grade, level, date, the transaction number and the second text box become
        /// display-only.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

            this.statusCombo.Enabled = true;
            this.gradeCombo.Enabled = false;
            this.levelCombo.Enabled = false;
            this.dateInput.Enabled = false;

            this.txtTran_No.Enabled = false;
            this.garreriaTextCom2.Enabled = false;

            // In read-only mode the status group, approve, reject, close, print and preview are
            // disabled; export, browse and the action button keep their state.
            if(status == true)
            {
                this.statusGroupBox.Enabled = false;
                this.rejectButton.Enabled = false;
                this.closeButton.Enabled = false;
                this.printButton.Enabled = false;
                this.previewButton.Enabled = false;
                this.approveButton.Enabled = false;
            }
        }

        #endregion

        /// <summary>
        /// Stays true until the first tab change; OnTabPageChanged clears it so the redirect
        /// happens only once.
        /// </summary>
        private bool firstTabPending = true;
        /// <summary>
        /// On the first page change after the form opens, moves the selection back to the first tab
        /// and clears the flag. Later changes are left alone.
        /// </summary>
        private void OnTabPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            if (firstTabPending)
            {
                mainTabControl.SelectedTabPage = firstTabPage;
                firstTabPending = false;
            }
        }
        /// <summary>
        /// Hides every MainGrid column and makes it read-only. For captions, the Quota_Used column
        /// becomes "S.O Used" and every other column becomes "Quota Opened".
        /// </summary>
        public void loadLayoutNewGrid()
        {
            foreach (DevExpress.XtraGrid.Columns.GridColumn c in MainGrid.ViewGrid.Columns)
            {
                c.OptionsColumn.AllowEdit = false;
                c.Visible = false;
                if(c.FieldName == "Quota_Used") { c.Caption = "S.O Used"; } else
                {
                     c.Caption = "Quota Opened";
                }
            }
            // Detail grid columns are all editable when status is false and all locked when it is
            // true, whatever the saved layout said.
            foreach (DevExpress.XtraGrid.Columns.GridColumn c in detailGrid.ViewGrid.Columns)
            {
                if (status == true)
                {
                    c.OptionsColumn.AllowEdit = false;
                } else
                {
                    c.OptionsColumn.AllowEdit = true;
                }
            }
        }

        /// <summary>
        /// Applies stored column settings to both grids, looked up by form name, grid name and
        /// field name.
        /// </summary>
        protected void LayoutGrid()
        {
            foreach (DevExpress.XtraGrid.Columns.GridColumn c in detailGrid.ViewGrid.Columns)
            {
                // The first pass orders columns through a grid-manager lookup keyed by absolute
                // index. For the detail grid, this order is then replaced by info.VisibleIndex in
                // the loop below.
                c.VisibleIndex = this._GARRERIAMain.GridManager.cf353816574f9ae8d79206d4687701519(this.Name, detailGrid.Name, c.FieldName, c.AbsoluteIndex);
            }

            foreach (DevExpress.XtraGrid.Columns.GridColumn c in MainGrid.ViewGrid.Columns)
            {
                c.VisibleIndex = this._GARRERIAMain.GridManager.cf353816574f9ae8d79206d4687701519(this.Name, MainGrid.Name, c.FieldName, c.AbsoluteIndex);
            }

            foreach (DevExpress.XtraGrid.Columns.GridColumn c in detailGrid.ViewGrid.Columns)
            {
                // Each info record holds one column's visible index, width, editability,
                // filtering, caption, fixed-left state, summary setting and required flag.
                var info = this._GARRERIAMain.GridManager.c5c9b83b241b4f65b03ec8c981fc4e98a(this.Name, detailGrid.Name, c.FieldName);
                c.VisibleIndex = info.VisibleIndex;
                c.Width = info.Width;
                c.OptionsColumn.AllowEdit = info.Enabled;
                c.OptionsFilter.AllowFilter = info.Filtered;
                c.Caption = info.DisplayName;
                // FixColumn pins the column to the left edge; otherwise the column scrolls with
                // the grid.
                c.Fixed = info.FixColumn ? DevExpress.XtraGrid.Columns.FixedStyle.Left : DevExpress.XtraGrid.Columns.FixedStyle.None;
                // The summary is added only when IsSum is set, using the stored summary type.
                if (info.IsSum) detailGrid.SetSummary(c, info.SumType);
                // Only columns that implement IRequire take the required flag. Required ones are
                // shaded with the system tooltip colour, and UseBackColor must be true for
                // DevExpress to apply that BackColor.
                var colRequire = c as IRequire;
                if (colRequire != null)
                {
                    colRequire.Require = info.Require;
                    if (colRequire.Require)
                    {
                        c.AppearanceCell.BackColor = SystemColors.Info;
                        c.AppearanceCell.Options.UseBackColor = true;
                    }
                }
            }

            // Japanese and Lao change only the detail grid font; MainGrid keeps its font in both
            // cases.
            if (this._GARRERIAMain.Language.Equals(GARRERIA.Base.Systems.Language.JP))
            {
                this.detailGrid.SetFont("Microsoft Sans Serif");
            }
            if (this._GARRERIAMain.Language.Equals(GARRERIA.Base.Systems.Language.LAOS))
            {
                detailGrid.SetFont("BoonhomePHF");
            }
            // Applies the same settings as the detail grid loop above, this time to MainGrid. When
            // called from the status constructor, these visibility and edit values are later
            // overridden by loadLayoutNewGrid.
            foreach (DevExpress.XtraGrid.Columns.GridColumn c in MainGrid.ViewGrid.Columns)
            {
                var info = this._GARRERIAMain.GridManager.c5c9b83b241b4f65b03ec8c981fc4e98a(this.Name, MainGrid.Name, c.FieldName);
                c.VisibleIndex = info.VisibleIndex;
                c.Width = info.Width;
                c.OptionsColumn.AllowEdit = info.Enabled;
                c.OptionsFilter.AllowFilter = info.Filtered;
                c.Caption = info.DisplayName;
                c.Fixed = info.FixColumn ? DevExpress.XtraGrid.Columns.FixedStyle.Left : DevExpress.XtraGrid.Columns.FixedStyle.None;
                if (info.IsSum) MainGrid.SetSummary(c, info.SumType);

                var colRequire = c as IRequire;
                if (colRequire != null)
                {
                    colRequire.Require = info.Require;
                    if (colRequire.Require)
                    {
                        c.AppearanceCell.BackColor = SystemColors.Info;
                        c.AppearanceCell.Options.UseBackColor = true;
                    }
                }
            }
        }
    }
}
