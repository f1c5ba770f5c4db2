/*
 * Edit form for a single print record held in a Dm_Prints data object. The constructor records
 * whether the record is new, the parent list and the record ID, then builds, lays out, binds and
 * configures the controls. After that it either starts a new record or loads the existing one by
 * ID. Each control is bound to one column of DataObject.TableName inside DataObject.DataSet.
 * BinControls and SetControls therefore need DataObject to exist, and LoadData is what creates it.
 * FlagNew decides both whether Save-and-New appears and whether the ID can be edited.
 */
using System;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Business;
using GARRERIA.ShareBusiness.POS;
using GARRERIA.ShareBusiness.Prints;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace GARRERIA.ShareUI.POS
{
    public class FrmDm_Prints_EditDetail : FrmDataEditDetail 
    { 
        private System.ComponentModel.IContainer components;
        private GARRERIACheckCom chkActive;
        private GARRERIAComboCom cboUnit;
        private GARRERIAComboCom cboPrintsTypeId;
        private GARRERIATextCom txtPrintsName;
        private GARRERIATextCom txtPrintsId;
        private GARRERIANumericCom txtQuantity_seri;
        private GARRERIATextCom txtTemplate_Prints;
        private GARRERIANumericCom txtTotal_Character;

        public FrmDm_Prints_EditDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// FlagNew, FrmParent and IdValue are assigned before any layout or binding, so the later
        /// steps that branch on FlagNew see the right mode.
        /// </summary>
        public FrmDm_Prints_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition) : base(ftsmain, SaveandClose, condition)
        {
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            InitializeComponent();

            //Load Layout
            LoadLayout();
			this.LayoutItems();
            //Bin controls
            BinControls();

            //Set controls
            SetControls();

            //New record
            if (FlagNew)
            {
                // Binding comes before this step, so the bound controls show the new or loaded row
                // as soon as it is in the DataSet.
                NewRecord();
            }
            else
            {
                DataObject.LoadDataByID(IdValue);
            }
        }

        #region Keyboard functions
        /// <summary>
        /// Bin controls
        /// </summary>
        public override void BinControls()
        {
			//Bind TextEdit PRINTS_ID
			txtPrintsId.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName +"."+"PRINTS_ID");
					
			//Gan du lieu cho combobox.
			cboPrintsTypeId.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName +"."+"PRINTS_TYPE_ID");
					
			//Bind TextEdit PRINTS_NAME
			txtPrintsName.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName +"."+"PRINTS_NAME");
					
			//Gan du lieu cho combobox.
			cboUnit.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName +"."+"UNIT_ID");
					
			//Bind CheckEdit ACTIVE
			chkActive.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName +"."+"ACTIVE");
            //Bind NumericEdit BATCH_QUANTITY
			txtQuantity_seri.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName +"."+"BATCH_QUANTITY");
		    //Bind TextEdit TEMPLATE_PRINTS
			txtTemplate_Prints.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName +"."+ "TEMPLATE_PRINTS");
            //Bind NumericEdit TOTAL_CHARACTER
			txtTotal_Character.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName +"."+"TOTAL_CHARACTER");
        }

        /// <summary>
        /// Load Data
        /// </summary>
        public override void LoadData()
        {
            // The second argument, true, is passed only here. The list forms construct Dm_Prints
            // without it.
            DataObject = new Dm_Prints(GARRERIAMain,true);
        }

        #endregion

        /// <summary>
        /// Set Controls
        /// </summary>
        public override void SetControls()
        {
			// The ID is case-set and both text fields take their maximum lengths from the data
			// object's field info, so the limits follow the table definition. Print types come
			// from PrintType. Units come from DM_UNIT, show the name only and are stored in
			// DataObject.DataSet.
			txtPrintsId.SetCase(true);
			txtPrintsId.SetTextLength(DataObject.GetFieldInfo("PRINTS_ID"));
			txtPrintsName.SetTextLength(DataObject.GetFieldInfo("PRINTS_NAME"));
            cboPrintsTypeId.Set(PrintType.GetPrintTypeList(GARRERIAMain));
			cboUnit.Set(GARRERIAMain, "DM_UNIT", DataObject.DataSet, "UNIT_ID", "UNIT_NAME", ComboComType.NameOnly, true);
			
            this.FocusControl = txtPrintsId;
        }

        /// <summary>
        /// Load toobal
        /// </summary>
        /// <param name="ftsmain"></param>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // Save-and-New appears only when the form was opened for a new record.
            base.LoadLayout(ftsmain);
            if (FlagNew)
            {
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            else
            {
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
        }
        /// <summary>
        /// Cap nhat lai thong tin
        /// </summary>
        public override void UpdateInfo()
        {
            // The ID box is editable only for new records, so an existing record's key cannot be
            // changed here.
            base.UpdateInfo();
            if (!FlagNew)
            {
                this.txtPrintsId.Enabled = false;
            }
            else
            {
                this.txtPrintsId.Enabled = true;
            }
        }
        #region Support Functions Form
        /// <summary>
        /// Lookup forms for related tables are resolved by table name through GetTypeDic.
        /// </summary>
        public override System.Type GetFrmDicList(string tablename)
        {
            return ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            return ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls sit in two columns of palMain at x=3 and x=256, rows 26 to 28 pixels apart.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtPrintsId = new GARRERIATextCom();
            this.txtPrintsName = new GARRERIATextCom();
            this.cboPrintsTypeId = new GARRERIAComboCom();
            this.cboUnit = new GARRERIAComboCom();
            this.chkActive = new GARRERIACheckCom();
            this.txtQuantity_seri = new GARRERIANumericCom();
            this.txtTotal_Character = new GARRERIANumericCom();
            this.txtTemplate_Prints = new GARRERIATextCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(501, 26);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.txtTemplate_Prints);
            this.palMain.Controls.Add(this.txtPrintsId);
            this.palMain.Controls.Add(this.txtPrintsName);
            this.palMain.Controls.Add(this.cboPrintsTypeId);
            this.palMain.Controls.Add(this.cboUnit);
            this.palMain.Controls.Add(this.txtTotal_Character);
            this.palMain.Controls.Add(this.txtQuantity_seri);
            this.palMain.Controls.Add(this.chkActive);
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(501, 118);
            // 
            // txtPrintsId
            // 
            this.txtPrintsId.BackColor = System.Drawing.Color.Transparent;
            this.txtPrintsId.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPrintsId.HelpText = "";
            this.txtPrintsId.LabelText = "Prints ID :";
            this.txtPrintsId.Location = new System.Drawing.Point(3, 6);
            this.txtPrintsId.Name = "txtPrintsId";
            this.txtPrintsId.Size = new System.Drawing.Size(233, 20);
            this.txtPrintsId.TabIndex = 0;
            this.txtPrintsId.Text = "Prints ID :";
            // 
            // txtPrintsName
            // 
            this.txtPrintsName.BackColor = System.Drawing.Color.Transparent;
            this.txtPrintsName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPrintsName.HelpText = "";
            this.txtPrintsName.LabelText = "Prints Name :";
            this.txtPrintsName.Location = new System.Drawing.Point(3, 32);
            this.txtPrintsName.Name = "txtPrintsName";
            this.txtPrintsName.Size = new System.Drawing.Size(233, 20);
            this.txtPrintsName.TabIndex = 1;
            this.txtPrintsName.Text = "Prints Name :";
            // 
            // cboPrintsTypeId
            // 
            this.cboPrintsTypeId.BackColor = System.Drawing.Color.Transparent;
            this.cboPrintsTypeId.HelpText = "";
            this.cboPrintsTypeId.IsChanged = false;
            this.cboPrintsTypeId.LabelText = "Prints Type Id :";
            this.cboPrintsTypeId.Location = new System.Drawing.Point(3, 58);
            this.cboPrintsTypeId.Name = "cboPrintsTypeId";
            this.cboPrintsTypeId.Size = new System.Drawing.Size(233, 20);
            this.cboPrintsTypeId.TabIndex = 2;
            this.cboPrintsTypeId.Text = "Prints Type Id :";
            // 
            // cboUnit
            // 
            this.cboUnit.BackColor = System.Drawing.Color.Transparent;
            this.cboUnit.HelpText = "";
            this.cboUnit.IsChanged = false;
            this.cboUnit.LabelText = "Unit ID :";
            this.cboUnit.Location = new System.Drawing.Point(3, 86);
            this.cboUnit.Name = "cboUnit";
            this.cboUnit.Size = new System.Drawing.Size(233, 20);
            this.cboUnit.TabIndex = 4;
            this.cboUnit.Text = "Unit ID :";
            // 
            // chkActive
            // 
            this.chkActive.BackColor = System.Drawing.Color.Transparent;
            this.chkActive.HelpText = "";
            this.chkActive.LabelLenght = 213;
            this.chkActive.LabelText = "Active";
            this.chkActive.Location = new System.Drawing.Point(256, 86);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new System.Drawing.Size(233, 20);
            this.chkActive.TabIndex = 6;
            this.chkActive.Text = "Active";
            // 
            // txtQuantity_seri
            // 
            this.txtQuantity_seri.BackColor = System.Drawing.Color.Transparent;
            this.txtQuantity_seri.HelpText = "";
            this.txtQuantity_seri.IsChanged = false;
            this.txtQuantity_seri.LabelText = "Quantity Seri :";
            this.txtQuantity_seri.Location = new System.Drawing.Point(256, 6);
            this.txtQuantity_seri.Name = "txtQuantity_seri";
            this.txtQuantity_seri.Size = new System.Drawing.Size(233, 20);
            this.txtQuantity_seri.TabIndex = 5;
            this.txtQuantity_seri.Text = "Quantity Seri :";
            // 
            // txtTotal_Character
            // 
            this.txtTotal_Character.BackColor = System.Drawing.Color.Transparent;
            this.txtTotal_Character.HelpText = "";
            this.txtTotal_Character.IsChanged = false;
            this.txtTotal_Character.LabelText = "Quantity Seri :";
            this.txtTotal_Character.Location = new System.Drawing.Point(256, 32);
            this.txtTotal_Character.Name = "txtTotal_Character";
            this.txtTotal_Character.Size = new System.Drawing.Size(233, 20);
            this.txtTotal_Character.TabIndex = 5;
            this.txtTotal_Character.Text = "Quantity Seri :";
            // 
            // txtTemplate_Prints
            // 
            this.txtTemplate_Prints.BackColor = System.Drawing.Color.Transparent;
            this.txtTemplate_Prints.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTemplate_Prints.HelpText = "";
            this.txtTemplate_Prints.LabelText = "Prints ID :";
            this.txtTemplate_Prints.Location = new System.Drawing.Point(256, 58);
            this.txtTemplate_Prints.Name = "txtTemplate_Prints";
            this.txtTemplate_Prints.Size = new System.Drawing.Size(233, 20);
            this.txtTemplate_Prints.TabIndex = 0;
            this.txtTemplate_Prints.Text = "Prints ID :";
            // 
            // FrmDm_Prints_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(501, 144);
            this.Name = "FrmDm_Prints_EditDetail";
            this.Text = "FrmDm_Prints_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
