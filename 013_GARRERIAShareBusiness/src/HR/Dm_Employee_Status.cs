/*
 * Maps the Dm_Employee_Status table onto ObjectBase with the same constructor pattern: load all
 * rows, skip loading, or bind to a given DataSet, then build field metadata. Deletes are refused
 * with a GARRERIAException when HR_EMPLOYEE_STATUS still references the status; only then does the
 * base delete run. The static helpers run parameterized single-row lookups and return "" when no
 * row matches.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data.Common;
namespace GARRERIA.ShareBusiness.HR
{
    public class Dm_Employee_Status : ObjectBase
    {
        #region Constructors
        /// <summary>
        /// Rows are loaded before LoadFields registers the column metadata.
        /// </summary>
        public Dm_Employee_Status(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Employee_Status")
        {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// When isempty is true, only the field metadata is set up and no rows are queried.
        /// </summary>
        public Dm_Employee_Status(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_Employee_Status")
        {
            if (!isempty)
                LoadData();
            LoadFields();
        }
        /// <summary>
        /// Binds to an existing DataSet; no query runs here.
        /// </summary>
        public Dm_Employee_Status(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "Dm_Employee_Status") { LoadFields(); }

        /// <summary>
        /// Both the caller's table name and "Dm_Employee_Status" are passed to the base.
        /// </summary>
        public Dm_Employee_Status(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, "Dm_Employee_Status") { LoadFields(); }
        #endregion
        public override void LoadFields()
        {
            // Rebuilt from a new list on each call; EMPLOYEE_STATUS_ID is the only field flagged
            // true, matching the key the delete checks use.
            this.FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_STATUS_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_STATUS_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_STATUS_NAME_EN", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_STATUS_NAME_OTHER", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_LEAVE_REASON", DbType.Int16, false));
        }
        public override void SetRole()
        {
            // Links the object to the DM_EMPLOYEE_STATUS function entry used for role checks.
            GARRERIAFunction = GARRERIAFunctionCollection.DM_EMPLOYEE_STATUS;
        }

        /// <summary>
        /// Validate delete data 
        /// </summary>
        /// <param name="id">Primary Key</param>
        public override void DeleteInData(object id)
        {
            // Collects the referencing EMPLOYEE_ID values as a comma-terminated list for the error
            // text.
            string LOGIN_NAMES = string.Empty;
            string _sqlSelect = "select EMPLOYEE_ID from HR_EMPLOYEE_STATUS where EMPLOYEE_STATUS_ID = " + GARRERIAMain.BuildParameterName("EMPLOYEE_STATUS_ID");
            DbCommand dbcmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(_sqlSelect);
            // A null id throws on ToString before the reference query runs.
            this.GARRERIAMain.DbMain.AddInParameter(dbcmd, "EMPLOYEE_STATUS_ID", DbType.String, id.ToString());
            DataTable dtb = this.GARRERIAMain.DbMain.LoadDataTable(dbcmd, "HR_EMPLOYEE_STATUS");
            // Any reference blocks the delete. For example, rows for E7 and E9 give
            // "...WITH_NUM_EMPLOYEE:2LIST_EMPLOYEE:E7,E9,".
            if (dtb.Rows.Count > 0)
            {
                foreach (DataRow dr in dtb.Rows)
                {
                    LOGIN_NAMES += dr["EMPLOYEE_ID"].ToString() + ",";
                }
                throw new GARRERIAException(null, "EMPLOYEE_STATUS_ID_EXISTING_IN_HR_EMPLOYEE_STATUS_WITH_NUM_EMPLOYEE:" + dtb.Rows.Count.ToString() + "LIST_EMPLOYEE:" + LOGIN_NAMES, this.TableName, "EMPLOYEE_STATUS_ID", 0);
            }
            // Only reached when no employee status row uses this ID.
            base.DeleteInData(id);
        }

        /// <summary>
        /// Validate delete data    
        /// </summary>
        /// <param name="row">Row to delete</param>
        public override void DeleteRow(DataRow row)
        {
            // Same guard as DeleteInData; the key is read from the row, and DBNull becomes "".
            string LOGIN_NAMES = string.Empty;
            string _sqlSelect = "select EMPLOYEE_ID from HR_EMPLOYEE_STATUS where EMPLOYEE_STATUS_ID = " + GARRERIAMain.BuildParameterName("EMPLOYEE_STATUS_ID");
            DbCommand dbcmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(_sqlSelect);
            this.GARRERIAMain.DbMain.AddInParameter(dbcmd, "EMPLOYEE_STATUS_ID", DbType.String, row["EMPLOYEE_STATUS_ID"].ToString());
            DataTable dtb = this.GARRERIAMain.DbMain.LoadDataTable(dbcmd, "HR_EMPLOYEE_STATUS");
            if (dtb.Rows.Count > 0)
            {
                foreach (DataRow dr in dtb.Rows)
                {
                    LOGIN_NAMES += dr["EMPLOYEE_ID"].ToString() + ",";
                }
                throw new GARRERIAException(null, "EMPLOYEE_STATUS_ID_EXISTING_IN_HR_EMPLOYEE_STATUS_WITH_NUM_EMPLOYEE:" + dtb.Rows.Count.ToString() + "LIST_EMPLOYEE:" + LOGIN_NAMES, this.TableName, "EMPLOYEE_STATUS_ID", 0);
            }
            // The base delete runs only after the reference query returns no rows.
            base.DeleteRow(row);
        }
        /// <summary>
        /// Validate business rules before save data
        /// </summary>
        public override void CheckBusinessRules()
        {
            // Delegates entirely to the base; no status-specific rules are added.
            base.CheckBusinessRules();
        }
        #region Business
        /// <summary>
        /// Lấy tên trạng thái trong bảng Dm_Employee_Status
        /// </summary>
        /// <returns>Tên trạng thái</returns>
        public static string GetEmployee_StatusName(string status_id, GARRERIAMain garreriaMain)
        {
            // Unlike the contract-type helpers, the ID comes before garreriaMain here. It returns
            // the first matching name, or "" when there is none.
            string sql = "select EMPLOYEE_STATUS_NAME from Dm_Employee_Status where EMPLOYEE_STATUS_ID="+garreriaMain.BuildParameterName("EMPLOYEE_STATUS_ID");
            DbCommand dbCmd = garreriaMain.DbMain.GetSqlStringCommand(sql);
            garreriaMain.DbMain.AddInParameter(dbCmd, "EMPLOYEE_STATUS_ID", DbType.String, status_id);
            DataTable tbl = garreriaMain.DbMain.LoadDataTable(dbCmd, "Dm_Employee_Status");
            string Employee_Status_Name = "";
            if (tbl.Rows.Count > 0)
            {
                Employee_Status_Name = tbl.Rows[0]["EMPLOYEE_STATUS_NAME"].ToString();
            }
            return Employee_Status_Name;
        }
        /// <summary>
        /// Lấy mã trạng thái trong bảng Dm_Employee_Status
        /// </summary>
        /// <returns>Mã trạng thái</returns>
        public static string GetEmployee_StatusID(string status_id, GARRERIAMain garreriaMain, string statusFilter)
        {
            // statusFilter is inserted verbatim into IN (...), so it must be a ready-made SQL
            // value list. The method returns status_id itself only when that ID exists and is also
            // in the list, which makes it a membership test.
            string sql = "SELECT EMPLOYEE_STATUS_ID FROM DM_EMPLOYEE_STATUS WHERE EMPLOYEE_STATUS_ID = "+garreriaMain.BuildParameterName("EMPLOYEE_STATUS_ID")+" AND EMPLOYEE_STATUS_ID IN (" + statusFilter + ")";
            DbCommand dbCmd = garreriaMain.DbMain.GetSqlStringCommand(sql);
            garreriaMain.DbMain.AddInParameter(dbCmd, "EMPLOYEE_STATUS_ID", DbType.String, status_id);
            DataTable tbl = garreriaMain.DbMain.LoadDataTable(dbCmd, "Dm_Employee_Status");
            // Despite the variable name, this holds the matched ID, not a name.
            string Employee_Status_Name = "";
            if (tbl.Rows.Count > 0)
            {
                Employee_Status_Name = tbl.Rows[0]["EMPLOYEE_STATUS_ID"].ToString();
            }
            return Employee_Status_Name;
        }
        /// <summary>
        /// Lấy tên trạng thái trong bảng Dm_Employee_Status
        /// </summary>
        /// <returns>Tên trạng thái</returns>
        public static string GetEmployee_Status_IsWorking(string status_id, GARRERIAMain garreriaMain)
        {
            // The fixed condition EMPLOYEE_STATUS_ID = 'DLV' means any other status_id returns "";
            // for that one ID, its name is returned.
            string sql = "SELECT EMPLOYEE_STATUS_NAME FROM DM_EMPLOYEE_STATUS WHERE EMPLOYEE_STATUS_ID = " + garreriaMain.BuildParameterName("EMPLOYEE_STATUS_ID") + " AND EMPLOYEE_STATUS_ID = 'DLV'";
            DbCommand dbCmd = garreriaMain.DbMain.GetSqlStringCommand(sql);
            garreriaMain.DbMain.AddInParameter(dbCmd, "EMPLOYEE_STATUS_ID", DbType.String, status_id);
            DataTable tbl = garreriaMain.DbMain.LoadDataTable(dbCmd, "DM_EMPLOYEE_STATUS");
            string Employee_Status_Name = "";
            if (tbl.Rows.Count > 0)
            {
                Employee_Status_Name = tbl.Rows[0]["EMPLOYEE_STATUS_NAME"].ToString();
            }
            return Employee_Status_Name;
        }
        #endregion
    }
}
