/*
 * Provides a dialog for editing one shift-meal record on top of FrmDataEditDetail. The constructor
 * stores whether the record is new, the parent list form and the record id. It then builds the
 * layout and binds five editors to columns of DataObject's table. After that it fills the in/out
 * combo, applies an hour-and-minute mask, and finally either starts a blank record or loads the
 * existing one by id. Binding happens before loading, so the loaded values appear in the editors.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMUI.Systems;
using GARRERIA.Tools;
using Resources;
using System;
using System.Data;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public class FrmHr_Actual_Shift_Meal_EditDetail : FrmDataEditDetail
    {
        private System.ComponentModel.IContainer components = null;
        private GARRERIATextCom garreRiaTextCom1;
        private GARRERIADateCom garreRiaDateCom1;
        private GARRERIAComboCom garreRiaComboCom1;
        private GARRERIATextCom garreRiaTextCom2;
        private GARRERIADateCom garreRiaDateCom2;

        public FrmHr_Actual_Shift_Meal_EditDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// FlagNew must be assigned before LoadLayout and UpdateInfo run, because both read it to
        /// decide toolbar and combo state.
        /// </summary>
        public FrmHr_Actual_Shift_Meal_EditDetail(Base.Systems.GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition) : base(ftsmain, SaveandClose, condition)
        {
            this.FlagNew = isnew;
            this.FrmParent = frm;
            this.IdValue = id;
            InitializeComponent();
            LoadLayout(ftsmain);
            this.LayoutItems();
            BinControls();
            SetControls();
            ShortTime();
            if (FlagNew)
                NewRecord();
            else
                DataObject.LoadDataByID(this.IdValue);
        }

        public override void BinControls()
        {
            // Every binding goes to a column of DataObject.TableName, so DataObject and its
            // DataSet must already exist when this runs.
            garreRiaComboCom1.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".InOut_Mode");
            garreRiaDateCom2.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Date_Apply");
            garreRiaDateCom1.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Upd_Date_Check");
            garreRiaTextCom1.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ShiftMealID");
            garreRiaTextCom2.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Upd_UserID_Check");
        }

        public void ShortTime()
        {
            // The mask shows only hours and minutes of Upd_Date_Check; the date part of the bound
            // value is kept, not edited here.
            garreRiaDateCom1.DateTime.Properties.Mask.EditMask = "HH:mm";
            garreRiaDateCom1.DateTime.Properties.Mask.UseMaskAsDisplayFormat = true;
        }
        //tạo và load dataset
        public override void LoadData()
        {
            // The business object receives FlagNew so it can prepare either an empty table or one
            // for an existing record.
            DataObject = new Hr_Actual_Shift_Meal(GARRERIAMain, FlagNew);
        }

        public override void SetControls()
        {
            garreRiaComboCom1.Set(GARRERIAMain, "InOut_Mode", DataObject.DataSet, "TimeInOut", "ValueMember", ComboComType.NameOnly, true);
        }

        /// <summary>
        /// Keeps the hour and minute of Date_Apply and moves them onto the day of date_work,
        /// dropping seconds: 07:45:30 on any day with date_work on day D gives D at 07:45:00. A
        /// DBNull Date_Apply makes Convert.ToDateTime throw.
        /// </summary>
        public static void Sort_TimeInOut(ref DataRow row, DateTime date_work)
        {
            DateTime date_time = Convert.ToDateTime(row["Date_Apply"]);

            DateTime date_owner = date_work.Date;
            date_owner = date_owner.AddHours(date_time.Hour);
            date_owner = date_owner.AddMinutes(date_time.Minute);

            row["Date_Apply"] = date_owner;
        }
        public override void LoadLayout(Base.Systems.GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // Save-and-new is hidden while creating a record and shown while editing an existing
            // one.
            if (FlagNew)
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            else
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
        }

        public override void UpdateInfo()
        {
            base.UpdateInfo();
            // The in/out mode can be changed only on an existing record; for a new record the
            // combo is locked.
            if (!FlagNew)
                garreRiaComboCom1.Enabled = true;
            else
                garreRiaComboCom1.Enabled = false;
        }

        public override Type GetFrmDicList(string tablename)
        {
            // Lookup list forms come from the shared UI map, while edit-detail forms use the HRM
            // map below.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the five editors and places them in palMain between Suspend and Resume calls, so
        /// all sizes and positions apply in one layout pass. Sizes, positions and labels are read
        /// from IntConstants and StringTable.
        /// </summary>
        private void InitializeComponent()
        {
            this.garreRiaTextCom1 = new GARRERIATextCom();
            this.garreRiaDateCom1 = new GARRERIADateCom();
            this.garreRiaComboCom1 = new GARRERIAComboCom();
            this.garreRiaTextCom2 = new GARRERIATextCom();
            this.garreRiaDateCom2 = new GARRERIADateCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(IntConstants.ReadInt(226316), IntConstants.ReadInt(226320));
            // 
            // palMain
            // 
            this.palMain.Controls.Add(this.garreRiaTextCom2);
            this.palMain.Controls.Add(this.garreRiaTextCom1);
            this.palMain.Controls.Add(this.garreRiaDateCom1);
            this.palMain.Controls.Add(this.garreRiaComboCom1);
            this.palMain.Controls.Add(this.garreRiaDateCom2);
            this.palMain.Size = new System.Drawing.Size(IntConstants.ReadInt(226324), IntConstants.ReadInt(226328));
            // 
            // garreRiaTextCom1
            // 
            this.garreRiaTextCom1.BackColor = System.Drawing.Color.Transparent;
            this.garreRiaTextCom1.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(226332);
            this.garreRiaTextCom1.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreRiaTextCom1.HelpText = "";
            this.garreRiaTextCom1.LabelLength = IntConstants.ReadInt(226336);
            this.garreRiaTextCom1.LabelText = StringTable.Get(646548);
            this.garreRiaTextCom1.Location = new System.Drawing.Point(IntConstants.ReadInt(226340), IntConstants.ReadInt(226344));
            this.garreRiaTextCom1.Name = StringTable.Get(646571);
            this.garreRiaTextCom1.Size = new System.Drawing.Size(IntConstants.ReadInt(226348), IntConstants.ReadInt(226352));
            this.garreRiaTextCom1.TabIndex = IntConstants.ReadInt(226356);
            this.garreRiaTextCom1.Text = StringTable.Get(646548);
            // 
            // garreRiaDateCom1
            // 
            this.garreRiaDateCom1.BackColor = System.Drawing.Color.Transparent;
            this.garreRiaDateCom1.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreRiaDateCom1.HelpText = "";
            this.garreRiaDateCom1.IsChanged = IntConstants.ReadInt(226360) != 0;
            this.garreRiaDateCom1.LabelLength = IntConstants.ReadInt(226364);
            this.garreRiaDateCom1.LabelText = StringTable.Get(646596);
            this.garreRiaDateCom1.Location = new System.Drawing.Point(IntConstants.ReadInt(226368), IntConstants.ReadInt(226372));
            this.garreRiaDateCom1.Name = StringTable.Get(646609);
            this.garreRiaDateCom1.Size = new System.Drawing.Size(IntConstants.ReadInt(226376), IntConstants.ReadInt(226380));
            this.garreRiaDateCom1.TabIndex = IntConstants.ReadInt(226384);
            this.garreRiaDateCom1.Text = StringTable.Get(646596);
            // 
            // garreRiaComboCom1
            // 
            this.garreRiaComboCom1.BackColor = System.Drawing.Color.Transparent;
            this.garreRiaComboCom1.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreRiaComboCom1.HelpText = "";
            this.garreRiaComboCom1.IsChanged = IntConstants.ReadInt(226388) != 0;
            this.garreRiaComboCom1.LabelLength = IntConstants.ReadInt(226392);
            this.garreRiaComboCom1.LabelText = StringTable.Get(185097);
            this.garreRiaComboCom1.Location = new System.Drawing.Point(IntConstants.ReadInt(226396), IntConstants.ReadInt(226400));
            this.garreRiaComboCom1.Name = StringTable.Get(646634);
            this.garreRiaComboCom1.Size = new System.Drawing.Size(IntConstants.ReadInt(226404), IntConstants.ReadInt(226408));
            this.garreRiaComboCom1.TabIndex = IntConstants.ReadInt(226412);
            this.garreRiaComboCom1.Text = StringTable.Get(185097);
            // 
            // garreRiaTextCom2
            // 
            this.garreRiaTextCom2.BackColor = System.Drawing.Color.Transparent;
            this.garreRiaTextCom2.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(226416);
            this.garreRiaTextCom2.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreRiaTextCom2.HelpText = "";
            this.garreRiaTextCom2.LabelLength = IntConstants.ReadInt(226420);
            this.garreRiaTextCom2.LabelText = StringTable.Get(8800);
            this.garreRiaTextCom2.Location = new System.Drawing.Point(IntConstants.ReadInt(226424), IntConstants.ReadInt(226428));
            this.garreRiaTextCom2.Name = StringTable.Get(640670);
            this.garreRiaTextCom2.Size = new System.Drawing.Size(IntConstants.ReadInt(226432), IntConstants.ReadInt(226436));
            this.garreRiaTextCom2.TabIndex = IntConstants.ReadInt(226440);
            this.garreRiaTextCom2.Text = StringTable.Get(8800);
            // 
            // garreRiaDateCom2
            // 
            this.garreRiaDateCom2.BackColor = System.Drawing.Color.Transparent;
            this.garreRiaDateCom2.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreRiaDateCom2.HelpText = "";
            this.garreRiaDateCom2.IsChanged = IntConstants.ReadInt(226444) != 0;
            this.garreRiaDateCom2.LabelLength = IntConstants.ReadInt(226448);
            this.garreRiaDateCom2.LabelText = StringTable.Get(646665);
            this.garreRiaDateCom2.Location = new System.Drawing.Point(IntConstants.ReadInt(226452), IntConstants.ReadInt(226456));
            this.garreRiaDateCom2.Name = StringTable.Get(646680);
            this.garreRiaDateCom2.Size = new System.Drawing.Size(IntConstants.ReadInt(226460), IntConstants.ReadInt(226464));
            this.garreRiaDateCom2.TabIndex = IntConstants.ReadInt(226468);
            this.garreRiaDateCom2.Text = StringTable.Get(646665);
            // 
            // FrmHr_Actual_Shift_Meal_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.ReadFloat(226472), IntConstants.ReadFloat(226476));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.ReadInt(226480);
            this.ClientSize = new System.Drawing.Size(IntConstants.ReadInt(226484), IntConstants.ReadInt(226488));
            this.Name = StringTable.Get(646703);
            this.Text = StringTable.Get(646772);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(IntConstants.ReadInt(226492) != 0);
            this.ResumeLayout(IntConstants.ReadInt(226496) != 0);
        }
    }
}
