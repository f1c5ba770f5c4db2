/*
 * A detail form that edits one payment-method record through four bound controls: ID, name, active
 * flag and payment account. The constructor stores the new-record flag, parent list form and
 * record ID before any setup, because later steps branch on FlagNew. It then lays out the form,
 * binds the controls, applies field limits, and either starts a new record or loads the record by
 * IdValue. UpdateInfo locks the ID box for existing records. The LoadLayout override shows or
 * hides toolbar buttons to match the mode.
 */
using System;

namespace GARRERIA.ShareUI.Hotel
{
	/// <summary>
	/// Summary description for FrmDm_Payment_Method_EditDetail.
	/// </summary>
	public class FrmDm_Payment_Method_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail
	{
		#region Components Designer

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// InitializeComponent here never assigns components, so it stays null and only
			// base.Dispose does any work.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtPaymentMethodId = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.txtPaymentMethodName = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.chkActive = new GARRERIA.Base.Controls.GARRERIACheckCom();
			this.cboPayment_Account_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
			((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolbar
			// 
			this.toolbar.Size = new System.Drawing.Size(246, 26);
			// 
			// palMain
			// 
			this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.palMain.Appearance.Options.UseBackColor = true;
			this.palMain.Controls.Add(this.cboPayment_Account_Id);
			this.palMain.Controls.Add(this.txtPaymentMethodId);
			this.palMain.Controls.Add(this.txtPaymentMethodName);
			this.palMain.Controls.Add(this.chkActive);
			this.palMain.NoBorderColor = true;
			this.palMain.Size = new System.Drawing.Size(246, 87);
			// 
			// txtPaymentMethodId
			// 
			this.txtPaymentMethodId.BackColor = System.Drawing.Color.Transparent;
			this.txtPaymentMethodId.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtPaymentMethodId.HelpText = "";
			this.txtPaymentMethodId.LabelLength = 100;
			this.txtPaymentMethodId.LabelText = "Payment Method ID :";
			this.txtPaymentMethodId.Location = new System.Drawing.Point(6, 6);
			this.txtPaymentMethodId.Name = "txtPaymentMethodId";
			this.txtPaymentMethodId.Size = new System.Drawing.Size(165, 20);
			this.txtPaymentMethodId.TabIndex = 0;
			this.txtPaymentMethodId.Text = "Payment Method ID :";
			// 
			// txtPaymentMethodName
			// 
			this.txtPaymentMethodName.BackColor = System.Drawing.Color.Transparent;
			this.txtPaymentMethodName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtPaymentMethodName.HelpText = "";
			this.txtPaymentMethodName.LabelLength = 100;
			this.txtPaymentMethodName.LabelText = "Payment Method name";
			this.txtPaymentMethodName.Location = new System.Drawing.Point(6, 32);
			this.txtPaymentMethodName.Name = "txtPaymentMethodName";
			this.txtPaymentMethodName.Size = new System.Drawing.Size(232, 20);
			this.txtPaymentMethodName.TabIndex = 1;
			this.txtPaymentMethodName.Text = "Payment Method name";
			// 
			// chkActive
			// 
			this.chkActive.BackColor = System.Drawing.Color.Transparent;
			this.chkActive.HelpText = "";
			this.chkActive.LabelLenght = 41;
			this.chkActive.LabelText = "Active";
			this.chkActive.Location = new System.Drawing.Point(179, 6);
			this.chkActive.Name = "chkActive";
			this.chkActive.Size = new System.Drawing.Size(61, 20);
			this.chkActive.TabIndex = 2;
			this.chkActive.Text = "Active";
			// 
			// cboPayment_Account_Id
			// 
			this.cboPayment_Account_Id.BackColor = System.Drawing.Color.Transparent;
			this.cboPayment_Account_Id.HelpText = "";
			this.cboPayment_Account_Id.IsChanged = false;
			this.cboPayment_Account_Id.LabelLength = 100;
			this.cboPayment_Account_Id.LabelText = "Payment account id";
			this.cboPayment_Account_Id.Location = new System.Drawing.Point(6, 58);
			this.cboPayment_Account_Id.Name = "cboPayment_Account_Id";
			this.cboPayment_Account_Id.Size = new System.Drawing.Size(202, 20);
			this.cboPayment_Account_Id.TabIndex = 4;
			this.cboPayment_Account_Id.Text = "Payment account id";
			// 
			// FrmDm_Payment_Method_EditDetail
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(246, 113);
			this.Name = "FrmDm_Payment_Method_EditDetail";
			this.Text = "FrmDm_Payment_Method_EditDetail";
			((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		#region Controls

		private GARRERIA.Base.Controls.GARRERIACheckCom chkActive;
		private GARRERIA.Base.Controls.GARRERIATextCom txtPaymentMethodName;
		private GARRERIA.Base.Controls.GARRERIATextCom txtPaymentMethodId;
		private GARRERIA.Base.Controls.GARRERIAComboCom cboPayment_Account_Id;
		#endregion

		#region Methods

		public FrmDm_Payment_Method_EditDetail()
		{
			//
			// Required for Windows Form Designer support
			//

			InitializeComponent();

		}

		public FrmDm_Payment_Method_EditDetail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, GARRERIA.Base.Forms.FrmDataList frm, bool isnew,
			bool SaveandClose, object id, string condition)
			: base(ftsmain, SaveandClose, condition)
		{
			// Set first because SetControls and the new-or-load branch below read FlagNew.
			this.FlagNew = isnew;
			this.FrmParent = frm;
			this.IdValue = id;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			LoadLayout();
			// Binding needs DataObject, which LoadData supplies, and it must come before the
			// record is created or loaded so the controls show its values.
			BinControls();
			SetControls();

			// A new record is started for FlagNew, otherwise the row whose ID is IdValue is loaded
			// into the bound DataSet.
			if (this.FlagNew)
				this.NewRecord();
			else
				this.DataObject.LoadDataByID(this.IdValue);

		}

		#endregion

		#region Override Methods

		public override void BinControls()
		{


			// Each binding uses a "TABLE.COLUMN" member on the DataSet, so the editor's EditValue
			// follows the current row of the business object's table.
			this.txtPaymentMethodId.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet,
				this.DataObject.TableName + ".PAYMENT_METHOD_ID");
			this.txtPaymentMethodName.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet,
				this.DataObject.TableName + ".PAYMENT_METHOD_NAME");
			this.chkActive.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet,
			 DataObject.TableName + ".ACTIVE");
			this.cboPayment_Account_Id.ComboBox.DataBindings.Add("EditValue", this.DataObject.DataSet,
			DataObject.TableName + ".PAYMENT_ACCOUNT_ID");


		}

