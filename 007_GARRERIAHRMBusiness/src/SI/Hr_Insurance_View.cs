/*
 * Loads employees' social insurance rows into the shared DataSet and counts them by transaction
 * type for a summary. A caller sets Status_Employee, Ins_period_id and pDate_View, then calls
 * LoadData, which builds the query from a key list, narrows it by the user's organizations, fills
 * the main table and tallies the public counters. On the web, LoadData also stores those counters
 * as a one-row ReportData table. LoadOtherDm and RefreshDm attach the lookup tables the view
 * relies on to the same DataSet, each found by table name. AddNew returns null and UpdateData is
 * empty, so this class neither creates nor saves rows.
 */
using System;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using System.Data.Common;
using GARRERIA.HRMBusiness.HR;
using System.Collections.Generic;
using HtmlAgilityPack;
using System.Net.Mail;

namespace GARRERIA.HRMBusiness.SI
{
    public partial class Hr_Insurance_View : ObjectBase
    {
        /// <summary>
        /// Staff status filter. When it is null or empty, LoadData replaces it with the configured
        /// default status before building the query.
        /// </summary>
        string _status_employee = string.Empty;
        /// <summary>
        /// Employee id, set either by the employee-id constructor or through the EMPLOYEE_ID
        /// property, which reads and writes this same field.
        /// </summary>
        public string pEmployee_ID = string.Empty;
        /// <summary>
        /// Period compared with each row's INS_PERIOD_ID to decide which rows enter the per-period
        /// counters. While it is empty, only rows whose period is empty or DBNull match, because
        /// DBNull.ToString() gives an empty string.
        /// </summary>
        string _ins_period_id = string.Empty;
        string _masterName = string.Empty;
        /// <summary>
        /// Counters filled by LoadData and reset to zero at the start of each call. labor counts
        /// every loaded row, whatever its transaction type or period.
        /// </summary>
        public int labor = 0;
        public int num_not_reg = 0;
        public int num_reduction = 0;
        public int num_increase = 0;
        public int num_adj_increase = 0;
        public int num_adj_reduction = 0;
        /// <summary>
        /// Counts increase, adjustment increase and adjustment reduction rows from every period,
        /// regardless of Ins_period_id; reduction rows are never added here.
        /// </summary>
        public int num_paid = 0;
        /// <summary>
        /// Date bound as two of the three query parameters in LoadData. It defaults to the day the
        /// object is created.
        /// </summary>
        public DateTime pDate_View = DateTime.Today;

