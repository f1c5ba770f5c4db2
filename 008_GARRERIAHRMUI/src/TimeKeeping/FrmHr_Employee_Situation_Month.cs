/*
 * Shows a monthly employee situation report as a department tree in a tree list form and lets the
 * user pick another monthly period and reload it. The constructor stores the period dates, selects
 * the matching entry in the period combo, configures columns, layout and toolbar, then loads data
 * behind a wait dialog. The two date fields are shared state: the period combo writes them, and
 * LoadData and the Reload button read them into the Hr_Employee_Situation_Month data object.
 * Choosing a period only stores its dates; the tree is refreshed when Reload is clicked.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TimeKeeping;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
namespace GARRERIA.HRMUI.TimeKeeping
{
    public class FrmHr_Employee_Situation_Month : FrmDataTreeList
    {
        /// <summary>
        /// Typed reference to the same object held in the base DataObject, so report-specific
        /// members such as Day_Start, Day_End and DataSet can be reached without casting each time.
        /// </summary>
        private Hr_Employee_Situation_Month _DataObjectExtra;
        private WaitDialogForm _DialogWait = null;
        private IContainer components = null;
        private GARRERIAPictureEdit pictureEdit1;
        private GARRERIAShadowPanel shadowPanel1;
        private GARRERIALabel lbTitle;
        private GARRERIALabel lbPage;
        private GARRERIASingleComboCom cboPeriod;
        private GARRERIAButton btnReload;
        private GARRERIASingleComboCom dte_day_run;
        /// <summary>
        /// Start of the report period. It defaults to today, is set by the constructor and by the
        /// period combo, and is copied into the data object on every load.
        /// </summary>
        private System.DateTime reportOptionTwo = System.DateTime.Today;
        /// <summary>
        /// End of the report period, kept in step with reportOptionTwo in the same places.
        /// </summary>
        private System.DateTime reportPeriodDate = System.DateTime.Today;

        #region "Initialize"
        public FrmHr_Employee_Situation_Month()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The order of the calls matters: BindGrid reads _DataObjectExtra, so that object must
        /// already be set when it runs. Any exception in the sequence is swallowed so that the wait
        /// dialog is still hidden.
        /// </summary>
        public FrmHr_Employee_Situation_Month(GARRERIAMain garreriaMain, DateTime day_start, DateTime day_end) : base(garreriaMain, "FrmHr_Employee_Situation_Month")
        {
            try
            {
                reportOptionTwo = day_start;
                reportPeriodDate = day_end;
                InitializeComponent();
                _DialogWait = new WaitDialogForm("Bμ Are Processing...", GARRERIAMain.ResourceManager.GetLocalizedText("Notification", "Waiting_Data_TimeKeeping"), new System.Drawing.Size(300, 50));
                // Preselects the combo entry whose start and end both equal the dates passed in.
                // If there is no exact match, no entry is selected.
                cboPeriodChange(reportOptionTwo, reportPeriodDate);
                BindGrid();
                ConfigTree();
                ConfigAction();
                LoadLayout();
                ConfigTreeExtra();
                LoadData();
                lbTitle.Text = GARRERIAMain.ResourceManager.GetLocalizedText("Notification", "Monthly_Employee_Situation");
                // Hours and minutes are padded to two digits, so 9:05 shows as "09:05" and is
                // followed by today's short date.
                lbPage.Text = GARRERIAMain.ResourceManager.GetLocalizedText("Notification", "Time") + ": " + DateTime.Now.Hour.ToString("00") + ":" + DateTime.Now.Minute.ToString("00") + " Date " + DateTime.Today.ToShortDateString();
                try
                {
                    // The logo is optional. If the file is missing or unreadable, the empty catch
                    // leaves the picture blank and construction continues.
                    pictureEdit1.Image = System.Drawing.Image.FromFile(Functions.GetPathName() + "/Images/icon_nomal.png");
                }
                catch { }

                _DialogWait.Hide();
            }
            catch
            {
                _DialogWait.Hide();
            }
        }
        /// <summary>
        /// Runs after LoadLayout, so these settings apply on top of any saved layout. It also hides
        /// the new, delete, edit and edit-list toolbar items and maximizes the form.
        /// </summary>
        public void ConfigTreeExtra()
        {
            this.Tree.OptionsView.ShowSummaryFooter = true;
            this.Tree.CustomDrawNodeCell += Tree_CustomDrawNodeCell;
            foreach (TreeListColumn token in this.Tree.Columns)
            {
                switch (token.FieldName)
                {
                    case "Employee_Code":
                        if (token.FieldName == "Employee_Code")
                        {
                            token.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
                        }
                        break;

                    default:

                        break;
                }
            }

            base.toolbar.NewVisible = BarItemVisibility.Never;
            base.toolbar.DeleteVisible = BarItemVisibility.Never;
            base.toolbar.EditListVisible = BarItemVisibility.Never;
            base.toolbar.EditVisible = BarItemVisibility.Never;

            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
        }
        /// <summary>
        /// The empty body makes any base request to open an editor do nothing, which matches the
        /// hidden new and edit buttons.
        /// </summary>
        public override void ShowFormEditor(bool flgnew)
        {
        }
        /// <summary>
        /// Highlights every cell of the two priority hour columns: H0 in red and H1 in sky blue,
        /// both with bold white text. A new bold Font is built from the current appearance on each
        /// draw.
        /// </summary>
        private void Tree_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            if (e.Column.FieldName == "Situation_H0_Hours")
            {
                e.Appearance.BackColor = System.Drawing.Color.Red;
                e.Appearance.ForeColor = System.Drawing.Color.White;
                e.Appearance.Font = new Font(e.Appearance.Font, System.Drawing.FontStyle.Bold);
            }
            if (e.Column.FieldName == "Situation_H1_Hours")
            {
                e.Appearance.BackColor = System.Drawing.Color.SkyBlue;
                e.Appearance.ForeColor = System.Drawing.Color.White;
                e.Appearance.Font = new Font(e.Appearance.Font, System.Drawing.FontStyle.Bold);
            }
        }
        /// <summary>
        /// The first call creates the data object for the stored dates. Later calls reuse it: they
        /// push the current dates, clear Is_empty and reload. They then collapse the second root
        /// node and its children at even indexes, so with five children nodes 0, 2 and 4 are
        /// collapsed.
        /// </summary>
        public override void LoadData()
        {
            if (_DataObjectExtra == null)
            {
                DataObject = new Hr_Employee_Situation_Month(GARRERIAMain, reportOptionTwo, reportPeriodDate);
                _DataObjectExtra = (Hr_Employee_Situation_Month)DataObject;

            }
            else
            {
                _DataObjectExtra.Day_Start = reportOptionTwo;
                _DataObjectExtra.Day_End = reportPeriodDate;
                _DataObjectExtra.Is_empty = false;
                _DataObjectExtra.LoadData();
                this.Tree.Nodes[1].Expanded = false;
                for (int i = 0; i < this.Tree.Nodes[1].Nodes.Count; i += 2)
                {
                    this.Tree.Nodes[1].Nodes[i].Expanded = false;
                }
            }
        }
        /// <summary>
        /// Builds the tree from the data table using the department code and name fields, then sets
        /// formatting for fixed columns before BindData. The two loops add a number column for each
        /// shift description and each overtime form description found in the data set, so the
        /// column set follows that data.
        /// </summary>
        public override void BindGrid()
        {
            this.Tree.CreateTreeList(_DataObjectExtra.DataTable, "Department_Code", "Department_Name");
            this.Tree.SetTextColumn(_DataObjectExtra.GetFieldInfo("Department_Code"), true);
            this.Tree.SetTextColumn(_DataObjectExtra.GetFieldInfo("Employee_Code"), true);
            this.Tree.SetTextColumn(_DataObjectExtra.GetFieldInfo("Department_Name"), false);
            this.Tree.SetTextPriorityColumn(_DataObjectExtra.GetFieldInfo("Situation_H0_Hours"));
            this.Tree.SetTextPriorityColumn(_DataObjectExtra.GetFieldInfo("Situation_H1_Hours"));
            this.Tree.SetTextPriorityColumn(_DataObjectExtra.GetFieldInfo("Situation_Payment_Hours"));
            this.Tree.SetNumberColumn(_DataObjectExtra.GetFieldInfo("Situation_Minutes_Late"));
            this.Tree.SetNumberColumn(_DataObjectExtra.GetFieldInfo("Situation_Minutes_Early"));
            this.Tree.SetNumberColumn(_DataObjectExtra.GetFieldInfo("Situation_Not_Enough_Hours"));
            this.Tree.SetNumberColumn(_DataObjectExtra.GetFieldInfo("Situation_Working_Hours"));
            this.Tree.SetNumberColumn(_DataObjectExtra.GetFieldInfo("Situation_Not_Sure_Hours"));

            foreach (DataRow dr in _DataObjectExtra.DataSet.Tables[Constant.TableName.dtbRegisterShift].Rows)
            {
                // A deleted DataRow throws when its fields are read, so deleted shift rows are
                // skipped.
                if (dr.RowState != DataRowState.Deleted)
                {
                    this.Tree.SetNumberColumn(_DataObjectExtra.GetFieldInfo(dr[Constant.FieldInfo.Description].ToString()));

                }
            }
            this.Tree.SetNumberColumn(DataObject.GetFieldInfo("Situation_F10_Hours"));
            this.Tree.SetNumberColumn(DataObject.GetFieldInfo("Situation_Normal_Hours"));
            foreach (DataRow dr in _DataObjectExtra.DataSet.Tables[Constant.TableName.dtbOT_Form].Rows)
            {
                // Same rule for deleted overtime form rows.
                if (dr.RowState != DataRowState.Deleted)
                {
                    this.Tree.SetNumberColumn(_DataObjectExtra.GetFieldInfo(dr[Constant.FieldInfo.OT_Form_Description].ToString()));

                }
            }
            this.Tree.BindData();
        }
        #endregion

        #region "Button Event"
        /// <summary>
        /// Reloads the data for the dates most recently chosen in the period combo and collapses
        /// the same nodes as LoadData. Unlike LoadData, it does not clear Is_empty. On success it
        /// shows an info message.
        /// </summary>
        private void btnReload_Click(object sender, EventArgs e)
        {
            _DialogWait = new WaitDialogForm("Bμ Are Processing...", GARRERIAMain.ResourceManager.GetLocalizedText("Notification", "Waiting_Data_TimeKeeping"), new System.Drawing.Size(300, 50));
            try
            {
                _DataObjectExtra.Day_Start = reportOptionTwo;
                _DataObjectExtra.Day_End = reportPeriodDate;
                _DataObjectExtra.LoadData();
                this.Tree.Nodes[1].Expanded = false;
                for (int i = 0; i < this.Tree.Nodes[1].Nodes.Count; i += 2)
                {
                    this.Tree.Nodes[1].Nodes[i].Expanded = false;
                }
                _DialogWait.Hide();

                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("NOTIFY06")); ;
            }
            catch (GARRERIAException ex)
            {
                if (_DialogWait != null)
                {
                    _DialogWait.Hide();
                }

                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("MSG07"));
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }
        #endregion
        #region "Custom Event"
        /// <summary>
        /// Fills the combo with the monthly periods and clears the selection first, so no entry
        /// stays selected when no period matches. The first period whose DayStart and DayEnd both
        /// equal the arguments is selected, and the loop stops there.
        /// </summary>
        private void cboPeriodChange(DateTime day_start, DateTime day_end)
        {
            System.Collections.ArrayList _ArrayList = ReportPeriod.LoadReportPeriodByMonth(GARRERIAMain);
            this.cboPeriod.Set(_ArrayList);
            this.cboPeriod.ComboBox.SelectedIndex = -1;
            for (int i = 0; i < this.cboPeriod.ComboBox.Properties.Items.Count; i++)
            {
                ReportPeriod item = (ReportPeriod)this.cboPeriod.ComboBox.Properties.Items[i];
                if (item.DayStart == day_start)
                {
                    if (item.DayEnd == day_end)
                    {
                        this.cboPeriod.ComboBox.SelectedIndex = i;
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Copies the selected period's start and end dates into the shared fields. Nothing is
        /// reloaded until Reload is clicked.
        /// </summary>
        void cboPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                ReportPeriod pd = (ReportPeriod)this.cboPeriod.ComboBox.SelectedItem;
                reportOptionTwo = pd.DayStart;
                reportPeriodDate = pd.DayEnd;
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion

        #region "Raw code"
        /// <summary>
        /// Disposes the designer component container when disposing is true, then lets the base
        /// form release its own resources.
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
        /// Places the period combo, Reload button and dte_day_run in the bottom panel. The logo and
        /// the title and time labels go in the header, and cboPeriod_ComboChange and
        /// btnReload_Click are wired to their controls.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Employee_Situation_Month));
            this.pictureEdit1 = new GARRERIAPictureEdit();
            this.shadowPanel1 = new GARRERIAShadowPanel();
            this.lbTitle = new GARRERIALabel();
            this.lbPage = new GARRERIALabel();
            this.cboPeriod = new GARRERIASingleComboCom();
            this.btnReload = new GARRERIAButton();
            this.dte_day_run = new GARRERIASingleComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palHeader)).BeginInit();
            this.palHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.shadowPanel1)).BeginInit();
            this.shadowPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(1049, 36);

            // 
            // palBottom
            // 
            this.palBottom.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palBottom.Appearance.Options.UseBackColor = true;
            this.palBottom.Controls.Add(this.cboPeriod);
            this.palBottom.Controls.Add(this.btnReload);
            this.palBottom.Controls.Add(this.dte_day_run);
            this.palBottom.Location = new System.Drawing.Point(0, 639);
            this.palBottom.Size = new System.Drawing.Size(1060, 35);
            // 
            // palHeader
            // 
            this.palHeader.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palHeader.Appearance.Options.UseBackColor = true;
            this.palHeader.Controls.Add(this.shadowPanel1);
            this.palHeader.Controls.Add(this.pictureEdit1);
            this.palHeader.Size = new System.Drawing.Size(1060, 42);
            // 
            // palMain
            // 
            this.palMain.Location = new System.Drawing.Point(0, 43);
            this.palMain.Size = new System.Drawing.Size(1060, 595);
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureEdit1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureEdit1.Location = new System.Drawing.Point(0, 0);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.pictureEdit1.Size = new System.Drawing.Size(291, 41);
            this.pictureEdit1.TabIndex = 0;
            // 
            // shadowPanel1
            // 
            this.shadowPanel1.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.shadowPanel1.Appearance.Options.UseBackColor = true;
            this.shadowPanel1.BorderColor = System.Drawing.Color.Empty;
            this.shadowPanel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.shadowPanel1.Controls.Add(this.lbTitle);
            this.shadowPanel1.Controls.Add(this.lbPage);
            this.shadowPanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.shadowPanel1.Location = new System.Drawing.Point(316, 0);
            this.shadowPanel1.Name = "shadowPanel1";
            this.shadowPanel1.NoBorderColor = true;
            this.shadowPanel1.Size = new System.Drawing.Size(744, 51);
            this.shadowPanel1.SkinBackColor = System.Drawing.SystemColors.Control;
            this.shadowPanel1.TabIndex = 1;
            // 
            // lbTitle
            // 
            this.lbTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbTitle.Font = new System.Drawing.Font("Open Sans", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTitle.ForeColor = System.Drawing.Color.Red;
            this.lbTitle.HelpText = "";
            this.lbTitle.Location = new System.Drawing.Point(0, 0);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(744, 27);
            this.lbTitle.TabIndex = 2;
            this.lbTitle.Text = "lbTitle";
            this.lbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbPage
            // 
            this.lbPage.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbPage.Font = new System.Drawing.Font("Open Sans", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPage.HelpText = "";
            this.lbPage.Location = new System.Drawing.Point(0, 27);
            this.lbPage.Name = "lbPage";
            this.lbPage.Size = new System.Drawing.Size(744, 18);
            this.lbPage.TabIndex = 3;
            this.lbPage.Text = "lbPage";
            this.lbPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboPeriod
            // 
            this.cboPeriod.BackColor = System.Drawing.Color.Transparent;
            this.cboPeriod.Font = new System.Drawing.Font("Open Sans", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPeriod.HelpText = "";
            this.cboPeriod.LabelText = "Period";
            this.cboPeriod.Location = new System.Drawing.Point(14, 8);
            this.cboPeriod.Name = "cboPeriod";
            this.cboPeriod.Size = new System.Drawing.Size(175, 20);
            this.cboPeriod.TabIndex = 18;
            this.cboPeriod.Text = "Period";
            this.cboPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cboPeriod_ComboChange);
            // 
            // btnReload
            // 
            this.btnReload.HelpText = "";
            this.btnReload.Image = ((System.Drawing.Image)(resources.GetObject("btnReload.Image")));
            this.btnReload.Location = new System.Drawing.Point(425, 6);
            this.btnReload.Name = "btnReload";
            this.btnReload.Size = new System.Drawing.Size(114, 24);
            this.btnReload.TabIndex = 20;
            this.btnReload.Text = "ReLoad";
            this.btnReload.Click += new System.EventHandler(this.btnReload_Click);
            // 
            // dte_day_run
            // 
            this.dte_day_run.BackColor = System.Drawing.Color.Transparent;
            this.dte_day_run.HelpText = "";
            this.dte_day_run.LabelLength = 50;
            this.dte_day_run.LabelText = "Purpose";
            this.dte_day_run.Location = new System.Drawing.Point(16, 34);
            this.dte_day_run.Name = "dte_day_run";
            this.dte_day_run.Size = new System.Drawing.Size(164, 20);
            this.dte_day_run.TabIndex = 21;
            this.dte_day_run.Text = "Purpose";
            // 
            // FrmHr_Employee_Situation_Month
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1060, 674);
            this.Name = "FrmHr_Employee_Situation_Month";
            this.Text = "Monthly_Employee_Situation";
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palHeader)).EndInit();
            this.palHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shadowPanel1)).EndInit();
            this.shadowPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion


    }
}
