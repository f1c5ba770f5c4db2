using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.TP.Vehicle
{
	/// <summary>
	/// Engine types offered for DM_VEHICLE.ENGINE_TYPE (FrmDm_Vehicle_List, FrmDm_Vehicle_EditList,
	/// Dm_Vehicle.EditDetail): the types the vehicles already carry, each shown by its own value.
	/// </summary>
	public static class Engine_Type
	{
		public static List<ItemCombobox> GetEngine_TypeList(GARRERIAMain ftsmain)
		{
			List<ItemCombobox> list = new List<ItemCombobox>();
			DataTable table = ftsmain.DbMain.LoadDataTable(ftsmain.DbMain.GetSqlStringCommand(
				"SELECT DISTINCT ENGINE_TYPE FROM DM_VEHICLE WHERE ENGINE_TYPE IS NOT NULL AND ENGINE_TYPE <> '' ORDER BY ENGINE_TYPE"));
			foreach (DataRow row in table.Rows)
			{
				list.Add(new ItemCombobox(row[0].ToString(), row[0].ToString()));
			}
			return list;
		}
	}
}
