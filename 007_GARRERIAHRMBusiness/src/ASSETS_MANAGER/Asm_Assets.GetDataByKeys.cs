/*
 * Loads asset rows from the database by one key at a time: the asset number held on the object, an
 * asset id, an FR_KEY value or an organization id. Each method passes a query constant, the key
 * and a suffix to LoadSqlStr to get the SQL text. It then wraps that text in a command from
 * GARRERIAMain.DbMain and runs it. LoadInfoAssetsById returns a new table to the caller. The three
 * GetDataBy methods instead refill the object's own DataSet under TableName and point DataTable at
 * that table, so each call replaces what the object currently holds.
 */
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using GARRERIA.Global;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public partial class Asm_Assets: ObjectBase
    {
        public DataTable LoadInfoAssetsById()
        {
            string sID = GARRERIAMain.SystemVars["ID"].ToString();
            string sqlStr = LoadSqlStr(Tables.Asm_Assets.Asm_Assets_Get, Assets_No, Tables.Asm_Assets.Asm_Assets_Get_Suffix);
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlStr);
            return GARRERIAMain.DbMain.LoadDataTable(dbCommand, Tables.Asm_Assets.Name);
        }
        public void GetDataByID(string assetsId)
        {
            string sqlStr = LoadSqlStr(Tables.Asm_Assets.Asm_Assets_GetDataByID, assetsId, Tables.EXECUTE.EMPTY);
            // DataTable is still null before the first load, so the clear is skipped then; on
            // later calls it empties the old rows so LoadDataSet does not mix them with the new
            // result.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlStr);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            // Re-reads the table from DataSet by TableName so DataTable refers to the table
            // LoadDataSet created or filled.
            DataTable = DataSet.Tables[TableName];
        }
        public void GetDataByFR_KEY(string fr_key)
        {
            string sqlStr = LoadSqlStr(Tables.Asm_Assets.Asm_Assets_GetDataByFR_KEY, fr_key, Tables.EXECUTE.EMPTY);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlStr);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        public void GetDataByPr_Organization_ID(string Pr_organization)
        {
            string sqlStr = LoadSqlStr(Tables.Asm_Assets.GetDataByPr_Organization_ID, Pr_organization, Tables.EXECUTE.EMPTY);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlStr);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
    }
}
