/*
 * Edits one payment-period record in a form whose inputs are two-way bound to columns of the
 * business object's table. Edits flow into the DataSet, and a loaded row fills the controls. The
 * full constructor stores the new/existing flag, parent list and record id, then builds the
 * controls, layout, bindings and control settings. Only after that does it start a blank record or
 * load the row by id. The department field's lookup and leave handlers commit the current edit
 * through the form's BindingContext when the value changed, and send any exception to the main
 * exception manager.
 */
using GARRERIA.Base.Systems;
using GARRERIA.ShareUI.Common;
using System;

namespace GARRERIA.HRMUI.SI
{
    public class FrmHr_Payment_Period_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail
    {
        private GARRERIA.Base.Controls.GARRERIATextCom ctxPay_Period_Name;

        private GARRERIA.Base.Controls.GARRERIADateCom dtFrom_Date;

        private GARRERIA.Base.Controls.GARRERIATextCom ctxGroup_Code;

        private GARRERIA.Base.Controls.GARRERIAMemoCom memDescription;

        private GARRERIA.Base.Controls.GARRERIACheckCom chkActived;

        private GARRERIA.Base.Controls.GARRERIANameIDCom nameidCMT_Department;

        private GARRERIA.Base.Controls.GARRERIADateCom dtTo_Date;

        private GARRERIA.Base.Controls.GARRERIADateCom dtClose_Calculate;

        private GARRERIA.Base.Controls.GARRERIAComboCom cboPayDay;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the designer controls; no data object, bindings or record are set up here.
        /// </summary>
        public FrmHr_Payment_Period_EditDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// BinControls must run after InitializeComponent, because it binds controls created there.
        /// The record is created or loaded last, so its values reach controls that are already
        /// bound.
        /// </summary>
        public FrmHr_Payment_Period_EditDetail(GARRERIAMain ftsmain, GARRERIA.Base.Forms.FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition) : base(ftsmain, SaveandClose, condition)
        {
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            InitializeComponent();
            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();

            // A new form starts a blank record; otherwise the row keyed by IdValue is loaded into
            // the bound DataSet.
            if (FlagNew)
                NewRecord();
            else
                this.DataObject.LoadDataByID(this.IdValue);
        }

        /// <summary>
        /// Each binding targets the data member "TableName.Column" of DataObject.DataSet. The
        /// department control binds only its ID textbox, to Branch_Code, and the checkbox binds
        /// Checked rather than Text.
        /// </summary>
        public override void BinControls()
        {
            this.ctxPay_Period_Name.Textbox.DataBindings.Add(((string)("Text")), this.DataObject.DataSet, this.DataObject.TableName + "." + ((string)("Pay_Period_Name")));
            this.ctxGroup_Code.Textbox.DataBindings.Add(((string)("Text")), this.DataObject.DataSet, this.DataObject.TableName + "." + ((string)("Group_Code")));
            this.dtFrom_Date.DateTime.DataBindings.Add(((string)("Text")), this.DataObject.DataSet, this.DataObject.TableName + "." + ((string)("From_Date")));
            this.nameidCMT_Department.txtID.DataBindings.Add(((string)("Text")), this.DataObject.DataSet, this.DataObject.TableName + "." + ((string)("Branch_Code")));
            this.memDescription.Memo.DataBindings.Add(((string)("Text")), this.DataObject.DataSet, this.DataObject.TableName + "." + ((string)("Description")));
            this.chkActived.CheckBox.DataBindings.Add(((string)("Checked")), this.DataObject.DataSet, this.DataObject.TableName + "." + ((string)("Actived")));
            this.dtTo_Date.DateTime.DataBindings.Add(((string)("Text")), this.DataObject.DataSet, this.DataObject.TableName + "." + ((string)("To_Date")));
            this.dtClose_Calculate.DateTime.DataBindings.Add(((string)("Text")), this.DataObject.DataSet, this.DataObject.TableName + "." + ((string)("Close_Calculate")));
            this.cboPayDay.ComboBox.DataBindings.Add(((string)("Text")), this.DataObject.DataSet, this.DataObject.TableName + "." + ((string)("Pay_Day")));
        }

        public override void LoadData()
        {
            // The business object created here supplies the DataSet, TableName and field info that
            // the binding and setup methods read.
            this.DataObject = new GARRERIA.HRMBusiness.SI.Hr_Payment_Period(this.GARRERIAMain, true);
        }

