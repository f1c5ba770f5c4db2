/*
 * Decides whether an employee may forward a task row. Two permission tables are loaded into the
 * shared DataSet the first time they are needed, and later calls reuse them. A task of type
 * GUIVIEC is checked against one table and any other type against the other, by task_project_id
 * and employee_id. An employee with no matching row is still allowed if they are the row's
 * coordinating or managing employee.
 */
using System;
using System.Data;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMBusiness.Hrm_Job
{
	public partial class Hr_Employee_Task_Assign : ObjectBase
	{

		#region reference
		/// <summary>
		/// SADP-586  SADP-438  Phân quyền giao việc 
		/// </summary>
		public bool isForwardPermission(DataRow row, string employee_id)
		{
			// The lookup table is loaded only when the DataSet lacks it.
			if (DataSet.Tables.IndexOf(nameof(Hr_Employee_Task_Project_Sourerce)) < 0)
			{
				var key = Get_Key_Params(nameof(L_DICTIONARY.CONGTACVIEC), Dm_Type_Premission_Approval.PROJECT, "SADP");
				var data = (GARRERIAMain as GARRERIA.Base.Systems.GARRERIAMainBase).TableManager.LoadTableByCommand(DataSet, nameof(Hr_Employee_Task_Project_Sourerce), "id", "signer", key);
			}
			if (DataSet.Tables.IndexOf(nameof(Hr_Employee_Task_Assign_v1)) < 0)
			{
				var key = Get_Key_Params(nameof(L_DICTIONARY.CONGTACVIEC), Dm_Type_Premission_Approval.V1_TASK_ASSIGN, "SADP");
				var data = (GARRERIAMain as GARRERIA.Base.Systems.GARRERIAMainBase).TableManager.LoadTableByCommand(DataSet, nameof(Hr_Employee_Task_Assign_v1), "id", "signer", key);

			}
			var rows = new DataRow[] { };
			// Case-insensitive type match that picks which loaded table is searched.
			if (L_VALUE.CompareNoCase(row["task_type"].ToString(), "GUIVIEC"))
			{
				rows = DataSet.Tables[nameof(Hr_Employee_Task_Assign_v1)].Select(String.Format("task_project_id = '{0}' and employee_id = '{1}'", row["task_project_id"], employee_id));
			}
			else
			{
				rows = DataSet.Tables[nameof(Hr_Employee_Task_Project_Sourerce)].Select(String.Format("task_project_id = '{0}' and employee_id = '{1}'", row["task_project_id"], employee_id));
			}
			if (rows != null)
			{
				if (rows.Length > 0)
				{
					return true;
				}
			}
			// For example, "E1" matches employee_id_coordinating "e1" and is allowed.
			if (L_VALUE.CompareNoCase(employee_id, row["employee_id_coordinating"].ToString()) || L_VALUE.CompareNoCase(employee_id, row["employee_id_manager"].ToString()))
			{
				return true;
			}
			return false;
		}
		#endregion
	}
}
