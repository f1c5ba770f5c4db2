/*
 * Reads and describes rows of the Asm_Purchase_Detail table through the ObjectBase data layer.
 * Each constructor ends with LoadFields, and most of them first decide whether to load rows. Every
 * loader fills this.DataSet under TableName and then points DataTable at that table, so callers
 * always read results through DataTable. LoadDataDetails depends on the public years field, which
 * must be set before it is called. Lookup tables come from LoadOtherDm, which only LoadEmptyData
 * calls here.
 */
using System;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data;
using System.Data.Common;
using GARRERIA.Tools;
using GARRERIA.Base.Security;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	public class Asm_Purchase_Detail : ObjectBase
	{
		public int years;
		public string FR_KEY = string.Empty;

		#region Constructor
		/// <summary>
		/// Wraps a DataSet supplied by the caller and loads no rows, only the field list.
		/// </summary>
		public Asm_Purchase_Detail( GARRERIAMain ftsmain, DataSet ds ):base( ftsmain, ds, "Asm_Purchase_Detail", true )
		{
			LoadFields();
		}

		/// <summary>
		/// Always loads rows before describing the fields.
		/// </summary>
		public Asm_Purchase_Detail( GARRERIAMain ftsmain ):base( ftsmain, "Asm_Purchase_Detail" )
		{
			LoadData();
			LoadFields();
		}

		/// <summary>
		/// When isempty is true, LoadData is skipped, leaving an object with field definitions but
		/// no rows fetched by this constructor.
		/// </summary>
		public Asm_Purchase_Detail( GARRERIAMain ftsmain, bool isempty ):base( ftsmain, "Asm_Purchase_Detail" )
		{
			if ( !isempty )
				LoadData();
			LoadFields();
		}
		
		/// <summary>
		/// Same as the isempty overload, but NoDanhmuc is also forwarded to the base; LoadOtherDm
		/// skips every lookup load when the NoDanhmuc property is true.
		/// </summary>
		public Asm_Purchase_Detail( GARRERIAMain ftsmain, bool isempty, bool NoDanhmuc ):base( ftsmain, "Asm_Purchase_Detail", NoDanhmuc )
		{
			if ( !isempty )
				LoadData();
			LoadFields();
		}
		
		/// <summary>
		/// Uses tablename as the data-set table name, passed alongside the entity name
		/// "Asm_Purchase_Detail".
		/// </summary>
		public Asm_Purchase_Detail( GARRERIAMain ftsmain, DataSet ds, string tablename ):base( ftsmain, ds, tablename, "Asm_Purchase_Detail" )
		{
			LoadFields();
		}
		#endregion

		/// <summary>
		/// A new list is created on each call, so calling it again replaces the column set instead
		/// of adding duplicates.
		/// </summary>
		public override void LoadFields()
		{
			this.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
			this.FieldCollection.Add( this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"Fr_Key", DbType.String, true));
			this.FieldCollection.Add( this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"Rf_Key", DbType.String, true));
			this.FieldCollection.Add( this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"Lot_No", DbType.String, true));
			this.FieldCollection.Add( this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"Invoice_No", DbType.String, true));
			this.FieldCollection.Add( this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"Aod_No", DbType.String, true));
			this.FieldCollection.Add( this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"Category_ID", DbType.String, true));
			this.FieldCollection.Add( this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"Category_description", DbType.String, true));
			this.FieldCollection.Add( this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"Asset_description", DbType.String, true));
			this.FieldCollection.Add( this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"Asset_description_2", DbType.String, true));
			this.FieldCollection.Add( this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"Asset_description_3", DbType.String, true));
			this.FieldCollection.Add( this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"Financial_Description", DbType.String, true));
			this.FieldCollection.Add( this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"Unit", DbType.String, true));
			this.FieldCollection.Add( this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"Type_Of_Depreciation", DbType.String, true));
			this.FieldCollection.Add( this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"Depreciation_method", DbType.String, true));
			this.FieldCollection.Add( this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"Useful_life_in_months", DbType.String, true));
			this.FieldCollection.Add( this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"Quantity", DbType.Int32, true));
			this.FieldCollection.Add( this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"Amount", DbType.Int32, true));
			this.FieldCollection.Add( this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"Amount_Detail", DbType.Double, true));
			this.FieldCollection.Add( this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"Starting_Period", DbType.String, true));
			this.FieldCollection.Add( this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"Transaction_Date", DbType.DateTime, true));
			this.FieldCollection.Add( this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"warehouse_id", DbType.Int32, true));
			this.FieldCollection.Add( this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"status", DbType.String, true));
			this.FieldCollection.Add( this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"group_id", DbType.String, true));		
			this.FieldCollection.Add( this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"supplier_id", DbType.String, true));		

			// Fr_Key is named here as the excluded field; how that list is applied is left to
			// ObjectBase.
			this.ExcludedFieldList = "Fr_Key";
		}

		/// <summary>
		/// Despite its name, this filters on the Rf_key column, matching it for equality against
		/// fr_key as text.
		/// </summary>
		public override void LoadDataByFrkey( object fr_key )
		{
			// BuildParameterLinkingString adds the Rf_key equality condition to the base select,
			// and Sql.Format then processes the combined text.
			string sql = Sql.Format(this.GARRERIAMain.DbMain.BuildParameterLinkingString("select *  from " + this.TableName,"Rf_key",Comparison.Equals)); 			DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			// fr_key.ToString() throws NullReferenceException on a null key, so the query is never
			// sent.
			this.GARRERIAMain.DbMain.AddInParameter( cmd,"Rf_key", DbType.String, fr_key.ToString() );
			this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
			// The table is looked up again after the load so that DataTable points at the filled
			// table even if LoadDataSet created it.
			this.DataTable = this.DataSet.Tables[this.TableName];
		}
		
		public void LoadDataByLists(string fr_key,string group_id, string supplier_id)
		{
			// This is a stored procedure name, run as a stored procedure command. The three
			// parameters below are the list criteria, and their names must match the procedure's
			// parameters.
			string sql = "SP_PR_ASSETS_INAOD_LOAD";
			DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			cmd.CommandType = CommandType.StoredProcedure;
			this.GARRERIAMain.DbMain.AddInParameter( cmd,"@fr_key", DbType.String, fr_key);
			this.GARRERIAMain.DbMain.AddInParameter( cmd,"@group_id", DbType.String, group_id);
			this.GARRERIAMain.DbMain.AddInParameter( cmd,"@supplier_id", DbType.String, supplier_id);

			// Rows land under TableName, the same table used by the other loaders, so this
			// replaces or merges with whatever those loaded, depending on LoadDataSet.
			this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
			this.DataTable = this.DataSet.Tables[this.TableName];
		}

		/// <summary>
		/// Each lookup table is loaded only when the DataSet lacks it, so repeated calls or a
		/// shared DataSet do not fetch it twice.
		/// </summary>
		public override void LoadOtherDm()
		{
			if (!this.NoDanhmuc)
			{
				if (this.DataSet.Tables.IndexOf("Asm_Asset_Category") < 0)
					this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Asm_Asset_Category", "GARRERIAId", "");
				if (this.DataSet.Tables.IndexOf("Asm_Type_Of_Depreciation") < 0)
					this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Asm_Type_Of_Depreciation", "GARRERIAId", "");
				if (this.DataSet.Tables.IndexOf("Asm_Depreciation_Method") < 0)
					this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Asm_Depreciation_Method", "GARRERIAId", "");
				if (this.DataSet.Tables.IndexOf("Asm_Useful_Life_In_Months") < 0)
					this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Asm_Useful_Life_In_Months", "GARRERIAId", "");
				if (this.DataSet.Tables.IndexOf("Hr_Supplier_All") < 0)
					this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_Supplier_All", "GARRERIAId", "");
				if (this.DataSet.Tables.IndexOf("Co_Detail_Nature") < 0)
					this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Co_Detail_Nature", "GARRERIAId", "");
				if (this.DataSet.Tables.IndexOf("Co_Financial") < 0)
					this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Co_Financial", "GARRERIAId", "");
				if (this.DataSet.Tables.IndexOf("Asm_Asset") < 0)
					this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Asm_Asset", "GARRERIAId", "");
			}	
		}
		/// <summary>
		/// Binds this object to one function constant from MIRORIAFunctionCollection, which the
		/// base uses for its role setting.
		/// </summary>
		public override void SetRole()
		{
			this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_AS_ROTATION_ASSETS_STATUS_DETAIL;
		}

		/// <summary>
		/// Runs an unfiltered select over the whole table, then loads the lookup tables.
		/// </summary>
		public override void LoadEmptyData()
		{
			string sql = "select * from " + this.TableName;
			DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
			this.DataTable = this.DataSet.Tables[this.TableName];
			
			// The only loader shown that brings in the lookup tables.
			this.LoadOtherDm();	
		}

		/// <summary>
		/// Picks the procedure from years: with years = 0 it runs SP_PR_REGARDING_OF_ASSET, and
		/// with years = 3 (or any non-zero value, negatives included) it runs
		/// SP_PR_REGARDING_OF_ASSET_years.
		/// </summary>
		public void LoadDataDetails()
		{
			string sql = "SP_PR_REGARDING_OF_ASSET";
			if (years != 0)
			{
				sql = sql + "_years";
			}
			DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			cmd.CommandType = CommandType.StoredProcedure;
			// The @fr_key parameter carries years, declared as DbType.String; for years = 3 the
			// procedure receives 3 as its @fr_key value.
			this.GARRERIAMain.DbMain.AddInParameter(cmd, "@fr_key", DbType.String, years);
			this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
			this.DataTable = this.DataSet.Tables[this.TableName];
		}
	}
}
