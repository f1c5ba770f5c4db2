using System;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Hotel;

namespace GARRERIA.ShareUI.Hotel
{
    public class FrmDm_Guest_Class_EditDetail : FrmDataEditDetail
    {
        private System.ComponentModel.IContainer components;
        private GARRERIACheckCom chkActive;
        private GARRERIATextCom txtGuest_ClassName;
        private GARRERIATextCom txtGuest_ClassID;

        #region Construction
        
        /// <summary>
        /// 
        /// </summary>
        public FrmDm_Guest_Class_EditDetail()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// 
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="frm"></param>
        /// <param name="isnew"></param>
        /// <param name="id"></param>
        /// <param name="condition"></param>
        public FrmDm_Guest_Class_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
			: base(ftsmain, SaveandClose, condition)
        {
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            InitializeComponent();
            LoadLayout();
            BinControls();
            SetControls();

            if (FlagNew)
            {
                NewRecord();
            }
            else
            {
                DataObject.LoadDataByID(IdValue);
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// 
        /// </summary>
        public override void BinControls()
        {
            txtGuest_ClassID.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".GUEST_CLASS_ID");
            txtGuest_ClassName.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".GUEST_CLASS_NAME");
            chkActive.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ACTIVE");
        }

        /// <summary>
        /// 
        /// </summary>
        public override void LoadData()
        {
            DataObject = new Dm_Guest_Class(GARRERIAMain, true);

        }

        /// <summary>
        /// 
        /// </summary>
        public override void SetControls()
        {
            txtGuest_ClassID.SetCase(true);
            txtGuest_ClassID.SetTextLength(DataObject.GetFieldInfo("GUEST_CLASS_ID"));
            txtGuest_ClassID.Set(GARRERIAMain, DataObject.DataTable, DataObject.TableName);
            txtGuest_ClassName.SetTextLength(DataObject.GetFieldInfo("GUEST_CLASS_NAME"));

            FocusControl = txtGuest_ClassID;
          
        }

        /// <summary>
        /// 
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            if (FlagNew)
            {
                toolbar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            else
            {
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            if (!FlagNew)
                txtGuest_ClassID.Enabled = false;
            else
                txtGuest_ClassID.Enabled = true;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override Type GetFrmDicList(string tablename)
        {
            return Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Common.GetTypeDic.GetTypeEditDetail(tablename);
        }
        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtGuest_ClassID = new GARRERIATextCom();
            this.txtGuest_ClassName = new GARRERIATextCom();
            this.chkActive = new GARRERIACheckCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(245, 26);
            // 
            // palMain
            // 
            this.palMain.Controls.Add(this.txtGuest_ClassID);
            this.palMain.Controls.Add(this.txtGuest_ClassName);
            this.palMain.Controls.Add(this.chkActive);
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(245, 58);
            // 
            // txtGuest_ClassID
            // 
            this.txtGuest_ClassID.BackColor = System.Drawing.Color.Transparent;
            this.txtGuest_ClassID.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtGuest_ClassID.HelpText = "";
            this.txtGuest_ClassID.LabelLength = 85;
            this.txtGuest_ClassID.LabelText = "Mã nhóm khách :";
            this.txtGuest_ClassID.Location = new System.Drawing.Point(6, 6);
            this.txtGuest_ClassID.Name = "txtGuest_ClassID";
            this.txtGuest_ClassID.Size = new System.Drawing.Size(165, 20);
            this.txtGuest_ClassID.TabIndex = 0;
            this.txtGuest_ClassID.Text = "Mã nhóm khách :";
            // 
            // txtGuest_ClassName
            // 
            this.txtGuest_ClassName.BackColor = System.Drawing.Color.Transparent;
            this.txtGuest_ClassName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtGuest_ClassName.HelpText = "";
            this.txtGuest_ClassName.LabelLength = 85;
            this.txtGuest_ClassName.LabelText = "Tên nhóm khách :";
            this.txtGuest_ClassName.Location = new System.Drawing.Point(6, 32);
            this.txtGuest_ClassName.Name = "txtGuest_ClassName";
            this.txtGuest_ClassName.Size = new System.Drawing.Size(232, 20);
            this.txtGuest_ClassName.TabIndex = 2;
            this.txtGuest_ClassName.Text = "Tên nhóm khách :";
            // 
            // chkActive
            // 
            this.chkActive.BackColor = System.Drawing.Color.Transparent;
            this.chkActive.HelpText = "";
            this.chkActive.LabelLenght = 44;
            this.chkActive.LabelText = "Active";
            this.chkActive.Location = new System.Drawing.Point(177, 6);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new System.Drawing.Size(64, 20);
            this.chkActive.TabIndex = 1;
            this.chkActive.Text = "Active";
            // 
            // FrmDm_Guest_Class_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(245, 84);
            this.Name = "FrmDm_Guest_Class_EditDetail";
            this.Text = "FrmDm_Guest_Class_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
