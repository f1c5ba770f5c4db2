/*
 * Shows asset depreciation records in a grid for a chosen date range and lets the user run a
 * depreciation calculation or reload the records. The constructors that take the main object
 * create the Hr_Depreciation_Assets business object through LoadData, then bind and configure the
 * grid and fill the period combo and date editors. Picking a period copies its dates into the
 * editors and the Start_date and End_date fields, then decides whether the calculate button is
 * enabled. Both button handlers read the range from the date editors and copy it into the business
 * object before acting.
 */
using GARRERIA.Base.Systems;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Controls;
using GARRERIA.HRMUI.Systems;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid.Views.Base;
using GARRERIA.HRMBusiness.ASM;

namespace GARRERIA.HRMUI.ASM
{
	public class FrmHr_Depreciation_Assets_List : FrmDataList
	{

		/// <summary>
		/// Same instance as DataObject, kept with its concrete type so the handlers can set its
		/// dates and call its depreciation methods; null until LoadData first runs.
		/// </summary>
		Hr_Depreciation_Assets dob_bll = null;
		GARRERIAMain ftsmain;
        #region System			
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GARRERIAShadowPanel palSelection;
        private GARRERIADateCom dmToDate;
        private GARRERIADateCom dmFromDate;
        /// <summary>
        /// Labelled for computing depreciation; its Click runs btnRunLoad, not btnRefresh_Click.
        /// </summary>
        private GARRERIAButton btnRefresh;
        /// <summary>
        /// Reload button; its Click runs btnRefresh_Click.
        /// </summary>
        private GARRERIAButton garreriaSimpleButton2;
        /// <summary>
        /// Working date range, copied into dob_bll by the button handlers; both fields start as
        /// today.
        /// </summary>
        private DateTime Start_date = DateTime.Today;
        private DateTime End_date = DateTime.Today;
        private GARRERIASingleComboCom techReportPeriod;
        #endregion

        /// <summary>
        /// Builds only the controls: no data object is created and ftsmain stays null, so the grid
        /// and the button handlers rely on one of the other constructors.
        /// </summary>
        public FrmHr_Depreciation_Assets_List()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This constructor calls LoadData before BindGrid, so dob_bll is set when BindGrid runs.
        /// </summary>
        public FrmHr_Depreciation_Assets_List(GARRERIAMain ftsmain)
            : base(ftsmain, Forms.FormIds.Forms.Hr_Depreciation_Assets)
        {
            InitializeComponent();
            this.ftsmain = ftsmain;

            LoadData();
            BindGrid();
            ConfigGrid();
            LoadLayout();
            LoadDataForCombo();
        }

        public FrmHr_Depreciation_Assets_List(GARRERIAMain ftsmain, DateTime Start_date, DateTime End_date)
            : base(ftsmain, Forms.FormIds.Forms.Hr_Depreciation_Assets)
        {
            InitializeComponent();
            this.Start_date = Start_date;
            this.End_date = End_date;
            this.ftsmain = ftsmain;
            // Fills the combo and date editors before the data object exists; CbChanged does not
            // touch dob_bll, so this order works.
            LoadDataForCombo();
            LoadData();
            BindGrid();

            ConfigGrid();
            LoadLayout();
        }

        #region Implement 

        public override void LoadData()
        {
            // The first call creates the business object for the current month and overwrites
            // Start_date and End_date; any day in March, for example, gives the first to the last
            // day of March. Later calls reuse the existing object.
            if (this.dob_bll == null)
            {
                this.Start_date = Functions.DayStartOfMonth(DateTime.Today.Month, DateTime.Today.Year);
                this.End_date = Functions.DayEndOfMonth(DateTime.Today.Month, DateTime.Today.Year);
                this.DataObject = new Hr_Depreciation_Assets(this.GARRERIAMain, this.DataSet, TableName, Start_date, End_date);
                this.dob_bll = (Hr_Depreciation_Assets)this.DataObject;
            }
            else
            {
                dob_bll.LoadData();
            }
        }

        public override void BindGrid()
        {
            // Needs dob_bll set, so LoadData must run first; the grid is built on the business
            // object's own data set and table.
            grid.CreateGrid(
                dob_bll.DataSet,
                dob_bll.DataTable,
                this.DataObject.TableName);

            grid.SetTextColumn(this.DataObject.GetFieldInfo(FieldNames.ID), false, false);
            grid.SetDateColumn(this.DataObject.GetFieldInfo(FieldNames.DateCreated));
            grid.SetDateColumn(this.DataObject.GetFieldInfo(FieldNames.DateModified));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(FieldNames.UserCreated));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(FieldNames.UserModified));
            grid.SetCheckColumn(this.DataObject.GetFieldInfo(FieldNames.Active));
            grid.SetTextColumn(this.DataObject.GetFieldInfo(FieldNames.Code), false, true);

