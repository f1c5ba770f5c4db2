/*
 * Shows one notification log record in a read-only detail form. The main constructor stores the
 * new-record flag, parent list form and record id, and builds the designer controls. It then sets
 * up layout, binds each control to a column of the data object's table and fills the notification
 * type combo. Last, it loads the record by id into the bound DataSet. The save, new, edit, delete
 * and copy buttons are hidden, UpdateRecord writes nothing back and CheckChanged reports no
 * change, so closing the form never asks to save.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using System.Windows;
using DevExpress.XtraLayout;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMUI.Systems;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// Summary description for FrmHr_Notifications_Log_EditDetail.
    /// </summary>
    public class FrmHr_Notifications_Log_EditDetail : FrmDataEditDetail
    {
        //BDS
        HRMBusiness.HR.Hr_Notifications_Log _Hr_Notifications_LogBDS;

		#region Define Variable
		/// <summary>
		/// Designer container that Dispose releases; it is only disposed when not null.
		/// </summary>
		private System.ComponentModel.IContainer components;		
		/// <summary>
		/// The four memo controls sit in the right-hand column (x = 392) and hold the longer texts;
		/// the text, date, combo and check controls sit in the left column (x = 16).
		/// </summary>
		private GARRERIA.Base.Controls.GARRERIAMemoCom UserName;
		private GARRERIA.Base.Controls.GARRERIAMemoCom HstateMonitor;
		private GARRERIA.Base.Controls.GARRERIAMemoCom ContentError;
		private GARRERIA.Base.Controls.GARRERIAMemoCom ContentSend;
		private GARRERIA.Base.Controls.GARRERIATextCom txtTitle;
		private GARRERIA.Base.Controls.GARRERIATextCom txtModule;
		private GARRERIA.Base.Controls.GARRERIADateCom dtTimeSend;
		private GARRERIA.Base.Controls.GARRERIATextCom txtEmailSend;
		private GARRERIA.Base.Controls.GARRERIATextCom txtNotificationsCode;
		private GARRERIA.Base.Controls.GARRERIACheckCom IsStatusSend;
		private GARRERIA.Base.Controls.GARRERIAComboCom cmbNotifications_Type;
		private GARRERIA.Base.Controls.GARRERIACheckCom IsStatusMonitor;
		private GARRERIA.Base.Controls.GARRERIATextCom txtIdReferences;

		/// <summary>
		/// Builds only the controls: no layout, binding or data load happens here, so a form made
		/// this way shows no record.
		/// </summary>
		public FrmHr_Notifications_Log_EditDetail()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		#endregion
		
		#region Contructor
			
		public FrmHr_Notifications_Log_EditDetail(GARRERIA.Base.Systems.GARRERIAMain ftsmain,	GARRERIA.Base.Forms.FrmDataList frm, bool isnew, bool SaveandClose,object id, string condition)
			: base(ftsmain, SaveandClose, condition)
		{			
			// These values are set before the controls and bindings are built so the later steps
			// can read them.
			FlagNew=isnew;
			FrmParent=frm;
			IdValue=id ;				
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// Order matters: InitializeComponent must create the controls before layout and
			// binding touch them, and the record is loaded last so the bound controls show it.
			LoadLayout();
			LayoutItems();
			BinControls();
			SetControls();
			//----Load Data---
			DataObject.LoadDataByID(IdValue);
		}
		#endregion
		
		#region Override Function

		/// <summary>
		/// Load Data
		/// </summary>
		public override void LoadData() 
		{
            // Creates the business object that owns the DataSet. BinControls reads
            // DataObject.DataSet, so this object must exist before binding.
            DataObject = new Hr_Notifications_Log(GARRERIAMain);
			// Keeps a typed reference to the same object so log-specific members are reachable
			// without casting again.
			_Hr_Notifications_LogBDS = (HRMBusiness.HR.Hr_Notifications_Log)DataObject;
		}

		/// <summary>
		/// Khai bao cac Relationship Binding
		/// </summary>
		public override void BinControls()
		{

			// Each binding links the editor's EditValue to a data member of the form
			// "TableName.Column". For example, a table named T gives "T." followed by the column
			// constant. Values loaded later by LoadDataByID then appear in the control.
			dtTimeSend.DateTime.DataBindings.Add("EditValue", DataObject.DataSet,
				DataObject.TableName + "."+Hr_Notifications_Log.COLUMN_TIMESEND);

			txtIdReferences.Textbox.DataBindings.Add("EditValue", DataObject.DataSet,
				DataObject.TableName + "."+Hr_Notifications_Log.COLUMN_IDREFERENCES);

			txtTitle.Textbox.DataBindings.Add("EditValue", DataObject.DataSet,
				DataObject.TableName + "."+Hr_Notifications_Log.COLUMN_TITLE);

			UserName.Memo.DataBindings.Add("EditValue", DataObject.DataSet,
				DataObject.TableName + "."+Hr_Notifications_Log.COLUMN_USERNAME);

			HstateMonitor.Memo.DataBindings.Add("EditValue", DataObject.DataSet,
				DataObject.TableName + "."+Hr_Notifications_Log.COLUMN_HSTATEMONITOR);

			ContentSend.Memo.DataBindings.Add("EditValue", DataObject.DataSet,
				DataObject.TableName + "."+Hr_Notifications_Log.COLUMN_CONTENTSEND);

			ContentError.Memo.DataBindings.Add("EditValue", DataObject.DataSet,
				DataObject.TableName + "."+Hr_Notifications_Log.COLUMN_CONTENTERROR);

			// The combo holds the type value, and SetControls fills its items.
			cmbNotifications_Type.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet,
				DataObject.TableName + "."+Hr_Notifications_Log.COLUMN_NOTIFICATIONS_TYPE);

			txtModule.Textbox.DataBindings.Add("EditValue", DataObject.DataSet,
				DataObject.TableName + "."+Hr_Notifications_Log.COLUMN_MODULE);

			txtEmailSend.Textbox.DataBindings.Add("EditValue", DataObject.DataSet,
				DataObject.TableName + "."+Hr_Notifications_Log.COLUMN_EMAILSEND);

			IsStatusSend.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet,
				DataObject.TableName + "."+Hr_Notifications_Log.COLUMN_ISSTATUSSEND);

			IsStatusMonitor.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet,
				DataObject.TableName + "."+Hr_Notifications_Log.COLUMN_ISSTATUSMONITOR);

			txtNotificationsCode.Textbox.DataBindings.Add("EditValue", DataObject.DataSet,
				DataObject.TableName + "."+Hr_Notifications_Log.COLUMN_NOTIFICATIONSCODE);
		}		
		#endregion
        /// <summary>
        /// Thiết lập control
        /// </summary>        
		public override void SetControls()
		{
            // The combo items come from Hr_Notifications_Type for the current GARRERIAMain.
            cmbNotifications_Type.Set(GARRERIA.HRMBusiness.HR.Hr_Notifications_Type.GetNotifications_Type(GARRERIAMain));
        }

		/// <summary>
		/// Phan Load Layout
		/// </summary>
		/// <param name="ftsmain"></param>
		public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
		{
			// The base layout runs first, so the visibility changes below override whatever it
			// sets.
			base.LoadLayout(ftsmain);
			
			// Every editing action is hidden, so the form can only display the record.
			toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			toolbar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			toolbar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			toolbar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			toolbar.SaveVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			toolbar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			
			// Both editing and display use day/month/year followed by 24-hour time with seconds.
			dtTimeSend.DateTime.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm:ss";
			dtTimeSend.DateTime.Properties.Mask.UseMaskAsDisplayFormat = true;
			// txtModule, txtEmailSend, txtNotificationsCode and the two check boxes are not set
			// read-only here.
			cmbNotifications_Type.ComboBox.Properties.ReadOnly = true;
			dtTimeSend.DateTime.Properties.ReadOnly = true;
			txtIdReferences.Textbox.Properties.ReadOnly = true;
			txtTitle.Textbox.Properties.ReadOnly = true;
			UserName.Memo.Properties.ReadOnly = true;
			HstateMonitor.Memo.Properties.ReadOnly = true;
			ContentSend.Memo.Properties.ReadOnly = true;
			ContentError.Memo.Properties.ReadOnly = true;

		}
        /// <summary>
        /// Left empty, so no control value is ever copied back into the record.
        /// </summary>
        public override void UpdateRecord()
        {
            //do nothing
        }

        /// <summary>
        /// Lay trang thai du lieu co duoc thay doi hay khong
        /// </summary>
        /// <returns>Trạng thai du lieu co duoc thay doi hay khong</returns>
        public override ChangedStatus CheckChanged()
        {
            // EndEdit is called before returning NoChange, which is returned on every call, so the
            // caller never treats the form as modified.
            EndEdit();
            return ChangedStatus.NoChange;
        }
        /// <summary>
        /// Hàm khởi tạo các Form Detail theo Dictionary
        /// </summary>
        /// <param name="tablename">Tên table trong database</param>
        /// <returns>Trả về Type form chi tiết</returns>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            // The type is looked up by table name in the HRM dictionary.
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Hàm khởi tạo danh sách List theo Dictionary
        /// </summary>
        /// <param name="tablename">Tên table trong database</param>
        /// <returns>Tra ve Type form danh sach</returns>
        public override Type GetFrmDicList(string tablename)
        {
            // The list form type comes from the shared dictionary instead of the HRM one.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit dispose, not during
			// finalization.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base form releases its own resources after this form's components.
			base.Dispose( disposing );
		}
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.dtTimeSend = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtIdReferences = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtTitle = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.UserName = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.HstateMonitor = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.ContentSend = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.ContentError = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.txtModule = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtEmailSend = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtNotificationsCode = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cmbNotifications_Type = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.IsStatusSend = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.IsStatusMonitor = new GARRERIA.Base.Controls.GARRERIACheckCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(734, 23);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.IsStatusMonitor);
            this.palMain.Controls.Add(this.cmbNotifications_Type);
            this.palMain.Controls.Add(this.txtNotificationsCode);
            this.palMain.Controls.Add(this.IsStatusSend);
            this.palMain.Controls.Add(this.txtEmailSend);
            this.palMain.Controls.Add(this.txtModule);
            this.palMain.Controls.Add(this.ContentError);
            this.palMain.Controls.Add(this.ContentSend);
            this.palMain.Controls.Add(this.HstateMonitor);
            this.palMain.Controls.Add(this.UserName);
            this.palMain.Controls.Add(this.txtTitle);
            this.palMain.Controls.Add(this.txtIdReferences);
            this.palMain.Controls.Add(this.dtTimeSend);
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(734, 496);
            // 
            // dtTimeSend
            // 
            this.dtTimeSend.BackColor = System.Drawing.Color.Transparent;
            this.dtTimeSend.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtTimeSend.HelpText = "";
            this.dtTimeSend.IsChanged = false;
            this.dtTimeSend.LabelText = "TimeSend";
            this.dtTimeSend.Location = new System.Drawing.Point(16, 128);
            this.dtTimeSend.Name = "dtTimeSend";
            this.dtTimeSend.Size = new System.Drawing.Size(320, 20);
            this.dtTimeSend.TabIndex = 53;
            this.dtTimeSend.Text = "TimeSend";
            // 
            // txtIdReferences
            // 
            this.txtIdReferences.BackColor = System.Drawing.Color.Transparent;
            this.txtIdReferences.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtIdReferences.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtIdReferences.HelpText = "";
            this.txtIdReferences.LabelText = "IdReferences";
            this.txtIdReferences.Location = new System.Drawing.Point(16, 272);
            this.txtIdReferences.Name = "txtIdReferences";
            this.txtIdReferences.Size = new System.Drawing.Size(320, 20);
            this.txtIdReferences.TabIndex = 55;
            this.txtIdReferences.Text = "IdReferences";
            // 
            // txtTitle
            // 
            this.txtTitle.BackColor = System.Drawing.Color.Transparent;
            this.txtTitle.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTitle.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTitle.HelpText = "";
            this.txtTitle.LabelText = "Title";
            this.txtTitle.Location = new System.Drawing.Point(16, 152);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(320, 20);
            this.txtTitle.TabIndex = 58;
            this.txtTitle.Text = "Title";
            // 
            // UserName
            // 
            this.UserName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.UserName.HelpText = "";
            this.UserName.LabelLength = 80;
            this.UserName.LabelPosition = GARRERIA.Base.Controls.Position.Left;
            this.UserName.LabelText = "UserName";
            this.UserName.Location = new System.Drawing.Point(392, 8);
            this.UserName.Name = "UserName";
            this.UserName.Size = new System.Drawing.Size(336, 60);
            this.UserName.TabIndex = 61;
            this.UserName.Text = "UserName";
            // 
            // HstateMonitor
            // 
            this.HstateMonitor.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.HstateMonitor.HelpText = "";
            this.HstateMonitor.LabelLength = 90;
            this.HstateMonitor.LabelPosition = GARRERIA.Base.Controls.Position.Left;
            this.HstateMonitor.LabelText = "HstateMonitor";
            this.HstateMonitor.Location = new System.Drawing.Point(392, 76);
            this.HstateMonitor.Name = "HstateMonitor";
            this.HstateMonitor.Size = new System.Drawing.Size(336, 60);
            this.HstateMonitor.TabIndex = 62;
            this.HstateMonitor.Text = "HstateMonitor";
            // 
            // ContentSend
            // 
            this.ContentSend.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.ContentSend.HelpText = "";
            this.ContentSend.LabelLength = 90;
            this.ContentSend.LabelPosition = GARRERIA.Base.Controls.Position.Left;
            this.ContentSend.LabelText = "ContentSend";
            this.ContentSend.Location = new System.Drawing.Point(392, 144);
            this.ContentSend.Name = "ContentSend";
            this.ContentSend.Size = new System.Drawing.Size(336, 60);
            this.ContentSend.TabIndex = 63;
            this.ContentSend.Text = "ContentSend";
            // 
            // ContentError
            // 
            this.ContentError.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.ContentError.HelpText = "";
            this.ContentError.LabelLength = 90;
            this.ContentError.LabelPosition = GARRERIA.Base.Controls.Position.Left;
            this.ContentError.LabelText = "ContentError";
            this.ContentError.Location = new System.Drawing.Point(392, 212);
            this.ContentError.Name = "ContentError";
            this.ContentError.Size = new System.Drawing.Size(336, 60);
            this.ContentError.TabIndex = 64;
            this.ContentError.Text = "ContentError";
            // 
            // txtModule
            // 
            this.txtModule.BackColor = System.Drawing.Color.Transparent;
            this.txtModule.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtModule.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtModule.HelpText = "";
            this.txtModule.LabelText = "Module";
            this.txtModule.Location = new System.Drawing.Point(16, 296);
            this.txtModule.Name = "txtModule";
            this.txtModule.Size = new System.Drawing.Size(320, 20);
            this.txtModule.TabIndex = 65;
            this.txtModule.Text = "Module";
            // 
            // txtEmailSend
            // 
            this.txtEmailSend.BackColor = System.Drawing.Color.Transparent;
            this.txtEmailSend.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtEmailSend.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtEmailSend.HelpText = "";
            this.txtEmailSend.LabelText = "EmailSend";
            this.txtEmailSend.Location = new System.Drawing.Point(16, 176);
            this.txtEmailSend.Name = "txtEmailSend";
            this.txtEmailSend.Size = new System.Drawing.Size(320, 20);
            this.txtEmailSend.TabIndex = 66;
            this.txtEmailSend.Text = "EmailSend";
            // 
            // txtNotificationsCode
            // 
            this.txtNotificationsCode.BackColor = System.Drawing.Color.Transparent;
            this.txtNotificationsCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtNotificationsCode.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtNotificationsCode.HelpText = "";
            this.txtNotificationsCode.LabelText = "NotificationsCode";
            this.txtNotificationsCode.Location = new System.Drawing.Point(16, 200);
            this.txtNotificationsCode.Name = "txtNotificationsCode";
            this.txtNotificationsCode.Size = new System.Drawing.Size(320, 20);
            this.txtNotificationsCode.TabIndex = 67;
            this.txtNotificationsCode.Text = "NotificationsCode";
            // 
            // cmbNotifications_Type
            // 
            this.cmbNotifications_Type.BackColor = System.Drawing.Color.Transparent;
            this.cmbNotifications_Type.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cmbNotifications_Type.HelpText = "";
            this.cmbNotifications_Type.IsChanged = false;
            this.cmbNotifications_Type.LabelText = "Notifications_Type";
            this.cmbNotifications_Type.Location = new System.Drawing.Point(16, 8);
            this.cmbNotifications_Type.Name = "cmbNotifications_Type";
            this.cmbNotifications_Type.Size = new System.Drawing.Size(320, 20);
            this.cmbNotifications_Type.TabIndex = 68;
            this.cmbNotifications_Type.Text = "Notifications_Type";
            // 
            // IsStatusSend
            // 
            this.IsStatusSend.BackColor = System.Drawing.Color.Transparent;
            this.IsStatusSend.HelpText = "";
            this.IsStatusSend.LabelLenght = 150;
            this.IsStatusSend.LabelText = "IsStatusSend";
            this.IsStatusSend.Location = new System.Drawing.Point(16, 224);
            this.IsStatusSend.Name = "IsStatusSend";
            this.IsStatusSend.Size = new System.Drawing.Size(320, 20);
            this.IsStatusSend.TabIndex = 69;
            this.IsStatusSend.Text = "IsStatusSend";
            // 
            // IsStatusMonitor
            // 
            this.IsStatusMonitor.BackColor = System.Drawing.Color.Transparent;
            this.IsStatusMonitor.HelpText = "";
            this.IsStatusMonitor.LabelLenght = 150;
            this.IsStatusMonitor.LabelText = "IsStatusMonitor";
            this.IsStatusMonitor.Location = new System.Drawing.Point(16, 248);
            this.IsStatusMonitor.Name = "IsStatusMonitor";
            this.IsStatusMonitor.Size = new System.Drawing.Size(320, 20);
            this.IsStatusMonitor.TabIndex = 70;
            this.IsStatusMonitor.Text = "IsStatusMonitor";
            // 
            // FrmHr_Notifications_Log_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(734, 496);
            this.Name = "FrmHr_Notifications_Log_EditDetail";
            this.Text = "FrmHr_Notifications_Log_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion


    }
}
