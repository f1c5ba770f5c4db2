/*
 * Keeps one table of grid display configuration rows on top of ObjectBase: the constructor may
 * load the rows and always declares the field list. LoadData gets query text from RunQuery and
 * SelectQueryParameter, fills the shared DataSet under TableName and points DataTable at the
 * result. InsertConfig runs one fixed statement against the same database.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness
{
    public class Grid_Display_Configs : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// With isempty true, no database read happens and the object has its fields declared but
        /// no rows; when both run, LoadData comes before LoadFields.
        /// </summary>
        public Grid_Display_Configs(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty) : base(ftsmain, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(10788))
        {
            if (!isempty)
                LoadData();
            LoadFields();
        }
        public override void LoadFields()
        {
            // Declares eight columns of TableName; each DbType comes from casting a looked-up
            // integer, and the same false flag is passed for every field.
            this.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>
            {
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7285), (DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(2176), false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7298), (DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(2184), false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7321), (DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(2192), false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7342), (DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(2200), false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7365), (DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(2208), false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7386), (DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(2216), false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7411), (DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(2224), false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7436), (DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(2232), false)
            };
            ExcludedFieldList = "";
        }
        public override void LoadData()
        {
            // The ?? guard hands GetSqlStringCommand an empty string if RunQuery ever yields null.
            var query = RunQuery("") ?? "";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            // Clearing the existing table first keeps a reload from adding rows on top of the
            // previous load in the same DataSet table.
            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            // Points DataTable at the DataSet's table, because before the first load it may still
            // be null.
            DataTable = DataSet.Tables[TableName];
            // Marks every loaded row as unchanged, so a fresh load carries no pending inserts or
            // edits.
            DataTable.AcceptChanges();
            LoadOtherDm();
        }
        /// <summary>
        /// Joins seven pieces: fixed text, the text from SelectQueryParameter, fixed text, the
        /// where argument, fixed text, TableName and closing text. With the default empty where, as
        /// in LoadData, that slot adds nothing.
        /// </summary>
        string RunQuery(string where = "")
        {
            var sqlCommand = new[]{
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7461),
                SelectQueryParameter(),
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7522),
                where,
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7551),
                TableName,
                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7582)
            };
            return string.Concat(sqlCommand);
        }
        string SelectQueryParameter()
        {
            return A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7738);
        }
        /// <summary>
        /// Executes one fixed statement with no parameters and does not reload DataTable, so a
        /// caller must call LoadData to see the new rows.
        /// </summary>
        public void InsertConfig()
        {
            string query = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(8150);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            int rowsaffect = GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
        }
    }
}
