/*
 * Provides the add and edit form for one Dm_Health_Criteria record, built on FrmDataEditDetail.
 * The full constructor stores whether the record is new, the parent list form and the key, builds
 * the designer controls, then lays out, binds and configures them. It then either starts a new
 * record or loads the existing one by that key. Six editors are data-bound to columns of the
 * business object's DataSet table, so edits land in that table directly. LoadData creates that
 * business object with the current language flag.
 */
using GARRERIA.Base.Systems;
using GARRERIA.ShareUI.Common;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls; 
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.ShareUI.HRM
{
    /// <summary>
    /// Used to add/edit a record of the datatable "Dm_Health_Criteria"
    /// </summary>
    public class FrmDm_Health_Criteria_EditDetail : FrmDataEditDetail
    {
        /// <summary>
        /// Holds designer components to release in Dispose; it stays null here unless the base or
        /// designer fills it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GARRERIATextCom txtHealth_Criteria_Name;
        private GARRERIATextCom txtHealth_Criteria_Code;
        private GARRERIALabel lblDataRelative;
        private GARRERIANumericCom txtSo_Ngay_Phep;
        private GARRERIATextCom txtUnit;
        private GARRERIACheckCom chkActived;
        private GARRERIATextCom txtHealth_Criteria_AmtGroup;
        /// <summary>
        /// Constructor
        /// </summary>
        public FrmDm_Health_Criteria_EditDetail()
        {
            // Designer-only path: none of the flag, parent, key, layout or binding steps of the
            // full constructor run.
            InitializeComponent();
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="frm"></param>
        /// <param name="isnew"></param>
        /// <param name="SaveandClose"></param>
        public FrmDm_Health_Criteria_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew,bool SaveandClose,object id,string condition) : base(ftsmain, SaveandClose,condition)
        {
            // FlagNew is set before layout and SetControls because the LoadLayout override and
            // UpdateInfo read it.
            this.FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            InitializeComponent();
            //Load layout
            LoadLayout();
            //Layout
            this.LayoutItems();
            //Bin
            this.BinControls();

            // Binding must come before NewRecord or LoadDataByID so the bound editors show the row
            // those calls produce.
            SetControls();
            if (this.FlagNew)
            {
                NewRecord();
            }
            else
            {
                DataObject.LoadDataByID(IdValue);
            }
        }

        /// <summary>
        /// BinControls
        /// </summary>
        public override void BinControls()
        {
            // Each binding path is "<TableName>.<Column>" against the business object's DataSet,
            // so DataObject must already exist when this runs.
            txtHealth_Criteria_Code.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".Health_Criteria_Code");
            txtHealth_Criteria_Name.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".Health_Criteria_Name");
            txtHealth_Criteria_AmtGroup.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".Health_Criteria_AmtGroup");
            // The numeric editor is bound to Reference_Amount, not to a column matching its own
            // name.
            txtSo_Ngay_Phep.NumericTextBox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".Reference_Amount");
            txtUnit.Textbox.DataBindings.Add("Text", DataObject.DataSet, this.DataObject.TableName + ".Unit");
            // The check box binds EditValue rather than Text, so the Actived column receives the
            // box's value instead of a string.
            chkActived.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Actived");
        }

        /// <summary>
        /// Dataset
        /// </summary>
        public override void LoadData()
        {
            DataObject = new GARRERIA.ShareBusiness.HR.Dm_Health_Criteria(this.GARRERIAMain, SysLanguage.IsEnglish);
        }

        /// <summary>
        /// Form Setting
        /// </summary>
        public override void SetControls()
        {
            // Applies the name box's casing rule; the code box is already forced to upper case by
            // the designer.
            txtHealth_Criteria_Name.SetCase();
            this.FocusControl = txtHealth_Criteria_Name;
        }

        /// <summary>
        /// LoadLayout
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // The Save-and-New toolbar button is shown for new records and hidden when editing an
            // existing one.
            if (this.FlagNew)
            {
                this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            else
            {
                this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }

        }
        /// <summary>
        /// Update the info from server
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();

            // Both branches enable the name box, so after the base refresh it is editable for new
            // and existing records alike.
            if (!this.FlagNew)
            {
                this.txtHealth_Criteria_Name.Enabled = true;
            }
            else
            {
                this.txtHealth_Criteria_Name.Enabled = true;
            }
        }
        /// <summary>
        /// Load Form Dictionary List
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override Type GetFrmDicList(string tablename)
        {
            // The form type comes from GetTypeDic by table name, so this form never names its
            // lookup list forms directly.
            return GetTypeDic.GetTypeList(tablename);
        }
        /// <summary>
        /// Loadform Dictionary EditDetail
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }
        #region [ Windows Form Designer generated code ]
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>

        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit Dispose, not from the finalizer
            // path.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtHealth_Criteria_Code = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtHealth_Criteria_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtSo_Ngay_Phep = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.txtUnit = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.lblDataRelative = new GARRERIA.Base.Controls.GARRERIALabel();
            this.chkActived = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txtHealth_Criteria_AmtGroup = new GARRERIA.Base.Controls.GARRERIATextCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(850, 28);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.txtHealth_Criteria_Name);
            this.palMain.Controls.Add(this.txtHealth_Criteria_Code);
            this.palMain.Controls.Add(this.txtHealth_Criteria_AmtGroup);
            this.palMain.Controls.Add(this.txtSo_Ngay_Phep);
            this.palMain.Controls.Add(this.txtUnit);
            this.palMain.Controls.Add(this.chkActived);
            this.palMain.Controls.Add(this.lblDataRelative);
            this.palMain.NoBorderColor = false;
            this.palMain.Size = new System.Drawing.Size(850, 473);
            // 
            // txtHealth_Criteria_Code
            // 
            this.txtHealth_Criteria_Code.BackColor = System.Drawing.Color.Transparent;
            this.txtHealth_Criteria_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtHealth_Criteria_Code.HelpText = "";
            this.txtHealth_Criteria_Code.LabelLength = 120;
            this.txtHealth_Criteria_Code.LabelText = "Health_Criteria_Code";
            this.txtHealth_Criteria_Code.Location = new System.Drawing.Point(80, 39);
            this.txtHealth_Criteria_Code.Name = "txtHealth_Criteria_Code";
            this.txtHealth_Criteria_Code.Size = new System.Drawing.Size(480, 21);
            this.txtHealth_Criteria_Code.TabIndex = 2;
            this.txtHealth_Criteria_Code.Text = "Health_Criteria_Code";
            // 
            // txtHealth_Criteria_Name
            // 
            this.txtHealth_Criteria_Name.BackColor = System.Drawing.Color.Transparent;
            this.txtHealth_Criteria_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtHealth_Criteria_Name.HelpText = "";
            this.txtHealth_Criteria_Name.LabelLength = 120;
            this.txtHealth_Criteria_Name.LabelText = "Health_Criteria_Name";
            this.txtHealth_Criteria_Name.Location = new System.Drawing.Point(80, 69);
            this.txtHealth_Criteria_Name.Name = "txtHealth_Criteria_Name";
            this.txtHealth_Criteria_Name.Size = new System.Drawing.Size(480, 21);
            this.txtHealth_Criteria_Name.TabIndex = 4;
            this.txtHealth_Criteria_Name.Text = "Health_Criteria_Name";
            // 
            // txtSo_Ngay_Phep
            // 
            this.txtSo_Ngay_Phep.BackColor = System.Drawing.Color.Transparent;
            this.txtSo_Ngay_Phep.HelpText = "";
            this.txtSo_Ngay_Phep.IsChanged = false;
            this.txtSo_Ngay_Phep.LabelLength = 120;
            this.txtSo_Ngay_Phep.LabelText = "Reference_Amount";
            this.txtSo_Ngay_Phep.Location = new System.Drawing.Point(80, 96);
            this.txtSo_Ngay_Phep.Max = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.txtSo_Ngay_Phep.Min = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.txtSo_Ngay_Phep.Name = "txtSo_Ngay_Phep";
            this.txtSo_Ngay_Phep.Size = new System.Drawing.Size(480, 21);
            this.txtSo_Ngay_Phep.TabIndex = 6;
            this.txtSo_Ngay_Phep.Text = "Reference_Amount";
            // 
            // txtUnit
            // 
            this.txtUnit.BackColor = System.Drawing.Color.Transparent;
            this.txtUnit.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtUnit.HelpText = "";
            this.txtUnit.LabelLength = 120;
            this.txtUnit.LabelText = "Unit";
            this.txtUnit.Location = new System.Drawing.Point(80, 123);
            this.txtUnit.Name = "txtUnit";
            this.txtUnit.Size = new System.Drawing.Size(480, 21);
            this.txtUnit.TabIndex = 7;
            this.txtUnit.Text = "Unit";
            // 
            // lblDataRelative
            // 
            this.lblDataRelative.AutoSize = true;
            this.lblDataRelative.HelpText = "";
            this.lblDataRelative.Location = new System.Drawing.Point(271, 4);
            this.lblDataRelative.Name = "lblDataRelative";
            this.lblDataRelative.Size = new System.Drawing.Size(95, 13);
            this.lblDataRelative.TabIndex = 19;
            this.lblDataRelative.Text = "Nhóm tiêu chí";
            // 
            // chkActived
            // 
            this.chkActived.BackColor = System.Drawing.Color.Transparent;
            this.chkActived.HelpText = "";
            this.chkActived.LabelLenght = 120;
            this.chkActived.LabelText = "Actived";
            this.chkActived.Location = new System.Drawing.Point(80, 150);
            this.chkActived.Name = "chkActived";
            this.chkActived.Size = new System.Drawing.Size(480, 21);
            this.chkActived.TabIndex = 8;
            this.chkActived.Text = "Actived";
            // 
            // txtHealth_Criteria_AmtGroup
            // 
            this.txtHealth_Criteria_AmtGroup.BackColor = System.Drawing.Color.Transparent;
            this.txtHealth_Criteria_AmtGroup.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtHealth_Criteria_AmtGroup.HelpText = "";
            this.txtHealth_Criteria_AmtGroup.LabelLength = 120;
            this.txtHealth_Criteria_AmtGroup.LabelText = "Mô tả nhóm tiêu chí";
            this.txtHealth_Criteria_AmtGroup.Location = new System.Drawing.Point(80, 177);
            this.txtHealth_Criteria_AmtGroup.Name = "txtHealth_Criteria_AmtGroup";
            this.txtHealth_Criteria_AmtGroup.Size = new System.Drawing.Size(480, 21);
            this.txtHealth_Criteria_AmtGroup.TabIndex = 20;
            this.txtHealth_Criteria_AmtGroup.Text = "Mô tả nhóm tiêu chí";
            // 
            // FrmDm_Health_Criteria_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(850, 501);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "FrmDm_Health_Criteria_EditDetail";
            this.Text = "Tiêu chí bình đẳng giới";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.palMain.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
