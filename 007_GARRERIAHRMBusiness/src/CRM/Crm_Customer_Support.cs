/*
 * Loads customer support records, each joined to its customer's corporate name and its employee's
 * code, into a shared DataSet table, and describes that table's columns for the ObjectBase layer.
 * The constructors either query the rows or take an existing DataSet, and every one of them
 * finishes by building the field list. LoadEmptyData fetches only the column layout and then calls
 * LoadOtherDm, which adds the employee, customer, status and employee-status lookup tables. Each
 * lookup table is added to the same DataSet only when that DataSet does not already hold it.
 */
namespace GARRERIA.HRMBusiness.CRM
{
    public partial class Crm_Customer_Support : GARRERIA.Base.Classes.ObjectBase
    {

        /// <summary>
        /// Queries all support rows through LoadData before building the field list, so the
        /// DataTable is filled by the time the fields are described.
        /// </summary>
        public Crm_Customer_Support(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : 
                base(ftsmain, GARRERIA.HRMBusiness.CRM.Crm_Customer_Support.TABLE)
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// When isempty is true no query runs, and DataTable stays as the base constructor left it.
        /// The field list is still built.
        /// </summary>
        public Crm_Customer_Support(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty) : 
                base(ftsmain, GARRERIA.HRMBusiness.CRM.Crm_Customer_Support.TABLE)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Uses the given DataSet as it is. Neither LoadData nor LoadEmptyData runs here, so any
        /// rows or lookup tables must already be in ds.
        /// </summary>
        public Crm_Customer_Support(GARRERIA.Base.Systems.GARRERIAMain ftsmain, System.Data.DataSet ds) : 
                base(ftsmain, ds, GARRERIA.HRMBusiness.CRM.Crm_Customer_Support.TABLE)
        {
            LoadFields();
        }

        /// <summary>
        /// Same as the DataSet overload, but also passes tablename to the base constructor
        /// alongside this class's TABLE.
        /// </summary>
        public Crm_Customer_Support(GARRERIA.Base.Systems.GARRERIAMain ftsmain, System.Data.DataSet ds, string tablename) : 
                base(ftsmain, ds, tablename, GARRERIA.HRMBusiness.CRM.Crm_Customer_Support.TABLE)
        {
            LoadFields();
        }

        /// <summary>
        /// Replaces any earlier field list with a new one, so calling this again does not stack
        /// duplicates. Each entry is read against this.TableName.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();
            // The three key columns are declared as Int32. Every later column, including the
            // start, finish, created and updated times, is declared as String.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.HRMBusiness.CRM.Crm_Customer_Support.CUSTOMERSUPPORTID, System.Data.DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.HRMBusiness.CRM.Crm_Customer_Support.CUSTOMERID, System.Data.DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.HRMBusiness.CRM.Crm_Customer_Support.EMPLOYEEID, System.Data.DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.HRMBusiness.CRM.Crm_Customer_Support.SERVICEREQUIREMENTS, System.Data.DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.HRMBusiness.CRM.Crm_Customer_Support.REQUESTCONTENT, System.Data.DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.HRMBusiness.CRM.Crm_Customer_Support.INTERACTIONRESULTS, System.Data.DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.HRMBusiness.CRM.Crm_Customer_Support.CONTENTDONE, System.Data.DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.HRMBusiness.CRM.Crm_Customer_Support.STARTTIME, System.Data.DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.HRMBusiness.CRM.Crm_Customer_Support.FINISHTIME, System.Data.DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.HRMBusiness.CRM.Crm_Customer_Support.STATUS, System.Data.DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.HRMBusiness.CRM.Crm_Customer_Support.ISREPORT, System.Data.DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.HRMBusiness.CRM.Crm_Customer_Support.DESCRIPTION, System.Data.DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.HRMBusiness.CRM.Crm_Customer_Support.NOTE, System.Data.DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.HRMBusiness.CRM.Crm_Customer_Support.CREATEDDATE, System.Data.DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.HRMBusiness.CRM.Crm_Customer_Support.CREATEDBY, System.Data.DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.HRMBusiness.CRM.Crm_Customer_Support.UPDATEDDATE, System.Data.DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.HRMBusiness.CRM.Crm_Customer_Support.UPDATEDBY, System.Data.DbType.String, true));
            // This column name comes from Cat_Status rather than from this class, but it is still
            // looked up against this table's name.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.HRMBusiness.Cat_Status.CODE, System.Data.DbType.String, true));
            // CORPORATENAME and EMPLOYEECODE are not stored in the support table. They come from
            // the joins in LoadData's query.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.HRMBusiness.CRM.Crm_Customer_Support.CORPORATENAME, System.Data.DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.HRMBusiness.CRM.Crm_Customer_Support.EMPLOYEECODE, System.Data.DbType.String, true));
            this.ExcludedFieldList = GARRERIA.HRMBusiness.CRM.Crm_Customer_Support.EXCLUDEDFIELDLIST;
        }

