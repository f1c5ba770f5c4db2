/*
 * Maps the DM_CONTRACT_TYPE table onto the ObjectBase record framework. Each constructor either
 * loads all rows, skips loading, or binds to a supplied DataSet, and then builds the column
 * metadata through LoadFields. Both delete paths first query HR_EMPLOYEE_CONTRACT for references
 * to the contract type and throw a GARRERIAException listing the referencing EMPLOYEE_ID values.
 * The base delete runs only when no reference is found. The static helpers each run one query
 * through garreriaMain.DbMain and return "", 0 or false when nothing matches. AddNew uses
 * Get_No_Order to number a new row one past the current maximum ORDER_NUMBER.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
namespace GARRERIA.ShareBusiness.HR
{
    public class Dm_Contract_Type : ObjectBase
    {
        #region Construktor

        /// <summary>
        /// LoadData runs before LoadFields, so rows are read from the database before the field
        /// list is built.
        /// </summary>
        public Dm_Contract_Type(GARRERIAMain ftsmain)
            : base(ftsmain, "DM_CONTRACT_TYPE")
        {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// When isempty is true, the load query is skipped but the field metadata is still
        /// registered; when false, this matches the single-argument constructor.
        /// </summary>
        public Dm_Contract_Type(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "DM_CONTRACT_TYPE")
        {
            if (!isempty)
                LoadData();
            LoadFields();
        }
        /// <summary>
        /// Works on a DataSet the caller already holds, so no rows are queried here.
        /// </summary>
        public Dm_Contract_Type(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "DM_CONTRACT_TYPE") { LoadFields(); }

        /// <summary>
        /// Passes both the caller's table name and "DM_CONTRACT_TYPE" to the base constructor.
        /// </summary>
        public Dm_Contract_Type(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "DM_CONTRACT_TYPE") { LoadFields(); }

        #endregion
        #region Function Override
        public override void LoadFields()
        {
            // Assigns a new list on every call, so calling LoadFields again replaces the entries
            // instead of appending duplicates.
            FieldCollection = new List<FieldInfo>();
            // The final true flag is set only for CONTRACT_TYPE_ID, the column the delete
            // overrides use as the key.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONTRACT_TYPE_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONTRACT_TYPE_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONTRACT_TYPE_NAME_EN", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONTRACT_TYPE_NAME_OTHER", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORDER_NUMBER", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_OFFICIAL", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_OUTSOURCE", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_SABBATICAL", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONTRACT_PERIOD", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DUTY_RATE", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE", DbType.Int16, false));
        }
        public override void SetRole()
        {
            // Ties this object to the DM_CONTRACT_TYPE entry of the function collection used for
            // role checks.
            GARRERIAFunction = GARRERIAFunctionCollection.DM_CONTRACT_TYPE;
        }
        /// <summary>
        /// Validate delete data    
        /// </summary>
        /// <param name="id">Primary Key</param>
        public override void DeleteInData(object id)
        {
            // Accumulates EMPLOYEE_ID values, each followed by a comma, for the error message.
            string LOGIN_NAMES = string.Empty;
            string _sqlSelect = "select EMPLOYEE_ID from HR_EMPLOYEE_CONTRACT where CONTRACT_TYPE_ID = " + GARRERIAMain.BuildParameterName("CONTRACT_TYPE_ID");
            DbCommand dbcmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(_sqlSelect);
            // The key is bound as a string parameter rather than pasted into the SQL; a null id
            // throws NullReferenceException before any query runs.
            this.GARRERIAMain.DbMain.AddInParameter(dbcmd, "CONTRACT_TYPE_ID", DbType.String, id.ToString());
            DataTable dtb = this.GARRERIAMain.DbMain.LoadDataTable(dbcmd, "HR_EMPLOYEE_CONTRACT");
            // Any referencing contract blocks the delete. For example, contracts for E1 and E2
            // produce "...WITH_NUM_EMPLOYEE:2LIST_EMPLOYEE:E1,E2,".
            if (dtb.Rows.Count > 0)
            {
                foreach (DataRow dr in dtb.Rows)
                {
                    LOGIN_NAMES += dr["EMPLOYEE_ID"].ToString() + ",";
                }
                throw new GARRERIAException(null, "CONTRACT_TYPE_ID_EXISTING_IN_HR_EMPLOYEE_CONTRACT_WITH_NUM_EMPLOYEE:" + dtb.Rows.Count.ToString() + "LIST_EMPLOYEE:" + LOGIN_NAMES, this.TableName, "CONTRACT_TYPE_ID", 0);
            }
            // Reached only when HR_EMPLOYEE_CONTRACT returned no rows for this key.
            base.DeleteInData(id);
        }

        /// <summary>
        /// Validate delete data    
        /// </summary>
        /// <param name="row">Row to delete</param>
        public override void DeleteRow(DataRow row)
        {
            // Same guard as DeleteInData, but the key comes from the row's CONTRACT_TYPE_ID
            // column; a DBNull key becomes "".
            string LOGIN_NAMES = string.Empty;
            string _sqlSelect = "select EMPLOYEE_ID from HR_EMPLOYEE_CONTRACT where CONTRACT_TYPE_ID = " + GARRERIAMain.BuildParameterName("CONTRACT_TYPE_ID");
            DbCommand dbcmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(_sqlSelect);
            this.GARRERIAMain.DbMain.AddInParameter(dbcmd, "CONTRACT_TYPE_ID", DbType.String, row["CONTRACT_TYPE_ID"].ToString());
            DataTable dtb = this.GARRERIAMain.DbMain.LoadDataTable(dbcmd, "HR_EMPLOYEE_CONTRACT");
            if (dtb.Rows.Count > 0)
            {
                foreach (DataRow dr in dtb.Rows)
                {
                    LOGIN_NAMES += dr["EMPLOYEE_ID"].ToString() + ",";
                }
                throw new GARRERIAException(null, "CONTRACT_TYPE_ID_EXISTING_IN_HR_EMPLOYEE_CONTRACT_WITH_NUM_EMPLOYEE:" + dtb.Rows.Count.ToString() + "LIST_EMPLOYEE:" + LOGIN_NAMES, this.TableName, "CONTRACT_TYPE_ID", 0);
            }
            // The row is handed to the base only after the reference check passes.
            base.DeleteRow(row);
        }
        /// <summary>
        /// Validate business rules before save data
        /// </summary>
        public override void CheckBusinessRules()
        {
            // Adds no contract-type rules of its own; validation is entirely the base's.
            base.CheckBusinessRules();
        }
        #endregion
        #region Business
        public static string GETCONTRACT_TYPE_ID(GARRERIAMain garreriaMain)
        {
            // TOP 1 with ORDER BY ORDER_NUMBER returns the type with the lowest order number. An
            // empty table returns "".
            DataTable dt = garreriaMain.DbMain.LoadDataTable(garreriaMain.DbMain.GetSqlStringCommand("select TOP 1 CONTRACT_TYPE_ID FROM DM_CONTRACT_TYPE ORDER BY ORDER_NUMBER"), "DM_CONTRACT_TYPE");
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0]["CONTRACT_TYPE_ID"].ToString();
            }
            return "";
        }

        public override DataRow AddNew()
        {
            // Starts from the base's new row and then sets defaults: blank ID and name, plus
            // IS_SABBATICAL set to 1.
            DataRow row = base.AddNew();
            row["CONTRACT_TYPE_ID"] = "";
            row["CONTRACT_TYPE_NAME"] = "";
            // The maximum is read from the database, not from the in-memory table. If the stored
            // maximum is 7 the new row gets 8, and an empty table gives 1. Rows added but not yet
            // saved are not counted, so two AddNew calls before a save get the same number.
            row["ORDER_NUMBER"] = Get_No_Order(this.GARRERIAMain) + 1;
            row["IS_SABBATICAL"] = 1;
            // Ends the edit on the row so the default values are committed before it is returned.
            row.EndEdit();
            return row;
        }

        /// <summary>
        /// Returns the name from the first matching row, or "" when the ID doesn't exist.
        /// </summary>
        public static string GETCONTRACT_TYPE_NAME(GARRERIAMain garreriaMain, string contract_id)
        {
            string sql = "select CONTRACT_TYPE_NAME FROM DM_CONTRACT_TYPE where CONTRACT_TYPE_ID=" + garreriaMain.BuildParameterName("CONTRACT_TYPE_ID");
            DbCommand dbCmd = garreriaMain.DbMain.GetSqlStringCommand(sql);
            garreriaMain.DbMain.AddInParameter(dbCmd, "CONTRACT_TYPE_ID", DbType.String, contract_id);
            DataTable tbl = garreriaMain.DbMain.LoadDataTable(dbCmd, "DM_CONTRACT_TYPE");
            if (tbl.Rows.Count > 0)
            {
                return tbl.Rows[0]["CONTRACT_TYPE_NAME"].ToString();

            }
            return "";

        }
        /// <summary>
        /// Same lookup as GETCONTRACT_TYPE_NAME, but it reads the CONTRACT_TYPE_NAME_EN column.
        /// </summary>
        public static string GETCONTRACT_TYPE_NAME_EN(GARRERIAMain garreriaMain, string contract_id)
        {
            string sql = "select CONTRACT_TYPE_NAME_EN FROM DM_CONTRACT_TYPE where CONTRACT_TYPE_ID=" + garreriaMain.BuildParameterName("CONTRACT_TYPE_ID");
            DbCommand dbCmd = garreriaMain.DbMain.GetSqlStringCommand(sql);
            garreriaMain.DbMain.AddInParameter(dbCmd, "CONTRACT_TYPE_ID", DbType.String, contract_id);
            DataTable tbl = garreriaMain.DbMain.LoadDataTable(dbCmd, "DM_CONTRACT_TYPE");
            if (tbl.Rows.Count > 0)
            {
                return tbl.Rows[0]["CONTRACT_TYPE_NAME_EN"].ToString();

            }
            return "";

        }
        /// <summary>
        /// Same lookup again, reading CONTRACT_TYPE_NAME_OTHER.
        /// </summary>
        public static string GETCONTRACT_TYPE_NAME_OTHER(GARRERIAMain garreriaMain, string contract_id)
        {
            string sql = "select CONTRACT_TYPE_NAME_OTHER FROM DM_CONTRACT_TYPE where CONTRACT_TYPE_ID=" + garreriaMain.BuildParameterName("CONTRACT_TYPE_ID");
            DbCommand dbCmd = garreriaMain.DbMain.GetSqlStringCommand(sql);
            garreriaMain.DbMain.AddInParameter(dbCmd, "CONTRACT_TYPE_ID", DbType.String, contract_id);
            DataTable tbl = garreriaMain.DbMain.LoadDataTable(dbCmd, "DM_CONTRACT_TYPE");
            if (tbl.Rows.Count > 0)
            {
                return tbl.Rows[0]["CONTRACT_TYPE_NAME_OTHER"].ToString();

            }
            return "";

        }
        /// <summary>
        /// Check Contract_Type_ID trong Dm_Contract_Type
        /// </summary>
        public static string Get_Contract_Type_ID(GARRERIAMain garreriaMain, string contract_id, string contractFilter)
        {
            // Only contract_id is bound as a parameter; contractFilter is inserted as-is inside IN
            // ( ), so it must already be a valid SQL value list such as 'A','B'. The result is the
            // name only when the ID both exists and is in that list; otherwise it is "".
            string sql = "SELECT CONTRACT_TYPE_NAME FROM DM_CONTRACT_TYPE WHERE CONTRACT_TYPE_ID="+ garreriaMain.BuildParameterName("CONTRACT_TYPE_ID") +" AND CONTRACT_TYPE_ID IN ( " + contractFilter + " )";
            DbCommand dbCmd = garreriaMain.DbMain.GetSqlStringCommand(sql);
            garreriaMain.DbMain.AddInParameter(dbCmd, "CONTRACT_TYPE_ID", DbType.String, contract_id);
            DataTable tbl = garreriaMain.DbMain.LoadDataTable(dbCmd, "DM_CONTRACT_TYPE");
            if (tbl.Rows.Count > 0)
            {
                return tbl.Rows[0]["CONTRACT_TYPE_NAME"].ToString();

            }
            return "";

        }
        public static int Get_No_Order(GARRERIAMain garreriaMain)
        {
            // MAX returns one row even on an empty table, with a NULL value.
            string sql = "SELECT MAX(ORDER_NUMBER) AS ORDER_NUMBER FROM DM_CONTRACT_TYPE";
            DbCommand dbCmd = garreriaMain.DbMain.GetSqlStringCommand(sql);

            DataTable tbl = garreriaMain.DbMain.LoadDataTable(dbCmd, "DM_CONTRACT_NO");
            if (tbl.Rows.Count > 0)
            {
                try
                {
                    // Convert.ToInt32 on DBNull throws InvalidCastException. The catch turns that
                    // into 0, so an empty table yields 0.
                    return Convert.ToInt32(tbl.Rows[0]["ORDER_NUMBER"]);
                }
                catch
                {
                    return 0;
                }

            }
            return 0;
        }

        public static string Get_ID_Type_TryWork(GARRERIAMain garreriaMain)
        {
            // Picks the first row whose IS_OFFICIAL equals '0'. There is no ORDER BY, so when
            // several rows qualify the database decides which one comes back.
            string sql = "select TOP 1 CONTRACT_TYPE_ID from DM_CONTRACT_TYPE where IS_OFFICIAL = '0'";
            DbCommand dbCmd = garreriaMain.DbMain.GetSqlStringCommand(sql);
            DataTable dtb = garreriaMain.DbMain.LoadDataTable(dbCmd, "DM_CONTRACT");
            if (dtb.Rows.Count > 0)
            {
                return dtb.Rows[0]["CONTRACT_TYPE_ID"].ToString();
            }
            return "";
        }
        public static bool Check_Contact_Type_Is_Offical(GARRERIAMain garreriaMain, string contract_id)
        {
            string sql = "select TOP 1 CONTRACT_TYPE_ID from DM_CONTRACT_TYPE where CONTRACT_TYPE_ID = " + garreriaMain.BuildParameterName("CONTRACT_TYPE_ID") + " and IS_OFFICIAL =1 ";
            DbCommand dbCmd = garreriaMain.DbMain.GetSqlStringCommand(sql);
            garreriaMain.DbMain.AddInParameter(dbCmd, "CONTRACT_TYPE_ID", DbType.String, contract_id);
            // ExecuteScalar returns the first column of the first row. No match gives null, and
            // both null and DBNull map to false.
            Object obj = garreriaMain.DbMain.ExecuteScalar(dbCmd);
            if (obj != null && obj != DBNull.Value)
            {
                return true;
            }
            return false;
        }
        #endregion
    }
}
