/*
 * Builds an in-memory lookup table of four fixed employee-type codes, each paired with a localized
 * display name, without touching the database.
 */
using GARRERIA.Base.Systems;
using System.Data;


namespace GARRERIA.HRMBusiness.EVALUATION
{
	public static partial class Dm_Type_Employee
	{
		/// <summary>
		/// Each code becomes the Id of one row below, in this same order.
		/// </summary>
		public const string MEMBER = "MEMBER", DEPUTY = "DEPUTY", LEADER = "LEADER", SECRETARY = "SECRETARY";
		public static DataTable GetDm_Type_Employee(GARRERIAMain garreriaMain)
		{
			// A new table is built on every call, so each caller gets its own instance that it can
			// add to a DataSet.
			DataTable dtable = new DataTable(TABLE_NAME);
			DataColumn PK_DM_Type_Employee_Id = dtable.Columns.Add(NAME_PK_DM_Type_Employee_Id);
			DataColumn PK_DM_Type_Employee_Name  = dtable.Columns.Add(NAME_PK_DM_Type_Employee_Name);

			DataRow dr = null;

			dr = dtable.NewRow();
			dr[PK_DM_Type_Employee_Id] = MEMBER;
			// The display name is fetched through the resource manager under the display table key
			// plus one key per type.
			dr[PK_DM_Type_Employee_Name] = garreriaMain.ResourceManager.GetLocalizedText(DISPLAY_TABLE_NAME, DISPLAY_EMPLOYEE_TYPE_MEMBER);
			dtable.Rows.Add(dr);

			dr = dtable.NewRow();
			dr[PK_DM_Type_Employee_Id] = DEPUTY;
			dr[PK_DM_Type_Employee_Name] = garreriaMain.ResourceManager.GetLocalizedText(DISPLAY_TABLE_NAME, DISPLAY_EMPLOYEE_TYPE_DEPUTY);
			dtable.Rows.Add(dr);

			dr = dtable.NewRow();
			dr[PK_DM_Type_Employee_Id] = LEADER;
			dr[PK_DM_Type_Employee_Name] = garreriaMain.ResourceManager.GetLocalizedText(DISPLAY_TABLE_NAME, DISPLAY_EMPLOYEE_TYPE_LEADER);
			dtable.Rows.Add(dr);

			dr = dtable.NewRow();
			dr[PK_DM_Type_Employee_Id] = SECRETARY;
			dr[PK_DM_Type_Employee_Name] = garreriaMain.ResourceManager.GetLocalizedText(DISPLAY_TABLE_NAME, DISPLAY_EMPLOYEE_TYPE_SECRETARY);
			dtable.Rows.Add(dr);

			return dtable;
		}
	}
}
