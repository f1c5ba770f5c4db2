/*
 * A dialog for adding or editing one security record, bound to a Dm_Security business object. The
 * detailed constructor stores the new/edit flag, parent list and record id, builds the controls,
 * then runs layout, BinControls and SetControls before starting a new row or loading the row by
 * id. BinControls and SetControls both read DataObject, so it must already exist when they run;
 * LoadData is the method here that creates it. The three name-ID pickers react to leaving the
 * field and to lookup requests through handlers wired in InitializeComponent.
 */
using System;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.ShareUI.Common;

namespace GARRERIA.ShareUI.Security
{
    public class frmDm_Security_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail
    {
        private System.ComponentModel.IContainer components;
        private GARRERIA.Base.Controls.GARRERIACheckCom check1;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboBaseCurr;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboSecurityType;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboAccountType;
        private GARRERIA.Base.Controls.GARRERIATextCom txtName;
        private GARRERIA.Base.Controls.GARRERIATextCom txtCode;
        private GARRERIA.Base.Controls.GARRERIANameIDCom cboSecurityComp;
        private GARRERIA.Base.Controls.GARRERIANameIDCom cboBroker;
        private GARRERIA.Base.Controls.GARRERIANameIDCom cboBank;

        #region Constructors

        /// <summary>
        /// Builds only the controls, with no data binding or record load.
        /// </summary>
        public frmDm_Security_EditDetail()
        {
            InitializeComponent();
        }
        public frmDm_Security_EditDetail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, GARRERIA.Base.Forms.FrmDataList frm, bool isnew, bool saveandclose, object id, string condition)
            : base(ftsmain, saveandclose, condition)
        {
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;

            InitializeComponent();

            base.LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();

            // This runs after BinControls, so the new or loaded row appears in the bound controls.
            if (FlagNew)
                NewRecord();
            else
                DataObject.LoadDataByID(IdValue);


        }


        #endregion

        #region Methods

        public override void LoadData()
        {
            // Creates the business object whose DataSet and TableName the bindings and field
            // lookups use; the second argument passes the attach-file setting from
            // GARRERIAMain.CD.
            DataObject = new GARRERIA.ShareBusiness.Security.Dm_Security(GARRERIAMain, GARRERIAMain.CD.UseAttachFile);
        }

