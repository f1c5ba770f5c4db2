/*
 * Wraps the Crm_Customer_Contract_Pay table in a typed business object built on ObjectBase. A
 * constructor either queries the table through LoadData or wraps a DataSet the caller already
 * holds, and every constructor then calls LoadFields to register the column metadata. LoadData
 * builds its SELECT from the public condition and Pr_key_Contract fields, so callers set those and
 * then reload. LoadEmptyData fetches only the schema and adds the Hr_Employee lookup table through
 * LoadOtherDm.
 */
using System;
using System.Data;
using GARRERIA.Base.Systems;
using System.Data.Common;
namespace GARRERIA.HRMBusiness.CRM
{
    /// <summary>
    /// Diễn giải: Crm_Customer_Contract_Pay
    /// </summary>
    public class Crm_Customer_Contract_Pay : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Raw SQL predicate appended verbatim after "AND ", so it must not start with AND itself.
        /// Field initializers run before the constructor body, so a constructor's own LoadData
        /// always sees this empty.
        /// </summary>
        public String condition = String.Empty;
        /// <summary>
        /// Bound as a parameter, never concatenated. It only filters rows when condition is also
        /// non-empty.
        /// </summary>
        public String Pr_key_Contract = String.Empty;
        /// <summary>
        /// Crm_Customer_Contract_Pay
        /// </summary>
        public Crm_Customer_Contract_Pay(GARRERIAMain ftsmain) : base(ftsmain, "Crm_Customer_Contract_Pay")
        {
            // Both filters are still empty here, so the query is "Select * From
            // Crm_Customer_Contract_Pay Where 1 = 1 " and every row is loaded.
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Crm_Customer_Contract_Pay
        /// </summary>
        public Crm_Customer_Contract_Pay(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Crm_Customer_Contract_Pay")
        {
            // Passing true skips the query entirely; it does not call LoadEmptyData, so nothing in
            // this constructor assigns DataTable.
            if (isempty == false)
                LoadData();
            LoadFields();
        }
        /// <summary>
        /// Crm_Customer_Contract_Pay
        /// </summary>
        public Crm_Customer_Contract_Pay(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "Crm_Customer_Contract_Pay") { LoadFields(); }
        /// <summary>
        /// Crm_Customer_Contract_Pay
        /// </summary>
        public Crm_Customer_Contract_Pay(GARRERIAMain ftsmain, DataSet ds, String tablename) : base(ftsmain, ds, tablename, "Crm_Customer_Contract_Pay") { LoadFields(); }
        /// <summary>
        /// Loadfield
        ///  </summary>
        public override void LoadFields()
        {
            // Assigning a new list instead of adding to the old one keeps repeated calls from
            // registering a column twice.
            FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_key", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Fr_key_Hr_Employee", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Fr_key_Crm_Customer", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Fr_key_Crm_Customer_Contract", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Fr_key_Crm_Customer_Contract_Service", DbType.AnsiStringFixedLength, true));
            // All 18 columns are registered as AnsiStringFixedLength except Pay_time (DateTime),
            // Quater (String) and Service_paid_rate (Double).
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pay_time", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Quater", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Year", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Type", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sign", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Fr_key_Hr_Employee_APPRVINH", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REQ_ID", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REQ_FNC_Status", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REQ_OPN_Status", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SND_APPRVINH", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REASON", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Fr_key_Crm_Project", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Service_paid_rate", DbType.Double, true));
        }
        /// <summary>
        /// LoadData
        /// </summary>
        public override void LoadData()
        {
            // "1 = 1" lets every optional filter begin with AND.
            String strSql = "Select * From Crm_Customer_Contract_Pay Where 1 = 1 ";
            if (condition != null)
                if (!condition.Equals(""))
                {
                    if (condition != null)
                        strSql += "AND " + condition;
                }
            // Example: with condition "Year = '2020'" and a non-empty key, the SQL ends "Where 1 =
            // 1 AND Year = '2020' AND Pr_key = @Pr_key_Contract". With an empty condition, no
            // Pr_key clause is added.
            if (Pr_key_Contract != null)
                if (!Pr_key_Contract.Equals(""))
                {
                    if (condition != null)
                        if (!condition.Equals(""))
                            if (condition != null)
                                strSql += " AND Pr_key = @Pr_key_Contract";
                }
            DbCommand sqlCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            // The parameter is added whenever Pr_key_Contract is non-empty, independent of the
            // check on condition above.
            if (Pr_key_Contract != null)
                if (!Pr_key_Contract.Equals(""))
                    GARRERIAMain.DbMain.AddInParameter(sqlCommand, FieldInfoHelper.GetQParram("Pr_key"), DbType.AnsiStringFixedLength, Pr_key_Contract);
            // Load data into datase
            GARRERIAMain.DbMain.LoadDataSet(sqlCommand, DataSet, this.TableName);
            // LoadDataSet fills a table named TableName, which is then exposed as DataTable for
            // row access.
            DataTable = DataSet.Tables[this.TableName];
        }
        public override void LoadEmptyData()
        {
            // "1 = 2" matches no rows, so only the column schema is loaded and new rows can be
            // added against it.
            String strSql = "Select * From Crm_Customer_Contract_Pay WHERE 1 = 2 ";
            DbCommand sqlCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            // Load data into datase
            GARRERIAMain.DbMain.LoadDataSet(sqlCommand, DataSet, this.TableName);
            DataTable = DataSet.Tables[this.TableName];
            // Gọi đến lệnh Load dữ liệu của các đối tượng khác
            LoadOtherDm();
        }
        /// <summary>
        /// The IndexOf check makes this safe to call more than once, because it loads Hr_Employee
        /// only if the DataSet lacks that table.
        /// </summary>
        public override void LoadOtherDm()
        {
            // Load Bảng danh mục Hr_Employee
            if (DataSet.Tables.IndexOf("Hr_Employee") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Employee", "THANHVIEN", "Employee_Code");
        }
    }
}
