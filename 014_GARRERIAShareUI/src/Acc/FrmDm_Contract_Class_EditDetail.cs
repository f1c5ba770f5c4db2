/*
 * Edit form for one contract class record. It binds an id box, a name box and an active check box
 * to the CONTRACT_CLASS_ID, CONTRACT_CLASS_NAME and ACTIVE columns of a Dm_Contract_Class data
 * object. FrmDm_Contract_Class_List opens it through GetfrmDataEditDetail, passing itself as
 * parent along with the new-or-edit flag, the record id and its condition. The constructor stores
 * those and runs layout, item layout, binding and control setup in that order. It then starts a
 * new record or loads the existing one, and FlagNew goes on to control the save-and-new item and
 * whether the id can be edited.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;

namespace GARRERIA.ShareUI.Acc
{
    public class FrmDm_Contract_Class_EditDetail : FrmDataEditDetail
    {
        private System.ComponentModel.IContainer components = null;
        private GARRERIATextCom txtContract_Class_Id;
        private GARRERIACheckCom chkActive;
        private GARRERIATextCom txtContract_Class_Name;

        public FrmDm_Contract_Class_EditDetail()
        {
            InitializeComponent();
        }
        public FrmDm_Contract_Class_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            // Mode, parent and id are stored before any setup call, since SetControls and the
            // closing branch read FlagNew and IdValue.
            FlagNew = isnew;
            FrmParent = frm;

            IdValue = id;

            InitializeComponent();
            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();

            // New mode calls NewRecord; otherwise the row keyed by IdValue is loaded into the
            // bound data set.
            if (FlagNew)
                NewRecord();
            else
                DataObject.LoadDataByID(IdValue);
        }

        public override void BinControls()
        {
            #region Bind data to control
            // Bindings use the table name plus a column as the path, so the controls follow that
            // table's current row; DataObject must already be set here.
            this.txtContract_Class_Id.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".CONTRACT_CLASS_ID");
            this.txtContract_Class_Name.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".CONTRACT_CLASS_NAME");
            this.chkActive.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ACTIVE");
           
            #endregion
        }
        public override void LoadData()
        {
            // Builds the data object with the extra true argument; the constructor reads
            // DataObject during setup but never assigns it, so it has to exist before BinControls
            // runs.
            DataObject = new GARRERIA.ShareBusiness.Acc.Dm_Contract_Class(GARRERIAMain, true);
        }
		
		public override void SetControls()
        {
            txtContract_Class_Id.SetCase(true);
			txtContract_Class_Id.SetTextLength(DataObject.GetFieldInfo("CONTRACT_CLASS_ID"));
			// Only a new record's id box is given the main object, data table and table name
			// through Set.
			if (FlagNew)
				txtContract_Class_Id.Set(GARRERIAMain, DataObject.DataTable, DataObject.TableName);
			txtContract_Class_Name.SetTextLength(DataObject.GetFieldInfo("CONTRACT_CLASS_NAME"));
			
            FocusControl = txtContract_Class_Id;
        }
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

            // The save-and-new toolbar item is visible only while a new record is being created.
            if (FlagNew)
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            else
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }

        public override void UpdateInfo()
        {
            base.UpdateInfo();
			
            // An existing record's id box is disabled so its key cannot be edited, and it stays
            // enabled for a new one.
            if (FlagNew == false)
                txtContract_Class_Id.Enabled = false;
            else
                txtContract_Class_Id.Enabled = true;
        }

        public override Type GetFrmDicList(string tablename)
        {
            return Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Common.GetTypeDic.GetTypeEditDetail(tablename);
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

        #region Windows Form Designer generated code

        

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.txtContract_Class_Id = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.chkActive = new GARRERIA.Base.Controls.GARRERIACheckCom();
			this.txtContract_Class_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
			((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolbar
			// 
			this.toolbar.Size = new System.Drawing.Size(459, 26);
			// 
			// palMain
			// 
			this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.palMain.Appearance.Options.UseBackColor = true;
			this.palMain.Controls.Add(this.txtContract_Class_Id);
			this.palMain.Controls.Add(this.chkActive);
			this.palMain.Controls.Add(this.txtContract_Class_Name);
			this.palMain.NoBorderColor = true;
			this.palMain.Size = new System.Drawing.Size(459, 80);
			// 
			// txtContract_Class_Id
			// 
			this.txtContract_Class_Id.BackColor = System.Drawing.Color.Transparent;
			this.txtContract_Class_Id.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtContract_Class_Id.HelpText = "";
			this.txtContract_Class_Id.LabelLength = 130;
			this.txtContract_Class_Id.LabelText = "Mã loại hợp đồng";
			this.txtContract_Class_Id.Location = new System.Drawing.Point(12, 16);
			this.txtContract_Class_Id.Name = "txtContract_Class_Id";
			this.txtContract_Class_Id.Size = new System.Drawing.Size(289, 20);
			this.txtContract_Class_Id.TabIndex = 18;
			this.txtContract_Class_Id.Text = "Mã loại hợp đồng";
			// 
			// chkActive
			// 
			this.chkActive.BackColor = System.Drawing.Color.Transparent;
			this.chkActive.HelpText = "";
			this.chkActive.LabelLenght = 36;
			this.chkActive.LabelText = "Active";
			this.chkActive.Location = new System.Drawing.Point(307, 16);
			this.chkActive.Name = "chkActive";
			this.chkActive.Size = new System.Drawing.Size(56, 20);
			this.chkActive.TabIndex = 19;
			this.chkActive.Text = "Active";
			// 
			// txtContract_Class_Name
			// 
			this.txtContract_Class_Name.BackColor = System.Drawing.Color.Transparent;
			this.txtContract_Class_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtContract_Class_Name.HelpText = "";
			this.txtContract_Class_Name.LabelLength = 130;
			this.txtContract_Class_Name.LabelText = "Tên loại hợp đồng";
			this.txtContract_Class_Name.Location = new System.Drawing.Point(12, 42);
			this.txtContract_Class_Name.Name = "txtContract_Class_Name";
			this.txtContract_Class_Name.Size = new System.Drawing.Size(400, 20);
			this.txtContract_Class_Name.TabIndex = 20;
			this.txtContract_Class_Name.Text = "Tên loại hợp đồng";
			// 
			// FrmDm_Contract_Class_EditDetail
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(459, 106);
			this.Name = "FrmDm_Contract_Class_EditDetail";
			this.Text = "FrmDm_Contract_Class_EditDetail";
			((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(false);
			this.ResumeLayout(false);

        }

        #endregion
    }
}
