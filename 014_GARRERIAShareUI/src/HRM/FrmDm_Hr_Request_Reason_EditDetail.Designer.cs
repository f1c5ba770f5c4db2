using DevExpress.XtraBars;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.HR;
using System;
using System.Windows.Forms;

namespace GARRERIA.ShareUI.HRM
{
    public class FrmDm_Hr_Request_Reason_EditDetail : FrmDataEditDetail
    {
        public GARRERIA.ShareBusiness.HR.Dm_Hr_Request_Reason mDm_Hr_Request_Reason;
        private System.ComponentModel.IContainer components = null;
        private GARRERIATextCom txtTcom_dgl_code_input;
        private GARRERIATextCom txtTcom_dgl_name_input;
        private GARRERIATextCom txtTcom_dgl_code;
        private GARRERIAMemoCom txtTcom_description;
        private GARRERIACheckCom txtFlg_close;
        private GARRERIATextCom txtFlg_user_create;
        private GARRERIANameIDCom txtTcom_request_reason_id;
        public string mCondition = string.Empty;

        public FrmDm_Hr_Request_Reason_EditDetail()
        {
            InitializeComponent();
        }

        /// <param name="ftsmain"></param>
        /// <param name="frm"></param>
        /// <param name="isnew"></param>
        /// <param name="SaveandClose"></param>
        /// <param name="id"></param>
        /// <param name="condition"></param>
        public FrmDm_Hr_Request_Reason_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            :base(ftsmain, SaveandClose, condition)
        {
            this.FlagNew = isnew;
            this.FrmParent = frm as GARRERIAForm;
            this.IdValue = id;
            
            InitializeComponent();
            this.LoadLayout();
            LayoutItems();
            this.BinControls();
            this.SetControls();

            if (FlagNew)
            {
                NewRecord();
            }
            else
            {
                this.DataObject.LoadDataByID(IdValue);
            }
        }

        public override void BinControls()
        {
            Binding bindtcom_dgl_code_input = txtTcom_dgl_code_input.Textbox.DataBindings.Add("Tag", this.DataObject.DataSet, this.DataObject.TableName + "." + "tcom_dgl_code_input");
            Binding bindtcom_dgl_name_input = txtTcom_dgl_name_input.Textbox.DataBindings.Add("Tag", this.DataObject.DataSet, this.DataObject.TableName + "." + "tcom_dgl_name_input");
            Binding bindtcom_dgl_code = txtTcom_dgl_code.Textbox.DataBindings.Add("Tag", this.DataObject.DataSet, this.DataObject.TableName + "." + "tcom_dgl_code");
            Binding bindtcom_description = txtTcom_description.Memo.DataBindings.Add("Tag", this.DataObject.DataSet, this.DataObject.TableName + "." + "tcom_description");
            Binding bindflg_close = txtFlg_close.CheckBox.DataBindings.Add("Tag", this.DataObject.DataSet, this.DataObject.TableName + "." + "flg_close");
            Binding bindtcom_request_reason_id = txtTcom_request_reason_id.txtID.DataBindings.Add("Tag", this.DataObject.DataSet, this.DataObject.TableName + "." + "tcom_request_reason_id");
            Binding binduser_create = txtFlg_user_create.Textbox.DataBindings.Add("Tag", this.DataObject.DataSet, this.DataObject.TableName + "." + "user_created");
        }

        public override void LoadData()
        {
            if (mDm_Hr_Request_Reason == null)
            {
                DataObject = new Dm_Hr_Request_Reason(this.GARRERIAMain, Convert.ToInt32("0") == 1);
                mDm_Hr_Request_Reason = (Dm_Hr_Request_Reason)DataObject;
            }
            else
            {
                if ((this.GARRERIAMain).IsMultiOrganization)
                {
                    mCondition = mDm_Hr_Request_Reason.mOrganizationFilter;
                }
                else
                {
                     mCondition = "1>2";
                }
                mDm_Hr_Request_Reason.LoadData();
            }
        }

        public override void SetControls()
        {
            txtTcom_request_reason_id.Set(this.GARRERIAMain, this.DataObject.DataSet, "tcom_request_reason_id", ListType.GRID, mCondition);
            
            txtTcom_dgl_code_input.SetCase(Convert.ToInt32("1") == 1);
            txtTcom_dgl_code_input.SetTextLength(DataObject.GetFieldInfo("tcom_dgl_code_input"));
            txtTcom_dgl_name_input.SetTextLength(DataObject.GetFieldInfo("tcom_dgl_name_input"));

            FocusControl = txtTcom_dgl_code_input;
            
        }

