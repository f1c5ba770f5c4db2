using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;

namespace GARRERIA.AccUI
{
    /// <summary>
    /// The options of a voucher screen (FrmSaleOption, FrmPurchaseOption): the configuration values
    /// saved for its transaction in SYS_TRAN_CONFIG, edited in a grid; OK writes them back and
    /// hands them to the manager (ManagerBase.SetConfigValue).
    /// </summary>
    public class AccTranOption : AccDialog
    {
        private GARRERIADataGrid grid;
        private DataTable mTable;
        private ManagerBase mManagerBase;

        public AccTranOption()
        {
        }

        public AccTranOption(GARRERIAMain ftsmain, ManagerBase managerbase)
            : base(ftsmain, DialogResult.OK)
        {
            mManagerBase = managerbase;
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand("SELECT CONFIG_ID, CONFIG_VALUE FROM SYS_TRAN_CONFIG WHERE TRAN_ID = " + GARRERIAMain.BuildParameterName("TRAN_ID") + " ORDER BY CONFIG_ID");
            GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, managerbase.TranId);
            mTable = GARRERIAMain.DbMain.LoadDataTable(cmd, "SYS_TRAN_CONFIG");

            grid = AddRow(new GARRERIADataGrid(), "grid", 320);
            grid.CreateGrid(mTable);
            grid.SetTextColumn(new FieldInfo("CONFIG_ID", DbType.String, true, true), true).OptionsColumn.AllowEdit = false;
            grid.SetTextColumn(new FieldInfo("CONFIG_VALUE", DbType.String, false, true), false);
            grid.BindDataTable();
            GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.OPTION, DataAction.ExecuteAction, string.Empty);
        }

        protected override bool Accept()
        {
            grid.ViewGrid.CloseEditor();
            foreach (DataRow row in mTable.Rows)
            {
                if (row.RowState != DataRowState.Modified)
                {
                    continue;
                }
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand("UPDATE SYS_TRAN_CONFIG SET CONFIG_VALUE = " + GARRERIAMain.BuildParameterName("CONFIG_VALUE")
                    + " WHERE TRAN_ID = " + GARRERIAMain.BuildParameterName("TRAN_ID") + " AND CONFIG_ID = " + GARRERIAMain.BuildParameterName("CONFIG_ID"));
                GARRERIAMain.DbMain.AddInParameter(cmd, "CONFIG_VALUE", DbType.String, row["CONFIG_VALUE"].ToString());
                GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, mManagerBase.TranId);
                GARRERIAMain.DbMain.AddInParameter(cmd, "CONFIG_ID", DbType.String, row["CONFIG_ID"].ToString());
                GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
                mManagerBase.SetConfigValue(row["CONFIG_ID"].ToString().Trim(), row["CONFIG_VALUE"]);
            }
            mTable.AcceptChanges();
            return true;
        }
    }
}
