/*
 * Loads and edits rows of the hr_building_detail table through the ObjectBase data layer. Each
 * constructor picks a data source: a full load, no load, a supplied DataSet, or a load filtered by
 * a given key, and then registers the column list. LoadData runs a parameterised query when pr_key
 * is non-empty and a general query otherwise. AddNew stamps that same key into ref_key on new
 * rows.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.Building;

namespace GARRERIA.HRMBusiness.Building {
	/// <summary>
	/// Summary description for Hr_Building_Detail.
	/// </summary>
	public class Hr_Building_Detail : ObjectBase {
		public Hr_Building_Detail(GARRERIAMain ftsmain) : base(ftsmain, "hr_building_detail") {
			LoadData();
			LoadFields();
		}

		/// <summary>
		/// Passing isempty as true skips the query, so the object holds only its field list until
		/// data is loaded later.
		/// </summary>
		public Hr_Building_Detail(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "hr_building_detail") {
			if (!isempty) {
				LoadData();
			}
			LoadFields();
		}

		public Hr_Building_Detail(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "hr_building_detail",
				true) {
			LoadFields();
		}

		/// <summary>
		/// The manager reference is only stored here; the field list is still built, but no query
		/// runs because the DataSet is supplied.
		/// </summary>
		public Hr_Building_Detail(GARRERIAMain ftsmain, DataSet ds, Hr_Building_Manager hr_huilding_manager) : base(ftsmain, ds, "hr_building_detail", true) {
 			this.hr_huilding_manager = hr_huilding_manager;
			LoadFields();
		}

		private string pr_key = string.Empty;

		/// <summary>
		/// (mpr_key)
		/// </summary>
		/// <param name="mpr_key"> Primary Key</param>
		public Hr_Building_Detail(GARRERIAMain ftsmain,string mpr_key) : base(ftsmain,"hr_building_detail")
		{
			// The key is set before LoadData so that LoadData takes the filtered branch; the other
			// constructors keep the empty initial value and get the general query.
			pr_key = mpr_key;
			LoadData();
			LoadFields();
		}

		public string Pr_key
		{
			get
			{
				return pr_key;
			}
			set
			{
				pr_key = value;
			}
		}
		public override void LoadFields() {
			// A new list is built on every call, so calling this again replaces the columns rather
			// than adding duplicates.
			FieldCollection = new System.Collections.Generic.List<FieldInfo>();
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "pr_key", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_key", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "name", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "address", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "fax", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "tel", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "email", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "remark", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "website", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "oth_number", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "swift", DbType.String, false));
		}

		public override void LoadData() {
			string sql = string.Empty;
			// Null and empty keys both fall through to the general load_data query below.
			if (pr_key != null) {
				if (!pr_key.Equals(string.Empty)) {
					sql = GARRERIAMain.SqlFormat.GetSqlFormat("hr.hr_building.sql.hr_building.hr_building_detail.pr_key.1", this.TableName, "where", GARRERIAMain.BuildParameterName("pr_key"));

					DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
					GARRERIAMain.DbMain.AddInParameter(dbCommand,"pr_key",DbType.String,pr_key);

					GARRERIAMain.DbMain.LoadDataSet(dbCommand,DataSet,this.TableName);
					// DataTable is repointed at the table just filled in the DataSet; the early
					// return keeps the general query from also running.
					DataTable = DataSet.Tables[this.TableName];

					return;
				}
			}
			sql = GARRERIAMain.SqlFormat.GetSqlFormat("hr.hr_building.sql.hr_building.hr_building_detail.load_data.0", this.TableName);
			DbCommand dbCommand2 = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			LoadDataByCommand(dbCommand2);
		}

		private Hr_Building_Manager hr_huilding_manager = null;

		public override void LoadOtherDm() {
			// The lookup table is loaded only when the DataSet has no table of that name, whereas
			// RefreshDm reloads it every time.
			if(DataSet.Tables.IndexOf("um_group_dm")<0) {
				DataTable dt0 = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "um_group_dm", "group");
			}
		}
		public override void RefreshDm() {
			DataTable dt0 = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "um_group_dm", "group");
		}
		public override DataRow AddNew() {
			DataRow dr = base.AddNew();
			if (pr_key != null) {
				if (!pr_key.Equals(string.Empty)) {
					// A new row takes the current key as its ref_key only when that key is
					// non-empty; otherwise ref_key keeps whatever base.AddNew gave it.
					dr["ref_key"] = pr_key;
				}
			}
			return dr;
		}
		public override void SetRole() {
		}
		public override void CheckBusinessRules() {
			base.CheckBusinessRules();
		}
	}
}
