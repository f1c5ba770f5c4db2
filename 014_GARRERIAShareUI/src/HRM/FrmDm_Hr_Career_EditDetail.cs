/*
 * A DevExpress WinForms dialog for creating or editing one career record. The data comes from a
 * Dm_Hr_Career data object whose DataSet table is bound, column by column, to the text, combo and
 * check controls. The detailed constructor sets the new/edit flag, parent list form and record id,
 * then builds the layout, binds and configures the controls, and finally either starts a new
 * record or loads the existing one by id. Several overrides switch behaviour on FlagNew. In edit
 * mode the career name is locked and the save-and-new toolbar button is hidden.
 */
using GARRERIA.Base.Classes;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;
using GARRERIA.Base.Systems;
using DevExpress.XtraEditors;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.ShareUI.Common;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.ShareUI.HRM
{
    public class FrmDm_Hr_Career_EditDetail : FrmDataEditDetail
    {
        public FrmDm_Hr_Career_EditDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// FlagNew and IdValue are assigned before the setup calls, because the LoadLayout and
        /// UpdateInfo overrides and the final branch read them.
        /// </summary>
        public FrmDm_Hr_Career_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            this.FlagNew = isnew;
            this.FrmParent = frm;
            this.IdValue = id;
            InitializeComponent();
            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();
            // Binding must finish before the record is created or loaded, so the controls follow
            // the row that NewRecord or LoadDataByID puts in the dataset.
            if (FlagNew)
                NewRecord();
            else
                DataObject.LoadDataByID(IdValue);
        }

        public override void BinControls()
        {
            // Each data member has the form "TableName.Column", so every control tracks the same
            // current row of the dataset's table.
            cfCareerName.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".CareerName");
            cfCategoryName.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".CategoryName");
            cfRequiredSkillCodes.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".RequiredSkillCodes");
            cfOccupationCode.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".OccupationCode");
            // The combo's Text is bound to the OccupationTypeID column, so the combo text carries
            // the type id value.
            cfComboBox1.ComboBox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".OccupationTypeID");
            // The check box binds EditValue rather than Text, so the column value goes straight to
            // the checked state.
            cfCheckIsMultipleSkill.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".IsMultipleSkill");
        }

        public override void LoadData()
        {
            // The flag is true only when the runtime type is exactly this form, and false for any
            // subclass.
            DataObject = new Dm_Hr_Career(GARRERIAMain, this.GetType().Equals(typeof(FrmDm_Hr_Career_EditDetail)));
        }

        public override void SetControls()
        {
            cfCareerName.SetCase(false);
            // Each text box takes its maximum length from the data object's field info for the
            // matching column.
            cfCareerName.SetTextLength(DataObject.GetFieldInfo("CareerName"));
            cfCategoryName.SetTextLength(DataObject.GetFieldInfo("CategoryName"));
            cfRequiredSkillCodes.SetTextLength(DataObject.GetFieldInfo("RequiredSkillCodes"));
            cfOccupationCode.SetTextLength(DataObject.GetFieldInfo("OccupationCode"));
            cfComboBox1.Set(Dm_Hr_Career.GetOccupationType(GARRERIAMain));
            // The check box starts unchecked until a record is created or loaded.
            cfCheckIsMultipleSkill.CheckBox.EditValue = false;
            FocusControl = cfCareerName;
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // Save-and-new is offered only when a new record is being created.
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
            base.UpdateInfo();
            // An existing record's career name cannot be edited, only a new record's.
            if (!FlagNew)
            {
                cfCareerName.Enabled = false;
            }
            else
            {
                cfCareerName.Enabled = true;
            }
        }

        /// <summary>
        /// Related dictionary list and edit form types are looked up by table name through
        /// GetTypeDic.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }

        #region Setup form
        private IContainer components = null;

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
            this.cfCareerName = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cfCategoryName = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cfCheckIsMultipleSkill = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.cfOccupationCode = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cfRequiredSkillCodes = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cfComboBox1 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.toolbar.Size = new System.Drawing.Size(374, 26);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.cfComboBox1);
            this.palMain.Controls.Add(this.cfRequiredSkillCodes);
            this.palMain.Controls.Add(this.cfOccupationCode);
            this.palMain.Controls.Add(this.cfCheckIsMultipleSkill);
            this.palMain.Controls.Add(this.cfCareerName);
            this.palMain.Controls.Add(this.cfCategoryName);
            this.palMain.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.palMain.Size = new System.Drawing.Size(374, 418);
            // 
            // cfCareerName
            // 
            this.cfCareerName.BackColor = System.Drawing.Color.Transparent;
            this.cfCareerName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cfCareerName.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cfCareerName.HelpText = "";
            this.cfCareerName.LabelLength = 100;
            this.cfCareerName.LabelText = "CareerName";
            this.cfCareerName.Location = new System.Drawing.Point(7, 8);
            this.cfCareerName.Margin = new System.Windows.Forms.Padding(7, 8, 7, 8);
            this.cfCareerName.Name = "cfCareerName";
            this.cfCareerName.Size = new System.Drawing.Size(352, 32);
            this.cfCareerName.TabIndex = 1;
            this.cfCareerName.Text = "CareerName";
            // 
            // cfCategoryName
            // 
            this.cfCategoryName.BackColor = System.Drawing.Color.Transparent;
            this.cfCategoryName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cfCategoryName.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cfCategoryName.HelpText = "";
            this.cfCategoryName.LabelLength = 100;
            this.cfCategoryName.LabelText = "CategoryName";
            this.cfCategoryName.Location = new System.Drawing.Point(7, 48);
            this.cfCategoryName.Margin = new System.Windows.Forms.Padding(7, 8, 7, 8);
            this.cfCategoryName.Name = "cfCategoryName";
            this.cfCategoryName.Size = new System.Drawing.Size(352, 32);
            this.cfCategoryName.TabIndex = 3;
            this.cfCategoryName.Text = "CategoryName";
            // 
            // cfCheckIsMultipleSkill
            // 
            this.cfCheckIsMultipleSkill.BackColor = System.Drawing.Color.Transparent;
            this.cfCheckIsMultipleSkill.HelpText = "";
            this.cfCheckIsMultipleSkill.LabelLenght = 100;
            this.cfCheckIsMultipleSkill.LabelText = "IsMultipleSkill";
            this.cfCheckIsMultipleSkill.Location = new System.Drawing.Point(7, 128);
            this.cfCheckIsMultipleSkill.Margin = new System.Windows.Forms.Padding(7, 8, 7, 8);
            this.cfCheckIsMultipleSkill.Name = "cfCheckIsMultipleSkill";
            this.cfCheckIsMultipleSkill.Size = new System.Drawing.Size(352, 32);
            this.cfCheckIsMultipleSkill.TabIndex = 5;
            this.cfCheckIsMultipleSkill.Text = "IsMultipleSkill";
            // 
            // cfOccupationCode
            // 
            this.cfOccupationCode.BackColor = System.Drawing.Color.Transparent;
            this.cfOccupationCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cfOccupationCode.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cfOccupationCode.HelpText = "";
            this.cfOccupationCode.LabelLength = 100;
            this.cfOccupationCode.LabelText = "OccupationCode";
            this.cfOccupationCode.Location = new System.Drawing.Point(7, 88);
            this.cfOccupationCode.Margin = new System.Windows.Forms.Padding(7, 8, 7, 8);
            this.cfOccupationCode.Name = "cfOccupationCode";
            this.cfOccupationCode.Size = new System.Drawing.Size(352, 32);
            this.cfOccupationCode.TabIndex = 6;
            this.cfOccupationCode.Text = "OccupationCode";
            // 
            // cfRequiredSkillCodes
            // 
            this.cfRequiredSkillCodes.BackColor = System.Drawing.Color.Transparent;
            this.cfRequiredSkillCodes.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cfRequiredSkillCodes.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cfRequiredSkillCodes.HelpText = "";
            this.cfRequiredSkillCodes.LabelLength = 100;
            this.cfRequiredSkillCodes.LabelText = "RequiredSkillCodes";
            this.cfRequiredSkillCodes.Location = new System.Drawing.Point(7, 168);
            this.cfRequiredSkillCodes.Margin = new System.Windows.Forms.Padding(7, 8, 7, 8);
            this.cfRequiredSkillCodes.Name = "cfRequiredSkillCodes";
            this.cfRequiredSkillCodes.Size = new System.Drawing.Size(352, 32);
            this.cfRequiredSkillCodes.TabIndex = 10;
            this.cfRequiredSkillCodes.Text = "RequiredSkillCodes";
            // 
            // cfComboBox1
            // 
            this.cfComboBox1.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cfComboBox1.HelpText = "";
            this.cfComboBox1.IsChanged = false;
            this.cfComboBox1.LabelLength = 100;
            this.cfComboBox1.LabelText = "OccupationType";
            this.cfComboBox1.Location = new System.Drawing.Point(7, 208);
            this.cfComboBox1.Name = "cfComboBox1";
            this.cfComboBox1.Size = new System.Drawing.Size(352, 32);
            this.cfComboBox1.TabIndex = 11;
            this.cfComboBox1.Text = "OccupationType";
            // 
            // FrmDm_Hr_Career_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(374, 444);
            this.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.Name = "FrmDm_Hr_Career_EditDetail";
            this.Text = "FrmDm_Hr_Career_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private GARRERIA.Base.Controls.GARRERIATextCom cfCareerName;
        private GARRERIA.Base.Controls.GARRERIATextCom cfCategoryName;
        private GARRERIA.Base.Controls.GARRERIACheckCom cfCheckIsMultipleSkill;
        private GARRERIA.Base.Controls.GARRERIATextCom cfOccupationCode;
        private GARRERIA.Base.Controls.GARRERIATextCom cfRequiredSkillCodes;
        private GARRERIA.Base.Controls.GARRERIAComboCom cfComboBox1;
    }
}