        /// <param name="ftsmain"></param>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            if (FlagNew)
            {
                toolbar.SaveNewVisible = BarItemVisibility.Always;
            }
            else
            {
                toolbar.SaveNewVisible = BarItemVisibility.Never;
            }
        }

        public override void UpdateInfo()
        {
            base.UpdateInfo();
            
            if (!FlagNew)
            {
                 // KeyField
                txtTcom_dgl_code_input.Enabled = Convert.ToInt32("0") == 1;
            }
            else
            {
                // KeyField
                txtTcom_dgl_code_input.Enabled = Convert.ToInt32("1") == 1;
            }

            
        }

        private void Changed_txtTcom_request_reason_code_input_Leave(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessMa();
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    this.BindingContext[((ObjectBase)mDm_Hr_Request_Reason).DataSet, ((ObjectBase)mDm_Hr_Request_Reason).TableName].EndCurrentEdit();
                }
            }
            catch (GARRERIAException garreriaEx)
            {
                GARRERIAMain.ExceptionManager.ProcessException(garreriaEx);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void Changed_txtTcom_request_reason_id_Lookup(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessLookup();
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    this.BindingContext[((ObjectBase)mDm_Hr_Request_Reason).DataSet, ((ObjectBase)mDm_Hr_Request_Reason).TableName].EndCurrentEdit();
                }
            }
            catch (GARRERIAException garreriaEx)
            {
                GARRERIAMain.ExceptionManager.ProcessException(garreriaEx);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <param name="tablename"></param>
        /// <returns></returns>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <param name="tablename"></param>
        /// <returns></returns>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                    this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtTcom_dgl_code_input = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtTcom_dgl_name_input = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtTcom_dgl_code = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtFlg_user_create = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtFlg_close = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txtTcom_description = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.txtTcom_request_reason_id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(652, 24);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = false;
            this.palMain.Controls.Add(this.txtTcom_request_reason_id);
            this.palMain.Controls.Add(this.txtTcom_description);
            this.palMain.Controls.Add(this.txtFlg_close);
            this.palMain.Controls.Add(this.txtTcom_dgl_code_input);
            this.palMain.Controls.Add(this.txtTcom_dgl_name_input);
            this.palMain.Controls.Add(this.txtFlg_user_create);
            this.palMain.Controls.Add(this.txtTcom_dgl_code);
            this.palMain.NoBorderColor = false;
            this.palMain.Size = new System.Drawing.Size(640, 350);
            // 
            // txtTcom_dgl_code_input
            // 
            this.txtTcom_dgl_code_input.BackColor = System.Drawing.Color.Transparent;
            this.txtTcom_dgl_code_input.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTcom_dgl_code_input.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTcom_dgl_code_input.HelpText = "";
            this.txtTcom_dgl_code_input.LabelLength = 100;
            this.txtTcom_dgl_code_input.LabelText = "Mã yêu cầu(*):";
            this.txtTcom_dgl_code_input.Location = new System.Drawing.Point(5, 95);
            this.txtTcom_dgl_code_input.Name = "txtTcom_dgl_code_input";
            this.txtTcom_dgl_code_input.Size = new System.Drawing.Size(620, 25);
            this.txtTcom_dgl_code_input.TabIndex = 3;
            this.txtTcom_dgl_code_input.Text = "Mã yêu cầu(*):";
            // 
            // txtTcom_dgl_name_input
            // 
            this.txtTcom_dgl_name_input.BackColor = System.Drawing.Color.Transparent;
            this.txtTcom_dgl_name_input.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTcom_dgl_name_input.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTcom_dgl_name_input.HelpText = "";
            this.txtTcom_dgl_name_input.LabelLength = 100;
            this.txtTcom_dgl_name_input.LabelText = "Tên yêu cầu(*):";
            this.txtTcom_dgl_name_input.Location = new System.Drawing.Point(5, 120);
            this.txtTcom_dgl_name_input.Name = "txtTcom_dgl_name_input";
            this.txtTcom_dgl_name_input.Size = new System.Drawing.Size(620, 25);
            this.txtTcom_dgl_name_input.TabIndex = 4;
            this.txtTcom_dgl_name_input.Text = "Tên yêu cầu(*):";
            // 
            // txtTcom_dgl_code
            // 
            this.txtTcom_dgl_code.BackColor = System.Drawing.Color.Transparent;
            this.txtTcom_dgl_code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTcom_dgl_code.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTcom_dgl_code.HelpText = "";
            this.txtTcom_dgl_code.LabelLength = 100;
            this.txtTcom_dgl_code.LabelText = "Mã viết tắt:";
            this.txtTcom_dgl_code.Location = new System.Drawing.Point(5, 145);
            this.txtTcom_dgl_code.Name = "txtTcom_dgl_code";
            this.txtTcom_dgl_code.Size = new System.Drawing.Size(620, 25);
            this.txtTcom_dgl_code.TabIndex = 5;
            this.txtTcom_dgl_code.Text = "Mã viết tắt:";
            // 
            // txtFlg_close
            // 
            this.txtFlg_close.BackColor = System.Drawing.Color.Transparent;
            this.txtFlg_close.HelpText = "";
            this.txtFlg_close.LabelLenght = 100;
            this.txtFlg_close.LabelText = "Đóng:";
            this.txtFlg_close.Location = new System.Drawing.Point(5, 203);
            this.txtFlg_close.Name = "txtFlg_close";
            this.txtFlg_close.Size = new System.Drawing.Size(620, 25);
            this.txtFlg_close.TabIndex = 6;
            this.txtFlg_close.Text = "Đóng:";
            // 
            // txtTcom_description
            // 
            this.txtTcom_description.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTcom_description.HelpText = "";
            this.txtTcom_description.LabelLength = 100;
            this.txtTcom_description.LabelPosition = GARRERIA.Base.Controls.Position.Top;
            this.txtTcom_description.LabelText = "Diễn giải:";
            this.txtTcom_description.Location = new System.Drawing.Point(5, 228);
            this.txtTcom_description.Name = "txtTcom_description";
            this.txtTcom_description.Size = new System.Drawing.Size(620, 100);
            this.txtTcom_description.TabIndex = 7;
            this.txtTcom_description.Text = "Diễn giải:";
            // 
            // txtFlg_user_create
            // 
            this.txtFlg_user_create.BackColor = System.Drawing.Color.Transparent;
            this.txtFlg_user_create.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtFlg_user_create.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtFlg_user_create.HelpText = "";
            this.txtFlg_user_create.LabelLength = 100;
            this.txtFlg_user_create.LabelText = "Người khởi tạo:";
            this.txtFlg_user_create.Location = new System.Drawing.Point(5, 171);
            this.txtFlg_user_create.Name = "txtFlg_user_create";
            this.txtFlg_user_create.Size = new System.Drawing.Size(620, 25);
            this.txtFlg_user_create.TabIndex = 9;
            this.txtFlg_user_create.Text = "Người khởi tạo:";
            // 
            // txtTcom_request_reason_id
            // 
            this.txtTcom_request_reason_id.BackColor = System.Drawing.Color.Transparent;
            this.txtTcom_request_reason_id.DisplayName = "";
            this.txtTcom_request_reason_id.HelpText = "";
            this.txtTcom_request_reason_id.IsChanged = false;
            this.txtTcom_request_reason_id.LabelLength = 100;
            this.txtTcom_request_reason_id.LabelText = "Designed Grade:";
            this.txtTcom_request_reason_id.Location = new System.Drawing.Point(5, 70);
            this.txtTcom_request_reason_id.Name = "txtTcom_request_reason_id";
            this.txtTcom_request_reason_id.Size = new System.Drawing.Size(620, 25);
            this.txtTcom_request_reason_id.TabIndex = 8;
            this.txtTcom_request_reason_id.Text = "Designed Grade:";
            this.txtTcom_request_reason_id.TextIDLength = 120;
            this.txtTcom_request_reason_id.TextNameLength = 165;
            this.txtTcom_request_reason_id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Changed_txtTcom_request_reason_id_Lookup);
            this.txtTcom_request_reason_id.Leave += new System.EventHandler(this.Changed_txtTcom_request_reason_code_input_Leave);
            // 
            // FrmDm_Hr_Request_Reason_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(652, 373);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "FrmDm_Hr_Request_Reason_EditDetail";
            this.Text = "FrmDm_Hr_Request_Reason_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
    }
}
