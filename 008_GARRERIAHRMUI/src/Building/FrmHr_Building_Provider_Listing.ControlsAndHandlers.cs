/*
 * Backs a listing form of building providers: it sets default report dates and grid options,
 * builds a parameterized query from the date range, the checkbox, the text filter and the chosen
 * building, and reloads the grid. The detail form opens modally for new or existing records, and
 * every path that changes data or a filter calls Filter again so the grid matches the database.
 * Combo, date and lookup events re-run Filter only when the "ReportValue" system variable is true.
 * A separate collect handler copies checked rows into tblIssueTran before closing the form.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Data.Common;

using DevExpress.XtraGrid.Views.Base;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Tools;
using GARRERIA.HRMBusiness.Building;
using GARRERIA.HRMUI.Systems;

namespace GARRERIA.HRMUI.Building
{
	public partial class FrmHr_Building_Provider_Listing : FrmBase2Listing
	{
		public void SetControls()
		{
			ArrayList reportPeriod = ReportPeriod.LoadReportPeriod(GARRERIAMain, GARRERIAMain.SystemVars.IsLunarCalendar);
			comboStatus.Set(reportPeriod);
			comboStatus.ComboBox.SelectedIndex = 0;
			
			// Three date defaults, in priority order: a period offset from the first year, the
			// whole current year, or else the current calendar month.
			if (GARRERIAMain.SystemVars.GetValue("ReportPeriod", 0) != 0)
			{
				// dateEnd takes DayStartOfFirstYear plus SumOfPeriodYear years, and dateStart
				// takes the same start plus SumOfPeriodDay days.
				dateEnd.DateTime.EditValue = GARRERIAMain.DayStartOfFirstYear.AddYears(GARRERIAMain.SystemVars.SumOfPeriodYear);
				dateStart.DateTime.EditValue = GARRERIAMain.DayStartOfFirstYear.AddDays(GARRERIAMain.SystemVars.SumOfPeriodDay);
			}
			else if ((bool)GARRERIAMain.SystemVars.GetSystemVar("ReportPeriod"))
			{
				this.dateEnd.DateTime.EditValue = this.GARRERIAMain.DayStartOfCurrentYear;
				this.dateStart.DateTime.EditValue = this.GARRERIAMain.DayEndOfCurrentYear;
			}
			else
			{
				this.dateEnd.DateTime.EditValue = GARRERIA.Base.Utilities.Functions.DayStartOfMonth(System.DateTime.Today.Month, System.DateTime.Today.Year);
				this.dateStart.DateTime.EditValue = GARRERIA.Base.Utilities.Functions.DayEndOfMonth(System.DateTime.Today.Month, System.DateTime.Today.Year);
			}
			
			// With configFlagA set, system variables control footer visibility, whole-grid editing
			// and per-column editing; otherwise only footer visibility is set, from a different
			// key.
			if (configFlagA)
			{
				((Control)groupBottom).Visible = GARRERIAMain.SystemVars.GetValue("VISIBLE_GROUPBOTTOM_TABLE", 0) != 0;
				((ColumnViewOptionsBehavior)grid.ViewGrid.OptionsBehavior).Editable = GARRERIAMain.SystemVars.GetValue("EDITABLE_TABLE", 0) != 0;
			    foreach (DevExpress.XtraGrid.Columns.GridColumn gCol in grid.ViewGrid.Columns)
			    {
					GARRERIAGridColumnInfo gridColumnInfo = GARRERIAMain.GridManager.LoadColumnInfo(((GARRERIA.Base.Forms.FrmBase)(this)).Name, "FrmHr_Building_Provider", gCol.FieldName);
					// The selection column CHK_SELECT is governed by EDITABLE_GRID_ORG, and every
					// other column by EDITABLE_GRID_ACT.
					if (gCol.FieldName.ToUpper() != "CHK_SELECT")
					{
						gCol.OptionsColumn.AllowEdit = GARRERIAMain.SystemVars.GetValue("EDITABLE_GRID_ACT", 0) != 0;
					}
					else
					{
						gCol.OptionsColumn.AllowEdit = GARRERIAMain.SystemVars.GetValue("EDITABLE_GRID_ORG", 0) != 0;
					}
				}
			}
			else
			{
				((Control)groupBottom).Visible = GARRERIAMain.SystemVars.GetValue("VISIBLE_GROUPBOTTOM_DIC", 0) != 0;
			}
			// The building picker is bound to DM_BUILDING and can be told to show only active
			// entries.
			txtDm_Building.Set(base.GARRERIAMain, base.DataSet, "DM_BUILDING", GARRERIAMain.SystemVars.GetValue("ONLY_SHOW_ACTIVE_DATA", 0) != 0);
		}
		
		public override void Filter()
		{
			DataTable.Clear();
			// The base query always restricts to rows with IS_ACTIVE='1'; later steps append
			// further conditions to this string.
			string strSQL = TableManager.SqlGetData("HR_BUILDING_PROVIDER", TableName, "HR_BUILDING_PROVIDER.IS_ACTIVE='1'");
			if (checkActive.CheckBox.Checked)
			{
				// The sixth slot is left null, which string.Concat treats as empty, so only the
				// first five fragments form the text.
				string[] reportPK = new string[6];
				reportPK[0] = strSQL;
				reportPK[1] = "HR_BUILDING_PROVIDER.ORG_ROOT_CODE LIKE ";
				reportPK[2] = GARRERIAMain.BuildParameterName("FROM_DATE");
				reportPK[3] = "HR_BUILDING_PROVIDER.ORG_CODE LIKE ";
				reportPK[4] = GARRERIAMain.BuildParameterName("TO_DATE");
				strSQL = string.Concat(reportPK);
			}
			if (!string.Empty.Equals(filterText))
			{
				// Single quotes are doubled before the value goes into the SQL text, so A'B
				// becomes A''B.
				strSQL = DatabaseManager.SqlSringAND(strSQL, "DM_BUILDING.ONLY_ID", filterText == null ? null : filterText.Replace("'", "''"));
			}
			// The filter on the chosen building is added only when its trimmed ID is non-empty.
			if (!string.Empty.Equals(((object)this.txtDm_Building.txtID.EditValue).ToString().Trim()))
			{
				strSQL = DatabaseManager.SqlSringAND(strSQL, "HR_BUILDING_PROVIDER.DM_BUILDING", ((object)this.txtDm_Building.txtID.EditValue).ToString().Trim().Replace("'", "''"));
			}
			strSQL = DatabaseManager.SqlSringOrder(strSQL, "HR_BUILDING_PROVIDER.DM_BUILDING");
			System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
			// The value in dateEnd is bound as FROM_DATE and the value in dateStart as TO_DATE,
			// converted with the application's culture.
			System.DateTime tempFromDate = System.Convert.ToDateTime(this.dateEnd.DateTime.EditValue, this.GARRERIAMain.GARRERIACultureInfo);
			System.DateTime tempentedDate = System.Convert.ToDateTime(this.dateStart.DateTime.EditValue, this.GARRERIAMain.GARRERIACultureInfo);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "FROM_DATE", DbType.DateTime, tempFromDate);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "TO_DATE", DbType.DateTime, tempentedDate);
			if (DataTable != null)
			{
				DataTable.Clear();
			}
			// LoadDataSet fills the table named TableName, and the field is then re-read from the
			// DataSet so later code sees the loaded rows.
			GARRERIAMain.DbMain.LoadDataSet(dbCommand,base.DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
			grid.ViewGrid.UpdateSummary();
		}
		public override void LoadTransaction(string tranid, object key)
		{
			// The detail form opens modally as a top-level window, and the list is refreshed after
			// it closes, whatever the dialog result.
			FrmHr_Building_Provider frmHr_Building_Provider = new FrmHr_Building_Provider(GARRERIAMain, base.Tran_Id, key);
			frmHr_Building_Provider.MdiParent = null;
			frmHr_Building_Provider.UpdateInfo();
			DialogResult showDialog = ((System.Windows.Forms.Form)frmHr_Building_Provider).ShowDialog();
			Filter();
		}
		private  void HandleRefreshList(object  sender, RefreshListEventArgs e)
		{
			try
			{
				this.RefreshList(e);
			}
			catch (System.Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
		public override void NewTransaction()
		{
			// A null Tran_Id also passes this check, because string.Empty.Equals(null) is false.
			if (!string.Empty.Equals(this.Tran_Id))
			{
				FrmHr_Building_Provider frmHr_Building_Provider = new FrmHr_Building_Provider(this.GARRERIAMain, this.Tran_Id, this.Tran_Id, this.filterText);
				frmHr_Building_Provider.MdiParent = null;
				frmHr_Building_Provider.NewRecord();
				DialogResult showDialog = ((System.Windows.Forms.Form)frmHr_Building_Provider).ShowDialog();
				this.Filter();
			}
		}
		protected override void OnActivated(System.EventArgs e)
		{
		}
		public override void DeleteTransaction(string tranid, object key)
		{
			// Nothing is deleted unless the user confirms with Yes.
			if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.MsgManager.Localize("00441")) == DialogResult.Yes)
			{
				Hr_Building_Provider_Manager hr_Building_Provider_Manager = new Hr_Building_Provider_Manager(GARRERIAMain, tranid);
				hr_Building_Provider_Manager.LoadRecordWithPrkey(key);
				// The delete runs only if the key loaded at least one row, and the manager is
				// disposed whether or not a row was found.
				if (hr_Building_Provider_Manager.ObjectList[0].DataTable.Rows.Count > 0)
				{
					hr_Building_Provider_Manager.DeleteData();
					Filter();
				}
				hr_Building_Provider_Manager.Dispose();
				hr_Building_Provider_Manager = null;
			}
		}
		public override void SetTextFooter()
		{
			try
			{
				string column = grid.CurrentColumnName.ToUpper();
				string cellValue = grid.CurrentCellValue.ToString();
				// A total text is shown in the footer only while the current column is ORG_NAME;
				// any other column blanks the footer.
				if (column == "ORG_NAME")
				{
					grid.SetTextFooter(GARRERIAMain.TableManager.GetTotalText(DataSet.Tables["HR_BUILDING_PROVIDER"], "HR_BUILDING_PROVIDER", cellValue));
				}
				else
				{
					grid.SetTextFooter(string.Empty);
				}
				((System.Windows.Forms.Control)grid).Refresh();
			}
			catch (System.Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
		public override System.Type GetFrmDicList(string tablename)
		{
			return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
		}
		public override System.Type GetFrmDicEditDetail(string tablename)
		{
			return GetTypeHRMDic.GetTypeEditDetail(tablename);
		}
		protected override void LayoutGrid()
		{
			base.LayoutGrid();
			// ORG_NAME is moved to the second visible position for multi-organization setups, and
			// VisibleIndex -1 hides it otherwise.
			if (grid.ViewGrid.Columns["ORG_NAME"] != null)
			{
				if (GARRERIAMain.IsMultiOrganization)
				{
					grid.ViewGrid.Columns["ORG_NAME"].VisibleIndex = 1;
				}
				else
				{
					grid.ViewGrid.Columns["ORG_NAME"].VisibleIndex = -1;
				}
			}
		}
		private  void HandlePeriodChanged(object  sender, ComboChangedEventArgs e)
		{
			try
			{
				if ((object)this.comboStatus != null)
				{
					if (this.comboStatus.ComboBox.SelectedIndex >= 0)
					{
						// The dates follow the chosen period only when configFlagC is set, and the
						// list reloads only if "ReportValue" is true.
						if (this.configFlagC)
						{
							GARRERIA.Base.Systems.ReportPeriod reportPeriod = (GARRERIA.Base.Systems.ReportPeriod)this.comboStatus.ComboBox.SelectedItem;
							this.dateEnd.DateTime.EditValue = reportPeriod.DayStart;
							this.dateStart.DateTime.EditValue = reportPeriod.DayEnd;
							if ((bool)GARRERIAMain.SystemVars.GetSystemVar("ReportValue"))
							{
								Filter();
							}
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
		private  void HandleDateFromChanged(object  sender, System.EventArgs e)
		{
			// The date handlers react only to a real edit (IsChanged), so setting the value in
			// code does not reload the list by itself.
			if (this.dateEnd.IsChanged)
			{
				if ((bool)GARRERIAMain.SystemVars.GetSystemVar("ReportValue"))
				{
					Filter();
				}
			}
		}
		private  void HandleDateToChanged(object  sender, System.EventArgs e)
		{
			if (this.dateStart.IsChanged && (bool)GARRERIAMain.SystemVars.GetSystemVar("ReportValue"))
			{
				this.Filter();
			}
		}
		private  void HandleCollectIssued(object  sender, System.EventArgs e)
		{
			try
			{
				// Cloning copies the table's schema only; each row with CHK_SELECT equal to 1 is
				// then copied by value into tblIssueTran.
				tblIssueTran = DataTable.Clone();
				foreach (DataRow drow in DataTable.Rows)
				{
					// A DBNull in CHK_SELECT makes Convert.ToInt16 throw, so the catch reports the
					// error and the form stays open.
					if (Convert.ToInt16(drow["CHK_SELECT"]) == 1)
					{
						DataRow drowIssueTran = tblIssueTran.NewRow();
						drowIssueTran.ItemArray = (object[])drow.ItemArray.Clone();
						tblIssueTran.Rows.Add(drowIssueTran);
					}
				}
				Close();
			}
			catch (System.Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
		private  void HandleFilterRequest(object  sender, System.EventArgs e)
		{
			try
			{
				Filter();
			}
			catch (System.Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
		private  void HandleProcessRequest(object  sender, System.EventArgs e)
		{
			try
			{
				// The sender must be a GARRERIANameIDCom; any other sender throws
				// InvalidCastException, which the catch passes to ProcessException.
				GARRERIANameIDCom txtNameId = (GARRERIANameIDCom)sender;
				txtNameId.ProcessMa();
			}
			catch (System.Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
		private  void HandleLookupChanged(object  sender, System.EventArgs e)
		{
			try
			{
				GARRERIANameIDCom txtNameId = (GARRERIANameIDCom)sender;
				txtNameId.ProcessLookup();
				// The list reloads only if the lookup actually changed the control's value.
				if (txtNameId.IsChanged)
				{
					Filter();
				}
			}
			catch (System.Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
		protected override CustomizationForm CreateCustomizationForm(GARRERIAMain ftsmain)
		{
			// The data is reloaded and the columns cleared before BindGrid, so the grid rebuilds
			// its columns from the fresh table before the customization form sees it.
			LoadGridData();
			grid.ViewGrid.Columns.Clear();
			this.BindGrid();
			this.LayoutGrid();
			return new CustomizationForm(this, this.grid, ftsmain);
		}
		private void LoadGridData()
		{
			this.DataTable.Clear();
			// The old table is removed from the DataSet so that LoadDataSet creates it again under
			// the same name.
			this.DataSet.Tables.Remove(this.DataTable);
			string[] reportPK = new string[6];
			reportPK[0] = "";
			reportPK[1] = this.TableName;
			reportPK[2] = " WHERE HR_BUILDING_PROVIDER.IS_ACTIVE = '1' ";
			reportPK[3] = this.TableName;
			reportPK[4] = " WITH(NOLOCK) ";
			// The query text is these string pieces joined in order, with the null sixth slot
			// adding nothing.
			this.SqlQuery = string.Concat(reportPK);
			GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(base.SqlQuery), DataSet, TableName);
			DataTable = this.DataSet.Tables[this.TableName];
			// The row-indicator width is sized from the loaded row count.
			this.grid.SetIndicatorWidth(this.DataTable.Rows.Count);
			grid.ViewGrid.UpdateSummary();
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
