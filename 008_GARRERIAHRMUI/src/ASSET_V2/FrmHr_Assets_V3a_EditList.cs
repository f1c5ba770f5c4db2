/*
 * Shows asset records in an editable grid, with a docked filter panel that decides which rows are
 * loaded. At construction the form sets up the grid, selects the report period that contains today
 * and fills the filter combos from the data object's DataSet. Each search path works the same way:
 * it writes a WHERE-style string into the data object's Condittion and then calls LoadData. That
 * condition stays on the object, so Reload later reuses whatever the last search set. The filter
 * panel builds LIKE and equality clauses with doubled quotes, and the period combo and the
 * no-filter fallback build an inclusive range on assets_from_date.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Controls;
using GARRERIA.HRMBusiness.ASSET_V2;
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using GARRERIA.HRMUI.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMUI.ASSET_V2
{
	public partial class FrmHr_Assets_V3a_EditList : FrmDataEditList
	{
		public FrmHr_Assets_V3a_EditList()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Order matters here: the filter combos and the checklist are bound to DataObject.DataSet
		/// in LoadMultiCombo, so DataObject must already exist when that call runs.
		/// </summary>
		public FrmHr_Assets_V3a_EditList(GARRERIAMain ftsmain)
			: base(ftsmain)
		{
			InitializeComponent();
			ShowTextFooter = true;
			ConfigGrid();//Config Grid
			LoadLayout();

			// Passing today for both bounds selects the period whose range contains today, if one
			// exists.
			LoadPeriodicSalary(DateTime.Today , DateTime.Today);
            LoadMultiCombo();

        }

        /// <summary>
        /// Only creates the business object. The grid is filled separately, in BindGrid.
        /// </summary>
        public override void LoadData()
		{
			DataObject = new Hr_Assets_V3(GARRERIAMain, false);
			
		}
		/// <summary>
		/// Builds the grid on the data object's DataSet and main table and declares an editor for
		/// each field. Every named lookup table (Tbl_Asset_Store, Tbl_Currency and the rest) must
		/// be present in DataObject.DataSet, or that column gets no source.
		/// </summary>
		public override void BindGrid()
		{
			this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, DataObject.TableName);

			// hr_assets_code is the only text column configured with true as its first flag. Every
			// other text column passes false, false.
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("hr_assets_code"), true, false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("asset_card_code"), false, false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("asset_card_name"), false, false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("hr_code"), false, false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("hr_name"), false, false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("department_code"), false, false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("department_name"), false, false);
			// Combo columns store the code field and show the name field from a lookup table in
			// the same DataSet, using NameOnly display.
			this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("asset_card_status_code"), this.DataObject.DataSet.Tables["Tbl_Asset_Card_Status"], "asset_card_status_name", "asset_card_status_code", ComboComType.NameOnly, false);
			this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("asset_categories_code"), this.DataObject.DataSet.Tables["Tbl_Asset_Store"], "asset_store_name", "asset_store_code", ComboComType.NameOnly, false);
			// These two columns take their item lists from helper loaders instead of from DataSet
			// tables.
			this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("asset_convert_id_code"), Asset_Convert_Id.Get_Asset_Convert_Id(GARRERIAMain), false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("hr_assets_location"), false, false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("hr_assets_name"), false, false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("hr_assets_desc"), false, false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("order_number"), false, false);
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo("assets_from_date"), "", "");
			this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("department_level_code"), this.DataObject.DataSet.Tables["Garreria_Department_Level"], "department_level_name", "department_level_code", ComboComType.NameOnly, false);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("depreat_monthold"), 0);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("import_behind_number"), false, false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("import_order_number"), false, false);
			this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("management_status_code"), Asset_Card_Status.Get_Asset_Card_Status(GARRERIAMain), false);
			this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("import_currency_code"), this.DataObject.DataSet.Tables["Tbl_Currency"], "currency_name", "currency_code", ComboComType.NameOnly, false);
			this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("account_code"), this.DataObject.DataSet.Tables["Tbl_Accounting_Account"], "account_name", "account_code", ComboComType.NameOnly, false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("import_order_desc"), false, false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("import_order_name"), false, false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("import_supplier"), false, false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("import_password"), false, false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("register_click"), false, false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("insurance_download_link"), false, false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("responsibility_type"), false, false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("problem_exists"), false, false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("disable_annotation_reason"), false, false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("colours"), false, false);
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo("import_date"), "", "");
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo("insurance_expiry"), "", "");
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo("assets_to_date"), "", "");
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("import_exchang"), 0);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("import_money_amount"), 0);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("import_money_usd_amount"), 0);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("connector"), false, false);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("unit_price"), 0);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("consumer"), false, false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("model_kind"), false, false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("model_number_type"), false, false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("model_number"), false, false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("num_total_comp"), false, false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("hr_assets_period"), false, false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("periodic_depreciation_months"), false, false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("month_depreciation_num"), false, false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("year_depreciation_num"), false, false);
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo("import_date_desc"), "", "");
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("month_depreciation_qty"), false, false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("is_office_property"), false, false);
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo("insurance_periodic"), "", "");
			this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("import_exchang_currency_code"), this.DataObject.DataSet.Tables["Tbl_Asset_Store"], "asset_store_code", "asset_store_code", ComboComType.NameOnly, false);
			this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("import_money_amount_currency_code"), this.DataObject.DataSet.Tables["Tbl_Asset_Store"], "asset_store_name", "asset_store_code", ComboComType.NameOnly, false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("import_description"), false, false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("ballot_qty"), false, false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("is_responsibility_dep"), false, false);
			this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("decrease_reason_code"), this.DataObject.DataSet.Tables["Tbl_Asset_Store"], "asset_store_code", "asset_store_code", ComboComType.NameOnly, false);
			this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("map_store_column_code"), this.DataObject.DataSet.Tables["Tbl_Asset_Store"], "asset_store_name", "asset_store_code", ComboComType.NameOnly, false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("cutoff_period_code"), false, false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("cutoff_period_name"), false, false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("hr_assets_type"), false, false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("import_location_description"), false, false);
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo("import_periodic"), "", "");
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo("cutoff_date"), "", "");
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("end_amount_test"), false, false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("decrease_reason_note"), false, false);
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo("decrease_date"), "", "");
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("end_month_depreciation_qty"), false, false);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("decrease_converter_id"), 0);
			this.grid.SetCheckColumn(this.DataObject.GetFieldInfo("is_finance_lease"));
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("asset_internal_code"), false, false);
			this.grid.SetDateTimeColumn(this.DataObject.GetFieldInfo("assets_last_modified"), DataObject.TableName);


            // Binding runs after every column is declared, so the grid is built once with the full
            // column set.
            this.grid.BindData();
			
		}
		/// <summary>
		/// The base layout runs first, and the column settings below override it. The indexer
		/// lookups depend on BindGrid having already created the asset_internal_code and
		/// assets_last_modified columns.
		/// </summary>
		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);

			// These two columns stay read-only even though the toolbar's Edit item is forced
			// visible.
			this.grid.ViewGrid.Columns["asset_internal_code"].OptionsColumn.AllowEdit = false;
			this.grid.ViewGrid.Columns["assets_last_modified"].OptionsColumn.AllowEdit = false;
			this.ToolBar.PrintVisible = BarItemVisibility.Always;
			this.ToolBar.EditVisible = BarItemVisibility.Always;
			this.grid.ViewGrid.OptionsView.ShowFooter = true;
			this.grid.ViewGrid.OptionsView.ShowGroupPanel = false;
			// Hiding groupTop leaves the docked filter panel as the only search UI.
			this.groupTop.Visible = false;
		}
		/// <summary>
		/// The dictionary list form type comes from the shared UI lookup, while the edit-detail
		/// form type comes from the HRM lookup.
		/// </summary>
		public override Type GetFrmDicList(string tablename)
		{
			return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
		}
		public override Type GetFrmDicEditDetail(string tablename)
		{
			return GetTypeHRMDic.GetTypeEditDetail(tablename);
		}
		protected override void ImportExcel()
		{
			base.ImportExcel();
		}
		/// <summary>
		/// The print form receives the grid's active filter string, so the printout is limited to
		/// the rows the user is currently filtering to.
		/// </summary>
		public override void PrintRecord()
		{
			string str_filterCondition = this.grid.ViewGrid.ActiveFilterString;

			DialogResult res1 = new FrmHr_Assets_V3_Print(GARRERIAMain, (Hr_Assets_V3)DataObject, "Hr_Assets_V3a_EditList23", str_filterCondition).ShowDialog();

		}
		/// <summary>
		/// A negative FocusedRowHandle means no data row is focused, and in that case nothing
		/// happens at all, with no permission check and no prompt.
		/// </summary>
		public override void DeleteRecord()
		{
			if (this.grid.ViewGrid.FocusedRowHandle >= 0)
			{
				// The permission check runs before the confirmation prompt, so the user is never
				// asked to confirm an action they aren't allowed to take.
				CheckSecurityBussiess(DataAction.DeleteAction);
				// The base delete runs only on an explicit Yes. Any other answer leaves the record
				// in place.
				if ((int)GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain .MsgManager .Localize("FTSM_2014")) == (int)DialogResult.Yes)
				{
					base.DeleteRecord();
				}

			}
		}

		/// <summary>
		/// The checklist offers the distinct status_display_view/status_display_code values of the
		/// main table. The four combos all read Tbl_Asset_Store.
		/// </summary>
		private void LoadMultiCombo()
        {
			this.chkStatus.Set(GARRERIAMain , this.DataObject .DataSet , DataObject .TableName ,"status_display_view", "status_display_code");
			// cboCostType and cboAssetType pass asset_store_code in both column slots, while
			// cboAssetGroup and cboAssetStatus pass asset_store_code and then asset_store_name.
			this.cboCostType.Set(GARRERIAMain, "Tbl_Asset_Store", this.DataObject.DataSet, "asset_store_code", "asset_store_code", ComboComType.NameOnly, false);
			this.cboAssetGroup.Set(GARRERIAMain, "Tbl_Asset_Store", this.DataObject.DataSet, "asset_store_code", "asset_store_name", ComboComType.NameOnly, false);
			this.cboAssetType.Set(GARRERIAMain, "Tbl_Asset_Store", this.DataObject.DataSet, "asset_store_code", "asset_store_code", ComboComType.NameOnly, false);
			this.cboAssetStatus.Set(GARRERIAMain, "Tbl_Asset_Store", this.DataObject.DataSet, "asset_store_code", "asset_store_name", ComboComType.NameOnly, false);
		}

		/// <summary>
		/// Doubles each single quote so the value can sit inside a '...' literal. For example, O'Ha
		/// becomes O''Ha. The value must not be null.
		/// </summary>
		private static string EscapeSql(string value)
		{
			return value.Replace("'", "''");
		}

		/// <summary>
		/// Builds one condition from every non-empty filter control, joined with AND. When no
		/// filter is set, it falls back to the date-range editors instead.
		/// </summary>
		private void LoadFilteredData()
		{
			WaitDialogForm wait = null;
			try
			{
				wait = new WaitDialogForm(string.Empty, GARRERIAMain.ResourceManager.GetLocalizedText("WaitForm_Text", "GARRERIAResourceManage_0036"), new System.Drawing.Size(322, 40));

				// The checklist value is a semicolon-separated string. For example, "A;;B" splits
				// into A, empty and B, and skipping the empty part gives 'A','B' for the IN list.
				string ls_StatusList = string.Empty;
				if (this.chkStatus.PopupEdit.EditValue != null)
				{
					string[] ls_arr = GARRERIA.Base.Utilities.Functions.ParseStringbySymbol(this.chkStatus.PopupEdit.EditValue.ToString().Trim(), ";");
					for (int i = 0; i < ls_arr.Length; i = i + 1)
					{
						string ls_TempValue = ls_arr[i];
						// The first non-empty value opens the list without a leading comma, and
						// each later non-empty value adds ",'value'".
						if (ls_StatusList.Length == 0)
						{
							if (ls_TempValue.Length > 0)
							{
								ls_StatusList = string.Concat("'", EscapeSql(ls_TempValue), "'");

							}
						}
						else
						{
							if (ls_TempValue.Length > 0)
							{
								ls_StatusList = ls_StatusList + ",'" + EscapeSql(ls_TempValue) + "'";

							}
						}
					}
				}
				// The control-to-column mapping goes by the code below, not by the names. For
				// example, txtEmployeeName's text filters asset_card_name and txtHandoverDate's
				// text filters hr_assets_location. Tabs and line breaks are removed so a pasted
				// value stays on one line.
				string ls_tmp_asset_card_name = this.txtEmployeeName.Textbox.EditValue.ToString().Trim().Replace("\t", "").Replace(Environment.NewLine, "");
				string ls_tmp_hr_assets_code = this.txtEmployeeCode.Textbox.EditValue.ToString().Trim().Replace("\t", "").Replace(Environment.NewLine, "");
				string ls_tmp_hr_name = this.txtUsingLocation.Textbox.EditValue.ToString().Trim().Replace("\t", "").Replace(Environment.NewLine, "");
				string ls_tmp_hr_assets_location = this.txtHandoverDate.Textbox.EditValue.ToString().Trim().Replace("\t", "").Replace(Environment.NewLine, "");
				string ls_tmp_department_code = this.txtUsingUnit.Textbox.EditValue.ToString().Trim().Replace("\t", "").Replace(Environment.NewLine, "");
				string ls_tmp_hr_code = this.txtRoom.Textbox.EditValue.ToString().Trim().Replace("\t", "").Replace(Environment.NewLine, "");
				string ls_tmp_hr_card_code = this.txtEmployeeCard.Textbox.EditValue.ToString().Trim().Replace("\t", "").Replace(Environment.NewLine, "");
				// Combo values are only trimmed, because they are codes matched by equality and
				// not by LIKE.
				string ls_tmp_asset_categories_code = this.cboCostType.ComboBox.EditValue.ToString().Trim();
				string ls_tmp_asset_store_code = this.cboAssetGroup.ComboBox.EditValue.ToString().Trim();
				string ls_tmp_asset_card_status_code = this.cboAssetType.ComboBox.EditValue.ToString().Trim();
				string ls_tmp_management_status_code = this.cboAssetStatus.ComboBox.EditValue.ToString().Trim();
				string ls_tmp_asset_internal_code = this.txtDescription.Textbox.EditValue.ToString().Trim().Replace("\t", "").Replace(Environment.NewLine, "");
				string ls_tmp_order_number = this.txtProposalNumber.Textbox.EditValue.ToString().Trim().Replace("\t", "").Replace(Environment.NewLine, "");
				string ls_tmp_asset_card_code = this.txtAssetCode.Textbox.EditValue.ToString().Trim().Replace("\t", "").Replace(Environment.NewLine, "");
				// Each clause is appended with a leading " and " so the clauses can be joined
				// without tracking which one comes first. The extra prefix is stripped once at the
				// end.
				string ls_Condition = string.Empty;
				if (ls_StatusList.Length > 0)
				{
					ls_Condition = ls_Condition + " and status_display_code in (" + ls_StatusList + ")";
				}
				if (ls_tmp_asset_card_name.Length > 0)
				{
					// Text filters become a contains match on an N'' literal, so a Unicode value
					// such as a Vietnamese name is compared intact.
					ls_Condition = ls_Condition + " and asset_card_name like N'%" + EscapeSql(ls_tmp_asset_card_name) + "%'";
				}
				else if (ls_tmp_asset_card_name.Length > 0)
				{
					GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetString("FTSM_2061"));
				}
				if (ls_tmp_hr_assets_location.Length > 0)
				{
					ls_Condition = ls_Condition + " and hr_assets_location like N'%" + EscapeSql(ls_tmp_hr_assets_location) + "%'";
				}
				else if (ls_tmp_hr_assets_location.Length > 0)
				{
					GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetString("FTSM_2062"));
				}
				if (ls_tmp_hr_assets_code.Length > 0)
				{
					ls_Condition = ls_Condition + " and hr_assets_code like N'%" + EscapeSql(ls_tmp_hr_assets_code) + "%'";
				}
				if (ls_tmp_hr_name.Length > 0)
				{
					ls_Condition = ls_Condition + " and hr_name like N'%" + EscapeSql(ls_tmp_hr_name) + "%'";
				}
				if (ls_tmp_department_code.Length > 0)
				{
					ls_Condition = ls_Condition + " and department_code like N'%" + EscapeSql(ls_tmp_department_code) + "%'";
				}
				if (ls_tmp_hr_code.Length > 0)
				{
					ls_Condition = ls_Condition + " and hr_code like N'%" + EscapeSql(ls_tmp_hr_code) + "%'";
				}
				if (ls_tmp_hr_card_code.Length > 0)
				{
					ls_Condition = ls_Condition + " and hr_card_code like N'%" + EscapeSql(ls_tmp_hr_card_code) + "%'";
				}
				if (ls_tmp_asset_internal_code.Length > 0)
				{
					ls_Condition = ls_Condition + " and asset_internal_code like N'%" + EscapeSql(ls_tmp_asset_internal_code) + "%'";
				}
				if (ls_tmp_order_number.Length > 0)
				{
					ls_Condition = ls_Condition + " and order_number like N'%" + EscapeSql(ls_tmp_order_number) + "%'";
				}
				if (ls_tmp_asset_card_code.Length > 0)
				{
					ls_Condition = ls_Condition + " and asset_card_code like N'%" + EscapeSql(ls_tmp_asset_card_code) + "%'";
				}
				// Combo filters use exact equality on the selected code.
				if (ls_tmp_asset_categories_code.Length > 0)
				{
					ls_Condition = ls_Condition + " and asset_categories_code = '" + EscapeSql(ls_tmp_asset_categories_code) + "'";
				}
				if (ls_tmp_asset_store_code.Length > 0)
				{
					ls_Condition = ls_Condition + " and asset_store_code = '" + EscapeSql(ls_tmp_asset_store_code) + "'";
				}
				if (ls_tmp_asset_card_status_code.Length > 0)
				{
					ls_Condition = ls_Condition + " and asset_card_status_code = '" + EscapeSql(ls_tmp_asset_card_status_code) + "'";
				}
				if (ls_tmp_management_status_code.Length > 0)
				{
					ls_Condition = ls_Condition + " and management_status_code = '" + EscapeSql(ls_tmp_management_status_code) + "'";
				}

				// Substring(4) removes the leading " and" from the first clause. For example, "
				// and hr_code like N'%A1%'" becomes " hr_code like N'%A1%'". When any filter is
				// set, the date range is not applied.
				if (ls_Condition.Length > 0)
				{
					((ObjectBase)DataObject).Condittion = ls_Condition.Substring(4);
					((ObjectBase)DataObject).LoadData();

				}
				else
				{
                    // With no filter set, the query uses the From/To editors as an inclusive range
                    // on assets_from_date, written as yyyy-MM-dd. Both editors must hold a
                    // DateTime or the casts throw.
                    string[] cond1 = new string[5];
                    cond1[0] = "assets_from_date >= '";
                    cond1[1] = ((DateTime)dteFromDate.DateTime.EditValue).ToString("yyyy-MM-dd");
                    cond1[2] = "' and assets_from_date <= '";
                    cond1[3] = ((DateTime)dteToDate.DateTime.EditValue).ToString("yyyy-MM-dd");
                    cond1[4] = "'";
                    ls_Condition = string.Concat(cond1);
					
                    ((ObjectBase)DataObject).Condittion = ls_Condition;
					((ObjectBase)DataObject).LoadData();

				}


				// The wait dialog is hidden once loading finishes, and the status bar is cleared.
				wait.Hide();
                this.SetStatusMessage(string.Empty, BorderStyles.NoBorder);

            }
			catch (Exception ex)
			{
				// wait is null if constructing the dialog itself failed, so the null check
				// prevents a second exception inside the handler.
				if (wait != null)
				{
					wait.Hide();
					wait.Dispose();

				}
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		/// <summary>
		/// Runs the filter-panel search.
		/// </summary>
		private void btnView_Click(object sender, EventArgs e)
		{
			try
			{
				LoadFilteredData();
			}
			catch (Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		private void cboAssetType_ComboChange(object sender, EventArgs e)
		{
		}

		private void cboCostType_ComboChange(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Fills the period combo and selects the first period whose DayStart is on or before
		/// p_fromdate and whose DayEnd is on or after p_todate. If no period covers the range, the
		/// existing selection is kept.
		/// </summary>
		private void LoadPeriodicSalary(DateTime p_fromdate , DateTime p_todate)
		{
			ArrayList reportPeriods = ReportPeriod.LoadReportPeriod(GARRERIAMain);
			
			cboPeriod.Set(reportPeriods);
			// The loop breaks on the first match, so when periods overlap, the earlier item in the
			// list wins.
			for (int i = 0; i < cboPeriod.ComboBox.Properties.Items.Count; i++)
			{
				ReportPeriod information = (ReportPeriod)cboPeriod.ComboBox.Properties.Items[i];
				if (information.DayStart <= p_fromdate)
				{
					if (information.DayEnd >= p_todate)
					{
						cboPeriod.ComboBox.SelectedIndex = i;
						break;
					}
				}
			}
		}
		/// <summary>
		/// Choosing a period copies its bounds into the From/To editors and immediately reloads by
		/// that inclusive assets_from_date range. Any filter-panel criteria are ignored on this
		/// path.
		/// </summary>
		private void cboPeriod_ComboChange(object sender, GARRERIA.Base.Controls.ComboChangedEventArgs e)
		{
            // Only GARRERIAException is caught here, so any other exception type escapes this
            // handler without hiding the wait dialog.
            WaitDialogForm wait = null;
            try
            {
                wait = new WaitDialogForm(string.Empty, GARRERIAMain.ResourceManager.GetLocalizedText("WaitForm_Text", "GARRERIAResourceManage_0036"), new System.Drawing.Size(322, 40));
                // The combo items are ReportPeriod objects, as set in LoadPeriodicSalary, so the
                // cast depends on that method having filled the list.
                ReportPeriod information = (ReportPeriod)cboPeriod.ComboBox.SelectedItem;
				dteFromDate.DateTime.EditValue = information.DayStart;
				dteToDate.DateTime.EditValue = information.DayEnd;
                string[] cond01 = new string[5];
                cond01[0] = "assets_from_date >= '";
                cond01[1] = ((DateTime)dteFromDate.DateTime.EditValue).ToString("yyyy-MM-dd");
                cond01[2] = "' and assets_from_date <= '";
                cond01[3] = ((DateTime)dteToDate.DateTime.EditValue).ToString("yyyy-MM-dd");
                cond01[4] = "'";
                string m_condition = string.Concat(cond01);
                ((ObjectBase)DataObject).Condittion = m_condition;
                ((ObjectBase)DataObject).LoadData();
                wait.Hide();

            
            }
            catch (GARRERIAException ex)
            {
                if(wait != null)
                {
                    wait.Hide();
                    wait.Dispose();
                }
                GARRERIAMain.ExceptionManager.ProcessException(ex);
                return;
            }
		}

		/// <summary>
		/// Reloads with the Condittion already stored on the data object, so the last search,
		/// period or empty-result condition is reused as it is. Only load_duplicated is reset to
		/// false first.
		/// </summary>
		private void btnReload_Click(object sender, EventArgs e)
		{
            WaitDialogForm wait = null;
            try
            {
                wait = new WaitDialogForm(string.Empty, GARRERIAMain.ResourceManager.GetLocalizedText("WaitForm_Text", "GARRERIAResourceManage_0036"), new System.Drawing.Size(322, 40));
                ((Hr_Assets_V3)DataObject).load_duplicated = false;
                ((ObjectBase)DataObject).LoadData();
                wait.Hide();
                // Shows a localized status message once the reload completes.
                this.SetStatusMessage(GARRERIAMain.ResourceManager.GetString("FTSM_2060"), BorderStyles.NoBorder);

            }
            catch (Exception ex)
            {
                if (wait != null)
                {
                    wait.Hide();
                    wait.Dispose();
                }
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
		}

		/// <summary>
		/// The condition "0=1" matches no rows, so LoadData returns an empty table and the grid is
		/// cleared before the user sets new filters.
		/// </summary>
		private void btnSearch_Click(object sender, EventArgs e)
		{
            WaitDialogForm wait = null;
            try
            {
                wait = new WaitDialogForm(string.Empty, GARRERIAMain.ResourceManager.GetLocalizedText("WaitForm_Text", "GARRERIAResourceManage_0036"), new System.Drawing.Size(322, 40));
                ((ObjectBase)DataObject).Condittion = "0=1";
                ((ObjectBase)DataObject).LoadData();

                wait.Hide();
                this.SetStatusMessage(GARRERIAMain.ResourceManager.GetString("FTSM_2063"), BorderStyles.NoBorder);
            }
            catch (Exception ex)
            {
                if (wait != null)
                {
                    wait.Hide();
                    wait.Dispose();
                }
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
		}
		/// <summary>
		/// Replaces a DataSet table with a filtered copy of itself. The first call saves an
		/// unfiltered copy named Tablename + "_View", and every later call filters that copy, so
		/// filters replace each other instead of narrowing step by step.
		/// </summary>
		private void FilterTable(DataSet ds, string Tablename, string Exprfiter, string Sort)
		{
            try
            {
                // The copy is created only once. If the base table is reloaded after that, the
                // snapshot still holds the rows from the first call.
                if (ds.Tables[Tablename + "_View"] == null)
                {
                    DataTable temp = ds.Tables[Tablename].Copy();
                    temp.TableName = Tablename + "_View";
                    ds.Tables.Add(temp);
                }
                // The view is built over the snapshot, not over the current table, which may
                // already have been filtered.
                DataView dtview = new DataView(ds.Tables[Tablename + "_View"]);
                if (Sort != string.Empty)
                {
                    dtview.RowFilter = Exprfiter;
                }
                DataTable dt = null;
                // ToTable produces a new table with no primary key, so the key is restored below
                // under the original table name.
                dt = dtview.ToTable();
                dt.TableName = Tablename;

                // The snapshot must have at least one primary-key column, or dc2[0] throws, and
                // only the first key column is carried over.
                System.Data.DataColumn[] dc2 = ds.Tables[Tablename + "_View"].PrimaryKey;
                dt.PrimaryKey = new System.Data.DataColumn[] { dt.Columns[dc2[0].ColumnName] };
                if (dt != null)
                {
                    // The old table is removed before the filtered table is added under the same
                    // name, because a DataSet cannot hold two tables with one name.
                    ds.Tables.Remove(Tablename);
                    ds.Tables.Add(dt);
                }

            }
            catch (GARRERIAException ex)
            {
                // Only GARRERIAException is shown to the user as a message. Other exception types
                // are not caught here.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }


		}

	}
}
