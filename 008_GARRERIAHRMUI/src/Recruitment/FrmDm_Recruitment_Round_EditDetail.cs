/*
 * Edit form for a single recruitment round record. It binds code, name, round type, description,
 * active flag and order number to the table held by the data object, then starts a new record or
 * loads an existing one by id. The constructor fixes the order: layout, bindings, control setup,
 * then data. BinControls and SetControls read the typed field that LoadData assigns, so LoadData
 * must have run before them. Whether the code field can be edited depends on FlagNew and on
 * application settings, and it is reset after save-and-new.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.Recruitment;
using System;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.Recruitment
{
    public class FrmDm_Recruitment_Round_EditDetail : FrmDataEditDetail
    {
        /// <summary>
        /// Refers to the same object as DataObject, so members can use its typed API without
        /// casting.
        /// </summary>
        private Dm_Recruitment_Round dm_Recruitment_Round;

        public FrmDm_Recruitment_Round_EditDetail()
        {
            InitializeComponent();
        }

        public FrmDm_Recruitment_Round_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            // FlagNew is set before LoadLayout and SetControls run, because both of them branch on
            // it.
            this.FlagNew = isnew;
            this.FrmParent = frm;
            this.IdValue = id;
            InitializeComponent();

            this.LoadLayout(ftsmain);
            this.LayoutItems();
            this.BinControls();
            this.SetControls();

            // A new record is started when FlagNew is set; otherwise the existing row is fetched
            // using IdValue.
            if (this.FlagNew)
                this.NewRecord();
            else
                this.DataObject.LoadDataByID(this.IdValue);
        }
        public override void LoadData()
        {
            // The second argument is true only when ConcurentTransactionValue equals 1.
            this.DataObject = new Dm_Recruitment_Round(this.GARRERIAMain, Base.ConstantAppSetting.ConcurentTransactionValue == 1);
            this.dm_Recruitment_Round = (Dm_Recruitment_Round)this.DataObject;
        }

        public override void BinControls()
        {
            // Each binding takes its property name from string table entry 535 and its data member
            // from the path "TableName.Column".
            this.garreriaTextCom_Code.Textbox.DataBindings.Add(Resources.StringTable.Get(535), this.dm_Recruitment_Round.DataSet, this.dm_Recruitment_Round.TableName + "." + "Code");
            this.garreriaTextCom_Name.Textbox.DataBindings.Add(Resources.StringTable.Get(535), this.dm_Recruitment_Round.DataSet, this.dm_Recruitment_Round.TableName + "." + "Name");
            this.garreriaComboCom_Recruitment_Round_TypeID.ComboBox.DataBindings.Add(Resources.StringTable.Get(535), this.dm_Recruitment_Round.DataSet, this.dm_Recruitment_Round.TableName + "." + "Recruitment_Round_TypeID");
            this.garreriaTextCom_Description.Textbox.DataBindings.Add(Resources.StringTable.Get(535), this.dm_Recruitment_Round.DataSet, this.dm_Recruitment_Round.TableName + "." + "Description");
            this.garreriaCheckCom_IsActive.CheckBox.DataBindings.Add(Resources.StringTable.Get(535), this.dm_Recruitment_Round.DataSet, this.dm_Recruitment_Round.TableName + "." + "IsActive");
            this.garreriaNumericCom_OrderNumber.NumericTextBox.DataBindings.Add(Resources.StringTable.Get(535), this.dm_Recruitment_Round.DataSet, this.dm_Recruitment_Round.TableName + "." + "OrderNumber");
        }

        public override void SetControls()
        {
            this.garreriaTextCom_Code.SetCase(Base.ConstantAppSetting.UpperCaseValue == 1);
            this.garreriaTextCom_Code.SetTextLength(this.dm_Recruitment_Round.GetFieldInfo("Code"));
            // The code control is given the table only for new records.
            if (this.FlagNew)
                this.garreriaTextCom_Code.Set(this.GARRERIAMain, this.dm_Recruitment_Round.DataTable, this.dm_Recruitment_Round.TableName);
            this.garreriaTextCom_Name.SetTextLength(this.dm_Recruitment_Round.GetFieldInfo("Name"));
            // The combo's choices come from the list of round types.
            this.garreriaComboCom_Recruitment_Round_TypeID.Set(Dm_Recruitment_Round_Type.GetRecruitmentRoundType(this.GARRERIAMain));
            this.garreriaTextCom_Description.SetTextLength(this.dm_Recruitment_Round.GetFieldInfo("Description"));
            this.garreriaNumericCom_OrderNumber.SetDecimalPlace(Base.ConstantAppSetting.DefaultFormatNumeric);
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            if (FlagNew)
            {
                // A new record allows code editing only when AllowEditCodeValue is 1, and the
                // save-and-new button is hidden.
                this.garreriaTextCom_Code.Enabled = Base.ConstantAppSetting.AllowEditCodeValue == 1;
                this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
            else
            {
                // A saved record uses the separate AllowEditCodeAfterSaveValue setting, and
                // save-and-new is shown.
                this.garreriaTextCom_Code.Enabled = Base.ConstantAppSetting.AllowEditCodeAfterSaveValue == 1;
                this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            }
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            // Dictionary form types are looked up by table name through the shared resolver.
            return ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }

        public override Type GetFrmDicList(string tablename)
        {
            return ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        public override void UpdateAndNew()
        {
            base.UpdateAndNew();
            // After save-and-new the form holds a new record, so code editability goes back to the
            // new-record setting.
            this.garreriaTextCom_Code.Enabled = Base.ConstantAppSetting.AllowEditCodeValue == 1;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The designer components are disposed before the base form is disposed.
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.garreriaCheckCom_IsActive = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.garreriaTextCom_Description = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.garreriaTextCom_Code = new GARRERIATextCom();
            this.garreriaTextCom_Name = new GARRERIATextCom();
            this.garreriaComboCom_Recruitment_Round_TypeID = new GARRERIAComboCom();
            this.garreriaNumericCom_OrderNumber = new GARRERIANumericCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(1123, 60);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.garreriaTextCom_Code);
            this.palMain.Controls.Add(this.garreriaTextCom_Name);
            this.palMain.Controls.Add(this.garreriaComboCom_Recruitment_Round_TypeID);
            this.palMain.Controls.Add(this.garreriaNumericCom_OrderNumber);
            this.palMain.Controls.Add(this.garreriaTextCom_Description);
            this.palMain.Controls.Add(this.garreriaCheckCom_IsActive);
            this.palMain.Size = new System.Drawing.Size(1123, 539);
            // 
            // garreriaCheckCom_IsActive
            // 
            this.garreriaCheckCom_IsActive.BackColor = System.Drawing.Color.Transparent;
            this.garreriaCheckCom_IsActive.HelpText = "";
            this.garreriaCheckCom_IsActive.LabelLenght = 106;
            this.garreriaCheckCom_IsActive.LabelText = "USE";
            this.garreriaCheckCom_IsActive.Location = new System.Drawing.Point(10, 93);
            this.garreriaCheckCom_IsActive.Name = "garreriaCheckCom_IsActive";
            this.garreriaCheckCom_IsActive.Size = new System.Drawing.Size(300, 23);
            this.garreriaCheckCom_IsActive.TabIndex = 4;
            this.garreriaCheckCom_IsActive.Text = "USE";
            // 
            // garreriaTextCom_Code
            // 
            this.garreriaTextCom_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.garreriaTextCom_Code.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaTextCom_Code.HelpText = "";
            this.garreriaTextCom_Code.LabelText = "Code";
            this.garreriaTextCom_Code.Location = new System.Drawing.Point(10, 34);
            this.garreriaTextCom_Code.Name = "garreriaTextCom_Code";
            this.garreriaTextCom_Code.Size = new System.Drawing.Size(300, 25);
            this.garreriaTextCom_Code.TabIndex = 0;
            this.garreriaTextCom_Code.Text = "Code";
            // 
            // garreriaTextCom_Name
            // 
            this.garreriaTextCom_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.garreriaTextCom_Name.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaTextCom_Name.HelpText = "";
            this.garreriaTextCom_Name.LabelText = "Name";
            this.garreriaTextCom_Name.Location = new System.Drawing.Point(10, 63);
            this.garreriaTextCom_Name.Name = "garreriaTextCom_Name";
            this.garreriaTextCom_Name.Size = new System.Drawing.Size(300, 25);
            this.garreriaTextCom_Name.TabIndex = 1;
            this.garreriaTextCom_Name.Text = "Name";
            // 
            // garreriaTextCom_Description
            // 
            this.garreriaTextCom_Description.BackColor = System.Drawing.Color.Transparent;
            this.garreriaTextCom_Description.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.garreriaTextCom_Description.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaTextCom_Description.HelpText = "";
            this.garreriaTextCom_Description.LabelText = "Description";
            this.garreriaTextCom_Description.Location = new System.Drawing.Point(10, 124);
            this.garreriaTextCom_Description.Name = "garreriaTextCom_Description";
            this.garreriaTextCom_Description.Size = new System.Drawing.Size(300, 25);
            this.garreriaTextCom_Description.TabIndex = 2;
            this.garreriaTextCom_Description.Text = "Description";
            // 
            // garreriaComboCom_Recruitment_Round_TypeID
            // 
            this.garreriaComboCom_Recruitment_Round_TypeID.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaComboCom_Recruitment_Round_TypeID.HelpText = "";
            this.garreriaComboCom_Recruitment_Round_TypeID.IsChanged = false;
            this.garreriaComboCom_Recruitment_Round_TypeID.LabelText = "Round type";
            this.garreriaComboCom_Recruitment_Round_TypeID.Location = new System.Drawing.Point(10, 154);
            this.garreriaComboCom_Recruitment_Round_TypeID.Name = "garreriaComboCom_Recruitment_Round_TypeID";
            this.garreriaComboCom_Recruitment_Round_TypeID.Size = new System.Drawing.Size(300, 25);
            this.garreriaComboCom_Recruitment_Round_TypeID.TabIndex = 3;
            this.garreriaComboCom_Recruitment_Round_TypeID.Text = "Round type";
            // 
            // garreriaNumericCom_OrderNumber
            // 
            this.garreriaNumericCom_OrderNumber.HelpText = "";
            this.garreriaNumericCom_OrderNumber.IsChanged = false;
            this.garreriaNumericCom_OrderNumber.LabelText = "Order";
            this.garreriaNumericCom_OrderNumber.Location = new System.Drawing.Point(10, 185);
            this.garreriaNumericCom_OrderNumber.Max = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.garreriaNumericCom_OrderNumber.Min = new decimal(new int[] {
            999999999,
            0,
            0,
            -2147483648});
            this.garreriaNumericCom_OrderNumber.Name = "garreriaNumericCom_OrderNumber";
            this.garreriaNumericCom_OrderNumber.Size = new System.Drawing.Size(300, 26);
            this.garreriaNumericCom_OrderNumber.TabIndex = 5;
            this.garreriaNumericCom_OrderNumber.Text = "Order";
            // 
            // FrmDm_Recruitment_Round_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1123, 599);
            this.Name = "FrmDm_Recruitment_Round_EditDetail";
            this.Text = "FrmDm_Recruitment_Round_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// These designer-created controls are built in InitializeComponent and placed on palMain.
        /// </summary>
        private GARRERIACheckCom garreriaCheckCom_IsActive;
        private GARRERIATextCom garreriaTextCom_Code;
        private GARRERIATextCom garreriaTextCom_Name;
        private GARRERIATextCom garreriaTextCom_Description;
        private GARRERIAComboCom garreriaComboCom_Recruitment_Round_TypeID;
        private System.ComponentModel.IContainer components = null;
        private GARRERIANumericCom garreriaNumericCom_OrderNumber;
    }
}