        /// <summary>
        /// Runs LoadData before LoadFields and before any property can be set, so the first
        /// counters use the default status and an empty period. To get period counts, set the
        /// properties and call LoadData again.
        /// </summary>
        public Hr_Insurance_View(GARRERIAMain ftsmain)
            : base(ftsmain, "Hr_Insurance_View")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// With isempty true, only the field metadata is built and no query runs, so the caller
        /// must load rows later.
        /// </summary>
        public Hr_Insurance_View(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Hr_Insurance_View")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Builds the field metadata only; this constructor runs no query.
        /// </summary>
        public Hr_Insurance_View(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, "Hr_Insurance_View")
        {
            LoadFields();
        }
        /// <summary>
        /// Stores the employee id first, then builds the field metadata, then loads rows. The query
        /// built in LoadData is the same one the other constructors use.
        /// </summary>
        public Hr_Insurance_View(GARRERIAMain ftsmain, string employee_id)
            : base(ftsmain, "Hr_Insurance_View")
        {
            pEmployee_ID = employee_id;
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// Wrapper over the public pEmployee_ID field, so writes through either one are visible
        /// through both.
        /// </summary>
        public string EMPLOYEE_ID
        {
            get
            {
                return pEmployee_ID;
            }
            set
            {
                pEmployee_ID = value;
            }
        }

        /// <summary>
        /// Empty or null is allowed: LoadData then substitutes the default employee status and
        /// keeps it in this field for later calls.
        /// </summary>
        public string Status_Employee
        {
            get
            {
                return _status_employee;
            }
            set
            {
                _status_employee = value;
            }
        }

        /// <summary>
        /// Set this before LoadData; its value decides which rows count toward the four per-period
        /// counters.
        /// </summary>
        public string Ins_period_id
        {
            get
            {
                return _ins_period_id;
            }
            set
            {
                _ins_period_id = value;
            }
        }

        /// <summary>
        /// Registers 39 columns with the field manager, each with its database type and the same
        /// true flag. Each call builds a new list, so the result replaces the previous collection
        /// rather than adding to it.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_ID", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Employee_name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HR_STATUS", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Status_Name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "POS_NAME", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORG_NAME", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGANIZATION_ID", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "INS_ID", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Reason_ID", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Reason_Name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_TYPE", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_TYPE_NAME", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "INS_PERIOD_ID", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DESCRIPTION", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PAID_DATE", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CANCEL_PAID_DATE", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REC_INS_START_DT", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REC_INS_END_DT", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REP_INS_START_DT", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REP_INS_END_DT", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REC_PLACE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REP_PLACE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REC_PLACE_ID", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REP_PLACE_ID", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REG_ID", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REG_Name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SIC_TRAN_ID", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Reg_NO", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SALARY_D", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_N", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_M", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_A", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRANSPOR_ALLOW", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HANDPHONE_ALLOW", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LIVING_ALLOW", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OTHER_ALLOW1", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OTHER_ALLOW2", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AMOUNT", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Amount_ER", DbType.Decimal, true));
            // Names every column registered above, in the same order. If a field is added to
            // FieldCollection without being added here, the two lists no longer match.
            ExcludedFieldList = "EMPLOYEE_ID,Employee_name,HR_STATUS,Status_Name,POS_NAME,ORG_NAME,ORGANIZATION_ID,INS_ID,Reason_ID,Reason_Name,TRAN_TYPE,"
                + "TRAN_TYPE_NAME,INS_PERIOD_ID,DESCRIPTION,PAID_DATE,CANCEL_PAID_DATE,REC_INS_START_DT,REC_INS_END_DT,REP_INS_START_DT,"
                + "REP_INS_END_DT,REC_PLACE,REP_PLACE,REC_PLACE_ID,REP_PLACE_ID,REG_ID,REG_Name,SIC_TRAN_ID,Reg_NO,SALARY_D,ALLOWANCE_N,ALLOWANCE_M,"
                + "ALLOWANCE_A,TRANSPOR_ALLOW,HANDPHONE_ALLOW,LIVING_ALLOW,OTHER_ALLOW1,OTHER_ALLOW2,AMOUNT,Amount_ER";
        }

        public override void LoadData()
        {

            string strSQL = string.Empty;
            DbCommand dbcommand = null;
            // A null or empty status is replaced before the query is built, so that the status
            // parameter always carries a value.
            if (_status_employee == null || _status_employee.Length == 0)
            {
                _status_employee = HR_Default_Values.GetEmployee_Status_Default(GARRERIAMain);
            }
            // Holds ten entries that pair column or table names with parameter names built for
            // this database, and CreateSQLCommonString turns them into the query. The HR_STATUS
            // parameter name appears three times but is bound only once below, so the three
            // AddInParameter calls cover the three distinct parameter names.
            string[] key = new string[10];
            key[0] = Constants.EMPLOYEE_ID;
            key[1] = GARRERIAMain.BuildParameterName(Constants.HR_STATUS);
            key[2] = Staff_Status.COLUMN_ID;
            key[3] = GARRERIAMain.BuildParameterName(Constants.HR_STATUS);
            key[4] = Si_Reason_Type.COLUMN_ID;
            key[5] = GARRERIAMain.BuildParameterName(Constants.HR_STATUS);
            key[6] = Constants.TRAN_TYPE;
            key[7] = GARRERIAMain.BuildParameterName(Hr_West_Assignment.GetMasterName(GARRERIAMain));
            key[8] = Hr_Insurance_View.GetMasterName(GARRERIAMain);
            key[9] = GARRERIAMain.BuildParameterName(Constants.ORGANIZATION_ID);

            strSQL = Sql_Manager.CreateSQLCommonString(key);

            // Users outside the main organization get the organization filter. The filter's
            // ORGANIZATION_ID is rewritten to A.ORGANIZATION_ID so that it refers to the aliased
            // column inside the HR_INSURANCE WHERE clause.
            if (!GARRERIA.Base.Utilities.Functions.SysEquals(GARRERIAMain.UserInfo.OrganizationID, GARRERIAMain.PR_ORGANIZATION_ID))
            {
                string organization_filter = this.GetOrganizationFilter().Replace(Constants.ORGANIZATION_ID, "A.ORGANIZATION_ID");
                strSQL = Sql_Query.AddExtraToWhereClause(strSQL, "HR_INSURANCE", organization_filter, "AND");
            }
            // When the user has a list of allowed organizations, the query is limited further to
            // HR_INSURANCE rows whose organization appears in that list.
            if (!GARRERIA.Base.Utilities.Functions.SysEquals(GARRERIAMain.UserInfo.ListPrOrganizationID, String.Empty))
            {
                strSQL = Sql_Query.AddConditionSQL(strSQL, "HR_INSURANCE.ORGANIZATION_ID", GARRERIA.Base.Utilities.Functions.PopulateString(GARRERIAMain.UserInfo.ListPrOrganizationID));
            }
            strSQL = Sql_Manager.OrderBySort(strSQL);
            dbcommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            // The parameter names match those built into key. The values bound are pDate_View
            // twice and the status filter once.
            GARRERIAMain.DbMain.AddInParameter(dbcommand, Constants.HR_STATUS, DbType.AnsiString, pDate_View);
            GARRERIAMain.DbMain.AddInParameter(dbcommand, Hr_West_Assignment.GetMasterName(GARRERIAMain), DbType.AnsiString, pDate_View);
            GARRERIAMain.DbMain.AddInParameter(dbcommand, Constants.ORGANIZATION_ID, DbType.AnsiString, _status_employee);
            // Any rows from an earlier load are cleared first, so that LoadDataSet does not merge
            // new rows with rows that are already in the table.
            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(dbcommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Every counter is reset here, so repeated calls report only the current load and
            // never a running total.
            num_reduction = num_not_reg = num_increase = num_adj_increase = num_adj_reduction = labor= num_paid = 0;
            // Each row adds to labor and to exactly one branch. Example: an increase row in the
            // chosen period, an increase row in another period, a reduction row in the chosen
            // period and a row of some other type give labor 4, num_paid 2, num_increase 1,
            // num_reduction 1 and num_not_reg 1.
            foreach (DataRow row in DataTable.Rows)
            {
                labor += 1;
                // Adjustment increases count toward num_paid in any period, but toward
                // num_adj_increase only when the row's period matches.
                if(row[Constants.TRAN_TYPE].ToString()== Si_Tran_Type.ADJ_INCREASE)
                {
                    num_paid += 1;
                    if(row["INS_PERIOD_ID"].ToString()== _ins_period_id)
                        num_adj_increase+= 1;
                }
                else if(row[Constants.TRAN_TYPE].ToString()== Si_Tran_Type.ADJ_REDUCTION)
                {
                    num_paid += 1;
                    if (row["INS_PERIOD_ID"].ToString() == _ins_period_id)
                        num_adj_reduction += 1;
                }
                else if(row[Constants.TRAN_TYPE].ToString()== Si_Tran_Type.INCREASE)
                {
                    num_paid += 1;
                    if (row["INS_PERIOD_ID"].ToString() == _ins_period_id)
                        num_increase += 1;
                }
                else if (row[Constants.TRAN_TYPE].ToString() == Si_Tran_Type.REDUCTION)
                {
                    // Reductions add to num_reduction only when the row's period matches, and they
                    // never add to num_paid.
                    if (row["INS_PERIOD_ID"].ToString() == _ins_period_id)
                        num_reduction += 1;
                }
                else
                {
                    // Any transaction type other than the four checked above, including an empty
                    // or DBNull value, counts as not registered.
                    num_not_reg += 1;
                }
            }
            // On the web, the totals go into a separate one-row table, so that a report can bind
            // to them next to the detail rows.
            if (GARRERIAMain.IsWeb)
            {
                // The table is built only while no ReportData table exists. A later LoadData on
                // the same DataSet updates the counter fields but leaves the stored row as it was.
                if(DataSet.Tables.IndexOf("ReportData") < 0)
                {
                    //Create a new datatable that will contain the output of the query.
                    System.Data.DataTable dataTable_Total = new System.Data.DataTable("ReportData");
                    //define fields for the datatable = columns of the datatable.
                    System.Data.DataColumn myDataColumn_Lastname;
                    // Each of the seven columns is decimal and is named after the counter it
                    // stores. Go by the column names, not the variable names.
                    myDataColumn_Lastname = dataTable_Total.Columns.Add("labor", System.Type.GetType("System.Decimal"));
                    System.Data.DataColumn myDataColumn_Amount;
                    myDataColumn_Amount = dataTable_Total.Columns.Add("Total_Not_Reg", System.Type.GetType("System.Decimal"));
                    System.Data.DataColumn myDataColumn_Amount_ER;
                    myDataColumn_Amount_ER = dataTable_Total.Columns.Add("Total_Reduction", System.Type.GetType("System.Decimal"));
                    System.Data.DataColumn myDataColumn_Increase_Count;
                    myDataColumn_Increase_Count = dataTable_Total.Columns.Add("Total_Increase", System.Type.GetType("System.Decimal"));
                    System.Data.DataColumn myDataColumn_Adj_Increase_Count;
                    myDataColumn_Adj_Increase_Count = dataTable_Total.Columns.Add("Total_Adj_Increase", System.Type.GetType("System.Decimal"));
                    System.Data.DataColumn myDataColumn_Reduction_Count;
                    myDataColumn_Reduction_Count = dataTable_Total.Columns.Add("Total_Adj_Reduction", System.Type.GetType("System.Decimal"));
                    System.Data.DataColumn myDataColumn_Adj_Reduction_Count;
                    myDataColumn_Adj_Reduction_Count = dataTable_Total.Columns.Add("Total_Paid", System.Type.GetType("System.Decimal"));
                    // The single row copies the counters as they stand after the loop, with the
                    // int values going into decimal columns.
                    DataRow myDataRow = dataTable_Total.NewRow();
                    myDataRow["labor"] = labor;
                    myDataRow["Total_Not_Reg"] = num_not_reg;
                    myDataRow["Total_Reduction"] = num_reduction;
                    myDataRow["Total_Increase"] = num_increase;
                    myDataRow["Total_Adj_Increase"] = num_adj_increase;
                    myDataRow["Total_Adj_Reduction"] = num_adj_reduction;
                    myDataRow["Total_Paid"] = num_paid;
                    dataTable_Total.Rows.Add(myDataRow);
                    // Adding the table to the DataSet makes the totals visible to anything else
                    // that reads this DataSet.
                    DataSet.Tables.Add(dataTable_Total);
                }
               
            }

            // Setting the key requires every loaded row to have a distinct, non-null EMPLOYEE_ID;
            // if values repeat, DataTable throws on this assignment.
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns[Constants.EMPLOYEE_ID] };
            // Marks the loaded rows as unchanged, so that the load does not appear later as
            // pending edits.
            DataTable.AcceptChanges();

        }

        /// <summary>
        /// Loads a table joining employee and organization data under the fixed name
        /// Hr_Insurance_View, then attaches the lookup tables through LoadOtherDm.
        /// </summary>
        public override void LoadEmptyData()
        {
            string strSQL = Sql_Manager.CreateSQLCommonString(Constants.EMPLOYEE_ID,
                Employee.GetMasterName(GARRERIAMain), Constants.ORGANIZATION_ID, Organization.GetMasterName(GARRERIAMain));
            DbCommand dbcommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            GARRERIAMain.DbMain.LoadDataSet(dbcommand, DataSet, "Hr_Insurance_View");
            DataTable = DataSet.Tables["Hr_Insurance_View"];
            LoadOtherDm();
        }

        /// <summary>
        /// Always returns null, so no new row is created through this object.
        /// </summary>
        public override DataRow AddNew()
        {
            return null;
        }

        public override void SetRole()
        {

            // Which of the two security systems is active decides which function code the role
            // checks use for this screen.
            if (GARRERIAMain.IsCheckSecurityNew)
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_INSURANCE;
            else GARRERIAFunction = GARRERIAFunctionCollection.HR_INSURANCE;



        }

        /// <summary>
        /// Each lookup table is loaded only when no table of that name is already in the DataSet,
        /// so calling this more than once does not reload them.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf(Employee.GetMasterName(GARRERIAMain)) < 0)
            {
                // Employee, registration and insurance card data are loaded through the table
                // manager, filtered with EMPLOYEE_ID.
                DataTable tbl = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, Employee.GetMasterName(GARRERIAMain), Constants.EMPLOYEE_ID);
            }

