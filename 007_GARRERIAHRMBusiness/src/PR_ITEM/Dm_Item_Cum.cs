// The item accumulation lookup that Pr_Item_Step, Pr_Item_Employee_Step and Mes_Production_Qty
// add to their DataSets as Dm_Item_Cum.getCum.
using System.Data;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
    public class Dm_Item_Cum
    {
        /// <summary>The rows of the Dm_Item_Cum table, in a table of that name.</summary>
        public static DataTable getCum(GARRERIAMain garreriaMain)
        {
            return garreriaMain.DbMain.LoadDataTable(garreriaMain.DbMain.GetSqlStringCommand("SELECT * FROM Dm_Item_Cum"), "Dm_Item_Cum");
        }
    }
}
