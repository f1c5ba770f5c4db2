/*
 * Edit form for one extra-charge record. Eight controls are bound to the ID, name, rate, VAT tax,
 * total rate, daily, always and active columns of DataObject's table. As with the other detail
 * forms, the constructor sets the mode flags first. It then builds controls, layout and flow
 * settings, bindings and control settings, and finally starts a new row or loads the one for the
 * given key. The VAT combo is filled from the DM_VAT_TAX table in the same DataSet. The ID can be
 * edited only for a new record.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Tools;
using GARRERIA.Base.Layout;
using GARRERIA;


namespace GARRERIA.ShareUI.Hotel
{
	/// <summary>
	/// Summary description for FrmDm_Extra_Charge_EditDetail.
	/// </summary>
	public class FrmDm_Extra_Charge_EditDetail : FrmDataEditDetail
	{
		private System.ComponentModel.IContainer components;
		private GARRERIA.Base.Controls.GARRERIAComboCom cboVatTaxId;
		private GARRERIA.Base.Controls.GARRERIACheckCom chkActive;
		private GARRERIA.Base.Controls.GARRERIACheckCom chkIsAlways;
		private GARRERIA.Base.Controls.GARRERIACheckCom chkIsDaily;
		private GARRERIA.Base.Controls.GARRERIATextCom txtExtra_Charge_Name;
		private GARRERIA.Base.Controls.GARRERIATextCom txtExtra_Charge_Id;
		private GARRERIA.Base.Controls.GARRERIANumericCom txtTotal_Rate;
		/// <summary>
		/// RATE and TOTAL_RATE are bound to separate numeric boxes, so each is edited and stored as
		/// its own column.
		/// </summary>
		private GARRERIA.Base.Controls.GARRERIANumericCom txtRate;

		public FrmDm_Extra_Charge_EditDetail()
		{
			InitializeComponent();
		}
		public FrmDm_Extra_Charge_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition ) :base(ftsmain, SaveandClose, condition)
		{
			FlagNew = isnew;
            FrmParent = frm;
			IdValue = id;
			InitializeComponent();
			LoadLayout();
			// LayoutItems runs after LoadLayout and before the bindings, so the layout settings
			// are applied before any data reaches the controls.
			LayoutItems();
			BinControls();
			SetControls();
			if (FlagNew) NewRecord();
			else DataObject.LoadDataByID(IdValue);
		}
		#region Ká high đók hám Overrided
		public override void BinControls()
		{
			txtExtra_Charge_Id.Textbox.DataBindings.Add("EditValue", DataObject.DataSet,DataObject.TableName + ".EXTRA_CHARGE_ID");
			txtExtra_Charge_Name.Textbox.DataBindings.Add("EditValue", DataObject.DataSet,DataObject.TableName + ".EXTRA_CHARGE_NAME");
			// Numeric and combo controls bind through their inner NumericTextBox and ComboBox, and
			// check boxes through CheckBox, all on the same "EditValue" property.
			txtRate.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet,DataObject.TableName + ".RATE");
			cboVatTaxId.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet,DataObject.TableName + ".VAT_TAX_ID");
			txtTotal_Rate.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet,DataObject.TableName + ".TOTAL_RATE");
			chkIsDaily.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet,DataObject.TableName + ".IS_DAILY");
			chkIsAlways.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet,DataObject.TableName + ".IS_ALWAYS");
			chkActive.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet,DataObject.TableName + ".ACTIVE");
		}
		public override void LayoutItems()
		{
			// The flow layout targets panelmain with 6-pixel margins and gaps on every side,
			// left-aligned with AutoLayout on. The designer uses the same spacing: rows sit at
			// y=6, 32, 58 and 84, each 20 high plus a 6-pixel gap.
			FlowLayout flowLayout = new FlowLayout();
			flowLayout.ContainerControl = this.panelmain;
			flowLayout.TopMargin = 6;
			flowLayout.BottomMargin  = 6;
			flowLayout.HorzNearMargin = 6;
			flowLayout.HorzFarMargin = 6;
			flowLayout.VGap = 6;
			flowLayout.HGap = 6;
			flowLayout.AutoLayout = true;
			flowLayout.Alignment = FlowAlignment.Left;
		}

		public override void LoadData()
		{
			// DataObject is created with the extra true argument, the same way the building detail
			// form builds its object.
			DataObject = new GARRERIA.ShareBusiness.Hotel.Dm_Extra_Charge(base.GARRERIAMain,true);
		}

		public override void SetControls()
		{
            txtExtra_Charge_Id.SetCase(true);
			txtExtra_Charge_Id.SetTextLength(DataObject.GetFieldInfo("EXTRA_CHARGE_ID"));
			txtExtra_Charge_Id.Set(GARRERIAMain, DataObject.DataTable, DataObject.TableName);
            txtExtra_Charge_Name.SetTextLength(DataObject.GetFieldInfo("EXTRA_CHARGE_NAME"));
			// The combo reads the DM_VAT_TAX table from DataObject's DataSet using its VAT_TAX_ID
			// and VAT_TAX_NAME columns. The chosen value reaches this row's VAT_TAX_ID through the
			// binding added in BinControls.
			this.cboVatTaxId.Set(GARRERIAMain, "DM_VAT_TAX",DataObject.DataSet,"VAT_TAX_ID", "VAT_TAX_NAME",ComboComType.NameOnly,true);
            FocusControl = txtExtra_Charge_Id;
		}
		#endregion
		

		#region Load ToolBar, Layout
		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);
			// A new record always shows Save-and-Close, while an existing record hides
			// Save-and-New.
			if (this.FlagNew) 
			{
				this.toolbar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Always;
			}else
			{
				this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			}

			
		}

		
		#endregion

		#region Ừlạn ĐŠŊ Hąm Overrided
		public override void UpdateInfo()
		{
			base.UpdateInfo ();
			// Once the charge exists its ID is locked; a new charge keeps it editable.
			if (!this.FlagNew) this.txtExtra_Charge_Id.Enabled=false;
			else this.txtExtra_Charge_Id.Enabled=true;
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

		#region Ú­ng dáťĨng tháŧąc hiáŧn Clean up tĂ i nguyÃŠn

		protected override void Dispose(bool disposing)
		{
			// This class's InitializeComponent never assigns components, so the null check keeps
			// Dispose from touching it.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

        #region Designer generated code

		/// <summary>
		/// The tab order runs down the left column (ID, name, rate, VAT) and then down the right
		/// one (total rate, daily, always, active). The client height of 137 is the 26-pixel
		/// toolbar plus the 111-pixel panel.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtExtra_Charge_Id = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.txtExtra_Charge_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.chkIsDaily = new GARRERIA.Base.Controls.GARRERIACheckCom();
			this.chkIsAlways = new GARRERIA.Base.Controls.GARRERIACheckCom();
			this.chkActive = new GARRERIA.Base.Controls.GARRERIACheckCom();
			this.cboVatTaxId = new GARRERIA.Base.Controls.GARRERIAComboCom();
			this.txtRate = new GARRERIA.Base.Controls.GARRERIANumericCom();
			this.txtTotal_Rate = new GARRERIA.Base.Controls.GARRERIANumericCom();
			((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolbar
			// 
			this.toolbar.Size = new System.Drawing.Size(423, 26);
			// 
			// palMain
			// 
			this.palMain.Controls.Add(this.txtExtra_Charge_Id);
			this.palMain.Controls.Add(this.txtExtra_Charge_Name);
			this.palMain.Controls.Add(this.txtRate);
			this.palMain.Controls.Add(this.cboVatTaxId);
			this.palMain.Controls.Add(this.txtTotal_Rate);
			this.palMain.Controls.Add(this.chkIsDaily);
			this.palMain.Controls.Add(this.chkIsAlways);
			this.palMain.Controls.Add(this.chkActive);
			this.palMain.NoBorderColor = true;
			this.palMain.Size = new System.Drawing.Size(423, 111);
			// 
			// txtExtra_Charge_Id
			// 
			this.txtExtra_Charge_Id.BackColor = System.Drawing.Color.Transparent;
			this.txtExtra_Charge_Id.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtExtra_Charge_Id.HelpText = "";
			this.txtExtra_Charge_Id.LabelText = "txtExtra_Charge_Id";
			this.txtExtra_Charge_Id.Location = new System.Drawing.Point(6, 6);
			this.txtExtra_Charge_Id.Name = "txtExtra_Charge_Id";
			this.txtExtra_Charge_Id.Size = new System.Drawing.Size(165, 20);
			this.txtExtra_Charge_Id.TabIndex = 0;
			this.txtExtra_Charge_Id.Text = "txtExtra_Charge_Id";
			// 
			// txtExtra_Charge_Name
			// 
			this.txtExtra_Charge_Name.BackColor = System.Drawing.Color.Transparent;
			this.txtExtra_Charge_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtExtra_Charge_Name.HelpText = "";
			this.txtExtra_Charge_Name.LabelText = "txtExtra_Charge_Name";
			this.txtExtra_Charge_Name.Location = new System.Drawing.Point(6, 32);
			this.txtExtra_Charge_Name.Name = "txtExtra_Charge_Name";
			this.txtExtra_Charge_Name.Size = new System.Drawing.Size(217, 20);
			this.txtExtra_Charge_Name.TabIndex = 1;
			this.txtExtra_Charge_Name.Text = "txtExtra_Charge_Name";
			// 
			// chkIsDaily
			// 
			this.chkIsDaily.BackColor = System.Drawing.Color.Transparent;
			this.chkIsDaily.HelpText = "";
			this.chkIsDaily.LabelLenght = 77;
			this.chkIsDaily.LabelText = "chkIsDaily";
			this.chkIsDaily.Location = new System.Drawing.Point(231, 32);
			this.chkIsDaily.Name = "chkIsDaily";
			this.chkIsDaily.Size = new System.Drawing.Size(97, 20);
			this.chkIsDaily.TabIndex = 5;
			this.chkIsDaily.Text = "chkIsDaily";
			// 
			// chkIsAlways
			// 
			this.chkIsAlways.BackColor = System.Drawing.Color.Transparent;
			this.chkIsAlways.HelpText = "";
			this.chkIsAlways.LabelLenght = 77;
			this.chkIsAlways.LabelText = "chkIsAlways";
			this.chkIsAlways.Location = new System.Drawing.Point(231, 58);
			this.chkIsAlways.Name = "chkIsAlways";
			this.chkIsAlways.Size = new System.Drawing.Size(97, 20);
			this.chkIsAlways.TabIndex = 6;
			this.chkIsAlways.Text = "chkIsAlways";
			// 
			// chkActive
			// 
			this.chkActive.BackColor = System.Drawing.Color.Transparent;
			this.chkActive.HelpText = "";
			this.chkActive.LabelLenght = 77;
			this.chkActive.LabelText = "Active";
			this.chkActive.Location = new System.Drawing.Point(231, 84);
			this.chkActive.Name = "chkActive";
			this.chkActive.Size = new System.Drawing.Size(97, 20);
			this.chkActive.TabIndex = 7;
			this.chkActive.Text = "Active";
			// 
			// cboVatTaxId
			// 
			this.cboVatTaxId.BackColor = System.Drawing.Color.Transparent;
			this.cboVatTaxId.HelpText = "";
			this.cboVatTaxId.LabelText = "cboVatTaxId";
			this.cboVatTaxId.Location = new System.Drawing.Point(6, 84);
			this.cboVatTaxId.Name = "cboVatTaxId";
			this.cboVatTaxId.Size = new System.Drawing.Size(217, 20);
			this.cboVatTaxId.TabIndex = 3;
			this.cboVatTaxId.Text = "cboVatTaxId";
			// 
			// txtRate
			// 
			this.txtRate.BackColor = System.Drawing.Color.Transparent;
			this.txtRate.HelpText = "";
			this.txtRate.IsChanged = true;
			this.txtRate.LabelText = "txtRate";
			this.txtRate.Location = new System.Drawing.Point(6, 58);
			this.txtRate.Name = "txtRate";
			this.txtRate.Size = new System.Drawing.Size(165, 20);
			this.txtRate.TabIndex = 2;
			this.txtRate.Text = "txtRate";
			// 
			// txtTotal_Rate
			// 
			this.txtTotal_Rate.BackColor = System.Drawing.Color.Transparent;
			this.txtTotal_Rate.HelpText = "";
			this.txtTotal_Rate.IsChanged = true;
			this.txtTotal_Rate.LabelText = "txtTotal_Rate";
			this.txtTotal_Rate.Location = new System.Drawing.Point(231, 6);
			this.txtTotal_Rate.Name = "txtTotal_Rate";
			this.txtTotal_Rate.Size = new System.Drawing.Size(187, 20);
			this.txtTotal_Rate.TabIndex = 4;
			this.txtTotal_Rate.Text = "txtTotal_Rate";
			// 
			// FrmDm_Extra_Charge_EditDetail
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(423, 137);
			this.Name = "FrmDm_Extra_Charge_EditDetail";
			this.Text = "FrmDm_Extra_Charge_EditDetail";
			((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
