/*
 * Edits a single form-calculation record. The constructor stores the caller's arguments, builds
 * the controls, binds them to the data object's table, then either starts a new record or loads
 * the one matching the given id. LoadData supplies a Sys_Form_Calculation, which the constructor
 * casts so it can pass the form name on. LoadLayout and UpdateInfo both read FlagNew: a new record
 * can set its form name and offers save-and-new, while an existing one can do neither.
 */
#region Using Statements
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars;
using GARRERIA;
using GARRERIA.Base;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
#endregion

namespace GARRERIA.Base.Business
{
    public class FrmSys_Form_Calculation_EditDetail : FrmDataEditDetail
    {
        private IContainer components = null;

        GARRERIATextCom FormName;
        GARRERIATextCom AliasName;
        GARRERIAMemoCom NameEN;
        GARRERIAMemoCom NameKH;
        GARRERIACheckCom IsActive;
        GARRERIACheckCom IsSystem;
        GARRERIANumericCom Sequent;
        GARRERIACheckCom IsShortKey;
        GARRERIANumericCom ShortKey;
        /// <summary>
        /// Form name passed in by the caller; the constructor copies it to the data object before
        /// any record is created or loaded.
        /// </summary>
        private string FormNamePara = string.Empty;
        #region Constructors
        public FrmSys_Form_Calculation_EditDetail()
        {
            InitializeComponent();
        }
        #endregion

        #region  Constructors
        public FrmSys_Form_Calculation_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition, string formName)
            : base(ftsmain,SaveandClose,  condition)
        {
            FormNamePara = formName;
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            InitializeComponent();
            // Layout, binding and control setup all run before NewRecord or LoadDataByID, so the
            // bound controls show the record as soon as it is filled.
            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();
            ((Sys_Form_Calculation)this.DataObject).FormNamePara = formName;
            if (FlagNew)
            {
                this.NewRecord();
            }
            else
            {
                DataObject.LoadDataByID(IdValue);
            }
        }
        #endregion

        /// <summary>
        /// Each binding path is "table.column" inside the data object's DataSet, so any column name
        /// missing from that table makes the binding fail here.
        /// </summary>
        public override void BinControls()
        {
            FormName.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "FormName");

