using System;

namespace GARRERIA.HRMUI.HR
{
    public class FrmHr_Holiday_Info_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        GARRERIA.Base.Controls.GARRERIAShadowPanel pnlHoliday;
        GARRERIA.Base.Controls.GARRERIALabel lblHolidayDays;
        GARRERIA.Base.Controls.GARRERIASpinEdit spnHolidayDays;
        GARRERIA.Base.Controls.GARRERIAComboCom cboCalendar;
        GARRERIA.Base.Controls.GARRERIALabel lblPeriodFrom;
        GARRERIA.Base.Controls.GARRERIALabel lblPeriodTo;
        GARRERIA.Base.Controls.GARRERIADateEdit dtePeriodFrom;
        GARRERIA.Base.Controls.GARRERIADateEdit dtePeriodTo;

        public FrmHr_Holiday_Info_EditDetail()
        {
            InitializeComponent();
        }

        public FrmHr_Holiday_Info_EditDetail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, GARRERIA.Base.Forms.FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition) :
            base(ftsmain, SaveandClose, condition)
        {
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            InitializeComponent();
            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();
            
            ShortTime();
            toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            if (FlagNew)
                NewRecord();
            else
                DataObject.LoadDataByID(IdValue);
        }

        public override void LoadData()
        {
            DataObject = new GARRERIA.HRMBusiness.HR.Dm_Hr_Holiday_Info(GARRERIAMain, false);
            mDm_Hr_Holiday_Info = (GARRERIA.HRMBusiness.HR.Dm_Hr_Holiday_Info)DataObject;
        }

        public GARRERIA.HRMBusiness.HR.Dm_Hr_Holiday_Info mDm_Hr_Holiday_Info;
        public override void BinControls()
        {
	        cboCalendar.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Calendar_ID");
	        spnHolidayDays.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Holiday_Days");
	        dtePeriodTo.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Period_To");
	        dtePeriodFrom.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Period_From");
        }

        public override void SetControls()
        {
            //Load du lieu cho combobox
            cboCalendar.Set(GARRERIAMain, "Dm_Hr_Calendar_Hook", DataObject.DataSet, "Calendar_ID", "Description", (GARRERIA.Base.Controls.ComboComType)FlagSET, FlagHookLinkWithCommonDicTable);

            FocusControl = cboCalendar;
        }

        #region >> Toolbar <<
        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            if (FlagNew)
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;//Cho phép luu & them moi
            else
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;//Cho phép luu & dong

        }
        #endregion

        #region >> Quyen khi chinh du lieu <<
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            //Neu dang cap nhat
            if (!FlagNew)
            {
                cboCalendar.Enabled = (4 == 0);
            }
            else //Neu dang them moi
            {
                cboCalendar.Enabled = (4 == 4);
            }
        }
        #endregion

        #region >> 4.6 De custom moi mot ban copy khac <<
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        #endregion

        private void spnHolidayDays_EditValueChanged(object sender, EventArgs e)
        {
	
        }

        public void ShortTime()
        {
	        dtePeriodTo.Properties.EditMask = "d";
	        dtePeriodTo.Properties.DisplayFormat.FormatString = "d";
	        dtePeriodTo.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
	        dtePeriodTo.Properties.EditFormat.FormatString = "d";
	        dtePeriodTo.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;

	        dtePeriodFrom.Properties.EditMask = "d";
	        dtePeriodFrom.Properties.DisplayFormat.FormatString = "d";
	        dtePeriodFrom.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
	        dtePeriodFrom.Properties.EditFormat.FormatString = "d";
	        dtePeriodFrom.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
        }
    
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlHoliday = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.lblPeriodFrom = new GARRERIA.Base.Controls.GARRERIALabel();
            this.lblPeriodTo = new GARRERIA.Base.Controls.GARRERIALabel();
            this.dtePeriodFrom = new GARRERIA.Base.Controls.GARRERIADateEdit();
            this.dtePeriodTo = new GARRERIA.Base.Controls.GARRERIADateEdit();
            this.cboCalendar = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.lblHolidayDays = new GARRERIA.Base.Controls.GARRERIALabel();
            this.spnHolidayDays = new GARRERIA.Base.Controls.GARRERIASpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlHoliday)).BeginInit();
            this.pnlHoliday.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtePeriodFrom.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtePeriodFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtePeriodTo.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtePeriodTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnHolidayDays.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(551, 25);
            // 
            // palMain
            // 
            this.palMain.Controls.Add(this.pnlHoliday);
            this.palMain.NoBorderColor = false;
            this.palMain.Size = new System.Drawing.Size(535, 129);
            // 
            // pnlHoliday
            // 
            this.pnlHoliday.BorderColor = System.Drawing.Color.Empty;
            this.pnlHoliday.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.pnlHoliday.Controls.Add(this.cboCalendar);
            this.pnlHoliday.Controls.Add(this.lblHolidayDays);
            this.pnlHoliday.Controls.Add(this.spnHolidayDays);
            this.pnlHoliday.Controls.Add(this.lblPeriodTo);
            this.pnlHoliday.Controls.Add(this.dtePeriodTo);
            this.pnlHoliday.Controls.Add(this.lblPeriodFrom);
            this.pnlHoliday.Controls.Add(this.dtePeriodFrom);
            this.pnlHoliday.Location = new System.Drawing.Point(0, 0);
            this.pnlHoliday.Name = "oPanel";
            this.pnlHoliday.NoBorderColor = false;
            this.pnlHoliday.Size = new System.Drawing.Size(535, 129);
            this.pnlHoliday.TabIndex = 3;
            // 
            // lblPeriodFrom
            // 
            this.lblPeriodFrom.AutoSize = true;
            this.lblPeriodFrom.HelpText = "";
            this.lblPeriodFrom.Location = new System.Drawing.Point(14, 18);
            this.lblPeriodFrom.Name = "oxxxLeEntry_isFiscal";
            this.lblPeriodFrom.Size = new System.Drawing.Size(59, 13);
            this.lblPeriodFrom.TabIndex = 0;
            this.lblPeriodFrom.Text = "Period From";
            // 
            // lblPeriodTo
            // 
            this.lblPeriodTo.AutoSize = true;
            this.lblPeriodTo.HelpText = "";
            this.lblPeriodTo.Location = new System.Drawing.Point(26, 40);
            this.lblPeriodTo.Name = "oxxxCurrency_ID";
            this.lblPeriodTo.Size = new System.Drawing.Size(47, 13);
            this.lblPeriodTo.TabIndex = 1;
            this.lblPeriodTo.Text = "Period To";
            // 
            // dtePeriodFrom
            // 
            this.dtePeriodFrom.EditValue = null;
            this.dtePeriodFrom.EnterMoveNextControl = false;
            this.dtePeriodFrom.HelpText = "";
            this.dtePeriodFrom.Location = new System.Drawing.Point(81, 15);
            this.dtePeriodFrom.Name = "oxxxLeEntry_Inclear";
            this.dtePeriodFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.dtePeriodFrom.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dtePeriodFrom.Text = "";
            this.dtePeriodFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtePeriodFrom.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtePeriodFrom.Size = new System.Drawing.Size(100, 20);
            this.dtePeriodFrom.TabIndex = 10;
            // 
            // dtePeriodTo
            // 
            this.dtePeriodTo.EditValue = null;
            this.dtePeriodTo.EnterMoveNextControl = false;
            this.dtePeriodTo.HelpText = "";
            this.dtePeriodTo.Location = new System.Drawing.Point(81, 37);
            this.dtePeriodTo.Name = "oxxxLeEntry_CorpExemptFlag";
            this.dtePeriodTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.dtePeriodTo.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dtePeriodTo.Text = "";
            this.dtePeriodTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtePeriodTo.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtePeriodTo.Size = new System.Drawing.Size(100, 20);
            this.dtePeriodTo.TabIndex = 11;
            // 
            // cboCalendar
            // 
            this.cboCalendar.HelpText = "";
            this.cboCalendar.LabelText = "Calendar";
            this.cboCalendar.Location = new System.Drawing.Point(255, 14);
            this.cboCalendar.Name = "oCustomer_ID";
            this.cboCalendar.Size = new System.Drawing.Size(264, 20);
            this.cboCalendar.TabIndex = 13;
            this.cboCalendar.Text = "Calendar";
            // 
            // lblHolidayDays
            // 
            this.lblHolidayDays.AutoSize = true;
            this.lblHolidayDays.HelpText = "";
            this.lblHolidayDays.Location = new System.Drawing.Point(261, 45);
            this.lblHolidayDays.Name = "oxxxCustomerClass_ID";
            this.lblHolidayDays.Size = new System.Drawing.Size(85, 13);
            this.lblHolidayDays.TabIndex = 15;
            this.lblHolidayDays.Text = "Number of Days";
            // 
            // spnHolidayDays
            // 
            this.spnHolidayDays.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spnHolidayDays.HelpText = "";
            this.spnHolidayDays.Location = new System.Drawing.Point(352, 42);
            this.spnHolidayDays.Name = "oxxxCustomerClass_ID";
            this.spnHolidayDays.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.spnHolidayDays.ForeColor = System.Drawing.SystemColors.GrayText;
            this.spnHolidayDays.Text = "";
            this.spnHolidayDays.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spnHolidayDays.Properties.MaxValue = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.spnHolidayDays.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spnHolidayDays.Size = new System.Drawing.Size(100, 20);
            this.spnHolidayDays.TabIndex = 12;
            this.spnHolidayDays.EditValueChanged += new System.EventHandler(this.spnHolidayDays_EditValueChanged);
            // 
            // FrmHr_Holiday_Info_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(551, 164);
            this.Name = "FrmHr_Holiday_Info_EditDetail";
            this.Text = "FrmHr_Holiday_Info_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlHoliday)).EndInit();
            this.pnlHoliday.ResumeLayout(false);
            this.pnlHoliday.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtePeriodFrom.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtePeriodFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtePeriodTo.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtePeriodTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnHolidayDays.Properties)).EndInit();
            this.ResumeLayout(false);

           
        }

        #endregion
    }
}