            if (DataSet.Tables.IndexOf(Si_Register.GetMasterName(GARRERIAMain)) < 0)
            {
                DataTable tbl = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, Si_Register.GetMasterName(GARRERIAMain), Constants.EMPLOYEE_ID);
            }

            if (DataSet.Tables.IndexOf(Si_Sic_Emp.GetMasterName(GARRERIAMain)) < 0)
            {
                DataTable tbl = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, Si_Sic_Emp.GetMasterName(GARRERIAMain), Constants.EMPLOYEE_ID);
            }

            // The salary table is loaded through the localized path using both HR_STATUS and
            // EMPLOYEE_ID.
            if (DataSet.Tables.IndexOf(Si_Salary.COLUMN_NAME) < 0)
            {
                DataTable tbl = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Si_Salary.COLUMN_NAME, Constants.HR_STATUS, Constants.EMPLOYEE_ID);
            }

            // This second copy of the view uses the full insurance query instead of the key-built
            // query that LoadData uses.
            if (DataSet.Tables.IndexOf(Hr_Insurance_View.GetMasterName(GARRERIAMain)) < 0)
            {
                string strSQL = string.Empty;
                // The organization filter applies only with multiple organizations and only when
                // the user is outside the main organization; everyone else gets the unfiltered
                // query.
                if (GARRERIAMain.IsMultiOrganization)
                {
                    if (!GARRERIA.Base.Utilities.Functions.SysEquals(GARRERIAMain.UserInfo.OrganizationID, GARRERIAMain.PR_ORGANIZATION_ID))
                    {
                        strSQL = Sql_Query.AddExtraToWhereClause(Constants.HR_INSURANCE_FULL_QUERY_STRING, this.GetOrganizationFilter(), "AND");
                    }
                    else
                    {
                        strSQL = Constants.HR_INSURANCE_FULL_QUERY_STRING;
                    }
                }
                else
                {
                    strSQL = Constants.HR_INSURANCE_FULL_QUERY_STRING;
                }
                DbCommand dbcommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                GARRERIAMain.DbMain.LoadDataSet(dbcommand, DataSet, Hr_Insurance_View.GetMasterName(GARRERIAMain));
                DataTable tbl = DataSet.Tables[Hr_Insurance_View.GetMasterName(GARRERIAMain)];
                // The key combines EMPLOYEE_ID with INS_ID, so an employee may have several
                // insurance rows here, unlike LoadData's table, which is keyed on EMPLOYEE_ID
                // alone.
                tbl.PrimaryKey = new DataColumn[] { DataSet.Tables[Hr_Insurance_View.GetMasterName(GARRERIAMain)].Columns[Constants.EMPLOYEE_ID],
                                        DataSet.Tables[Hr_Insurance_View.GetMasterName(GARRERIAMain)].Columns["INS_ID"]};

            }

            if (DataSet.Tables.IndexOf(Si_Insurance.COLUMN_NAME_EXCEL) < 0)
            {
                // A copy is added because a DataTable can belong to only one DataSet, and the
                // shared organization table held by GARRERIAMain stays detached.
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }

            // Insurance periods are loaded through the table manager, filtered with INS_PERIOD_ID.
            if (DataSet.Tables.IndexOf(Si_Period.GetMasterName(GARRERIAMain)) < 0)
            {
                DataTable tbl = GARRERIAMain.TableManager.
                    LoadTableByFilter(DataSet, Si_Period.GetMasterName(GARRERIAMain), Constants.INS_PERIOD_ID);
            }
            // Reason types, requested with the "DMM" argument, and transaction types are added
            // only on the web, each built by its own class's loader.
            if (GARRERIAMain.IsWeb)
            {
                if (DataSet.Tables.IndexOf(Si_Reason_Type.GetMasterName(GARRERIAMain)) < 0)
                {
                    DataSet.Tables.Add(Si_Reason_Type.LoadInsReasonType(GARRERIAMain, "DMM"));
                }

                if (DataSet.Tables.IndexOf(Si_Tran_Type.GetMasterName(GARRERIAMain)) < 0)
                {
                    DataSet.Tables.Add(Si_Tran_Type.LoadInsTranType(GARRERIAMain));
                }
            }
        }

        /// <summary>
        /// Calls the table manager for the card, salary and period tables without checking whether
        /// those tables already exist, unlike LoadOtherDm.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable sicEmpTable = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, Si_Sic_Emp.GetMasterName(GARRERIAMain), Constants.EMPLOYEE_ID);
            DataTable salaryTable = GARRERIAMain.TableManager.
                LoadLocalizedTable(DataSet, Si_Salary.COLUMN_NAME, Constants.HR_STATUS, Constants.EMPLOYEE_ID);
            DataTable periodTable = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, Si_Period.GetMasterName(GARRERIAMain), Constants.EMPLOYEE_ID);
        }

        /// <summary>
        /// Does nothing, so changes made to the loaded rows are not written anywhere through this
        /// class.
        /// </summary>
        public override void UpdateData()
        {
        }
    }
}
