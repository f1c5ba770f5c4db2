/*
 * Reads and describes rows of AS_ASSET_INVENTORY_DETAIL for the shared ObjectBase data layer. A
 * constructor can store a raw condition. Unless an empty object is asked for, it then calls
 * LoadData, and it always calls LoadFields to register the column types. LoadData builds its
 * select from Fr_key and the stored condition and fills the table named after the entity in the
 * shared DataSet. LoadEmptyData and LoadDataByID refill that same table, the first with columns
 * only and the second with the row matching the id field.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using System;


namespace GARRERIA.HRMBusiness.ASM
{
    /// <summary>
    /// Summary description for As_Asset_Inventory_Detail
    /// </summary>
    public class As_Asset_Inventory_Detail : ObjectBase
    {
        /// <summary>
        /// With isempty true no query runs, but LoadFields still builds the field list.
        /// </summary>
        public As_Asset_Inventory_Detail(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "AS_ASSET_INVENTORY_DETAIL")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// The condition is stored before LoadData runs because LoadData reads it to build its
        /// where clause.
        /// </summary>
        public As_Asset_Inventory_Detail(GARRERIAMain ftsmain, string condittion)
            : base(ftsmain, "AS_ASSET_INVENTORY_DETAIL")
        {
            this.Condittion = condittion;
            this.LoadData();
            this.LoadFields();
        }


		/// <summary>
		/// Starts as 1&lt;&gt;1, a predicate no row matches, and is replaced with the result of
		/// GetOrganizationFilter on each LoadData call.
		/// </summary>
		public string mOrganizationFilter = "1<>1";

        private string employee_id = string.Empty;

        /// <summary>
        /// An empty or null value puts no fr_key filter on LoadData; otherwise only rows whose fr_key
        /// equals this value are read.
        /// </summary>
        public string Fr_key = "";

        public string Employee_id
        {
            get { return this.employee_id; }
            set { this.employee_id = value; }
        }
        #region Override Methods

        #region LoadEmptyData
        public override void LoadEmptyData()
        {
            // The 0=1 predicate returns no rows, so the fill gives the table its columns only.
            string strsql = @"select *
							from AS_ASSET_INVENTORY_DETAIL
							where 0=1";
            DbCommand dbc = this.GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            // Clearing first drops rows from an earlier load, since filling the same named table
            // would otherwise add the new rows next to them.
            if (this.DataTable != null) this.DataTable.Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(dbc, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];

            this.LoadOtherDm();
        }
        #endregion

        #region Load Method
        public override void LoadDataByID(Object idvalue)
        {
			// For an id field named fx_key this gives select * from AS_ASSET_INVENTORY_DETAIL
			// where fx_key=@fx_key, and the parameter is then bound with the id field's type.
			string strsql = StringUtility.Format("select * from {0} where {1}=@{1}",this.TableName, this.IdField);            
			if (this.DataTable != null) this.DataTable.Clear();      
            DbCommand dbc = this.GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            this.GARRERIAMain.DbMain.AddInParameter(dbc, this.IdField, this.IdFieldType, idvalue);
            this.GARRERIAMain.DbMain.LoadDataSet(dbc, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }

        #endregion Load Method

        #region LoadFields()
        public override void LoadFields()
        {
            // A new list replaces any earlier one, so calling this again does not register the
            // fields twice.
            this.FieldCollection = new List<FieldInfo>();
            
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "fx_key", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "fr_key", DbType.Int32, false));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "asset_id", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "employee_id", DbType.Int32, false));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "profile_price", DbType.Decimal,false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "type_asset_status_id", DbType.Int32,false));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "occurrences_id", DbType.Int32,false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "loss_id", DbType.Int32,false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "asset_loss_status", DbType.Int32,false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "stated_losses", DbType.Decimal,false));   
            
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "confirm_employee_id", DbType.Int32,false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "doc_date", DbType.DateTime,false));



            // The id column is the single name put in the excluded list.
            this.ExcludedFieldList = this.IdField;
        }
        #endregion

        #region LoadData()
        public override void LoadData()
        {
            this.mOrganizationFilter = this.GetOrganizationFilter();

            string strsql = string.Empty;
            DbCommand dbc = null;

			 strsql = @"select * from AS_ASSET_INVENTORY_DETAIL";

            // Example: Fr_key "5" with condition "asset_id = 3" gives the fr_key clause followed
            // by And asset_id = 3. An empty Fr_key with the same condition gives Where asset_id =
            // 3. When both are empty, every row is read.
            if (!StringUtility.IsEmptyOrNull(Fr_key))
            {
                strsql = strsql.Surround(@"
					Where fr_key = @fr_key");
            }
            if (!StringUtility.IsEmptyOrNull(Condittion))
            {
                // The condition is inserted as raw SQL text, so it must name columns of
                // AS_ASSET_INVENTORY_DETAIL and carry no leading Where or And of its own.
                strsql = strsql.Surround((StringUtility.IsEmptyOrNull(Fr_key) ? "Where " : "And ") + Condittion);
            }
            dbc = this.GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            // The parameter is bound under the same test that added @fr_key, so the placeholder
            // and its value are always present together or absent together.
            if (!StringUtility.IsEmptyOrNull(Fr_key))
            {
                this.GARRERIAMain.DbMain.AddInParameter(dbc, "fr_key", DbType.String, Fr_key);
            }

            if (this.DataTable != null) this.DataTable.Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(dbc, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }
        #endregion LoadData()

        #region SetRole()
        public override void SetRole()
        {
            // Access rights for this entity come from the CRUD_AS_ASSET_INVENTORY_PERIOD_DETAIL
            // function.
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_AS_ASSET_INVENTORY_PERIOD_DETAIL;
        }
        #endregion
        #endregion Override Methods

    }
}
