/*
 * Edits one item class record in a small dialog whose ID box, name box and Active check box are
 * bound to the ITEM_CLASS1_ID, ITEM_CLASS1_NAME and ACTIVE columns of the data object's table. The
 * full constructor records whether the record is new, builds and binds the controls, applies
 * per-column settings, then calls NewRecord or loads the record with the given ID. FlagNew
 * controls the save-and-new button and whether the ID box can be edited.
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
	public class FrmDm_Item_Class1_EditDetail : FrmDataEditDetail
	{
        private GARRERIATextCom txtItem_Class1_Id;
        private GARRERIACheckCom chkActive;
        private GARRERIATextCom txtItem_Class1_Name;
        private System.ComponentModel.IContainer components = null;

		#region Overrides

        public FrmDm_Item_Class1_EditDetail()
        {
            InitializeComponent();
        }
        public FrmDm_Item_Class1_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew,
                                       bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
		{
            // FlagNew, FrmParent and IdValue are set first because LoadLayout and SetControls read
            // FlagNew and the last step loads by IdValue.
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            
            InitializeComponent();
            LoadLayout();
            
			// BinControls needs DataObject, which this class creates only in LoadData.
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
            this.txtItem_Class1_Id = new GARRERIATextCom();
            this.chkActive = new GARRERIACheckCom();
            this.txtItem_Class1_Name = new GARRERIATextCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new Size(289, 24);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.txtItem_Class1_Id);
            this.palMain.Controls.Add(this.chkActive);
            this.palMain.Controls.Add(this.txtItem_Class1_Name);
            this.palMain.Location = new Point(0, 24);
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new Size(289, 65);
            // 
            // txtItem_Class1_Id
            // 
            this.txtItem_Class1_Id.BackColor = Color.Transparent;
            this.txtItem_Class1_Id.CharacterCasing = CharacterCasing.Normal;
            this.txtItem_Class1_Id.HelpText = "";
            this.txtItem_Class1_Id.LabelLength = 100;
            this.txtItem_Class1_Id.LabelText = "Mã nhóm ytcp:";
            this.txtItem_Class1_Id.Location = new Point(12, 6);
            this.txtItem_Class1_Id.Name = "txtItem_Class1_Id";
            this.txtItem_Class1_Id.Size = new Size(165, 20);
            this.txtItem_Class1_Id.TabIndex = 4;
            this.txtItem_Class1_Id.Text = "Mã nhóm ytcp:";
            // 
            // chkActive
            // 
            this.chkActive.BackColor = Color.Transparent;
            this.chkActive.HelpText = "";
            this.chkActive.LabelLenght = 36;
            this.chkActive.LabelText = "Active";
            this.chkActive.Location = new Point(188, 6);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new Size(56, 20);
            this.chkActive.TabIndex = 5;
            this.chkActive.Text = "Active";
            // 
            // txtItem_Class1_Name
            // 
            this.txtItem_Class1_Name.BackColor = Color.Transparent;
            this.txtItem_Class1_Name.CharacterCasing = CharacterCasing.Normal;
            this.txtItem_Class1_Name.HelpText = "";
            this.txtItem_Class1_Name.LabelLength = 100;
            this.txtItem_Class1_Name.LabelText = "Tên nhóm ytcp:";
            this.txtItem_Class1_Name.Location = new Point(12, 32);
            this.txtItem_Class1_Name.Name = "txtItem_Class1_Name";
            this.txtItem_Class1_Name.Size = new Size(232, 20);
            this.txtItem_Class1_Name.TabIndex = 6;
            this.txtItem_Class1_Name.Text = "Tên nhóm ytcp:";
            // 
            // FrmDm_Item_Class1_EditDetail
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.ClientSize = new Size(289, 89);
            this.Name = "FrmDm_Item_Class1_EditDetail";
            this.Text = "FrmDm_Item_Class1_EditDetail";
            this.Load += new EventHandler(this.FrmDm_Item_Class1_EditDetail_Load);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

		#region Methods
		public override void BinControls()
		{
			// Controls bind EditValue to "Table.Column" paths on the DataSet, so edits land in the
			// current row.
			txtItem_Class1_Id.Textbox.DataBindings.Add("EditValue",  DataObject.DataSet,  DataObject.TableName + ".ITEM_CLASS1_ID");
			txtItem_Class1_Name.Textbox.DataBindings.Add("EditValue",  DataObject.DataSet,  DataObject.TableName + ".ITEM_CLASS1_NAME");
			chkActive.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName +".ACTIVE");
		}

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // The save-and-new button shows only for a new record and is hidden otherwise.
            if (FlagNew)
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            else
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }

        public override void UpdateInfo()
        {
            base.UpdateInfo();
            // The ID box is disabled for an existing record so its key stays fixed and enabled
            // while adding.
            if (FlagNew == false)
                this.txtItem_Class1_Id.Enabled = false;
            else
                this.txtItem_Class1_Id.Enabled = true;
        }

        public override void LoadData()
		{  
             DataObject = new Dm_Item_Class1(GARRERIAMain, true);
		}

		public override void SetControls()
		{
			// The ID box's length is set from the ITEM_CLASS1_ID field info, and it gets the table
			// through Set only when the record is new.
			txtItem_Class1_Id.SetCase(true);
			txtItem_Class1_Id.SetTextLength(this.DataObject.GetFieldInfo("ITEM_CLASS1_ID"));
			if (FlagNew)
				txtItem_Class1_Id.Set(GARRERIAMain, DataObject.DataTable, DataObject.TableName);
			txtItem_Class1_Name.SetTextLength(this.DataObject.GetFieldInfo("ITEM_CLASS1_NAME"));
			// The ID box becomes the FocusControl.
			FocusControl = txtItem_Class1_Id;
		}
        #endregion Methods

        /// <summary>
        /// The table name is passed to Common.GetTypeDic, which returns the matching list or edit
        /// form type.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return Common.GetTypeDic.GetTypeList(tablename);
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Common.GetTypeDic.GetTypeEditDetail(tablename);
        }

        private void FrmDm_Item_Class1_EditDetail_Load(object sender, EventArgs e)
        {

        }
	}
}