        /// <summary>
        /// Both joins are INNER, so a support row whose CUSTOMERID or EMPLOYEEID has no matching
        /// customer or employee is left out of the result. This path does not call LoadOtherDm.
        /// </summary>
        public override void LoadData()
        {
            string strsql = @"SELECT CSUP.*,CST.CORPORATENAME,EMPL.EMPLOYEECODE FROM CRM_CUSTOMER_SUPPORT AS CSUP
				INNER JOIN Crm_Customer AS CST ON CST.CUSTOMERID=CSUP.CUSTOMERID
				INNER JOIN HRM_EMPLOYEE AS EMPL ON EMPL.EMPLOYEEID=CSUP.EMPLOYEEID";
            System.Data.Common.DbCommand dbcom = this.GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            // Fills the table named TableName inside the shared DataSet. The next line then points
            // DataTable at that same table object.
            this.GARRERIAMain.DbMain.LoadDataSet(dbcom, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        public override void LoadEmptyData()
        {
            // WHERE 0<>0 is false for every row, so the query returns no rows but keeps the same
            // joined columns as LoadData. This gives a blank table with the right layout for
            // entering new records.
            string strsql = @"SELECT CSUP.*,CST.CORPORATENAME,EMPL.EMPLOYEECODE FROM CRM_CUSTOMER_SUPPORT AS CSUP
				INNER JOIN Crm_Customer AS CST ON CST.CUSTOMERID=CSUP.CUSTOMERID
				INNER JOIN HRM_EMPLOYEE AS EMPL ON EMPL.EMPLOYEEID=CSUP.EMPLOYEEID
                WHERE 0<>0";
            System.Data.Common.DbCommand dbcom = this.GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            this.GARRERIAMain.DbMain.LoadDataSet(dbcom, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // Runs after DataTable is set, so the lookup tables sit next to the blank support
            // table in the same DataSet.
            LoadOtherDm();
        }

        public override void LoadOtherDm()
        {
            // IndexOf returns -1 for a table name that is not present. The check therefore skips
            // the load when another object sharing this DataSet has already added the table.
            if (this.DataSet.Tables.IndexOf(GARRERIA.HRMBusiness.HR.Hrm_Employee.TABLE) < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, GARRERIA.HRMBusiness.HR.Hrm_Employee.TABLE, GARRERIA.HRMBusiness.CRM.Crm_Customer_Support.HRM_EMPLOYEE_FIELDS, GARRERIA.HRMBusiness.CRM.Crm_Customer_Support.LOOKUP_CONDITION);
            }
            if (this.DataSet.Tables.IndexOf(GARRERIA.HRMBusiness.CRM.Crm_Customer.TABLE) < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, GARRERIA.HRMBusiness.CRM.Crm_Customer.TABLE, GARRERIA.HRMBusiness.CRM.Crm_Customer_Support.CRM_CUSTOMER_FIELDS, GARRERIA.HRMBusiness.CRM.Crm_Customer_Support.LOOKUP_CONDITION);
            }
            if (this.DataSet.Tables.IndexOf(GARRERIA.HRMBusiness.Cat_Status.TABLE) < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, GARRERIA.HRMBusiness.Cat_Status.TABLE, GARRERIA.HRMBusiness.CRM.Crm_Customer_Support.CAT_STATUS_FIELDS, GARRERIA.HRMBusiness.CRM.Crm_Customer_Support.LOOKUP_CONDITION);
            }
            if (this.DataSet.Tables.IndexOf(GARRERIA.HRMBusiness.HR.Dm_Employee_Status.TABLE) < 0)
            {
                // Builds the text of a filter: the STATUSNAME column name, then <>, then the DLV
                // value in single quotes. Only statuses whose name differs from that value are
                // loaded.
                string filter = GARRERIA.HRMBusiness.HR.Dm_Employee_Status.STATUSNAME + "<>'" + GARRERIA.HRMBusiness.HR.Dm_Employee_Status.DLV + "'";
                this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, GARRERIA.HRMBusiness.HR.Dm_Employee_Status.TABLE, GARRERIA.HRMBusiness.HR.Dm_Employee_Status.EMPLOYEESTATUSID, GARRERIA.HRMBusiness.HR.Dm_Employee_Status.STATUSNAME, filter);
            }
        }
    }
}
