/*
 * Loads and saves rows of the Po_Vehicle table through the shared ObjectBase data layer.
 * Constructors optionally load rows and then always register the field list. LoadData builds a
 * SELECT whose row visibility depends on the user's group, organization links and filters, then
 * fills the shared DataSet. UpdateData runs security checks and prepares the first row's change
 * before handing the save to the base class.
 */
using System;
using System.Data;
using GARRERIA.Base;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Tools;

namespace GARRERIA.HRMBusiness.HSB
{
	public class Po_Vehicle : ObjectBase
	{
		public Po_Vehicle(GARRERIAMain ftsmain) : base(ftsmain, "Po_Vehicle")
		{
			LoadData();
            LoadFields();
        }

		/// <summary>
		/// Passing isempty as true skips the query but still builds the field list, so the object
		/// carries its schema with no loaded rows.
		/// </summary>
		public Po_Vehicle(GARRERIAMain ftsmain,bool isempty) : base(ftsmain, "Po_Vehicle")
		{
			if (!isempty)
			{
				LoadData();
			}
            LoadFields();
        }
        public
         override void LoadFields()
        {
            // The list is replaced rather than appended to, so repeated calls do not duplicate
            // fields.
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Po_VehicleID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VehicleID", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WorkgroupID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OrganizationID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Remark", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Version", DbType.Int32, false));
        }

        public override void LoadData()
		{
			string strSelectCondition;
			// This is a substring test, so any group ID containing "ADMIN" takes the unrestricted
			// branch.
			if (GARRERIAMain.UserInfo.UserGroupID.IndexOf("ADMIN") != -1)
			{
				strSelectCondition = "select * from Po_Vehicle (nolock) where isnull(IsDeleted,0) = 0 ";
            }
			else
			{
                // Non-admin users see only vehicles whose organization is linked to them in
                // P_UserOrg with IsDeleted = 0. This text has no WHERE clause, so each " and "
                // term added below extends the join's ON condition.
                strSelectCondition = "select Po_Vehicle.* from Po_Vehicle (nolock)" +
                   " inner join P_UserOrg UO (nolock) on UO.OrganizationID = Po_Vehicle.OrganizationID and UO.IsDeleted = 0 and UO.UserID=" + Tools.DBTools.SqlQuote(GARRERIAMain.UserInfo.UserID);
            }
			// When Condittion is non-empty it comes first. Either the organization filter or the
			// company ID text from IdManager is always appended after it.
			if (Condittion.Length > 0)
			{
                if(IsOrganizationFilter)
                {
                    strSelectCondition = string.Concat(strSelectCondition, " and ", Condittion, " and ", this.GetOrganizationFilter());
                }
                else
                {
                    strSelectCondition = string.Concat(strSelectCondition, " and ", Condittion, " and ", GARRERIAMain.IdManager.GetCompanyID(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID));
                }
			}
			else
			{
                if (IsOrganizationFilter)
                {
                    strSelectCondition = string.Concat(strSelectCondition, " and ", this.GetOrganizationFilter());
                }
                else
                {
                    strSelectCondition = string.Concat(strSelectCondition, " and ", GARRERIAMain.IdManager.GetCompanyID(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID));
                }
			}
            // IdField must itself begin with an operator, such as " = 5".
            if(this.IdField.Length > 0)
            {
                // For example, an IdField of " = 5" adds "and Po_Vehicle.VehicleID = 5".
                strSelectCondition = string.Concat(strSelectCondition, " and ", "Po_Vehicle.VehicleID", this.IdField);
            }
			// Clearing first keeps rows from an earlier load from mixing with the new result.
			if (DataTable != null)
			{
				DataTable.Clear();
			}
			GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strSelectCondition),DataSet, TableName);
			
			// LoadOtherDm runs only after the main table has been filled.
			LoadOtherDm();
		}

		public override void UpdateData()
		{
			// The cast requires that the system variable holds a boolean value.
			if ((bool)GARRERIAMain.SystemVars.GetSystemVar("SecurityByRow"))
			{
				if (GARRERIAFunction != null)
				{
					if (base.IsValidRow(0))
					{
						// The row-level check chooses the action from the first row's state only.
						if (DataTable.Rows[0].RowState == DataRowState.Added)
						{
							GARRERIAMain.SecurityManager.CheckSecurity(base.GARRERIAFunction, mMIRORIAFunction, DataAction.AddAction);
						} // if (DataTable.Rows[0].RowState == DataRowState.Added)
						else if (DataTable.Rows[0].RowState == DataRowState.Deleted)
						{
							GARRERIAMain.SecurityManager.CheckSecurity(base.GARRERIAFunction, mMIRORIAFunction, DataAction.DeleteAction);
						} // else if (DataTable.Rows[0].RowState == DataRowState.Deleted)
						else
						{
							GARRERIAMain.SecurityManager.CheckSecurity(base.GARRERIAFunction, mMIRORIAFunction, DataAction.EditAction);
						} // else
					} //if (base.IsValidRow(0))
				} // if (GARRERIAFunction != null)
			} //if ((bool)GARRERIAMain.SystemVars.Get("SecurityByRow"))
			else
			{
				GARRERIAMain.SecurityManager.CheckSecurity(base.GARRERIAFunction, mMIRORIAFunction, DataAction.UpdateAction, DataAction.EditAction);
			}
			// Only row 0 is examined, so an empty table throws here.
			System.Data.DataRowState ds = DataSet.Tables["Po_Vehicle"].Rows[0].RowState;
			
			if (ds == DataRowState.Added)
			{
				DataSet.Tables["Po_Vehicle"].NewRow().ItemArray = DataSet.Tables["Po_Vehicle"].Rows[0].ItemArray;
			}
			if (ds == DataRowState.Modified)
			{
				DataSet.Tables["Po_Vehicle"].NewRow().ItemArray = DataSet.Tables["Po_Vehicle"].Rows[0].ItemArray;
			}
			if (ds == DataRowState.Deleted)
			{
				// Users in an ADMIN-matching group may not delete a row.
				if (GARRERIAMain.UserInfo.UserGroupID.IndexOf("ADMIN")  != -1)
				{
					throw new Exception("Không thể xóa dữ liệu của nhóm Admin"); //không cho phép xóa dữ liệu chung
				}
                // Reading ItemArray from a deleted row throws, so the deletion is undone to read
                // the values. The row is then deleted again before the save.
                DataSet.Tables["Po_Vehicle"].Rows[0].RejectChanges();
                DataSet.Tables["Po_Vehicle"].NewRow().ItemArray = DataSet.Tables["Po_Vehicle"].Rows[0].ItemArray;
                DataSet.Tables["Po_Vehicle"].Rows[0].Delete();
            }

			// The base class performs the actual save of the prepared DataSet.
			base.UpdateData();
		}

 
	}
}
