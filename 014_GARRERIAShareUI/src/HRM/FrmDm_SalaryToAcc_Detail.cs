/*
 * Provides an edit form for one salary-to-accounting mapping record, which holds a criteria name,
 * a salary type, balance, debit and credit accounts, and an auto-create-account flag. The full
 * constructor sets the base flags and id, builds the controls, binds them to the data object's
 * table, configures them, and then either starts a new record or loads the existing one by id.
 * UpdateInfo and LoadLayout read FlagNew to decide what the user may edit and which toolbar
 * buttons appear.
 */
namespace GARRERIA.ShareUI.HRM
{
    using DevExpress.XtraBars;
    using GARRERIA.Base;
    using GARRERIA.Base.Controls;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Systems;
    using GARRERIA.ShareBusiness;
    using GARRERIA.ShareBusiness.HR;
    using GARRERIA.Tools;
    using GARRERIA.Base.Classes;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using GARRERIA.ShareUI.Common;

    public class FrmDm_SalaryToAcc_Detail : FrmDataEditDetail
    {
        private IContainer components = null;
        private GARRERIATextCom txtCriteriaName;
        private GARRERIATextCom txtBalanceAccount;
        private GARRERIATextCom txtDebitAccount;
        private GARRERIATextCom txtCreditAccount;
        private GARRERIACheckCom chkAutoCreateAccount;
        private GARRERIAComboCom cboSalaryType;

        public FrmDm_SalaryToAcc_Detail()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// FlagNew, FrmParent and IdValue are set before the layout and binding steps run, because
        /// those steps and the final branch read them.
        /// </summary>
        public FrmDm_SalaryToAcc_Detail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition) : base(ftsmain, SaveandClose, condition)
        {
            base.FlagNew = isnew;
            base.FrmParent = frm;
            base.IdValue = id;
            this.InitializeComponent();
            base.LoadLayout();
            this.LayoutItems();
            this.BinControls();
            this.SetControls();
            // New records go through NewRecord; otherwise the row is fetched by IdValue into the
            // already bound DataSet, so the controls show it.
            if (base.FlagNew)
            {
                this.NewRecord();
            }
            else
            {
                base.DataObject.LoadDataByID(base.IdValue);
            }
        }

        public override void BinControls()
        {
            // Each binding path is "Table.Column" within DataObject.DataSet, so DataObject must
            // exist before this runs.
            Binding binding = this.txtCriteriaName.Textbox.DataBindings.Add("Text", base.DataObject.DataSet, base.DataObject.TableName + ".CriteriaName");
            Binding binding2 = this.txtBalanceAccount.Textbox.DataBindings.Add("Text", base.DataObject.DataSet, base.DataObject.TableName + ".BalanceAccount");
            Binding binding3 = this.cboSalaryType.ComboBox.DataBindings.Add("Text", base.DataObject.DataSet, base.DataObject.TableName + ".SalaryType");
            Binding binding4 = this.txtDebitAccount.Textbox.DataBindings.Add("Text", base.DataObject.DataSet, base.DataObject.TableName + ".DebitAccount");
            Binding binding5 = this.txtCreditAccount.Textbox.DataBindings.Add("Text", base.DataObject.DataSet, base.DataObject.TableName + ".CreditAccount");
            // The check box binds EditValue rather than Text, so the column receives the check
            // state instead of a string.
            Binding binding6 = this.chkAutoCreateAccount.CheckBox.DataBindings.Add("EditValue", base.DataObject.DataSet, base.DataObject.TableName + ".AutoCreateAccount");
        }

        public override void LoadData()
        {
            // Creates the data object the bindings and field lookups use, passing the main context
            // and the IsCheck flag.
            base.DataObject = new Dm_Salary_To_Acc(base.GARRERIAMain, base.IsCheck);
        }

