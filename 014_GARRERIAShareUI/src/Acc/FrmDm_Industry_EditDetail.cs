/*
 * Edits one industry record in a small dialog whose ID box, name box and Active check box are
 * bound to the INDUSTRY_ID, INDUSTRY_NAME and ACTIVE columns of the data object's table. The full
 * constructor builds and binds the controls, then either starts a new record or loads the one with
 * the given ID. FlagNew decides whether the save-and-new button shows and whether the ID box stays
 * editable.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareUI.Acc
{
	public class FrmDm_Industry_EditDetail : FrmDataEditDetail
	{
        private GARRERIATextCom txtIndustry_Id;
        private GARRERIACheckCom chkActive;
        private GARRERIATextCom txtIndustry_Name;
        private System.ComponentModel.IContainer components = null;

		#region Overrides

        public FrmDm_Industry_EditDetail()
        {
            InitializeComponent();
        }
        public FrmDm_Industry_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew,
                                       bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
		{
            // These are assigned before any setup call because the LoadLayout and SetControls
            // overrides read FlagNew and the final load reads IdValue.
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            
            InitializeComponent();
            LoadLayout();

            LayoutItems();
			// The bindings read DataObject.DataSet, so DataObject must already exist here, and
			// this class creates it only in LoadData.
			BinControls();
			SetControls();
			if (FlagNew)
				NewRecord();
			else
				DataObject.LoadDataByID(IdValue);
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
		#endregion Overrides

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.txtIndustry_Id = new GARRERIATextCom();
            this.chkActive = new GARRERIACheckCom();
            this.txtIndustry_Name = new GARRERIATextCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new Size(287, 24);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.txtIndustry_Id);
            this.palMain.Controls.Add(this.chkActive);
            this.palMain.Controls.Add(this.txtIndustry_Name);
            this.palMain.Location = new Point(0, 24);
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new Size(287, 64);
            // 
            // txtIndustry_Id
            // 
            this.txtIndustry_Id.BackColor = Color.Transparent;
            this.txtIndustry_Id.CharacterCasing = CharacterCasing.Normal;
            this.txtIndustry_Id.HelpText = "";
            this.txtIndustry_Id.LabelText = "Mã đvt:";
            this.txtIndustry_Id.Location = new Point(6, 6);
            this.txtIndustry_Id.Name = "txtIndustry_Id";
            this.txtIndustry_Id.Size = new Size(165, 20);
            this.txtIndustry_Id.TabIndex = 4;
            this.txtIndustry_Id.Text = "Mã đvt:";
            // 
            // chkActive
            // 
            this.chkActive.BackColor = Color.Transparent;
            this.chkActive.HelpText = "";
            this.chkActive.LabelLenght = 36;
            this.chkActive.LabelText = "Active";
            this.chkActive.Location = new Point(182, 6);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new Size(56, 20);
            this.chkActive.TabIndex = 5;
            this.chkActive.Text = "Active";
            // 
            // txtIndustry_Name
            // 
            this.txtIndustry_Name.BackColor = Color.Transparent;
            this.txtIndustry_Name.CharacterCasing = CharacterCasing.Normal;
            this.txtIndustry_Name.HelpText = "";
            this.txtIndustry_Name.LabelText = "Tên đvt:";
            this.txtIndustry_Name.Location = new Point(6, 32);
            this.txtIndustry_Name.Name = "txtIndustry_Name";
            this.txtIndustry_Name.Size = new Size(232, 20);
            this.txtIndustry_Name.TabIndex = 6;
            this.txtIndustry_Name.Text = "Tên đvt:";
            // 
            // FrmDm_Industry_EditDetail
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.ClientSize = new Size(287, 88);
            this.Name = "FrmDm_Industry_EditDetail";
            this.Text = "FrmDm_Industry_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

		#region Methods
		public override void BinControls()
		{
			// Each binding links EditValue to a "Table.Column" path, so edits go into the current
			// row of that table.
			txtIndustry_Id.Textbox.DataBindings.Add("EditValue",  DataObject.DataSet,  DataObject.TableName + ".INDUSTRY_ID");
			txtIndustry_Name.Textbox.DataBindings.Add("EditValue",  DataObject.DataSet,  DataObject.TableName + ".INDUSTRY_NAME");
			chkActive.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName +".ACTIVE");
		}
		
		public override void LoadData()
		{  
             DataObject = new Dm_Industry(GARRERIAMain, true);
		}

		public override void SetControls()
		{
			txtIndustry_Id.SetCase(true);
			txtIndustry_Id.SetTextLength(this.DataObject.GetFieldInfo("INDUSTRY_ID"));
			// Only a new record gets this Set call with the table.
			if (FlagNew)
				txtIndustry_Id.Set(GARRERIAMain, DataObject.DataTable, DataObject.TableName);
			txtIndustry_Name.SetTextLength(this.DataObject.GetFieldInfo("INDUSTRY_NAME"));
			FocusControl = txtIndustry_Id;
		}
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // The save-and-new button appears only while adding a record.
            if (FlagNew)
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            else
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }

        public override void UpdateInfo()
        {
            base.UpdateInfo();
            // An existing record keeps its ID box disabled so its key cannot be changed.
            if (FlagNew == false)
                this.txtIndustry_Id.Enabled = false;
            else
                this.txtIndustry_Id.Enabled = true;
        }
        #endregion Methods

        /// <summary>
        /// Both lookups pass the table name to Common.GetTypeDic and return the form type it maps
        /// to, for a list form or an edit form.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return Common.GetTypeDic.GetTypeList(tablename);
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Common.GetTypeDic.GetTypeEditDetail(tablename);
        }
	}
}
