/*
 * Maps the Hr_Building table onto the framework's ObjectBase: LoadFields declares the columns and
 * their DbTypes, the load methods fill the shared DataSet table named by TableName, and AddNew and
 * CheckBusinessRules prepare and check rows. The first constructor takes a transaction id, which
 * is stamped on each new row, and a provider manager whose t_company and t_organization tables the
 * rule checks search. The second constructor loads one record by its fr_key instead. Each loader
 * clears the existing table first, so the provider holds only the latest query's rows.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;

using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.Building
{
	/// <summary>
	/// Data Access Layer: Hr_Building (Table)
	/// Hr_Building provider
	/// </summary>
	public class Hr_Building_Provider : ObjectBase
	{
		/// <summary>
		/// Supplies the lookup tables that CheckBusinessRules searches with Rows.Find. Only the
		/// first constructor assigns it, so a provider built with the second constructor has no
		/// manager for those checks.
		/// </summary>
		private Hr_Building_Provider_Manager dataTableProductProdMan;
		private string _tranId;
		private object _dmCompanyId;

		/// <summary>
		/// Class Hr_BuildingProvider constructor
		/// Hr_Building provider
		/// </summary>
		/// <param name="ftsmain">Ana kod nesnesi</param>
		/// <param name="dataset">Üzerinde çalışılacak dataset nesnesi</param>
		/// <param name="tran_id">Bu satıra ait transactionId</param>
		public Hr_Building_Provider(GARRERIAMain ftsmain, DataSet dataset, string tran_id, Hr_Building_Provider_Manager hr_building_provider_manager)
			: base(ftsmain, dataset, "Hr_Building", true)
		{
			// Stored before LoadFields runs. The manager is only read later, when
			// CheckBusinessRules looks up company and organization rows.
			this.dataTableProductProdMan = hr_building_provider_manager;

			// Kept so that AddNew can write this value into hr_building_tran_id on every row it
			// creates.
			this.TranId = tran_id;

			// The field list is built once at construction. No data is loaded on this path, so the
			// caller must call one of the load methods before rows exist.
			LoadFields();


		}

		/// <summary>
		/// Builds a provider for one existing record. It sets up the field list, then passes the
		/// key to LoadDataByFrkey. This path sets neither a transaction id nor a provider manager.
		/// </summary>
		public Hr_Building_Provider(GARRERIAMain ftsmain, DataSet dataset, object fr_key)
			: base(ftsmain, dataset, "Hr_Building", true)
		{
			LoadFields();

			// A null key or one whose string form is empty leaves the table unloaded. The null
			// test must come first, because calling ToString on null would throw.
			if (fr_key != null)
			{
				if (fr_key.ToString() != string.Empty)
				{
					this.LoadDataByFrkey(fr_key);
				}
			}
		}

		/// <summary>
		/// Plain accessor over _tranId. AddNew reads it each time a row is created, so changing it
		/// affects only rows added afterwards.
		/// </summary>
		public string TranId
		{
			get { return _tranId; }
			set { _tranId = value; }
		}

		public override void LoadFields()
		{
			// A fresh list replaces any earlier one, so calling LoadFields again does not add
			// duplicate entries.
			base.FieldCollection = new List<FieldInfo>();
			// define field objects
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_tran_id", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_description", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_address", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_t_organization_id", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_billed", DbType.Int32, true));
			// SYS_REC_TERMINAL is the only field declared with false as the last argument; every
			// other entry passes true.
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SYS_REC_TERMINAL", DbType.String, false));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_active", DbType.Boolean, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SYS_REC_CREATED_DATETIME", DbType.DateTime, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SYS_REC_USER_CREATED", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SYS_REC_IP_CREATED", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SYS_REC_EDITED_DATETIME", DbType.DateTime, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SYS_REC_USER_EDITED", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SYS_REC_IP_EDITED", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SYS_REC_MACHINE_NAME", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SYS_REC_OS_USER", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SYS_REC_SERVICE_IDENTIFIER", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_latest_activity_date", DbType.DateTime, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_latest_activity_notes", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_technical_code", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "company_id", DbType.Int64, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "warehouse_id", DbType.Int64, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_af_material_id", DbType.Int64, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "employee_id", DbType.Int64, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_effective_date", DbType.DateTime, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_lease_expire_date", DbType.DateTime, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_note", DbType.String, true));
			// The p_, n_ and d_ series each hold ten columns numbered 0 to 9, and all thirty are
			// declared as DbType.String.
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_p_0", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_p_1", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_p_2", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_p_3", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_p_4", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_p_5", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_p_6", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_p_7", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_p_8", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_p_9", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_n_0", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_n_1", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_n_2", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_n_3", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_n_4", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_n_5", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_n_6", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_n_7", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_n_8", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_n_9", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_d_0", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_d_1", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_d_2", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_d_3", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_d_4", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_d_5", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_d_6", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_d_7", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_d_8", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_d_9", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "sys_currency_id", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "org_id", DbType.Int64, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_af_type_id", DbType.Int64, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_bulding_insurance_type_id", DbType.Int64, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_name", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_code", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_other", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_wfstate_id", DbType.Int64, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_t_building_source_id", DbType.Int64, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_parent_id", DbType.Int64, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "sys_wfinstance_id", DbType.Int64, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "sys_report_file_id", DbType.Int64, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_capacity", DbType.Int64, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_type_id", DbType.Int64, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_first_floor_capacity", DbType.Int64, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_second_floor_capacity", DbType.Int64, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_third_floor_capacity", DbType.Int64, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_fourth_floor_capacity", DbType.Int64, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_place_count", DbType.Int64, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_plan_count", DbType.Int64, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_entry_stair_count", DbType.Int64, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_exit_stair_count", DbType.Int64, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_room_count", DbType.Int64, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_first_floor_room_count", DbType.Int64, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_second_floor_room_count", DbType.Int64, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_third_floor_room_count", DbType.Int64, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_fourth_floor_room_count", DbType.Int64, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_first_floor_stair_entry_count", DbType.Int64, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_second_floor_stair_entry_count", DbType.Int64, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_third_floor_stair_entry_count", DbType.Int64, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_fourth_floor_stair_entry_count", DbType.Int64, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_first_floor_stair_exit_count", DbType.Int64, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_second_floor_stair_exit_count", DbType.Int64, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_third_floor_stair_exit_count", DbType.Int64, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_fourth_floor_stair_exit_count", DbType.Int64, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_agency_address", DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_m_emulsiyon_count", DbType.Int64, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_m_alubond_count", DbType.Int64, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_m_flamcrrier_count", DbType.Int64, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_port_window_aluminum_count", DbType.Int64, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_window_plastic_count", DbType.Int64, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_window_alluminum_count", DbType.Int64, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_hydroforadocr_count", DbType.Int64, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_boiler_type_id", DbType.Int64, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_furnance_type_id", DbType.Int64, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_meft_wardrobe_count", DbType.Int64, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_meft_table_count", DbType.Int64, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_meft_dining_table_count", DbType.Int64, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_meft_couch_count", DbType.Int64, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_meft_chair_count", DbType.Int64, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_meft_bed_count", DbType.Int64, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_exp_cake_machine_count", DbType.Int64, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_building_kitchen_types", DbType.String, true));

			// hr_building_id is not declared in the list above. It is named here as the excluded
			// field for the base class instead.
			this.ExcludedFieldList = "hr_building_id";
		}

		/// <summary>
		/// Creates a row through the base class, then fills in the transaction id, currency and
		/// organization before returning it to the caller with its edit ended.
		/// </summary>
		public override DataRow AddNew()
		{
			// The row comes from base.AddNew. The assignments below overwrite or complete whatever
			// defaults it holds.
			DataRow row = base.AddNew();
			row["hr_building_tran_id"] = this.TranId;

			// When foreign currency is enabled, an existing currency is kept and only a blank one
			// is defaulted. When it is disabled, MainCurrency always overwrites the value.
			// DBNull.ToString() gives an empty string, so a null currency counts as blank, and so
			// does "  ", since it trims to length 0.
			if (GARRERIAMain.UseForeignCurrency)
			{
				if (row["sys_currency_id"].ToString().Trim().Length == 0)
				{
					row["sys_currency_id"] = GARRERIAMain.MainCurrency;
				}
			}
			else
			{
				row["sys_currency_id"] = GARRERIAMain.MainCurrency;
			}

			// The organization always comes from the current user's info, replacing any value the
			// base row carried.
			row["hr_t_organization_id"] = GARRERIAMain.UserInfo.OrganizationID;
			
			// Ends the row's edit, so the assignments above are committed before the caller
			// receives the row.
			row.EndEdit();

			return row;
		}

		/// <summary>
		/// Only delegates to base.EndEdit; no building-specific step is added here.
		/// </summary>
		public override void EndEdit()
		{
			base.EndEdit();
		}

		/// <summary>
		/// Base rules run first. Then each row not marked Deleted is checked in order. The first
		/// failing check throws a GARRERIAException carrying the table, a field name and a numeric
		/// code, so later rows go unchecked.
		/// </summary>
		public override void CheckBusinessRules()
		{
			base.CheckBusinessRules();

			foreach (DataRow row in this.DataTable.Rows)
			{
				// Deleted rows are skipped because reading their current column values throws
				// DeletedRowInaccessibleException.
				if (row.RowState != DataRowState.Deleted)
				{
					// Rows.Find searches by the lookup table's primary key, so t_company must have
					// one, or Find throws MissingPrimaryKeyException. A company_id that is not
					// present there fails with code 81205.
					if (dataTableProductProdMan.GetDm("t_company").Rows.Find(row["company_id"]) == null)
					{
						throw new GARRERIAException(null, "Invalid value for company", this.TableName, "sys_currency_id", 81205);
					}



					// An organization missing from t_organization fails with 81206 only when
					// IsMultiOrganization is set. In single-organization mode any
					// hr_t_organization_id is accepted.
					if (dataTableProductProdMan.GetDm("t_organization").Rows.Find(row["hr_t_organization_id"]) == null)
					{
						if (this.GARRERIAMain.IsMultiOrganization)
						{
							throw new GARRERIAException(null, "Invalid value for t_organization", this.TableName, "hr_t_organization_id", 81206);
						}
					}
					// Convert.ToString turns DBNull into an empty string, so both a null name and
					// an empty name throw 81207. A name made only of spaces has a length above
					// zero and passes.
					if (Convert.ToString(row["hr_building_name"]).Length == 0)
					{
						throw new GARRERIAException(null, "Please enter required data for ItemName", TableName, "hr_building_name", 81207);
					}
				}
			}
		}

		/// <summary>
		/// Reports whether any Hr_Building row holds field_value in the column field_name, by
		/// running a query and counting the rows it loads. The column name is inserted into the SQL
		/// as given. The value goes through ToSqlString and is wrapped in single quotes.
		/// </summary>
		private bool ExecuteBrokenSql(string field_name, string field_value)
		{
			string sql = string.Empty;

			DbCommand cmd;

			sql = " select " + field_name + "  from Hr_Building  where " + field_name + " = '" + Tools.GARRERIAConvert.ToSqlString(field_value) + "'";

			cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

			// The DataSet's Hr_Building table, the same name this provider gives its base class,
			// is emptied here and then refilled with the query result. Any rows the provider had
			// loaded there are gone after this call.
			if (this.DataSet.Tables["Hr_Building"] != null)
			{
				this.DataSet.Tables["Hr_Building"].Clear();
			}

			GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "Hr_Building");

			// Returns true when at least one row comes back, whether that is a single match or
			// several duplicates. Returns false when the query loads zero rows.
			if (this.DataSet.Tables["Hr_Building"].Rows.Count > 0)
			{
				return true;
			}
			else
			{
				return false;
			}

		}

		/// <summary>
		/// Bu metod mevcut sınıfın ana tablosundaki tüm kayıtları bulur.
		/// 
		/// </summary>
		public override void LoadData()
		{
			// Loads every record, ordered with the newest SYS_REC_CREATED_DATETIME first.
			string sql = string.Empty;

			DbCommand cmd;

			sql = "Select * From Hr_Building Order By SYS_REC_CREATED_DATETIME Desc";

			cmd = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);

			// Clearing first keeps rows from an earlier load out of the result. On a first call
			// DataTable can still be null, and then nothing is cleared.
			if (this.DataTable != null)
			{
				this.DataTable.Clear();
			}

			this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);

			// DataTable is re-read from the DataSet because the load may have created the table
			// when none existed before. Unlike LoadEmptyData and LoadDataByID, this method does
			// not call LoadOtherDm afterwards.
			this.DataTable = this.DataSet.Tables[this.TableName];
		}

		/// <summary>
		/// Bu metod mevcut sınıfın ana tablosunun sadece formatını açar, başka da bir data getirmez
		/// 
		/// </summary>
		public override void LoadEmptyData()
		{
			string sql = string.Empty;

			DbCommand cmd;

			// The condition 1 = 2 is never true, so the query returns the table's column layout
			// with no rows. This gives an empty, correctly shaped table for AddNew to work on.
			sql = "Select * From Hr_Building Where 1 = 2";

			cmd = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);

			if (this.DataTable != null)
			{
				this.DataTable.Clear();
			}

			this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);

			this.DataTable = this.DataSet.Tables[this.TableName];

			// LoadOtherDm runs only after DataTable has been reassigned to the freshly loaded
			// table.
			LoadOtherDm();
		}


		/// <summary>
		/// Bu metod mevcut sınıfın ana tablosundaki ilgili ID kolonundaki değere göre 1 satır bulur
		/// 
		/// </summary>
		public override void LoadDataByID(object idvalue)
		{
			// Only the column name from IdField is concatenated into the SQL. The id value itself
			// is bound below as a parameter typed by IdFieldType, so it is never inlined in the
			// text.
			string sql = "Select * From Hr_Building Where " + base.IdField + " = " + base.GARRERIAMain.BuildParameterName(this.IdField);

			if (this.DataTable != null)
			{
				this.DataTable.Clear();
			}

			DbCommand cmd = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);

			this.GARRERIAMain.DbMain.AddInParameter(cmd, base.IdField, this.IdFieldType, idvalue);

			this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);

			// The table reference is refreshed after the load, as in LoadData, so that it points
			// to the table holding the loaded record.
			this.DataTable = this.DataSet.Tables[this.TableName];

			// LoadOtherDm runs after the main table is in place, so both loading paths that call
			// it see a populated DataTable reference.
			LoadOtherDm();
		}

	}
}