		public override void LoadData()
		{

			this.DataObject = new GARRERIA.ShareBusiness.Acc.Dm_Payment_Method(this.GARRERIAMain, true);
		}

		public override void SetControls()
		{


			txtPaymentMethodId.SetCase(true);
			// Text length comes from the field info, so the box matches the column's size.
			txtPaymentMethodId.SetTextLength(this.DataObject.GetFieldInfo("PAYMENT_METHOD_ID"));
			// This extra setup of the ID box over the data table is done only for new records.
			if (this.FlagNew)
				txtPaymentMethodId.Set(this.GARRERIAMain, this.DataObject.DataTable, this.DataObject.TableName);


			txtPaymentMethodName.SetTextLength(this.DataObject.GetFieldInfo("PAYMENT_METHOD_NAME"));

			this.FocusControl = txtPaymentMethodId;
			// The account combo is filled from DM_ACCOUNT using ACCOUNT_ID and ACCOUNT_NAME, in
			// name-only display.
			cboPayment_Account_Id.Set(this.GARRERIAMain, "DM_ACCOUNT",this.DataObject.DataSet, "ACCOUNT_ID", "ACCOUNT_NAME", GARRERIA.Base.Controls.ComboComType.NameOnly,false);



		}

		public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);
			// New records always show Save-and-close, while existing ones hide Save-and-new.
			if (this.FlagNew)
			{
				toolbar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Always;
			}
			else
			{
				toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			}
		}

		//Cập nhật giá trị vào control
		public override void UpdateInfo()
		{
			base.UpdateInfo();
			// The ID box is enabled only for a new record, so an existing record's key cannot be
			// changed here.
			if (!this.FlagNew)
			{
				txtPaymentMethodId.Enabled = false;
			}
			else
			{
				txtPaymentMethodId.Enabled = true;
			}
		}

		public override Type GetFrmDicList(string tablename)
		{
			return Common.GetTypeDic.GetTypeList(tablename);
		}

		public override Type GetFrmDicEditDetail(string tablename)
		{
			return Common.GetTypeDic.GetTypeEditDetail(tablename);
		}
		#endregion
	}
}
