/*
 * Loads and edits asset component rows through the ObjectBase record-set pattern, passing the name
 * As_Assets_Component to the base constructor. Each constructor registers field metadata first and
 * then usually fills the data. LoadData picks one query from whichever filter is set first, fills
 * DataSet under TableName, points DataTable at that table and then calls LoadOtherDm. LoadOtherDm
 * adds related lookup tables to the same DataSet if they are not already there. AddNew stamps new
 * rows with Assets_No. Two helper methods run their own queries: one checks whether an asset
 * number exists in As_Assets, and one lists component rows by asset number.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Global;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.ASM
{
	/// <summary>
	///  Class: As_Assets_Component
	/// </summary>
	public class As_Assets_Component : ObjectBase
	{
		/// <summary>
		/// Second filter LoadData checks, used only when Condittion is empty; AddNew also copies it
		/// into every new row.
		/// </summary>
		public string Assets_No = string.Empty;
		/// <summary>
		/// Third filter LoadData checks, matched against the Fr_key column.
		/// </summary>
		public string Fr_key = string.Empty;
		/// <summary>
		/// Last filter LoadData checks; its value is matched against the Assets_No column, not a
		/// column of its own.
		/// </summary>
		public string Asset_Component = string.Empty;
		public As_Assets_Component(GARRERIAMain ftsmain) : base(ftsmain, "As_Assets_Component")
		{
			LoadFields();
			LoadData();
		}
        /// <summary>
        /// Passing isempty as true skips LoadData, so neither DataTable nor the related tables from
        /// LoadOtherDm are filled until LoadData is called.
        /// </summary>
        public As_Assets_Component(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "As_Assets_Component")
		{
			LoadFields();
            if (!isempty)
            {
                LoadData();
            }
		}

		#region Override functions

		public override void LoadFields()
		{
			//Load Fields
			FieldCollection = new System.Collections.Generic.List<FieldInfo>();
			// One entry per column, in the same order as the column list in the SELECT statements
			// of LoadData.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo( TableName, "AssetComp_Code", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo( TableName, "Assets_No", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo( TableName, "Branch_Code", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo( TableName, "Department_Code", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo( TableName, "Division_Code", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo( TableName, "Section_Code", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo( TableName, "Assets_Group_ID", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo( TableName, "Assets_Class", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo( TableName, "Org_ID", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo( TableName, "Description", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo( TableName, "Specification", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo( TableName, "Fr_key", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo( TableName, "Status_Code", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo( TableName, "Status_Date", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo( TableName, "Effective_Date", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo( TableName, "Effective_DateExt", DbType.String, true));

			// An empty list means no registered field is excluded.
			this.ExcludedFieldList = "";
		}

		public override void LoadOtherDm()
		{
			// IndexOf returns -1 for a missing table, so each related table is loaded only once
			// per DataSet even if LoadData runs again.
			if (DataSet.Tables.IndexOf("As_Assets_Component") < 0)
			{
				DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "As_Assets_Component", "Assets_No", "Assets_No,AssetComp_Code");
			}	

			if (DataSet.Tables.IndexOf("Hr_Functional_Position") < 0)
			{
				DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Functional_Position", "Assets_No", "Employee_ID,Functional_ID");
			}	

			if (DataSet.Tables.IndexOf("Ass_Group_AssetComponent") < 0)
			{
				DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Ass_Group_AssetComponent", "Assets_No", "Assets_No");
			}	

		}

		public override DataRow AddNew()
		{
			// The base creates the row, and the current Assets_No is then written into it; if
			// Assets_No is empty, the row gets an empty string.
			DataRow dr = base.AddNew();
			dr["Assets_No"] = Assets_No;
			dr.EndEdit();
			return dr;
		}

		public override void LoadData()
		{
			string sSql = "";
            // Filters are checked in a fixed order: Condittion, then Assets_No, Fr_key and
            // Asset_Component. The first one that is non-empty wins and the rest are ignored.
            if (Condittion != "")
            {
                sSql = string.Format("SELECT [AssetComp_Code],[Assets_No],[Branch_Code],[Department_Code],[Division_Code],[Section_Code],[Assets_Group_ID],[Assets_Class],[Org_ID],[Description],[Specification],[Fr_key],[Status_Code],[Status_Date],[Effective_Date],[Effective_DateExt] FROM [{0}]", TableName);

                // The organisation filter is added only in multi-organisation mode and only when
                // the user's organisation ID is not "100".
                if (GARRERIAMain.IsMultiOrganization && GARRERIAMain.UserInfo.OrganizationID != "100")
                {
                    // Builds the query as the select, then the Condittion text as given, then the
                    // organisation filter. For example, Condittion "Status_Code='A'" becomes "...
                    // WHERE Status_Code='A' AND " followed by the organisation filter.
                    string[] t = new string[5];
                    t[0] = sSql;
                    t[1] = " WHERE ";
                    t[2] = Condittion;
                    t[3] = " AND ";
                    t[4] = GetOrganizationFilter();
                    sSql = string.Concat(t);
                }
                else
                {
                    // Without the organisation filter, Condittion alone becomes the WHERE clause.
                    sSql = string.Format("{0} WHERE {1}", sSql, Condittion);
                }
                DbCommand oCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                // The existing table is cleared before loading so that rows from an earlier query
                // do not stay next to the new result.
                if (DataTable != null)
                {
                    DataTable.Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(oCommand, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
            }
            else if (Assets_No.Length > 0)
            {
                // The asset number is bound as a parameter whose name comes from
                // BuildParameterName, not pasted into the SQL text.
                sSql = string.Format("SELECT [AssetComp_Code],[Assets_No],[Branch_Code],[Department_Code],[Division_Code],[Section_Code],[Assets_Group_ID],[Assets_Class],[Org_ID],[Description],[Specification],[Fr_key],[Status_Code],[Status_Date],[Effective_Date],[Effective_DateExt] FROM [{0}] WHERE [Assets_No] = {1}", TableName, GARRERIAMain.BuildParameterName("Assets_No"));
                DbCommand oCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                GARRERIAMain.DbMain.AddInParameter(oCommand, "Assets_No", DbType.String, Assets_No);
                if (DataTable != null)
                {
                    DataTable.Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(oCommand, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
            }
            else if (Fr_key.Length > 0)
            {
                sSql = string.Format("SELECT [AssetComp_Code],[Assets_No],[Branch_Code],[Department_Code],[Division_Code],[Section_Code],[Assets_Group_ID],[Assets_Class],[Org_ID],[Description],[Specification],[Fr_key],[Status_Code],[Status_Date],[Effective_Date],[Effective_DateExt] FROM [As_Assets_Component] WHERE [Fr_key] = {0}", GARRERIAMain.BuildParameterName("Fr_key"));
                DbCommand oCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                GARRERIAMain.DbMain.AddInParameter(oCommand, "Fr_key", DbType.String, Fr_key);
                if (DataTable != null)
                {
                    DataTable.Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(oCommand, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
            }
            else if (Asset_Component.Length > 0)
            {
                // Selects every column and binds the Asset_Component value to an @Assets_No
                // parameter on the Assets_No column.
                sSql = string.Format(@"SELECT * FROM [{0}] WHERE [{1}] =@{1}", TableName, "Assets_No");
                DbCommand oCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                GARRERIAMain.DbMain.AddInParameter(oCommand, "Assets_No", DbType.String, Asset_Component);
                if (DataTable != null)
                {
                    DataTable.Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(oCommand, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
            }
            else
            {
                // WHERE 1=0 returns no rows but still creates the table with its columns, so
                // AddNew has a schema to work with when no filter is set.
                sSql = string.Format("SELECT [AssetComp_Code],[Assets_No],[Branch_Code],[Department_Code],[Division_Code],[Section_Code],[Assets_Group_ID],[Assets_Class],[Org_ID],[Description],[Specification],[Fr_key],[Status_Code],[Status_Date],[Effective_Date],[Effective_DateExt] FROM [{0}] WHERE 1=0", TableName);
                DbCommand oCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                if (DataTable != null)
                {
                    DataTable.Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(oCommand, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
            }
            // Runs after every branch, so the related tables are available whichever query was
            // used.
            LoadOtherDm();		
		}

        public override void SetRole()
        {
            // Sets the function code that the base uses for create, read, update and delete
            // permission checks on this object.
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_AS_ASSETS_COMPONENT;          
        }

		#endregion

        
        /// <summary>
		/// 	The Check_Assets_IsComponent
		/// 	@AssetNo
		/// </summary>
        /// <param name="AssetNo"></param>
        /// <returns></returns>
        public string Check_Assets_IsComponent(string AssetNo)
        {
            // COUNT(*) always returns exactly one row, so reading Rows[0][0] below does not fail
            // for lack of rows.
            string sSql = string.Format("SELECT COUNT(*) FROM As_Assets WHERE Assets_No = {0}", GARRERIAMain.BuildParameterName("Assets_No"));
            DbCommand oCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            GARRERIAMain.DbMain.AddInParameter(oCommand, "Assets_No", DbType.String, AssetNo );
            // A count of 0 returns "NOT EXIST"; any other count, for example 2, returns "HAVE
            // EXIST".
            if(int.Parse(GARRERIAMain.DbMain.LoadDataTable(oCommand, "tabLocal").Rows[0][0].ToString()) == 0)
            {
                return "NOT EXIST";
            }
            else
            {
                return "HAVE EXIST";
            }
        }

        /// <summary>
		/// 	The GetListByAssetComp
		/// 	@assets_Component
		/// </summary>
        /// <param name="assets_Component"></param>
        /// <returns></returns>
        public DataTable GetListByAssetComp(string assets_Component)
        {
            // Same query as the Asset_Component branch of LoadData, but the assets_Component
            // argument is bound to Assets_No.
            string sSql = string.Format(@"SELECT * FROM [{0}] WHERE [{1}] =@{1}", TableName, "Assets_No");
            DbCommand oCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            GARRERIAMain.DbMain.AddInParameter(oCommand, "Assets_No", DbType.String, assets_Component);
            // The result replaces this object's DataTable, so later work on this instance sees
            // this list instead of what LoadData loaded.
            DataTable = GARRERIAMain.DbMain.LoadDataTable(oCommand, TableName);
            return DataTable;
        }
	}
}
