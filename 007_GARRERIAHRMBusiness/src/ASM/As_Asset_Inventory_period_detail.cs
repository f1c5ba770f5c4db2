/*
 * Reads AS_ASSET_INVENTORY_PERIOD_DETAIL rows joined to HR_EMPLOYEE_ALL, so each row also carries
 * the employee code, employee name and org structure id. A constructor either skips loading or
 * runs LoadData, optionally with a stored raw condition, and then LoadFields registers the column
 * types. LoadData, LoadEmptyData and LoadDataByID each clear and refill the same entity-named
 * table in the shared DataSet, so each call replaces what the previous load left there.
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
    /// Summary description for As_Asset_Inventory_period_detail
    /// </summary>
    public class As_Asset_Inventory_period_detail : ObjectBase
    {
        /// <summary>
        /// With isempty true no query runs, but LoadFields still builds the field list.
        /// </summary>
        public As_Asset_Inventory_period_detail(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "AS_ASSET_INVENTORY_PERIOD_DETAIL")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public As_Asset_Inventory_period_detail(GARRERIAMain ftsmain, string condittion)
            : base(ftsmain, "AS_ASSET_INVENTORY_PERIOD_DETAIL")
        {
            // The condition must be set before LoadData, which appends it after a where keyword.
            this.Condittion = condittion;
            this.LoadData();
            this.LoadFields();
        }

        #region Override Methods

        #region LoadEmptyData
        public override void LoadEmptyData()
        {
            // The join together with the 0=1 predicate gives the table the joined employee columns
            // as well as the detail columns, but no rows.
            string strsql = @"SELECT AS_ASSET_INVENTORY_PERIOD_DETAIL.*,ea.employee_code, ea.employee_name , AS_ASSET_INVENTORY_PERIOD_DETAIL.period_id,AS_ASSET_INVENTORY_PERIOD_DETAIL.fr_key,AS_ASSET_INVENTORY_PERIOD_DETAIL.asset_id,AS_ASSET_INVENTORY_PERIOD_DETAIL.confirm_employee_id,ea.org_structure_id
							FROM AS_ASSET_INVENTORY_PERIOD_DETAIL left join HR_EMPLOYEE_ALL ea on AS_ASSET_INVENTORY_PERIOD_DETAIL.employee_id = ea.employee_id
							where 0=1";
            DbCommand dbc = this.GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            if (this.DataTable != null) this.DataTable.Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(dbc, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];

            this.LoadOtherDm();
        }
        #endregion

        #region Load Method
        public override void LoadDataByID(Object idvalue)
        {
			// {0} is filled with the id field name, which serves as both the column and the
			// parameter name. Here the table is referred to by its full name, while LoadData
			// aliases it as asm.
			string strsql = StringUtility.Format("SELECT AS_ASSET_INVENTORY_PERIOD_DETAIL.*,ea.employee_code, ea.employee_name , AS_ASSET_INVENTORY_PERIOD_DETAIL.period_id,AS_ASSET_INVENTORY_PERIOD_DETAIL.fr_key,AS_ASSET_INVENTORY_PERIOD_DETAIL.asset_id,AS_ASSET_INVENTORY_PERIOD_DETAIL.confirm_employee_id,ea.org_structure_id FROM AS_ASSET_INVENTORY_PERIOD_DETAIL left join HR_EMPLOYEE_ALL ea on AS_ASSET_INVENTORY_PERIOD_DETAIL.employee_id = ea.employee_id where {0}=@{0}",this.IdField);            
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
            this.FieldCollection = new List<FieldInfo>();
            // Only these five key and id columns of the period detail table are registered; the
            // joined employee columns are not part of the field list.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "fx_key", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "fr_key", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "period_id", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "asset_id", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "employee_id", DbType.Int32, false));

            // An empty string leaves no field excluded, unlike the inventory detail class, which
            // excludes its id field.
            this.ExcludedFieldList = "";
        }
        #endregion

        #region LoadData()
        public override void LoadData()
        {
            string strsql = string.Empty;
            DbCommand dbc = null;

            // The left join keeps every period detail row even when its employee has no match in
            // HR_EMPLOYEE_ALL; the employee code, name and org structure are then null. The stored
            // condition filters the rows; without one all rows are read.
            strsql = @"select asm.*,ea.employee_code, ea.employee_name , asm.period_id,asm.fr_key,asm.asset_id,asm.confirm_employee_id,ea.org_structure_id
						FROM AS_ASSET_INVENTORY_PERIOD_DETAIL asm left join HR_EMPLOYEE_ALL ea on asm.employee_id = ea.employee_id
";
            // Example: the condition asm.period_id = 2 appends where asm.period_id = 2 after the
            // join. Conditions can name columns through the asm and ea aliases.
            if (this.Condittion.Length > 0)
            {
                strsql = strsql + " where " + this.Condittion;
            }

            // Clearing before the fill drops rows from the last load so they are not kept
            // alongside the new ones.
            if (this.DataTable != null) this.DataTable.Clear();
            dbc = this.GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            this.GARRERIAMain.DbMain.LoadDataSet(dbc, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];

        }
        #endregion LoadData()

        #region SetRole()
        public override void SetRole()
        {
            // This is the same function constant the inventory detail class uses, so both entities
            // share one access rule.
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_AS_ASSET_INVENTORY_PERIOD_DETAIL;
        }
        #endregion
        #endregion Override Methods

    }
}
