/*
 * Edits one Hr_Recruitment_Round_Sec_User record. The constructor records whether the record is
 * new, builds the controls, applies the layout, binds four controls to DataObject's DataSet and
 * then starts a new record or loads the one with the given id. Whether the record is new decides
 * if the section ID can be edited and if save-and-new is shown. Lookup requests from the ID
 * control go back to that control, and errors go to the main exception manager.
 */
#region System Namespace

using GARRERIA.HRMBusiness.Recruitment;
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

#endregion

#region GARRERIA Namespace

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.ShareBusiness.Common;
using GARRERIA.ShareBusiness.CM;
using GARRERIA.ShareUI.Common;

#endregion

namespace GARRERIA.HRMUI.Recruitment
{
	public class FrmHr_Recruitment_Round_Sec_User_EditDetail : FrmDataEditDetail
	{
		/// <summary>
		/// Typed copy of DataObject, set together with it in LoadData.
		/// </summary>
		private Hr_Recruitment_Round_Sec_User _dataobjcurrent;
		private System.ComponentModel.IContainer components = null;
		private GARRERIACheckCom garreriaCheckCom_Use;
		private GARRERIACheckCom garreriaCheckCom_IsCreate;
		private GARRERIAComboCom ft_ComboCom_Role;

		private GARRERIANameIDCom garreriaNameIDCom_Section_ID;

		public FrmHr_Recruitment_Round_Sec_User_EditDetail()
		{
			InitializeComponent();
		}

		public FrmHr_Recruitment_Round_Sec_User_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, String condition)
			: base(ftsmain, SaveandClose, condition)
		{
			// FlagNew is set before the layout and binding steps below, which may depend on new
			// versus edit mode.
			FlagNew = isnew;
			FrmParent = frm;
			IdValue = id;
			InitializeComponent();
			base.LoadLayout();
			LayoutItems();
			BinControls();
			SetControls();
			if (FlagNew) NewRecord();
			else DataObject.LoadDataByID(IdValue);

		}

		public override void LoadData()
		{
			// The second argument is true only when Parameters.ExistConnectString is nonzero.
			DataObject = new Hr_Recruitment_Round_Sec_User(GARRERIAMain,Parameters.ExistConnectString!=0);
			_dataobjcurrent = (Hr_Recruitment_Round_Sec_User)DataObject;
		}

		#region Bind Controls
		/// <summary>
		/// Each binding links a control to TableName.column in DataObject.DataSet, so DataObject
		/// must already exist; the returned Binding is not used further.
		/// </summary>
		public override void BinControls()
		{
			Binding cb;
			cb = garreriaNameIDCom_Section_ID.txtID.DataBindings.Add(Common.Text, DataObject.DataSet, DataObject.TableName + "." + Hr_Recruitment_Round_Sec_User.RECRUITMENT_SECURE_ID);

			cb = ft_ComboCom_Role.ComboBox.DataBindings.Add(Common.Text, DataObject.DataSet, DataObject.TableName + "." + Hr_Recruitment_Round_Sec_User.RECRUITMENT_ROUND_USER_TYPE);
			cb = garreriaCheckCom_IsCreate.CheckBox.DataBindings.Add(Common.Text, DataObject.DataSet, DataObject.TableName + "." + Hr_Recruitment_Round_Sec_User.ISDURATION);
			cb = garreriaCheckCom_Use.CheckBox.DataBindings.Add(Common.Text, DataObject.DataSet, DataObject.TableName + "." + Hr_Recruitment_Round_Sec_User.ISACTIVE);
		}
		#endregion

