using System.Data;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Business
{
    /// <summary>
    /// Picker over one dictionary table (the table-header lookup of the e-mail configuration):
    /// lists its rows, filtered by the caller's condition, and returns the chosen one.
    /// </summary>
    public class FrmSy_TableList_DicList : FrmDataList
    {
        public FrmSy_TableList_DicList(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, tablename, condition, val, allowempty)
        {
            ConfigGrid();
            LoadLayout();
        }

        /// <summary>Reads the table into the DataSet unless the caller handed it in already.</summary>
        public override void LoadData()
        {
            if (DataSet.Tables.IndexOf(TableName) >= 0)
                return;
            string sql = "SELECT * FROM " + TableName;
            if (!string.IsNullOrEmpty(Condition))
                sql += " WHERE " + Condition;
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, TableName);
        }

        public override void BindGrid()
        {
            grid.CreateGrid(DataSet.Tables[TableName]);
            grid.BindDataTable();
        }
    }
}