        /// <summary>
        /// The save-and-new button is shown only while creating a record.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            if (base.FlagNew)
            {
                this.toolbar.SaveNewVisible = BarItemVisibility.Always;
            }
            else
            {
                this.toolbar.SaveNewVisible = BarItemVisibility.Never;
            }
        }

        public override void SetControls()
        {
            this.txtCriteriaName.SetCase(base.IsLowerCaseCode);
            this.txtDebitAccount.SetCase(base.IsLowerCaseCode);
            this.txtCriteriaName.SetTextLength(base.DataObject.GetFieldInfo("CriteriaName"));
            this.txtBalanceAccount.SetTextLength(base.DataObject.GetFieldInfo("DebitAccount"));
            // Fills the salary type combo from the DIC_SALARY_TYPE dictionary, storing ID and
            // displaying Name only, in read-only mode.
            this.cboSalaryType.Set(base.GARRERIAMain, "DIC_SALARY_TYPE", base.DataObject.DataSet, "ID", "Name", ComboComType.NameOnly, base.IsKeyValue, GARRERIAComboCom.GARRERIAComboComMode.ReadOnly);
            base.FocusControl = this.txtCriteriaName;
        }

        /// <summary>
        /// The criteria name can be edited only on a new record; existing records keep it fixed.
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            if (base.FlagNew)
            {
                this.txtCriteriaName.Enabled = true;
            }
            else
            {
                this.txtCriteriaName.Enabled = false;
            }
        }

        /// <summary>
        /// Dictionary form types are resolved by table name through GetTypeDic.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }

        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls stack at x 12 in 28-pixel steps from y 12 to 152, and their tab indexes 0 to 5
        /// follow that vertical order.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtCriteriaName = new GARRERIATextCom();
            this.txtBalanceAccount = new GARRERIATextCom();
            this.chkAutoCreateAccount = new GARRERIACheckCom();
            this.txtDebitAccount = new GARRERIATextCom();
            this.txtCreditAccount = new GARRERIATextCom();
            this.cboSalaryType = new GARRERIAComboCom();
            ((ISupportInitialize)this.palMain).BeginInit();
            this.palMain.SuspendLayout();
            base.SuspendLayout();
            this.toolbar.Size = new Size(460, 28);
            this.palMain.Controls.Add(this.txtCriteriaName);
            this.palMain.Controls.Add(this.txtBalanceAccount);
            this.palMain.Controls.Add(this.cboSalaryType);
            this.palMain.Controls.Add(this.txtDebitAccount);
            this.palMain.Controls.Add(this.txtCreditAccount);
            this.palMain.Controls.Add(this.chkAutoCreateAccount);
            this.palMain.NoBorderColor = false;
            this.palMain.Size = new Size(460, 185);
            this.txtCriteriaName.BackColor = Color.Transparent;
            this.txtCriteriaName.CharacterCasing = CharacterCasing.Normal;
            this.txtCriteriaName.DisableBackColor = Color.WhiteSmoke;
            this.txtCriteriaName.HelpText = "";
            this.txtCriteriaName.LabelLength = 120;
            this.txtCriteriaName.LabelText = "Criteria name";
            this.txtCriteriaName.Location = new Point(12, 12);
            this.txtCriteriaName.Name = "txtCriteriaName";
            this.txtCriteriaName.Size = new Size(430, 22);
            this.txtCriteriaName.TabIndex = 0;
            this.txtCriteriaName.Text = "Criteria name";
            this.txtBalanceAccount.BackColor = Color.Transparent;
            this.txtBalanceAccount.CharacterCasing = CharacterCasing.Normal;
            this.txtBalanceAccount.DisableBackColor = Color.WhiteSmoke;
            this.txtBalanceAccount.HelpText = "";
            this.txtBalanceAccount.LabelLength = 120;
            this.txtBalanceAccount.LabelText = "Balance account";
            this.txtBalanceAccount.Location = new Point(12, 40);
            this.txtBalanceAccount.Name = "txtBalanceAccount";
            this.txtBalanceAccount.Size = new Size(430, 22);
            this.txtBalanceAccount.TabIndex = 1;
            this.txtBalanceAccount.Text = "Balance account";
            this.chkAutoCreateAccount.BackColor = Color.Transparent;
            this.chkAutoCreateAccount.HelpText = "";
            this.chkAutoCreateAccount.LabelLenght = 120;
            this.chkAutoCreateAccount.LabelText = "Create account automatically";
            this.chkAutoCreateAccount.Location = new Point(12, 152);
            this.chkAutoCreateAccount.Name = "chkAutoCreateAccount";
            this.chkAutoCreateAccount.Size = new Size(430, 22);
            this.chkAutoCreateAccount.TabIndex = 5;
            this.chkAutoCreateAccount.Text = "Create account automatically";
            this.txtDebitAccount.BackColor = Color.Transparent;
            this.txtDebitAccount.CharacterCasing = CharacterCasing.Normal;
            this.txtDebitAccount.DisableBackColor = Color.WhiteSmoke;
            this.txtDebitAccount.HelpText = "";
            this.txtDebitAccount.LabelLength = 120;
            this.txtDebitAccount.LabelText = "Debit account";
            this.txtDebitAccount.Location = new Point(12, 96);
            this.txtDebitAccount.Name = "txtDebitAccount";
            this.txtDebitAccount.Size = new Size(430, 22);
            this.txtDebitAccount.TabIndex = 3;
            this.txtDebitAccount.Text = "Debit account";
            this.txtCreditAccount.BackColor = Color.Transparent;
            this.txtCreditAccount.CharacterCasing = CharacterCasing.Normal;
            this.txtCreditAccount.DisableBackColor = Color.WhiteSmoke;
            this.txtCreditAccount.HelpText = "";
            this.txtCreditAccount.LabelLength = 120;
            this.txtCreditAccount.LabelText = "Credit account";
            this.txtCreditAccount.Location = new Point(12, 124);
            this.txtCreditAccount.Name = "txtCreditAccount";
            this.txtCreditAccount.Size = new Size(430, 22);
            this.txtCreditAccount.TabIndex = 4;
            this.txtCreditAccount.Text = "Credit account";
            this.cboSalaryType.BackColor = Color.Transparent;
            this.cboSalaryType.DisableBackColor = Color.WhiteSmoke;
            this.cboSalaryType.HelpText = "";
            this.cboSalaryType.IsChanged = false;
            this.cboSalaryType.LabelLength = 120;
            this.cboSalaryType.LabelText = "Salary type";
            this.cboSalaryType.Location = new Point(12, 68);
            this.cboSalaryType.Name = "cboSalaryType";
            this.cboSalaryType.Size = new Size(430, 22);
            this.cboSalaryType.TabIndex = 2;
            this.cboSalaryType.Text = "Salary type";
            base.AutoScaleDimensions = new SizeF(6F, 13F);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(460, 213);
            base.Name = "FrmDm_SalaryToAcc_Detail";
            this.Text = "Salary to accounting mapping";
            ((ISupportInitialize)this.palMain).EndInit();
            this.palMain.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
