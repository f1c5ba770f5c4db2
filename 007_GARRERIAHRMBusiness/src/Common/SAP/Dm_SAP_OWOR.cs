/*
 * Keeps a local copy of production orders in the SAP_OWOR table and refreshes it from a second
 * database, DBFTSERP. The constructors load the rows with positive issued quantity and then build
 * the field list. PROJECT_ID is a filter shared by LoadData and Update_OWOR, so it must be set
 * before either call. Update_OWOR reads the project's orders from DBFTSERP and reloads the
 * project's local rows into DataTable. It then updates each local row whose DOCENTRY matches a
 * DBFTSERP row and appends a new row for each order it does not find.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Linq;
using System.Data;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.Common.SAP
{
    public class Dm_SAP_OWOR : ObjectBase
    {
        /// <summary>
        /// LoadData and Update_OWOR both read this value, and when it is empty LoadData applies no
        /// project filter. The constructors load before a caller can set it, so a view limited to
        /// one project needs this set and then another call to LoadData.
        /// </summary>
        public string PROJECT_ID = "";
        /// <summary>
        /// Rows are loaded before the field list, and PROJECT_ID is still empty at this point, so
        /// every row with ISSUEQTY above zero is read.
        /// </summary>
        public Dm_SAP_OWOR(GARRERIAMain ftsmain) : base(ftsmain, "SAP_OWOR")
        {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// When isempty is true no query runs but the field list is still built, and in this class
        /// DataTable is assigned only by LoadData or Update_OWOR.
        /// </summary>
        public Dm_SAP_OWOR(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "SAP_OWOR")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        public Dm_SAP_OWOR(GARRERIAMain ftsmain, bool isempty,bool nodanhmuc) : base(ftsmain, "SAP_OWOR")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Replaces the field list with a new one on every call, one entry per column that
        /// Update_OWOR copies. DOCENTRY, RECID, the three quantities and the four dates get
        /// explicit types, while ORDER_STATUS, PROJECT_ID and ITEMCODE use the two-argument lookup.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DOCENTRY", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RECID", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORDER_STATUS"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PLANQTY", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMPTQTY", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ISSUEQTY", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATEDATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DUEDATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STARTDATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CLOSEDATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PROJECT_ID"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEMCODE"));
        }
        /// <summary>
        /// The department lookup is added to the shared DataSet only when NoDanhmuc is false and no
        /// ALLDEPARTMENT table exists yet, so repeated calls load it once.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf("ALLDEPARTMENT") < 0)
                {
                    var table = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "ALLDEPARTMENT", "DEPARTMENT_ID", "DEPARTMENT_NAME");
                }
            }
        }
        public override void LoadData()
        {
            // Example: with PROJECT_ID set to "12", the WHERE clause becomes [PROJECT_ID] =
            // @PROJECT_ID AND ISSUEQTY > 0. When PROJECT_ID is empty, only the ISSUEQTY filter
            // applies.
            var strQuery = SQLGlobal.CombineQuery("SELECT * FROM", TableName);
            if (!string.IsNullOrEmpty(PROJECT_ID))
            {
                // Only orders with issued quantity above zero are loaded, so an ERP order with
                // zero issued quantity is not in DataTable after this load.
                strQuery = SQLGlobal.CombineQuery(strQuery, "WHERE [PROJECT_ID] = @PROJECT_ID AND ISSUEQTY > 0");
            }
            else
            {
                strQuery = SQLGlobal.CombineQuery(strQuery, "WHERE ISSUEQTY > 0");
            }
                
            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strQuery);
            // The parameter is added only when the query has @PROJECT_ID, and
            // PROJECT_ID is a string passed as Int32, so a non-numeric value fails at execution.
            if (!string.IsNullOrEmpty(PROJECT_ID))
                GARRERIAMain.DbMain.AddInParameter(cmd, "PROJECT_ID", DbType.Int32, PROJECT_ID);
            // DataTable is null before the first load, so the clear is skipped then. On later
            // loads the existing table is emptied before the fill writes into the same DataSet
            // table name.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            // The reference is read back from the DataSet after the fill, so DataTable points at
            // the table that now holds the rows.
            DataTable = DataSet.Tables[TableName];
        }

        public void Update_OWOR()
        {
            // This read from DBFTSERP has no ISSUEQTY filter, so orders with zero issued quantity
            // are merged into the local table as well.
            string SQL = "  select * from SAP_OWOR where [PROJECT_ID] = @PROJECT_ID ";
            System.Data.Common.DbCommand cmd = GARRERIAMain.DBFTSERP.GetSqlStringCommand(SQL);
            GARRERIAMain.DBFTSERP.AddInParameter(cmd, "PROJECT_ID", DbType.Int32, PROJECT_ID);
            // dt is a separate table that is only read, and every write goes to DataTable.
            System.Data.DataTable dt = GARRERIAMain.DBFTSERP.LoadDataTable(cmd, "#DATATABLE");
            // The project's local orders are reloaded after the ERP read, whatever their issued
            // quantity, and the local table is cleared first, so rows edited
            // below are not saved here; the caller must persist DataTable to keep the refresh.
            var strLocal = SQLGlobal.CombineQuery(SQLGlobal.CombineQuery("SELECT * FROM", TableName), "WHERE [PROJECT_ID] = @PROJECT_ID");
            System.Data.Common.DbCommand cmdLocal = GARRERIAMain.DbMain.GetSqlStringCommand(strLocal);
            GARRERIAMain.DbMain.AddInParameter(cmdLocal, "PROJECT_ID", DbType.Int32, PROJECT_ID);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmdLocal, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            if (dt.Rows.Count > 0)
            {
                foreach (System.Data.DataRow row in dt.Rows)
                {
                    // Rows are matched by DOCENTRY; for example, a DBFTSERP row with DOCENTRY 5
                    // gives the filter DOCENTRY = 5. If several local rows match, only the first
                    // one is updated.
                    var Temp = DataTable.Select(string.Format("DOCENTRY = {0}", row["DOCENTRY"])).ToList();
                    if (Temp.Count > 0)
                    {
                        // For an existing row, every column except DOCENTRY is overwritten with
                        // the value from DBFTSERP, so local changes to these columns are replaced.
                        System.Data.DataRow rowNew = Temp[0];
                        // Convert.ToInt32, ToDecimal and ToDateTime throw on DBNull. RECID, the
                        // three quantities, CREATEDATE, DUEDATE and STARTDATE must therefore be
                        // non-null in the source row, and only CLOSEDATE has a DBNull branch.
                        rowNew["RECID"] = Convert.ToInt32(row["RECID"]);
                        rowNew["ORDER_STATUS"] = row["ORDER_STATUS"];
                        rowNew["PLANQTY"] = Convert.ToDecimal(row["PLANQTY"]);
                        rowNew["COMPTQTY"] = Convert.ToDecimal(row["COMPTQTY"]);
                        rowNew["ISSUEQTY"] = Convert.ToDecimal(row["ISSUEQTY"]);
                        // A DBNull close date is copied as DBNull, so an ERP order that is still
                        // open keeps its close date empty.
                        rowNew["CREATEDATE"] = Convert.ToDateTime(row["CREATEDATE"]);
                        rowNew["DUEDATE"] = Convert.ToDateTime(row["DUEDATE"]);
                        rowNew["STARTDATE"] = Convert.ToDateTime(row["STARTDATE"]);
                        rowNew["CLOSEDATE"] = row["CLOSEDATE"] == DBNull.Value ? DBNull.Value : Convert.ToDateTime(row["CLOSEDATE"]);
                        rowNew["PROJECT_ID"] = row["PROJECT_ID"];
                        rowNew["ITEMCODE"] = row["ITEMCODE"];
                    }
                    else
                    {
                        // No local row has this DOCENTRY, so a new row is built with the same
                        // column mapping plus DOCENTRY. It stays in the Added state until the
                        // table is saved.
                        System.Data.DataRow rowNew = DataTable.NewRow();
                        rowNew["DOCENTRY"] = Convert.ToInt32(row["DOCENTRY"]);
                        rowNew["RECID"] = Convert.ToInt32(row["RECID"]);
                        rowNew["ORDER_STATUS"] = row["ORDER_STATUS"];
                        rowNew["PLANQTY"] = Convert.ToDecimal(row["PLANQTY"]);
                        rowNew["COMPTQTY"] = Convert.ToDecimal(row["COMPTQTY"]);
                        rowNew["ISSUEQTY"] = Convert.ToDecimal(row["ISSUEQTY"]);
                        rowNew["CREATEDATE"] = Convert.ToDateTime(row["CREATEDATE"]);
                        rowNew["DUEDATE"] = Convert.ToDateTime(row["DUEDATE"]);
                        rowNew["STARTDATE"] = Convert.ToDateTime(row["STARTDATE"]);
                        rowNew["CLOSEDATE"] = row["CLOSEDATE"] == DBNull.Value ? DBNull.Value : Convert.ToDateTime(row["CLOSEDATE"]);
                        rowNew["PROJECT_ID"] = row["PROJECT_ID"];
                        rowNew["ITEMCODE"] = row["ITEMCODE"];
                        DataTable.Rows.Add(rowNew);
                    }
                }
            }
        }
    }
}
