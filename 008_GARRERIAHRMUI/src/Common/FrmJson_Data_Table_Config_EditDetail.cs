/*
 * An edit form for one Json_Data_Table_Config record, binding its KeyId, TableName and
 * PullKeyTable columns to two text boxes and a combo box. The constructor builds the controls,
 * binds them, fills the combo, then either starts a new record or loads the one for the given id.
 * The table list fetched in SetControls feeds both the combo and the button handler. That handler
 * finds the chosen table's PKName, opens a column picker, and writes the picked column names into
 * the PullKeyTable box.
 */
using DevExpress.Utils.Gesture;
using GARRERIA.Base;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMUI.Systems;
using Resources;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.Common
{
    public class FrmJson_Data_Table_Config_EditDetail : FrmDataEditDetail
    {
        /// <summary>
        /// Filled in SetControls and read again in btnGetPKTableName_Click, so the PKName lookup
        /// sees the same rows the combo offers.
        /// </summary>
        DataTable dtListTableName;

        #region  form UI user input and code
        public FrmJson_Data_Table_Config_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition) : base(ftsmain, SaveandClose, condition)
        {
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;

            // Controls must exist before BinControls adds bindings to them, and bindings must be
            // in place before a record is created or loaded so the fields show its values.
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

        public override void BinControls()
        {
            Binding b;
            // Each binding is two-way on the Text property, so edits flow straight into the
            // DataObject's table row.
            b = textBoxGARRERIA3.Textbox.DataBindings.Add(GARRERIAConst.Text, DataObject.DataSet, DataObject.TableName + ".KeyId");
            b = comboBoxGARRERIA1.ComboBox.DataBindings.Add(GARRERIAConst.Text, DataObject.DataSet, DataObject.TableName + ".TableName");
            b = textBoxGARRERIA1.Textbox.DataBindings.Add(GARRERIAConst.Text, DataObject.DataSet, DataObject.TableName + ".PullKeyTable");
        }

        public override void LoadData()
        {
            DataObject = new Json_Data_Table_Config(GARRERIAMain, NoLog: false);
        }
        public override void SetControls()
        {
            FocusControl = textBoxGARRERIA3;
            dtListTableName = Json_Data.GetListTableName(GARRERIAMain);

            comboBoxGARRERIA1.Set(GARRERIAMain,
                dtListTableName,
                FHRMConst.TableName,
                FHRMConst.Description,
                ComboComType.NameOnly,
                true);
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

            // The save-and-new toolbar item is hidden while a new record is being entered and
            // shown when editing an existing one.
            if (FlagNew)
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            else
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
        }

        public override void UpdateInfo()
        {
            base.UpdateInfo();

            // KeyId is editable only for a new record, so an existing record's key cannot be
            // changed here.
            if (!FlagNew)
                textBoxGARRERIA3.Enabled = false;
            else
                textBoxGARRERIA3.Enabled = true;
        }

        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
        #endregion

        #region  Validate data after user input and button event click
        private void btnGetPKTableName_Click(object sender, EventArgs e)
        {
            try
            {
                // A null EditValue throws here, and First below throws if no row matches the name;
                // the catch passes either exception to the exception manager.
                string tablename = comboBoxGARRERIA1.ComboBox.EditValue.ToString();

                var dr = dtListTableName.AsEnumerable().Where(cl => cl[FHRMConst.TableName].ToString() == tablename);
                var PKname = dr.Select(cl => cl["PKName"].ToString()).First();

                FrmSelectListColumn frm = new FrmSelectListColumn(GARRERIAMain, GARRERIATable.Table_Column_Config, "", PKname);
                var ret = frm.ShowDialog(this);
                if (frm.DialogResult == DialogResult.OK)
                {
                    // For picked rows with ColumnName "A" and "B" this gives "A,B", which the
                    // binding writes to PullKeyTable.
                    textBoxGARRERIA1.Textbox.EditValue = string.Join(",", frm.RetRowList.Select(cl => cl["ColumnName"].ToString()));
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion

        #region Dispose and destructor
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;
        private GARRERIATextCom textBoxGARRERIA3;
        private GARRERIAComboCom comboBoxGARRERIA1;
        private GARRERIAButton btnGetPKTableName;
        private GARRERIATextCom textBoxGARRERIA1;

        private void InitializeComponent()
        {
            this.textBoxGARRERIA3 = new GARRERIATextCom();
            this.comboBoxGARRERIA1 = new GARRERIAComboCom();
            this.textBoxGARRERIA1 = new GARRERIATextCom();
            this.btnGetPKTableName = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new Padding(IntConstants.ReadInt(406640), IntConstants.ReadInt(406644), IntConstants.ReadInt(406648), IntConstants.ReadInt(406652));
            this.toolbar.Size = new System.Drawing.Size(IntConstants.ReadInt(406656), IntConstants.ReadInt(406660));
            // 
            // palMain
            // 
            this.palMain.Controls.Add(this.btnGetPKTableName);
            this.palMain.Controls.Add(this.textBoxGARRERIA1);
            this.palMain.Controls.Add(this.textBoxGARRERIA3);
            this.palMain.Controls.Add(this.comboBoxGARRERIA1);
            this.palMain.Margin = new Padding(IntConstants.ReadInt(406664), IntConstants.ReadInt(406668), IntConstants.ReadInt(406672), IntConstants.ReadInt(406676));
            this.palMain.Size = new System.Drawing.Size(IntConstants.ReadInt(406680), IntConstants.ReadInt(406684));
            // 
            // textBoxGARRERIA3
            // 
            this.textBoxGARRERIA3.CharacterCasing = (CharacterCasing)IntConstants.ReadInt(406688);
            this.textBoxGARRERIA3.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.textBoxGARRERIA3.HelpText = "";
            this.textBoxGARRERIA3.LabelLength = IntConstants.ReadInt(406692);
            this.textBoxGARRERIA3.LabelText = StringTable.Get(1095364);
            this.textBoxGARRERIA3.Location = new System.Drawing.Point(IntConstants.ReadInt(406696), IntConstants.ReadInt(406700));
            this.textBoxGARRERIA3.Margin = new Padding(IntConstants.ReadInt(406704), IntConstants.ReadInt(406708), IntConstants.ReadInt(406712), IntConstants.ReadInt(406716));
            this.textBoxGARRERIA3.Name = StringTable.Get(1095391);
            this.textBoxGARRERIA3.Size = new System.Drawing.Size(IntConstants.ReadInt(406720), IntConstants.ReadInt(406724));
            this.textBoxGARRERIA3.TabIndex = IntConstants.ReadInt(406728);
            this.textBoxGARRERIA3.Text = StringTable.Get(1095364);
            // 
            // comboBoxGARRERIA1
            // 
            this.comboBoxGARRERIA1.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.comboBoxGARRERIA1.HelpText = "";
            this.comboBoxGARRERIA1.IsChanged = IntConstants.ReadInt(406732) != 0;
            this.comboBoxGARRERIA1.LabelLength = IntConstants.ReadInt(406736);
            this.comboBoxGARRERIA1.LabelText = StringTable.Get(1095434);
            this.comboBoxGARRERIA1.Location = new System.Drawing.Point(IntConstants.ReadInt(406740), IntConstants.ReadInt(406744));
            this.comboBoxGARRERIA1.Margin = new Padding(IntConstants.ReadInt(406748), IntConstants.ReadInt(406752), IntConstants.ReadInt(406756), IntConstants.ReadInt(406760));
            this.comboBoxGARRERIA1.Name = StringTable.Get(1092247);
            this.comboBoxGARRERIA1.Size = new System.Drawing.Size(IntConstants.ReadInt(406764), IntConstants.ReadInt(406768));
            this.comboBoxGARRERIA1.TabIndex = IntConstants.ReadInt(406772);
            this.comboBoxGARRERIA1.Text = StringTable.Get(1095434);
            // 
            // textBoxGARRERIA1
            // 
            this.textBoxGARRERIA1.CharacterCasing = (CharacterCasing)IntConstants.ReadInt(406776);
            this.textBoxGARRERIA1.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.textBoxGARRERIA1.HelpText = "";
            this.textBoxGARRERIA1.LabelLength = IntConstants.ReadInt(406780);
            this.textBoxGARRERIA1.LabelText = StringTable.Get(1095461);
            this.textBoxGARRERIA1.Location = new System.Drawing.Point(IntConstants.ReadInt(406784), IntConstants.ReadInt(406788));
            this.textBoxGARRERIA1.Margin = new Padding(IntConstants.ReadInt(406792), IntConstants.ReadInt(406796), IntConstants.ReadInt(406800), IntConstants.ReadInt(406804));
            this.textBoxGARRERIA1.Name = StringTable.Get(406483);
            this.textBoxGARRERIA1.Size = new System.Drawing.Size(IntConstants.ReadInt(406808), IntConstants.ReadInt(406812));
            this.textBoxGARRERIA1.TabIndex = IntConstants.ReadInt(406816);
            this.textBoxGARRERIA1.Text = StringTable.Get(1095461);
            // 
            // btnGetPKTableName
            // 
            this.btnGetPKTableName.Appearance.Options.UseTextOptions = IntConstants.ReadInt(406820) != 0;
            this.btnGetPKTableName.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.ReadInt(406824);
            this.btnGetPKTableName.HelpText = "";
            this.btnGetPKTableName.Location = new System.Drawing.Point(IntConstants.ReadInt(406828), IntConstants.ReadInt(406832));
            this.btnGetPKTableName.Margin = new Padding(IntConstants.ReadInt(406836), IntConstants.ReadInt(406840), IntConstants.ReadInt(406844), IntConstants.ReadInt(406848));
            this.btnGetPKTableName.Name = StringTable.Get(1095476);
            this.btnGetPKTableName.Size = new System.Drawing.Size(IntConstants.ReadInt(406852), IntConstants.ReadInt(406856));
            this.btnGetPKTableName.TabIndex = IntConstants.ReadInt(406860);
            this.btnGetPKTableName.Text = StringTable.Get(57613);
            this.btnGetPKTableName.Click += new EventHandler(this.btnGetPKTableName_Click);
            // 
            // FrmJson_Data_Table_Config_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.ReadFloat(406864), IntConstants.ReadFloat(406868));
            this.AutoScaleMode = (AutoScaleMode)IntConstants.ReadInt(406872);
            this.ClientSize = new System.Drawing.Size(IntConstants.ReadInt(406876), IntConstants.ReadInt(406880));
            this.Margin = new Padding(IntConstants.ReadInt(406884), IntConstants.ReadInt(406888), IntConstants.ReadInt(406892), IntConstants.ReadInt(406896));
            this.Name = StringTable.Get(1095501);
            this.Text = StringTable.Get(1095501);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(IntConstants.ReadInt(406900) != 0);
            this.ResumeLayout(IntConstants.ReadInt(406904) != 0);
        }
        #endregion
    }
}
