/*
 * Wraps a purchase-order table in the ObjectBase data-object pattern: constructors register the
 * field list and may fill the DataSet, and LoadData or LoadEmptyData read rows from one SQL text
 * into the DataSet table named TableName. The registered fields cover period, organisational
 * units, material, quantities and audit stamps. The query reads order rows joined to an item list
 * for a display name. When NoDanhmuc is false, LoadOtherDm adds lookup tables to the same DataSet.
 */
using System;
using System.Collections.Generic;

using System.Data.Common;
using System.Data;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;


namespace GARRERIA.HRMBusiness.BRATENO
{
	public class Bio_Purchase_Order : GARRERIA.Base.Classes.ObjectBase
	{
		/// <summary>
		/// Registers the field list first and loads data second, unlike the other two constructors,
		/// which load data before registering fields.
		/// </summary>
		public Bio_Purchase_Order(GARRERIAMain ftsmain)
			: base(ftsmain, "Bio_Purchase_Order")
		{
			IsCheckId = false;
			LoadFields();
			LoadData();
		}
		/// <summary>
		/// With isEmpty true nothing is read from the database, but the fields are still
		/// registered, so the object has a field list and no loaded table.
		/// </summary>
		public Bio_Purchase_Order(GARRERIAMain ftsmain, bool isEmpty)
			: base(ftsmain, "Bio_Purchase_Order")
		{
			IsCheckId = false;
			if (!isEmpty)
			{
				LoadData();
			}
			LoadFields();
		}

		/// <summary>
		/// Same as the two-argument form, but also forwards NoDanhmuc to the base, and LoadOtherDm
		/// checks that flag before loading any lookup table.
		/// </summary>
		public Bio_Purchase_Order(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
			: base(ftsmain, "Bio_Purchase_Order", NoDanhmuc)
		{
			IsCheckId = false;
			if (!isEmpty)
			{
				LoadData();
			}
			LoadFields();
		}


		public override void LoadFields()
		{
			// A new list is built on each call, so calling this again replaces the registered
			// fields rather than adding to them.
			FieldCollection = new List<FieldInfo>();
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Bio_Purchase_Order_ID", DbType.Int64, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "YEAR", DbType.Int32, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MONTH", DbType.Int32, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DATE", DbType.Int32, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SITE_ID", DbType.Int64, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEPARTMENT_ID", DbType.Int64, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SECTION_ID", DbType.Int64, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SUBSECTION_ID", DbType.Int64, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LINE_ID", DbType.Int64, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_ID", DbType.Int64, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MATERIAL_ID", DbType.Int64, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY_ORDER", DbType.Decimal, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY_RECEIVED", DbType.Decimal, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IsActive", DbType.Byte, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CreatedDate", DbType.DateTime, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CreatedBy", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ModifiedDate", DbType.DateTime, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ModifiedBy", DbType.String, false));

			// Only the key column is named as excluded; the other 18 registered fields are not.
			ExcludedFieldList = "Bio_Purchase_Order_ID";
		}

		public override void LoadOtherDm()
		{
			// Each lookup table is loaded only if the DataSet has no table of that name yet, so
			// repeated calls neither reload nor duplicate it.
			if (!NoDanhmuc)
			{
				if (DataSet.Tables.IndexOf("Bio_Item") < 0)
				{
					System.Data.DataTable dtBio_Item = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Bio_Item", "ItemName", "Bio_Item_ID");
				}
				if (DataSet.Tables.IndexOf("Bio_Material") < 0)
				{
					string query = "Select * from Bio_Material;";
					System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
					GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(query), DataSet, "Bio_Material");
				}

				if (DataSet.Tables.IndexOf("Hr_Site") < 0)
				{
					System.Data.DataTable dtHr_Site = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Site", "ItemName", "Bio_Item_ID");
				}
			}
		}


		private string GetSql()
		{
			// The second column shows the joined item name, or ITEM_CODE when that name is NULL or
			// empty; the left join keeps orders that have no matching item.
			return @"select 		t.*
						,case when isNull(d.ItemName,'')='' then t.ITEM_CODE else d.ItemName end
			from            RaPo_Order t
						left join Bio_Item d on t.Itemed = d.Bio_Item_Id
					 ";
		}

		public override void LoadEmptyData()
		{
			// Passes the always-false condition 0=1 to FormatQuery; wherever it lands in the
			// filter, no row can match, so only the column layout is loaded.
			String query = GARRERIAUtils.FormatQuery(GetSql(), " and 0=1");
			System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);

			if (DataTable != null)
			{
				this.DataTable.Clear();
			}
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
			this.DataTable = this.DataSet.Tables[this.TableName];
			// Unlike LoadData, this also loads the lookup tables.
			LoadOtherDm();
		}

		public override void LoadData()
		{
			string query = GARRERIAUtils.FormatQuery(GetSql(), "");
			System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
			// Rows from an earlier load into this table name are cleared before reloading into it.
			if (this.DataSet.Tables[this.TableName] != null)
			{
				this.DataSet.Tables[this.TableName].Clear();
			}
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, this.TableName);
			this.DataTable = this.DataSet.Tables[this.TableName];
		}
	}
}