            AliasName.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "AliasName");

            NameKH.Memo.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "NameKH");

            NameEN.Memo.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "NameEN");

            IsActive.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "IsActive");

            Sequent.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "Sequent");

            ShortKey.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "ShortKey");

            IsSystem.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "IsSystem");

            IsShortKey.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "IsShortKey");

        }
        public override void LoadData()
        {
            this.DataObject = new Sys_Form_Calculation(GARRERIAMain, false);
        }
        public override void SetControls()
        {
            FormName.SetCase(false);
            // Caps the entry length at what the field info for that column allows.
            FormName.SetTextLength(DataObject.GetFieldInfo(Static_Fields_Layout.fFormName));
            AliasName.SetCase(false);
            AliasName.SetTextLength(DataObject.GetFieldInfo(Static_Fields_Layout.fAliasName));
            // Focus starts on the alias rather than the form name, which UpdateInfo locks for
            // existing records.
            FocusControl = AliasName;
        }
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            FormName.Textbox.Properties.ReadOnly = false;

            // The save-and-new button is shown only while creating a record and hidden when
            // editing one.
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

            // The form name stays editable on a new record and is disabled once the record already
            // exists.
            if (FlagNew==false)
            {
                FormName.Enabled = false;
            }
            else
            {
                FormName.Enabled = true;
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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

        /// <summary>
        /// Designer setup of controls and layout; Sequent and ShortKey accept -1 through 100000,
        /// since the Min decimal is built with the sign bit set.
        /// </summary>
        private void InitializeComponent()
        {
            this.AliasName = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.FormName = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.NameKH = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.NameEN = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.IsShortKey = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.IsSystem = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.Sequent = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.IsActive = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.ShortKey = new GARRERIA.Base.Controls.GARRERIANumericCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(1);
            this.toolbar.Size = new System.Drawing.Size(429, 34);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.FormName);
            this.palMain.Controls.Add(this.IsSystem);
            this.palMain.Controls.Add(this.AliasName);
            this.palMain.Controls.Add(this.Sequent);
            this.palMain.Controls.Add(this.ShortKey);
            this.palMain.Controls.Add(this.IsShortKey);
            this.palMain.Controls.Add(this.IsActive);
            this.palMain.Controls.Add(this.NameKH);
            this.palMain.Controls.Add(this.NameEN);
            this.palMain.Location = new System.Drawing.Point(5, 42);
            this.palMain.Margin = new System.Windows.Forms.Padding(4);
            this.palMain.Size = new System.Drawing.Size(414, 151);
            // 
            // AliasName
            // 
            this.AliasName.BackColor = System.Drawing.Color.Transparent;
            this.AliasName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.AliasName.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.AliasName.HelpText = "";
            this.AliasName.LabelLength = 110;
            this.AliasName.LabelText = "Alias";
            this.AliasName.Location = new System.Drawing.Point(4, 23);
            this.AliasName.Name = "AliasName";
            this.AliasName.Size = new System.Drawing.Size(400, 24);
            this.AliasName.TabIndex = 1;
            this.AliasName.Text = "Alias";
            // 
            // FormName
            // 
            this.FormName.BackColor = System.Drawing.Color.Transparent;
            this.FormName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.FormName.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.FormName.HelpText = "";
            this.FormName.LabelLength = 110;
            this.FormName.LabelText = "Form Name";
            this.FormName.Location = new System.Drawing.Point(4, 5);
            this.FormName.Name = "FormName";
            this.FormName.Size = new System.Drawing.Size(400, 24);
            this.FormName.TabIndex = 0;
            this.FormName.Text = "Form Name";
            // 
            // NameKH
            // 
            this.NameKH.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.NameKH.HelpText = "";
            this.NameKH.IsEnterBreakLine = false;
            this.NameKH.LabelLength = 110;
            this.NameKH.LabelPosition = GARRERIA.Base.Controls.Position.Top;
            this.NameKH.LabelText = "Name KH";
            this.NameKH.Location = new System.Drawing.Point(4, 41);
            this.NameKH.Name = "NameKH";
            this.NameKH.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.NameKH.Size = new System.Drawing.Size(200, 39);
            this.NameKH.TabIndex = 2;
            this.NameKH.Text = "Name KH";
            // 
            // NameEN
            // 
            this.NameEN.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.NameEN.HelpText = "";
            this.NameEN.IsEnterBreakLine = false;
            this.NameEN.LabelLength = 110;
            this.NameEN.LabelPosition = GARRERIA.Base.Controls.Position.Top;
            this.NameEN.LabelText = "Name EN";
            this.NameEN.Location = new System.Drawing.Point(208, 41);
            this.NameEN.Name = "NameEN";
            this.NameEN.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.NameEN.Size = new System.Drawing.Size(200, 39);
            this.NameEN.TabIndex = 3;
            this.NameEN.Text = "Name EN";
            // 
            // IsShortKey
            // 
            this.IsShortKey.HelpText = "";
            this.IsShortKey.LabelLenght = 110;
            this.IsShortKey.LabelText = "Short Key";
            this.IsShortKey.Location = new System.Drawing.Point(4, 122);
            this.IsShortKey.Name = "IsShortKey";
            this.IsShortKey.Size = new System.Drawing.Size(143, 24);
            this.IsShortKey.TabIndex = 7;
            this.IsShortKey.Text = "Short Key";
            // 
            // IsSystem
            // 
            this.IsSystem.HelpText = "";
            this.IsSystem.LabelLenght = 110;
            this.IsSystem.LabelText = "IsSystem";
            this.IsSystem.Location = new System.Drawing.Point(153, 95);
            this.IsSystem.Name = "IsSystem";
            this.IsSystem.Size = new System.Drawing.Size(143, 24);
            this.IsSystem.TabIndex = 6;
            this.IsSystem.Text = "IsSystem";
            // 
            // Sequent
            // 
            this.Sequent.HelpText = "";
            this.Sequent.IsChanged = false;
            this.Sequent.LabelText = "Sequent";
            this.Sequent.Location = new System.Drawing.Point(303, 95);
            this.Sequent.Max = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.Sequent.Min = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.Sequent.Name = "Sequent";
            this.Sequent.Size = new System.Drawing.Size(100, 24);
            this.Sequent.TabIndex = 4;
            this.Sequent.Text = "Sequent";
            // 
            // IsActive
            // 
            this.IsActive.HelpText = "";
            this.IsActive.LabelLenght = 110;
            this.IsActive.LabelText = "IsActive";
            this.IsActive.Location = new System.Drawing.Point(4, 95);
            this.IsActive.Name = "IsActive";
            this.IsActive.Size = new System.Drawing.Size(143, 24);
            this.IsActive.TabIndex = 5;
            this.IsActive.Text = "IsActive";
            // 
            // ShortKey
            // 
            this.ShortKey.HelpText = "";
            this.ShortKey.IsChanged = false;
            this.ShortKey.LabelText = "ShortKey";
            this.ShortKey.Location = new System.Drawing.Point(153, 122);
            this.ShortKey.Max = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.ShortKey.Min = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.ShortKey.Name = "ShortKey";
            this.ShortKey.Size = new System.Drawing.Size(250, 24);
            this.ShortKey.TabIndex = 8;
            this.ShortKey.Text = "ShortKey";
            // 
            // FrmSys_Form_Calculation_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7.5F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(423, 199);
            this.Font = new System.Drawing.Font("Segoe UI", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "FrmSys_Form_Calculation_EditDetail";
            this.Text = "";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
