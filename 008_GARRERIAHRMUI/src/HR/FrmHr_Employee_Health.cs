/*
 * Edit form for one employee's health record, built on FrmDataEditDetail. Both constructors build
 * the controls, then call LoadLayout, LayoutItems, BinControls and SetControls in that order, so
 * the bindings can attach to controls that already exist. LoadData creates one Hr_Employee_Health
 * object and stores it as both DataObject and pHr_Health, so the bindings and the typed calls
 * share the same data set. The first constructor loads the record for an employee id and adds a
 * blank row if none exists. The second is opened from a list form and either starts a new record
 * or loads one by id.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.Tools;

namespace GARRERIA.HRMUI.HR
{
    public class FrmHr_Employee_Health : FrmDataEditDetail
    {
        /// <summary>
        /// Typed reference to the same object as DataObject; the first constructor, SetControls and
        /// DeleteAllRecord work through it.
        /// </summary>
        public Hr_Employee_Health pHr_Health;

        /// <summary>
        /// isshowtoolbar shows or hides both the toolbar and the employee-info group; when shown,
        /// only the New and Save buttons stay visible.
        /// </summary>
        public FrmHr_Employee_Health(Base.Systems.GARRERIAMain ftsmain, Form frm, bool SaveandClose, string employee_id , string employee_name , bool isshowtoolbar)
            : base(ftsmain, SaveandClose)
        {
            // Set to true here, so the New button in the block below is always visible for this
            // constructor.
            FlagNew = true;
            employee_id_ = employee_id;
            employee_name_ = employee_name;
            InitializeComponent();
            this.toolbar.Visible = isshowtoolbar;
            this.gc_chitiet.Visible = isshowtoolbar;
            // Bindings need the controls created by InitializeComponent, so this order must stay.
            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();
            if(isshowtoolbar)
            {
                this.toolbar.Visible = isshowtoolbar;
                this.toolbar.NewVisible = FlagNew ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
                this.toolbar.NextVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                this.toolbar.PreviousVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                this.toolbar.GoItemVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                this.toolbar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                this.toolbar.RefreshVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                this.toolbar.HelpVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                this.toolbar.UndoVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                this.toolbar.SaveVisible = DevExpress.XtraBars.BarItemVisibility.Always;
                this.toolbar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                this.toolbar.ConfigVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                this.toolbar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
            // The employee id is assigned before LoadData so the load can use it.
            pHr_Health.EMPLOYEE_ID = employee_id_;
            pHr_Health.LoadData();
            ftscom_employee_name.Textbox.Text = employee_name_;
            // With no saved row for the employee, AddNew supplies an empty row so the bound
            // controls have something to edit; the returned row is not used.
            if (pHr_Health.DataTable.Rows.Count == 0)
            {
                DataRow dr = pHr_Health.AddNew();
            }
        }
        /// <summary>
        /// Hold the constructor arguments; both are read only inside the first constructor.
        /// </summary>
        private string employee_id_ = string.Empty;
        private string employee_name_ = string.Empty;

        /// <summary>
        /// Used from a list form: isnew starts a blank record through NewRecord, otherwise the
        /// record with key id is loaded.
        /// </summary>
        public FrmHr_Employee_Health(Base.Systems.GARRERIAMain ftsmain, Base.Forms.FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;

            InitializeComponent();
            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();

            if (FlagNew)
                NewRecord();
            else
                DataObject.LoadDataByID(IdValue);

            
        }

        #region —  Load data 
        public override void LoadData()
        {

            DataObject = new Hr_Employee_Health(GARRERIAMain, true);
            pHr_Health = (Hr_Employee_Health)DataObject;
        }
        #endregion
        #region —  Gan du lieu control

        public override void BinControls()
        {
            // Each binding links the control property named by ConstSystem.TextCaption to the
            // column TableName.COLUMN in DataObject's data set; the returned Binding objects are
            // not kept.
            Binding han = ftscom_habit_note.Textbox.DataBindings.Add(ConstSystem.TextCaption, DataObject.DataSet, DataObject.TableName + ".HABIT_NOTE");
            Binding aj = ftscom_remark.Textbox.DataBindings.Add(ConstSystem.TextCaption, DataObject.DataSet, DataObject.TableName + ".REMARK");
            Binding hg = ftsnum_height.DateTime.DataBindings.Add(ConstSystem.TextCaption, DataObject.DataSet, DataObject.TableName + ".HEIGHT");
            Binding wu = ftscom_weight.Textbox.DataBindings.Add(ConstSystem.TextCaption, DataObject.DataSet, DataObject.TableName + ".WEIGHT");
            Binding abi = ftscom_sports_note.Textbox.DataBindings.Add(ConstSystem.TextCaption, DataObject.DataSet, DataObject.TableName + ".SPORTS_NOTE");
            Binding acc = ftscom_surgery_note.Textbox.DataBindings.Add(ConstSystem.TextCaption, DataObject.DataSet, DataObject.TableName + ".SURGERY_NOTE");
            Binding ahf = ftscom_medicine_allergy_note.Textbox.DataBindings.Add(ConstSystem.TextCaption, DataObject.DataSet, DataObject.TableName + ".MEDICINE_ALLERGY_NOTE");
            Binding ahm = ftscom_health_note.Textbox.DataBindings.Add(ConstSystem.TextCaption, DataObject.DataSet, DataObject.TableName + ".HEALTH_NOTE");
            // The AIDS_HBSAG value is bound to the MRU editor, whose choices are filled by
            // SetControls.
            Binding ahx = ftscom_aids_hbsag.MruEdit.DataBindings.Add(ConstSystem.TextCaption,
                DataObject.DataSet, DataObject.TableName + ".AIDS_HBSAG");
        }
        #endregion

        public override void SetControls()
        {
            // Passes the general-code table from the record's own data set, together with
            // Const.EXPR_CODE_AIDS, to the MRU control's Set.
            ftscom_aids_hbsag.Set(GARRERIAMain,
            pHr_Health.DataSet.Tables[Const.HR_GET_GENERAL_BYEXPR_CODE], Const.EXPR_CODE_AIDS);
          
        }
        /// <summary>
        /// Removes every health row held by pHr_Health, then calls UpdateData straight away so the
        /// removal is saved in the same call.
        /// </summary>
        public void DeleteAllRecord()
        {
            pHr_Health.DeleteAll();
            pHr_Health.UpdateData();
        }

        #region — Tạo màn hình: code tự sinh với hàm InitializeComponent
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here; base.Dispose handles the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out two group boxes: gc_chitiet is docked to the top and holds the name and weight
        /// fields, while gr_nhancviennkc fills the rest and holds the other health fields.
        /// </summary>
        private void InitializeComponent()
        {
            this.gr_nhancviennkc = new Base.Controls.GARRERIAGroupBox();
            this.ftscom_habit_note = new Base.Controls.GARRERIATextCom();
            this.ftscom_aids_hbsag = new Base.Controls.FTSMRUEditCom();
            this.ftscom_sports_note = new Base.Controls.GARRERIATextCom();
            this.ftscom_surgery_note = new Base.Controls.GARRERIATextCom();
            this.ftscom_medicine_allergy_note = new Base.Controls.GARRERIATextCom();
            this.ftscom_health_note = new Base.Controls.GARRERIATextCom();
            this.ftsnum_height = new Base.Controls.GARRERIADateCom();
            this.ftscom_remark = new Base.Controls.GARRERIATextCom();
            this.gc_chitiet = new Base.Controls.GARRERIAGroupBox();
            this.ftscom_employee_name = new Base.Controls.GARRERIATextCom();
            this.ftscom_weight = new Base.Controls.GARRERIATextCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gr_nhancviennkc)).BeginInit();
            this.gr_nhancviennkc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gc_chitiet)).BeginInit();
            this.gc_chitiet.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(1740, 48);
            // 
            // palMain
            // 
            this.palMain.Controls.Add(this.gr_nhancviennkc);
            this.palMain.Controls.Add(this.gc_chitiet);
            this.palMain.NoBorderColor = false;
            this.palMain.Size = new System.Drawing.Size(1740, 803);
            // 
            // gr_nhancviennkc
            // 
            this.gr_nhancviennkc.Controls.Add(this.ftscom_habit_note);
            this.gr_nhancviennkc.Controls.Add(this.ftscom_aids_hbsag);
            this.gr_nhancviennkc.Controls.Add(this.ftscom_sports_note);
            this.gr_nhancviennkc.Controls.Add(this.ftscom_surgery_note);
            this.gr_nhancviennkc.Controls.Add(this.ftscom_medicine_allergy_note);
            this.gr_nhancviennkc.Controls.Add(this.ftscom_health_note);
            this.gr_nhancviennkc.Controls.Add(this.ftsnum_height);
            this.gr_nhancviennkc.Controls.Add(this.ftscom_remark);
            this.gr_nhancviennkc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gr_nhancviennkc.Location = new System.Drawing.Point(0, 101);
            this.gr_nhancviennkc.Name = "gr_nhancviennkc";
            this.gr_nhancviennkc.Size = new System.Drawing.Size(1740, 702);
            this.gr_nhancviennkc.TabIndex = 15;
            this.gr_nhancviennkc.Text = "Hồ sơ sức khỏe";
            // 
            // ftscom_habit_note
            // 
            this.ftscom_habit_note.BackColor = System.Drawing.Color.Transparent;
            this.ftscom_habit_note.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ftscom_habit_note.HelpText = "";
            this.ftscom_habit_note.LabelLength = 160;
            this.ftscom_habit_note.LabelText = "Nghiện hút thuốc, rượu bia";
            this.ftscom_habit_note.Location = new System.Drawing.Point(306, 54);
            this.ftscom_habit_note.Name = "ftscom_habit_note";
            this.ftscom_habit_note.Size = new System.Drawing.Size(275, 27);
            this.ftscom_habit_note.TabIndex = 8;
            this.ftscom_habit_note.Text = "Nghiện hút thuốc, rượu bia";
            // 
            // ftscom_aids_hbsag
            // 
            this.ftscom_aids_hbsag.BackColor = System.Drawing.Color.Transparent;
            this.ftscom_aids_hbsag.HelpText = "";
            this.ftscom_aids_hbsag.LabelLength = 120;
            this.ftscom_aids_hbsag.LabelText = "Aids, HbsAb";
            this.ftscom_aids_hbsag.Location = new System.Drawing.Point(306, 13);
            this.ftscom_aids_hbsag.Name = "ftscom_aids_hbsag";
            this.ftscom_aids_hbsag.Size = new System.Drawing.Size(275, 27);
            this.ftscom_aids_hbsag.TabIndex = 7;
            this.ftscom_aids_hbsag.Text = "Aids, HbsAb";
            // 
            // ftscom_sports_note
            // 
            this.ftscom_sports_note.BackColor = System.Drawing.Color.Transparent;
            this.ftscom_sports_note.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ftscom_sports_note.HelpText = "";
            this.ftscom_sports_note.LabelLength = 160;
            this.ftscom_sports_note.LabelText = "Tập luyện thể thao";
            this.ftscom_sports_note.Location = new System.Drawing.Point(597, 54);
            this.ftscom_sports_note.Name = "ftscom_sports_note";
            this.ftscom_sports_note.Size = new System.Drawing.Size(275, 27);
            this.ftscom_sports_note.TabIndex = 6;
            this.ftscom_sports_note.Text = "Tập luyện thể thao";
            // 
            // ftscom_surgery_note
            // 
            this.ftscom_surgery_note.BackColor = System.Drawing.Color.Transparent;
            this.ftscom_surgery_note.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ftscom_surgery_note.HelpText = "";
            this.ftscom_surgery_note.LabelLength = 160;
            this.ftscom_surgery_note.LabelText = "Tiền sử phẩu thuật";
            this.ftscom_surgery_note.Location = new System.Drawing.Point(597, 13);
            this.ftscom_surgery_note.Name = "ftscom_surgery_note";
            this.ftscom_surgery_note.Size = new System.Drawing.Size(275, 27);
            this.ftscom_surgery_note.TabIndex = 5;
            this.ftscom_surgery_note.Text = "Tiền sử phẩu thuật";
            // 
            // ftscom_medicine_allergy_note
            // 
            this.ftscom_medicine_allergy_note.BackColor = System.Drawing.Color.Transparent;
            this.ftscom_medicine_allergy_note.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ftscom_medicine_allergy_note.HelpText = "";
            this.ftscom_medicine_allergy_note.LabelLength = 160;
            this.ftscom_medicine_allergy_note.LabelText = "Dị ứng thuốc";
            this.ftscom_medicine_allergy_note.Location = new System.Drawing.Point(898, 54);
            this.ftscom_medicine_allergy_note.Name = "ftscom_medicine_allergy_note";
            this.ftscom_medicine_allergy_note.Size = new System.Drawing.Size(275, 27);
            this.ftscom_medicine_allergy_note.TabIndex = 4;
            this.ftscom_medicine_allergy_note.Text = "Dị ứng thuốc";
            // 
            // ftscom_health_note
            // 
            this.ftscom_health_note.BackColor = System.Drawing.Color.Transparent;
            this.ftscom_health_note.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ftscom_health_note.HelpText = "";
            this.ftscom_health_note.LabelLength = 160;
            this.ftscom_health_note.LabelText = "Sức khỏe hiện tại";
            this.ftscom_health_note.Location = new System.Drawing.Point(898, 13);
            this.ftscom_health_note.Name = "ftscom_health_note";
            this.ftscom_health_note.Size = new System.Drawing.Size(275, 27);
            this.ftscom_health_note.TabIndex = 3;
            this.ftscom_health_note.Text = "Sức khỏe hiện tại";
            // 
            // ftsnum_height
            // 
            this.ftsnum_height.BackColor = System.Drawing.Color.Transparent;
            this.ftsnum_height.HelpText = "";
            this.ftsnum_height.IsChanged = false;
            this.ftsnum_height.LabelLength = 160;
            this.ftsnum_height.LabelText = "Chiều cao (cm)";
            this.ftsnum_height.Location = new System.Drawing.Point(23, 13);
            this.ftsnum_height.Name = "ftsnum_height";
            this.ftsnum_height.Size = new System.Drawing.Size(275, 27);
            this.ftsnum_height.TabIndex = 2;
            this.ftsnum_height.Text = "Chiều cao (cm)";
            // 
            // ftscom_remark
            // 
            this.ftscom_remark.BackColor = System.Drawing.Color.Transparent;
            this.ftscom_remark.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ftscom_remark.HelpText = "";
            this.ftscom_remark.LabelLength = 160;
            this.ftscom_remark.LabelText = "Ghi chú";
            this.ftscom_remark.Location = new System.Drawing.Point(23, 54);
            this.ftscom_remark.Name = "ftscom_remark";
            this.ftscom_remark.Size = new System.Drawing.Size(275, 27);
            this.ftscom_remark.TabIndex = 0;
            this.ftscom_remark.Text = "Ghi chú";
            // 
            // gc_chitiet
            // 
            this.gc_chitiet.Controls.Add(this.ftscom_employee_name);
            this.gc_chitiet.Controls.Add(this.ftscom_weight);
            this.gc_chitiet.Dock = System.Windows.Forms.DockStyle.Top;
            this.gc_chitiet.Location = new System.Drawing.Point(0, 48);
            this.gc_chitiet.Name = "gc_chitiet";
            this.gc_chitiet.Size = new System.Drawing.Size(1740, 53);
            this.gc_chitiet.TabIndex = 8;
            this.gc_chitiet.Text = "Thông tin cán bộ";
            // 
            // ftscom_employee_name
            // 
            this.ftscom_employee_name.BackColor = System.Drawing.Color.Transparent;
            this.ftscom_employee_name.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ftscom_employee_name.HelpText = "";
            this.ftscom_employee_name.LabelText = "Họ và tên";
            this.ftscom_employee_name.Location = new System.Drawing.Point(33, 14);
            this.ftscom_employee_name.Name = "ftscom_employee_name";
            this.ftscom_employee_name.Size = new System.Drawing.Size(282, 27);
            this.ftscom_employee_name.TabIndex = 0;
            this.ftscom_employee_name.Text = "Họ và tên";
            // 
            // ftscom_weight
            // 
            this.ftscom_weight.BackColor = System.Drawing.Color.Transparent;
            this.ftscom_weight.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ftscom_weight.HelpText = "";
            this.ftscom_weight.LabelText = "Cân nặng (kg)";
            this.ftscom_weight.Location = new System.Drawing.Point(23, 95);
            this.ftscom_weight.Name = "ftscom_weight";
            this.ftscom_weight.Size = new System.Drawing.Size(275, 27);
            this.ftscom_weight.TabIndex = 9;
            this.ftscom_weight.Text = "Cân nặng (kg)";
            // 
            // FrmHr_Employee_Health
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1740, 803);
            this.Name = "FrmHr_Employee_Health";
            this.Text = "Hồ sơ sức khỏe";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gr_nhancviennkc)).EndInit();
            this.gr_nhancviennkc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gc_chitiet)).EndInit();
            this.gc_chitiet.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        private System.ComponentModel.IContainer components;
        private Base.Controls.GARRERIAGroupBox gr_nhancviennkc;
        private Base.Controls.GARRERIAGroupBox gc_chitiet;
        private Base.Controls.GARRERIATextCom ftscom_health_note;
        private Base.Controls.GARRERIATextCom ftscom_medicine_allergy_note;
        private Base.Controls.GARRERIATextCom ftscom_surgery_note;
        private Base.Controls.GARRERIATextCom ftscom_sports_note;
        private Base.Controls.GARRERIADateCom ftsnum_height;
        private Base.Controls.GARRERIATextCom ftscom_remark;
        private Base.Controls.GARRERIATextCom ftscom_habit_note;
        private Base.Controls.FTSMRUEditCom ftscom_aids_hbsag;
        /// <summary>
        /// Display-only: its text is set by the first constructor and it has no data binding.
        /// </summary>
        private Base.Controls.GARRERIATextCom ftscom_employee_name;
        private Base.Controls.GARRERIATextCom ftscom_weight;
        #endregion
    }
}