            // Runs only after every column above has been configured.
            grid.BindData();
        }

        void LoadDataForCombo()
        {
            // At start-up only system users may run the calculation; CbChanged can change this
            // when the period changes.
            this.btnRefresh.Enabled = SystemProperty.IsSystem;
            ArrayList lstPeriod = ReportPeriod.LoadReportPeriod(GARRERIAMain, true);
            techReportPeriod.Set(lstPeriod);
            // Selects the first period; the editor dates are then set below, whatever that period
            // is.
            techReportPeriod.ComboBox.SelectedIndex = 0;
            // The system setting picks the default editor range: the whole current year when set,
            // otherwise the current month. Only the editors change here, not Start_date or
            // End_date.
            if ((bool)this.GARRERIAMain.SystemVars[Common.System_Payer_Payday_only_per_month])
            {
                this.dmFromDate.DateTime.EditValue = this.GARRERIAMain.DayStartOfCurrentYear;
                this.dmToDate.DateTime.EditValue = this.GARRERIAMain.DayEndOfCurrentYear;
            }
            else
            {
                this.dmFromDate.DateTime.EditValue = Functions.DayStartOfMonth(DateTime.Today.Month, DateTime.Today.Year);
                this.dmToDate.DateTime.EditValue = Functions.DayEndOfMonth(DateTime.Today.Month, DateTime.Today.Year);
            }
        }

        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // Opens the detail editor for a row: isnew selects create or edit, id names the row,
            // and the list form, system flag and current Condition are passed along.
            this.frmDataEditDetail = new FrmDm_Hr_Rotation_Type_EditDetail(GARRERIAMain, this, isnew, SystemProperty.IsSystem, id, this.Condition);
        }

        public override Type GetFrmDicEditList(string tablename)
        {
            return Systems.GetTypeHRMDic.GetTypeEditList(tablename);
        }
      

        protected override void LayoutGrid()
        {
            // Base layout runs first so these two column positions are applied after it.
            base.LayoutGrid();

            this.grid.ViewGrid.Columns[FieldNames.ID].VisibleIndex = 1;
            this.grid.ViewGrid.Columns[FieldNames.DateCreated].VisibleIndex = 2;
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
        }
        #endregion

        private void CbChanged(object sender, ComboChangedEventArgs e)
        {
            try
            {
                if (techReportPeriod != null)
                {
                    // Entries from index LengtPeriodDefine on are ReportPeriod items with concrete
                    // start and end days; lower indices leave the editors and fields as they were.
                    if (techReportPeriod.ComboBox.SelectedIndex >= SystemProperty.LengtPeriodDefine)
                    {
                        ReportPeriod rp = (ReportPeriod)techReportPeriod.ComboBox.SelectedItem;
                        this.dmFromDate.DateTime.EditValue = rp.DayStart;
                        this.dmToDate.DateTime.EditValue = rp.DayEnd;
                        this.Start_date = rp.DayStart;
                        this.End_date = rp.DayEnd;
                    };
                }
                // A range within one calendar month enables the calculate button for system users
                // only, and any wider range enables it for non-system users only. For example, the
                // first to last day of one month with IsSystem true enables it, while January to
                // December with IsSystem true disables it. With a low index, the previously stored
                // dates are checked.
                if ((this.Start_date.Month == this.End_date.Month && this.Start_date.Year == this.End_date.Year) ||
                    this.Start_date == this.End_date)
                {
                    this.btnRefresh.Enabled = SystemProperty.IsSystem;
                }
                else
                {
                    this.btnRefresh.Enabled = SystemProperty.IsSystem == false;
                }


            }
            catch (GARRERIAException fex)
            {
                // Errors go to the application's exception manager instead of escaping the event
                // handler.
                GARRERIAMain.ExceptionManager.ProcessException(fex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void btnRunLoad(object sender, EventArgs e)
        {
            // Reads the range from the editors rather than the combo, so manual date edits count;
            // a null EditValue converts to DateTime.MinValue.
            this.Start_date = Convert.ToDateTime(this.dmFromDate.DateTime.EditValue);
            this.End_date = Convert.ToDateTime(this.dmToDate.DateTime.EditValue);
            this.dob_bll.Start_date = this.Start_date;
            this.dob_bll.End_date = this.End_date;
            // Runs the calculation on the copied range and shows its result message; the grid is
            // not reloaded here.
            this.dob_bll.Load_Is_Depreciation();
            GARRERIAMessageBox.ShowInfoMessage(this.dob_bll.Mess_String());
        }

        /// <summary>
        /// Wired to garreriaSimpleButton2's Click. The range must be copied into dob_bll before
        /// LoadData, because a reload uses dob_bll's own dates.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            this.Start_date = Convert.ToDateTime(this.dmFromDate.DateTime.EditValue);
            this.End_date = Convert.ToDateTime(this.dmToDate.DateTime.EditValue);
            this.dob_bll.Start_date = this.Start_date;
            this.dob_bll.End_date = this.End_date;
            LoadData();
        }

        #region Dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    // Disposes designer-created components before the base form's own cleanup.
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Depreciation_Assets_List));
            this.palSelection = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.techReportPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.dmFromDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dmToDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.btnRefresh = new GARRERIA.Base.Controls.GARRERIAButton();
            this.garreriaSimpleButton2 = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palSelection)).BeginInit();
            this.palSelection.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(1378, 29);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Location = new System.Drawing.Point(414, 94);
            this.palMain.Size = new System.Drawing.Size(498, 589);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(1378, 5);
            // 
            // palBottom
            // 
            this.palBottom.Location = new System.Drawing.Point(414, 374);
            this.palBottom.Size = new System.Drawing.Size(498, 2);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(912, 94);
            this.palRight.Size = new System.Drawing.Size(466, 1003);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(908, 94);
            this.splitRight.Size = new System.Drawing.Size(4, 1003);
            // 
            // palSelection
            // 
            this.palSelection.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palSelection.Appearance.Options.UseBackColor = true;
            this.palSelection.BorderColor = System.Drawing.Color.Empty;
            this.palSelection.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.palSelection.Controls.Add(this.garreriaSimpleButton2);
            this.palSelection.Controls.Add(this.techReportPeriod);
            this.palSelection.Controls.Add(this.dmFromDate);
            this.palSelection.Controls.Add(this.dmToDate);
            this.palSelection.Controls.Add(this.btnRefresh);
            this.palSelection.Location = new System.Drawing.Point(0, 29);
            this.palSelection.Name = "palSelection";
            this.palSelection.NoBorderColor = true;
            this.palSelection.Size = new System.Drawing.Size(1378, 65);
            this.palSelection.SkinBackColor = System.Drawing.SystemColors.Control;
            this.palSelection.TabIndex = 4;
            // 
            // techReportPeriod
            // 
            this.techReportPeriod.BackColor = System.Drawing.Color.Transparent;
            this.techReportPeriod.HelpText = "";
            this.techReportPeriod.LabelLength = 80;
            this.techReportPeriod.LabelText = "Khoản thời gian:";
            this.techReportPeriod.Location = new System.Drawing.Point(3, 16);
            this.techReportPeriod.Name = "techReportPeriod";
            this.techReportPeriod.Size = new System.Drawing.Size(332, 21);
            this.techReportPeriod.TabIndex = 3;
            this.techReportPeriod.Text = "Khoản thời gian:";
            this.techReportPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.CbChanged);
            // 
            // dmFromDate
            // 
            this.dmFromDate.BackColor = System.Drawing.Color.Transparent;
            this.dmFromDate.HelpText = "";
            this.dmFromDate.IsChanged = false;
            this.dmFromDate.LabelLength = 65;
            this.dmFromDate.LabelText = "Ngày";
            this.dmFromDate.Location = new System.Drawing.Point(338, 16);
            this.dmFromDate.Name = "dmFromDate";
            this.dmFromDate.Size = new System.Drawing.Size(172, 21);
            this.dmFromDate.TabIndex = 2;
            this.dmFromDate.Text = "Ngày";
            // 
            // dmToDate
            // 
            this.dmToDate.BackColor = System.Drawing.Color.Transparent;
            this.dmToDate.HelpText = "";
            this.dmToDate.IsChanged = false;
            this.dmToDate.LabelLength = 15;
            this.dmToDate.LabelText = "đến";
            this.dmToDate.Location = new System.Drawing.Point(516, 16);
            this.dmToDate.Name = "dmToDate";
            this.dmToDate.Size = new System.Drawing.Size(160, 21);
            this.dmToDate.TabIndex = 3;
            this.dmToDate.Text = "đến";
            // 
            // btnRefresh
            // 
            this.btnRefresh.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.btnRefresh.HelpText = "";
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.Location = new System.Drawing.Point(677, 15);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(94, 25);
            this.btnRefresh.TabIndex = 55;
            this.btnRefresh.Text = "Tính khấu hao";
            this.btnRefresh.Click += new System.EventHandler(this.btnRunLoad);
            // 
            // garreriaSimpleButton2
            // 
            this.garreriaSimpleButton2.HelpText = "";
            this.garreriaSimpleButton2.Image = ((System.Drawing.Image)(resources.GetObject("garreriaSimpleButton2.Image")));
            this.garreriaSimpleButton2.Location = new System.Drawing.Point(777, 15);
            this.garreriaSimpleButton2.Name = "garreriaSimpleButton2";
            this.garreriaSimpleButton2.Size = new System.Drawing.Size(94, 25);
            this.garreriaSimpleButton2.TabIndex = 56;
            this.garreriaSimpleButton2.Text = "Tải lại dữ liệu";
            this.garreriaSimpleButton2.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // FrmHr_Depreciation_Assets_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1378, 1108);
            this.Controls.Add(this.palSelection);
            this.Name = "FrmHr_Depreciation_Assets_List";
            this.Text = "Khấu Hao Tài Sản";
            this.Controls.SetChildIndex(this.toolbar, 0);
            this.Controls.SetChildIndex(this.palBottom, 0);
            this.Controls.SetChildIndex(this.palMain, 0);
            this.Controls.SetChildIndex(this.palSelection, 0);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palSelection)).EndInit();
            this.palSelection.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }

}
