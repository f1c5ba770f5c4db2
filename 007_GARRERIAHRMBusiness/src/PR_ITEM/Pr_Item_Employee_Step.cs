/*
 * Loads the Pr_Item_Employee_Step rows for one item and one organization, along with their detail
 * rows and several lookup tables, into a single shared DataSet. Both constructors call LoadFields
 * first; LoadData then builds the main query from the base-class settings and binds Item_ID and
 * Pr_Organization_ID as parameters. After filling the main table, LoadData calls LoadOtherDm,
 * which adds each lookup table only if the DataSet does not already hold it. Callers should set
 * Item_ID and Pr_Organization_ID before calling LoadData, or both parameters are bound as empty
 * strings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Tools;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
	public class Pr_Item_Employee_Step : ObjectBase
	{
		private string _itemID = string.Empty;
		private string _Pr_OrganizationID = string.Empty;

		#region Constructors
		public Pr_Item_Employee_Step(GARRERIAMain ftsmain)
			: base(ftsmain,"Pr_Item_Employee_Step")
		{
			this.LoadFields();
			// Both IDs are still empty here, so this first load binds empty strings for both
			// parameters.
			this.LoadData();
		}
		public Pr_Item_Employee_Step(GARRERIAMain ftsmain,bool isempty)
			: base(ftsmain,"Pr_Item_Employee_Step")
		{
			this.LoadFields();
			// Passing true skips the query, so the caller can set Item_ID and Pr_Organization_ID
			// and then call LoadData once.
			if(!isempty)
				this.LoadData();
		}
		#endregion
		
		#region Properties
		public string Item_ID
		{
			get
			{
				return _itemID;
			}
			set
			{
				_itemID=value;
			}
		}
		public string Pr_Organization_ID
		{
			get
			{
				return _Pr_OrganizationID;
			}
            set
            {
                _Pr_OrganizationID = value;
            }
		}

		#endregion

		public override void LoadFields()
		{
			// Replaced with a new list on every call, so calling this again does not add the
			// fields twice.
			this.FieldCollection = new List<FieldInfo> ();
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CODE", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pr_Organization_ID", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CODE_LIST", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FROMDATE", DbType.DateTime, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TO_DATE", DbType.DateTime, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CROUSEL_PAID", DbType.Decimal, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NOTE", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGANIZATION_LIST", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COUNT_ALL", DbType.Decimal, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COUNT_NORMAL", DbType.Decimal, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIC_ID", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TEMPLATE_FILE_ID", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ERR", DbType.String, false));

			this.ExcludedFieldList = "PK_SEQ";
		}


        public override void LoadOtherDm()
		{
		    // Each table below is loaded only when it is missing, so later LoadData calls with
		    // other IDs keep the detail rows fetched first unless that table is removed from the
		    // DataSet.
		    if(this.DataSet.Tables.IndexOf("PR_ITEM_EMPLOYEE_STEP_DETAIL") < 0)
			{
				// The detail query takes the steps of the current item and organization.
				var cmdtxt = "SELECT Step_ID,Pr_Organization_ID,Item_ID,Employee_ID,PIC_ID,Passed,Approve_Date,Note "+
                    "FROM Pr_Item_Employee_Step_Detail WHERE Step_ID IN (SELECT CODE FROM Pr_Item_Employee_Step WHERE Pr_Organization_ID = @Pr_Organization_ID AND Item_ID = @Item_ID) ORDER BY APPROVE_DATE,Row_Number";
				DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(cmdtxt);
				GARRERIAMain.DbMain.AddInParameter(cmd, "@Pr_Organization_ID", DbType.String, this._Pr_OrganizationID ?? string.Empty);
				GARRERIAMain.DbMain.AddInParameter(cmd, "@Item_ID", DbType.String, this._itemID ?? string.Empty);
				GARRERIAMain.DbMain.LoadDataSet(cmd,this.DataSet,"PR_ITEM_EMPLOYEE_STEP_DETAIL");
			}
            if (this.DataSet.Tables.IndexOf("PR_ORGANIZATION") < 0)
            {
                // The text returned for today's date is appended straight after IN, so it has to
                // be a complete SQL list.
                var cmdtxt = "SELECT * FROM PR_ORGANIZATION WHERE CODE IN " + Pr_Item_Organization_List.List_Pr_OrganizationID(this.GARRERIAMain, DateTime.Today, 2);
                DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(cmdtxt);
                GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "PR_ORGANIZATION");
            }
            if (this.DataSet.Tables.IndexOf("PR_ITEM") < 0)
			{
				// Every PR_ITEM row is loaded here, with no filter on item or organization.
				var cmdtxt = "SELECT CODE_LIST,CODE,NAME,Pr_Search_Condittion_ID,Privileged_Group,ACTION_TEMPLATE_ID  "+
					"FROM PR_ITEM";
				var cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(cmdtxt);
                this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "PR_ITEM");
            }
            if (this.DataSet.Tables.IndexOf("PR_EMPLOYEE") < 0)
            {
                // Only the CODE and NAME columns of PR_EMPLOYEE are requested.
                this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "PR_EMPLOYEE", "CODE,NAME");
            }
            if (this.DataSet.Tables.IndexOf("DM_ITEM_CUM") < 0)
            {
                DataSet.Tables.Add(Dm_Item_Cum.getCum(this.GARRERIAMain));
            }
        }

		public override void LoadData()
		{
            // For example, with FieldList "CODE,NOTE", the query begins "SELECT CODE,NOTE FROM"
            // followed by the original table name, not TableName.
            var cmdtxt = "SELECT * FROM " + this.TableNameOrig;

            if (this.FieldList.Length > 0)
            {
                cmdtxt = "SELECT " + this.FieldList + " FROM " + this.TableNameOrig;
            }

            // If Condittion is "X=1" and IsOrganizationFilter is true, the clause becomes "WHERE
            // X=1 AND " followed by the organization filter; otherwise the ID and
            // organization-code clauses are used in its place.
            if (this.Condittion.Length > 0)
            {
                if (this.IsOrganizationFilter)
                {
                    cmdtxt = cmdtxt + " WHERE " + this.Condittion + " AND " + this.GetOrganizationFilter();
                }
                else
                    cmdtxt = cmdtxt + " WHERE " + this.Condittion + " AND " + this.GARRERIAMain.IdManager.GetStringValue(this.TableNameOrig, this.GARRERIAMain.UserInfo.OrganizationID) + " AND " +
                                  this.GARRERIAMain.OrgManager.GetCodeValue(this.TableNameOrig, this.GARRERIAMain.UserInfo.OrganizationID, this.GARRERIAMain.UserInfo.UserID);
            }
            else
            {
                if (this.IsOrganizationFilter)
                {
                    cmdtxt = cmdtxt + " WHERE " + this.GetOrganizationFilter();
                }
                else
                    cmdtxt = cmdtxt + " WHERE " + this.GARRERIAMain.IdManager.GetStringValue(this.TableNameOrig, this.GARRERIAMain.UserInfo.OrganizationID) + " AND " +
                                  this.GARRERIAMain.OrgManager.GetCodeValue(this.TableNameOrig, this.GARRERIAMain.UserInfo.OrganizationID, this.GARRERIAMain.UserInfo.UserID);
            }


            // Every branch above has already opened a WHERE clause, which is why these two
            // parameters can always be joined with AND.
            cmdtxt = cmdtxt + " AND Pr_Organization_ID = @Pr_Organization_ID" +
                          " AND Item_ID = @Item_ID";


            if (this.IdField.Length > 0)
			{
				// IdField is inserted as literal SQL text, not as a parameter.
				cmdtxt = cmdtxt + " AND KEYS = " + this.IdField;
			}
			if(this.DataTable != null)
			{
				// The existing rows are cleared first, so rows from an earlier load are not merged
				// with the new result.
				this.DataTable.Clear();
			}
			DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(cmdtxt);
			GARRERIAMain.DbMain.AddInParameter(cmd, "@Pr_Organization_ID", DbType.String, this._Pr_OrganizationID ?? string.Empty);
			GARRERIAMain.DbMain.AddInParameter(cmd, "@Item_ID", DbType.String, this._itemID ?? string.Empty);
			GARRERIAMain.DbMain.LoadDataSet(cmd,this.DataSet,this.TableName);
			// This runs after the main table has been filled, so the lookup tables are added to
			// the same DataSet.
			this.LoadOtherDm();
		}
	}
}
