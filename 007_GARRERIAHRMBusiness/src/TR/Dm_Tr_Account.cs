/*
 * Maintains the dm_tr_account table of bank accounts through the ObjectBase framework. The
 * constructors pass the table name to the base, optionally load its rows, and always register the
 * column list that LoadFields builds. Before saving, CheckBusinessRules rejects added or modified
 * rows that have a blank bank_code. Three static helpers look up a bank's name, swift code or
 * address for an account number through database scalar functions, without needing an instance.
 * LoadOtherDm adds the related dm_tr_account and hrm_bank_bridge lookup tables to the shared
 * DataSet when they are not already there.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.TR;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.TR
{
	/// <summary>
    /// Class Dm_Tr_Account, kế thừa ObjectBase.
	/// </summary>
	public class Dm_Tr_Account : ObjectBase 
	{
		/// <summary>
		/// contructor of Dm_Tr_Account Class
		/// </summary>
		public Dm_Tr_Account(GARRERIAMain ftsmain) : base (ftsmain, "dm_tr_account")
		{
            LoadData();
            LoadFields();
        }

        /// <summary>
        ///  contructor of Dm_Tr_Account
        /// </summary>
        public Dm_Tr_Account(GARRERIAMain ftsmain, Boolean isempty) : base(ftsmain, "dm_tr_account")
        {
            // With isempty true the object starts without rows from the database, yet its column
            // list is still built so rows can be added and validated.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Các cột trong table
        /// </summary>
        public override void LoadFields()
        {

            // The collection is replaced on each call rather than appended to, so calling
            // LoadFields twice does not duplicate columns. All eight columns are strings; the
            // first five pass false as the last argument, while cashier_account, description and
            // notused pass true.
            this.FieldCollection = new List<FieldInfo>();

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "account_no", DbType.String,false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "bank_name", DbType.String,false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "bank_code", DbType.String,false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "bank_address", DbType.String,false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "default_currency", DbType.String,false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "cashier_account", DbType.String,true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "description", DbType.String,true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "notused", DbType.String,true));
        }


		/// <summary>
		/// Check các điều kiện ràng buộc trước khi lưu dữ liệu
		/// </summary>
		public override void CheckBusinessRules()
		{

            foreach (DataRow dr in this.DataTable.Rows)
            {
                // Only Added and Modified rows are checked; unchanged, deleted and other rows pass
                // without validation.
                if (!(dr.RowState == DataRowState.Unchanged))
                {
                    switch (dr.RowState)
                    {
                        case DataRowState.Modified:
                        case DataRowState.Added:
                            //Bank code không được phép null
                            if (string.Equals(dr["bank_code"].ToString().Trim(), string.Empty))
                            {
                                // Validation stops at the first offending row. A DBNull or
                                // whitespace-only bank_code becomes an empty string after ToString
                                // and Trim, so both are rejected here.
                                throw new GARRERIAException("bankcode not null");
                            }
                       break;
                    }
                }
            }
        }

        public static String GetBankName(String Account_No, GARRERIA.Base.Systems.GARRERIAMain garreriaMain)
        {
            // An empty account number returns an empty string without querying the database.
            if (Account_No.Length == 0)
            {
                return string.Empty;
            }
            // The lookup is done by the database function fbankname, with the account number bound
            // as a parameter rather than concatenated into the SQL text.
            string _sql = "select dbo.fbankname(@account_no) ";
            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(_sql);
            garreriaMain.DbMain.AddInParameter(cmd, "@account_no", DbType.String, Account_No);
            object name = garreriaMain.DbMain.ExecuteScalar(cmd).ToString();
            if (name != null && name != DBNull.Value)
            {
                return name.ToString();
            }
            return string.Empty;
        }
        /// <summary>
        /// Same pattern as GetBankName, but asks fbankswiftcode for the bank's swift code.
        /// </summary>
        public static String GetBankSwiftCode(String Account_No, GARRERIA.Base.Systems.GARRERIAMain garreriaMain)
        {
            if (Account_No.Length == 0)
            {
                return string.Empty;
            }
            string _sql = "select dbo.fbankswiftcode(@account_no) ";
            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(_sql);
            garreriaMain.DbMain.AddInParameter(cmd, "@account_no", DbType.String, Account_No);
            object name = garreriaMain.DbMain.ExecuteScalar(cmd).ToString();
            if (name != null && name != DBNull.Value)
            {
                return name.ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Same pattern again, using fbankaddress to return the bank address for the account.
        /// </summary>
        public static String GetBankAddress(String Account_No, GARRERIA.Base.Systems.GARRERIAMain garreriaMain)
        {
            if (Account_No.Length == 0)
            {
                return string.Empty;
            }
            string _sql = "select dbo.fbankaddress(@account_no) ";
            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(_sql);
            garreriaMain.DbMain.AddInParameter(cmd, "@account_no", DbType.String, Account_No);
            object name = garreriaMain.DbMain.ExecuteScalar(cmd).ToString();
            if (name != null && name != DBNull.Value)
            {
                return name.ToString();
            }
            return string.Empty;
        }

        public override void LoadOtherDm()
        {
            // Selects the currency, description and number of the account whose account_no equals
            // the current user's OrganizationID. Single quotes in that value are doubled because
            // it is formatted directly into the SQL string.
            string req = string.Format("select dm_tr_account.default_currency,dm_tr_account.description," +
                                       "dm_tr_account.account_no from dm_tr_account where dm_tr_account.account_no ='{0}'", this.GARRERIAMain.UserInfo.OrganizationID.ToString().Replace("'", "''"));

            // Each table is loaded only if the DataSet lacks it, so repeated calls keep the tables
            // already loaded instead of querying again.
            if (this.DataSet.Tables.IndexOf("dm_tr_account") < 0)
            {
                DataTable dm_tr_account = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "dm_tr_account", "dm_tr_account", req);
            }

            if (this.DataSet.Tables.IndexOf("hrm_bank_bridge") < 0)
            {
                // hrm_bank_bridge is loaded in full, with no filter.
                DataTable hrm_bank_bridge = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "hrm_bank_bridge", "hrm_bank_bridge", "SELECT *  FROM hrm_bank_bridge");
            }
        }
    }
}
