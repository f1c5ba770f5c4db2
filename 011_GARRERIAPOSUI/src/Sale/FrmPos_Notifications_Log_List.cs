/*
 * Shows notification log rows in a read-only grid, narrowed by a date range, and opens a related
 * form for the focused row according to its notification type. Each constructor builds the grid,
 * wires its events, loads the layout, puts today's date into both date editors and then fills the
 * period combo, which ends by calling LoadData. LoadData keeps one typed data object and, after it
 * exists, pushes the condition, email flag and editor dates into it before each reload. The
 * focused-row handler enables at most one of the three action buttons, and each click handler
 * checks the row again before opening its form.
 */
using System;
using System.Data;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;


using GARRERIA.Base.Utilities;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;


using GARRERIA.ShareUI.Common;
using GARRERIA.ShareBusiness.POS;

using GARRERIA.POSBusiness.Sale;


using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraReports.UI;
using DevExpress.XtraBars;
using DevExpress.Data.Filtering;

namespace GARRERIA.POSUI.Sale
{
    public class FrmPos_Notifications_Log_List : FrmDataList
    {
        private GARRERIAButton btnView;
        private GARRERIADateCom txtDayEnd;
        private GARRERIADateCom txtDayStart;
        private GARRERIASingleComboCom cboPeriod;

        /// <summary>
        /// Both bounds start at today and change only when a period is picked in the combo, which
        /// also copies them into the date editors.
        /// </summary>
        private DateTime mDay_Start = DateTime.Today;
        private DateTime mDay_End = DateTime.Today;
        private GARRERIAButton btnOpend_Pos_Sale;
        /// <summary>
        /// Typed alias of DataObject so the filter properties can be set without casts; it stays
        /// null until LoadData first runs.
        /// </summary>
        private Pos_Notifications_Log mPos_Notifications_Log;
        /// <summary>
        /// Copied into the data object on every reload after the first and, when true, also changes
        /// the form's Name; only the two-argument constructor can set it.
        /// </summary>
        bool is_send_email = false;
        

        private GARRERIAButton btnViewPhone;
        private GARRERIAButton btnSend_Sms_Cd;

        private System.ComponentModel.IContainer components;

        #region Contructor

        public FrmPos_Notifications_Log_List()
        {
            InitializeComponent();
        }

        public FrmPos_Notifications_Log_List(Base.Systems.GARRERIAMain ftsmain, bool _is_send_email)
            : base(ftsmain, "POS_NOTIFICATIONS_LOG")
        {
            // Set before any loading so that the LoadData call reached through LoadComboPeriod
            // already sees the right flag.
            is_send_email = _is_send_email;
            InitializeComponent();
            // InitializeComponent assigns Name, so the suffix must be added after it or it would
            // be overwritten; for example the name becomes FRMPOS_NOTIFICATIONS_LOG_LIST_EMAIL.
            if (_is_send_email)
            {
                this.Name = this.Name.ToUpper() + "_EMAIL";
            }
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
            // The editors must hold dates before LoadComboPeriod runs, because that method calls
            // LoadData, which reads them.
            txtDayStart.DateTime.EditValue = mDay_Start;
            txtDayEnd.DateTime.EditValue = mDay_End;
            LoadComboPeriod(mDay_Start, mDay_End);
        }
        /// <summary>
        /// Leaves is_send_email false; the constructor below does too.
        /// </summary>
        public FrmPos_Notifications_Log_List(Base.Systems.GARRERIAMain ftsmain, string condition)
            : base(ftsmain, "POS_NOTIFICATIONS_LOG", condition)
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
            txtDayStart.DateTime.EditValue = mDay_Start;
            txtDayEnd.DateTime.EditValue = mDay_End;
            LoadComboPeriod(mDay_Start, mDay_End);
        }

