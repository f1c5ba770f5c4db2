/*
 * Edit form for one internal phone record. The full constructor records whether the record is new,
 * the parent list and the id. It then binds four editors to the PHONE, NAME, COMMENTS and ACTIVE
 * columns of DataObject's dataset. Finally it either starts a new record or loads the existing one
 * by id and locks the phone box. BinControls reads DataObject.DataSet, so DataObject must already
 * exist by then; LoadData is where this class creates it.
 */
#region

using System;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ReportBase;
using GARRERIA.ShareBusiness.POS;
using GARRERIA.ShareUI.Common;
using GARRERIA.Tools;
using System.Data;

#endregion

namespace GARRERIA.ShareUI.POS
{
    public class FrmDm_Phone_Internal_EditDetail : FrmDataEditDetail
    {
        #region Private members        

        private IContainer components = null;
        private GARRERIACheckCom chkActive;
        private GARRERIATextCom txtComments;
        private GARRERIATextCom txtName;
        #endregion

        private GARRERIATextCom txtPhone;
        #region. constructor .
        /// <summary>
        /// FrmDm_Phone_Internal_EditDetail
        /// </summary>
        public FrmDm_Phone_Internal_EditDetail()
        {
            // Builds the controls only; no data binding or record loading happens with this
            // constructor.
            InitializeComponent();
        }

        /// <summary>
        /// FrmDm_Phone_Internal_EditDetail
        /// </summary>
        public FrmDm_Phone_Internal_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            // These three values must be set before the branch below, which reads FlagNew and
            // passes IdValue to the load.
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            InitializeComponent();
            // Bindings are added before any record is created or loaded, so the editors show
            // whatever row the table holds afterward.
            BinControls();
            SetControls();
            LoadLayout();
            LayoutItems();
            // Forces the save-new toolbar button to be visible on this form.
            toolbar.SaveNewVisible = BarItemVisibility.Always;
            if (FlagNew)
                NewRecord();
            else
            {
                DataObject.LoadDataByID(IdValue);
                // For an existing record the phone value stays shown but cannot be edited.
                txtPhone.Enabled = false; 
            }
        }
        #endregion

        #region. method .  
        /// <summary>
        /// LoadData
        /// </summary>
        public override void LoadData()
        {
            DataObject = new Dm_Phone_Internal(GARRERIAMain);
        }

        public override void BinControls()
        {
            // Each binding path is the table name plus a column, e.g. a table named T gives
            // "T.PHONE", resolved against DataObject.DataSet.
            txtPhone.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".PHONE");
            txtName.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".NAME");
            txtComments.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".COMMENTS");
            chkActive.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ACTIVE");
        }

        /// <summary>
        /// No extra control setup is needed for this form.
        /// </summary>
        public override void SetControls()
        {
        }

        /// <summary>
        /// Both type lookups delegate to GetTypeDic, keyed by table name.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }

        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region. component designer .
        /// <summary>
        /// Creates the four editors inside palMain; layout stays suspended until the end so all
        /// sizes and positions apply together.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkActive = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txtPhone = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtName = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtComments = new GARRERIA.Base.Controls.GARRERIATextCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(369, 26);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.txtComments);
            this.palMain.Controls.Add(this.txtName);
            this.palMain.Controls.Add(this.txtPhone);
            this.palMain.Controls.Add(this.chkActive);
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(369, 87);
            // 
            // chkActive
            // 
            this.chkActive.BackColor = System.Drawing.Color.Transparent;
            this.chkActive.HelpText = "";
            this.chkActive.LabelLenght = 61;
            this.chkActive.LabelText = "Kích hoạt";
            this.chkActive.Location = new System.Drawing.Point(274, 6);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new System.Drawing.Size(81, 20);
            this.chkActive.TabIndex = 0;
            this.chkActive.Text = "Kích hoạt";
            // 
            // txtPhone
            // 
            this.txtPhone.BackColor = System.Drawing.Color.Transparent;
            this.txtPhone.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPhone.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPhone.HelpText = "";
            this.txtPhone.LabelText = "Số điện thoại";
            this.txtPhone.Location = new System.Drawing.Point(12, 6);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(256, 20);
            this.txtPhone.TabIndex = 1;
            this.txtPhone.Text = "Số điện thoại";
            // 
            // txtName
            // 
            this.txtName.BackColor = System.Drawing.Color.Transparent;
            this.txtName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtName.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtName.HelpText = "";
            this.txtName.LabelText = "Mô tả";
            this.txtName.Location = new System.Drawing.Point(12, 32);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(343, 20);
            this.txtName.TabIndex = 1;
            this.txtName.Text = "Mô tả";
            // 
            // txtComments
            // 
            this.txtComments.BackColor = System.Drawing.Color.Transparent;
            this.txtComments.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtComments.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtComments.HelpText = "";
            this.txtComments.LabelText = "Ghi chú";
            this.txtComments.Location = new System.Drawing.Point(12, 58);
            this.txtComments.Name = "txtComments";
            this.txtComments.Size = new System.Drawing.Size(343, 20);
            this.txtComments.TabIndex = 1;
            this.txtComments.Text = "Ghi chú";
            // 
            // FrmDm_Phone_Internal_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(369, 113);
            this.Name = "FrmDm_Phone_Internal_EditDetail";
            this.Text = "FrmDm_Phone_Internal_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
