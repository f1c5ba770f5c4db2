/*
 * Loads contract pay rate rows, together with employee name fields and the contract pay code, into
 * a shared DataSet table for the ObjectBase layer. The SQL comes from constants and is shaped by
 * two public string fields. condition adds a WHERE clause, and Prkey_Contract_Pay controls the
 * ordering and a bound contract pay id parameter. LoadEmptyData loads the blank layout and then
 * adds the employee and employee-status lookup tables when they are missing.
 */
namespace GARRERIA.HRMBusiness.CRM
{
    public partial class Crm_Employee_Contract_Rate : GARRERIA.Base.Classes.ObjectBase
    {

        /// <summary>
        /// Raw SQL text placed after WHERE. The constructors call LoadData right away, so a value
        /// set afterwards only takes effect on a later LoadData call.
        /// </summary>
        public string condition = string.Empty;

        /// <summary>
        /// Holds the contract pay id as a string. It is bound as an Int32 parameter unless it is
        /// empty or equal to EMPTY.
        /// </summary>
        public string Prkey_Contract_Pay = string.Empty;

        /// <summary>
        /// At this point condition and Prkey_Contract_Pay are still empty, so LoadData runs
        /// SQL_SELECT with no WHERE clause and no parameter.
        /// </summary>
        public Crm_Employee_Contract_Rate(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : 
                base(ftsmain, GARRERIA.HRMBusiness.CRM.Crm_Employee_Contract_Rate.TABLE)
        {
            LoadData();
            LoadFields();
        }

        public Crm_Employee_Contract_Rate(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty) : 
                base(ftsmain, GARRERIA.HRMBusiness.CRM.Crm_Employee_Contract_Rate.TABLE)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public Crm_Employee_Contract_Rate(GARRERIA.Base.Systems.GARRERIAMain ftsmain, System.Data.DataSet ds) : 
                base(ftsmain, ds, GARRERIA.HRMBusiness.CRM.Crm_Employee_Contract_Rate.TABLE)
        {
            LoadFields();
        }

        public Crm_Employee_Contract_Rate(GARRERIA.Base.Systems.GARRERIAMain ftsmain, System.Data.DataSet ds, string tablename) : 
                base(ftsmain, ds, tablename, GARRERIA.HRMBusiness.CRM.Crm_Employee_Contract_Rate.TABLE)
        {
            LoadFields();
        }

        /// <summary>
        /// Five columns are declared: the two ids as Int32, and the last and first names and the
        /// contract pay code as String. All column names come from the HR classes.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.HRMBusiness.HR.Dm_Contract_Pay_Rate.CONTRACTPAYRATEID, System.Data.DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.HRMBusiness.HR.Dm_Contract_Pay.CONTRACTPAYID, System.Data.DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.HRMBusiness.HR.Dm_Employee.LASTNAME, System.Data.DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.HRMBusiness.HR.Dm_Employee.FIRSTNAME, System.Data.DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.HRMBusiness.HR.Dm_Contract_Pay.CODE, System.Data.DbType.String, true));
        }

        public override void LoadData()
        {
            string strsql = GARRERIA.HRMBusiness.CRM.Crm_Employee_Contract_Rate.SQL_SELECT;
            // With condition empty, the query stays as plain SQL_SELECT.
            if (!string.IsNullOrEmpty(this.condition))
            {
                strsql = strsql + " WHERE " + this.condition;
                if (!string.IsNullOrEmpty(this.Prkey_Contract_Pay))
                {
                    // SQL_ORDERBY is added only when both condition and Prkey_Contract_Pay are
                    // non-empty. For example, condition "X" with key "5" gives SQL_SELECT + "
                    // WHERE X" + SQL_ORDERBY.
                    strsql = strsql + GARRERIA.HRMBusiness.CRM.Crm_Employee_Contract_Rate.SQL_ORDERBY;
                }
            }
            System.Data.Common.DbCommand dbcom = this.GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            // This check does not depend on condition. A non-empty key with an empty condition
            // still adds the parameter to a query that has no WHERE clause.
            if (!string.IsNullOrEmpty(this.Prkey_Contract_Pay))
            {
                if (!GARRERIA.HRMBusiness.CRM.Crm_Employee_Contract_Rate.EMPTY.Equals(this.Prkey_Contract_Pay))
                {
                    // The parameter is named after Dm_Contract_Pay_Rate's CONTRACTPAYID and gets
                    // the key string, for example "5", with DbType Int32.
                    this.GARRERIAMain.DbMain.AddInParameter(dbcom, GARRERIA.HRMBusiness.HR.Dm_Contract_Pay_Rate.CONTRACTPAYID, System.Data.DbType.Int32, this.Prkey_Contract_Pay);
                }
            }
            this.GARRERIAMain.DbMain.LoadDataSet(dbcom, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        public override void LoadEmptyData()
        {
            // SQL_SELECTEMPTY supplies the blank layout. condition and Prkey_Contract_Pay play no
            // part in it.
            string strsql = GARRERIA.HRMBusiness.CRM.Crm_Employee_Contract_Rate.SQL_SELECTEMPTY;
            System.Data.Common.DbCommand dbcom = this.GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            this.GARRERIAMain.DbMain.LoadDataSet(dbcom, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            LoadOtherDm();
        }

        public override void LoadOtherDm()
        {
            // The employee table is loaded with Dm_Employee_Status's id and name column constants
            // and NEGATIVECASECONDITION1 as the condition. It is skipped when the DataSet already
            // has that table.
            if (this.DataSet.Tables.IndexOf(GARRERIA.HRMBusiness.HR.Dm_Employee.TABLE) < 0)
            {
                string tempconditionvql = string.Empty;
                tempconditionvql = GARRERIA.Base.GARRERIAConstant.NEGATIVECASECONDITION1;
                this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, GARRERIA.HRMBusiness.HR.Dm_Employee.TABLE, GARRERIA.HRMBusiness.HR.Dm_Employee_Status.EMPLOYEESTATUSID, GARRERIA.HRMBusiness.HR.Dm_Employee_Status.STATUSNAME, tempconditionvql);
            }
            if (this.DataSet.Tables.IndexOf(GARRERIA.HRMBusiness.HR.Dm_Employee_Status.TABLE) < 0)
            {
                // Only employee statuses whose STATUSNAME differs from the quoted DLV value are
                // loaded.
                string filter = GARRERIA.HRMBusiness.HR.Dm_Employee_Status.STATUSNAME + "<>'" + GARRERIA.HRMBusiness.HR.Dm_Employee_Status.DLV + "'";
                this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, GARRERIA.HRMBusiness.HR.Dm_Employee_Status.TABLE, GARRERIA.HRMBusiness.HR.Dm_Employee_Status.EMPLOYEESTATUSID, GARRERIA.HRMBusiness.HR.Dm_Employee_Status.STATUSNAME, filter);
            }
        }
    }
}
