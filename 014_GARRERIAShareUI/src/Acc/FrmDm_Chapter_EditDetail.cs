/*
 * Edit form for a single chapter record. It binds an id box, a name box and an active check box to
 * the CHAPTER_ID, CHAPTER_NAME and ACTIVE columns of a Dm_Chapter data object. The full
 * constructor stores the mode, parent list and id, then lays out, binds and configures the
 * controls before starting a new record or loading the existing one. FlagNew then decides whether
 * the save-and-new toolbar item shows and whether the id box can be edited.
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
    public class FrmDm_Chapter_EditDetail : FrmDataEditDetail
    {
        private System.ComponentModel.IContainer components = null;
        private GARRERIATextCom txtChapter_Id;
        private GARRERIACheckCom chkActive;
        private GARRERIATextCom txtChapter_Name;

        public FrmDm_Chapter_EditDetail()
        {
            InitializeComponent();
        }
        public FrmDm_Chapter_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            // FlagNew, FrmParent and IdValue are set before any setup call, because SetControls
            // and the closing branch read FlagNew and IdValue.
            FlagNew = isnew;
            FrmParent = frm;

            IdValue = id;

            InitializeComponent();
            LoadLayout();
            BinControls();
            SetControls();

            // A new form starts a blank record through NewRecord; otherwise the row whose key is
            // IdValue is loaded into the bound data set.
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtChapter_Id = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.chkActive = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txtChapter_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(289, 24);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.txtChapter_Id);
            this.palMain.Controls.Add(this.chkActive);
            this.palMain.Controls.Add(this.txtChapter_Name);
            this.palMain.Location = new System.Drawing.Point(0, 24);
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(289, 65);
            // 
            // txtChapter_Id
            // 
            this.txtChapter_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtChapter_Id.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtChapter_Id.HelpText = "";
            this.txtChapter_Id.LabelLength = 100;
            this.txtChapter_Id.LabelText = "Mã nhóm ytcp:";
            this.txtChapter_Id.Location = new System.Drawing.Point(12, 6);
            this.txtChapter_Id.Name = "txtChapter_Id";
            this.txtChapter_Id.Size = new System.Drawing.Size(165, 20);
            this.txtChapter_Id.TabIndex = 4;
            this.txtChapter_Id.Text = "Mã nhóm ytcp:";
            // 
            // chkActive
            // 
            this.chkActive.BackColor = System.Drawing.Color.Transparent;
            this.chkActive.HelpText = "";
            this.chkActive.LabelLenght = 36;
            this.chkActive.LabelText = "Active";
            this.chkActive.Location = new System.Drawing.Point(188, 6);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new System.Drawing.Size(56, 20);
            this.chkActive.TabIndex = 5;
            this.chkActive.Text = "Active";
            // 
            // txtChapter_Name
            // 
            this.txtChapter_Name.BackColor = System.Drawing.Color.Transparent;
            this.txtChapter_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtChapter_Name.HelpText = "";
            this.txtChapter_Name.LabelLength = 100;
            this.txtChapter_Name.LabelText = "Tên nhóm ytcp:";
            this.txtChapter_Name.Location = new System.Drawing.Point(12, 32);
            this.txtChapter_Name.Name = "txtChapter_Name";
            this.txtChapter_Name.Size = new System.Drawing.Size(232, 20);
            this.txtChapter_Name.TabIndex = 6;
            this.txtChapter_Name.Text = "Tên nhóm ytcp:";
            // 
            // FrmDm_Chapter_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(289, 89);
            this.Name = "FrmDm_Chapter_EditDetail";
            this.Text = "FrmDm_Chapter_EditDetail";
            this.Load += new System.EventHandler(this.FrmDm_Chapter_EditDetail_Load);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public override void BinControls()
        {
            #region Bind data to control
            // Each binding path is the table name plus a column, so the controls follow the
            // current row of that table in DataObject.DataSet; DataObject must already exist when
            // this runs.
            this.txtChapter_Id.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".CHAPTER_ID");
            this.txtChapter_Name.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".CHAPTER_NAME");
            this.chkActive.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ACTIVE");
           
            #endregion
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

            // The save-and-new toolbar item is shown only while a new record is being created.
            if (FlagNew)
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            else
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }

        public override void UpdateInfo()
        {
            base.UpdateInfo();
			
            // The id box is locked for an existing record so its key cannot be changed here, and
            // stays enabled when FlagNew is true.
            if (FlagNew == false)
                txtChapter_Id.Enabled = false;
            else
                txtChapter_Id.Enabled = true;
        }

        public override void LoadData()
        {
            // Builds the detail form's data object with the extra true argument; the constructor
            // reads DataObject in BinControls and SetControls but never assigns it, so it has to
            // be set before those run.
            DataObject = new GARRERIA.ShareBusiness.Acc.Dm_Chapter(GARRERIAMain, true);
        }
		
		public override void SetControls()
        {
            txtChapter_Id.SetCase(true);
			txtChapter_Id.SetTextLength(DataObject.GetFieldInfo("CHAPTER_ID"));
			// Only a new record's id box is given the main object, the data table and the table
			// name through Set.
			if (FlagNew)
				txtChapter_Id.Set(GARRERIAMain, DataObject.DataTable, DataObject.TableName);
			txtChapter_Name.SetTextLength(DataObject.GetFieldInfo("CHAPTER_NAME"));
			
            FocusControl = txtChapter_Id;
        }
        public override Type GetFrmDicList(string tablename)
        {
            return Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Common.GetTypeDic.GetTypeEditDetail(tablename);
        }

        private void FrmDm_Chapter_EditDetail_Load(object sender, EventArgs e)
        {

        }

        


    }
}