        public FrmPos_Notifications_Log_List(Base.Systems.GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, "POS_NOTIFICATIONS_LOG", condition, val, allowempty)
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
            txtDayStart.DateTime.EditValue = mDay_Start;
            txtDayEnd.DateTime.EditValue = mDay_End;
            LoadComboPeriod(mDay_Start, mDay_End);
        }

        #endregion

        #region DataAction

        public override void LoadData()
        {
            // In LIST mode a new data object is built over the form's DataSet on every call,
            // replacing the alias.
            if (Mode == ListMode.LIST)
            {
                DataObject = new Pos_Notifications_Log(GARRERIAMain, this.DataSet);
                mPos_Notifications_Log = (Pos_Notifications_Log)this.DataObject;
            }
            else
            {
                // In the other modes the first call only creates the data object and does not push
                // filters; filtering by date happens from the second call on, for example when the
                // filter button is pressed.
                if (mPos_Notifications_Log == null)
                {
                    DataObject = new Pos_Notifications_Log(GARRERIAMain, true);
                    mPos_Notifications_Log = (Pos_Notifications_Log)this.DataObject;
                }
                else
                {

                    mPos_Notifications_Log.Condittion = this.Condition;
                    mPos_Notifications_Log.is_send_email = is_send_email;
                    // Convert.ToDateTime turns a null EditValue into DateTime.MinValue rather than
                    // throwing.
                    mPos_Notifications_Log.Start_day = Convert.ToDateTime(txtDayStart.DateTime.EditValue);
                    mPos_Notifications_Log.End_day = Convert.ToDateTime(txtDayEnd.DateTime.EditValue);
                    mPos_Notifications_Log.LoadData();
                }
            }
        }

        #endregion

        #region BindData

        public override void BindGrid()
        {
            // The grid is created from the current DataObject, and each field is then given a
            // column editor by its kind: text, combo, check box, date or date-time.
            grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.TableName);

            grid.SetTextColumn(DataObject.GetFieldInfo("PR_KEY"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("FR_KEY"), true);

            grid.SetTextColumn(DataObject.GetFieldInfo("TRAN_ID"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("COMPUTER"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("COMPUTER_IP"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("NOTIFICATIONS_ID"), false);
            // NOTIFICATIONS_TYPE is shown through a lookup of the type list, while the stored
            // value stays the type code that the handlers below compare against.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("NOTIFICATIONS_TYPE"), Pos_Notifications_Type.GetPos_Notifications_TypeList(GARRERIAMain));
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_DETAIL_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_DETAIL_NAME"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);

            grid.SetTextColumn(DataObject.GetFieldInfo("COMMENTS"), false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_SEND_EMAIL"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_SEND_SMS"));
            grid.SetTextColumn(DataObject.GetFieldInfo("PHONE_SEND"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("SEND_TO"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("SEND_CC"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("SEND_BCC"), false);
            grid.SetDateColumn(DataObject.GetFieldInfo("DATE_SENT"));
            // TIME_SENT is shown as day/month/year with 24-hour hours and minutes; DATE_SENT gets
            // the plain date editor.
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("TIME_SENT"), "dd/MM/yyyy HH:mm");
            grid.SetTextColumn(DataObject.GetFieldInfo("ORGANIZATION_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ORGANIZATION_NAME"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("TEMPLATE_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("LABEL_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("LABEL_NAME"), false);
            // The focused-row handler drives which action button is enabled; the filter handler
            // watches the type column.
            grid.ViewGrid.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(ViewGrid_FocusedRowChanged);
            grid.ViewGrid.ColumnFilterChanged += new EventHandler(ViewGrid_ColumnFilterChanged);
            grid.BindData();
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // Delete, New and the edit-list buttons are hidden after the base layout loads, so
            // rows can only be viewed here.
            toolbar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.EditListVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }

        void ViewGrid_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // A negative handle means no data row is focused, and in that case all three buttons
            // are turned off.
            if (grid.ViewGrid.FocusedRowHandle >= 0 && grid.ViewGrid.GetFocusedRowCellValue("TRAN_ID") != null)
            {
                // A THUONG_XUYEN row with a TRAN_ID enables only the sale button.
                if (grid.ViewGrid.GetFocusedRowCellValue("TRAN_ID").ToString() != string.Empty && grid.ViewGrid.GetFocusedRowCellValue("NOTIFICATIONS_TYPE").ToString() == Pos_Notifications_Type.THUONG_XUYEN)
                {
                    btnOpend_Pos_Sale.Enabled = true;
                    btnViewPhone.Enabled = false;
                    btnSend_Sms_Cd.Enabled = false;
                }
                else if (grid.ViewGrid.GetFocusedRowCellValue("NOTIFICATIONS_TYPE").ToString() == Pos_Notifications_Type.CHU_DONG)
                {
                    btnOpend_Pos_Sale.Enabled = false;
                    btnViewPhone.Enabled = false;
                    btnSend_Sms_Cd.Enabled = true;
                }
                else
                {
                    btnOpend_Pos_Sale.Enabled = false;
                    btnViewPhone.Enabled = true;
                    btnSend_Sms_Cd.Enabled = false;
                }
            }
            else
            {
                btnOpend_Pos_Sale.Enabled = false;
                btnViewPhone.Enabled = false;
                btnSend_Sms_Cd.Enabled = false;
            }
        }

        void ViewGrid_ColumnFilterChanged(object sender, EventArgs e)
        {
            // The sender is cast with 'as', and only a change made while the type column is
            // focused is handled.
            DevExpress.XtraGrid.Views.Grid.GridView View = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            if (View.FocusedColumn != null)
            {
                if (View.FocusedColumn.Name == "NOTIFICATIONS_TYPE")
                {

                    // A type filter set to the ALL value is cleared, so every notification type is
                    // shown instead of rows that match ALL as a literal value.
                    if (grid.ViewGrid.Columns["NOTIFICATIONS_TYPE"].FilterInfo.Value != null
                        && grid.ViewGrid.Columns["NOTIFICATIONS_TYPE"].FilterInfo.Value.ToString() == Pos_Notifications_Type.ALL)
                    {
                        grid.ViewGrid.Columns["NOTIFICATIONS_TYPE"].ClearFilter();
                    }
                }
            }
        }
        #endregion

        #region Components
        /// <summary>
        /// Builds the detail form for a row, passing this list, the new-or-edit flag, the row id
        /// and the current condition.
        /// </summary>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            frmDataEditDetail = new FrmPos_Notifications_Log_EditDetail(this.GARRERIAMain, this, isnew, true, id, this.Condition);
        }

        public override Type GetFrmDicEditList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditList(tablename);
        }
        #endregion

        #region ComboPeriod
        /// <summary>
        /// The two date arguments are not used; the periods come from ReportPeriod, the first one
        /// is selected, and the data is then loaded.
        /// </summary>
        private void LoadComboPeriod(DateTime day_start, DateTime day_end)
        {
            ArrayList arr = ReportPeriod.LoadReportPeriod(this.GARRERIAMain);
            cboPeriod.Set(arr);
            cboPeriod.ComboBox.SelectedIndex = 0;
            LoadData();
        }

        /// <summary>
        /// Only the fields and editors are updated, and nothing is reloaded, so a new period takes
        /// effect when the filter button is pressed.
        /// </summary>
        private void cboPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                ReportPeriod rp = (ReportPeriod)cboPeriod.ComboBox.SelectedItem;
                mDay_Start = rp.DayStart;
                mDay_End = rp.DayEnd;
                txtDayStart.DateTime.EditValue = mDay_Start;
                txtDayEnd.DateTime.EditValue = mDay_End;
            }
            catch (System.Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion

        /// <summary>
        /// Reloads with whatever dates are in the editors, whether they were typed in or set from a
        /// period.
        /// </summary>
        private void btnView_Click(object sender, EventArgs e)
        {
            LoadData();
        }

        private void btnOpend_Pos_Sale_Click(object sender, EventArgs e)
        {
            try
            {
                // The checks from the focused-row handler are repeated here, so the click also
                // works against the row as it is now.
                if (grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    string tran_id = grid.ViewGrid.GetFocusedRowCellValue("TRAN_ID").ToString();
                    if (tran_id != string.Empty && grid.ViewGrid.GetFocusedRowCellValue("NOTIFICATIONS_TYPE").ToString() == Pos_Notifications_Type.THUONG_XUYEN)
                    {
                        // The sale form is opened modally for the row's TRAN_ID and FR_KEY, and
                        // UpdateInfo is called before ShowDialog.
                        FrmPos_Sale frmActive = new FrmPos_Sale(GARRERIAMain, tran_id, grid.ViewGrid.GetFocusedRowCellValue("FR_KEY")) { MdiParent = null };
                        frmActive.UpdateInfo();
                        frmActive.ShowDialog();
                    }
                    else
                    {
                        GARRERIAMessageBox.ShowErrorMessage("Không có chứng từ để xem");
                    }
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage("Bạn phải chọn dòng muốn xem");
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void btnViewPhone_Click(object sender, EventArgs e)
        {
            try
            {
                if (grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    // Call history opens only when the row has no TRAN_ID and its type is not
                    // THUONG_XUYEN; the row's FR_KEY is passed as the record id.
                    if (grid.ViewGrid.GetFocusedRowCellValue("TRAN_ID").ToString() == string.Empty && grid.ViewGrid.GetFocusedRowCellValue("NOTIFICATIONS_TYPE").ToString() != Pos_Notifications_Type.THUONG_XUYEN)
                    {
                        FrmDm_Pr_Detail_Phone_Log_EditDetail frmActive = new FrmDm_Pr_Detail_Phone_Log_EditDetail(GARRERIAMain, null, false, false, grid.ViewGrid.GetFocusedRowCellValue("FR_KEY"), string.Empty);
                        frmActive.ShowDialog();
                    }
                    else
                    {
                        GARRERIAMessageBox.ShowErrorMessage("Không có lịch sử cuộc gọi");
                    }
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage("Bạn phải chọn dòng muốn xem");
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void btnSend_Sms_Cd_Click(object sender, EventArgs e)
        {
            try
            {
                if (grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    string tran_id = grid.ViewGrid.GetFocusedRowCellValue("TRAN_ID").ToString();
                    // FR_KEY must hold a Guid; if it does not, the cast throws and the catch below
                    // shows the exception message.
                    Guid pr_key = (Guid)grid.ViewGrid.GetFocusedRowCellValue("FR_KEY");
                    if (tran_id != string.Empty && grid.ViewGrid.GetFocusedRowCellValue("NOTIFICATIONS_TYPE").ToString() == Pos_Notifications_Type.CHU_DONG)
                    {
                        // The SMS campaign form gets the TRAN_ID and the row key, and it is
                        // refreshed with UpdateInfo before it is shown modally.
                        FrmPos_SendSms_Cd frmActive = new FrmPos_SendSms_Cd(GARRERIAMain, tran_id, pr_key) { MdiParent = null };
                        frmActive.UpdateInfo();
                        frmActive.ShowDialog();
                    }
                    else
                    {
                        // The message comes from the resource manager, and the Vietnamese text is
                        // the fallback when no localized entry exists.
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("MSG_VIEW_SMS_CD", "Không có đợt nhắn tin chủ động"));
                    }
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage("Bạn phải chọn dòng muốn xem");
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        #region Designer
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the base class handles the rest of its
            // own cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The period combo, the date editors and the buttons are placed in palBottom, which is
        /// docked to the top under the toolbar, and the form's Name is set at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPos_Notifications_Log_List));
            this.btnView = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtDayEnd = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtDayStart = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.cboPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.btnOpend_Pos_Sale = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnViewPhone = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnSend_Sms_Cd = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(1232, 26);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Location = new System.Drawing.Point(0, 60);
            this.palMain.Size = new System.Drawing.Size(1232, 455);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(5, 455);
            // 
            // palBottom
            // 
            this.palBottom.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palBottom.Appearance.Options.UseBackColor = true;
            this.palBottom.Controls.Add(this.btnSend_Sms_Cd);
            this.palBottom.Controls.Add(this.btnViewPhone);
            this.palBottom.Controls.Add(this.btnOpend_Pos_Sale);
            this.palBottom.Controls.Add(this.btnView);
            this.palBottom.Controls.Add(this.txtDayEnd);
            this.palBottom.Controls.Add(this.txtDayStart);
            this.palBottom.Controls.Add(this.cboPeriod);
            this.palBottom.Dock = System.Windows.Forms.DockStyle.Top;
            this.palBottom.Location = new System.Drawing.Point(0, 26);
            this.palBottom.Size = new System.Drawing.Size(1232, 34);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(1065, 0);
            this.palRight.Size = new System.Drawing.Size(167, 455);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(1060, 0);
            this.splitRight.Size = new System.Drawing.Size(5, 455);
            // 
            // btnView
            // 
            this.btnView.HelpText = "";
            this.btnView.Image = ((System.Drawing.Image)(resources.GetObject("btnView.Image")));
            this.btnView.Location = new System.Drawing.Point(577, 3);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(82, 26);
            this.btnView.TabIndex = 47;
            this.btnView.Text = "Lọc";
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // txtDayEnd
            // 
            this.txtDayEnd.BackColor = System.Drawing.Color.Transparent;
            this.txtDayEnd.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDayEnd.HelpText = "";
            this.txtDayEnd.IsChanged = false;
            this.txtDayEnd.LabelLength = 60;
            this.txtDayEnd.LabelText = "Đến ngày";
            this.txtDayEnd.Location = new System.Drawing.Point(411, 6);
            this.txtDayEnd.Name = "txtDayEnd";
            this.txtDayEnd.Size = new System.Drawing.Size(160, 20);
            this.txtDayEnd.TabIndex = 46;
            this.txtDayEnd.Text = "Đến ngày";
            // 
            // txtDayStart
            // 
            this.txtDayStart.BackColor = System.Drawing.Color.Transparent;
            this.txtDayStart.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDayStart.HelpText = "";
            this.txtDayStart.IsChanged = false;
            this.txtDayStart.LabelLength = 60;
            this.txtDayStart.LabelText = "Từ ngày";
            this.txtDayStart.Location = new System.Drawing.Point(233, 6);
            this.txtDayStart.Name = "txtDayStart";
            this.txtDayStart.Size = new System.Drawing.Size(160, 20);
            this.txtDayStart.TabIndex = 45;
            this.txtDayStart.Text = "Từ ngày";
            // 
            // cboPeriod
            // 
            this.cboPeriod.BackColor = System.Drawing.Color.Transparent;
            this.cboPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPeriod.HelpText = "";
            this.cboPeriod.LabelLength = 70;
            this.cboPeriod.LabelText = "Kỳ số liệu:";
            this.cboPeriod.Location = new System.Drawing.Point(3, 6);
            this.cboPeriod.Name = "cboPeriod";
            this.cboPeriod.Size = new System.Drawing.Size(214, 20);
            this.cboPeriod.TabIndex = 44;
            this.cboPeriod.Text = "Kỳ số liệu:";
            this.cboPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cboPeriod_ComboChange);
            // 
            // btnOpend_Pos_Sale
            // 
            this.btnOpend_Pos_Sale.HelpText = "";
            this.btnOpend_Pos_Sale.Image = ((System.Drawing.Image)(resources.GetObject("btnOpend_Pos_Sale.Image")));
            this.btnOpend_Pos_Sale.Location = new System.Drawing.Point(665, 3);
            this.btnOpend_Pos_Sale.Name = "btnOpend_Pos_Sale";
            this.btnOpend_Pos_Sale.Size = new System.Drawing.Size(152, 26);
            this.btnOpend_Pos_Sale.TabIndex = 47;
            this.btnOpend_Pos_Sale.Text = "Mở hóa đơn bán hàng";
            this.btnOpend_Pos_Sale.Click += new System.EventHandler(this.btnOpend_Pos_Sale_Click);
            // 
            // btnViewPhone
            // 
            this.btnViewPhone.HelpText = "";
            this.btnViewPhone.Image = ((System.Drawing.Image)(resources.GetObject("btnViewPhone.Image")));
            this.btnViewPhone.Location = new System.Drawing.Point(823, 3);
            this.btnViewPhone.Name = "btnViewPhone";
            this.btnViewPhone.Size = new System.Drawing.Size(146, 26);
            this.btnViewPhone.TabIndex = 47;
            this.btnViewPhone.Text = "Mở lịch sử cuộc gọi";
            this.btnViewPhone.Click += new System.EventHandler(this.btnViewPhone_Click);
            // 
            // btnSend_Sms_Cd
            // 
            this.btnSend_Sms_Cd.HelpText = "";
            this.btnSend_Sms_Cd.Image = ((System.Drawing.Image)(resources.GetObject("btnSend_Sms_Cd.Image")));
            this.btnSend_Sms_Cd.Location = new System.Drawing.Point(975, 3);
            this.btnSend_Sms_Cd.Name = "btnSend_Sms_Cd";
            this.btnSend_Sms_Cd.Size = new System.Drawing.Size(169, 26);
            this.btnSend_Sms_Cd.TabIndex = 47;
            this.btnSend_Sms_Cd.Text = "Mở đợt nhắn tin chủ động";
            this.btnSend_Sms_Cd.Click += new System.EventHandler(this.btnSend_Sms_Cd_Click);
            // 
            // FrmPos_Notifications_Log_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1232, 515);
            this.Name = "FrmPos_Notifications_Log_List";
            this.Text = "FrmPos_Notifications_Log_List";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
