/*
 * Manages contract-type catalog rows through the ObjectBase data object. Constructors either load
 * rows from the database, start empty, or wrap a supplied DataSet, and each one then registers
 * column metadata through LoadFields. Deletes, whether by id or by row, first query for contracts
 * that reference the type and throw with their codes if any exist; only then do they defer to the
 * base delete. CheckBusinessRules rejects ids containing quote, backslash, tab or CRLF text. The
 * static helpers build one-parameter lookups by appending a provider-specific parameter name to
 * SQL text, and return the first row's value or an empty string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;
using System.Data.Common;
using System.Transactions;
using GARRERIA.Base.Security;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Dm_Contract_Type : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Loads rows first and then registers the field metadata for this table.
        /// </summary>
        public Dm_Contract_Type(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Contract_Type")
        {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// With isempty true, LoadData is skipped, so the object starts without loaded rows but
        /// still gets its field metadata.
        /// </summary>
        public Dm_Contract_Type(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_Contract_Type")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Wraps a DataSet supplied by the caller; nothing is loaded from the database here.
        /// </summary>
        public Dm_Contract_Type(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Dm_Contract_Type")
        {
            LoadFields();
        }

        /// <summary>
        /// Passes the caller's tablename to the base together with the fixed object name, then
        /// registers fields as the other constructors do.
        /// </summary>
        public Dm_Contract_Type(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "Dm_Contract_Type")
        {
            LoadFields();
        }

        #region "LoadFields"
        public override void LoadFields()
        {
            // The list is rebuilt on every call, so a second call replaces the registered fields
            // rather than appending to them.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Contract_Type_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Contract_Type_Name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Contract_Type_Name_En", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Contract_Type_Name_Other", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Contract_Type_Remarks", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Contract_Type_Max", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Contract_Type_Unitname", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Contract_Unit_Type", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "No_Order", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_Official", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Id_Trywork", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_Insurance", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_hand_pay_sub", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_not_pay_OT", DbType.Int32, true));
            // Insurance_Salary_Factor is the only Double column. The numeric flags are Int32,
            // while Is_Insurance and Id_Trywork are registered as String.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Insurance_Salary_Factor", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_Worker", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Mobiphone_Atm", DbType.Int32, true));

        }
        #endregion

        #region "NewFunctionSecurity"
        public override void SetRole()
        {
            // The flag picks one of two permission catalogs, and each call sets only one of
            // mMIRORIAFunction or GARRERIAFunction.
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_CONTRACT_TYPE;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.DM_CONTRACT_TYPE;
            }
        }
        #endregion

        public override void DeleteInData(object id)
        {
            string str = string.Empty;
            // The placeholder is appended to the check query, and the id is bound as a parameter
            // value rather than spliced into the SQL text.
            string strChk = SQLString.Contract_Type_Check;
            strChk = strChk + GARRERIAMain.BuildParameterName("Contract_Type_ID");
            DbCommand cmdchk = GARRERIAMain.DbMain.GetSqlStringCommand(strChk);
            GARRERIAMain.DbMain.AddInParameter(cmdchk, "Contract_Type_ID", DbType.String, id.ToString());
            DataTable tblchk = GARRERIAMain.DbMain.LoadDataTable(cmdchk, "tblTemp");
            // Any referencing contract blocks the delete and the base delete is never reached.
            // Each Contract_Code is followed by " ,", so codes A and B give "A ,B ," in the
            // message with the count 2.
            if (tblchk.Rows.Count > 0)
            {
                foreach (DataRow row in tblchk.Rows)
                {
                    str = str + row["Contract_Code"].ToString() + " ,";
                }
                throw new GARRERIAException(null, "Không thể xóa được loại hợp đồng này do đã có " + tblchk.Rows.Count.ToString() + " hợp đồng "
                    + str, TableName, "Contract_Type_ID", 0);
            }
            // Reached only when the check query returned no rows.
            base.DeleteInData(id);
        }

        /// <summary>
        /// Xóa record theo dòng
        /// </summary>
        /// <param name="row"></param>
        public override void DeleteRow(DataRow row)
        {
            // Runs the same reference check as DeleteInData, but reads the id from the row's own
            // Contract_Type_ID column.
            string str = string.Empty;
            string strChk = SQLString.Contract_Type_Check;
            strChk = strChk + this.GARRERIAMain.BuildParameterName("Contract_Type_ID");
            DbCommand cmdchk = GARRERIAMain.DbMain.GetSqlStringCommand(strChk);
            GARRERIAMain.DbMain.AddInParameter(cmdchk, "Contract_Type_ID", DbType.String, row["Contract_Type_ID"].ToString());
            DataTable tblchk = GARRERIAMain.DbMain.LoadDataTable(cmdchk, "tblTemp");
            if (tblchk.Rows.Count > 0)
            {
                foreach (DataRow r in tblchk.Rows)
                {
                    str = str + r["Contract_Code"].ToString() + " ,";
                }
                throw new GARRERIAException(null, "Không thể xóa được loại hợp đồng này do đã có " + tblchk.Rows.Count.ToString() + " hợp đồng "
                    + str, TableName, "Contract_Type_ID", 0);
            }
            base.DeleteRow(row);

        }

        /// <summary>
        /// Kiem tra business role 
        /// </summary>
        public override void CheckBusinessRules()
        {
            // Base rules run first, so their failures surface before the id character check.
            base.CheckBusinessRules();

            // index advances for every row, including deleted ones, so the value reported in the
            // exception matches the row's position in DataTable.Rows.
            int index = 0;
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    // Tests for the two-character CRLF sequence as one unit. The first offending
                    // row throws, and later rows are not checked.
                    if (row[this.IdField].ToString().Contains("'") || row[this.IdField].ToString().Contains("\"")
                        || row[this.IdField].ToString().Contains("\\") || row[this.IdField].ToString().Contains("\t")
                        || row[this.IdField].ToString().Contains("\r\n"))
                        throw new GARRERIAException(null,
                           "ERROR_CHECK_CODE",
                           this.TableName,
                           this.IdField,
                           index,
                           " ' ' \" \\ \t \r\n ");
                }
                index++;
            }
        }

        #region "Static Publics Function"

        /// <summary>
        /// Không bắt exception cho functions này
        /// </summary>
        /// <returns></returns>
        public static string GETCONTRACT_TYPE_ID(GARRERIAMain garreriaMain)
        {
            // Reuses a query defined on Hr_Contract. Database errors are not caught and propagate
            // to the caller; an empty result gives "".
            DataTable tbl = garreriaMain.DbMain.LoadDataTable(
                garreriaMain.DbMain.GetSqlStringCommand(Hr_Contract.GET_DESC_Contract_Type),
                "Dm_Contract_Type");
            if (tbl.Rows.Count > 0)
                return tbl.Rows[0]["Contract_Type_ID"].ToString();
            else
                return "";
        }
        public override DataRow AddNew()
        {
            // Fills the defaults on the new row. No_Order is the current value from Get_No_Order
            // plus one, so a reported 7 gives 8, and an empty result, which falls back to 1, gives
            // 2.
            DataRow newrow = base.AddNew();
            newrow["Contract_Type_ID"] = "";
            newrow["Contract_Type_Name"] = "";
            newrow["No_Order"] = Get_No_Order(this.GARRERIAMain) + 1;
            newrow["Is_Official"] = 1;
            newrow["Contract_Unit_Type"] = Hr_Contract_Unit_Type.MONTH;
            // Ends the edit so the default values are committed to the row.
            newrow.EndEdit();

            return newrow;
        }
        /// <summary>
        /// Không bắt lỗi ở function này
        /// </summary>
        public static string GETCONTRACT_TYPE_NAME(GARRERIAMain garreriaMain, string contract_id)
        {

            // Looks up by id and returns the Vietnamese-name column of the first match, or "" when
            // the id is unknown; exceptions propagate.
            string strSelect = SQLString.Contract_Type_Select_Name;
            strSelect = strSelect + garreriaMain.BuildParameterName("Contract_Type_ID");
            DbCommand cmdSelect = garreriaMain.DbMain.GetSqlStringCommand(strSelect);
            garreriaMain.DbMain.AddInParameter(cmdSelect, "Contract_Type_ID", DbType.String, contract_id);
            DataTable dtb = garreriaMain.DbMain.LoadDataTable(cmdSelect, "Dm_Contract_Type");
            if (dtb.Rows.Count > 0)
                return dtb.Rows[0]["Contract_Type_Name"].ToString();
            else
                return "";

        }
        /// <summary>
        /// Không bắt lỗi ở function này
        /// </summary>
        public static string GETCONTRACT_TYPE_NAME_EN(GARRERIAMain garreriaMain, string contract_id)
        {

            // Same lookup pattern as GETCONTRACT_TYPE_NAME, but reads Contract_Type_Name_En.
            string strSelect = SQLString.Contract_Type_Select_Name_EN;
            strSelect = strSelect + garreriaMain.BuildParameterName("Contract_Type_ID");
            DbCommand cmdSelect = garreriaMain.DbMain.GetSqlStringCommand(strSelect);
            garreriaMain.DbMain.AddInParameter(cmdSelect, "Contract_Type_ID", DbType.String, contract_id);
            DataTable dtb = garreriaMain.DbMain.LoadDataTable(cmdSelect, "Dm_Contract_Type");
            if (dtb.Rows.Count > 0)
                return dtb.Rows[0]["Contract_Type_Name_En"].ToString();
            else
                return "";

        }
        /// <summary>
        /// Không bắt lỗi ở function này
        /// </summary>
        public static string GETCONTRACT_TYPE_NAME_OTHER(GARRERIAMain garreriaMain, string contract_id)
        {

            // Same lookup pattern again, reading Contract_Type_Name_Other.
            string strSelect = SQLString.Contract_Type_Select_Name_Other;
            strSelect = strSelect + garreriaMain.BuildParameterName("Contract_Type_ID");
            DbCommand cmdSelect = garreriaMain.DbMain.GetSqlStringCommand(strSelect);
            garreriaMain.DbMain.AddInParameter(cmdSelect, "Contract_Type_ID", DbType.String, contract_id);
            DataTable dtb = garreriaMain.DbMain.LoadDataTable(cmdSelect, "Dm_Contract_Type");
            if (dtb.Rows.Count > 0)
                return dtb.Rows[0]["Contract_Type_Name_Other"].ToString();
            else
                return "";

        }

        public static string Get_Contract_Type_ID(GARRERIAMain garreriaMain, string contract_id, string contractFilter)
        {

            // The five pieces are joined with no separators added: a literal token, the parameter
            // name, a text fragment fetched by FindText, the caller's contractFilter inserted as
            // raw SQL, and a second fetched fragment after " And ". Any spacing between pieces
            // must therefore come from the pieces themselves.
            string[] strFind = new string[5];
            strFind[0] = "{CONTRACTTYPE.code}";
            strFind[1] = garreriaMain.BuildParameterName("Contract_Type_ID");
            strFind[2] = garreriaMain.FindText("TBLAV000", "strP_Search");
            strFind[3] = contractFilter;
            strFind[4] = " And " + garreriaMain.FindText("TBLASYS", "strLoadContract_Code");

            string strSQLQuery = string.Concat(strFind);
            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(strSQLQuery);
            // Only contract_id is bound as a parameter; contractFilter is already part of the
            // command text.
            garreriaMain.DbMain.AddInParameter(cmd, "Contract_Type_ID", DbType.String, contract_id);
            DataTable tbl = garreriaMain.DbMain.LoadDataTable(cmd, "Dm_Contract_Type");
            // Returns the Contract_Type_Name column of the first row, or "" when nothing matches.
            if (tbl.Rows.Count > 0)
                return tbl.Rows[0]["Contract_Type_Name"].ToString();
            else
                return "";
        }


        /// <summary>
        /// Lấy được cái lớn nhất hiện tại
        /// </summary>
        /// <param name="garreriaMain"></param>
        /// <returns></returns>
        public static int Get_No_Order(GARRERIAMain garreriaMain)
        {
            // The query takes no parameters, and only the No_Order column of its first row is
            // read.
            string strSQLQuery = SQLString.Get_No_Order;
            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(strSQLQuery);
            DataTable tbl = garreriaMain.DbMain.LoadDataTable(cmd, "temp");
            if (tbl.Rows.Count > 0)
            {
                // Any conversion failure, such as a DBNull value, is caught and falls back to 1,
                // the same value returned when no row comes back.
                try
                {
                    return Convert.ToInt32((tbl.Rows[0]["No_Order"]));
                }
                catch
                {
                    return 1;
                }
            }
            else
                return 1;
        }
        public static string Get_ID_Type_TryWork(GARRERIAMain garreriaMain)
        {
            // Returns the Contract_Type_ID of the first row the query yields, or "" when there is
            // none; exceptions propagate.
            string strSQLQuery = SQLString.Get_ID_Type_TryWork;
            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(strSQLQuery);
            DataTable tbl = garreriaMain.DbMain.LoadDataTable(cmd, "Id_Trywork");
            if (tbl.Rows.Count > 0)
            {
                return tbl.Rows[0]["Contract_Type_ID"].ToString();
            }
            else
                return "";
        }

        #endregion

        #region "Check is offical"
        /// <summary>
        /// is check is offical
        /// </summary>
        /// <param name="garreriaMain"></param>
        /// <returns></returns>
        public static bool Check_Contact_Type_Is_Offical(GARRERIAMain garreriaMain, string contract_id)
        {
            object officialValue;
            string strSQLQuery = SQLString.Get_IsOffical_ContactType;
            // The parameter name is appended directly to the SQL text. The query therefore
            // depends on how Get_IsOffical_ContactType ends.
            strSQLQuery = strSQLQuery + garreriaMain.BuildParameterName("Contract_Type_ID");

            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(strSQLQuery);
            garreriaMain.DbMain.AddInParameter(cmd, "Contract_Type_ID", DbType.String, contract_id);
            // ExecuteScalar returns the first column of the first row. That gives null when no row
            // matches, or DBNull when the column is null, and both cases count as official.
            // Otherwise only the value 1 is official, so 0 or 2 return false. A value
            // Convert.ToInt32 cannot parse throws, because nothing here catches it.
            officialValue = garreriaMain.DbMain.ExecuteScalar(cmd);
            if (officialValue != null && officialValue != DBNull.Value)
                return Convert.ToInt32(officialValue) == 1;
            else
                return true;
        }
        #endregion
    }
}
