/*
 * Edits a single record from a data object in the accounting business layer, with six editors
 * bound to columns of that object's table. The parameterized constructor records the new/edit
 * state, parent list and record id, lays out the form, binds the editors, and fills the
 * agency-type combo. It then either starts a blank record or loads the existing one by id. The Get
 * info button opens a detail list dialog and copies the chosen row's product code into the first
 * editor. Four descriptive fields are disabled in UpdateInfo and only display what the binding
 * supplies.
 */
using DevExpress.XtraEditors.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using System.Windows.Forms;

namespace GARRERIA.ShareUI.Acc
{
    public class FrmDm_Pr_Detail_Sync_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail
    {
        private GARRERIA.Base.Controls.GARRERIATextCom garreriaTextComProductAgency30Digits;
        private GARRERIA.Base.Controls.GARRERIATextCom garreriaTextComDepOwner;
        private GARRERIA.Base.Controls.GARRERIATextCom garreriaTextComProname;
        private GARRERIA.Base.Controls.GARRERIATextCom garreriaTextComStruct;
        private GARRERIA.Base.Controls.GARRERIATextCom garreriaTextComAC;
        private GARRERIA.Base.Controls.GARRERIAComboCom garreriaComboComTypeAgency;
        private GARRERIA.Base.Controls.GARRERIAButton garreriaButtonGetInfo;
        private System.ComponentModel.IContainer components = null;

        public FrmDm_Pr_Detail_Sync_EditDetail()
        {
            InitializeComponent();
        }

        public FrmDm_Pr_Detail_Sync_EditDetail(GARRERIAMain ftsmain, GARRERIA.Base.Forms.FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition) : base(ftsmain, SaveandClose, condition)
        {
            // FlagNew, FrmParent and IdValue are assigned before the setup calls; the final branch
            // below depends on FlagNew.
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;

            InitializeComponent();
            // Load layout
            LoadLayout();

            // Items
            this.LayoutItems();

            // Binding controls
            BinControls();

            // Set controls
            SetControls();

            // Check new
            if (FlagNew)
            {
                // A new record goes through NewRecord, while an existing one is fetched through
                // DataObject by IdValue.
                NewRecord();
            }
            else
            {
                DataObject.LoadDataByID(IdValue);
            }
        }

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

        private void InitializeComponent()
        {
            this.garreriaTextComProductAgency30Digits = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.garreriaTextComDepOwner = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.garreriaTextComProname = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.garreriaTextComAC = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.garreriaTextComStruct = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.garreriaComboComTypeAgency = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.garreriaButtonGetInfo = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(520, 31);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.garreriaButtonGetInfo);
            this.palMain.Controls.Add(this.garreriaComboComTypeAgency);
            this.palMain.Controls.Add(this.garreriaTextComStruct);
            this.palMain.Controls.Add(this.garreriaTextComAC);
            this.palMain.Controls.Add(this.garreriaTextComProname);
            this.palMain.Controls.Add(this.garreriaTextComProductAgency30Digits);
            this.palMain.Controls.Add(this.garreriaTextComDepOwner);
            this.palMain.Location = new System.Drawing.Point(0, 31);
            this.palMain.Size = new System.Drawing.Size(520, 190);
            // 
            // garreriaTextComProductAgency30Digits
            // 
            this.garreriaTextComProductAgency30Digits.BackColor = System.Drawing.Color.Transparent;
            this.garreriaTextComProductAgency30Digits.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.garreriaTextComProductAgency30Digits.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaTextComProductAgency30Digits.HelpText = "";
            this.garreriaTextComProductAgency30Digits.LabelText = "Product code";
            this.garreriaTextComProductAgency30Digits.Location = new System.Drawing.Point(12, 12);
            this.garreriaTextComProductAgency30Digits.Name = "garreriaTextComProductAgency30Digits";
            this.garreriaTextComProductAgency30Digits.Size = new System.Drawing.Size(400, 21);
            this.garreriaTextComProductAgency30Digits.TabIndex = 0;
            this.garreriaTextComProductAgency30Digits.Text = "Product code";
            // 
            // garreriaTextComDepOwner
            // 
            this.garreriaTextComDepOwner.BackColor = System.Drawing.Color.Transparent;
            this.garreriaTextComDepOwner.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.garreriaTextComDepOwner.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaTextComDepOwner.HelpText = "";
            this.garreriaTextComDepOwner.LabelText = "Owner department";
            this.garreriaTextComDepOwner.Location = new System.Drawing.Point(12, 39);
            this.garreriaTextComDepOwner.Name = "garreriaTextComDepOwner";
            this.garreriaTextComDepOwner.Size = new System.Drawing.Size(496, 21);
            this.garreriaTextComDepOwner.TabIndex = 1;
            this.garreriaTextComDepOwner.Text = "Owner department";
            // 
            // garreriaTextComProname
            // 
            this.garreriaTextComProname.BackColor = System.Drawing.Color.Transparent;
            this.garreriaTextComProname.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.garreriaTextComProname.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaTextComProname.HelpText = "";
            this.garreriaTextComProname.LabelText = "Product name";
            this.garreriaTextComProname.Location = new System.Drawing.Point(12, 66);
            this.garreriaTextComProname.Name = "garreriaTextComProname";
            this.garreriaTextComProname.Size = new System.Drawing.Size(496, 21);
            this.garreriaTextComProname.TabIndex = 2;
            this.garreriaTextComProname.Text = "Product name";
            // 
            // garreriaTextComAC
            // 
            this.garreriaTextComAC.BackColor = System.Drawing.Color.Transparent;
            this.garreriaTextComAC.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.garreriaTextComAC.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaTextComAC.HelpText = "";
            this.garreriaTextComAC.LabelText = "Account";
            this.garreriaTextComAC.Location = new System.Drawing.Point(12, 93);
            this.garreriaTextComAC.Name = "garreriaTextComAC";
            this.garreriaTextComAC.Size = new System.Drawing.Size(496, 21);
            this.garreriaTextComAC.TabIndex = 3;
            this.garreriaTextComAC.Text = "Account";
            // 
            // garreriaTextComStruct
            // 
            this.garreriaTextComStruct.BackColor = System.Drawing.Color.Transparent;
            this.garreriaTextComStruct.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.garreriaTextComStruct.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaTextComStruct.HelpText = "";
            this.garreriaTextComStruct.LabelText = "Structure";
            this.garreriaTextComStruct.Location = new System.Drawing.Point(12, 120);
            this.garreriaTextComStruct.Name = "garreriaTextComStruct";
            this.garreriaTextComStruct.Size = new System.Drawing.Size(496, 21);
            this.garreriaTextComStruct.TabIndex = 4;
            this.garreriaTextComStruct.Text = "Structure";
            // 
            // garreriaComboComTypeAgency
            // 
            this.garreriaComboComTypeAgency.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaComboComTypeAgency.HelpText = "";
            this.garreriaComboComTypeAgency.IsChanged = false;
            this.garreriaComboComTypeAgency.LabelLength = 100;
            this.garreriaComboComTypeAgency.LabelText = "Agency type";
            this.garreriaComboComTypeAgency.Location = new System.Drawing.Point(12, 147);
            this.garreriaComboComTypeAgency.Name = "garreriaComboComTypeAgency";
            this.garreriaComboComTypeAgency.Size = new System.Drawing.Size(496, 21);
            this.garreriaComboComTypeAgency.TabIndex = 5;
            this.garreriaComboComTypeAgency.Text = "Agency type";
            // 
            // garreriaButtonGetInfo
            // 
            this.garreriaButtonGetInfo.HelpText = "";
            this.garreriaButtonGetInfo.Location = new System.Drawing.Point(418, 12);
            this.garreriaButtonGetInfo.Name = "garreriaButtonGetInfo";
            this.garreriaButtonGetInfo.Size = new System.Drawing.Size(90, 21);
            this.garreriaButtonGetInfo.TabIndex = 6;
            this.garreriaButtonGetInfo.Text = "Get info";
            this.garreriaButtonGetInfo.Click += new System.EventHandler(this.garreriaButtonGetInfo_Click);
            // 
            // FrmDm_Pr_Detail_Sync_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(520, 221);
            this.Name = "FrmDm_Pr_Detail_Sync_EditDetail";
            this.Text = "FrmDm_Pr_Detail_Sync_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public override void LoadData()
        {
            // The binding and combo setup below read DataObject.DataSet and TableName, so they
            // need the object this creates.
            DataObject = new GARRERIA.ShareBusiness.Acc.Dm_Pr_Detail_Sync(GARRERIAMain, true);
        }

