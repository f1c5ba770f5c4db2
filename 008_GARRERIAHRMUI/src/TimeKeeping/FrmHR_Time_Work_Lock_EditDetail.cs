/*
 * Shows one salary-lock record in a modal-style detail dialog built on FrmDataEditDetail, with the
 * approve check box as the only editable bound field. The main constructor stores the date range
 * and a computed form name, builds the controls, then runs LoadData, LoadLayout, LayoutItems,
 * BinControls and SetControls in that order. BinControls needs both the controls from
 * InitializeComponent and the DataObject created in LoadData, so that order must hold. Ok hands
 * the edit to the base UpdateAndClose, while Cancel only sets the dialog result.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GARRERIA.Tools;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMBusiness.PR;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public class FrmHr_Time_Work_Lock_EditDetail : FrmDataEditDetail
    {
        private GARRERIA.Base.Controls.GARRERIAButton btnCancel;
        private GARRERIA.Base.Controls.GARRERIAButton btnOk;
        private GARRERIA.Base.Controls.GARRERIADateCom DayStart;
        private GARRERIA.Base.Controls.GARRERIACheckCom Ischecked;
        private GARRERIA.Base.Controls.GARRERIATextCom ItemCode;
        private GARRERIA.Base.Controls.GARRERIATextCom ItemName;
        private GARRERIA.Base.Controls.GARRERIATextCom PersonalCode;
        private GARRERIA.Base.Controls.GARRERIADateCom PlanTime1;
        private GARRERIA.Base.Controls.GARRERIADateCom PlanTime2;
        private GARRERIA.Base.Controls.GARRERIADateCom StaffTime1;
        /// <summary>
        /// Both dates default to today and stay that way when the parameterless constructor is
        /// used.
        /// </summary>
        private DateTime _day_start = DateTime.Today;
        private DateTime _day_end = DateTime.Today;
        private string _formName = string.Empty;

        /// <summary>
        /// Holds the same object as the base DataObject, typed as Pr_Employee_Salary_Lock so its
        /// range and form-name properties can be set without a cast.
        /// </summary>
        private Pr_Employee_Salary_Lock _cache = null;
        private IContainer components;

        /// <summary>
        /// Builds the controls only; no data object is created or bound on this path.
        /// </summary>
        public FrmHr_Time_Work_Lock_EditDetail()
        {
            InitializeComponent();
        }

        public FrmHr_Time_Work_Lock_EditDetail(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, string formName)
            : base(ftsmain, false)
        {

            _day_start = day_start;
            _day_end = day_end;
            // The stored form name is the value returned by Functions.GetNameFormSalary for the
            // given name and range, not the raw formName argument.
            _formName = Functions.GetNameFormSalary(formName, string.Empty, day_start, day_end);
            InitializeComponent();
            LoadData();
            LoadLayout();
            LayoutItems();
            BinControls(); // bind controls to data //
            SetControls(); // init controls state //
        }

        #region LoadData, BinControls, SetControls

        /// <summary>
        /// On the first call _cache is null, so only the data object is created and shared with
        /// DataObject. Later calls copy the stored range and form name into that object and reload
        /// it.
        /// </summary>
        public override void LoadData()
        {
            if (_cache == null)
            {
                DataObject = new Pr_Employee_Salary_Lock(GARRERIAMain, false);
                _cache = (Pr_Employee_Salary_Lock)DataObject;
            }
            else
            {
                _cache.Day_Start = _day_start;
                _cache.Day_End = _day_end;
                _cache.FormName = _formName;
                _cache.LoadData();
            }
        }

        /// <summary>
        /// Each control's EditValue is bound to the column of the same name in DataObject's table,
        /// so every one of these column names must exist there or Add will fail.
        /// </summary>
        public override void BinControls()
        {
            Binding bn0 = ItemName.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "ItemName");
            Binding bn1 = DayStart.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "DayStart");
            Binding bn2 = PlanTime2.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "PlanTime2");
            Binding bn3 = Ischecked.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "Ischecked");
            Binding bn6 = PlanTime1.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "PlanTime1");
            Binding bn7 = StaffTime1.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "StaffTime1");
            Binding bn8 = PersonalCode.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "PersonalCode");
            Binding bn9 = ItemCode.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "ItemCode");
        }

        /// <summary>
        /// Every bound control except Ischecked is made read-only, and focus starts on Ischecked,
        /// so approval is the only change a user can make here.
        /// </summary>
        public override void SetControls()
        {
            FocusControl = Ischecked;
            DayStart.DateTime.Properties.ReadOnly = true;
            PlanTime2.DateTime.Properties.ReadOnly = true;
            ItemName.Textbox.Properties.ReadOnly = true;
            PlanTime1.DateTime.Properties.ReadOnly = true;
            StaffTime1.DateTime.Properties.ReadOnly = true;
            PersonalCode.Textbox.Properties.ReadOnly = true;
            ItemCode.Textbox.Properties.ReadOnly = true;

            // Every listed toolbar command is hidden, which leaves the Ok and Cancel buttons as
            // the way to finish the dialog.
            toolbar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.SaveVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.PreviousVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.NextVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.PrintVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.RefreshVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.FilterVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.GoItemVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.UndoVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }

        #endregion

        void btnOk_Click(object sender, EventArgs e)
        {
            UpdateAndClose();
        }

        /// <summary>
        /// When the form is shown with ShowDialog, setting DialogResult closes it without saving.
        /// </summary>
        void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }


        /// <summary>
        /// Disposes the designer component container before the base form's own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) { components.Dispose(); }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, places them on palMain and wires the Ok and Cancel buttons to
        /// their click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Time_Work_Lock_EditDetail));
            this.DayStart = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.Ischecked = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.btnCancel = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnOk = new GARRERIA.Base.Controls.GARRERIAButton();
            this.ItemCode = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.PlanTime2 = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.PersonalCode = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.ItemName = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.StaffTime1 = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.PlanTime1 = new GARRERIA.Base.Controls.GARRERIADateCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.toolbar.Size = new System.Drawing.Size(770, 58);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.ItemCode);
            this.palMain.Controls.Add(this.PersonalCode);
            this.palMain.Controls.Add(this.ItemName);
            this.palMain.Controls.Add(this.Ischecked);
            this.palMain.Controls.Add(this.btnCancel);
            this.palMain.Controls.Add(this.btnOk);
            this.palMain.Controls.Add(this.StaffTime1);
            this.palMain.Controls.Add(this.PlanTime1);
            this.palMain.Controls.Add(this.PlanTime2);
            this.palMain.Controls.Add(this.DayStart);
            this.palMain.Margin = new System.Windows.Forms.Padding(6);
            this.palMain.Size = new System.Drawing.Size(770, 160);
            // 
            // DayStart
            // 
            this.DayStart.BackColor = System.Drawing.Color.Transparent;
            this.DayStart.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.DayStart.HelpText = "";
            this.DayStart.IsChanged = true;
            this.DayStart.LabelLength = 120;
            this.DayStart.LabelText = "CHECK IN";
            this.DayStart.Location = new System.Drawing.Point(418, 49);
            this.DayStart.Margin = new System.Windows.Forms.Padding(6);
            this.DayStart.Name = "DayStart";
            this.DayStart.Size = new System.Drawing.Size(334, 28);
            this.DayStart.TabIndex = 15;
            this.DayStart.Text = "CHECK IN";
            // 
            // Ischecked
            // 
            this.Ischecked.BackColor = System.Drawing.Color.Transparent;
            this.Ischecked.HelpText = "";
            this.Ischecked.LabelLenght = 120;
            this.Ischecked.LabelText = "Approve";
            this.Ischecked.Location = new System.Drawing.Point(10, 81);
            this.Ischecked.Margin = new System.Windows.Forms.Padding(6);
            this.Ischecked.Name = "Ischecked";
            this.Ischecked.Size = new System.Drawing.Size(250, 30);
            this.Ischecked.TabIndex = 13;
            this.Ischecked.Text = "Approve";
            // 
            // btnCancel
            // 
            this.btnCancel.HelpText = "";
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.Location = new System.Drawing.Point(456, 160);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(140, 44);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.HelpText = "";
            this.btnOk.Image = ((System.Drawing.Image)(resources.GetObject("btnOk.Image")));
            this.btnOk.Location = new System.Drawing.Point(310, 160);
            this.btnOk.Margin = new System.Windows.Forms.Padding(6);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(140, 44);
            this.btnOk.TabIndex = 11;
            this.btnOk.Text = "Ok";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // ItemCode
            // 
            this.ItemCode.BackColor = System.Drawing.Color.Transparent;
            this.ItemCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ItemCode.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ItemCode.HelpText = "";
            this.ItemCode.LabelLength = 120;
            this.ItemCode.LabelText = "Mã";
            this.ItemCode.Location = new System.Drawing.Point(10, 17);
            this.ItemCode.Name = "ItemCode";
            this.ItemCode.Size = new System.Drawing.Size(250, 28);
            this.ItemCode.TabIndex = 8;
            this.ItemCode.Text = "Mã";
            // 
            // PlanTime2
            // 
            this.PlanTime2.BackColor = System.Drawing.Color.Transparent;
            this.PlanTime2.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.PlanTime2.HelpText = "";
            this.PlanTime2.IsChanged = true;
            this.PlanTime2.LabelLength = 120;
            this.PlanTime2.LabelText = "Gọi khi CHECK OUT";
            this.PlanTime2.Location = new System.Drawing.Point(10, 114);
            this.PlanTime2.Margin = new System.Windows.Forms.Padding(6);
            this.PlanTime2.Name = "PlanTime2";
            this.PlanTime2.Size = new System.Drawing.Size(334, 28);
            this.PlanTime2.TabIndex = 15;
            this.PlanTime2.Text = "Gọi khi CHECK OUT";
            // 
            // PersonalCode
            // 
            this.PersonalCode.BackColor = System.Drawing.Color.Transparent;
            this.PersonalCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.PersonalCode.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.PersonalCode.HelpText = "";
            this.PersonalCode.LabelLength = 120;
            this.PersonalCode.LabelText = "Mã nhân viên";
            this.PersonalCode.Location = new System.Drawing.Point(418, 17);
            this.PersonalCode.Name = "PersonalCode";
            this.PersonalCode.Size = new System.Drawing.Size(334, 28);
            this.PersonalCode.TabIndex = 10;
            this.PersonalCode.Text = "Mã nhân viên";
            // 
            // ItemName
            // 
            this.ItemName.BackColor = System.Drawing.Color.Transparent;
            this.ItemName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ItemName.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ItemName.HelpText = "";
            this.ItemName.LabelLength = 120;
            this.ItemName.LabelText = "Công việc";
            this.ItemName.Location = new System.Drawing.Point(418, 81);
            this.ItemName.Name = "ItemName";
            this.ItemName.Size = new System.Drawing.Size(334, 28);
            this.ItemName.TabIndex = 9;
            this.ItemName.Text = "Công việc";
            // 
            // StaffTime1
            // 
            this.StaffTime1.BackColor = System.Drawing.Color.Transparent;
            this.StaffTime1.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.StaffTime1.HelpText = "";
            this.StaffTime1.IsChanged = true;
            this.StaffTime1.LabelLength = 120;
            this.StaffTime1.LabelText = "Giờ chấm công";
            this.StaffTime1.Location = new System.Drawing.Point(418, 114);
            this.StaffTime1.Margin = new System.Windows.Forms.Padding(6);
            this.StaffTime1.Name = "StaffTime1";
            this.StaffTime1.Size = new System.Drawing.Size(334, 28);
            this.StaffTime1.TabIndex = 14;
            this.StaffTime1.Text = "Giờ chấm công";
            // 
            // PlanTime1
            // 
            this.PlanTime1.BackColor = System.Drawing.Color.Transparent;
            this.PlanTime1.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.PlanTime1.HelpText = "";
            this.PlanTime1.IsChanged = true;
            this.PlanTime1.LabelLength = 120;
            this.PlanTime1.LabelText = "Gọi khi CHECK IN";
            this.PlanTime1.Location = new System.Drawing.Point(10, 49);
            this.PlanTime1.Margin = new System.Windows.Forms.Padding(6);
            this.PlanTime1.Name = "PlanTime1";
            this.PlanTime1.Size = new System.Drawing.Size(334, 28);
            this.PlanTime1.TabIndex = 15;
            this.PlanTime1.Text = "Gọi khi CHECK IN";
            // 
            // FrmHr_Time_Work_Lock_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(770, 218);
            this.ControlBox = true;
            this.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.Name = "FrmHr_Time_Work_Lock_EditDetail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "PROFILE";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
}
