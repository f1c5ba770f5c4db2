/*
 * Lists shift configuration records in a grid, restricted to a date range chosen through a period
 * combo and two date boxes. The main constructor runs a fixed sequence: load the table and field
 * definitions, build the grid columns, apply layout, seed the date boxes, then query. Filter is
 * the one place rows are reloaded, and it runs again on activation, after a delete and after a
 * period pick. New and edit open a modal FrmDm_Shift_Config whose RefreshList event comes back
 * through Edit_RefreshList. DataSet, DataTable and SqlQuery are shared by all of these steps and
 * are replaced on every load.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Business;
using GARRERIA.Base.Forms;
using GARRERIA.HRMUI.Systems;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public class FrmDm_Shift_Config_Listing : FrmBase2Listing
    {
	
		#region field
		/// <summary>
		/// Gates whether BindGrid adds the Lunch check column; it is only assigned here.
		/// </summary>
		bool bCheckSecurity = true;
		/// <summary>
		/// Holds the row last matched by LoadTransaction.
		/// </summary>
		DataRow drEditGV;
	    private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Period picker whose ComboChange handler copies the chosen period's bounds into the two
        /// date boxes.
        /// </summary>
        private GARRERIASingleComboCom ftoThang;
        private GARRERIADateCom ftoNgayTu;
        private GARRERIADateCom ftoDenNgay;
        #endregion field



        #region ""Public function""
		/// <summary>
		/// Builds only the controls and loads no data, so the grid stays empty until a caller sets
		/// everything up.
		/// </summary>
		public FrmDm_Shift_Config_Listing()
		{			
            InitializeComponent();
		}

		public FrmDm_Shift_Config_Listing(GARRERIAMain ftsmain, Dm_Shift_Config_Manager shiftcfmanager, string tran_class, string tran_id, bool Dialog)
			: base(ftsmain, shiftcfmanager, tran_class, tran_id, Dialog)
		{
			InitializeComponent();
			// Keeps the form from being hosted as an MDI child.
			MdiParent = null;
			TableName = Class.TableDm_Shift_Config;
			if (!string.IsNullOrEmpty(tran_id))
				Name = Name.ToUpper() + Class.Separator + tran_id;
			LoadData();
			LoadFields();
			BindGrid();
			ConfigGrid();
			LoadLayout();
			SetControls();
			// SetControls must run before Filter, because Filter casts both date boxes' EditValue
			// to DateTime and would throw if either were still empty.
			Filter();

			if (tran_id == Class.Dm_Shift_Config)
					GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_INV_ASSET_LISTING, MIRORIAFunctionCollection.VIEW_DM_SHIFT_CONFIG_VIEW, DataAction.ViewAction, DataAction.ExecuteAction);
			else
					GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_INV_ASSET_LISTING, MIRORIAFunctionCollection.VIEW_DM_SHIFT_CONFIG_VIEW, DataAction.ViewAction, DataAction.ExecuteAction);
		}

		public void SetControls()
		{
			var period = ReportPeriod.LoadReportPeriod(GARRERIAMain, false);
			ftoThang.Set(period);
			ftoThang.ComboBox.SelectedIndex = 0;

			// SaleBalance takes the whole previous year and returns early, so the payroll flag
			// below is not consulted.
			if (Tran_Id == TranIDType.SaleBalance)
			{
				ftoNgayTu.DateTime.EditValue = GARRERIAMain.DayStartOfCurrentYear.AddYears(-1);
				ftoDenNgay.DateTime.EditValue = GARRERIAMain.DayEndOfCurrentYear.AddYears(-1);
				return;
			}

			// With the payroll period flag the range is the full current year; otherwise it is the
			// first to last day of today's month.
			if ((bool)GARRERIAMain.SystemVars[FTSVARS.USE_PAYROLL_PERIOD])
			{
				ftoNgayTu.DateTime.EditValue = GARRERIAMain.DayStartOfCurrentYear;
				ftoDenNgay.DateTime.EditValue = GARRERIAMain.DayEndOfCurrentYear;
			}
			else
			{
				ftoNgayTu.DateTime.EditValue = Functions.DayStartOfMonth(DateTime.Today.Month, DateTime.Today.Year);
				ftoDenNgay.DateTime.EditValue = Functions.DayEndOfMonth(DateTime.Today.Month, DateTime.Today.Year);
			}
		}

		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);
			// The New button shows only for an unrestricted listing or find mode; a listing bound
			// to one Tran_Id hides it and starts minimized.
			if (Tran_Id == "" || Mode == FindMode.FIND)
				toolbar.NewVisible = BarItemVisibility.Always;
			else
			{
				toolbar.NewVisible = BarItemVisibility.Never;
				WindowState = FormWindowState.Minimized;
			}

			// HIDE_TOOLBAR hides groupControl, the panel holding the period combo and date boxes.
			if ((bool)GARRERIAMain.SystemVars["HIDE_TOOLBAR"])
				this.groupControl.Visible = false;
			else
				this.groupControl.Visible = true;
		}
		#endregion



		#region "Override function"
		public override void LoadData()
		{
			DataSet = new DataSet();
			// Loads the table in full; Filter later replaces these rows with a date-restricted
			// set.
			SqlQuery = CommPath.Sys_Common + TableName + Class.Iskeyousedateformatinthiscomputer;
			GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(SqlQuery), DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
			// Tran_Class has single quotes doubled so it can sit inside a quoted SQL literal; null
			// becomes empty.
			DataTable dtfields = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Table.Dm_Fields, Fld.TableName, Fld.Tran_Class + (Tran_Class ?? string.Empty).Replace("'", "''") + Class.Tgianthuviecbaoho2);
		}

		public override void LoadFields()
		{
			// Every field is registered as a string; this runs before BindGrid, which looks these
			// fields up to build its columns.
			FieldCollection = new List<FieldInfo>();
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fld.Tran_Id, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fld.Description, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fld.Description2, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fld.Owner_Id, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fld.Calc_Info, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fld.Amnd_Date, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fld.Atmpl_Info, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fld.Atmpl_Id, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fld.Time_Table_Info, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fld.Time_Table_Id, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fld.Cdata, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fld.Amnd_User, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fld.Critical, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fld.Active, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fld.Org_Id, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fld.Seqnquotedertosub, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fld.Datalimited_Date, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fld.Is_Allowance, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fld.Lunch, DbType.String, true));
		}

		public override void BindGrid()
        {
			// Decimal places for the two number columns, read from system settings and cast to
			// int.
			int decQuantity = (int)GARRERIAMain.SystemVars[FTSVARS.COUSO_THAPPHAN_DSLD];
			grid.CreateGrid(DataSet, DataTable, TableName);
			grid.SetTextColumn(GetFieldInfo(Fld.Tran_Id), false, false);
			if (bCheckSecurity)
				grid.SetCheckColumn(GetFieldInfo(Fld.Lunch));
			grid.SetTextColumn(GetFieldInfo(Fld.Description), false, true);
			grid.SetTextColumn(GetFieldInfo(Fld.Description), false, true);
			grid.SetTextColumn(GetFieldInfo(Fld.Org_Id), false, false);
			grid.SetTextColumn(GetFieldInfo(Fld.Owner_Id), false, false);
			grid.SetTextColumn(GetFieldInfo(Fld.Calc_Info), false, false);
			grid.SetDateColumn(GetFieldInfo(Fld.Amnd_Date), "", "");
			grid.SetTextColumn(GetFieldInfo(Fld.Atmpl_Info), false, false);
			grid.SetTextColumn(GetFieldInfo(Fld.Atmpl_Id), false, false);
			grid.SetTextColumn(GetFieldInfo(Fld.Time_Table_Info), false, false);
			grid.SetTextColumn(GetFieldInfo(Fld.Time_Table_Id), false, false);
			grid.SetTextColumn(GetFieldInfo(Fld.Cdata), false, false);
			grid.SetTextColumn(GetFieldInfo(Fld.Amnd_User), false, false);
			grid.SetTextColumn(GetFieldInfo(Fld.Critical), false, false);
			grid.SetTextColumn(GetFieldInfo(Fld.Active), false, false);
			grid.SetNumberColumn(GetFieldInfo(Fld.Seqnquotedertosub), decQuantity);
			grid.SetTextColumn(GetFieldInfo(Fld.Datalimited_Date), false, false);
			grid.SetNumberColumn(GetFieldInfo(Fld.Is_Allowance), decQuantity);
			grid.BindData();
		}

		public override void Filter()
		{
			// Rows are cleared first so the reload does not keep rows from the previous range
			// alongside the new ones.
			DataTable.Clear();
			// Six pieces joined in order: query prefix, table name, first date clause, from date,
			// second date clause, to date.
			string[] arr = new string[6];
			arr[0] = Class.SqlCommonDataWithPeriod;
			arr[1] = TableName;
			arr[2] = Class.Date_Col;
			arr[3] = Functions.ParseDate((DateTime)ftoNgayTu.DateTime.EditValue);
			arr[4] = Class.Date_Col2;
			arr[5] = Functions.ParseDate((DateTime)ftoDenNgay.DateTime.EditValue);
			SqlQuery = string.Concat(arr);

			if (Tran_Id != "")
				SqlQuery = SqlQuery + Class.WhereTran_Id + (Tran_Id ?? string.Empty).Replace("'", "''") + Class.Tgianthuviecbaoho2;

			if (GARRERIAMain.IsMultiOrganization)
			{
				// The organization restriction applies only when multi-organization is on and the
				// user has an organization id.
				if (GARRERIAMain.UserInfo.OrganizationID != "")
					SqlQuery = SqlQuery + Class.WhereOrg_Id + Dm_Organization.GetOrganizationFilter(GARRERIAMain, DataSet.Tables[Table.Dm_Organization]);
			}
			// Ordering is appended last so it follows every WHERE piece added above.
			SqlQuery = SqlQuery + Class.OrderTran_Id;
			GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(SqlQuery), DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
			grid.ViewGrid.UpdateSummary();
		}
		#endregion


		#region Process Grid event


		public override void DeleteTransaction(string tranid, object key)
		{
			if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.MsgManager.Localize(Class.MsgConfirmDelete)) == DialogResult.Yes)
			{
				// A separate manager loads the record by primary key; deletion and refresh happen
				// only if that load returned rows.
				Dm_Shift_Config_Manager manager = new Dm_Shift_Config_Manager(GARRERIAMain, tranid);
				manager.LoadRecordWithPrkey(key);
				if (manager.ObjectList[0].DataTable.Rows.Count > 0)
				{
					manager.DeleteData();
					Filter();
				}
				// Disposed whether or not a row was found, though not if DeleteData throws.
				manager.Dispose();
			}
		}

		protected override void OnActivated(EventArgs e)
		{
			// Re-querying on every activation makes changes saved in the modal edit form appear
			// when focus returns.
			Filter();
		}

		public override void NewTransaction()
		{
			// A new record is offered only when this listing is bound to a Tran_Id; otherwise
			// nothing opens.
			if (Tran_Id != "")
			{
				FrmDm_Shift_Config frm = new FrmDm_Shift_Config(GARRERIAMain, Class.Dm_Shift_Config, Tran_Id);
				frm.RefreshList += new RefreshListHandler(Edit_RefreshList);
				frm.MdiParent = null;
				frm.NewRecord();
				frm.ShowDialog();
			}
		}


		public override void LoadTransaction(string tranid, object key)
		{
			// Matches the key against the first column of the first table as strings; if no row
			// matches, drEditGV keeps its earlier value.
			foreach (DataRow dr in DataSet.Tables[0].Rows)
				if (key.ToString() == dr[0].ToString())
				{
					drEditGV = dr;
					break;
				}

			// key must be a boxed Guid, or this cast throws InvalidCastException.
			FrmDm_Shift_Config frm = new FrmDm_Shift_Config(GARRERIAMain, Tran_Id, (Guid)key);
			frm.RefreshList += new RefreshListHandler(Edit_RefreshList);
			frm.MdiParent = null;
			frm.UpdateInfo();            
			frm.ShowDialog();
		}


		/// <summary>
		/// Exceptions from the refresh are routed to the exception manager, so they do not escape
		/// into the edit dialog that raised the event.
		/// </summary>
		private void Edit_RefreshList(object sender, RefreshListEventArgs e)
		{
			try
			{
				RefreshList(e);
			}
			catch (GARRERIAException fe)
			{
				GARRERIAMain.ExceptionManager.ProcessException(fe);
			}
			catch (Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		private void ftoLoaiHinh_TextChange(object sender, ComboChangedEventArgs e)
		{
			try
			{
				// Guards against the combo firing before the controls exist; a negative index
				// means nothing is selected.
				if (ftoThang != null)
				{
					if (ftoThang.ComboBox.SelectedIndex >= 0)
					{
						//Tinh lại ngày chứng từ theo kỳ được chọn
						ReportPeriod period = (ReportPeriod)ftoThang.ComboBox.SelectedItem;
						ftoNgayTu.DateTime.EditValue = period.DayStart;
						ftoDenNgay.DateTime.EditValue = period.DayEnd;
						Filter();
					}
				}
			}
			catch (Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		protected override void LayoutGrid()
		{
			// Runs after the base layout so the Org_Id placement below overrides it: index 1 shows
			// the column second.
			base.LayoutGrid();
			if (GARRERIAMain.IsMultiOrganization)
				this.grid.ViewGrid.Columns[Fld.Org_Id].VisibleIndex = 1;
			else
				this.grid.ViewGrid.Columns[Fld.Org_Id].VisibleIndex = -1;	// Ẩn cột này đi
		}


		/// <summary>
		/// Maps a table name to its list form type through the shared UI lookup.
		/// </summary>
		public override Type GetFrmDicList(string tablename)
		{
			return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
		}

		/// <summary>
		/// Maps a table name to its edit-detail form type through the HRM lookup.
		/// </summary>
		public override Type GetFrmDicEditDetail(string tablename)
		{
			return GetTypeHRMDic.GetTypeEditDetail(tablename);
		}
		#endregion



		#region Windows Form Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on explicit disposal, never from a finalizer.
			if (disposing)
				if (components != null)
					components.Dispose();
			base.Dispose(disposing);
		}


		//***********************************************************
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
		{
			this.ftoThang = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
			this.ftoNgayTu = new GARRERIA.Base.Controls.GARRERIADateCom();
			this.ftoDenNgay = new GARRERIA.Base.Controls.GARRERIADateCom();
			((System.ComponentModel.ISupportInitialize)(this.groupControl)).BeginInit();
			this.groupControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
			this.groupGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.palFill)).BeginInit();
			this.palFill.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupBottom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
			this.groupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.palLeft)).BeginInit();
			this.SuspendLayout();
			// 
			// groupControl
			// 
			this.groupControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.groupControl.Controls.Add(this.ftoThang);
			this.groupControl.Controls.Add(this.ftoNgayTu);
			this.groupControl.Controls.Add(this.ftoDenNgay);
			this.groupControl.Location = new System.Drawing.Point(83, 623);
			this.groupControl.Size = new System.Drawing.Size(364, 84);
			// 
			// toolbar
			// 
			this.toolbar.Size = new System.Drawing.Size(522, 56);
			// 
			// groupGrid
			// 
			this.groupGrid.Size = new System.Drawing.Size(518, 148);
			// 
			// palMain
			// 
			this.palMain.Location = new System.Drawing.Point(0, 62);
			this.palMain.Size = new System.Drawing.Size(524, 441);
			// 
			// palFill
			// 
			this.palFill.Location = new System.Drawing.Point(0, 62);
			this.palFill.Size = new System.Drawing.Size(524, 441);
			// 
			// groupBottom
			// 
			this.groupBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.groupBottom.Location = new System.Drawing.Point(0, 503);
			this.groupBottom.Size = new System.Drawing.Size(524, 83);
			// 
			// groupBox
			// 
			this.groupBox.Size = new System.Drawing.Size(520, 103);
			// 
			// palLeft
			// 
			this.palLeft.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.palLeft.Location = new System.Drawing.Point(0, 59);
			this.palLeft.Size = new System.Drawing.Size(524, 444);
			// 
			// ftoThang
			// 
			this.ftoThang.BackColor = System.Drawing.Color.Transparent;
			this.ftoThang.HelpText = "";
			this.ftoThang.LabelLength = 60;
			this.ftoThang.LabelText = "Tháng";
			this.ftoThang.Location = new System.Drawing.Point(3, 6);
			this.ftoThang.Name = "ftoThang";
			this.ftoThang.Size = new System.Drawing.Size(177, 22);
			this.ftoThang.TabIndex = 4;
			this.ftoThang.Text = "Tháng";
			this.ftoThang.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.ftoLoaiHinh_TextChange);
			// 
			// ftoNgayTu
			// 
			this.ftoNgayTu.BackColor = System.Drawing.Color.Transparent;
			this.ftoNgayTu.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.ftoNgayTu.HelpText = "";
			this.ftoNgayTu.IsChanged = false;
			this.ftoNgayTu.LabelLength = 60;
			this.ftoNgayTu.LabelText = "Từ Ngày";
			this.ftoNgayTu.Location = new System.Drawing.Point(189, 6);
			this.ftoNgayTu.Name = "ftoNgayTu";
			this.ftoNgayTu.Size = new System.Drawing.Size(167, 22);
			this.ftoNgayTu.TabIndex = 5;
			this.ftoNgayTu.Text = "Từ Ngày";
			// 
			// ftoDenNgay
			// 
			this.ftoDenNgay.BackColor = System.Drawing.Color.Transparent;
			this.ftoDenNgay.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.ftoDenNgay.HelpText = "";
			this.ftoDenNgay.IsChanged = true;
			this.ftoDenNgay.LabelLength = 60;
			this.ftoDenNgay.LabelText = "Đến";
			this.ftoDenNgay.Location = new System.Drawing.Point(189, 33);
			this.ftoDenNgay.Name = "ftoDenNgay";
			this.ftoDenNgay.Size = new System.Drawing.Size(167, 22);
			this.ftoDenNgay.TabIndex = 6;
			this.ftoDenNgay.Text = "Đến";
			// 
			// FrmDm_Shift_Config_Listing
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(524, 586);
			this.Name = "FrmDm_Shift_Config_Listing";
			this.Text = "FrmDm_Shift_Config_Listing";
			((System.ComponentModel.ISupportInitialize)(this.groupControl)).EndInit();
			this.groupControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
			this.groupGrid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.palFill)).EndInit();
			this.palFill.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupBottom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
			this.groupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.palLeft)).EndInit();
			this.ResumeLayout(false);

        }
		#endregion
	}
}
