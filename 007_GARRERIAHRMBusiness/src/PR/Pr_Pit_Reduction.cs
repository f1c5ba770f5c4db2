/*
 * Loads PR_PIT_REDUCTION rows joined with employee, organization, title and contact details, keeps
 * lookup tables in the shared DataSet, and offers row-editing helpers plus two static database
 * calls. The constructors choose between loading rows now, setting up only the field list, or
 * wrapping an outside DataSet. The condition constructor stores a raw SQL filter that LoadData
 * later appends. New rows come from AddNew, which stamps pEmployee_ID, and the change helpers copy
 * employee or age-based values into rows. GetNumberPerson_Reduction counts overlapping rows that
 * have a tax code, and UpdatePrPitReduction saves a whole table through a stored procedure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARRERIA.Base;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Business;
using GARRERIA.Base.Security;

namespace GARRERIA.HRMBusiness.PR
{
	public class Pr_Pit_Reduction : ObjectBase
	{
        /// <summary>
        /// Employee ID written into each row that AddNew creates. It stays empty until the
        /// condition constructor or EMPLOYEE_ID sets it, so rows added before that get an empty ID.
        /// </summary>
        public String pEmployee_ID = String.Empty;
        /// <summary>
        /// Runs the query first and builds the field list afterwards.
        /// </summary>
        public Pr_Pit_Reduction(GARRERIAMain ftsmain) : base(ftsmain, "PR_PIT_REDUCTION")
		{
			LoadData();
            LoadFields();
		}
        /// <summary>
        /// Passing isempty as true skips the query, so only the field list is prepared and
        /// DataTable is left as the base class sets it.
        /// </summary>
        public Pr_Pit_Reduction(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "PR_PIT_REDUCTION")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// nodanhmuc goes to the base class, and LoadOtherDm reads it back as NoDanhmuc to skip
        /// loading lookup tables.
        /// </summary>
        public Pr_Pit_Reduction(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc) : base(ftsmain, "PR_PIT_REDUCTION", nodanhmuc)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        public Pr_Pit_Reduction(GARRERIAMain ftsmain, System.Data.DataSet ds): base(ftsmain, "PR_PIT_REDUCTION")
        {
            LoadFields();
        }
        
        public Pr_Pit_Reduction(GARRERIAMain ftsmain, System.Data.DataSet ds, String tablename) : base(ftsmain,ds,tablename,"PR_PIT_REDUCTION")
        {
            LoadFields();
        }
        
        /// <summary>
        /// Condittion must be set before LoadData, because LoadData appends it as raw SQL after "
        /// AND ". pEmployee_ID is kept so that rows added later belong to this employee. Here the
        /// fields are built before the data, the reverse of the first three constructors.
        /// </summary>
        public Pr_Pit_Reduction(GARRERIAMain ftsmain, String condittion, String employee_id) : base(ftsmain, "PR_PIT_REDUCTION", condittion)
        {
            Condittion = condittion;
            pEmployee_ID = employee_id;
            LoadFields();
            LoadData();
        }
        
        public String EMPLOYEE_ID
        {
            get { return pEmployee_ID; }
            set { pEmployee_ID = value; }
        }
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            // The last argument, "0" != "0", evaluates to false for every field in this list.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Int32, "0" != "0"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_CONTACT.CONTACT_PR_KEY", DbType.Int32, "0" != "0"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.String, "0" != "0"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_NAME", DbType.String, "0" != "0"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, "0" != "0"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_NAME", DbType.String, "0" != "0"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TITLE_ID", DbType.String, "0" != "0"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TITLE_NAME", DbType.String, "0" != "0"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONTACT_TAX_CODE", DbType.String, "0" != "0"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONTACT_BIRTHDAY", DbType.DateTime, "0" != "0"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RELATIONSHIP", DbType.String, "0" != "0"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONTACT_NAME", DbType.String, "0" != "0"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REGION", DbType.String, "0" != "0"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REDUCT_FROM_MONTH", DbType.DateTime, "0" != "0"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REDUCT_TO_MONTH", DbType.DateTime, "0" != "0"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", DbType.String, "0" != "0"));
            // ROW_ORDER is named as excluded from the field handling of the base class.
            ExcludedFieldList = "ROW_ORDER";
        }
        public override void SetRole()
        {
            // The security mode decides which permission identifier is set: the CRUD function
            // under the new check, otherwise the older function entry.
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_PR_PIT_REDUCTION;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.PR_PIT_REDUCTION;
            }
        }
        public override void LoadOtherDm() 
        {
            // Each lookup table is loaded only when the DataSet does not already hold a table by
            // that name, so repeated calls keep existing tables and rows. With NoDanhmuc set,
            // nothing is loaded.
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf("DM_EMPLOYEE") < 0) GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_EMPLOYEE", GARRERIAMain.TableHr_Employee);
                if (DataSet.Tables.IndexOf("DM_PR_CONTACT") < 0) 
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_PR_CONTACT", GARRERIAMain.TableHr_Employee);
                if (DataSet.Tables.IndexOf("Pr_Pit_Reduction_relationship") < 0) 
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Pr_Pit_Reduction_relationship", GARRERIAMain.TablePr_Pit_Reduction_relationship, GARRERIAMain.TableHr_Employee);
                if (DataSet.Tables.IndexOf("DM_PR_CITY") < 0) GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_PR_CITY", GARRERIAMain.TableHr_Employee);
                if (DataSet.Tables.IndexOf("DM_DM_PR_TITLE") < 0) GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_DM_PR_TITLE", GARRERIAMain.TableHr_Employee);
                if (DataSet.Tables.IndexOf("DM_DM_HR_ORGANIZATION") < 0) GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_DM_HR_ORGANIZATION", GARRERIAMain.TableHr_Employee);
                if (DataSet.Tables.IndexOf("DM_DM_PR_PERSON_TYPE") < 0) GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_DM_PR_PERSON_TYPE", GARRERIAMain.TableHr_Employee_Type);
                if (DataSet.Tables.IndexOf("DM_DM_HR_ORGANIZATION") < 0) GARRERIAMain.TableManager.LoadStructAndView(DataSet, "DM_DM_HR_ORGANIZATION", GARRERIAMain.TablePr_Hr_Organization);
                if (DataSet.Tables.IndexOf("DM_LABOUR_TYPE") < 0) DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
                if (DataSet.Tables.IndexOf("DM_DM_HR_ORGANIZATION_has_permision") < 0) GARRERIAMain.TableManager.LoadStructAndView(DataSet, "DM_DM_HR_ORGANIZATION_has_permision", GARRERIAMain.TableHr_Employee, GARRERIAMain.TablePr_Hr_Organization);
            }
        }
        public override void RefreshDm()
        {
            // Unlike LoadOtherDm, this reloads the employee, contact, relationship and
            // organization tables without checking whether they are already present.
            DataTable tblemployee = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_EMPLOYEE",GARRERIAMain.TableHr_Employee);
            DataTable tblcontact = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_PR_CONTACT", GARRERIAMain.TableHr_Employee);
            DataTable tblRelationShip = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Pr_Pit_Reduction_relationship", GARRERIAMain.TablePr_Pit_Reduction_relationship, GARRERIAMain.TableHr_Employee);
            DataTable tblorganization = GARRERIAMain.TableManager.LoadStructAndView(DataSet, "DM_DM_HR_ORGANIZATION", GARRERIAMain.TablePr_Hr_Organization);
            String filterOrganization = string.Empty;
            // With multiple organizations, the permission table is loaded using
            // GetOrganizationFilter; otherwise it is filtered only to rows whose ORGANIZATION_ID
            // is not null.
            if (GARRERIAMain.IsMultiOrganization)
            {
                filterOrganization = String.Concat("'" + string.Empty + "' as blank", GetOrganizationFilter(), "[ORGANIZATION_ID] IS NOT NULL");
                DataTable tblCheckoganization = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "DM_DM_HR_ORGANIZATION_has_permision", GARRERIAMain.TableHr_Company,GetOrganizationFilter(), filterOrganization);
            }
            else
            {
                String newFilterOrganization = "[ORGANIZATION_ID] IS NOT NULL ";
                DataTable tblCheckoganization = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "DM_DM_HR_ORGANIZATION_has_permision", GARRERIAMain.TableHr_Company, GARRERIAMain.TableHr_Employee, newFilterOrganization);

            }
        }
        public override void LoadData()
        {
            DateTime servertime = Functions.GetDateTimeServer(GARRERIAMain);
            // The server time is cut to midnight, and both date parameters below use this value,
            // so the employee-type window is tested against the server's current day.
            servertime = servertime.Date;
            // Only some slots of this array are filled. string.Concat treats the null slots as
            // empty, so the filled pieces join in index order, with optional pieces at 29 and 30
            // between the WHERE clause and ORDER BY.
            string[] mSQL = new string[67];
            mSQL[0] = "SELECT PR_PIT_REDUCTION.* , HR_EMPLOYEE.EMPLOYEE_NAME , HR_EMPLOYEE.ORGANIZATION_ID , (SELECT ORGANIZATION_NAME FROM PR_HR_ORGANIZATION WHERE PR_HR_ORGANIZATION.ORGANIZATION_ID = HR_EMPLOYEE.ORGANIZATION_ID) AS ORGANIZATION_NAME , HR_EMPLOYEE.TITLE_ID , (SELECT TITLE_NAME FROM PR_CAT_Title WHERE PR_CAT_Title.TITLE_ID = HR_EMPLOYEE.TITLE_ID) AS TITLE_NAME";
            mSQL[3] = " , PR_CONTACT.TAX_CODE AS CONTACT_TAX_CODE , PR_CONTACT.CONTACT_NAME , PR_CONTACT.BIRTHDAY AS CONTACT_BIRTHDAY , PR_CONTACT.RELATIONSHIP ,";
            mSQL[8] = " PR_CONTACT.TAX_PROVINCE_KEY AS REGION ";
            mSQL[12] = " FROM PR_PIT_REDUCTION INNER JOIN HR_EMPLOYEE_TYPE ON PR_PIT_REDUCTION.EMPLOYEE_ID = HR_EMPLOYEE_TYPE.EMPLOYEE_ID LEFT JOIN HR_EMPLOYEE ON PR_PIT_REDUCTION.EMPLOYEE_ID = HR_EMPLOYEE.EMPLOYEE_ID";
            mSQL[16] = " LEFT JOIN PR_CONTACT ON PR_CONTACT.CONTACT_PR_KEY = PR_PIT_REDUCTION.CONTACT_PR_KEY";
            // An employee-type row qualifies when it started on or before today and either has no
            // expiry or expires today or later. The HR_EMPLOYEE row must also span the database
            // server's current time through GETDATE().
            mSQL[24] = "  WHERE ((HR_EMPLOYEE_TYPE.EFFECT_DATE <= @EFFECT_DATE1) AND (((HR_EMPLOYEE_TYPE.EXPIRY_DATE IS NULL) OR (HR_EMPLOYEE_TYPE.EXPIRY_DATE >= @EXPIRY_DATE1)))) AND GETDATE() BETWEEN HR_EMPLOYEE.EFFECT_DATE AND HR_EMPLOYEE.EXPIRY_DATE";
            if (!string.IsNullOrEmpty(Condittion))
            {
                // The caller's condition is inserted unchanged, so it must be valid SQL against
                // the joined tables.
                mSQL[29] = String.Concat(" AND ", Condittion);
            }
            // When the user has a list of permitted organizations, rows are limited to employee
            // types in those organizations; an empty list adds no limit.
            if (GARRERIAMain.UserInfo.ListPrOrganizationID.Length > 0)
                mSQL[30] = String.Concat(" AND HR_EMPLOYEE_TYPE.ORGANIZATION_ID IN(", Functions.PopulateString(GARRERIAMain.UserInfo.ListPrOrganizationID), ")");
            mSQL[31] = " ORDER BY Pr_Pit_Reduction.CREATE_DATE DESC";
            string SQL = string.Concat(mSQL);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
            GARRERIAMain.DbMain.AddInParameter(cmd, "EFFECT_DATE1", DbType.DateTime, servertime);
            GARRERIAMain.DbMain.AddInParameter(cmd, "EXPIRY_DATE1", DbType.DateTime, servertime);
            // The existing rows are cleared before loading, so a reload does not leave old rows
            // next to the new result.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            try
            {
                // The five-column key is what lets DataTable.Rows.Find and key-based merges work.
                // If the loaded rows repeat a key or hold nulls in these columns, setting the key
                // throws, the empty catch swallows it, and the table stays without a key.
                DataTable.PrimaryKey = new DataColumn[5]
           {
             DataTable.Columns["EMPLOYEE_ID"]
          , DataTable.Columns["REDUCT_FROM_MONTH"]
          , DataTable.Columns["REDUCT_TO_MONTH"]
          , DataTable.Columns["CONTACT_PR_KEY"]
          , DataTable.Columns["REGION"]
           };
            }
            catch { }
        }
        public override void LoadEmptyData()
        {
            // WHERE 1=2 matches no row, so only the table schema is loaded, ready for new rows.
            // The lookup tables are then added through LoadOtherDm.
            String SQL = "SELECT * FROM " + TableName + " WHERE 1=2" + " " + OrderClause;
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = this.DataSet.Tables[TableName];
            LoadOtherDm();
        }
        public override DataRow AddNew()
        {
            var row = base.AddNew();
            // The new row is tied to the employee held by this object, then closed with EndEdit so
            // the value is committed to the row.
            row["EMPLOYEE_ID"] = pEmployee_ID;
            row.EndEdit();
            return row;
        }
        public void Employee_ID_Change(DataRow row, string organ_id)
        {
            // Rows.Find needs DM_EMPLOYEE to have a primary key on the employee ID. If no employee
            // matches, the name and organization fields are left as they are.
            if (DataTable.Rows.Count > 0)
            {
                
                DataRow dr = DataSet.Tables["DM_EMPLOYEE"].Rows.Find(row["EMPLOYEE_ID"]);
                if (dr != null)
                {
                    row["EMPLOYEE_NAME"] = dr["EMPLOYEE_NAME"].ToString();
                    // The organization comes from the organ_id argument, not from the employee
                    // record, and its name is looked up from that same ID.
                    row["ORGANIZATION_ID"] = organ_id;
                    row["ORGANIZATION_NAME"] = Base.Business.Dm_HR_Organization.GetOrganizationName(GARRERIAMain, organ_id);
                }
                row.EndEdit();
            }
        }
        /// <summary>
        /// Every row whose CONTACT_PR_KEY matches pr_key has its reduction start moved to the
        /// contact's 18th birthday, but only when that birthday is still ahead of today. Rows
        /// without a BIRTHDAY value are skipped.
        /// </summary>
        public void Contact_Name_Change(Object pr_key)
        {
            if (DataTable.Rows.Count > 0)
            {

                DateTime startday = DateTime.Today;
                foreach (DataRow row in DataTable.Rows)
                {
                    // Both keys are compared as strings, so a boxed number passed in matches the
                    // column value whatever its runtime type.
                    if (pr_key.ToString() == row["CONTACT_PR_KEY"].ToString())
                    {
                        if (row["BIRTHDAY"] != null)
                        {
                            if (row["BIRTHDAY"] != System.DBNull.Value)
                            {
                                DateTime bir = Convert.ToDateTime(row["BIRTHDAY"]);
                                // For example, a contact who turns 18 three months from today gets
                                // REDUCT_FROM_MONTH set to that birthday. A contact who is already
                                // 18 keeps the existing start month.
                                if (bir.AddYears(18).CompareTo(startday) > 0)
                                {
                                    row["REDUCT_FROM_MONTH"] = bir.AddYears(18);
                                }
                                row.EndEdit();
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Returns how many PR_PIT_REDUCTION rows for the employee have a non-empty TAX_CODE and
        /// are active in the period. It returns 0 when the load yields no table.
        /// </summary>
        public static int GetNumberPerson_Reduction(GARRERIAMain garreriaMain,string employee_id, DateTime day_start,DateTime day_end)
        {
            int val = 0; 

            string[] mSQL = new string[61];
            mSQL[0] = "SELECT * FROM PR_PIT_REDUCTION WHERE ( EMPLOYEE_ID = ";
            mSQL[5] = "@EMPLOYEE_ID";
            // The brackets make any row with a null REDUCT_TO_MONTH count whatever its start
            // month. A row with an end month counts only if it ends on or after the last day of
            // the start month and begins on or before the first day of the end month.
            mSQL[10] = " ) AND ( ISNULL(TAX_CODE , '') <> '' ) AND ( REDUCT_TO_MONTH IS NULL OR ( REDUCT_TO_MONTH >= ";
            mSQL[15] = "@REDUCT_TO_MONTH";
            mSQL[22] = " AND REDUCT_FROM_MONTH <= ";
            mSQL[25] = "@CONTACT_BIRTHDAY";
            mSQL[30] = " ) )";
            String sql = string.Concat(mSQL);
            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(sql);
            // Despite its name, @CONTACT_BIRTHDAY carries the first day of day_end's month. For
            // example, if day_end falls on the 20th of month 6, the value is the 1st of month 6.
            garreriaMain.DbMain.AddInParameter(cmd, "CONTACT_BIRTHDAY", DbType.DateTime, new DateTime(day_end.Year, day_end.Month, 1));
            // Taking the 1st of day_start's month, adding a month and going back one day gives the
            // last day of that month. For example, the 14th of month 3 becomes the last day of
            // month 3.
            garreriaMain.DbMain.AddInParameter(cmd, "REDUCT_TO_MONTH", DbType.DateTime, new DateTime(day_start.Year, day_start.Month, 1).AddMonths(1).AddDays(-1));
            garreriaMain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, employee_id);
            DataTable tblContact = garreriaMain.DbMain.LoadDataTable(cmd, "Pr_Pit_Reduction");
            if (tblContact != null)
            {
                val = tblContact.Rows.Count;
            }

            return val;
        }
        /// <summary>
        /// Sends every row of tblContact to the Pr_Pit_Reduction_Update_view procedure in one call.
        /// It returns true for an empty table or when the procedure reports a message, and false
        /// when the message is empty or an exception occurs; msg carries the message either way.
        /// </summary>
        public static bool UpdatePrPitReduction(GARRERIAMain garreriaMain,DataTable tblContact,ref string msg)
        {

            try
            {
                if (tblContact.Rows.Count > 0)
                {

                    // Connection encryption is switched on for this call, and the finally block
                    // switches it off again on every exit path, including the early return for an
                    // empty table.
                    garreriaMain.SetConnectionEncryption(true);
                    string sql = "Pr_Pit_Reduction_Update_view";
                    DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(sql);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // A SqlParameter is created directly because the Structured type, which passes
                    // the DataTable as a table-valued parameter, exists only in SqlClient.
                    var tbl = cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("tableSave", tblContact) { SqlDbType = SqlDbType.Structured });
                    // The numeric values of DataRowState.Added, Modified and Deleted are passed
                    // alongside the table, together with the user ID and terminal name.
                    garreriaMain.DbMain.AddInParameter(cmd, "_TableAction", DbType.Int32, (int)DataRowState.Added);
                    garreriaMain.DbMain.AddInParameter(cmd, "_TableAction_Edit", DbType.Int32, (int)DataRowState.Modified);
                    garreriaMain.DbMain.AddInParameter(cmd, "_TableAction_Delete", DbType.Int32, (int)DataRowState.Deleted);
                    garreriaMain.DbMain.AddInParameter(cmd, "_sysUserID", DbType.String, garreriaMain.UserInfo.UserID);

                    garreriaMain.DbMain.AddInParameter(cmd, "_TerminalName", DbType.String, garreriaMain.UserInfo.Local_network);
                    garreriaMain.DbMain.AddOutParameter(cmd, "MessageErr", DbType.String, 500);

                    int intReturnValue = garreriaMain.DbMain.ExecuteNonQuery(cmd);
                    // If the procedure leaves MessageErr unset, the parameter holds DBNull, which
                    // converts to an empty string, so the method returns false.
                    msg = cmd.Parameters["MessageErr"].Value.ToString();
                    if (msg != string.Empty)
                    {
                        msg = "SQLError: " + msg;
                        return true;
                    }
                    else
                    {
                        return false;
                    }

                }
                else
                {
                    // An empty table makes no database call but still returns true.
                    return true;
                }
            }
            catch(Exception ex)
            {
                // The exception is logged and its message returned through msg instead of being
                // rethrown.
                ExceptionManager.SaveLogError("Pr_Pit_Reduction_Update", ex);
                msg = ex.Message;
                return false;
            }
            finally
            {
                garreriaMain.SetConnectionEncryption(false);
            }
        }
    }
}
