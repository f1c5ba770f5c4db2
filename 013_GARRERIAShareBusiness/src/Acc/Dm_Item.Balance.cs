using System.Data;
using GARRERIA.Base.Business;
using GARRERIA.Base.Utilities;

namespace GARRERIA.ShareBusiness.Acc
{
    public partial class Dm_Item
    {
        /// <summary>
        /// Puts in each listed item's row its stock on hand in the user's organizations (opening
        /// balance, receipts less issues, all warehouses). The column is the balance column the
        /// item list binds (FrmDm_Item_List names it by the same hidden text, TypeHandles 304351).
        /// </summary>
        public void LoadCurrentBalance()
        {
            DataTable dmOrganization = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,ORGANIZATION_TYPE,PARENT_ORGANIZATION_ID", "ACTIVE=1");
            string sqlOrganization = Dm_Organization.GetOrganizationFilter(GARRERIAMain, dmOrganization);
            DataSet ds = new DataSet();
            string sql = "SELECT ITEM_ID, SUM(QUANTITY) AS QUANTITY FROM WAREHOUSE_BALANCE_VIEW WHERE " + sqlOrganization + " GROUP BY ITEM_ID";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), ds, "CURRENTBALANCE");
            sql = "SELECT ITEM_ID, SUM(QUANTITY) AS QUANTITY FROM WAREHOUSE WHERE ISSUE_RECEIVE = 'N' AND " + sqlOrganization + " GROUP BY ITEM_ID";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), ds, "CURRENTBALANCE");
            sql = "SELECT ITEM_ID, SUM(QUANTITY * (-1)) AS QUANTITY FROM WAREHOUSE WHERE ISSUE_RECEIVE = 'X' AND " + sqlOrganization + " GROUP BY ITEM_ID";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), ds, "CURRENTBALANCE");
            Functions.GroupTable(ds, "CURRENTBALANCE", "CURRENTBALANCE", "ITEM_ID", "QUANTITY");

            string balanceColumn = TypeHandles.StringTable.Get(304351);
            foreach (DataRow balance in ds.Tables["CURRENTBALANCE"].Rows)
            {
                DataRow row = FindItem(DataTable, balance["ITEM_ID"].ToString());
                if (row != null)
                {
                    row[balanceColumn] = balance["QUANTITY"];
                }
            }
            DataTable.AcceptChanges();
            Functions.ClearDataSet(ds);
        }
    }
}
