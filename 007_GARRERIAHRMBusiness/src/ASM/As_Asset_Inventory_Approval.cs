/*
 * Wraps the asset inventory approval table as an ObjectBase data object. Constructors can fill the
 * DataTable through LoadData and then register the field list through LoadFields. Every loader
 * runs a named command through DbMain into the same DataSet table and then takes DataTable back
 * from the DataSet by TableName. SycnChecked turns one inventory period row into a new approval
 * row with a fresh id and a comment. SetRole binds the object to the asset inventory CRUD
 * function.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Tools;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
namespace GARRERIA.HRMBusiness.ASM
{
    public class As_Asset_Inventory_Approval : ObjectBase
    {
        /// <summary>
        /// When isempty is true, no rows are loaded, but fields are still registered, so the object
        /// can take new rows.
        /// </summary>
        public As_Asset_Inventory_Approval(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "As_Asset_Inventory_Approval_GEN42075E0B0BF6")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// The condition is stored on the base object before LoadData and LoadFields run in that
        /// order.
        /// </summary>
        public As_Asset_Inventory_Approval(GARRERIAMain ftsmain, string condittion) : base(ftsmain, "As_Asset_Inventory_Approval_GEN42075E0B0BF6")
        {
            this.Condittion = condittion;
            this.LoadData();
            this.LoadFields();
        }

        public override void LoadEmptyData()
        {
            string v_SqlUnikey = "Do_Unikey_Asset_Inventory_Approval";
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(v_SqlUnikey);
            // The old rows are cleared first, so the load does not add to rows left from an
            // earlier load.
            if (this.DataTable != null) this.DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // LoadOtherDm runs after the table is refreshed, so any lookup tables it adds sit
            // beside the new data.
            this.LoadOtherDm();
        }

        public override void LoadDataByID(object idvalue)
        {
            // The command text is built with v_ConCat from the Sk_ prefix, the table name, IdField
            // and the parameter name from BuildParameterName. The parameter added below must use
            // the same IdField so that the two match.
            string v_SqlText = "Sk_".v_ConCat("As_Asset_Inventory_Approval", this.IdField, " = ".v_ConCat(GARRERIAMain.BuildParameterName(this.IdField)));
            if (this.DataTable != null) this.DataTable.Clear();

            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(v_SqlText);
            GARRERIAMain.DbMain.AddInParameter(cmd, this.IdField, this.IdFieldType, idvalue);
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }

        public override void LoadFields()
        {
            // A new list is created on each call, so calling LoadFields again replaces the fields
            // rather than duplicating them.
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "as_asset_inventory_approvalid", DbType.Guid, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "as_asset_inventory_approvalname", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "as_asset_inventory_approvalcode", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "approvalstatusid", DbType.Int32, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "commentapproval", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employeeid", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fr_key", DbType.Guid, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "iventory_type", DbType.String, true));
            // An empty exclusion list means no registered field is excluded.
            this.ExcludedFieldList = "";
        }
        public override void LoadData()
        {
            string v_Sql = string.Empty;
            DbCommand cmd = null;

           
                // This fixed command takes no parameters, so each call reloads the same row set.
                v_Sql = "Sk_Asset_Inventory_Approval_GEN93F8B9249344";
               

            if (this.DataTable != null) this.DataTable.Clear();
            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(v_Sql);
            
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }
        public void SycnChecked(DataRow row,string comment="")
        {
           
            DataRow rowNew = AddNew();
            // A new Guid is made on every call, so two calls for one source row give two approval
            // rows with different ids.
            rowNew["as_asset_inventory_approvalid"] = Guid.NewGuid();
            // The same Asset_Inventory_Period column names are used on both rows, so the approval
            // table must have columns with those names or the indexer throws.
            rowNew[Asset_Inventory_Period.asset_inventory_id] = row[Asset_Inventory_Period.asset_inventory_id].ToString();
            rowNew[Asset_Inventory_Period.asset_inventory_code] = row[Asset_Inventory_Period.asset_inventory_code].ToString();
            // int.Parse runs on the string form of active, so a DBNull value (which becomes an
            // empty string) or any non-integer text throws a FormatException, after AddNew has
            // already run.
            rowNew[Asset_Inventory_Period.active] = int.Parse(row[Asset_Inventory_Period.active].ToString());
            rowNew["iventory_type"] = row[Asset_Inventory_Period.type].ToString();
            // Employee and fr_key are copied as raw objects, so DBNull values carry over
            // unchanged.
            rowNew["employeeid"] = row[Asset_Inventory_Period.employee_id];
            rowNew["fr_key"] = row[Asset_Inventory_Period.See_Fr_key];
            // The comment defaults to an empty string rather than null.
            rowNew["commentapproval"] =comment;


        }
        public override void SetRole()
        {
            this.mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_AS_ASSET_INVENTORY;
        }

       
    }
}
