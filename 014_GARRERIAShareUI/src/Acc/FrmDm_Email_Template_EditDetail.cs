/*
 * Edit form for one email template record: six editors cover the template ID, email title, HTML
 * body, SMS title, SMS body and an active flag. Each editor is bound to a column of DataObject's
 * table. The main constructor records new-or-edit mode, the parent list and the record ID, then
 * builds and lays out the form and binds the editors. Last, it either starts a new record or loads
 * the existing one by ID. In edit mode the template ID is locked and the save-and-new toolbar item
 * is hidden.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Layout;
using GARRERIA.Base.Controls;

using GARRERIA.ShareBusiness.Acc;


using DevExpress.XtraReports.UI;


namespace GARRERIA.ShareUI.Acc
{
	public class FrmDm_Email_Template_EditDetail : FrmDataEditDetail
	{
		private GARRERIACheckCom chkActive;
		private GARRERIAMemoCom txtBody;
		private GARRERIATextCom txtTitle;
		private GARRERIAMemoCom txtSMS_Body;
		private GARRERIATextCom txtSMS_Title;
		private GARRERIATextCom txtTemplate_ID;
		private System.ComponentModel.IContainer components = null;

		
		public FrmDm_Email_Template_EditDetail()
		{
			
			InitializeComponent();
		}

		public FrmDm_Email_Template_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition): 
			base(ftsmain, SaveandClose, condition)
		{
			// Mode, parent and ID are assigned before any setup call, because the later steps read
			// them, including the final new-or-load branch.
			this.FlagNew = isnew;
			this.FrmParent = frm;
			this.IdValue = id;

			InitializeComponent();
			base.LoadLayout();
			
			LayoutItems();

			// Binding reads DataObject.DataSet and TableName, so DataObject must already exist
			// when this runs.
			BinControls();
			SetControls();
			
			// Create mode starts a blank record; otherwise the row matching IdValue is loaded, and
			// the bound editors then show it.
			if (FlagNew) NewRecord();
			else DataObject.LoadDataByID(IdValue);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		public override void LayoutItems()
		{
			FlowLayout m_Layout = new FlowLayout();
			m_Layout.ContainerControl = panelmain;	
			m_Layout.TopMargin = 15;		
			m_Layout.BottomMargin = 5;
			m_Layout.VGap = 3;
			m_Layout.HorzNearMargin = 15;		
			m_Layout.HGap = 10;
			m_Layout.AutoLayout = true;
			m_Layout.Alignment = FlowAlignment.Near;
		}

		#region Component Designer generated code
		private void InitializeComponent() {
            this.chkActive = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txtTemplate_ID = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtTitle = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtBody = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.txtSMS_Title = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtSMS_Body = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(8, 12, 8, 12);
            this.toolbar.Size = new System.Drawing.Size(1095, 37);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.palMain.Controls.Add(this.chkActive);
            this.palMain.Controls.Add(this.txtTemplate_ID);
            this.palMain.Controls.Add(this.txtTitle);
            this.palMain.Controls.Add(this.txtBody);
            this.palMain.Controls.Add(this.txtSMS_Title);
            this.palMain.Controls.Add(this.txtSMS_Body);
            this.palMain.Location = new System.Drawing.Point(0, 37);
            this.palMain.Margin = new System.Windows.Forms.Padding(5, 8, 5, 8);
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(1095, 493);
            // 
            // chkActive
            // 
            this.chkActive.HelpText = "";
            this.chkActive.LabelLenght = 126;
            this.chkActive.LabelText = "Active";
            this.chkActive.Location = new System.Drawing.Point(11, 15);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new System.Drawing.Size(144, 35);
            this.chkActive.TabIndex = 5;
            this.chkActive.Text = "Active";
            // 
            // txtTemplate_ID
            // 
            this.txtTemplate_ID.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTemplate_ID.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTemplate_ID.HelpText = "";
            this.txtTemplate_ID.LabelLength = 120;
            this.txtTemplate_ID.LabelText = "Mã Template:";
            this.txtTemplate_ID.Location = new System.Drawing.Point(216, 15);
            this.txtTemplate_ID.Name = "txtTemplate_ID";
            this.txtTemplate_ID.Size = new System.Drawing.Size(323, 35);
            this.txtTemplate_ID.TabIndex = 6;
            this.txtTemplate_ID.Text = "Mã Template:";
            // 
            // txtTitle
            // 
            this.txtTitle.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTitle.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTitle.HelpText = "";
            this.txtTitle.LabelLength = 90;
            this.txtTitle.LabelText = "Tiêu đề:";
            this.txtTitle.Location = new System.Drawing.Point(563, 15);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(559, 35);
            this.txtTitle.TabIndex = 7;
            this.txtTitle.Text = "Tiêu đề:";
            // 
            // txtBody
            // 
            this.txtBody.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtBody.HelpText = "";
            this.txtBody.LabelLength = 1060;
            this.txtBody.LabelPosition = GARRERIA.Base.Controls.Position.Top;
            this.txtBody.LabelText = "Body - Mã html:";
            this.txtBody.Location = new System.Drawing.Point(759, 0);
            this.txtBody.Name = "txtBody";
            this.txtBody.Size = new System.Drawing.Size(1060, 378);
            this.txtBody.TabIndex = 8;
            this.txtBody.Text = "Body - Mã html:";
            // 
            // txtSMS_Title
            // 
            this.txtSMS_Title.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtSMS_Title.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtSMS_Title.HelpText = "";
            this.txtSMS_Title.LabelLength = 90;
            this.txtSMS_Title.LabelText = "SMS Tiêu đề:";
            this.txtSMS_Title.Location = new System.Drawing.Point(563, 15);
            this.txtSMS_Title.Name = "txtSMS_Title";
            this.txtSMS_Title.Size = new System.Drawing.Size(559, 35);
            this.txtSMS_Title.TabIndex = 7;
            this.txtSMS_Title.Text = "SMS Tiêu đề:";
            // 
            // txtSMS_Body
            // 
            this.txtSMS_Body.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtSMS_Body.HelpText = "";
            this.txtSMS_Body.LabelLength = 1060;
            this.txtSMS_Body.LabelPosition = GARRERIA.Base.Controls.Position.Top;
            this.txtSMS_Body.LabelText = "SMS Body:";
            this.txtSMS_Body.Location = new System.Drawing.Point(759, 0);
            this.txtSMS_Body.Name = "txtSMS_Body";
            this.txtSMS_Body.Size = new System.Drawing.Size(1060, 378);
            this.txtSMS_Body.TabIndex = 8;
            this.txtSMS_Body.Text = "SMS Body:";
            // 
            // FrmDm_Email_Template_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.ClientSize = new System.Drawing.Size(1095, 530);
            this.Margin = new System.Windows.Forms.Padding(8, 12, 8, 12);
            this.Name = "FrmDm_Email_Template_EditDetail";
            this.Text = "FrmDm_Email_Template_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion


		#region Common
		/// <summary>
		/// Each binding uses the "Table.Column" data member on the one shared DataSet, so all six
		/// editors follow the same current row of DataObject's table.
		/// </summary>
		public override void BinControls() 
		{
			this.txtTemplate_ID.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".TEMPLATE_ID");
			this.txtTitle.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".TITLE");
			this.txtBody.Memo.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".BODY");
			this.txtSMS_Title.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".SMS_TITLE");
			this.txtSMS_Body.Memo.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".SMS_BODY");
			this.chkActive.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ACTIVE");
		}
		
		public override void LoadData()
		{
			DataObject = new Dm_Email_Template(GARRERIAMain, true);
		}
		
		public override void SetControls()
		{
			
		}		
		
		public override void UpdateInfo() 
		{
			base.UpdateInfo();
			// The template ID can be typed only while creating a record; for an existing record
			// the field is read-only.
			if(!this.FlagNew)
			{
				txtTemplate_ID.Enabled = false;
			}
			else
			{
				txtTemplate_ID.Enabled = true;
			}
		}
		
		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);

			// Save-and-new is offered only in create mode and hidden when editing an existing
			// record.
			if(FlagNew)
				toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
			else
				toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
		}


		public override Type GetFrmDicList(string tablename)
		{
			return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
		}

		public override Type GetFrmDicEditDetail(string tablename)
		{
			return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
		}

		#endregion

		
	}
}
