using GARRERIA.ShareUI.Common;
namespace GARRERIA.ShareUI.HRM
{
    public class FrmDm_Hr_Work_Place : GARRERIA.Base.Forms.FrmDataEditDetail
    {
        private System.ComponentModel.IContainer components = null;

        public FrmDm_Hr_Work_Place()
        {
            InitializeComponent();
        }

        public FrmDm_Hr_Work_Place(GARRERIA.Base.Systems.GARRERIAMain ftsmain, GARRERIA.Base.Forms.FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            InitializeComponent();
            LoadLayout();
            LayoutItems();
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

        public override void BinControls()
        {
            txtWork_Place_ID.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".WORK_PLACE_ID");
            txtWork_Place_Name.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".WORK_PLACE_NAME");
        }

        public override void LoadData()
        {
            DataObject = new GARRERIA.ShareBusiness.HR.Dm_Hr_Work_Place(GARRERIAMain, true);
        }

        public override void SetControls()
        {
            txtWork_Place_ID.SetCase(true);
            txtWork_Place_ID.SetTextLength(DataObject.GetFieldInfo("WORK_PLACE_ID"));
            txtWork_Place_Name.SetTextLength(DataObject.GetFieldInfo("WORK_PLACE_NAME"));
            FocusControl = txtWork_Place_ID;
        } 
        
        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {            base.LoadLayout(ftsmain);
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
            if (FlagNew == false)
            {
                txtWork_Place_ID.Enabled = false;
            }
            else
            {
                txtWork_Place_ID.Enabled = true;
            }
        }

        public override System.Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }

        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        } 

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            txtWork_Place_ID = new GARRERIA.Base.Controls.GARRERIATextCom();
            txtWork_Place_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
            chkActive = new GARRERIA.Base.Controls.GARRERIACheckCom();
            ((System.ComponentModel.ISupportInitialize)palMain).BeginInit();
            palMain.SuspendLayout();
            SuspendLayout();
            // 
            // toolbar
            // 
            toolbar.Size = new System.Drawing.Size(364, 26);
            // 
            // palMain
            // 
            palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            palMain.Appearance.Options.UseBackColor = true;
            palMain.Controls.Add(chkActive);
            palMain.Controls.Add(txtWork_Place_ID);
            palMain.Controls.Add(txtWork_Place_Name);
            palMain.NoBorderColor = true;
            palMain.Size = new System.Drawing.Size(364, 93);
            // 
            // txtWork_Place_ID
            // 
            txtWork_Place_ID.BackColor = System.Drawing.Color.Transparent;
            txtWork_Place_ID.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            txtWork_Place_ID.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtWork_Place_ID.HelpText = "";
            txtWork_Place_ID.LabelLength = 90;
            txtWork_Place_ID.LabelText = "Mã nơi làm việc";
            txtWork_Place_ID.Location = new System.Drawing.Point(8, 10);
            txtWork_Place_ID.Name = "txtWork_Place_ID";
            txtWork_Place_ID.Size = new System.Drawing.Size(219, 20);
            txtWork_Place_ID.TabIndex = 0;
            txtWork_Place_ID.Text = "Mã nơi làm việc";
            // 
            // txtWork_Place_Name
            // 
            txtWork_Place_Name.BackColor = System.Drawing.Color.Transparent;
            txtWork_Place_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            txtWork_Place_Name.HelpText = "";
            txtWork_Place_Name.LabelLength = 90;
            txtWork_Place_Name.LabelText = "Tên nơi làm việc";
            txtWork_Place_Name.Location = new System.Drawing.Point(8, 37);
            txtWork_Place_Name.Name = "txtWork_Place_Name";
            txtWork_Place_Name.Size = new System.Drawing.Size(343, 20);
            txtWork_Place_Name.TabIndex = 1;
            txtWork_Place_Name.Text = "Tên nơi làm việc";
            // 
            // chkActive
            // 
            chkActive.BackColor = System.Drawing.Color.Transparent;
            chkActive.HelpText = "";
            chkActive.LabelLenght = 83;
            chkActive.LabelText = "Kích hoạt";
            chkActive.Location = new System.Drawing.Point(248, 11);
            chkActive.Name = "chkActive";
            chkActive.Size = new System.Drawing.Size(103, 17);
            chkActive.TabIndex = 2;
            chkActive.Text = "Kích hoạt";
            // 
            // FrmDm_Hr_Work_Place
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(364, 119);
            Name = "FrmDm_Hr_Work_Place";
            Text = "FrmDm_Hr_Work_Place";
            ((System.ComponentModel.ISupportInitialize)palMain).EndInit();
            palMain.ResumeLayout(false);
            ResumeLayout(false);
        }


        #endregion

        private GARRERIA.Base.Controls.GARRERIATextCom txtWork_Place_ID;
        private GARRERIA.Base.Controls.GARRERIATextCom txtWork_Place_Name;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkActive;

    }
}
