/*
 * Shows one notification log record in a DevExpress layout form, with each editor bound to a
 * column of the table held by the form's data object. The constructor stores the new-record flag,
 * the parent list form and the record id on the base form. It then builds the designer controls
 * and runs the layout, binding and control-setup steps in that order. Last, it either starts a new
 * record or loads the record with that id, and the bound editors display that row. In the
 * LoadLayout override, the panel holding every editor is disabled, and only the ADMIN group can
 * customize the layout.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Tools;
using GARRERIA.POSBusiness.Sale;
using GARRERIA.ShareBusiness.POS;
using GARRERIA.ShareUI.Common;
namespace GARRERIA.POSUI.Sale
{
	public class FrmPos_Notifications_Log_EditDetail : FrmDataEditDetail
	{
		/// <summary>
		/// Container disposed in Dispose when the form is disposed with disposing set to true.
		/// </summary>
		private IContainer components = null;
		private LayoutControl layoutControl_Detail;
		private LayoutControlGroup layoutControlGroup1;
		private GARRERIACheckCom txtActive;
		private GARRERIATextCom txtNotifications_Id;
		private LayoutControlItem laytxtNotifications_Id;
		private LayoutControlItem laytxtActive;
		private GARRERIATextCom txtOrganization_Id;
		private GARRERIATextCom txtOrganization_Name;
		private GARRERIADateCom txtDate_Sent;
		private GARRERIADateCom txtTime_Sent;
		private GARRERIAMemoCom txtSend_To;
		private GARRERIAMemoCom txtSend_Cc;
		private GARRERIAMemoCom txtSend_Bcc;
		private GARRERIACheckCom txtIs_Send_Sms;
		private GARRERIACheckCom txtIs_Send_Email;
		private GARRERIAMemoCom txtComments;
		private GARRERIATextCom txtPr_Detail_Name;
		private GARRERIATextCom txtPr_Detail_Id;
		private GARRERIAComboCom txtNotifications_Type;
		private GARRERIATextCom txtComputer_Ip;
		private GARRERIATextCom txtComputer;
		private LayoutControlItem laytxtComputer;
		private LayoutControlItem laytxtComputer_Ip;
		private LayoutControlItem laytxtNotifications_Type;
		private LayoutControlItem laytxtPr_Detail_Id;
		private LayoutControlItem laytxtPr_Detail_Name;
		private LayoutControlItem laytxtComments;
		private LayoutControlItem laytxtIs_Send_Email;
		private LayoutControlItem laytxtIs_Send_Sms;
		private LayoutControlItem laytxtSend_Bcc;
		private LayoutControlItem laytxtSend_Cc;
		private LayoutControlItem laytxtSend_To;
		private LayoutControlItem laytxtTime_Sent;
		private LayoutControlItem laytxtDate_Sent;
		private LayoutControlItem laytxtOrganization_Name;
		private LayoutControlItem laytxtOrganization_Id;
		private GARRERIATextCom txtPhone_Send;
		private LayoutControlItem laytxtPhone_Send;
		public FrmPos_Notifications_Log_EditDetail()
		{
			this.InitializeComponent();
		}
		/// <summary>
		/// When isnew is true the id is stored but not loaded; otherwise it selects which record
		/// LoadDataByID fetches into the bound DataSet.
		/// </summary>
		public FrmPos_Notifications_Log_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition) : base(ftsmain, SaveandClose, condition)
		{
			base.FlagNew = isnew;
			base.FrmParent = frm;
			base.IdValue = id;
			// The designer controls must exist before LoadLayout, BinControls and SetControls
			// touch the editors and the layout control.
			this.InitializeComponent();
			base.LoadLayout();
			this.LayoutItems();
			this.BinControls();
			this.SetControls();
			// Runs after the layout and binding steps, so it sets the final Save New visibility
			// that the constructor leaves behind.
			this.toolbar.SaveNewVisible = BarItemVisibility.Always;
			base.FocusControl = this.txtNotifications_Id;
			// A new record returns early, so LoadDataByID runs only when an existing record is
			// opened.
			if (base.FlagNew)
			{
				this.NewRecord();
				return;
			}
			base.DataObject.LoadDataByID(base.IdValue);
		}
		public override void LoadData()
		{
			// Creates the data object whose DataSet and TableName every binding and field lookup
			// in this form read.
			base.DataObject = new Pos_Notifications_Log(base.GARRERIAMain, true);
		}
		public override void BinControls()
		{
			// Each path joins TableName and a column, so a TableName of T gives "T.COMPUTER".
			// Binding EditValue makes the editor show that column of the table's current row and
			// write edits back to it.
			this.txtComputer.Textbox.DataBindings.Add("EditValue", base.DataObject.DataSet, base.DataObject.TableName + ".COMPUTER");
			this.txtComputer_Ip.Textbox.DataBindings.Add("EditValue", base.DataObject.DataSet, base.DataObject.TableName + ".COMPUTER_IP");
			this.txtNotifications_Id.Textbox.DataBindings.Add("EditValue", base.DataObject.DataSet, base.DataObject.TableName + ".NOTIFICATIONS_ID");
			this.txtNotifications_Type.ComboBox.DataBindings.Add("EditValue", base.DataObject.DataSet, base.DataObject.TableName + ".NOTIFICATIONS_TYPE");
			this.txtPr_Detail_Id.Textbox.DataBindings.Add("EditValue", base.DataObject.DataSet, base.DataObject.TableName + ".PR_DETAIL_ID");
			this.txtPr_Detail_Name.Textbox.DataBindings.Add("EditValue", base.DataObject.DataSet, base.DataObject.TableName + ".PR_DETAIL_NAME");
			this.txtComments.Memo.DataBindings.Add("EditValue", base.DataObject.DataSet, base.DataObject.TableName + ".COMMENTS");
			this.txtIs_Send_Email.CheckBox.DataBindings.Add("EditValue", base.DataObject.DataSet, base.DataObject.TableName + ".IS_SEND_EMAIL");
			this.txtIs_Send_Sms.CheckBox.DataBindings.Add("EditValue", base.DataObject.DataSet, base.DataObject.TableName + ".IS_SEND_SMS");
			this.txtPhone_Send.Textbox.DataBindings.Add("EditValue", base.DataObject.DataSet, base.DataObject.TableName + ".PHONE_SEND");
			this.txtSend_To.Memo.DataBindings.Add("EditValue", base.DataObject.DataSet, base.DataObject.TableName + ".SEND_TO");
			this.txtSend_Cc.Memo.DataBindings.Add("EditValue", base.DataObject.DataSet, base.DataObject.TableName + ".SEND_CC");
			this.txtSend_Bcc.Memo.DataBindings.Add("EditValue", base.DataObject.DataSet, base.DataObject.TableName + ".SEND_BCC");
			this.txtDate_Sent.DateTime.DataBindings.Add("EditValue", base.DataObject.DataSet, base.DataObject.TableName + ".DATE_SENT");
			this.txtTime_Sent.DateTime.DataBindings.Add("EditValue", base.DataObject.DataSet, base.DataObject.TableName + ".TIME_SENT");
			this.txtOrganization_Id.Textbox.DataBindings.Add("EditValue", base.DataObject.DataSet, base.DataObject.TableName + ".ORGANIZATION_ID");
			this.txtOrganization_Name.Textbox.DataBindings.Add("EditValue", base.DataObject.DataSet, base.DataObject.TableName + ".ORGANIZATION_NAME");
		}
		public override void UpdateInfo()
		{
			base.UpdateInfo();
		}
		public override void SetControls()
		{
			this.txtNotifications_Id.SetCase(true);
			this.txtOrganization_Id.SetCase(true);
			// The text length is set from the data object's field info for the matching column, so
			// the limit follows the table definition.
			this.txtNotifications_Id.SetTextLength(base.DataObject.GetFieldInfo("NOTIFICATIONS_ID"));
			this.txtOrganization_Id.SetTextLength(base.DataObject.GetFieldInfo("ORGANIZATION_ID"));
			// Fills the combo with the notification types, so a stored NOTIFICATIONS_TYPE value
			// can be shown from this list.
			this.txtNotifications_Type.Set(Pos_Notifications_Type.GetPos_Notifications_TypeList(base.GARRERIAMain));
			// Using the mask as the display format shows only hours and minutes, so a stored time
			// of 14:05:30 appears as 14:05.
			this.txtTime_Sent.DateTime.Properties.Mask.EditMask = "HH:mm";
			this.txtTime_Sent.DateTime.Properties.Mask.UseMaskAsDisplayFormat = true;
		}
		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);
			// The exact string comparison is case-sensitive, so a group ID of "admin" falls into
			// the else branch.
			if (base.GARRERIAMain.UserInfo.UserGroupID == "ADMIN")
			{
				this.layoutControl_Detail.AllowCustomizationMenu = true;
				this.layoutControl_Detail.OptionsSerialization.DiscardOldItems = true;
				this.layoutControl_Detail.OptionsSerialization.RestoreAppearanceItemCaption = true;
				this.layoutControl_Detail.OptionsCustomizationForm.ShowPropertyGrid = true;
				this.layoutControl_Detail.RegisterUserCustomizatonForm(typeof(CustomForm_LayoutControl));
				// The handler is attached only after CustomForm_LayoutControl is registered, so
				// the customization form it casts was created from that type.
				this.layoutControl_Detail.ShowCustomization += new EventHandler(this.LayoutControl_Detail_ShowCustomization);
			}
			else
			{
				this.layoutControl_Detail.AllowCustomizationMenu = false;
			}
			// An existing record keeps its id editor disabled, which stops the key from being
			// changed.
			if (!base.FlagNew)
			{
				this.txtNotifications_Id.Enabled = false;
			}
			this.toolbar.SaveNewVisible = BarItemVisibility.Never;
			this.toolbar.SaveCloseVisible = BarItemVisibility.Never;
			this.toolbar.SaveNewEnable = false;
			this.toolbar.NewVisible = BarItemVisibility.Never;
			this.toolbar.CopyVisible = BarItemVisibility.Never;
			// In WinForms, disabling the parent panel disables every editor inside it, so the
			// record is shown read-only.
			this.palMain.Enabled = false;
			base.LoadConfigLayoutControl(this.layoutControlGroup1, this.layoutControl_Detail);
		}
		private void LayoutControl_Detail_ShowCustomization(object sender, EventArgs e)
		{
			(this.layoutControl_Detail.CustomizationForm as CustomForm_LayoutControl).LayoutControlGroup1 = this.layoutControlGroup1;
			(this.layoutControl_Detail.CustomizationForm as CustomForm_LayoutControl).LayoutControl_Detail = this.layoutControl_Detail;
		}
		/// <summary>
		/// Both lookups pass the table name straight to GetTypeDic, which decides which form type
		/// opens.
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
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Each editor sits in its own 24-pixel-high LayoutControlItem inside layoutControlGroup1.
		/// The BeginInit and EndInit pairs delay layout work until every property is set.
		/// </summary>
		private void InitializeComponent()
		{
			this.layoutControl_Detail = new LayoutControl();
			this.txtPhone_Send = new GARRERIATextCom();
			this.txtOrganization_Id = new GARRERIATextCom();
			this.txtOrganization_Name = new GARRERIATextCom();
			this.txtDate_Sent = new GARRERIADateCom();
			this.txtTime_Sent = new GARRERIADateCom();
			this.txtSend_To = new GARRERIAMemoCom();
			this.txtSend_Cc = new GARRERIAMemoCom();
			this.txtSend_Bcc = new GARRERIAMemoCom();
			this.txtIs_Send_Sms = new GARRERIACheckCom();
			this.txtIs_Send_Email = new GARRERIACheckCom();
			this.txtComments = new GARRERIAMemoCom();
			this.txtPr_Detail_Name = new GARRERIATextCom();
			this.txtPr_Detail_Id = new GARRERIATextCom();
			this.txtNotifications_Type = new GARRERIAComboCom();
			this.txtComputer_Ip = new GARRERIATextCom();
			this.txtComputer = new GARRERIATextCom();
			this.txtActive = new GARRERIACheckCom();
			this.txtNotifications_Id = new GARRERIATextCom();
			this.layoutControlGroup1 = new LayoutControlGroup();
			this.laytxtNotifications_Id = new LayoutControlItem();
			this.laytxtActive = new LayoutControlItem();
			this.laytxtComputer = new LayoutControlItem();
			this.laytxtComputer_Ip = new LayoutControlItem();
			this.laytxtNotifications_Type = new LayoutControlItem();
			this.laytxtPr_Detail_Id = new LayoutControlItem();
			this.laytxtPr_Detail_Name = new LayoutControlItem();
			this.laytxtComments = new LayoutControlItem();
			this.laytxtIs_Send_Email = new LayoutControlItem();
			this.laytxtIs_Send_Sms = new LayoutControlItem();
			this.laytxtSend_Bcc = new LayoutControlItem();
			this.laytxtSend_Cc = new LayoutControlItem();
			this.laytxtSend_To = new LayoutControlItem();
			this.laytxtTime_Sent = new LayoutControlItem();
			this.laytxtDate_Sent = new LayoutControlItem();
			this.laytxtOrganization_Name = new LayoutControlItem();
			this.laytxtOrganization_Id = new LayoutControlItem();
			this.laytxtPhone_Send = new LayoutControlItem();
			((ISupportInitialize)this.palMain).BeginInit();
			this.palMain.SuspendLayout();
			((ISupportInitialize)this.layoutControl_Detail).BeginInit();
			this.layoutControl_Detail.SuspendLayout();
			((ISupportInitialize)this.layoutControlGroup1).BeginInit();
			((ISupportInitialize)this.laytxtNotifications_Id).BeginInit();
			((ISupportInitialize)this.laytxtActive).BeginInit();
			((ISupportInitialize)this.laytxtComputer).BeginInit();
			((ISupportInitialize)this.laytxtComputer_Ip).BeginInit();
			((ISupportInitialize)this.laytxtNotifications_Type).BeginInit();
			((ISupportInitialize)this.laytxtPr_Detail_Id).BeginInit();
			((ISupportInitialize)this.laytxtPr_Detail_Name).BeginInit();
			((ISupportInitialize)this.laytxtComments).BeginInit();
			((ISupportInitialize)this.laytxtIs_Send_Email).BeginInit();
			((ISupportInitialize)this.laytxtIs_Send_Sms).BeginInit();
			((ISupportInitialize)this.laytxtSend_Bcc).BeginInit();
			((ISupportInitialize)this.laytxtSend_Cc).BeginInit();
			((ISupportInitialize)this.laytxtSend_To).BeginInit();
			((ISupportInitialize)this.laytxtTime_Sent).BeginInit();
			((ISupportInitialize)this.laytxtDate_Sent).BeginInit();
			((ISupportInitialize)this.laytxtOrganization_Name).BeginInit();
			((ISupportInitialize)this.laytxtOrganization_Id).BeginInit();
			((ISupportInitialize)this.laytxtPhone_Send).BeginInit();
			base.SuspendLayout();
			this.toolbar.Size = new Size(767, 26);
			this.palMain.Appearance.BackColor = SystemColors.Control;
			this.palMain.Appearance.Options.UseBackColor = true;
			this.palMain.Controls.Add(this.layoutControl_Detail);
			this.palMain.NoBorderColor = true;
			this.palMain.Size = new Size(767, 276);
			this.layoutControl_Detail.Controls.Add(this.txtPhone_Send);
			this.layoutControl_Detail.Controls.Add(this.txtOrganization_Id);
			this.layoutControl_Detail.Controls.Add(this.txtOrganization_Name);
			this.layoutControl_Detail.Controls.Add(this.txtDate_Sent);
			this.layoutControl_Detail.Controls.Add(this.txtTime_Sent);
			this.layoutControl_Detail.Controls.Add(this.txtSend_To);
			this.layoutControl_Detail.Controls.Add(this.txtSend_Cc);
			this.layoutControl_Detail.Controls.Add(this.txtSend_Bcc);
			this.layoutControl_Detail.Controls.Add(this.txtIs_Send_Sms);
			this.layoutControl_Detail.Controls.Add(this.txtIs_Send_Email);
			this.layoutControl_Detail.Controls.Add(this.txtComments);
			this.layoutControl_Detail.Controls.Add(this.txtPr_Detail_Name);
			this.layoutControl_Detail.Controls.Add(this.txtPr_Detail_Id);
			this.layoutControl_Detail.Controls.Add(this.txtNotifications_Type);
			this.layoutControl_Detail.Controls.Add(this.txtComputer_Ip);
			this.layoutControl_Detail.Controls.Add(this.txtComputer);
			this.layoutControl_Detail.Controls.Add(this.txtActive);
			this.layoutControl_Detail.Controls.Add(this.txtNotifications_Id);
			this.layoutControl_Detail.Dock = DockStyle.Fill;
			this.layoutControl_Detail.Location = new Point(0, 0);
			this.layoutControl_Detail.Name = "layoutControl_Detail";
			this.layoutControl_Detail.Root = this.layoutControlGroup1;
			this.layoutControl_Detail.Size = new Size(767, 276);
			this.layoutControl_Detail.TabIndex = 0;
			this.layoutControl_Detail.Text = "layoutControl1";
			this.txtPhone_Send.BackColor = Color.Transparent;
			this.txtPhone_Send.CharacterCasing = CharacterCasing.Normal;
			this.txtPhone_Send.DisableBackColor = Color.WhiteSmoke;
			this.txtPhone_Send.HelpText = "";
			this.txtPhone_Send.LabelLength = 0;
			this.txtPhone_Send.LabelText = "";
			this.txtPhone_Send.Location = new Point(137, 52);
			this.txtPhone_Send.Name = "txtPhone_Send";
			this.txtPhone_Send.Size = new Size(601, 20);
			this.txtPhone_Send.TabIndex = 33;
			this.txtOrganization_Id.BackColor = Color.Transparent;
			this.txtOrganization_Id.CharacterCasing = CharacterCasing.Normal;
			this.txtOrganization_Id.DisableBackColor = Color.WhiteSmoke;
			this.txtOrganization_Id.HelpText = "";
			this.txtOrganization_Id.LabelLength = 0;
			this.txtOrganization_Id.LabelText = "";
			this.txtOrganization_Id.Location = new Point(137, 196);
			this.txtOrganization_Id.Name = "txtOrganization_Id";
			this.txtOrganization_Id.Size = new Size(601, 20);
			this.txtOrganization_Id.TabIndex = 32;
			this.txtOrganization_Name.BackColor = Color.Transparent;
			this.txtOrganization_Name.CharacterCasing = CharacterCasing.Normal;
			this.txtOrganization_Name.DisableBackColor = Color.WhiteSmoke;
			this.txtOrganization_Name.HelpText = "";
			this.txtOrganization_Name.LabelLength = 0;
			this.txtOrganization_Name.LabelText = "";
			this.txtOrganization_Name.Location = new Point(137, 220);
			this.txtOrganization_Name.Name = "txtOrganization_Name";
			this.txtOrganization_Name.Size = new Size(601, 20);
			this.txtOrganization_Name.TabIndex = 31;
			this.txtDate_Sent.BackColor = Color.Transparent;
			this.txtDate_Sent.DisableBackColor = Color.WhiteSmoke;
			this.txtDate_Sent.HelpText = "";
			this.txtDate_Sent.IsChanged = false;
			this.txtDate_Sent.LabelLength = 0;
			this.txtDate_Sent.LabelText = "";
			this.txtDate_Sent.Location = new Point(137, 148);
			this.txtDate_Sent.Name = "txtDate_Sent";
			this.txtDate_Sent.Size = new Size(601, 20);
			this.txtDate_Sent.TabIndex = 30;
			this.txtTime_Sent.BackColor = Color.Transparent;
			this.txtTime_Sent.DisableBackColor = Color.WhiteSmoke;
			this.txtTime_Sent.HelpText = "";
			this.txtTime_Sent.IsChanged = false;
			this.txtTime_Sent.LabelLength = 0;
			this.txtTime_Sent.LabelText = "";
			this.txtTime_Sent.Location = new Point(137, 172);
			this.txtTime_Sent.Name = "txtTime_Sent";
			this.txtTime_Sent.Size = new Size(601, 20);
			this.txtTime_Sent.TabIndex = 29;
			this.txtSend_To.CharacterCasing = CharacterCasing.Normal;
			this.txtSend_To.HelpText = "";
			this.txtSend_To.LabelLength = 0;
			this.txtSend_To.LabelText = "";
			this.txtSend_To.Location = new Point(137, 76);
			this.txtSend_To.Name = "txtSend_To";
			this.txtSend_To.Size = new Size(601, 20);
			this.txtSend_To.TabIndex = 28;
			this.txtSend_Cc.CharacterCasing = CharacterCasing.Normal;
			this.txtSend_Cc.HelpText = "";
			this.txtSend_Cc.LabelLength = 0;
			this.txtSend_Cc.LabelText = "";
			this.txtSend_Cc.Location = new Point(137, 100);
			this.txtSend_Cc.Name = "txtSend_Cc";
			this.txtSend_Cc.Size = new Size(601, 20);
			this.txtSend_Cc.TabIndex = 27;
			this.txtSend_Bcc.CharacterCasing = CharacterCasing.Normal;
			this.txtSend_Bcc.HelpText = "";
			this.txtSend_Bcc.LabelLength = 0;
			this.txtSend_Bcc.LabelText = "";
			this.txtSend_Bcc.Location = new Point(137, 124);
			this.txtSend_Bcc.Name = "txtSend_Bcc";
			this.txtSend_Bcc.Size = new Size(601, 20);
			this.txtSend_Bcc.TabIndex = 26;
			this.txtIs_Send_Sms.BackColor = Color.Transparent;
			this.txtIs_Send_Sms.HelpText = "";
			this.txtIs_Send_Sms.LabelLenght = 581;
			this.txtIs_Send_Sms.LabelText = "Gửi SMS";
			this.txtIs_Send_Sms.Location = new Point(137, 28);
			this.txtIs_Send_Sms.Name = "txtIs_Send_Sms";
			this.txtIs_Send_Sms.Size = new Size(601, 20);
			this.txtIs_Send_Sms.TabIndex = 25;
			this.txtIs_Send_Sms.Text = "Gửi SMS";
			this.txtIs_Send_Email.BackColor = Color.Transparent;
			this.txtIs_Send_Email.HelpText = "";
			this.txtIs_Send_Email.LabelLenght = 581;
			this.txtIs_Send_Email.LabelText = "Gửi mail";
			this.txtIs_Send_Email.Location = new Point(137, 4);
			this.txtIs_Send_Email.Name = "txtIs_Send_Email";
			this.txtIs_Send_Email.Size = new Size(601, 20);
			this.txtIs_Send_Email.TabIndex = 24;
			this.txtIs_Send_Email.Text = "Gửi mail";
			this.txtComments.CharacterCasing = CharacterCasing.Normal;
			this.txtComments.HelpText = "";
			this.txtComments.LabelLength = 0;
			this.txtComments.LabelText = "";
			this.txtComments.Location = new Point(137, -20);
			this.txtComments.Name = "txtComments";
			this.txtComments.Size = new Size(601, 20);
			this.txtComments.TabIndex = 23;
			this.txtPr_Detail_Name.BackColor = Color.Transparent;
			this.txtPr_Detail_Name.CharacterCasing = CharacterCasing.Normal;
			this.txtPr_Detail_Name.DisableBackColor = Color.WhiteSmoke;
			this.txtPr_Detail_Name.HelpText = "";
			this.txtPr_Detail_Name.LabelLength = 0;
			this.txtPr_Detail_Name.LabelText = "";
			this.txtPr_Detail_Name.Location = new Point(137, -44);
			this.txtPr_Detail_Name.Name = "txtPr_Detail_Name";
			this.txtPr_Detail_Name.Size = new Size(601, 20);
			this.txtPr_Detail_Name.TabIndex = 22;
			this.txtPr_Detail_Id.BackColor = Color.Transparent;
			this.txtPr_Detail_Id.CharacterCasing = CharacterCasing.Normal;
			this.txtPr_Detail_Id.DisableBackColor = Color.WhiteSmoke;
			this.txtPr_Detail_Id.HelpText = "";
			this.txtPr_Detail_Id.LabelLength = 0;
			this.txtPr_Detail_Id.LabelText = "";
			this.txtPr_Detail_Id.Location = new Point(137, -68);
			this.txtPr_Detail_Id.Name = "txtPr_Detail_Id";
			this.txtPr_Detail_Id.Size = new Size(601, 20);
			this.txtPr_Detail_Id.TabIndex = 21;
			this.txtNotifications_Type.BackColor = Color.Transparent;
			this.txtNotifications_Type.DisableBackColor = Color.WhiteSmoke;
			this.txtNotifications_Type.HelpText = "";
			this.txtNotifications_Type.IsChanged = false;
			this.txtNotifications_Type.LabelLength = 0;
			this.txtNotifications_Type.LabelText = "";
			this.txtNotifications_Type.Location = new Point(137, -116);
			this.txtNotifications_Type.Name = "txtNotifications_Type";
			this.txtNotifications_Type.Size = new Size(601, 20);
			this.txtNotifications_Type.TabIndex = 20;
			this.txtComputer_Ip.BackColor = Color.Transparent;
			this.txtComputer_Ip.CharacterCasing = CharacterCasing.Normal;
			this.txtComputer_Ip.DisableBackColor = Color.WhiteSmoke;
			this.txtComputer_Ip.HelpText = "";
			this.txtComputer_Ip.LabelLength = 0;
			this.txtComputer_Ip.LabelText = "";
			this.txtComputer_Ip.Location = new Point(137, -140);
			this.txtComputer_Ip.Name = "txtComputer_Ip";
			this.txtComputer_Ip.Size = new Size(601, 20);
			this.txtComputer_Ip.TabIndex = 19;
			this.txtComputer.BackColor = Color.Transparent;
			this.txtComputer.CharacterCasing = CharacterCasing.Normal;
			this.txtComputer.DisableBackColor = Color.WhiteSmoke;
			this.txtComputer.HelpText = "";
			this.txtComputer.LabelLength = 0;
			this.txtComputer.LabelText = "";
			this.txtComputer.Location = new Point(137, -164);
			this.txtComputer.Name = "txtComputer";
			this.txtComputer.Size = new Size(601, 20);
			this.txtComputer.TabIndex = 18;
			this.txtActive.BackColor = Color.Transparent;
			this.txtActive.HelpText = "";
			this.txtActive.LabelLenght = 581;
			this.txtActive.LabelText = "Active";
			this.txtActive.Location = new Point(137, 244);
			this.txtActive.Name = "txtActive";
			this.txtActive.Size = new Size(601, 20);
			this.txtActive.TabIndex = 17;
			this.txtActive.Text = "Active";
			this.txtNotifications_Id.BackColor = Color.Transparent;
			this.txtNotifications_Id.CharacterCasing = CharacterCasing.Normal;
			this.txtNotifications_Id.DisableBackColor = Color.WhiteSmoke;
			this.txtNotifications_Id.HelpText = "";
			this.txtNotifications_Id.LabelLength = 0;
			this.txtNotifications_Id.LabelText = "";
			this.txtNotifications_Id.Location = new Point(137, -92);
			this.txtNotifications_Id.Name = "txtNotifications_Id";
			this.txtNotifications_Id.Size = new Size(601, 20);
			this.txtNotifications_Id.TabIndex = 4;
			this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
			this.layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[]
			{
				this.laytxtNotifications_Id,
				this.laytxtActive,
				this.laytxtComputer,
				this.laytxtComputer_Ip,
				this.laytxtNotifications_Type,
				this.laytxtPr_Detail_Id,
				this.laytxtPr_Detail_Name,
				this.laytxtComments,
				this.laytxtIs_Send_Email,
				this.laytxtIs_Send_Sms,
				this.laytxtSend_Bcc,
				this.laytxtSend_Cc,
				this.laytxtSend_To,
				this.laytxtTime_Sent,
				this.laytxtDate_Sent,
				this.laytxtOrganization_Name,
				this.laytxtOrganization_Id,
				this.laytxtPhone_Send
			});
			this.layoutControlGroup1.Location = new Point(0, -176);
			this.layoutControlGroup1.Name = "layoutControlGroup1";
			this.layoutControlGroup1.Size = new Size(750, 452);
			this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlGroup1.Text = "layoutControlGroup1";
			this.layoutControlGroup1.TextVisible = false;
			this.laytxtNotifications_Id.Control = this.txtNotifications_Id;
			this.laytxtNotifications_Id.CustomizationFormText = "laytxtNotifications_Id";
			this.laytxtNotifications_Id.Location = new Point(0, 72);
			this.laytxtNotifications_Id.Name = "laytxtNotifications_Id";
			this.laytxtNotifications_Id.Size = new Size(730, 24);
			this.laytxtNotifications_Id.Text = "laytxtNotifications_Id";
			this.laytxtNotifications_Id.TextSize = new Size(122, 13);
			this.laytxtActive.Control = this.txtActive;
			this.laytxtActive.CustomizationFormText = "laytxtActive";
			this.laytxtActive.Location = new Point(0, 408);
			this.laytxtActive.Name = "laytxtActive";
			this.laytxtActive.Size = new Size(730, 24);
			this.laytxtActive.Text = "laytxtActive";
			this.laytxtActive.TextSize = new Size(122, 13);
			this.laytxtComputer.Control = this.txtComputer;
			this.laytxtComputer.CustomizationFormText = "laytxtComputer";
			this.laytxtComputer.Location = new Point(0, 0);
			this.laytxtComputer.Name = "laytxtComputer";
			this.laytxtComputer.Size = new Size(730, 24);
			this.laytxtComputer.Text = "laytxtComputer";
			this.laytxtComputer.TextSize = new Size(122, 13);
			this.laytxtComputer_Ip.Control = this.txtComputer_Ip;
			this.laytxtComputer_Ip.CustomizationFormText = "laytxtComputer_Ip";
			this.laytxtComputer_Ip.Location = new Point(0, 24);
			this.laytxtComputer_Ip.Name = "laytxtComputer_Ip";
			this.laytxtComputer_Ip.Size = new Size(730, 24);
			this.laytxtComputer_Ip.Text = "laytxtComputer_Ip";
			this.laytxtComputer_Ip.TextSize = new Size(122, 13);
			this.laytxtNotifications_Type.Control = this.txtNotifications_Type;
			this.laytxtNotifications_Type.CustomizationFormText = "laytxtNotifications_Type";
			this.laytxtNotifications_Type.Location = new Point(0, 48);
			this.laytxtNotifications_Type.Name = "laytxtNotifications_Type";
			this.laytxtNotifications_Type.Size = new Size(730, 24);
			this.laytxtNotifications_Type.Text = "laytxtNotifications_Type";
			this.laytxtNotifications_Type.TextSize = new Size(122, 13);
			this.laytxtPr_Detail_Id.Control = this.txtPr_Detail_Id;
			this.laytxtPr_Detail_Id.CustomizationFormText = "laytxtPr_Detail_Id";
			this.laytxtPr_Detail_Id.Location = new Point(0, 96);
			this.laytxtPr_Detail_Id.Name = "laytxtPr_Detail_Id";
			this.laytxtPr_Detail_Id.Size = new Size(730, 24);
			this.laytxtPr_Detail_Id.Text = "laytxtPr_Detail_Id";
			this.laytxtPr_Detail_Id.TextSize = new Size(122, 13);
			this.laytxtPr_Detail_Name.Control = this.txtPr_Detail_Name;
			this.laytxtPr_Detail_Name.CustomizationFormText = "laytxtPr_Detail_Name";
			this.laytxtPr_Detail_Name.Location = new Point(0, 120);
			this.laytxtPr_Detail_Name.Name = "laytxtPr_Detail_Name";
			this.laytxtPr_Detail_Name.Size = new Size(730, 24);
			this.laytxtPr_Detail_Name.Text = "laytxtPr_Detail_Name";
			this.laytxtPr_Detail_Name.TextSize = new Size(122, 13);
			this.laytxtComments.Control = this.txtComments;
			this.laytxtComments.CustomizationFormText = "laytxtComments";
			this.laytxtComments.Location = new Point(0, 144);
			this.laytxtComments.Name = "laytxtComments";
			this.laytxtComments.Size = new Size(730, 24);
			this.laytxtComments.Text = "laytxtComments";
			this.laytxtComments.TextSize = new Size(122, 13);
			this.laytxtIs_Send_Email.Control = this.txtIs_Send_Email;
			this.laytxtIs_Send_Email.CustomizationFormText = "laytxtIs_Send_Email";
			this.laytxtIs_Send_Email.Location = new Point(0, 168);
			this.laytxtIs_Send_Email.Name = "laytxtIs_Send_Email";
			this.laytxtIs_Send_Email.Size = new Size(730, 24);
			this.laytxtIs_Send_Email.Text = "laytxtIs_Send_Email";
			this.laytxtIs_Send_Email.TextSize = new Size(122, 13);
			this.laytxtIs_Send_Sms.Control = this.txtIs_Send_Sms;
			this.laytxtIs_Send_Sms.CustomizationFormText = "laytxtIs_Send_Sms";
			this.laytxtIs_Send_Sms.Location = new Point(0, 192);
			this.laytxtIs_Send_Sms.Name = "laytxtIs_Send_Sms";
			this.laytxtIs_Send_Sms.Size = new Size(730, 24);
			this.laytxtIs_Send_Sms.Text = "laytxtIs_Send_Sms";
			this.laytxtIs_Send_Sms.TextSize = new Size(122, 13);
			this.laytxtSend_Bcc.Control = this.txtSend_Bcc;
			this.laytxtSend_Bcc.CustomizationFormText = "laytxtSend_Bcc";
			this.laytxtSend_Bcc.Location = new Point(0, 288);
			this.laytxtSend_Bcc.Name = "laytxtSend_Bcc";
			this.laytxtSend_Bcc.Size = new Size(730, 24);
			this.laytxtSend_Bcc.Text = "laytxtSend_Bcc";
			this.laytxtSend_Bcc.TextSize = new Size(122, 13);
			this.laytxtSend_Cc.Control = this.txtSend_Cc;
			this.laytxtSend_Cc.CustomizationFormText = "laytxtSend_Cc";
			this.laytxtSend_Cc.Location = new Point(0, 264);
			this.laytxtSend_Cc.Name = "laytxtSend_Cc";
			this.laytxtSend_Cc.Size = new Size(730, 24);
			this.laytxtSend_Cc.Text = "laytxtSend_Cc";
			this.laytxtSend_Cc.TextSize = new Size(122, 13);
			this.laytxtSend_To.Control = this.txtSend_To;
			this.laytxtSend_To.CustomizationFormText = "laytxtSend_To";
			this.laytxtSend_To.Location = new Point(0, 240);
			this.laytxtSend_To.Name = "laytxtSend_To";
			this.laytxtSend_To.Size = new Size(730, 24);
			this.laytxtSend_To.Text = "laytxtSend_To";
			this.laytxtSend_To.TextSize = new Size(122, 13);
			this.laytxtTime_Sent.Control = this.txtTime_Sent;
			this.laytxtTime_Sent.CustomizationFormText = "laytxtTime_Sent";
			this.laytxtTime_Sent.Location = new Point(0, 336);
			this.laytxtTime_Sent.Name = "laytxtTime_Sent";
			this.laytxtTime_Sent.Size = new Size(730, 24);
			this.laytxtTime_Sent.Text = "laytxtTime_Sent";
			this.laytxtTime_Sent.TextSize = new Size(122, 13);
			this.laytxtDate_Sent.Control = this.txtDate_Sent;
			this.laytxtDate_Sent.CustomizationFormText = "laytxtDate_Sent";
			this.laytxtDate_Sent.Location = new Point(0, 312);
			this.laytxtDate_Sent.Name = "laytxtDate_Sent";
			this.laytxtDate_Sent.Size = new Size(730, 24);
			this.laytxtDate_Sent.Text = "laytxtDate_Sent";
			this.laytxtDate_Sent.TextSize = new Size(122, 13);
			this.laytxtOrganization_Name.Control = this.txtOrganization_Name;
			this.laytxtOrganization_Name.CustomizationFormText = "laytxtOrganization_Name";
			this.laytxtOrganization_Name.Location = new Point(0, 384);
			this.laytxtOrganization_Name.Name = "laytxtOrganization_Name";
			this.laytxtOrganization_Name.Size = new Size(730, 24);
			this.laytxtOrganization_Name.Text = "laytxtOrganization_Name";
			this.laytxtOrganization_Name.TextSize = new Size(122, 13);
			this.laytxtOrganization_Id.Control = this.txtOrganization_Id;
			this.laytxtOrganization_Id.CustomizationFormText = "laytxtOrganization_Id";
			this.laytxtOrganization_Id.Location = new Point(0, 360);
			this.laytxtOrganization_Id.Name = "laytxtOrganization_Id";
			this.laytxtOrganization_Id.Size = new Size(730, 24);
			this.laytxtOrganization_Id.Text = "laytxtOrganization_Id";
			this.laytxtOrganization_Id.TextSize = new Size(122, 13);
			this.laytxtPhone_Send.Control = this.txtPhone_Send;
			this.laytxtPhone_Send.CustomizationFormText = "laytxtPhone_Send";
			this.laytxtPhone_Send.Location = new Point(0, 216);
			this.laytxtPhone_Send.Name = "laytxtPhone_Send";
			this.laytxtPhone_Send.Size = new Size(730, 24);
			this.laytxtPhone_Send.Text = "laytxtPhone_Send";
			this.laytxtPhone_Send.TextSize = new Size(122, 13);
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(767, 302);
			base.Name = "FrmPos_Notifications_Log_EditDetail";
			this.Text = "FrmPos_Notifications_Log_EditDetail";
			((ISupportInitialize)this.palMain).EndInit();
			this.palMain.ResumeLayout(false);
			((ISupportInitialize)this.layoutControl_Detail).EndInit();
			this.layoutControl_Detail.ResumeLayout(false);
			((ISupportInitialize)this.layoutControlGroup1).EndInit();
			((ISupportInitialize)this.laytxtNotifications_Id).EndInit();
			((ISupportInitialize)this.laytxtActive).EndInit();
			((ISupportInitialize)this.laytxtComputer).EndInit();
			((ISupportInitialize)this.laytxtComputer_Ip).EndInit();
			((ISupportInitialize)this.laytxtNotifications_Type).EndInit();
			((ISupportInitialize)this.laytxtPr_Detail_Id).EndInit();
			((ISupportInitialize)this.laytxtPr_Detail_Name).EndInit();
			((ISupportInitialize)this.laytxtComments).EndInit();
			((ISupportInitialize)this.laytxtIs_Send_Email).EndInit();
			((ISupportInitialize)this.laytxtIs_Send_Sms).EndInit();
			((ISupportInitialize)this.laytxtSend_Bcc).EndInit();
			((ISupportInitialize)this.laytxtSend_Cc).EndInit();
			((ISupportInitialize)this.laytxtSend_To).EndInit();
			((ISupportInitialize)this.laytxtTime_Sent).EndInit();
			((ISupportInitialize)this.laytxtDate_Sent).EndInit();
			((ISupportInitialize)this.laytxtOrganization_Name).EndInit();
			((ISupportInitialize)this.laytxtOrganization_Id).EndInit();
			((ISupportInitialize)this.laytxtPhone_Send).EndInit();
			base.ResumeLayout(false);
		}
	}
}