        public override void BinControls()
        {
            // Each binding ties the inner editor's EditValue to a "TableName.Column" path, so
            // every column name here must exist in DataObject's table.
            Binding _bindingEx1_Struct = garreriaTextComStruct.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "Struct");
            Binding _bindingEx1_AC = garreriaTextComAC.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "AC");
            Binding _bindingEx1_ProductAgency30Digits = garreriaTextComProductAgency30Digits.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "ProductAgency30Digits");
            Binding _bindingEx1_Proname = garreriaTextComProname.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "Proname");
            Binding _bindingEx1_DepOwner = garreriaTextComDepOwner.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "DepOwner");
            Binding _bindingEx1_TypeAgency = garreriaComboComTypeAgency.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "TypeAgency");
        }

        public override void SetControls()
        {
            // The combo's items come from the "TypeAgency" source in the same DataSet, with
            // ValueField stored and DisplayField shown; NameOnly displays only the name.
            garreriaComboComTypeAgency.Set(
                GARRERIAMain,
                "TypeAgency",
                DataObject.DataSet,
                "ValueField",
                "DisplayField",
                ComboComType.NameOnly,
                true
                );
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // Load layout
            base.LoadLayout(ftsmain);

            // The save-and-new toolbar button appears for new records and stays hidden when
            // editing an existing one.
            if (FlagNew)
            {
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            else
            {
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
        }

        public override void UpdateInfo()
        {
            // Update info
            base.UpdateInfo();
            // These fields stay bound but cannot be edited by hand; product code and agency type
            // remain editable.
            garreriaTextComProname.Enabled = false;
            garreriaTextComDepOwner.Enabled = false;
            garreriaTextComStruct.Enabled = false;
            garreriaTextComAC.Enabled = false;
        }

        /// <summary>
        /// Dictionary list and edit form types are resolved by table name through the shared
        /// lookup.
        /// </summary>
        public override System.Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }

        private void garreriaButtonGetInfo_Click(object sender, System.EventArgs e)
        {
            // The dialog shares this form's DataSet and lists the "Dm_Pr_Detail" table.
            FrmDm_Pr_Detail_List frm = new FrmDm_Pr_Detail_List(GARRERIAMain, DataObject.DataSet, "Dm_Pr_Detail", "", "", true);
            // Only an OK result copies the value; cancelling leaves the product code unchanged.
            // Setting EditValue on the bound textbox routes the value through the data binding.
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Set value
                garreriaTextComProductAgency30Digits.Textbox.EditValue = frm.RetRow["ProductAgency30Digits"];
            }
        }
    }
}