        public override void BinControls()
        {
            // Each binding path is table name, a dot, then column; with a table named T this
            // becomes "T.Code".
            this.txtCode.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + "." + "Code");
            this.txtName.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + "." + "Name");
            this.cboAccountType.ComboBox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + "." + "AccountType");
            // The check box binds its EditValue, not its Text, to IsInternal.
            this.check1.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "IsInternal");
            this.cboBaseCurr.ComboBox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + "." + "BaseCurr");
            this.cboSecurityType.ComboBox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + "." + "SecurityType");
            // Only the ID textbox of each name-ID picker is bound, so only the ID is stored in the
            // row.
            this.cboBank.txtID.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + "." + "Bank");
            this.cboSecurityComp.txtID.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + "." + "SecurityComp");
            this.cboBroker.txtID.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + "." + "BrokerID");
        }

        public override void SetControls()
        {
            cboAccountType.Set(GARRERIAMain, "GL_Account", DataObject.DataSet, "AcctType", "AcctTypeName", GARRERIA.Base.Controls.ComboComType.IDOnly, GARRERIAMain.FL.FlagBinding);
            cboBroker.Set(GARRERIAMain, DataObject.DataSet, "Dm_Broker", GARRERIAMain.FL.FlagBinding);
            cboBank.Set(GARRERIAMain, DataObject.DataSet, "Dm_Broker", GARRERIAMain.FL.FlagBinding);
            cboSecurityComp.Set(GARRERIAMain, DataObject.DataSet, "Dm_Broker", GARRERIAMain.FL.FlagBinding);

            cboBaseCurr.Set(GARRERIAMain, "CurrCD", DataObject.DataSet, "CurrCD.CurrCD", "CurrName", GARRERIA.Base.Controls.ComboComType.IDOnly, GARRERIAMain.FL.FlagBinding);
            // The security type list comes from the cost-method list rather than a table lookup.
            cboSecurityType.Set(GARRERIA.ShareBusiness.Acc.CostMethod.GetCostMethodList(GARRERIAMain));

            txtCode.SetCase(GARRERIAMain.FL.LetterUpperCase);
            // The maximum length comes from the Code field's metadata; the Name field gets the
            // same treatment below.
            txtCode.SetTextLength(DataObject.GetFieldInfo("Code"));

            // The extra setup of the code box against the table happens only for new records.
            if (FlagNew)
                this.txtCode.Set(GARRERIAMain, DataObject.DataTable, DataObject.TableName);

            txtName.SetTextLength(DataObject.GetFieldInfo("Name"));

            // Code is the control marked as the one to focus.
            FocusControl = txtCode;

        }


        /// <summary>
        /// Save-and-new is hidden while creating a record and shown while editing one.
        /// </summary>
        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            if (FlagNew)
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            else
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
        }

        /// <summary>
        /// The code box is enabled by a different flag per mode: UpdateKey when editing an existing
        /// row, FlagInsert when adding.
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            if (FlagNew == false)
                this.txtCode.Enabled = GARRERIAMain.FL.UpdateKey;
            else
                this.txtCode.Enabled = GARRERIAMain.FL.FlagInsert;
        }

        #endregion

        #region Controls Event


        public override System.Type GetFrmDicList(string tablename)
        {
            // Dictionary list form types are resolved by table name through the shared GetTypeDic
            // helper.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        #region Bank
        /// <summary>
        /// Leaving the field calls ProcessMa; the lookup event calls ProcessLookup. Broker and
        /// securities company follow the same pattern below.
        /// </summary>
        private void cboBank_Leave(object sender, EventArgs e)
        {
            cboBank.ProcessMa();
        }

        private void cboBank_Lookup(object sender, EventArgs e)
        {
            cboBank.ProcessLookup();
        }
        #endregion Bank

        #region Broker
        private void cboBroker_Leave(object sender, EventArgs e)
        {
            cboBroker.ProcessMa();
        }

        private void cboBroker_Lookup(object sender, EventArgs e)
        {
            cboBroker.ProcessLookup();
        }
        #endregion Broker

        #region Sec Comp
        private void cboSecurityComp_Leave(object sender, EventArgs e)
        {
            cboSecurityComp.ProcessMa();
        }

        private void cboSecurityComp_Lookup(object sender, EventArgs e)
        {
            cboSecurityComp.ProcessLookup();
        }

        #endregion Sec Comp

        #endregion Controls Event

        #region Designer

        /// <summary>
        /// Disposes the designer container when one exists, then lets the base form dispose the
        /// rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the nine input controls on palMain; TabIndex runs from 0 to 8, and
        /// securities company (7) comes before broker (8) in tab order.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtCode = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.check1 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txtName = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cboAccountType = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboSecurityType = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboBaseCurr = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboBank = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.cboBroker = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.cboSecurityComp = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(600, 28);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.txtCode);
            this.palMain.Controls.Add(this.check1);
            this.palMain.Controls.Add(this.txtName);
            this.palMain.Controls.Add(this.cboAccountType);
            this.palMain.Controls.Add(this.cboSecurityType);
            this.palMain.Controls.Add(this.cboBaseCurr);
            this.palMain.Controls.Add(this.cboBank);
            this.palMain.Controls.Add(this.cboBroker);
            this.palMain.Controls.Add(this.cboSecurityComp);
            this.palMain.NoBorderColor = false;
            this.palMain.Size = new System.Drawing.Size(600, 220);
            // 
            // txtCode
            // 
            this.txtCode.BackColor = System.Drawing.Color.Transparent;
            this.txtCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtCode.HelpText = "";
            this.txtCode.LabelLength = 120;
            this.txtCode.LabelText = "Code";
            this.txtCode.Location = new System.Drawing.Point(12, 12);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(300, 21);
            this.txtCode.TabIndex = 0;
            this.txtCode.Text = "Code";
            // 
            // check1
            // 
            this.check1.BackColor = System.Drawing.Color.Transparent;
            this.check1.HelpText = "";
            this.check1.LabelLenght = 120;
            this.check1.LabelText = "Internal";
            this.check1.Location = new System.Drawing.Point(330, 66);
            this.check1.Name = "check1";
            this.check1.Size = new System.Drawing.Size(240, 21);
            this.check1.TabIndex = 3;
            this.check1.Text = "Internal";
            // 
            // txtName
            // 
            this.txtName.BackColor = System.Drawing.Color.Transparent;
            this.txtName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtName.HelpText = "";
            this.txtName.LabelLength = 120;
            this.txtName.LabelText = "Name";
            this.txtName.Location = new System.Drawing.Point(12, 39);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(560, 21);
            this.txtName.TabIndex = 1;
            this.txtName.Text = "Name";
            // 
            // cboAccountType
            // 
            this.cboAccountType.BackColor = System.Drawing.Color.Transparent;
            this.cboAccountType.HelpText = "";
            this.cboAccountType.IsChanged = false;
            this.cboAccountType.LabelLength = 120;
            this.cboAccountType.LabelText = "Account type";
            this.cboAccountType.Location = new System.Drawing.Point(12, 66);
            this.cboAccountType.Name = "cboAccountType";
            this.cboAccountType.Size = new System.Drawing.Size(300, 21);
            this.cboAccountType.TabIndex = 2;
            this.cboAccountType.Text = "Account type";
            // 
            // cboSecurityType
            // 
            this.cboSecurityType.BackColor = System.Drawing.Color.Transparent;
            this.cboSecurityType.HelpText = "";
            this.cboSecurityType.IsChanged = false;
            this.cboSecurityType.LabelLength = 120;
            this.cboSecurityType.LabelText = "Cost method";
            this.cboSecurityType.Location = new System.Drawing.Point(12, 93);
            this.cboSecurityType.Name = "cboSecurityType";
            this.cboSecurityType.Size = new System.Drawing.Size(300, 21);
            this.cboSecurityType.TabIndex = 4;
            this.cboSecurityType.Text = "Cost method";
            // 
            // cboBaseCurr
            // 
            this.cboBaseCurr.BackColor = System.Drawing.Color.Transparent;
            this.cboBaseCurr.HelpText = "";
            this.cboBaseCurr.IsChanged = false;
            this.cboBaseCurr.LabelLength = 120;
            this.cboBaseCurr.LabelText = "Currency";
            this.cboBaseCurr.Location = new System.Drawing.Point(330, 93);
            this.cboBaseCurr.Name = "cboBaseCurr";
            this.cboBaseCurr.Size = new System.Drawing.Size(240, 21);
            this.cboBaseCurr.TabIndex = 5;
            this.cboBaseCurr.Text = "Currency";
            // 
            // cboBank
            // 
            this.cboBank.BackColor = System.Drawing.Color.Transparent;
            this.cboBank.HelpText = "";
            this.cboBank.IsChanged = false;
            this.cboBank.LabelLength = 120;
            this.cboBank.LabelText = "Bank";
            this.cboBank.Location = new System.Drawing.Point(12, 120);
            this.cboBank.Name = "cboBank";
            this.cboBank.Size = new System.Drawing.Size(560, 21);
            this.cboBank.TabIndex = 6;
            this.cboBank.Text = "Bank";
            this.cboBank.TextIDLength = 100;
            this.cboBank.TextNameLength = 320;
            this.cboBank.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.cboBank_Lookup);
            this.cboBank.Leave += new System.EventHandler(this.cboBank_Leave);
            // 
            // cboBroker
            // 
            this.cboBroker.BackColor = System.Drawing.Color.Transparent;
            this.cboBroker.HelpText = "";
            this.cboBroker.IsChanged = false;
            this.cboBroker.LabelLength = 120;
            this.cboBroker.LabelText = "Broker";
            this.cboBroker.Location = new System.Drawing.Point(12, 174);
            this.cboBroker.Name = "cboBroker";
            this.cboBroker.Size = new System.Drawing.Size(560, 21);
            this.cboBroker.TabIndex = 8;
            this.cboBroker.Text = "Broker";
            this.cboBroker.TextIDLength = 100;
            this.cboBroker.TextNameLength = 320;
            this.cboBroker.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.cboBroker_Lookup);
            this.cboBroker.Leave += new System.EventHandler(this.cboBroker_Leave);
            // 
            // cboSecurityComp
            // 
            this.cboSecurityComp.BackColor = System.Drawing.Color.Transparent;
            this.cboSecurityComp.HelpText = "";
            this.cboSecurityComp.IsChanged = false;
            this.cboSecurityComp.LabelLength = 120;
            this.cboSecurityComp.LabelText = "Securities company";
            this.cboSecurityComp.Location = new System.Drawing.Point(12, 147);
            this.cboSecurityComp.Name = "cboSecurityComp";
            this.cboSecurityComp.Size = new System.Drawing.Size(560, 21);
            this.cboSecurityComp.TabIndex = 7;
            this.cboSecurityComp.Text = "Securities company";
            this.cboSecurityComp.TextIDLength = 100;
            this.cboSecurityComp.TextNameLength = 320;
            this.cboSecurityComp.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.cboSecurityComp_Lookup);
            this.cboSecurityComp.Leave += new System.EventHandler(this.cboSecurityComp_Leave);
            // 
            // frmDm_Security_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 248);
            this.Name = "frmDm_Security_EditDetail";
            this.Text = "frmDm_Security_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion Designer

    }
}
