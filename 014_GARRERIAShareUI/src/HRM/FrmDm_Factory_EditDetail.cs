/*
 * Edits a single factory record. LoadData gives the form a Dm_Factory data object, and BinControls
 * ties three text boxes and a check box to the FactoryID, FactoryName, Description and Flag
 * columns of that object's table. The constructor then either starts a new row or loads the row
 * for the given id. The ID box gets SetCase(true) and initial focus, and it is disabled when the
 * record is not new. The Save-and-New toolbar button is shown only for new records.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.ShareUI.Common;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GARRERIA.ShareUI.HRM
{
    public class FrmDm_Factory_EditDetail : Base.Forms.FrmDataEditDetail
    {
        #region Create code
        private IContainer components = null;
        GARRERIATextCom txtFactoryID;
        GARRERIATextCom txtFactoryName;
        GARRERIATextCom txtDescription;
        GARRERIACheckCom chkFlagphongbanthamchieu;
        public FrmDm_Factory_EditDetail()
        {
            InitializeComponent();
        }
        /// <summary>
        /// FlagNew, FrmParent and IdValue are assigned before any other setup step because later
        /// steps read them; UpdateInfo and LoadLayout check FlagNew. Controls are bound before
        /// NewRecord or LoadDataByID, so the row they fill shows in the form.
        /// </summary>
        public FrmDm_Factory_EditDetail(Base.Systems.GARRERIAMain ftsmain, Base.Forms.FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            InitializeComponent();
            LoadLayout();
            this.LayoutItems();
            BinControls();
            SetControls();
            if (FlagNew)
                NewRecord();
            else
                DataObject.LoadDataByID(IdValue);
        }
        public override void BinControls()
        {
            // Each binding path is the table name plus a column, so a table named T gives
            // "T.FactoryID". The check box binds EditValue instead of Text.
            Binding bindidfactory = txtFactoryID.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".FactoryID");
            Binding bindfactoryname = txtFactoryName.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".FactoryName");
            Binding binddescription = txtDescription.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".Description");
            Binding bindflag = chkFlagphongbanthamchieu.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Flag");
        }
        public override void LoadData()
        {
            DataObject = new Dm_Factory(GARRERIAMain);
        }
        public override void SetControls()
        {
            txtFactoryID.SetCase(true);
            this.FocusControl = txtFactoryID;
        }
        public override void LoadLayout(Base.Systems.GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // Save-and-New is offered only while adding; when editing an existing row it is
            // hidden.
            if (FlagNew)
            {
                this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            else
            {
                this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
        }
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            // The ID can be typed only for a new record, which keeps the ID of an existing row
            // from being changed here.
            if (!FlagNew)
                txtFactoryID.Enabled = false;
            else
                txtFactoryID.Enabled = true;
        }
        /// <summary>
        /// Both lookups delegate to GetTypeDic, mapping a table name to a list form type or an
        /// edit-detail form type.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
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
        private void InitializeComponent()
        {
            this.txtFactoryID = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtDescription = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtFactoryName = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.chkFlagphongbanthamchieu = new GARRERIA.Base.Controls.GARRERIACheckCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(434, 38);
            // 
            // palMain
            // 
            this.palMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.palMain.Controls.Add(this.chkFlagphongbanthamchieu);
            this.palMain.Controls.Add(this.txtDescription);
            this.palMain.Controls.Add(this.txtFactoryName);
            this.palMain.Controls.Add(this.txtFactoryID);
            this.palMain.NoBorderColor = false;
            this.palMain.Size = new System.Drawing.Size(434, 174);
            // 
            // txtFactoryID
            // 
            this.txtFactoryID.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtFactoryID.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtFactoryID.HelpText = "";
            this.txtFactoryID.LabelText = "Mã nhóm";
            this.txtFactoryID.Location = new System.Drawing.Point(4, 15);
            this.txtFactoryID.Name = "txtFactoryID";
            this.txtFactoryID.Size = new System.Drawing.Size(409, 26);
            this.txtFactoryID.TabIndex = 4;
            this.txtFactoryID.Text = "Mã nhóm";
            // 
            // txtDescription
            // 
            this.txtDescription.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtDescription.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDescription.HelpText = "";
            this.txtDescription.LabelText = "Diễn giải";
            this.txtDescription.Location = new System.Drawing.Point(4, 79);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(409, 26);
            this.txtDescription.TabIndex = 5;
            this.txtDescription.Text = "Diễn giải";
            // 
            // txtFactoryName
            // 
            this.txtFactoryName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtFactoryName.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtFactoryName.HelpText = "";
            this.txtFactoryName.LabelText = "Trưởng nhóm";
            this.txtFactoryName.Location = new System.Drawing.Point(4, 42);
            this.txtFactoryName.Name = "txtFactoryName";
            this.txtFactoryName.Size = new System.Drawing.Size(409, 26);
            this.txtFactoryName.TabIndex = 6;
            this.txtFactoryName.Text = "Trưởng nhóm";
            // 
            // chkFlagphongbanthamchieu
            // 
            this.chkFlagphongbanthamchieu.HelpText = "";
            this.chkFlagphongbanthamchieu.LabelLenght = 1;
            this.chkFlagphongbanthamchieu.LabelText = "Flag";
            this.chkFlagphongbanthamchieu.Location = new System.Drawing.Point(4, 114);
            this.chkFlagphongbanthamchieu.Name = "chkFlagphongbanthamchieu";
            this.chkFlagphongbanthamchieu.Size = new System.Drawing.Size(409, 26);
            this.chkFlagphongbanthamchieu.TabIndex = 7;
            this.chkFlagphongbanthamchieu.Text = "Flag";
            // 
            // FrmDm_Factory_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(435, 213);
            this.Name = "FrmDm_Factory_EditDetail";
            this.Text = "FrmDm_Factory";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
