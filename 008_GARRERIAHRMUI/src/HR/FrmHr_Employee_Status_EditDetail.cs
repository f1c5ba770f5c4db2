/*
 * Edits one employee status record in a Windows Forms dialog whose controls are bound to an
 * Hr_Employee_Status data object created in LoadData. Four constructors serve different callers: a
 * new or existing record by id, with or without a date and leave flag; an MDI child that loads one
 * employee's status rows; and a list-driven form with no employee. Each constructor creates the
 * designer controls and the layout, binds the status columns in BinControls, and fills the status
 * combo in SetControls, which loads the "HR" lookup tables if they are missing. The Apply button
 * can open a return-to-work dialog and copy the status date into the employee's info record.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraBars;

using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;

using GARRERIA.HRMBusiness.HR;

namespace GARRERIA.HRMUI.HR
{
    public class FrmHr_Employee_Status_EditDetail : FrmDataEditDetail
    {
        /// <summary>
        /// Typed view of DataObject, assigned in LoadData, so writes through either reference reach
        /// the same DataSet.
        /// </summary>
        public Hr_Employee_Status pHr_Status;
        private bool is_detail;
        /// <summary>
        /// Used as the employee filter, in the return-to-work dialog, in the employee info lookup
        /// and in the print title.
        /// </summary>
        private string _EmployeeId = string.Empty;
        private string _EmployeeName = string.Empty;
        /// <summary>
        /// Passes condition to the base form. It marks the data object non-detail and hands it
        /// dateNew and is_leave_reason before the record is created or read.
        /// </summary>
        public FrmHr_Employee_Status_EditDetail(GARRERIAMain ftsmain,
            FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition,
            string employee_id, string employee_name, DateTime dateNew, bool is_leave_reason)
            : base(ftsmain, SaveandClose, condition)
        {

            //Flag mode New
            FlagNew = isnew;
            IdValue = id;
            _EmployeeId = employee_id;
            _EmployeeName = employee_name;

            InitializeComponent();

            LoadLayout();
            LayoutItems();

            // Depends on LoadData having assigned pHr_Status by this point. These values are set
            // before NewRecord or LoadDataByID runs, so the data object already carries them.
            pHr_Status.EMPLOYEE_ID = _EmployeeId;
            pHr_Status.is_detail = false;
            pHr_Status.DateNew_Detail = dateNew;
            pHr_Status.is_leave_reason = is_leave_reason;

            if (FlagNew)
            {
                NewRecord();
            }
            else
            {

                //load other Dm
                DataObject.LoadOtherDm("HR");

                // Only the existing-record path preloads the "HR" lookups here. SetControls loads
                // them later when they are still absent.
                DataObject.LoadDataByID(IdValue);
            }

            // Binding runs after the row exists or is loaded, so the controls show that row.
            BinControls();
            SetControls();

        }
        /// <summary>
        /// Follows the same sequence as the dated constructor but sets is_detail to true, leaves
        /// the date and leave flag unset, and does not pass condition to the base form.
        /// </summary>
        public FrmHr_Employee_Status_EditDetail(GARRERIAMain ftsmain,
            FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition,
            string employee_id, string employee_name)
            : base(ftsmain, SaveandClose)
        {

            //Flag mode New
            FlagNew = isnew;
            IdValue = id;
            _EmployeeId = employee_id;
            _EmployeeName = employee_name;

            InitializeComponent();

            LoadLayout();
            LayoutItems();

            pHr_Status.EMPLOYEE_ID = _EmployeeId;
            pHr_Status.is_detail = true;

            if (FlagNew)
            {
                NewRecord();
            }
            else
            {

                //load other Dm
                DataObject.LoadOtherDm("HR");

                DataObject.LoadDataByID(IdValue);
            }

            BinControls();
            SetControls();

        }
        /// <summary>
        /// Never in new mode. Controls are bound before the rows load, and bindings follow the
        /// table's current row.
        /// </summary>
        public FrmHr_Employee_Status_EditDetail(GARRERIAMain ftsmain,
            Form frm, bool SaveandClose, string employee_id, string employee_name)
            : base(ftsmain, SaveandClose)
        {

            //Flag mode New
            FlagNew = false;
            MdiParent = frm;
            _EmployeeId = employee_id;
            _EmployeeName = employee_name;

            InitializeComponent();

            LoadLayout();
            LayoutItems();

            BinControls();
            SetControls();

            pHr_Status.EMPLOYEE_ID = _EmployeeId;
            pHr_Status.LoadData();

            garreRiaTextCom1.Textbox.Text = _EmployeeName;

            // When the employee has no status rows, for example a first visit with Rows.Count 0,
            // one row is added so the bound controls have something to edit.
            if(pHr_Status.DataTable.Rows.Count == 0)
            {
                pHr_Status.AddNew();
            }
        }
        /// <summary>
        /// The explicit cast throws InvalidCastException when frm is not a GARRERIAForm. No
        /// employee id is set on the data object in this path.
        /// </summary>
        public FrmHr_Employee_Status_EditDetail(GARRERIAMain ftsmain,
            FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {

            //Flag mode New
            FlagNew = isnew;
            FrmParent = (GARRERIAForm)frm;
            IdValue = id;

            InitializeComponent();

            LoadLayout();
            LayoutItems();

            BinControls();
            SetControls();

            if (FlagNew)
            {
                NewRecord();
            }
            else
            {
                DataObject.LoadDataByID(IdValue);
            }
        }

        public override void LoadData()
        {
            // Builds the status object with false and the IS_LEAVE_PROCESS default.
            DataObject = new Hr_Employee_Status(GARRERIAMain, false, Hr_Default_Values.IS_LEAVE_PROCESS);
            pHr_Status = (Hr_Employee_Status)DataObject;
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // Hides the toolbar's print button, so PrintRecord is reached only if print is enabled
            // some other way.
            toolbar.PrintVisible = BarItemVisibility.Never;
        }
        /// <summary>
        /// Reads row 0, so the table must hold at least one row with a non-null
        /// EMPLOYEE_STATUS_DATE. Otherwise the indexer or Convert.ToDateTime throws.
        /// </summary>
        public override void PrintRecord()
        {
            if (ToolBar.PrintEnable == true)
            {
                object pId = this.pHr_Status.DataTable.Rows[0]["EMPLOYEE_REP_STATUS_ID"];
                DateTime departmentDate = Convert.ToDateTime(pHr_Status.DataTable.Rows[0]["EMPLOYEE_STATUS_DATE"]);
                DialogResult redlDirlog = new FrmHr_Employee_Status_Print(GARRERIAMain, null,
                "TITLE" + _EmployeeId + "TITLE", departmentDate).ShowDialog();

            }
        }
        /// <summary>
        /// Each binding path is "TableName.Column", so the controls track the current row of that
        /// table. This must run once per instance, because binding the same property twice raises
        /// ArgumentException.
        /// </summary>
        public override void BinControls()
        {
            garreRiaTextCom2.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet,
                this.DataObject.TableName + "." + "EMPLOYEE_STATUS_DESC");

            garreriaTextCom1.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet,
                this.DataObject.TableName + "." + "LEAVE_REASON_DESC");

            garreRiaComboCom1.ComboBox.DataBindings.Add("EditValue", this.DataObject.DataSet,
                this.DataObject.TableName + "." + "EMPLOYEE_STATUS_ID");

            garreRiaDateCom3.DateTime.DataBindings.Add("EditValue", this.DataObject.DataSet,
                this.DataObject.TableName + "." + "EMPLOYEE_STATUS_DATE");

            garreRiaDateCom1.DateTime.DataBindings.Add("EditValue", this.DataObject.DataSet,
                this.DataObject.TableName + "." + "STATUS_START_DATE");

            garreriaTextCom2.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet,
                this.DataObject.TableName + "." + "STATUS_INDEPENDENCE_BASIS");

            garreRiaCheckCom1.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet,
                this.DataObject.TableName + "." + "LEAVE_ONLY_HALF_DAY");

            garreRiaDateCom2.DateTime.DataBindings.Add("EditValue", this.DataObject.DataSet,
                this.DataObject.TableName + "." + "DATE_SEND_TO_EMPLOYEE_CONFIRM");

            garreriaTextCom4.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet,
                this.DataObject.TableName + "." + "EMPLOYEE_SIGN_CONFIRM_NAME");

            garreriaTextCom3.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet,
                this.DataObject.TableName + "." + "REMARK");
        }

        public override void SetControls()
        {
            // Loads the lookup tables only when Hr_Default_Values is not yet in the DataSet, so
            // repeated calls do not reload them.
            if (pHr_Status.DataSet.Tables.IndexOf("Hr_Default_Values") < 0)
            {
                pHr_Status.LoadOtherDm("HR");
            }
            garreRiaComboCom1.Set(GARRERIAMain, "Employee Status", pHr_Status.DataSet, "Hr_Default_Values", "HR_DEFAULT_VALUES", ComboComType.NameOnly, true);
            garreRiaTextCom1.Textbox.EditValue = _EmployeeName;

            // The two header fields show the employee and are read-only here.
            garreRiaTextCom1.Textbox.Enabled = false;
            garreRiaTextCom2.Textbox.Enabled = false;
        }

        public override void CloseForm()
        {
            // On a modal form, setting DialogResult closes it and returns OK to the ShowDialog
            // caller.
            DialogResult = DialogResult.OK;
        }

        private void btn_Apply_Click(object sender, EventArgs e)
        {
            try
            {
                // Equals(object, object) compares the boxed values, so the combo value must match
                // both the type and the value of EMPLOYEE_STATUS.
                if (Equals(garreRiaComboCom1.ComboBox.EditValue, Hr_Default_Values.EMPLOYEE_STATUS))
                {
                    ChangedStatus changedStatus = CheckChanged();
                    // Proceeds only when nothing was pending or the user chose to save.
                    if (changedStatus == ChangedStatus.NO_CHANGE || changedStatus == ChangedStatus.SAVE)
                    {
                        string reason = string.Empty;
                        // Takes the date from the control bound to EMPLOYEE_STATUS_DATE. A null
                        // value becomes DateTime.MinValue.
                        DateTime statusDate = Convert.ToDateTime(garreRiaDateCom3.DateTime.EditValue);
                        FrmHr_Employee_Go_Back_To_Work frmGoBack = new FrmHr_Employee_Go_Back_To_Work(GARRERIAMain,
                            Resources.StringTable.Get(179572), _EmployeeId, reason, statusDate);
                        frmGoBack.ShowDialog();

                        Hr_Employee_Infor employeeInfor = new Hr_Employee_Infor(GARRERIAMain, _EmployeeId,
                            Resources.IntConstants.Get(669260) != 0);
                        // The date is written only when the employee info row count equals the
                        // configured constant.
                        if (employeeInfor.DataTable.Rows.Count == Resources.IntConstants.Get(669264))
                        {
                            employeeInfor.DataTable.Rows[0][Resources.StringTable.Get(26092)] = statusDate;
                            // EndEdit commits the pending edit so UpdateData sees the changed
                            // column.
                            employeeInfor.DataTable.Rows[0].EndEdit();
                            employeeInfor.UpdateData();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the dialog, the lookup or the update is reported, and the form
                // stays open.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The components container holds designer-created non-control components and is
            // disposed only on an explicit dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.garreRiaGroupBox1 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.garreRiaTextCom1 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.garreRiaTextCom2 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.garreRiaGroupBox2 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.garreRiaCheckCom1 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.garreriaTextCom2 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.garreRiaDateCom1 = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.garreRiaComboCom1 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.garreRiaDateCom2 = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.garreRiaDateCom3 = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.garreriaTextCom3 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.garreriaTextCom4 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.garreriaTextCom1 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.btn_Apply = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.garreRiaGroupBox1)).BeginInit();
            this.garreRiaGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.garreRiaGroupBox2)).BeginInit();
            this.garreRiaGroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(632, 44);
            // 
            // palMain
            // 
            this.palMain.Controls.Add(this.garreRiaGroupBox2);
            this.palMain.Controls.Add(this.garreRiaGroupBox1);
            this.palMain.NoBorderColor = false;
            this.palMain.Size = new System.Drawing.Size(632, 252);
            // 
            // garreRiaGroupBox1
            // 
            this.garreRiaGroupBox1.Controls.Add(this.garreRiaTextCom1);
            this.garreRiaGroupBox1.Controls.Add(this.garreRiaTextCom2);
            this.garreRiaGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.garreRiaGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.garreRiaGroupBox1.Name = "garreRiaGroupBox1";
            this.garreRiaGroupBox1.Size = new System.Drawing.Size(632, 75);
            this.garreRiaGroupBox1.TabIndex = 0;
            this.garreRiaGroupBox1.Text = "garreRiaGroupBox1";
            // 
            // garreRiaTextCom1
            // 
            this.garreRiaTextCom1.BackColor = System.Drawing.Color.Transparent;
            this.garreRiaTextCom1.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.garreRiaTextCom1.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreRiaTextCom1.HelpText = "";
            this.garreRiaTextCom1.LabelText = "Employee Code";
            this.garreRiaTextCom1.Location = new System.Drawing.Point(12, 18);
            this.garreRiaTextCom1.Name = "garreRiaTextCom1";
            this.garreRiaTextCom1.Size = new System.Drawing.Size(174, 27);
            this.garreRiaTextCom1.TabIndex = 2;
            this.garreRiaTextCom1.Text = "Employee Code";
            // 
            // garreRiaTextCom2
            // 
            this.garreRiaTextCom2.BackColor = System.Drawing.Color.Transparent;
            this.garreRiaTextCom2.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.garreRiaTextCom2.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreRiaTextCom2.HelpText = "";
            this.garreRiaTextCom2.LabelText = "Employee Name";
            this.garreRiaTextCom2.Location = new System.Drawing.Point(219, 18);
            this.garreRiaTextCom2.Name = "garreRiaTextCom2";
            this.garreRiaTextCom2.Size = new System.Drawing.Size(285, 27);
            this.garreRiaTextCom2.TabIndex = 3;
            this.garreRiaTextCom2.Text = "Employee Name";
            // 
            // garreRiaGroupBox2
            // 
            this.garreRiaGroupBox2.Controls.Add(this.btn_Apply);
            this.garreRiaGroupBox2.Controls.Add(this.garreRiaCheckCom1);
            this.garreRiaGroupBox2.Controls.Add(this.garreriaTextCom2);
            this.garreRiaGroupBox2.Controls.Add(this.garreRiaDateCom1);
            this.garreRiaGroupBox2.Controls.Add(this.garreRiaComboCom1);
            this.garreRiaGroupBox2.Controls.Add(this.garreRiaDateCom2);
            this.garreRiaGroupBox2.Controls.Add(this.garreRiaDateCom3);
            this.garreRiaGroupBox2.Controls.Add(this.garreriaTextCom3);
            this.garreRiaGroupBox2.Controls.Add(this.garreriaTextCom4);
            this.garreRiaGroupBox2.Controls.Add(this.garreriaTextCom1);
            this.garreRiaGroupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.garreRiaGroupBox2.Location = new System.Drawing.Point(0, 75);
            this.garreRiaGroupBox2.Name = "garreRiaGroupBox2";
            this.garreRiaGroupBox2.Size = new System.Drawing.Size(632, 177);
            this.garreRiaGroupBox2.TabIndex = 1;
            this.garreRiaGroupBox2.Text = "Employee Status";
            // 
            // garreRiaCheckCom1
            // 
            this.garreRiaCheckCom1.HelpText = "";
            this.garreRiaCheckCom1.LabelLenght = 185;
            this.garreRiaCheckCom1.LabelText = "Leave Only Half Day";
            this.garreRiaCheckCom1.Location = new System.Drawing.Point(12, 150);
            this.garreRiaCheckCom1.Name = "garreRiaCheckCom1";
            this.garreRiaCheckCom1.Size = new System.Drawing.Size(317, 25);
            this.garreRiaCheckCom1.TabIndex = 4;
            this.garreRiaCheckCom1.Text = "Leave Only Half Day";
            // 
            // garreriaTextCom2
            // 
            this.garreriaTextCom2.BackColor = System.Drawing.Color.Transparent;
            this.garreriaTextCom2.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.garreriaTextCom2.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaTextCom2.HelpText = "";
            this.garreriaTextCom2.LabelText = "Leave Reason";
            this.garreriaTextCom2.Location = new System.Drawing.Point(12, 72);
            this.garreriaTextCom2.Name = "garreriaTextCom2";
            this.garreriaTextCom2.Size = new System.Drawing.Size(174, 27);
            this.garreriaTextCom2.TabIndex = 2;
            this.garreriaTextCom2.Text = "Leave Reason";
            // 
            // garreRiaDateCom1
            // 
            this.garreRiaDateCom1.BackColor = System.Drawing.Color.Transparent;
            this.garreRiaDateCom1.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreRiaDateCom1.HelpText = "";
            this.garreRiaDateCom1.IsChanged = false;
            this.garreRiaDateCom1.LabelText = "Employee Status Date";
            this.garreRiaDateCom1.Location = new System.Drawing.Point(406, 22);
            this.garreRiaDateCom1.Name = "garreRiaDateCom1";
            this.garreRiaDateCom1.Size = new System.Drawing.Size(200, 27);
            this.garreRiaDateCom1.TabIndex = 2;
            this.garreRiaDateCom1.Text = "Employee Status Date";
            // 
            // garreRiaComboCom1
            // 
            this.garreRiaComboCom1.BackColor = System.Drawing.Color.Transparent;
            this.garreRiaComboCom1.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreRiaComboCom1.HelpText = "";
            this.garreRiaComboCom1.IsChanged = false;
            this.garreRiaComboCom1.LabelText = "Employee Status";
            this.garreRiaComboCom1.Location = new System.Drawing.Point(12, 22);
            this.garreRiaComboCom1.Name = "garreRiaComboCom1";
            this.garreRiaComboCom1.Size = new System.Drawing.Size(373, 27);
            this.garreRiaComboCom1.TabIndex = 0;
            this.garreRiaComboCom1.Text = "Employee Status";
            // 
            // garreRiaDateCom2
            // 
            this.garreRiaDateCom2.BackColor = System.Drawing.Color.Transparent;
            this.garreRiaDateCom2.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreRiaDateCom2.HelpText = "";
            this.garreRiaDateCom2.IsChanged = false;
            this.garreRiaDateCom2.LabelText = "Date Send To Employee";
            this.garreRiaDateCom2.Location = new System.Drawing.Point(365, 97);
            this.garreRiaDateCom2.Name = "garreRiaDateCom2";
            this.garreRiaDateCom2.Size = new System.Drawing.Size(241, 27);
            this.garreRiaDateCom2.TabIndex = 3;
            this.garreRiaDateCom2.Text = "Date Send To Employee";
            // 
            // garreRiaDateCom3
            // 
            this.garreRiaDateCom3.BackColor = System.Drawing.Color.Transparent;
            this.garreRiaDateCom3.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreRiaDateCom3.HelpText = "";
            this.garreRiaDateCom3.IsChanged = false;
            this.garreRiaDateCom3.LabelText = "Status Start Date";
            this.garreRiaDateCom3.Location = new System.Drawing.Point(12, 97);
            this.garreRiaDateCom3.Name = "garreRiaDateCom3";
            this.garreRiaDateCom3.Size = new System.Drawing.Size(218, 27);
            this.garreRiaDateCom3.TabIndex = 2;
            this.garreRiaDateCom3.Text = "Status Start Date";
            // 
            // garreriaTextCom3
            // 
            this.garreriaTextCom3.BackColor = System.Drawing.Color.Transparent;
            this.garreriaTextCom3.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.garreriaTextCom3.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaTextCom3.HelpText = "";
            this.garreriaTextCom3.LabelText = "Status of Employee";
            this.garreriaTextCom3.Location = new System.Drawing.Point(12, 47);
            this.garreriaTextCom3.Name = "garreriaTextCom3";
            this.garreriaTextCom3.Size = new System.Drawing.Size(286, 27);
            this.garreriaTextCom3.TabIndex = 2;
            this.garreriaTextCom3.Text = "Status of Employee";
            // 
            // garreriaTextCom4
            // 
            this.garreriaTextCom4.BackColor = System.Drawing.Color.Transparent;
            this.garreriaTextCom4.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.garreriaTextCom4.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaTextCom4.HelpText = "";
            this.garreriaTextCom4.LabelText = "Remark";
            this.garreriaTextCom4.Location = new System.Drawing.Point(12, 122);
            this.garreriaTextCom4.Name = "garreriaTextCom4";
            this.garreriaTextCom4.Size = new System.Drawing.Size(479, 27);
            this.garreriaTextCom4.TabIndex = 2;
            this.garreriaTextCom4.Text = "Remark";
            // 
            // garreriaTextCom1
            // 
            this.garreriaTextCom1.BackColor = System.Drawing.Color.Transparent;
            this.garreriaTextCom1.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.garreriaTextCom1.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaTextCom1.HelpText = "";
            this.garreriaTextCom1.LabelText = "Employee Sign Confirm Name";
            this.garreriaTextCom1.Location = new System.Drawing.Point(298, 72);
            this.garreriaTextCom1.Name = "garreriaTextCom1";
            this.garreriaTextCom1.Size = new System.Drawing.Size(308, 27);
            this.garreriaTextCom1.TabIndex = 2;
            this.garreriaTextCom1.Text = "Employee Sign Confirm Name";
            // 
            // btn_Apply
            // 
            this.btn_Apply.Appearance.Options.UseTextOptions = true;
            this.btn_Apply.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btn_Apply.HelpText = "";
            this.btn_Apply.Location = new System.Drawing.Point(496, 18);
            this.btn_Apply.Name = "btn_Apply";
            this.btn_Apply.Size = new System.Drawing.Size(120, 30);
            this.btn_Apply.TabIndex = 5;
            this.btn_Apply.Text = "Apply This Record";
            this.btn_Apply.Click += new System.EventHandler(this.btn_Apply_Click);
            // 
            // FrmHr_Employee_Status_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(632, 252);
            this.Name = "FrmHr_Employee_Status_EditDetail";
            this.Text = "Employee Status";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.garreRiaGroupBox1)).EndInit();
            this.garreRiaGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.garreRiaGroupBox2)).EndInit();
            this.garreRiaGroupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components = null;
        private GARRERIAGroupBox garreRiaGroupBox1;
        private GARRERIATextCom garreRiaTextCom2;
        private GARRERIATextCom garreRiaTextCom1;
        private GARRERIAGroupBox garreRiaGroupBox2;
        private GARRERIACheckCom garreRiaCheckCom1;
        private GARRERIATextCom garreriaTextCom2;
        private GARRERIADateCom garreRiaDateCom1;
        private GARRERIAComboCom garreRiaComboCom1;
        private GARRERIADateCom garreRiaDateCom2;
        private GARRERIADateCom garreRiaDateCom3;
        private GARRERIATextCom garreriaTextCom3;
        private GARRERIATextCom garreriaTextCom4;
        private GARRERIATextCom garreriaTextCom1;
        private GARRERIAButton btn_Apply;
    }
}
