/*
 * Represents the Dm_Group_Task table as an ObjectBase record set. A constructor can load the
 * filtered rows, then it builds the field descriptions for each column. LoadData builds a SELECT
 * from three parts: the optional field list, the optional caller condition, and either the
 * organization filter or the id and organization-code filters. It orders the rows by the id field
 * and fills the shared DataSet under the table name. LoadEmptyData fills the same table with
 * columns but no rows. Both paths end in LoadOtherDm, which adds the View_Add_DM_Group_Task lookup
 * table to the DataSet once.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.TR
{
    public class Dm_Group_Task : ObjectBase
    {
        public Dm_Group_Task(GARRERIAMain ftsmain): base(ftsmain, "Dm_Group_Task")
        {
            this.LoadData();
            this.LoadFields();
        }
        /// <summary>
        /// With isempty true no rows are queried, but FieldCollection is still built, so the object
        /// describes its columns without holding data.
        /// </summary>
        public Dm_Group_Task(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Dm_Group_Task")
        {
            if (!isempty) 
            {
                this.LoadData();
            }
            this.LoadFields();
        }  
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();     
            // Each entry comes from the shared FieldManager by table name, column name and DbType.
            // The last argument, 1.GetHashCode() != 0, always evaluates to true, because an int's
            // hash code is its own value.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Record_Status", DbType.String,  1.GetHashCode() != 0)); // Trạng thái bản ghi
                        this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Dm_Group_TaskID", DbType.String,  1.GetHashCode() != 0)); // Dm_Group_TaskID
                        this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Group_Task_Code", DbType.String,  1.GetHashCode() != 0)); // Mã nhóm công việc
                        this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Group_Task_Name", DbType.String,  1.GetHashCode() != 0)); // Tên nhóm công việc
                        this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Group_Task_Short_Code", DbType.String,  1.GetHashCode() != 0)); // Chứ cái viết tắt để đặt tên công việc
                        this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Created_By", DbType.String,  1.GetHashCode() != 0)); // Người tạo
                        this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Created_Date", DbType.DateTime,  1.GetHashCode() != 0)); // Ngày tạo
                        this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Modified_By", DbType.String,  1.GetHashCode() != 0)); // Người sửa
                        this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Modified_Date", DbType.DateTime,  1.GetHashCode() != 0)); // Ngày sửa
                        this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OrganizationID", DbType.String,  1.GetHashCode() != 0)); 
            // ExcludedFieldList is reset to an empty string each time the fields are rebuilt.
            this.ExcludedFieldList = "";        }
        
    public override void LoadOtherDm()
		{
			// The lookup view is loaded only when the DataSet does not already hold a table of
			// that name, so repeated LoadData or LoadEmptyData calls reuse the first copy.
			if (base.DataSet.Tables.IndexOf("View_Add_DM_Group_Task") < 0)
			{
				GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "View_Add_DM_Group_Task", table_chung.TableArgs.initSelect, null);
			}
		}
        public override void LoadEmptyData()
		{
			// The condition '0' = '1' never holds, so the query returns the table's columns with
			// no rows.
			string sqlCommand = string.Concat(new string[]
			{
				" SELECT ",
				this.TableName,
				".* FROM ",
				this.TableName,
				" WHERE '0' = '1'"
			});
			base.GARRERIAMain.DbMain.LoadDataSet(base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand), base.DataSet, this.TableName);
			// Points DataTable at the table that LoadDataSet filled under TableName.
			base.DataTable = base.DataSet.Tables[this.TableName];
			this.LoadOtherDm();
		}
		public override void LoadData()
		{
			base.LoadData();
			string sql = "SELECT * FROM " + this.TableName;
			// A non-empty FieldList limits which columns are selected; otherwise every column is
			// selected.
			if (base.FieldList.Length != 0)
			{
				sql = "SELECT " + base.FieldList + " FROM " + this.TableName;
			}
			// The WHERE clause takes one of four shapes: caller condition plus organization
			// filter, caller condition plus id and organization-code filters, or either filter
			// alone. Example with no condition, no FieldList and IsOrganizationFilter false:
			// SELECT * FROM Dm_Group_Task WHERE <id filter> AND <org-code filter>, then ORDER BY
			// IdField when IdField is set.
			if (base.Condittion.Length != 0)
			{
				if (this.IsOrganizationFilter)
				{
					sql = sql + " WHERE " + base.Condittion + " AND " + this.GetOrganizationFilter();
				}
				else
				{
					sql = sql + " WHERE " + base.Condittion + " AND " + base.GARRERIAMain.IdManager.GetStringValue(this.TableNameOrig, base.GARRERIAMain.UserInfo.OrganizationID) + " AND " + base.GARRERIAMain.OrgManager.GetCodeValue(this.TableNameOrig, base.GARRERIAMain.UserInfo.OrganizationID, base.GARRERIAMain.UserInfo.UserID);
				}
			}
			else if (this.IsOrganizationFilter)
			{
				sql = sql + " WHERE " + this.GetOrganizationFilter();
			}
			else
			{
				sql = sql + " WHERE " + base.GARRERIAMain.IdManager.GetStringValue(this.TableNameOrig, base.GARRERIAMain.UserInfo.OrganizationID) + " AND " + base.GARRERIAMain.OrgManager.GetCodeValue(this.TableNameOrig, base.GARRERIAMain.UserInfo.OrganizationID, base.GARRERIAMain.UserInfo.UserID);
			}
			if (base.IdField.Length != 0)
			{
				sql = sql + " ORDER BY " + base.IdField;
			}
			// Clears rows from an earlier load before the same-named table is refilled. This is
			// skipped on the first load, while DataTable is still null.
			if (base.DataTable != null)
			{
				base.DataTable.Clear();
			}
			base.GARRERIAMain.DbMain.LoadDataSet(base.GARRERIAMain.DbMain.GetSqlStringCommand(sql), base.DataSet, this.TableName);
			this.LoadOtherDm();
		}
   
    }
}
