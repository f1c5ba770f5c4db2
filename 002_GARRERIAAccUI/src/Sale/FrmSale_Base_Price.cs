/*
 * A Windows Forms editor for sale base price transactions. One header record (number, date range,
 * organization, price level, status, active flag, comments) is bound to a DataSet owned by a
 * Sale_Base_PriceManager, and a grid of per-item prices sits below it. Each constructor fixes
 * TranId, builds the manager in LoadData, then binds header and grid, sets up lookups and layout,
 * and finally picks the starting record. Lookup and leave handlers commit header edits and, when
 * PRICE_LEVEL_ID_ON_HEADER is on, copy the header price level into every detail row. Approved
 * records refuse editing unless ALLOW_EDIT_TRANSACTION is set, and the approve button changes
 * status only after a security check.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using GARRERIA.AccBusiness.Sale;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Layout;
using GARRERIA.Base.Systems;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;

namespace GARRERIA.AccUI.Sale
{
	/// <summary>
	/// Summary description for FrmSale_Base_Price.
	/// </summary>
	public class FrmSale_Base_Price : GARRERIA.Base.Forms.FrmBase2
	{
		/// <summary>
		/// Same object as ObjectManager, cast to the concrete manager type in LoadData; it is null
		/// until LoadData runs, so every binding and setup method must come after it.
		/// </summary>
		GARRERIA.AccBusiness.Sale.Sale_Base_PriceManager sale_base_pricemanager;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Transaction class code handed to the transaction picker and to the listing form in
		/// LoadFormFind.
		/// </summary>
		private string TRAN_CLASS = "SBP";

		private GARRERIA.Base.Controls.GARRERIADateCom txtDay_Start;
		private GARRERIA.Base.Controls.GARRERIAShadowPanel groupSale_Base_Price;
		private GARRERIA.Base.Controls.GARRERIATextCom txtTran_No;
		private GARRERIA.Base.Controls.GARRERIATextCom txtComments;
		protected	GARRERIA.Base.Controls.GARRERIANameIDCom		txtOrganization_ID;
		private GARRERIA.Base.Controls.GARRERIACheckCom chkActive;
		private GARRERIA.Base.Controls.GARRERIADateCom txtDay_End;
		protected	GARRERIA.Base.Controls.GARRERIANameIDCom		txtPrice_Level_ID;
		private GARRERIA.Base.Controls.GARRERIAComboCom cboStatus;
		private GARRERIA.Base.Controls.GARRERIAButton cmdApprove;

		public FrmSale_Base_Price()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Opens the form for a transaction chosen by the user; if no transaction is chosen the
		/// constructor throws, so callers must expect the form not to be created.
		/// </summary>
		public FrmSale_Base_Price(GARRERIAMain ftsmain):base(ftsmain)
		{
			InitializeComponent();

			FrmSelectTransaction form_tran = new FrmSelectTransaction(this.GARRERIAMain, this.TRAN_CLASS);
			// When the picker already reports OK straight after construction, its TranId is taken
			// without showing it; otherwise it is shown modally.
			if (form_tran.OK)
			{
				this.TranId = form_tran.TranId;
			}
			else
			{
				form_tran.ShowDialog();

				if (form_tran.OK)
				{
					this.TranId = form_tran.TranId;
				}
				else
				{
					// Cancelling the picker aborts construction with an empty-message exception.
					throw new GARRERIAException(string.Empty);
				}
			}
			form_tran.Close();

			// Suffixing the name with TranId gives forms for different transactions distinct
			// names.
			this.Name = this.Name + "_" + this.TranId;
			
			// Order matters: LoadData creates the manager and DataSet that BindHeaderControls,
			// BindGrid and SetControls read, and LayoutItems runs last once all controls are bound
			// and configured.
			this.LoadData();
			this.BindHeaderControls();
			this.BindGrid();
			this.LoadContextMenu();
			this.ConfigGrid();
			this.LoadLayout();
			this.SetControls();
			this.LayoutItems();

			if ((this.GARRERIAMain.IsMultiOrganization)&&(this.txtOrganization_ID.Enabled)) 
				this.FocusControl = this.txtOrganization_ID;
			else this.FocusControl = this.txtTran_No;

			// NEW_RECORD_ON_LOAD wins over LAST_RECORD_ON_LOAD; with neither set, only the lookup
			// name displays are refreshed.
			if ((bool)GARRERIAMain.SystemVars.GetSystemVar("NEW_RECORD_ON_LOAD"))
			{
				this.NewRecord();
			}
			else if ((bool)GARRERIAMain.SystemVars.GetSystemVar("LAST_RECORD_ON_LOAD"))
			{
				this.NextRecord();
			}
			else
			{
				this.UpdateInfo();
			}
		}

		/// <summary>
		/// Same setup as the picker constructor, but the transaction id is supplied, so no
		/// selection dialog is shown.
		/// </summary>
		public FrmSale_Base_Price(GARRERIAMain ftsmain, string tranid):base(ftsmain)
		{
			InitializeComponent();
			
			this.TranId = tranid;
			this.Name = this.Name + "_" + this.TranId;
			this.LoadData();
			this.BindHeaderControls();
			this.BindGrid();
			this.LoadContextMenu();
			this.ConfigGrid();
			this.LoadLayout();
			this.SetControls();
			this.LayoutItems();

			if ((this.GARRERIAMain.IsMultiOrganization)&&(this.txtOrganization_ID.Enabled)) 
				this.FocusControl = this.txtOrganization_ID;
			else this.FocusControl = this.txtTran_No;
			
			if ((bool)GARRERIAMain.SystemVars.GetSystemVar("NEW_RECORD_ON_LOAD"))
			{
				this.NewRecord();
			}
			else if ((bool)GARRERIAMain.SystemVars.GetSystemVar("LAST_RECORD_ON_LOAD"))
			{
				this.NextRecord();
			}
			else
			{
				this.UpdateInfo();
			}
		}

		/// <summary>
		/// Opens one existing record by primary key directly in edit mode; the on-load system
		/// variables are not consulted here.
		/// </summary>
		public FrmSale_Base_Price(GARRERIAMain ftsmain, string tran_id, object pr_key):base(ftsmain)
		{
			this.TranId = tran_id;
			InitializeComponent();
			this.Name = this.Name + "_" + this.TranId;
			
			this.LoadData();
			this.BindHeaderControls();
			this.BindGrid();
			this.LoadContextMenu();
			this.ConfigGrid();
			this.LoadLayout();
			this.SetControls();
			
			// The record is loaded after controls are bound so the bound editors show it, and
			// before LayoutItems.
			this.sale_base_pricemanager.LoadRecordWithPrkey(pr_key);
			this.Mode = GARRERIA.Base.Classes.DataMode.EDIT;
			this.LayoutItems();

			if ((this.GARRERIAMain.IsMultiOrganization)&&(this.txtOrganization_ID.Enabled)) this.FocusControl = this.txtOrganization_ID;
			else this.FocusControl = this.txtTran_No;			
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupSale_Base_Price = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
			this.txtTran_No = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.txtDay_Start = new GARRERIA.Base.Controls.GARRERIADateCom();
			this.txtDay_End = new GARRERIA.Base.Controls.GARRERIADateCom();
			this.txtOrganization_ID = new GARRERIA.Base.Controls.GARRERIANameIDCom();
			this.cboStatus = new GARRERIA.Base.Controls.GARRERIAComboCom();
			this.txtPrice_Level_ID = new GARRERIA.Base.Controls.GARRERIANameIDCom();
			this.chkActive = new GARRERIA.Base.Controls.GARRERIACheckCom();
			this.txtComments = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.cmdApprove = new GARRERIA.Base.Controls.GARRERIAButton();
			((System.ComponentModel.ISupportInitialize)(this.groupBottom)).BeginInit();
			this.groupBottom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupBottom0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupHeader)).BeginInit();
			this.groupHeader.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.palExtTop)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
			this.palRight.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupSale_Base_Price)).BeginInit();
			this.groupSale_Base_Price.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolbar
			// 
			this.toolbar.Size = new System.Drawing.Size(765, 26);
			// 
			// groupBottom
			// 
			this.groupBottom.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.groupBottom.Appearance.Options.UseBackColor = true;
			this.groupBottom.Controls.Add(this.cmdApprove);
			this.groupBottom.Location = new System.Drawing.Point(0, 374);
			this.groupBottom.Size = new System.Drawing.Size(629, 27);
			// 
			// groupBottom0
			// 
			this.groupBottom0.Location = new System.Drawing.Point(0, 401);
			this.groupBottom0.Size = new System.Drawing.Size(629, 52);
			// 
			// groupHeader
			// 
			this.groupHeader.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.groupHeader.Appearance.Options.UseBackColor = true;
			this.groupHeader.Controls.Add(this.groupSale_Base_Price);
			this.groupHeader.Controls.Add(this.txtComments);
			this.groupHeader.Location = new System.Drawing.Point(0, 27);
			this.groupHeader.Size = new System.Drawing.Size(629, 137);
			this.groupHeader.Tag = "1";
			// 
			// groupGrid
			// 
			this.groupGrid.Location = new System.Drawing.Point(0, 164);
			this.groupGrid.Size = new System.Drawing.Size(629, 210);
			// 
			// palExtTop
			// 
			this.palExtTop.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.palExtTop.Size = new System.Drawing.Size(629, 27);
			// 
			// palRight
			// 
			this.palRight.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.palRight.Appearance.Options.UseBackColor = true;
			this.palRight.Location = new System.Drawing.Point(629, 0);
			this.palRight.Size = new System.Drawing.Size(136, 453);
			// 
			// split
			// 
			this.split.Size = new System.Drawing.Size(5, 453);
			// 
			// groupSale_Base_Price
			// 
			this.groupSale_Base_Price.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.groupSale_Base_Price.Appearance.Options.UseBackColor = true;
			this.groupSale_Base_Price.BorderColor = System.Drawing.Color.Empty;
			this.groupSale_Base_Price.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.groupSale_Base_Price.Controls.Add(this.txtTran_No);
			this.groupSale_Base_Price.Controls.Add(this.txtDay_Start);
			this.groupSale_Base_Price.Controls.Add(this.txtDay_End);
			this.groupSale_Base_Price.Controls.Add(this.txtOrganization_ID);
			this.groupSale_Base_Price.Controls.Add(this.cboStatus);
			this.groupSale_Base_Price.Controls.Add(this.txtPrice_Level_ID);
			this.groupSale_Base_Price.Controls.Add(this.chkActive);
			this.groupSale_Base_Price.Location = new System.Drawing.Point(5, 3);
			this.groupSale_Base_Price.Name = "groupSale_Base_Price";
			this.groupSale_Base_Price.RoundedSize = new System.Drawing.Size(2, 2);
			this.groupSale_Base_Price.Size = new System.Drawing.Size(582, 81);
			this.groupSale_Base_Price.SkinBackColor = System.Drawing.SystemColors.Control;
			this.groupSale_Base_Price.TabIndex = 1;
			// 
			// txtTran_No
			// 
			this.txtTran_No.BackColor = System.Drawing.Color.Transparent;
			this.txtTran_No.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtTran_No.HelpText = "";
			this.txtTran_No.LabelLength = 75;
			this.txtTran_No.LabelText = "Số ctừ:";
			this.txtTran_No.Location = new System.Drawing.Point(6, 4);
			this.txtTran_No.Name = "txtTran_No";
			this.txtTran_No.Size = new System.Drawing.Size(155, 22);
			this.txtTran_No.TabIndex = 2;
			this.txtTran_No.Text = "Số ctừ:";
			// 
			// txtDay_Start
			// 
			this.txtDay_Start.BackColor = System.Drawing.Color.Transparent;
			this.txtDay_Start.HelpText = "";
			this.txtDay_Start.IsChanged = false;
			this.txtDay_Start.LabelLength = 75;
			this.txtDay_Start.LabelText = "Từ ngày:";
			this.txtDay_Start.Location = new System.Drawing.Point(208, 5);
			this.txtDay_Start.Name = "txtDay_Start";
			this.txtDay_Start.Size = new System.Drawing.Size(155, 21);
			this.txtDay_Start.TabIndex = 4;
			this.txtDay_Start.Text = "Từ ngày:";
			// 
			// txtDay_End
			// 
			this.txtDay_End.BackColor = System.Drawing.Color.Transparent;
			this.txtDay_End.HelpText = "";
			this.txtDay_End.IsChanged = false;
			this.txtDay_End.LabelLength = 75;
			this.txtDay_End.LabelText = "Đến ngày";
			this.txtDay_End.Location = new System.Drawing.Point(398, 5);
			this.txtDay_End.Name = "txtDay_End";
			this.txtDay_End.Size = new System.Drawing.Size(155, 21);
			this.txtDay_End.TabIndex = 18;
			this.txtDay_End.Text = "Đến ngày";
			// 
			// txtOrganization_ID
			// 
			this.txtOrganization_ID.BackColor = System.Drawing.Color.Transparent;
			this.txtOrganization_ID.HelpText = "";
			this.txtOrganization_ID.IsChanged = false;
			this.txtOrganization_ID.LabelLength = 74;
			this.txtOrganization_ID.LabelText = "Đơn vị:";
			this.txtOrganization_ID.Location = new System.Drawing.Point(6, 31);
			this.txtOrganization_ID.Name = "txtOrganization_ID";
			this.txtOrganization_ID.Size = new System.Drawing.Size(352, 20);
			this.txtOrganization_ID.TabIndex = 5;
			this.txtOrganization_ID.Text = "Đơn vị:";
			this.txtOrganization_ID.TextIDLength = 80;
			this.txtOrganization_ID.TextNameLength = 198;
			this.txtOrganization_ID.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
			this.txtOrganization_ID.Leave += new System.EventHandler(this.Control_Leave);
			// 
			// cboStatus
			// 
			this.cboStatus.BackColor = System.Drawing.Color.Transparent;
			this.cboStatus.HelpText = "";
			this.cboStatus.IsChanged = false;
			this.cboStatus.LabelLength = 85;
			this.cboStatus.LabelText = "Trạng thái:";
			this.cboStatus.Location = new System.Drawing.Point(358, 31);
			this.cboStatus.Name = "cboStatus";
			this.cboStatus.Size = new System.Drawing.Size(195, 20);
			this.cboStatus.TabIndex = 20;
			this.cboStatus.Text = "Trạng thái:";
			// 
			// txtPrice_Level_ID
			// 
			this.txtPrice_Level_ID.BackColor = System.Drawing.Color.Transparent;
			this.txtPrice_Level_ID.HelpText = "";
			this.txtPrice_Level_ID.IsChanged = false;
			this.txtPrice_Level_ID.LabelLength = 74;
			this.txtPrice_Level_ID.LabelText = "Mức giá:";
			this.txtPrice_Level_ID.Location = new System.Drawing.Point(6, 57);
			this.txtPrice_Level_ID.Name = "txtPrice_Level_ID";
			this.txtPrice_Level_ID.Size = new System.Drawing.Size(352, 20);
			this.txtPrice_Level_ID.TabIndex = 19;
			this.txtPrice_Level_ID.Text = "Mức giá:";
			this.txtPrice_Level_ID.TextIDLength = 80;
			this.txtPrice_Level_ID.TextNameLength = 198;
			this.txtPrice_Level_ID.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
			this.txtPrice_Level_ID.Leave += new System.EventHandler(this.Control_Leave);
			// 
			// chkActive
			// 
			this.chkActive.BackColor = System.Drawing.Color.Transparent;
			this.chkActive.HelpText = "";
			this.chkActive.LabelLenght = 95;
			this.chkActive.LabelText = "Còn liệu lực:";
			this.chkActive.Location = new System.Drawing.Point(438, 56);
			this.chkActive.Name = "chkActive";
			this.chkActive.Size = new System.Drawing.Size(115, 21);
			this.chkActive.TabIndex = 17;
			this.chkActive.Text = "Còn liệu lực:";
			// 
			// txtComments
			// 
			this.txtComments.BackColor = System.Drawing.Color.Transparent;
			this.txtComments.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtComments.HelpText = "";
			this.txtComments.LabelLength = 75;
			this.txtComments.LabelText = "Ghi chú:";
			this.txtComments.Location = new System.Drawing.Point(5, 101);
			this.txtComments.Name = "txtComments";
			this.txtComments.Size = new System.Drawing.Size(536, 21);
			this.txtComments.TabIndex = 24;
			this.txtComments.Text = "Ghi chú:";
			this.txtComments.Leave += new System.EventHandler(this.txtComments_Leave);
			// 
			// cmdApprove
			// 
			this.cmdApprove.Dock = System.Windows.Forms.DockStyle.Right;
			this.cmdApprove.HelpText = "";
			this.cmdApprove.Location = new System.Drawing.Point(508, 0);
			this.cmdApprove.Name = "cmdApprove";
			this.cmdApprove.Size = new System.Drawing.Size(121, 27);
			this.cmdApprove.TabIndex = 0;
			this.cmdApprove.Text = "Duyệt";
			this.cmdApprove.Click += new System.EventHandler(this.cmdApprove_Click);
			// 
			// FrmSale_Base_Price
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(765, 479);
			this.Name = "FrmSale_Base_Price";
			((System.ComponentModel.ISupportInitialize)(this.groupBottom)).EndInit();
			this.groupBottom.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupBottom0)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupHeader)).EndInit();
			this.groupHeader.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.palExtTop)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
			this.palRight.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupSale_Base_Price)).EndInit();
			this.groupSale_Base_Price.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Creates the manager for the current TranId and keeps both the base-typed and concrete
		/// references to it.
		/// </summary>
		public override void LoadData()
		{
			this.ObjectManager = new Sale_Base_PriceManager(this.GARRERIAMain, this.TranId);
			this.sale_base_pricemanager = (Sale_Base_PriceManager)this.ObjectManager;
		}

		/// <summary>
		/// Binds each header editor's EditValue to a column of the header table using the
		/// "TableName.COLUMN" data member path, so all header controls share one currency position
		/// in the DataSet.
		/// </summary>
		public override void BindHeaderControls()
		{
			this.txtOrganization_ID.txtID.DataBindings.Add("EditValue", this.ObjectManager.DataSet, this.sale_base_pricemanager.sale_base_price.TableName + ".ORGANIZATION_ID");
			this.txtPrice_Level_ID.txtID.DataBindings.Add("EditValue", this.ObjectManager.DataSet, this.sale_base_pricemanager.sale_base_price.TableName + ".PRICE_LEVEL_ID");			
			this.txtTran_No.Textbox.DataBindings.Add("EditValue", this.ObjectManager.DataSet, this.sale_base_pricemanager.sale_base_price.TableName + ".TRAN_NO");
			this.txtDay_Start.DateTime.DataBindings.Add("EditValue", this.ObjectManager.DataSet, this.sale_base_pricemanager.sale_base_price.TableName + ".DAY_START");
			this.txtDay_End.DateTime.DataBindings.Add("EditValue", this.ObjectManager.DataSet, this.sale_base_pricemanager.sale_base_price.TableName + ".DAY_END");
			this.txtComments.Textbox.DataBindings.Add("EditValue", this.ObjectManager.DataSet, this.sale_base_pricemanager.sale_base_price.TableName + ".COMMENTS");			
			this.chkActive.CheckBox.DataBindings.Add("EditValue", this.ObjectManager.DataSet, this.sale_base_pricemanager.sale_base_price.TableName + ".ACTIVE");
			this.cboStatus.ComboBox.DataBindings.Add("EditValue", this.ObjectManager.DataSet, this.sale_base_pricemanager.sale_base_price.TableName + ".STATUS");
		}
		
		/// <summary>
		/// Builds the detail grid over the detail table; columns are configured after CreateGrid
		/// and before BindData.
		/// </summary>
		public override void BindGrid()
		{
			// Decimal places come from system variables; decOrigPrice sets the precision of
			// UNIT_PRICE_ORIG, for example 2 shows 12.5 as 12.50.
			int decQty		= (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
			int decPrice	= (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE");	// Thap phan don gia ban
			int decOrigPrice	= (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE_ORIG");	// Thap phan don gia ban
			int decAmount	= (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
			int decOrigAmount	= (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
			int decRate		= (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_EXCHANGE_RATE");

			this.Grid.CreateGrid(this.ObjectManager.DataSet, this.sale_base_pricemanager.sale_base_price_detail.DataTable, 
				this.sale_base_pricemanager.sale_base_price_detail.TableName);
			this.Grid.SetTextColumn(this.sale_base_pricemanager.sale_base_price_detail.GetFieldInfo("PR_KEY"), false);
			this.Grid.SetTextColumn(this.sale_base_pricemanager.sale_base_price_detail.GetFieldInfo("FR_KEY"), false);			
			this.Grid.SetNumberColumn(this.sale_base_pricemanager.sale_base_price_detail.GetFieldInfo("LIST_ORDER"), 0);
			
			// Price level in the grid is a combo over the DM_PRICE_LEVEL table in the same
			// DataSet, showing the name and storing the id.
			this.Grid.SetComboMultiColumn(this.sale_base_pricemanager.sale_base_price_detail.GetFieldInfo("PRICE_LEVEL_ID"), 
					this.ObjectManager.DataSet.Tables["DM_PRICE_LEVEL"],
					"PRICE_LEVEL_NAME", "PRICE_LEVEL_ID",
					ComboComType.NameOnly, false);
			// ID columns use lookup text columns; typed values are resolved in GridValidatingCell
			// and explicit lookups in GridTextBoxLookup.
			this.Grid.SetLookupTextColumn(this.sale_base_pricemanager.sale_base_price_detail.GetFieldInfo("ITEM_ID"));

			this.Grid.SetTextColumn(this.sale_base_pricemanager.sale_base_price_detail.GetFieldInfo("ITEM_NAME"), false);
			this.Grid.SetLookupTextColumn(this.sale_base_pricemanager.sale_base_price_detail.GetFieldInfo("UNIT_ID"));
			this.Grid.SetLookupTextColumn(this.sale_base_pricemanager.sale_base_price_detail.GetFieldInfo("PR_DETAIL_ID"));

			this.Grid.SetTextColumn(this.sale_base_pricemanager.sale_base_price_detail.GetFieldInfo("PR_DETAIL_NAME"), false);
			this.Grid.SetLookupTextColumn(this.sale_base_pricemanager.sale_base_price_detail.GetFieldInfo("CURRENCY_ID"));
			this.Grid.SetNumberColumn(this.sale_base_pricemanager.sale_base_price_detail.GetFieldInfo("UNIT_PRICE_ORIG"), decOrigPrice);
		
			this.Grid.SetCheckColumn(this.sale_base_pricemanager.sale_base_price_detail.GetFieldInfo("DETAIL_ACTIVE"));
			this.Grid.BindData();
		}
		
		/// <summary>
		/// Points the organization and price level editors at their dictionary tables in the
		/// DataSet and limits text lengths to the header table's field definitions.
		/// </summary>
		public override void SetControls()
		{
			this.txtOrganization_ID.Set(this.GARRERIAMain, this.ObjectManager.DataSet, "DM_ORGANIZATION", ListType.GRID, true);
			this.txtPrice_Level_ID.Set(this.GARRERIAMain, this.ObjectManager.DataSet, "DM_PRICE_LEVEL", true);

			this.txtTran_No.SetCase(true);
			this.txtComments.SetTextLength(this.sale_base_pricemanager.sale_base_price.GetFieldInfo("COMMENTS"));
			this.txtTran_No.SetTextLength(this.sale_base_pricemanager.sale_base_price.GetFieldInfo("TRAN_NO"));

			// Status choices come from SBPStatus; the combo is disabled in LoadLayout, so within
			// this form status changes only through cmdApprove or the NewRecord default.
			this.cboStatus.Set(GARRERIA.AccBusiness.Sale.SBPStatus.GetSBOStatusList(this.GARRERIAMain));
		}

		/// <summary>
		/// Shows the organization editor only when prices are kept per organization, and disables
		/// the status combo.
		/// </summary>
		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			base.LoadLayout (ftsmain);

			//Neu co nhieu don vi 
			if ((bool)GARRERIAMain.SystemVars.GetSystemVar("SALE_PRICE_BY_ORGANIZATION"))
			{
				this.txtOrganization_ID.Visible	= true;
			}
			else
			{
				this.txtOrganization_ID.Visible					= false;
			}

			this.cboStatus.Enabled							= false;
		}

		/// <summary>
		/// When the price level lives on the header, the detail PRICE_LEVEL_ID column is hidden
		/// because its values are copied from the header in the lookup and leave handlers.
		/// </summary>
		protected override void LayoutGrid()
		{
			base.LayoutGrid ();
			if (this.ObjectManager.GetConfigValue("PRICE_LEVEL_ID_ON_HEADER").ToBool())
			{
				this.grid.ViewGrid.Columns["PRICE_LEVEL_ID"].VisibleIndex	= -1;
			}
			this.grid.ViewGrid.OptionsView.ShowAutoFilterRow = true;
		}

		/// <summary>
		/// Creates flow layouts over the header panel and the inner price panel with fixed margins
		/// and gaps and AutoLayout on, then reassigns tab order.
		/// </summary>
		public override void LayoutItems()
		{
			FlowLayout FlowLayoutMaster		= new FlowLayout();
			FlowLayoutMaster.Alignment		= FlowAlignment.Center;

			FlowLayoutMaster.TopMargin		= 10;
			FlowLayoutMaster.BottomMargin	= 10;
			FlowLayoutMaster.HorzNearMargin	= 10;
			FlowLayoutMaster.VGap			= 5;
			FlowLayoutMaster.HGap			= 5;

			FlowLayoutMaster.ContainerControl		= groupHeader;
			FlowLayoutMaster.AutoHeight				= true;
			FlowLayoutMaster.AutoLayout				= true;

			FlowLayout FlowLayoutLeft		= new FlowLayout();
			FlowLayoutLeft.Alignment		= FlowAlignment.Center;
			FlowLayoutLeft.HorzNearMargin	= 15;
			
			FlowLayoutLeft.TopMargin		= 8;
			FlowLayoutLeft.BottomMargin		= 8;
			FlowLayoutLeft.VGap				= 2;
			FlowLayoutLeft.HGap				= 4;

			FlowLayoutLeft.ContainerControl	= groupSale_Base_Price;
			FlowLayoutLeft.AutoHeight		= true;
			FlowLayoutLeft.AutoLayout		= true;

			this.SetTabIndex(this);
		}

		/// <summary>
		/// Besides the base refresh, the two lookup editors update their displayed names from the
		/// current ids.
		/// </summary>
		public override void UpdateInfo()
		{
			base.UpdateInfo(); 
			this.txtOrganization_ID.UpdateInfo();
			this.txtPrice_Level_ID.UpdateInfo();
		}

		/// <summary>
		/// The listing form is created once and reused on later finds; a record is loaded only when
		/// the user confirms, using the returned primary key.
		/// </summary>
		public override void LoadFormFind()
		{
			if (this.FormFind == null)
			{
				this.FormFind	= new FrmSale_Base_Price_Listing(this.GARRERIAMain, this.sale_base_pricemanager, this.TRAN_CLASS, this.sale_base_pricemanager.TranId, true);
			}
			
			this.FormFind.ShowDialog();
			
			if (this.FormFind.Ok)
			{
				this.sale_base_pricemanager.LoadRecordWithPrkey(this.FormFind.RetValue);
			}
		}

		#region Control Events
		/// <summary>
		/// Runs after the user picks a value from an organization or price level lookup.
		/// </summary>
		private void Control_Lookup(object sender, System.EventArgs e)
		{
			try
			{
				((GARRERIANameIDCom)sender).ProcessLookup();

				if (((GARRERIANameIDCom)sender).IsChanged)
				{
					// Ending the current edit pushes the new id from the control into the header
					// DataRow before detail rows are changed.
					this.BindingContext[this.sale_base_pricemanager.sale_base_price.DataSet, this.sale_base_pricemanager.sale_base_price.TableName].EndCurrentEdit();
					if ((((GARRERIANameIDCom)sender).Name) == this.txtPrice_Level_ID.Name && this.sale_base_pricemanager.GetConfigValue("PRICE_LEVEL_ID_ON_HEADER").ToBool())
					{
						// Overwrites PRICE_LEVEL_ID in every detail row with the header id, e.g.
						// header "L2" sets "L2" on all existing lines.
						this.sale_base_pricemanager.sale_base_price_detail.SetAllRow("PRICE_LEVEL_ID", this.txtPrice_Level_ID.txtID.Text);
					}
				}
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

		/// <summary>
		/// Same flow as Control_Lookup but triggered on leaving the editor, resolving a typed code
		/// with ProcessMa instead of a lookup list.
		/// </summary>
		private void Control_Leave(object sender, System.EventArgs e)
		{
			try
			{
				((GARRERIANameIDCom)sender).ProcessMa();

				if (((GARRERIANameIDCom)sender).IsChanged)
				{
					this.BindingContext[this.sale_base_pricemanager.sale_base_price.DataSet, this.sale_base_pricemanager.sale_base_price.TableName].EndCurrentEdit();
					if ((((GARRERIANameIDCom)sender).Name) == this.txtPrice_Level_ID.Name && this.sale_base_pricemanager.GetConfigValue("PRICE_LEVEL_ID_ON_HEADER").ToBool())
					{
						this.sale_base_pricemanager.sale_base_price_detail.SetAllRow("PRICE_LEVEL_ID", this.txtPrice_Level_ID.txtID.Text);
					}
				}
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

        /// <summary>
        /// Resolves codes typed into grid text cells that are marked as lookups, filling related
        /// columns from the matching dictionary table.
        /// </summary>
        public override void GridValidatingCell(GridView gridview, BaseContainerValidateEditorEventArgs e)
        {
            try
            {

                DevExpress.XtraEditors.BaseEdit edit = gridview.ActiveEditor;
                bool GridTextBoxLookup = false;
                // Tag may be missing or not a bool; the failed cast is swallowed and the cell is
                // then treated as a plain text cell.
                try
                {
                    GridTextBoxLookup = (bool)edit.Tag;
                }
                catch (System.Exception ex) { ex.ToString(); }
                // Only plain text editors (not LookUpEdit) flagged through Tag, on a real focused
                // row and column, are handled.
                if (!(gridview.ActiveEditor is DevExpress.XtraEditors.LookUpEdit) && (gridview.ActiveEditor is DevExpress.XtraEditors.TextEdit)
                    && (edit != null) && (edit.Tag != null) && GridTextBoxLookup
                    && (gridview.FocusedColumn != null) && (gridview.FocusedRowHandle >= 0))
                {
                    int nrow = gridview.FocusedRowHandle;
                    DevExpress.XtraGrid.Columns.GridColumn ncol = gridview.FocusedColumn;
                    GARRERIADataGrid GetGARRERIADataGrid = (GARRERIADataGrid)gridview.GridControl;
                    // The typed value is written to the row first, and both the header binding and
                    // the manager are committed before the dictionary is searched.
                    GetGARRERIADataGrid.SetValue(nrow, ncol.FieldName, e.Value);
                    this.BindingContext[this.ObjectManager.DataSet, this.ObjectManager.ObjectList[0].TableName].EndCurrentEdit();
                    this.sale_base_pricemanager.EndEdit();

                    switch (ncol.FieldName.ToUpper())
                    {
                        case "ITEM_ID":
                            // ITEM_ID also fills ITEM_NAME and UNIT_ID; the "1=1" filter places no
                            // restriction on the dictionary rows.
                            base.ProcessGridColumn(GetGARRERIADataGrid, edit, "DM_ITEM", "1=1", nrow, ncol, new string[] { "ITEM_NAME", "UNIT_ID" }, new string[] { "ITEM_NAME", "UNIT_ID" });
                            // The editor value after processing replaces the validated value so
                            // the cell keeps the resolved code.
                            e.Value = edit.EditValue;           
                            break;
                        case "PR_DETAIL_ID":
                            // PR_DETAIL_ID lookups also pass the manager's PrDetailFieldList and
                            // fill PR_DETAIL_NAME.
                            base.ProcessGridColumn(GetGARRERIADataGrid, edit, "DM_PR_DETAIL", this.ObjectManager.PrDetailFieldList, "1=1", nrow, ncol, new string[] { "PR_DETAIL_NAME" }, new string[] { "PR_DETAIL_NAME" });
                            e.Value = edit.EditValue;         
                            break;
                        case "CURRENCY_ID":
                            // Currency and unit codes are resolved without copying any other
                            // columns.
                            base.ProcessGridColumn(GetGARRERIADataGrid, edit, "DM_CURRENCY", "1=1", nrow, ncol, null, null);
                            e.Value = edit.EditValue;           
                            break;
                        case "UNIT_ID":
                            base.ProcessGridColumn(GetGARRERIADataGrid, edit, "DM_UNIT", "1=1", nrow, ncol, null, null);
                            e.Value = edit.EditValue;  
                            break;
                    }
                }
            }
            catch (GARRERIAException exc)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
            catch (Exception exc)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }		
		#region EVENT FUNCTIONS GRID
		/// <summary>
		/// Explicit lookup in a grid cell, using the same table and column mapping as
		/// GridValidatingCell.
		/// </summary>
		public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
		{
			try
			{
				switch (ncol.FieldName.ToUpper())
				{
					case "ITEM_ID":
						base.ProcessLookupColumn(gr, textbox, "DM_ITEM", "1=1", nrow, ncol, new string[]{"ITEM_NAME", "UNIT_ID"}, new string[]{"ITEM_NAME", "UNIT_ID"});
						break;
					case "PR_DETAIL_ID":
						// This case goes through this.Grid and this.ProcessLookupColumn rather
						// than the passed grid and the base overload.
						this.ProcessLookupColumn(this.Grid, textbox, "DM_PR_DETAIL", this.ObjectManager.PrDetailFieldList, "1=1", nrow, ncol, new string[]{"PR_DETAIL_NAME"}, new string[]{"PR_DETAIL_NAME"});
						break;
					case "CURRENCY_ID":
						base.ProcessLookupColumn(gr, textbox, "DM_CURRENCY", "1=1", nrow, ncol, null, null);
						break;
					case "UNIT_ID":
						base.ProcessLookupColumn(gr, textbox, "DM_UNIT", "1=1", nrow, ncol, null, null);
						break;
				}
			}
			catch (GARRERIAException exc)
			{
				GARRERIAMain.ExceptionManager.ProcessException(exc);
			}
			catch (Exception exc)
			{
				GARRERIAMain.ExceptionManager.ProcessException(exc);
			}
		}

		/// <summary>
		/// Maps a dictionary table name to its list form type for lookups opened from this form.
		/// </summary>
		public override Type GetFrmDicList(string tablename)
		{
			return GARRERIA.AccUI.Systems.GetTypeDicAcc.GetTypeList(tablename);
		}

		/// <summary>
		/// Maps a dictionary table name to its edit-detail form type.
		/// </summary>
		public override Type GetFrmDicEditDetail(string tablename)
		{
			return GARRERIA.AccUI.Systems.GetTypeDicAcc.GetTypeEditDetail(tablename);
		}

		#endregion

		#region Config Layout
		/// <summary>
		/// Opens the transaction configuration list for this TranId as a non-modal window.
		/// </summary>
		protected override void ShowConfigForm()
		{
			try
			{
				Form frm = new GARRERIA.Base.Forms.FrmSys_Tran_Config_EditList(this.GARRERIAMain, this.TranId, false);
				frm.Show();
			}
			catch (Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		/// <summary>
		/// Opens the calculation setup list for this TranId as a non-modal window.
		/// </summary>
		protected override void ShowCalculationForm()
		{
			try
			{
				Form frm = new GARRERIA.Base.Forms.FrmSys_Tran_Calculation_EditList(this.GARRERIAMain, this.TranId, false);
				frm.Show();
			}
			catch (Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		/// <summary>
		/// Intentionally performs no form-specific configuration.
		/// </summary>
		public override void ConfigForm()
		{
		}


		#endregion Config Layout

		public override DataRow NewDetail()
		{
			return base.NewDetail ();
		}

		public override DataRow InsertDetail()
		{
			return base.InsertDetail ();
		}
		#region Override VIEW functions
		/// <summary>
		/// With ALLOW_EDIT_TRANSACTION off, a record whose trimmed STATUS equals APPROVAL cannot be
		/// edited and TRANSACTION_IS_APPROVED is thrown; with it on, any status may be edited.
		/// </summary>
		public override void EditRecord()
		{
			if (!this.sale_base_pricemanager.GetConfigValue("ALLOW_EDIT_TRANSACTION").ToBool())
			{
				// Reads status from the first header row, so a header row must be loaded.
				if (this.sale_base_pricemanager.sale_base_price.DataTable.Rows[0]["STATUS"].ToString().Trim() != GARRERIA.AccBusiness.Sale.SBPStatus.APPROVAL.ToString())
				{
					base.EditRecord ();
				}
				else
				{
					throw new GARRERIA.Base.Systems.GARRERIAException("TRANSACTION_IS_APPROVED");
				}
			}
			else
			{
				base.EditRecord ();
			}
		}

		/// <summary>
		/// After the base creates the blank record, status defaults to APPROVAL when
		/// DEFAULT_STATUS_IS_APPROVAL is on and row 0 is valid.
		/// </summary>
		public override void NewRecord()
		{
			base.NewRecord ();
			if (this.sale_base_pricemanager.sale_base_price.IsValidRow(0) && this.sale_base_pricemanager.GetConfigValue("DEFAULT_STATUS_IS_APPROVAL").ToBool())
			{
				this.sale_base_pricemanager.sale_base_price.DataTable.Rows[0]["STATUS"]	= GARRERIA.AccBusiness.Sale.SBPStatus.APPROVAL;
			}
		}
		#endregion

		/// <summary>
		/// Leaving the comments box moves focus straight to the detail grid.
		/// </summary>
		private void txtComments_Leave(object sender, EventArgs e)
		{
			try
			{
				this.Grid.Focus();
			}
			catch (System.Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
		#region Print
		
		/// <summary>
		/// Opens the print form modally only when the toolbar allows printing.
		/// </summary>
		public override void PrintRecord()
		{
			if (this.ToolBar.PrintEnable)
			{
				FrmSale_Base_Price_Print frm = new FrmSale_Base_Price_Print(this.GARRERIAMain, this.sale_base_pricemanager);
				frm.ShowDialog();
			}
		}
		#endregion Print

		/// <summary>
		/// Approves the current record unless it is already approved.
		/// </summary>
		private void cmdApprove_Click(object sender, EventArgs e)
        {
			try
			{
				if (Convert.ToString(this.cboStatus.ComboBox.EditValue).Trim() != GARRERIA.AccBusiness.Sale.SBPStatus.APPROVAL)
				{
					// Status is set only if this security check returns; any exception goes to the
					// exception manager and leaves status unchanged.
					this.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIA.Base.Security.GARRERIAFunctionCollection.SALE_BASE_PRICE_APPROVE, GARRERIA.Base.Classes.DataAction.ExecuteAction, string.Empty);
					// Writing the combo value updates the bound STATUS column through the data
					// binding.
					this.cboStatus.ComboBox.EditValue	= GARRERIA.AccBusiness.Sale.SBPStatus.APPROVAL;
				}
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
	}
}
