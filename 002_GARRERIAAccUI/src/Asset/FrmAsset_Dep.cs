/*
 * Shows the fixed-asset depreciation rows of one user-chosen period in a read-only grid, with
 * buttons that calculate or delete depreciation for that period. The constructor asks for the
 * period through a dialog and hands it, with the transaction id, to the business object held in
 * mAsset_Dep, before the grid is configured and its layout loaded. mAsset_Dep is assigned only in
 * LoadData, so LoadData must have run before that handoff. BindGrid builds the columns from the
 * business object's field info and lookup tables, and LayoutGrid then places or hides the
 * organization and second-currency columns.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.AccUI.Systems;

namespace GARRERIA.AccUI.Asset
{
	/// <summary>
	/// Summary description for FrmAsset_Dep.
	/// </summary>
	public class FrmAsset_Dep : FrmDataEditList
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Same instance as DataObject, cast to its concrete type; null until LoadData runs.
		/// </summary>
		private GARRERIA.AccBusiness.Asset.Asset_Dep mAsset_Dep = null;
		/// <summary>
		/// Period picked in the dialog; passed with mTranId to SetDataPeriod.
		/// </summary>
		private ReportPeriod mDataPeriod = null;
		private string mTranId = string.Empty;
		private GARRERIAButton cmdCalculateDepreciation;
		private GARRERIAButton cmdDeleteDepreciation;

		//khau hao tscd

		public FrmAsset_Dep()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		public FrmAsset_Dep(GARRERIAMain ftsmain, string tranid) : base(ftsmain)
		{
			this.mTranId = tranid;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// InitializeComponent sets Name to "FrmAsset_Dep", so this suffixing must follow it;
			// tranid "A1" gives "FRMASSET_DEP_A1".
			if (mTranId != string.Empty)
			{
				this.Name = this.Name.ToUpper() + "_" + mTranId;
			}
			GARRERIA.Base.Forms.FrmGetPeriod frmGetPeriod = new FrmGetPeriod(GARRERIAMain);
			frmGetPeriod.ShowDialog();
			// Any dialog result other than Yes throws with an empty message, so the form is never
			// finished.
			if (frmGetPeriod.DialogResult == DialogResult.Yes)
			{
				mDataPeriod = frmGetPeriod.Period;
			}
			else
			{
				throw new GARRERIAException(string.Empty);
			}
			this.ShowTextFooter = false;

			// The period must reach the business object before ConfigGrid and LoadLayout build the
			// grid.
			this.mAsset_Dep.SetDataPeriod(mDataPeriod, mTranId);
			this.ConfigGrid();
			this.LoadLayout();

			// The form is view-only: editing, adding, deleting and copying are off, and the edit,
			// new and copy toolbar buttons are hidden.
			AllowEdit = false;
			AllowNew = false;
			AllowDelete = false;
			AllowCopy = false;
			this.ToolBar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			this.ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			this.ToolBar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
		}

		public override void BindGrid()
		{
			int iDecimalQty = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
			int iDecimalPrice = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE");
			int iDecimalOrigPrice = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE_ORIG");
			int iDecimalAmount = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
			int iDecimalOrigAmount = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");

			// The grid is created over the business object's table first; each Set*Column call
			// below then configures one of its fields.
			this.grid.CreateGrid(this.mAsset_Dep.DataSet, this.mAsset_Dep.DataTable, this.mAsset_Dep.TableName);
			//buoc khoi tao GetFIeldInfo

			grid.SetTextColumn(mAsset_Dep.GetFieldInfo("PR_KEY"), false);
			grid.SetTextColumn((mAsset_Dep.GetFieldInfo("FR_KEY")), false);
			grid.SetDateColumn(mAsset_Dep.GetFieldInfo("DAY_START"));
			grid.SetDateColumn(mAsset_Dep.GetFieldInfo("DAY_END"));
			// Both account combos show and store ACCOUNT_ID from DM_ACCOUNT, while the expense and
			// job combos show the name and store the id.
			grid.SetComboMultiColumn(mAsset_Dep.GetFieldInfo("ACCOUNT_ID"), this.mAsset_Dep.DataSet.Tables["DM_ACCOUNT"], "ACCOUNT_ID", "ACCOUNT_ID", ComboComType.NameOnly, false);

			grid.SetComboMultiColumn(mAsset_Dep.GetFieldInfo("ACCOUNT_ID_CONTRA"), this.mAsset_Dep.DataSet.Tables["DM_ACCOUNT"], "ACCOUNT_ID", "ACCOUNT_ID", ComboComType.NameOnly, false);
			grid.SetTextColumn(mAsset_Dep.GetFieldInfo("PR_DETAIL_ID"), false);

			grid.SetComboMultiColumn(mAsset_Dep.GetFieldInfo("EXPENSE_ID"), this.mAsset_Dep.DataSet.Tables["DM_EXPENSE"], "EXPENSE_NAME", "EXPENSE_ID", ComboComType.NameOnly, false);

			grid.SetComboMultiColumn(mAsset_Dep.GetFieldInfo("JOB_ID"), this.mAsset_Dep.DataSet.Tables["DM_JOB"], "JOB_NAME", "JOB_ID", ComboComType.NameOnly, false);
			grid.SetTextColumn(mAsset_Dep.GetFieldInfo("ORGANIZATION_ID"), true);

			grid.SetTextColumn(mAsset_Dep.GetFieldInfo("ASSET_NO"), true);
			grid.SetTextColumn(mAsset_Dep.GetFieldInfo("DESCRIPTION"), false);
			grid.SetTextColumn(mAsset_Dep.GetFieldInfo("FA_CLASS_ID"), true);

			grid.SetTextColumn(mAsset_Dep.GetFieldInfo("FA_SOURCE_ID"), true);


			// The exchange rate uses 0 decimals, AMOUNT uses the DECIMAL_AMOUNT setting and
			// AMOUNT_EXTRA uses TPSTEXTRA.
			grid.SetNumberColumn(mAsset_Dep.GetFieldInfo("EXCHANGE_RATE_EXTRA"), 0);

			grid.SetNumberColumn(mAsset_Dep.GetFieldInfo("AMOUNT"), iDecimalAmount);
			grid.SetNumberColumn(mAsset_Dep.GetFieldInfo("AMOUNT_EXTRA"), this.GARRERIAMain.TPSTEXTRA);

			grid.SetCheckColumn(mAsset_Dep.GetFieldInfo("LOCKED"));
			// Binding comes last so that every column setting is in place when data appears.
			grid.BindData();
		}

		public override void LoadData()
		{
			// Assigning DataObject and mAsset_Dep from one new instance keeps the base form and
			// this form on the same data.
			this.DataObject = new GARRERIA.AccBusiness.Asset.Asset_Dep(this.GARRERIAMain);
			this.mAsset_Dep = (GARRERIA.AccBusiness.Asset.Asset_Dep)this.DataObject;
		}

		public override Type GetFrmDicList(string tablename)
		{
			return GetTypeDicAcc.GetTypeList(tablename);

		}

		public override Type GetFrmDicEditDetail(string tablename)
		{
			return GetTypeDicAcc.GetTypeEditDetail(tablename);
		}

		public override void SetTextFooter()
		{
			// The current column picks which DM_ lookup table resolves the cell value for the
			// footer; any other column clears the footer.
			string fieldname = grid.CurrentColumnName.ToUpper();
			string cellvalue = grid.CurrentCellValue.ToString();
			switch (fieldname)
			{
				case "FA_SOURCE_ID":
					base.Grid.SetTextFooter(this.GARRERIAMain.TableManager.GetRowValue(this.DataObject.DataSet.Tables["DM_FA_SOURCE"], "DM_FA_SOURCE", cellvalue));
					break;
				case "FA_CLASS_ID":
					base.Grid.SetTextFooter(this.GARRERIAMain.TableManager.GetRowValue(this.DataObject.DataSet.Tables["DM_FA_CLASS"], "DM_FA_CLASS", cellvalue));
					break;
				case "PR_DETAIL_ID":
					base.Grid.SetTextFooter(this.GARRERIAMain.TableManager.GetRowValue(this.DataObject.DataSet.Tables["DM_PR_DETAIL"], "DM_PR_DETAIL", cellvalue));
					break;
				case "EXPENSE_ID":
					base.Grid.SetTextFooter(this.GARRERIAMain.TableManager.GetRowValue(this.DataObject.DataSet.Tables["DM_EXPENSE"], "DM_EXPENSE", cellvalue));
					break;
				case "JOB_ID":
					base.Grid.SetTextFooter(this.GARRERIAMain.TableManager.GetRowValue(this.DataObject.DataSet.Tables["DM_JOB"], "DM_JOB", cellvalue));
					break;
				default:
					this.grid.SetTextFooter(string.Empty);
					break;
			}
			grid.Refresh();
		}

		private void cmdCalculateDepreciation_Click(object sender, EventArgs e)
		{
			try
			{
				// The grid is rebound only after a successful calculation; on failure the
				// exception goes to ExceptionManager and the grid is left as it was.
				mAsset_Dep.CalculateDepreciation();
				grid.BindData();
			}
			catch (Exception ex)
			{
				this.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		private void cmdDeleteDepreciation_Click(object sender, EventArgs e)
		{
			try
			{
				// CheckLastPeriod runs before the confirmation, so if it throws the user is never
				// asked and nothing is deleted.
				mAsset_Dep.CheckLastPeriod();

				DialogResult drResult = GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.MsgManager.Localize("MSG_CONFIRM_FA_DEP_DELETE"));
				if (drResult == DialogResult.Yes) mAsset_Dep.DeleteDepreciation();
			}
			catch (Exception ex)
			{
				this.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		protected override void LayoutGrid()
		{
			// Base layout is applied first so the visibility settings below override it.
			base.LayoutGrid();

			if (GARRERIAMain.IsMultiOrganization)
			{
				// With several organizations the column moves to the front, and it is editable
				// only when the user has no organization of their own.
				grid.ViewGrid.Columns["ORGANIZATION_ID"].VisibleIndex = 0;
				if (GARRERIAMain.UserInfo.OrganizationID != string.Empty)
				{
					grid.ViewGrid.Columns["ORGANIZATION_ID"].OptionsColumn.AllowEdit = false;
				}
				else
				{
					grid.ViewGrid.Columns["ORGANIZATION_ID"].OptionsColumn.AllowEdit = true;
				}
			}
			else
			{
				grid.ViewGrid.Columns["ORGANIZATION_ID"].VisibleIndex = -1;
			}

			if (GARRERIAMain.MainCurrency != GARRERIAMain.SecondCurrency)
			{
				// When the currencies differ, AMOUNT_EXTRA goes right after AMOUNT, e.g. AMOUNT at
				// index 5 puts it at 6; otherwise -1 hides it.
				grid.ViewGrid.Columns["AMOUNT_EXTRA"].VisibleIndex = grid.ViewGrid.Columns["AMOUNT"].VisibleIndex + 1;
			}
			else
			{
				grid.ViewGrid.Columns["AMOUNT_EXTRA"].VisibleIndex = -1;
			}

		}


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on an explicit dispose, not during
			// finalization.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.cmdCalculateDepreciation = new GARRERIAButton();
			this.cmdDeleteDepreciation = new GARRERIAButton();
			((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
			this.groupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupGrid
			// 
			this.groupGrid.Size = new System.Drawing.Size(752, 451);

			this.groupBox.Controls.Add(this.cmdCalculateDepreciation);
			this.groupBox.Controls.Add(this.cmdDeleteDepreciation);
			this.groupBox.Location = new System.Drawing.Point(0, 477);
			this.groupBox.Size = new System.Drawing.Size(752, 26);

			// 
			// cmdCalculateDepreciation
			//
			this.cmdCalculateDepreciation.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cmdCalculateDepreciation.HelpText = "";
			this.cmdCalculateDepreciation.Location = new System.Drawing.Point(0, 0);
			this.cmdCalculateDepreciation.Name = "cmdCalculateDepreciation";
			this.cmdCalculateDepreciation.Size = new System.Drawing.Size(384, 26);
			this.cmdCalculateDepreciation.TabIndex = 32;
			this.cmdCalculateDepreciation.Text = "Tính khấu hao";
			this.cmdCalculateDepreciation.Click += new System.EventHandler(this.cmdCalculateDepreciation_Click);

			// 
			// cmdDeleteDepreciation
			//
			this.cmdDeleteDepreciation.Dock = System.Windows.Forms.DockStyle.Right;
			this.cmdDeleteDepreciation.HelpText = "";
			this.cmdDeleteDepreciation.Location = new System.Drawing.Point(384, 0);
			this.cmdDeleteDepreciation.Name = "cmdDeleteDepreciation";
			this.cmdDeleteDepreciation.Size = new System.Drawing.Size(368, 26);
			this.cmdDeleteDepreciation.TabIndex = 33;
			this.cmdDeleteDepreciation.Text = "Xóa khấu hao";
			this.cmdDeleteDepreciation.Click += new System.EventHandler(this.cmdDeleteDepreciation_Click);

			// 
			// FrmAsset_Dep
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(752, 503);
			this.Name = "FrmAsset_Dep";
			this.Text = "FrmAsset_Dep";
			((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
			this.groupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
