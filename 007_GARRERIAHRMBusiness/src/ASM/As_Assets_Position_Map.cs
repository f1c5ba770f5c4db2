/*
 * Data-access object for the As_Assets_Position_Map table, built on ObjectBase, which supplies the
 * DataSet, DataTable, TableName and IdField it uses. A constructor first registers the column
 * metadata and then, unless asked to stay empty, runs LoadData. The query methods run SQL through
 * GARRERIAMain.DbMain into the shared DataSet under TableName and then point DataTable at that
 * table. LoadEmptyData and LoadDataByID also add lookup tables through LoadOtherDm, while LoadData
 * does not.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
namespace GARRERIA.HRMBusiness.ASM
{
	public class As_Assets_Position_Map:ObjectBase
	{
		/// <summary>
		/// SQL text placed ahead of the SELECT in LoadData. Nothing in this class assigns either
		/// one, so the constructor's load runs only the SELECT; callers set them and call LoadData
		/// again to run extra statements first.
		/// </summary>
		public string InitDashboard = string.Empty;
		public string InitAssets = string.Empty;
		public As_Assets_Position_Map(GARRERIAMain ftsmain):base(ftsmain,"As_Assets_Position_Map")
		{
			LoadFields();
			LoadData();
		}
		/// <summary>
		/// Passing isempty as true registers the fields but loads no rows, so a caller can follow
		/// with LoadEmptyData or LoadDataByID instead.
		/// </summary>
		public As_Assets_Position_Map(GARRERIAMain ftsmain, bool isempty)
			: base(ftsmain, "As_Assets_Position_Map")
		{
			LoadFields();
			if (!isempty)
			{
				LoadData();
			}
		}
		/// <summary>
		/// Fields must be registered before any load, which is why both constructors call this
		/// first.
		/// </summary>
		public override void LoadFields()
		{
			this.FieldCollection = new List<FieldInfo>();
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Id",DbType.Int64,false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"AssetCode",DbType.String,false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"SecretKey",DbType.String,false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"MacAddress",DbType.String,false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Model",DbType.String,false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Brand",DbType.String,false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Type",DbType.String,false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Series",DbType.String,false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"DateOfManufacture",DbType.DateTime,false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Place",DbType.String,false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Warranty",DbType.String,false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Note",DbType.String,false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"StartingTime",DbType.DateTime,false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"EndingTime",DbType.DateTime,false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Condition",DbType.String,false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"AssetStatus",DbType.String,false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Amount",DbType.Double,false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Amortization",DbType.Double,false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Accessory",DbType.String,false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"OriginalLocation",DbType.String,false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"RecordLog",DbType.String,false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"RecordNote",DbType.String,false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"CreatedDate",DbType.DateTime,false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"UpdatedDate",DbType.DateTime,false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"CreatedUserId",DbType.Int64,false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"UpdatedUserId",DbType.Int64,false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"UpdatedStampNum",DbType.Int64,false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"UpdatedLogDate",DbType.DateTime,false));
			// DeletedFlag is an Int16 column, unlike the Int64 audit and reference columns around
			// it.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"DeletedFlag",DbType.Int16,false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"ExtRefInt1",DbType.Int64,false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"ExtRefInt2",DbType.Int64,false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"ExtRefStr1",DbType.String,false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"ExtRefStr2",DbType.String,false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"ExtRefDate1",DbType.DateTime,false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"ExtRefDate2",DbType.DateTime,false));
			// Lists the key, audit and ExtRef columns apart from the business fields; DeletedFlag
			// and the columns from AssetCode through RecordNote are not listed.
			this.ExcludedFieldList = ",Id,CreatedDate,UpdatedDate,CreatedUserId,UpdatedUserId,UpdatedStampNum,UpdatedLogDate,ExtRefInt1,ExtRefInt2,ExtRefStr1,ExtRefStr2,ExtRefDate1,ExtRefDate2";
		}
		/// <summary>
		/// Each lookup table is added only when the DataSet lacks a table of that name, so calling
		/// this after every load does not fetch the same lookup twice.
		/// </summary>
		public override void LoadOtherDm()
		{
			if(this.DataSet.Tables.IndexOf("dt_AssetsTypeName")<0)
			{
				// Reads from HR_Emp_Profile keyed on Id and stores the result in the DataSet as
				// dt_AssetsTypeName.
				DataTable dmAssetsTypeName = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet,"HR_Emp_Profile","Id","dt_AssetsTypeName");
				
			}
			if(this.DataSet.Tables.IndexOf("dt_AssetsPosition")<0)
			{
				DataTable dmAssetsPosition = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet,"dt_AssetsPosition","Id","Id");
				
			}
			if(this.DataSet.Tables.IndexOf("ASM_MP_PositionCategories")<0)
			{
				string ExceptedFieldList ="";
				DataTable dmPositionCategories = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet,"ASM_MP_PositionCategories","Id","Id",ExceptedFieldList);
				
			}
		}
		public override void LoadData()
		{
			string SQLText = string.Empty;
            DbCommand dbCommand = null;
			// With both prefixes empty, the command is a single SELECT of every column from the
			// table named by DIForm.Table_HR_Emp_Profile. The rows are stored under this object's
			// TableName.
			SQLText = SharedFunctions.FormatString(@"
{0}
{1}
SELECT * FROM [{2}]",InitDashboard, InitAssets, DIForm.Table_HR_Emp_Profile);
			dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(SQLText);
			// Clearing first keeps rows from an earlier load from mixing with the new result when
			// the fill reuses the same DataSet table.
			if(this.DataTable!= null) this.DataTable.Clear();
			this.GARRERIAMain.DbMain.LoadDataSet(dbCommand,this.DataSet,this.TableName);
			// DataTable is re-read from the DataSet because LoadDataSet may create the table on
			// the first load.
			this.DataTable = this.DataSet.Tables[this.TableName];
		}
		/// <summary>
		/// Builds the table's columns with no rows, for entering a new record.
		/// </summary>
		public override void LoadEmptyData()
		{
			string SQLText = "";
			// The WHERE 1=0 condition matches nothing, so only the column schema comes back.
			SQLText="SELECT * FROM As_Assets_Position_Map WHERE 1=0";
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(SQLText);
			if (this.DataTable!= null) this.DataTable.Clear();
			this.GARRERIAMain.DbMain.LoadDataSet(dbCommand,this.DataSet,this.TableName);
			this.DataTable = this.DataSet.Tables[this.TableName];
			// Lookups are loaded after the main table, so the empty record still has its lookup
			// tables available.
			this.LoadOtherDm();
		}
		public override void LoadDataByID(object idvalue)
		{
			string SQLText = "";
			// The column name and the parameter name both come from GetFieldName(IdField); if it
			// returns Id, the text becomes SELECT * FROM As_Assets_Position_Map WHERE Id = @Id.
			SQLText =  SharedFunctions.FormatString("SELECT * FROM As_Assets_Position_Map WHERE {0} = @{0}", this.GARRERIAMain.GetFieldName(IdField));
			if (this.DataTable!= null) this.DataTable.Clear();
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(SQLText);
			// The value is bound as a typed parameter using IdFieldType rather than placed into
			// the SQL text.
			this.GARRERIAMain.DbMain.AddInParameter(dbCommand,IdField,IdFieldType,idvalue);
			this.GARRERIAMain.DbMain.LoadDataSet(dbCommand,this.DataSet,this.TableName);
			this.DataTable = this.DataSet.Tables[this.TableName];
			this.LoadOtherDm();
		}
		/// <summary>
		/// Ties this object to the CRUD_AS_ASSETS_POSITION_MAP function in
		/// MIRORIAFunctionCollection.
		/// </summary>
		public override void SetRole()
		{
			mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_AS_ASSETS_POSITION_MAP;
		}
	}
}
