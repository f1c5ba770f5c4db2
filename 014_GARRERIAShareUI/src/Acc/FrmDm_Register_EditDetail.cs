/*
 * Edits one register record through four bound controls: register number, registration type,
 * remark and inactive flag. The main constructor stores the new-record flag, the parent list and
 * the record id first, because the layout, binding and setup steps that follow read them. It then
 * either starts a new record or loads the record with the given id. All data flows through
 * DataObject's DataSet, which each control binds to by table and column name.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.ShareBusiness;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using GARRERIA.Base.Classes;
using GARRERIA.ShareUI.Common;

namespace GARRERIA.ShareUI.Acc
{
    /// <summary>
    /// Summary description for FrmDm_Register_EditDetail.
    /// </summary>
    public class FrmDm_Register_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail
    {
        private GARRERIA.Base.Controls.GARRERIATextCom cbxRegisterNo;
        private GARRERIA.Base.Controls.GARRERIACheckCom cbxInactive;
        private GARRERIA.Base.Controls.GARRERIATextCom cbxRemark;
        private GARRERIA.Base.Controls.GARRERIAComboCom cbxRegistType;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// This constructor builds only the controls: no business object, bindings or record are
        /// set up.
        /// </summary>
        public FrmDm_Register_EditDetail()
        {
            InitializeComponent();
        }

        public FrmDm_Register_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose,
                                                object id, string condition)
            : base(ftsmain,SaveandClose, condition)
		{
			this.FlagNew = isnew;

            this.FrmParent = frm;
            this.IdValue = id;
            
			InitializeComponent();
            this.LoadLayout();

            LayoutItems();
			BinControls();		
			SetControls();			

            // This runs last, after the controls are bound and configured.
            if (this.FlagNew)
                NewRecord();
		    else
			    this.DataObject.LoadDataByID(this.IdValue);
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
            this.cbxRegisterNo = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cbxInactive = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.cbxRemark = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cbxRegistType = new GARRERIA.Base.Controls.GARRERIAComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(758, 28);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.cbxRegisterNo);
            this.palMain.Controls.Add(this.cbxInactive);
            this.palMain.Controls.Add(this.cbxRemark);
            this.palMain.Controls.Add(this.cbxRegistType);
            this.palMain.Location = new System.Drawing.Point(0, 30);
            this.palMain.Size = new System.Drawing.Size(688, 266);
            // 
            // cbxRegisterNo
            // 
            this.cbxRegisterNo.BackColor = System.Drawing.Color.Transparent;
            this.cbxRegisterNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cbxRegisterNo.HelpText = "";
            this.cbxRegisterNo.LabelText = "Mã đăng ký";
            this.cbxRegisterNo.Location = new System.Drawing.Point(24, 16);
            this.cbxRegisterNo.Name = "cbxRegisterNo";
            this.cbxRegisterNo.Size = new System.Drawing.Size(232, 28);
            this.cbxRegisterNo.TabIndex = 0;
            this.cbxRegisterNo.Text = "Mã đăng ký";
            // 
            // cbxInactive
            // 
            this.cbxInactive.BackColor = System.Drawing.Color.Transparent;
            this.cbxInactive.HelpText = "";
            this.cbxInactive.LabelLenght = 75;
            this.cbxInactive.LabelText = "Inactive";
            this.cbxInactive.Location = new System.Drawing.Point(24, 104);
            this.cbxInactive.Name = "cbxInactive";
            this.cbxInactive.Size = new System.Drawing.Size(232, 28);
            this.cbxInactive.TabIndex = 2;
            this.cbxInactive.Text = "Inactive";
            // 
            // cbxRemark
            // 
            this.cbxRemark.BackColor = System.Drawing.Color.Transparent;
            this.cbxRemark.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cbxRemark.HelpText = "";
            this.cbxRemark.LabelText = "Diễn giải";
            this.cbxRemark.Location = new System.Drawing.Point(24, 68);
            this.cbxRemark.Name = "cbxRemark";
            this.cbxRemark.Size = new System.Drawing.Size(512, 28);
            this.cbxRemark.TabIndex = 2;
            this.cbxRemark.Text = "Diễn giải";
            // 
            // cbxRegistType
            // 
            this.cbxRegistType.BackColor = System.Drawing.Color.Transparent;
            this.cbxRegistType.HelpText = "";
            this.cbxRegistType.IsChanged = false;
            this.cbxRegistType.LabelText = "Loại ĐK";
            this.cbxRegistType.Location = new System.Drawing.Point(24, 40);
            this.cbxRegistType.Name = "cbxRegistType";
            this.cbxRegistType.Size = new System.Drawing.Size(280, 28);
            this.cbxRegistType.TabIndex = 1;
            this.cbxRegistType.Text = "Loại ĐK";
            // 
            // FrmDm_Register_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(5F, 13F);
            this.ClientSize = new System.Drawing.Size(694, 464);
            this.Name = "FrmDm_Register_EditDetail";
            this.Text = "FrmDm_Register_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

		public override void BinControls()
		{
            // Each binding path is TableName.Column inside DataObject's DataSet, so the column
            // constants must belong to that table. The checkbox binds EditValue rather than Text.
            Binding bid = this.cbxRegisterNo.Textbox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + "." + Dm_Register.RegisterNo);
            Binding ba = this.cbxRemark.Textbox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + "." + Dm_Register.Remark);
            Binding bb = this.cbxRegistType.ComboBox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + "." + Dm_Register.RegistType);
            Binding bk = this.cbxInactive.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + "." + Dm_Register.Inactive);

		}
	
		public override void LoadData()
		{
            // FlagNew is passed on so the business object knows whether it serves a new record.
            this.DataObject = new GARRERIA.ShareBusiness.Acc.Dm_Register(this.GARRERIAMain, this.FlagNew);
		}

		public override void SetControls()
		{
            // The combo takes its settings from the RegistType field info and uses the
            // RegistTypeNM column as its name column.
            this.cbxRegistType.Set(this.GARRERIAMain, this.DataObject.GetFieldInfo(Dm_Register.RegistType),
                                        this.DataObject.DataSet, this.DataObject.TableName,Dm_Register.RegistTypeNM, TbControlWidth.cbxControlWidthWhs, true);
            this.cbxRegisterNo.SetCase(true);
            this.cbxRegisterNo.SetTextLength(this.DataObject.GetFieldInfo(Dm_Register.RegisterNo));
            // Only a new record gets this extra setup against the data table, because an existing
            // record's number cannot be edited.
            if (this.FlagNew)
                this.cbxRegisterNo.Set(this.GARRERIAMain, this.DataObject.DataTable, this.DataObject.TableName);
            
            this.cbxRemark.SetTextLength(this.DataObject.GetFieldInfo(Dm_Register.Remark));

			this.FocusControl = this.cbxRegisterNo;
		}

		public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
		{
            base.LoadLayout(ftsmain);
			if (this.FlagNew)
			{
				// A form for a new record hides save-and-new, while a form for an existing record
				// always shows it.
				this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			}
			else
			{
				this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
			}
		}

        public override void UpdateInfo()
        {
            base.UpdateInfo();

            // The register number can be typed only for a new record, so an existing record's key
            // stays fixed.
            if (this.FlagNew)
            {
                this.cbxRegisterNo.Enabled = true;
            }
            else
            {
                this.cbxRegisterNo.Enabled = false;
            }
        }

        /// <summary>
        /// Both lookups hand a table name to GetTypeDic, which returns the matching list or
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
	}
}
