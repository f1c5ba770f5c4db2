/*
 * Edits one rate record in a form whose controls are two-way bound to columns of DataObject's
 * table, so what the user types goes straight into the DataSet row the base form works on. The
 * constructor fixes the order of work: InitializeComponent builds the controls, the layout is
 * loaded, BinControls attaches each control to its column, and SetControls fills the combos from
 * lookup tables and sets number formats. Only after that is a blank row added or the record with
 * the given id loaded. Form types for lookup lists and their editors are resolved by table name
 * through a shared helper.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.Native;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HotelBusiness.Hotel;

using GARRERIA.Base.Layout;

namespace GARRERIA.HotelUI.Hotel
{
    public class FrmHT_Rate_EditDetail : FrmDataEditDetail
    {
        private IContainer components;
        private GARRERIANumericCom txtExtraChild;
        private GARRERIANumericCom txtExtraAdult;
        private GARRERIANumericCom txtRate;
        private GARRERIAComboCom cboBussinessSourceId;
        private GARRERIAComboCom cboMarketId;
        private GARRERIAComboCom cboSeasonId;
        private GARRERIAComboCom cboRateTypeId;
        private GARRERIAComboCom cboRoomClassId;
        private GARRERIADateCom DateValidDate;
        private GARRERIACheckCom chkIs_Holidays;
        private GARRERIACheckCom chkIs_Weekend;

        public FrmHT_Rate_EditDetail()
        {
            InitializeComponent();
        }
        /// <summary>
        /// isnew chooses between adding a new row and loading the record with id; frm is kept as
        /// FrmParent, the list that opened this form, while SaveandClose and condition go to the
        /// base form.
        /// </summary>
        public FrmHT_Rate_EditDetail(GARRERIAMain ftsmain,FrmDataList frm, bool isnew, bool SaveandClose,object id ,string condition)
            : base(ftsmain, SaveandClose,condition)
        {
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            InitializeComponent();
            LoadLayout(); 
            LayoutItems();
            BinControls();
            SetControls();
            // Runs last, so the new or loaded row lands in a table whose columns already have
            // bound controls with their lookup sources set.
            if (FlagNew) NewRecord();
            else
                DataObject.LoadDataByID(IdValue);
        }

        #region Bin control
        /// <summary>
        /// Each binding path is the table name plus a column, so with table HT_RATE the room class
        /// combo binds to "HT_RATE.ROOM_CLASS_ID" and follows that table's current row; DataObject
        /// must already be set, or the first line throws a NullReferenceException.
        /// </summary>
        public override void BinControls()
        {
            cboRoomClassId.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ROOM_CLASS_ID");
            cboSeasonId.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".SEASON_ID");
            cboRateTypeId.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".RATE_TYPE_ID");
            cboMarketId.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".MARKET_ID");
            // The business source combo is filled from DM_PR_DETAIL in SetControls, so the value
            // written to BUSINESS_SOURCE_ID is a PR_DETAIL_ID.
            cboBussinessSourceId.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".BUSINESS_SOURCE_ID");
            txtRate.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".RATE");
            txtExtraChild.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".EXTRA_CHILD");
            txtExtraAdult.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".EXTRA_ADULT");
            DateValidDate.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".VALID_DATE");
            chkIs_Holidays.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".IS_HOLIDAYS");
            chkIs_Weekend.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".IS_WEEKEND");
        }

        public override void LoadData()
        {
            // Creates the data object with an extra true argument, unlike the list forms, which
            // pass only GARRERIAMain; every binding and combo setup here reads this object.
            DataObject = new HT_Rate(GARRERIAMain, true);
        }
        #endregion Bin control
        #region Layout code generation
        public override void LayoutItems()
        {
            FlowLayout flowLayout1 = new FlowLayout();
            flowLayout1.ContainerControl = panelmain;
            flowLayout1.TopMargin = 6;
            flowLayout1.BottomMargin = 6;
            flowLayout1.HorzNearMargin = 6;
            flowLayout1.HorzFarMargin = 6;
            flowLayout1.VGap = 6;
            flowLayout1.HGap = 6;
            flowLayout1.AutoLayout = true;
            flowLayout1.Alignment = FlowAlignment.Near;
        }

        #endregion Layout code generation
        #region Set controls
        public override void SetControls()
        {
            // Each Set call names a lookup table in DataObject.DataSet, the id column whose value
            // is stored in the bound field and the name column shown to the user, with NameOnly
            // display.
            this.cboRoomClassId.Set(GARRERIAMain, "DM_ROOM_CLASS", DataObject.DataSet, "ROOM_CLASS_ID", "ROOM_CLASS_NAME",
                                    ComboComType.NameOnly, true);
            this.cboRateTypeId.Set(GARRERIAMain, "DM_RATE_TYPE", DataObject.DataSet, "RATE_TYPE_ID", "RATE_TYPE_NAME",
                                    ComboComType.NameOnly, true);
            this.cboMarketId.Set(GARRERIAMain, "DM_MARKET", DataObject.DataSet, "MARKET_ID", "MARKET_NAME",
                                    ComboComType.NameOnly, true);
            this.cboSeasonId.Set(GARRERIAMain, "DM_SEASON", DataObject.DataSet, "SEASON_ID", "SEASON_NAME",
                                    ComboComType.NameOnly, true);
            this.cboBussinessSourceId.Set(GARRERIAMain, "DM_PR_DETAIL", DataObject.DataSet, "PR_DETAIL_ID", "PR_DETAIL_NAME",
                                    ComboComType.NameOnly, true);
            //Cấu hình hiển thị theo định dạng
            this.txtExtraAdult.SetDecimalPlace(0);
            // Zero decimal places, so the rate and both extra amounts show and edit as whole
            // numbers, as in the list grids.
            this.txtRate.SetDecimalPlace(0);
            this.txtExtraChild.SetDecimalPlace(0);
            // Initial focus goes to the room class combo, which also has tab index 0.
            this.FocusControl = this.cboRoomClassId;
        }
        #endregion

        #region Additional code
        /// <summary>
        /// The toolbar depends on FlagNew, so FlagNew must be set before this runs: a new record
        /// always shows Save and Close, while an existing record hides Save and New.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            if (this.FlagNew)
                toolbar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            else
              
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }



       

        public override void UpdateInfo()
        {
            base.UpdateInfo();
        }
        #endregion

        #region Interface process
        /// <summary>
        /// Both lookups pass the table name to the shared helper and return a form type instead of
        /// building a form here.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // This form's InitializeComponent never assigns components, so the null check is what
            // lets Dispose reach base.Dispose without failing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Places the five combos and the valid-date control in a left column at x 12 and the
        /// amounts and checkboxes in a right column at x 231, 26 pixels apart vertically, all on
        /// palMain.
        /// </summary>
        private void InitializeComponent()
        {
            this.cboRoomClassId = new GARRERIAComboCom();
            this.cboRateTypeId = new GARRERIAComboCom();
            this.cboSeasonId = new GARRERIAComboCom();
            this.cboMarketId = new GARRERIAComboCom();
            this.cboBussinessSourceId = new GARRERIAComboCom();
            this.txtRate = new GARRERIANumericCom();
            this.txtExtraAdult = new GARRERIANumericCom();
            this.txtExtraChild = new GARRERIANumericCom();
            this.DateValidDate = new GARRERIADateCom();
            this.chkIs_Holidays = new GARRERIACheckCom();
            this.chkIs_Weekend = new GARRERIACheckCom();
            ((ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new Size(429, 26);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.chkIs_Weekend);
            this.palMain.Controls.Add(this.chkIs_Holidays);
            this.palMain.Controls.Add(this.cboRoomClassId);
            this.palMain.Controls.Add(this.cboBussinessSourceId);
            this.palMain.Controls.Add(this.cboRateTypeId);
            this.palMain.Controls.Add(this.txtRate);
            this.palMain.Controls.Add(this.cboSeasonId);
            this.palMain.Controls.Add(this.txtExtraAdult);
            this.palMain.Controls.Add(this.cboMarketId);
            this.palMain.Controls.Add(this.txtExtraChild);
            this.palMain.Controls.Add(this.DateValidDate);
            this.palMain.Dock = DockStyle.None;
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new Size(429, 154);
            // 
            // cboRoomClassId
            // 
            this.cboRoomClassId.BackColor = Color.Transparent;
            this.cboRoomClassId.HelpText = "";
            this.cboRoomClassId.IsChanged = false;
            this.cboRoomClassId.LabelText = "Nhóm phòng :";
            this.cboRoomClassId.Location = new Point(12, 6);
            this.cboRoomClassId.Name = "cboRoomClassId";
            this.cboRoomClassId.Size = new Size(188, 20);
            this.cboRoomClassId.TabIndex = 0;
            this.cboRoomClassId.Text = "Nhóm phòng :";
            // 
            // cboRateTypeId
            // 
            this.cboRateTypeId.BackColor = Color.Transparent;
            this.cboRateTypeId.HelpText = "";
            this.cboRateTypeId.IsChanged = false;
            this.cboRateTypeId.LabelText = "Rate Type :";
            this.cboRateTypeId.Location = new Point(12, 32);
            this.cboRateTypeId.Name = "cboRateTypeId";
            this.cboRateTypeId.Size = new Size(188, 20);
            this.cboRateTypeId.TabIndex = 1;
            this.cboRateTypeId.Text = "Rate Type :";
            // 
            // cboSeasonId
            // 
            this.cboSeasonId.BackColor = Color.Transparent;
            this.cboSeasonId.HelpText = "";
            this.cboSeasonId.IsChanged = false;
            this.cboSeasonId.LabelText = "Mùa :";
            this.cboSeasonId.Location = new Point(12, 58);
            this.cboSeasonId.Name = "cboSeasonId";
            this.cboSeasonId.Size = new Size(188, 20);
            this.cboSeasonId.TabIndex = 1;
            this.cboSeasonId.Text = "Mùa :";
            // 
            // cboMarketId
            // 
            this.cboMarketId.BackColor = Color.Transparent;
            this.cboMarketId.HelpText = "";
            this.cboMarketId.IsChanged = false;
            this.cboMarketId.LabelText = "Thị trường :";
            this.cboMarketId.Location = new Point(12, 84);
            this.cboMarketId.Name = "cboMarketId";
            this.cboMarketId.Size = new Size(188, 20);
            this.cboMarketId.TabIndex = 1;
            this.cboMarketId.Text = "Thị trường :";
            // 
            // cboBussinessSourceId
            // 
            this.cboBussinessSourceId.BackColor = Color.Transparent;
            this.cboBussinessSourceId.HelpText = "";
            this.cboBussinessSourceId.IsChanged = false;
            this.cboBussinessSourceId.LabelText = "Đối tượng :";
            this.cboBussinessSourceId.Location = new Point(231, 6);
            this.cboBussinessSourceId.Name = "cboBussinessSourceId";
            this.cboBussinessSourceId.Size = new Size(188, 20);
            this.cboBussinessSourceId.TabIndex = 1;
            this.cboBussinessSourceId.Text = "Đối tượng :";
            // 
            // txtRate
            // 
            this.txtRate.BackColor = Color.Transparent;
            this.txtRate.HelpText = "";
            this.txtRate.IsChanged = false;
            this.txtRate.LabelText = "Rate :";
            this.txtRate.Location = new Point(231, 32);
            this.txtRate.Max = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtRate.Min = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtRate.Name = "txtRate";
            this.txtRate.Size = new Size(188, 20);
            this.txtRate.TabIndex = 2;
            this.txtRate.Text = "Rate :";
            // 
            // txtExtraAdult
            // 
            this.txtExtraAdult.BackColor = Color.Transparent;
            this.txtExtraAdult.HelpText = "";
            this.txtExtraAdult.IsChanged = false;
            this.txtExtraAdult.LabelText = "Extra Adult :";
            this.txtExtraAdult.Location = new Point(231, 58);
            this.txtExtraAdult.Max = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtExtraAdult.Min = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtExtraAdult.Name = "txtExtraAdult";
            this.txtExtraAdult.Size = new Size(188, 20);
            this.txtExtraAdult.TabIndex = 3;
            this.txtExtraAdult.Text = "Extra Adult :";
            // 
            // txtExtraChild
            // 
            this.txtExtraChild.BackColor = Color.Transparent;
            this.txtExtraChild.HelpText = "";
            this.txtExtraChild.IsChanged = false;
            this.txtExtraChild.LabelText = "Extra Child :";
            this.txtExtraChild.Location = new Point(231, 84);
            this.txtExtraChild.Max = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtExtraChild.Min = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtExtraChild.Name = "txtExtraChild";
            this.txtExtraChild.Size = new Size(188, 20);
            this.txtExtraChild.TabIndex = 3;
            this.txtExtraChild.Text = "Extra Child :";
            // 
            // DateValidDate
            // 
            this.DateValidDate.BackColor = Color.Transparent;
            this.DateValidDate.HelpText = "";
            this.DateValidDate.IsChanged = false;
            this.DateValidDate.LabelText = "Ngày hiệu lực :";
            this.DateValidDate.Location = new Point(12, 110);
            this.DateValidDate.Name = "DateValidDate";
            this.DateValidDate.Size = new Size(188, 20);
            this.DateValidDate.TabIndex = 4;
            this.DateValidDate.Text = "Ngày hiệu lực :";
            // 
            // chkIs_Holidays
            // 
            this.chkIs_Holidays.BackColor = Color.Transparent;
            this.chkIs_Holidays.HelpText = "";
            this.chkIs_Holidays.LabelLenght = 78;
            this.chkIs_Holidays.LabelText = "Holidays";
            this.chkIs_Holidays.Location = new Point(231, 110);
            this.chkIs_Holidays.Name = "chkIs_Holidays";
            this.chkIs_Holidays.Size = new Size(98, 20);
            this.chkIs_Holidays.TabIndex = 5;
            this.chkIs_Holidays.Text = "Holidays";
            // 
            // chkIs_Weekend
            // 
            this.chkIs_Weekend.BackColor = Color.Transparent;
            this.chkIs_Weekend.HelpText = "";
            this.chkIs_Weekend.LabelLenght = 66;
            this.chkIs_Weekend.LabelText = "Weekend";
            this.chkIs_Weekend.Location = new Point(337, 110);
            this.chkIs_Weekend.Name = "chkIs_Weekend";
            this.chkIs_Weekend.Size = new Size(86, 20);
            this.chkIs_Weekend.TabIndex = 6;
            this.chkIs_Weekend.Text = "Weekend";
            // 
            // FrmHT_Rate_EditDetail
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(429, 176);
            this.Name = "FrmHT_Rate_EditDetail";
            this.Text = "FrmDm_HT_Rate_EditDetail";
            ((ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
