/*
 * Edit form for one price-level record: a code, a name, check boxes for use, tax and exchange-rate
 * difference, and an apply-for combo, all bound to the DataSet held by the base form's data
 * object. The constructor stores the new-record flag, parent list and id, builds and lays out the
 * controls, binds and configures them, then either starts a new record or loads the row matching
 * the id. FlagNew drives later branches: save-and-new visibility, whether the code box is
 * editable, and whether the code box gets the table.
 */
using DevExpress.XtraBars;
using GARRERIA.ShareBusiness.Acc;
using System;
using System.Drawing;
using System.Windows.Forms;
namespace GARRERIA.ShareUI.Acc
{
	public class FrmDm_Price_Level_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail
	{
		private GARRERIA.Base.Controls.GARRERIATextCom txtPriceLevel;
		private GARRERIA.Base.Controls.GARRERIACheckCom chkPLUse;
		private GARRERIA.Base.Controls.GARRERIATextCom txtPriceLevelName;
		private GARRERIA.Base.Controls.GARRERIACheckCom chkPLTax;
		private GARRERIA.Base.Controls.GARRERIAComboCom cboIssueReceive;
		private GARRERIA.Base.Controls.GARRERIACheckCom chkCurrencyExchange;
		private System.ComponentModel.IContainer components;
		public FrmDm_Price_Level_EditDetail()
		{
			this.InitializeComponent();
		}
		/// <summary>
		/// FlagNew and IdValue are assigned before the setup calls because SetControls and the
		/// final branch read them.
		/// </summary>
		public FrmDm_Price_Level_EditDetail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, GARRERIA.Base.Forms.FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition) : base(ftsmain, SaveandClose, condition)
		{
			base.FlagNew = isnew;
			base.FrmParent = frm;
			base.IdValue = id;
			this.InitializeComponent();
			base.LoadLayout();
			this.LayoutItems();
			this.BinControls();
			this.SetControls();
			if (base.FlagNew)
			{
				this.NewRecord();
				return;
			}
			base.DataObject.LoadDataByID(base.IdValue);
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.txtPriceLevel = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.chkPLUse = new GARRERIA.Base.Controls.GARRERIACheckCom();
			this.txtPriceLevelName = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.cboIssueReceive = new GARRERIA.Base.Controls.GARRERIAComboCom();
			this.chkPLTax = new GARRERIA.Base.Controls.GARRERIACheckCom();
			this.chkCurrencyExchange = new GARRERIA.Base.Controls.GARRERIACheckCom();
			((System.ComponentModel.ISupportInitialize)this.palMain).BeginInit();
			this.palMain.SuspendLayout();
			base.SuspendLayout();
			this.toolbar.Size = new System.Drawing.Size(544, 28);
			this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.palMain.Appearance.Options.UseBackColor = true;
			this.palMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.palMain.Controls.Add(this.txtPriceLevel);
			this.palMain.Controls.Add(this.chkPLUse);
			this.palMain.Controls.Add(this.txtPriceLevelName);
			this.palMain.Controls.Add(this.cboIssueReceive);
			this.palMain.Controls.Add(this.chkPLTax);
			this.palMain.Controls.Add(this.chkCurrencyExchange);
			this.palMain.Location = new System.Drawing.Point(0, 28);
			this.palMain.Size = new System.Drawing.Size(545, 126);
			this.txtPriceLevel.BackColor = System.Drawing.Color.Transparent;
			this.txtPriceLevel.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtPriceLevel.HelpText = "";
			this.txtPriceLevel.LabelText = "Mã phân loại";
			this.txtPriceLevel.Location = new System.Drawing.Point(10, 6);
			this.txtPriceLevel.Name = "txtPriceLevel";
			this.txtPriceLevel.Size = new System.Drawing.Size(245, 21);
			this.txtPriceLevel.TabIndex = 7;
			this.txtPriceLevel.Text = "Mã phân loại";
			this.chkPLUse.BackColor = System.Drawing.Color.Transparent;
			this.chkPLUse.HelpText = "";
			this.chkPLUse.LabelLenght = 94;
			this.chkPLUse.LabelText = "Sử dụng";
			this.chkPLUse.Location = new System.Drawing.Point(278, 56);
			this.chkPLUse.Name = "chkPLUse";
			this.chkPLUse.Size = new System.Drawing.Size(173, 21);
			this.chkPLUse.TabIndex = 11;
			this.chkPLUse.Text = "Sử dụng";
			this.txtPriceLevelName.BackColor = System.Drawing.Color.Transparent;
			this.txtPriceLevelName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtPriceLevelName.HelpText = "";
			this.txtPriceLevelName.LabelText = "Tên phân loại";
			this.txtPriceLevelName.Location = new System.Drawing.Point(10, 31);
			this.txtPriceLevelName.Name = "txtPriceLevelName";
			this.txtPriceLevelName.Size = new System.Drawing.Size(245, 21);
			this.txtPriceLevelName.TabIndex = 9;
			this.txtPriceLevelName.Text = "Tên phân loại";
			this.cboIssueReceive.BackColor = System.Drawing.Color.Transparent;
			this.cboIssueReceive.HelpText = "";
			this.cboIssueReceive.IsChanged = true;
			this.cboIssueReceive.LabelText = "Áp dụng cho";
			this.cboIssueReceive.Location = new System.Drawing.Point(10, 83);
			this.cboIssueReceive.Name = "cboIssueReceive";
			this.cboIssueReceive.Size = new System.Drawing.Size(259, 21);
			this.cboIssueReceive.TabIndex = 13;
			this.cboIssueReceive.Text = "Áp dụng cho";
			this.chkPLTax.BackColor = System.Drawing.Color.Transparent;
			this.chkPLTax.HelpText = "";
			this.chkPLTax.LabelLenght = 103;
			this.chkPLTax.LabelText = "Thể hiện thuế";
			this.chkPLTax.Location = new System.Drawing.Point(278, 31);
			this.chkPLTax.Name = "chkPLTax";
			this.chkPLTax.Size = new System.Drawing.Size(255, 21);
			this.chkPLTax.TabIndex = 10;
			this.chkPLTax.Text = "Thể hiện thuế";
			this.chkCurrencyExchange.BackColor = System.Drawing.Color.Transparent;
			this.chkCurrencyExchange.HelpText = "";
			this.chkCurrencyExchange.LabelLenght = 111;
			this.chkCurrencyExchange.LabelText = "% chênh lệch tỷ giá";
			this.chkCurrencyExchange.Location = new System.Drawing.Point(277, 83);
			this.chkCurrencyExchange.Name = "chkCurrencyExchange";
			this.chkCurrencyExchange.Size = new System.Drawing.Size(260, 21);
			this.chkCurrencyExchange.TabIndex = 14;
			this.chkCurrencyExchange.Text = "% chênh lệch tỷ giá";
			base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 14f);
			base.ClientSize = new System.Drawing.Size(544, 156);
			base.Name = "FrmDm_Price_Level_EditDetail";
			this.Text = "FrmDm_Price_Level_EditDetail";
			((System.ComponentModel.ISupportInitialize)this.palMain).EndInit();
			this.palMain.ResumeLayout(false);
			base.ResumeLayout(false);
		}
		public override void LoadData()
		{
			// BinControls and SetControls both dereference base.DataObject, so it must exist
			// before they run.
			base.DataObject = new Dm_Price_Level(base.GARRERIAMain, true);
		}
		public override void BinControls()
		{
			// Each binding path is the table name concatenated with a field constant; check boxes
			// bind EditValue, while the text and combo boxes bind Text.
			this.txtPriceLevel.Textbox.DataBindings.Add("Text", base.DataObject.DataSet, base.DataObject.TableName + Dm_Price_Level.Supply.Price_Level);
			this.txtPriceLevelName.Textbox.DataBindings.Add("Text", base.DataObject.DataSet, base.DataObject.TableName + Dm_Price_Level.Supply.Price_Level_Name);
			this.chkPLUse.CheckBox.DataBindings.Add("EditValue", base.DataObject.DataSet, base.DataObject.TableName + Dm_Price_Level.Supply.PL_Use);
			this.chkPLTax.CheckBox.DataBindings.Add("EditValue", base.DataObject.DataSet, base.DataObject.TableName + Dm_Price_Level.Supply.PL_Tax);
			this.chkCurrencyExchange.CheckBox.DataBindings.Add("EditValue", base.DataObject.DataSet, base.DataObject.TableName + Dm_Price_Level.Supply.CurrencyExchange);
			this.cboIssueReceive.ComboBox.DataBindings.Add("Text", base.DataObject.DataSet, base.DataObject.TableName + Dm_Price_Level.Supply.Apply_For);
		}
		public override void SetControls()
		{
			this.txtPriceLevel.SetCase(true);
			// Caps typed input at the MaxLength reported for the code column.
			this.txtPriceLevel.SetTextLength(base.DataObject.GetFieldInfo(Dm_Price_Level.Supply.Price_Level).MaxLength);
			if (base.FlagNew)
			{
				// The code box receives the main object, table and table name only for a new
				// record.
				this.txtPriceLevel.Set(base.GARRERIAMain, base.DataObject.DataTable, base.DataObject.TableName);
			}
			this.txtPriceLevelName.SetTextLength(base.DataObject.GetFieldInfo(Dm_Price_Level.Supply.Price_Level_Name).MaxLength);
			this.cboIssueReceive.Set(IssueReceive.GetIssueReceiveList(base.GARRERIAMain));
			base.FocusControl = this.txtPriceLevel;
		}
		public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);
			if (base.FlagNew)
			{
				// Save-and-new is offered only while creating a record.
				this.toolbar.SaveNewVisible = BarItemVisibility.Always;
				return;
			}
			this.toolbar.SaveNewVisible = BarItemVisibility.Never;
		}
		public override void UpdateInfo()
		{
			base.UpdateInfo();
			if (!base.FlagNew)
			{
				// An existing record's code stays read-only; only a new record's code can be
				// typed.
				this.txtPriceLevel.Enabled = false;
				return;
			}
			this.txtPriceLevel.Enabled = true;
		}
		public override Type GetFrmDicList(string tablename)
		{
			// Both lookups return the list or detail form type that Common.GetTypeDic maps to the
			// given table name.
			return Common.GetTypeDic.GetTypeList(tablename);
		}
		public override Type GetFrmDicEditDetail(string tablename)
		{
			return Common.GetTypeDic.GetTypeEditDetail(tablename);
		}
	}
}