        public override void SetControls()
        {
            ctxPay_Period_Name.SetCase(false);
            // The maximum input length comes from the data object's field info for that column.
            ctxPay_Period_Name.SetTextLength(DataObject.GetFieldInfo("Pay_Period_Name"));
            ctxGroup_Code.SetTextLength(DataObject.GetFieldInfo("Group_Code"));
            // The period name box is the control to receive focus.
            FocusControl = this.ctxPay_Period_Name;


            // Connects the department control to the CMT_Department lookup, shown as a grid.
            nameidCMT_Department.Set(GARRERIAMain, this.DataObject.DataSet, "CMT_Department", GARRERIA.Base.Controls.ListType.GRID, true);
            // The combo's items come from ca_pay_day; it is bound to the Pay_Day column and shows
            // names only.
            this.cboPayDay.Set(this.GARRERIAMain, "ca_pay_day", this.DataObject.DataSet, "Pay_Day", "Pay_Day", GARRERIA.Base.Controls.ComboComType.NameOnly, true);
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // The save-and-new button is hidden on this form.
            this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }

        public override void UpdateInfo()
        {
            base.UpdateInfo();
            // The group code can be edited only on a new record and stays locked for an existing
            // one.
            if (!FlagNew)
            {
                ctxGroup_Code.Enabled = false;
            }
            else
            {
                ctxGroup_Code.Enabled = true;
            }
            // Refreshes the department control after the base update.
            this.nameidCMT_Department.UpdateInfo();
        }

        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        } 

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }
        /// <summary>
        /// Runs the department lookup, then calls EndCurrentEdit only when IsChanged is set,
        /// pushing the chosen value into the current row. An unchanged lookup leaves the row as it
        /// was.
        /// </summary>
        private void BranchCode_GARRERIALookup(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIA.Base.Controls.GARRERIANameIDCom)sender).ProcessLookup();
                if (((GARRERIA.Base.Controls.GARRERIANameIDCom)sender).IsChanged)
                {
                    this.BindingContext[this.DataObject.DataSet, this.DataObject.TableName].EndCurrentEdit();
                }
            }
            catch (GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Runs ProcessMa when focus leaves the department field, committing the edit under the
        /// same IsChanged rule as the lookup.
        /// </summary>
        private void BranchCode_GARRERIALeave(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIA.Base.Controls.GARRERIANameIDCom)sender).ProcessMa();
                if (((GARRERIA.Base.Controls.GARRERIANameIDCom)sender).IsChanged)
                {
                    this.BindingContext[this.DataObject.DataSet, this.DataObject.TableName].EndCurrentEdit();
                }
            }
            catch (GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Disposes the designer components container only when disposing and it exists, then lets
        /// the base form dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// palMain is wrapped in BeginInit/SuspendLayout so that every property set below applies
        /// before layout runs once.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctxPay_Period_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.ctxGroup_Code = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.dtFrom_Date = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.nameidCMT_Department = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.chkActived = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.memDescription = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.dtClose_Calculate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dtTo_Date = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.cboPayDay = new GARRERIA.Base.Controls.GARRERIAComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();

            this.toolbar.Size = new System.Drawing.Size(463, 25);

            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.cboPayDay);
            this.palMain.Controls.Add(this.dtTo_Date);
            this.palMain.Controls.Add(this.dtClose_Calculate);
            this.palMain.Controls.Add(this.ctxPay_Period_Name);
            this.palMain.Controls.Add(this.ctxGroup_Code);
            this.palMain.Controls.Add(this.dtFrom_Date);
            this.palMain.Controls.Add(this.nameidCMT_Department);
            this.palMain.Controls.Add(this.memDescription);
            this.palMain.Controls.Add(this.chkActived);
            this.palMain.NoBorderColor = false;
            this.palMain.Size = new System.Drawing.Size(463, 199);


            this.ctxPay_Period_Name.BackColor = System.Drawing.Color.Transparent;
            this.ctxPay_Period_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.ctxPay_Period_Name.HelpText = "";
            this.ctxPay_Period_Name.LabelLength = 100;
            this.ctxPay_Period_Name.LabelText = "Mã kỳ ";
            this.ctxPay_Period_Name.Location = new System.Drawing.Point(1, 56);
            this.ctxPay_Period_Name.Name = "Pay_Period_Name";
            this.ctxPay_Period_Name.Size = new System.Drawing.Size(300, 22);
            this.ctxPay_Period_Name.TabIndex = 1;
            this.ctxPay_Period_Name.Text = "Mã kỳ ";

            this.ctxGroup_Code.BackColor = System.Drawing.Color.Transparent;
            this.ctxGroup_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.ctxGroup_Code.HelpText = "";
            this.ctxGroup_Code.LabelLength = 100;
            this.ctxGroup_Code.LabelText = "Nhóm chấm công";
            this.ctxGroup_Code.Location = new System.Drawing.Point(1, 85);
            this.ctxGroup_Code.Name = "Group_Code";
            this.ctxGroup_Code.Size = new System.Drawing.Size(300, 22);
            this.ctxGroup_Code.TabIndex = 2;
            this.ctxGroup_Code.Text = "Nhóm chấm công";

            this.dtFrom_Date.BackColor = System.Drawing.Color.Transparent;
            this.dtFrom_Date.HelpText = "";
            this.dtFrom_Date.IsChanged = false;
            this.dtFrom_Date.LabelLength = 100;
            this.dtFrom_Date.LabelText = "Ngày bắt đầu";
            this.dtFrom_Date.Location = new System.Drawing.Point(1, 215);
            this.dtFrom_Date.Name = "From_Date";
            this.dtFrom_Date.Size = new System.Drawing.Size(185, 22);
            this.dtFrom_Date.TabIndex = 6;
            this.dtFrom_Date.Text = "Ngày bắt đầu";

            this.nameidCMT_Department.BackColor = System.Drawing.Color.Transparent;
            this.nameidCMT_Department.HelpText = "";
            this.nameidCMT_Department.IsChanged = false;
            this.nameidCMT_Department.LabelLength = 100;
            this.nameidCMT_Department.LabelText = "Đơn vị ";
            this.nameidCMT_Department.Location = new System.Drawing.Point(0, 28);
            this.nameidCMT_Department.Name = "CMT_Department";
            this.nameidCMT_Department.Size = new System.Drawing.Size(414, 22);
            this.nameidCMT_Department.TabIndex = 3;
            this.nameidCMT_Department.Text = "Đơn vị ";
            this.nameidCMT_Department.TextIDLength = 150;
            this.nameidCMT_Department.TextNameLength = 250;
            this.nameidCMT_Department.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.BranchCode_GARRERIALookup);
            this.nameidCMT_Department.Leave += new System.EventHandler(this.BranchCode_GARRERIALeave);

            this.chkActived.BackColor = System.Drawing.Color.Transparent;
            this.chkActived.HelpText = "";
            this.chkActived.LabelLenght = 100;
            this.chkActived.LabelText = "Active";
            this.chkActived.Location = new System.Drawing.Point(315, 57);
            this.chkActived.Name = "Actived";
            this.chkActived.Size = new System.Drawing.Size(100, 22);
            this.chkActived.TabIndex = 1;
            this.chkActived.Text = "Active";

            this.memDescription.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.memDescription.HelpText = "";
            this.memDescription.LabelLength = 100;
            this.memDescription.LabelText = "Ghi chú";
            this.memDescription.Location = new System.Drawing.Point(0, 114);
            this.memDescription.Name = "Description";
            this.memDescription.Size = new System.Drawing.Size(340, 30);
            this.memDescription.TabIndex = 5;
            this.memDescription.Text = "Ghi chú";

            this.dtTo_Date.BackColor = System.Drawing.Color.Transparent;
            this.dtTo_Date.HelpText = "";
            this.dtTo_Date.IsChanged = false;
            this.dtTo_Date.LabelLength = 100;
            this.dtTo_Date.LabelText = "Ngày kết thúc";
            this.dtTo_Date.Location = new System.Drawing.Point(0, 244);
            this.dtTo_Date.Name = "To_Date";
            this.dtTo_Date.Size = new System.Drawing.Size(185, 22);
            this.dtTo_Date.TabIndex = 7;
            this.dtTo_Date.Text = "Ngày kết thúc";

            this.dtClose_Calculate.BackColor = System.Drawing.Color.Transparent;
            this.dtClose_Calculate.HelpText = "";
            this.dtClose_Calculate.IsChanged = false;
            this.dtClose_Calculate.LabelText = "Ngày chốt công";
            this.dtClose_Calculate.Location = new System.Drawing.Point(280, 214);
            this.dtClose_Calculate.Name = "Close_Calculate";
            this.dtClose_Calculate.Size = new System.Drawing.Size(185, 22);
            this.dtClose_Calculate.TabIndex = 8;
            this.dtClose_Calculate.Text = "Ngày chốt công";

            this.cboPayDay.BackColor = System.Drawing.Color.Transparent;
            this.cboPayDay.HelpText = "";
            this.cboPayDay.IsChanged = false;
            this.cboPayDay.LabelLength = 100;
            this.cboPayDay.LabelText = "Đợt";
            this.cboPayDay.Location = new System.Drawing.Point(280, 243);
            this.cboPayDay.Name = "Pay_Day";
            this.cboPayDay.Size = new System.Drawing.Size(185, 22);
            this.cboPayDay.TabIndex = 9;
            this.cboPayDay.Text = "Đợt";

            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(463, 296);
            this.Name = "Kỳ lương";
            this.Text = "Kỳ lương";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