		public override void SetControls()
		{
			// Case handling follows the global case-sensitivity setting, and the maximum text
			// length comes from the RECRUITMENT_SECURE_ID field info.
			garreriaNameIDCom_Section_ID.SetCase(!Parameters.IsNotCaseSensitive);
			garreriaNameIDCom_Section_ID.SetTextLength(DataObject.GetFieldInfo(Hr_Recruitment_Round_Sec_User.RECRUITMENT_SECURE_ID));
			garreriaNameIDCom_Section_ID.Set(GARRERIAMain, DataObject.DataSet, Sec_Admin.TableName);

			ft_ComboCom_Role.Set(GARRERIAMain, "Hr_Recruitment_Round_Sec_User", DataObject.DataSet, Hr_Recruitment_Round_Sec_User.RECRUITMENT_SECURE_ID, Hr_Recruitment_Round_Sec_User.RECRUITMENT_ROUND_USER_TYPE, ComboComType.NameOnly, false);
		}

		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);
            // The key can be typed only for a new record; an existing record's key stays locked,
            // and save-and-new is offered only in new mode.
            if (FlagNew)
            {
                garreriaNameIDCom_Section_ID.Enabled = true;
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
			}
			else 
			{
                garreriaNameIDCom_Section_ID.Enabled = false;
				toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			}

		}
		public override Type GetFrmDicEditDetail(string tablename)
		{
			return ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
		}

		public override Type GetFrmDicList(string tablename)
		{
			return ShareUI.Common.GetTypeDic.GetTypeList(tablename);
		}

        public override void UpdateAndNew()
        {
            base.UpdateAndNew();
            // After saving, the form moves on to a fresh record, so the key field is unlocked
            // again.
            garreriaNameIDCom_Section_ID.Enabled = true;
        }


        #region Lookup
        private void FrmEditDetail_Lookup(object sender, EventArgs e)
		{
			// The sender is expected to be the GARRERIANameIDCom whose Lookup event is wired in
			// InitializeComponent.
			try
			{
				//Lien ket den bang lookup
				((GARRERIANameIDCom)sender).ProcessLookup();

			}
			catch (GARRERIAException ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
			catch (Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
		#endregion

		#region Dispose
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
		#endregion
        #region Code tạo file layout
        private void InitializeComponent()
		{
			this.garreriaNameIDCom_Section_ID = new GARRERIANameIDCom();
			this.ft_ComboCom_Role = new GARRERIAComboCom();
			this.garreriaCheckCom_IsCreate = new GARRERIACheckCom();
			this.garreriaCheckCom_Use = new GARRERIACheckCom();
			((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolbar
			// 
			this.toolbar.Size = new System.Drawing.Size(590, 28);
			// 
			// palMain
			// 
			this.palMain.Controls.Add(this.garreriaCheckCom_Use);
			this.palMain.Controls.Add(this.garreriaCheckCom_IsCreate);
			this.palMain.Controls.Add(this.ft_ComboCom_Role);
			this.palMain.Controls.Add(this.garreriaNameIDCom_Section_ID);
			this.palMain.Size = new System.Drawing.Size(590, 198);
			// 
			// garreriaNameIDCom_Section_ID
			// 
			this.garreriaNameIDCom_Section_ID.DisplayName = "";
			this.garreriaNameIDCom_Section_ID.HelpText = "";
			this.garreriaNameIDCom_Section_ID.IsChanged = true;
			this.garreriaNameIDCom_Section_ID.LabelLength = 110;
			this.garreriaNameIDCom_Section_ID.LabelText = "-";
			this.garreriaNameIDCom_Section_ID.Location = new System.Drawing.Point(11, 10);
			this.garreriaNameIDCom_Section_ID.Name = "garreriaNameIDCom_Section_ID";
			this.garreriaNameIDCom_Section_ID.Size = new System.Drawing.Size(280, 22);
			this.garreriaNameIDCom_Section_ID.TabIndex = 0;
			this.garreriaNameIDCom_Section_ID.Text = "-";
			this.garreriaNameIDCom_Section_ID.TextIDLength = 70;
			this.garreriaNameIDCom_Section_ID.TextNameLength = 120;
			this.garreriaNameIDCom_Section_ID.Lookup += new LookupEventHandler(this.FrmEditDetail_Lookup);
			// 
			// ft_ComboCom_Role
			// 
			this.ft_ComboCom_Role.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.ft_ComboCom_Role.HelpText = "";
			this.ft_ComboCom_Role.IsChanged = true;
			this.ft_ComboCom_Role.LabelLength = 110;
			this.ft_ComboCom_Role.LabelText = "-";
			this.ft_ComboCom_Role.Location = new System.Drawing.Point(13, 38);
			this.ft_ComboCom_Role.Name = "ft_ComboCom_Role";
			this.ft_ComboCom_Role.Size = new System.Drawing.Size(278, 22);
			this.ft_ComboCom_Role.TabIndex = 29;
			this.ft_ComboCom_Role.Text = "-";
			// 
			// garreriaCheckCom_IsCreate
			// 
			this.garreriaCheckCom_IsCreate.HelpText = "";
			this.garreriaCheckCom_IsCreate.LabelLenght = 110;
			this.garreriaCheckCom_IsCreate.LabelText = "-";
			this.garreriaCheckCom_IsCreate.Location = new System.Drawing.Point(13, 67);
			this.garreriaCheckCom_IsCreate.Name = "garreriaCheckCom_IsCreate";
			this.garreriaCheckCom_IsCreate.Size = new System.Drawing.Size(278, 22);
			this.garreriaCheckCom_IsCreate.TabIndex = 30;
			this.garreriaCheckCom_IsCreate.Text = "-";
			// 
			// garreriaCheckCom_Use
			// 
			this.garreriaCheckCom_Use.HelpText = "";
			this.garreriaCheckCom_Use.LabelLenght = 110;
			this.garreriaCheckCom_Use.LabelText = "-";
			this.garreriaCheckCom_Use.Location = new System.Drawing.Point(13, 96);
			this.garreriaCheckCom_Use.Name = "garreriaCheckCom_Use";
			this.garreriaCheckCom_Use.Size = new System.Drawing.Size(278, 22);
			this.garreriaCheckCom_Use.TabIndex = 31;
			this.garreriaCheckCom_Use.Text = "-";
			// 
			// FrmHr_Recruitment_Round_Sec_User_EditDetail
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(590, 196);
			this.Name = "FrmHr_Recruitment_Round_Sec_User_EditDetail";
			this.Text = "FrmHr_Recruitment_Round_Sec_User_EditDetail";
			((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}

#endregion
