/*
 * Builds the data set behind a contract appendix report and hands it to the TransactionOutput
 * base. Each constructor creates dsHR, then calls LoadTable, SetDataSource and SetParameter in
 * that order. LoadTable takes one of three paths: a supplied contract table, contracts loaded by
 * key list (with or without one employee), or one employee's rows alone. It then fills pronoun and
 * name-part columns on whichever table it ended on. SetDataSource binds dsHR with the report table
 * name as data member. GetPrarameterList and GetParameter supply the named report values from
 * system variables and localized labels, and GetAmountPosition is a separate public lookup against
 * position relationships.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.HRMBusiness.HR;

namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// Contract appendix report.
    /// </summary>
    public class Rpt_HrContract_Appendix_New : TransactionOutput
    {
        /// <summary>
        /// Comma-joined contract key list from the key constructors. It is null in the table
        /// constructor, which makes LoadTable skip the key-based branch.
        /// </summary>
        string theCodes;
        /// <summary>
        /// Data set bound to the report by SetDataSource. It holds the report table, the employee
        /// and detail tables, the relations between them, and the Hr_Employee_Info_View table
        /// cached by GetFirstName.
        /// </summary>
        DataSet dsHR;
        /// <summary>
        /// Caller's contract table, set only by the table constructor.
        /// </summary>
        DataTable tblContract;
        /// <summary>
        /// Container created by InitializeComponent and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Starts as string.Empty, so LoadTable's Objequal tests read an empty string as no
        /// employee given. Only the key-plus-employee constructor sets it.
        /// </summary>
        private string theEmployeeID = string.Empty;
        

        /// <summary>
        /// Default constructor
        /// </summary>
        public Rpt_HrContract_Appendix_New()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Constructor for a given contract table
        /// </summary>
        /// <param name="garreriaMain">GARRERIA Main</param>
        /// <param name="tablename">Table name</param>
        /// <param name="filename">File name</param>
        /// <param name="numberblank">Number of blank rows</param>
        /// <param name="tblcontract">Contract table</param>
        public Rpt_HrContract_Appendix_New(GARRERIAMain garreriaMain,
                                string tablename,
                                string filename,
                                int numberblank,
                                DataTable tblcontract
            ) :
            base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            // dsHR must exist before LoadTable, because GetFirstName reads and caches a table in
            // it while the name columns are filled.
            dsHR = new DataSet();
            tblContract = tblcontract;
            InitializeComponent();
            // LoadTable gets a non-null table here, and theCodes is null and theEmployeeID empty,
            // so neither load branch runs. Only the pronoun and name fix-up is applied, directly
            // to the caller's table.
            LoadTable(tblContract);
            // The copy is taken after LoadTable so it carries the columns and values just added.
            // The report binds to this renamed copy, not to the caller's object.
            DataTable tblData = tblContract.Copy();
            tblData.TableName = tablename;
            dsHR.Tables.Add(tblData);
            // SetDataSource comes after the load so DataMember names a table already placed in
            // dsHR.
            this.SetDataSource();
            this.SetParameter();
        }


        /// <summary>
        /// Constructor for contract keys and an employee
        /// </summary>
        /// <param name="garreriaMain">GARRERIA Main</param>
        /// <param name="tablename">Table name</param>
        /// <param name="filename">File name</param>
        /// <param name="numberblank">Number of blank rows</param>
        /// <param name="list_pr_key">Contract keys</param>
        /// <param name="_employee_id">Employee id</param>
        public Rpt_HrContract_Appendix_New(GARRERIAMain garreriaMain,
                                    string tablename,
                                    string filename,
                                    int numberblank,
                                    string list_pr_key,
                                    string _employee_id) :
            base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            // With a non-empty key list and an employee id, LoadTable takes the employee-specific
            // contract path. With an empty key list it falls to the employee-only path.
            theCodes = list_pr_key;
            theEmployeeID = _employee_id;
            dsHR = new DataSet();
            InitializeComponent();
            // Passing null lets LoadTable pick its branch from theCodes and theEmployeeID instead
            // of using a supplied table.
            LoadTable(null);
            this.SetDataSource();
            this.SetParameter();
        }



        /// <summary>
        /// Constructor for contract keys
        /// </summary>
        /// <param name="garreriaMain">GARRERIA Main</param>
        /// <param name="tablename">Table name</param>
        /// <param name="filename">File name</param>
        /// <param name="numberblank">Number of blank rows</param>
        /// <param name="list_pr_key">Contract keys</param>
        public Rpt_HrContract_Appendix_New(GARRERIAMain garreriaMain,
                                    string tablename,
                                    string filename,
                                    int numberblank,
                                    string list_pr_key) :
            base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            theCodes = list_pr_key;
            dsHR = new DataSet();
            InitializeComponent();
            // theEmployeeID stays empty here, so a non-empty key list loads every listed contract
            // with its employees and details. A null or empty list loads nothing, and the fix-up
            // is skipped because tbl stays null.
            LoadTable(null);
            this.SetDataSource();
            this.SetParameter();
        }


        private GARRERIAMainBase GARRERIAMainBase
        {
            // The cast is done on every access and throws InvalidCastException if GARRERIAMain is
            // not a GARRERIAMainBase.
            get { return (GARRERIAMainBase)GARRERIAMain; }
        }


        /// <summary>
        /// Load report data
        /// </summary>
        /// <param name="tbl"></param>
        private void LoadTable(DataTable tbl)
        {
            // tbl ends up pointing at the table that receives pronoun and name-part columns. That
            // is the passed table, the employee table from a key load, or the "contract" table
            // from an employee-only load.
            string strSql = string.Empty;
            System.Data.Common.DbCommand dbCommand = null;
            #region Load hop dong


            // The key branch needs both no supplied table and a non-empty key list. Otherwise a
            // non-empty employee id selects the employee-only branch, and if neither holds, tbl
            // keeps whatever was passed in.
            if (tbl == null && theCodes != null && !Functions.Objequal(theCodes, string.Empty))
            {

                #region load hop dong
                // With no employee id, this loads all contracts in the key list, their employee
                // rows and the contract details, then relates contracts to employees.
                if (Functions.Objequal(this.theEmployeeID, string.Empty))
                {
                    strSql = IProvider.TableShemas(ITableShemas.Hr_TableShema.Q_SEL_Hr_Contract_PK);
                    // The key list goes into the SQL text at the @{list_pr_key} placeholder as the
                    // string returned by PopulateString, rather than as a bound parameter.
                    strSql = strSql.Replace(@"@{list_pr_key}", Functions.PopulateString(theCodes));
                    dbCommand = GARRERIAMainBase.DbMain.GetSqlStringCommand(strSql);
                    // Any existing table of this name is emptied before loading into it again.
                    if (dsHR.Tables[tablename] != null)
                    {
                        dsHR.Tables[tablename].Clear();
                    }

                    GARRERIAMainBase.DbMain.LoadDataSet(dbCommand, dsHR, tablename);

                    strSql = IProvider.TableShemas(ITableShemas.Hr_TableShema.Q_SQL_Hr_Employee_PK);
                    strSql = strSql.Replace(@"@{list_pr_key}", Functions.PopulateString(theCodes));
                    dbCommand = GARRERIAMainBase.DbMain.GetSqlStringCommand(strSql);
                    // The employee query also binds the current user's EmployeeId as
                    // sys_employee_id, as the other employee queries in this method do.
                    GARRERIAMainBase.DbMain.AddInParameter(dbCommand, Hr_Contract.sys_employee_id, DbType.Int32, GARRERIAMainBase.UserInfo.EmployeeId);
                    if (dsHR.Tables[Hr_Employee.TableName] != null)
                    {
                        dsHR.Tables[Hr_Employee.TableName].Clear();
                    }
                    GARRERIAMainBase.DbMain.LoadDataSet(dbCommand, dsHR, Hr_Employee.TableName);
                    // tbl now points at the employee rows, so the fix-up below writes pronouns and
                    // name parts there and not on the contract rows.
                    tbl = dsHR.Tables[Hr_Employee.TableName];

                    var readnumber = new GARRERIAReadNumberVN();
                    foreach (DataRow dr in dsHR.Tables[Hr_Employee.TableName].Rows)
                    {
                        // i takes the values 1, 8 and 15, so each of the four amount groups is
                        // converted for three column sets. Every column name is built by
                        // formatting its pattern with i.
                        for (int i = 1; i <= 15; i += 7)
                        {
                            // Each group has its own try, so a value Convert.ToDecimal rejects
                            // (for example DBNull) or a missing column leaves only that group's
                            // word columns as loaded. The remaining groups and rows still run.
                            try
                            {
                                // The words are written into the column from
                                // Hr_Employee.resident_address, and the number is read from the
                                // matching _vn column. The last argument to DocRenbevan differs per
                                // group (2, 4, 3, 5) and is passed as it stands.
                                dr[string.Format(Hr_Employee.resident_address, i)] = readnumber.DocRenbevan(Convert.ToDecimal(dr[string.Format(Hr_Employee.resident_address_vn, i)]), GARRERIAMainBase.MainCurrency, 2);
                                // The English words come from the amount formatted with gc_F5 and
                                // passed as a string to changeCurrencyToWords. The main currency
                                // is not passed on this side.
                                dr[string.Format(Hr_Employee.resident_address_en, i)] = GARRERIAReadNumberEN.changeCurrencyToWords(String.Format(GARRERIA.Base.Utilities.SystemVariables.gc_F5, Convert.ToDecimal(dr[string.Format(Hr_Employee.resident_address_vn, i)])));
                            }
                            catch { }

                            try
                            {
                                dr[string.Format(Hr_Employee.monthly_salary, i)] = readnumber.DocRenbevan(Convert.ToDecimal(dr[string.Format(Hr_Employee.monthly_salary_vn, i)]), GARRERIAMainBase.MainCurrency, 4);
                                dr[string.Format(Hr_Employee.monthly_salary_en, i)] = GARRERIAReadNumberEN.changeCurrencyToWords(String.Format(GARRERIA.Base.Utilities.SystemVariables.gc_F5, Convert.ToDecimal(dr[string.Format(Hr_Employee.monthly_salary_vn, i)])));
                            }
                            catch { }

                            try
                            {
                                dr[string.Format(Hr_Employee.salary_from, i)] = readnumber.DocRenbevan(Convert.ToDecimal(dr[string.Format(Hr_Employee.salary_from_vn, i)]), GARRERIAMainBase.MainCurrency, 3);
                                dr[string.Format(Hr_Employee.salary_from_en, i)] = GARRERIAReadNumberEN.changeCurrencyToWords(String.Format(GARRERIA.Base.Utilities.SystemVariables.gc_F5, Convert.ToDecimal(dr[string.Format(Hr_Employee.salary_from_vn, i)])));
                            }
                            catch { }

                            try
                            {
                                dr[string.Format(Hr_Contract.fixed_salary, i)] = readnumber.DocRenbevan(Convert.ToDecimal(dr[string.Format(Hr_Contract.fixed_salary_vn, i)]), GARRERIAMainBase.MainCurrency, 5);
                                dr[string.Format(Hr_Contract.fixed_salary_en, i)] = GARRERIAReadNumberEN.changeCurrencyToWords(String.Format(GARRERIA.Base.Utilities.SystemVariables.gc_F5, Convert.ToDecimal(dr[string.Format(Hr_Contract.fixed_salary_vn, i)])));
                            }
                            catch { }
                        }

                    }
                    // Employee ids are read from the table named "contract" and joined with commas
                    // (ids a and b give "a,b"). The result is bound as one string under
                    // Hr_Employee.list_employee_id for the details query.
                    var codes = from ro in dsHR.Tables["contract"].AsEnumerable() select ro.Field<string>(Hr_Employee.employee_id);
                    var theCodes2 = string.Join(",", codes);
                    strSql = IProvider.TableShemas(ITableShemas.Hr_TableShema.Q_SEL_Hr_Contract_Details);
                    dbCommand = GARRERIAMainBase.DbMain.GetSqlStringCommand(strSql);
                    GARRERIAMainBase.DbMain.AddInParameter(dbCommand, Hr_Employee.list_employee_id, DbType.String, theCodes2);
                    GARRERIAMainBase.DbMain.LoadDataSet(dbCommand, dsHR, Hr_Contract_Details.TableName);
                    // The relation named "Child" makes each report-table contract, by pr_key, the
                    // parent of employee rows with a matching contract_id. Add throws if the two
                    // column types differ.
                    var relation = new DataRelation("Child", dsHR.Tables[tablename].Columns[Hr_Contract.pr_key], dsHR.Tables[Hr_Employee.TableName].Columns[Hr_Employee.contract_id]);
                    dsHR.Relations.Add(relation);
                }
                #endregion

                #region load hop dong nhan vien
                else
                {
                    // With an employee id, this loads the listed contracts for that employee, then
                    // the employee row built from the first contract found.
                    strSql = IProvider.TableShemas(ITableShemas.Hr_TableShema.Q_SEL_Hr_Contract_PK_EMPLOYEE_ID);
                    strSql = strSql.Replace(@"@{list_pr_key}", Functions.PopulateString(theCodes));
                    dbCommand = GARRERIAMainBase.DbMain.GetSqlStringCommand(strSql);
                    if (dsHR.Tables[tablename] != null)
                    {
                        dsHR.Tables[tablename].Clear();
                    }
                    GARRERIAMainBase.DbMain.LoadDataSet(dbCommand, dsHR, tablename);
                    // When no contract comes back, no employee table is loaded and tbl stays null,
                    // so the fix-up below is skipped.
                    if (dsHR.Tables[tablename].Rows.Count > 0)
                    {
                        // The localized month and year labels are pasted into the SQL text as
                        // literal text. The other placeholders become provider parameter names
                        // from BuildParameterName.
                        string strMonthLabel = GARRERIAMainBase.MsgManager.Localize("EMS_004");
                        string strYearLabel = GARRERIAMainBase.MsgManager.Localize("EMS_005");
                        string stSysCode = GARRERIAMainBase.SystemVars.GetSystemVar("sysCode").ToString();
                        // Only row 0 is used: its contract_id is bound under the pr_key parameter
                        // and its date_effective under the date_sign parameter. Further contract
                        // rows do not affect the employee query.
                        string stContractKey = dsHR.Tables[tablename].Rows[0][Hr_Contract.contract_id].ToString();
                        DateTime dtDate = Convert.ToDateTime(dsHR.Tables[tablename].Rows[0][Hr_Contract.date_effective]);
                        string strSQL = IProvider.TableShemas(ITableShemas.Hr_TableShema.Q_SQL_Hr_Employee_PK1);
                        strSQL = strSQL.Replace(@"@{date_sign}", GARRERIAMainBase.BuildParameterName(Hr_Contract.date_sign));
                        strSQL = strSQL.Replace(@"@{month_label}", strMonthLabel);
                        strSQL = strSQL.Replace(@"@{year_label}", strYearLabel);
                        strSQL = strSQL.Replace(@"@{employee_id}", GARRERIAMainBase.BuildParameterName(Hr_Employee.employee_id));
                        strSQL = strSQL.Replace(@"@{pr_key}", GARRERIAMainBase.BuildParameterName(Hr_Contract.pr_key));
                        dbCommand = GARRERIAMainBase.DbMain.GetSqlStringCommand(strSQL);
                        // Each name built with BuildParameterName above is bound here, along with
                        // sys_employee_id, with a value of the stated DbType.
                        GARRERIAMainBase.DbMain.AddInParameter(dbCommand, Hr_Contract.pr_key, DbType.String, stContractKey);
                        GARRERIAMainBase.DbMain.AddInParameter(dbCommand, Hr_Employee.employee_id, DbType.String, this.theEmployeeID);
                        GARRERIAMainBase.DbMain.AddInParameter(dbCommand, Hr_Contract.date_sign, DbType.DateTime, dtDate);
                        GARRERIAMainBase.DbMain.AddInParameter(dbCommand, Hr_Contract.sys_employee_id, DbType.Int32, GARRERIAMainBase.UserInfo.EmployeeId);
                        GARRERIAMainBase.DbMain.LoadDataSet(dbCommand, dsHR, Hr_Employee.TableName);
                        tbl = dsHR.Tables[Hr_Employee.TableName];

                        GARRERIA.Base.Utilities.GARRERIAReadNumberVN readnumber = new GARRERIA.Base.Utilities.GARRERIAReadNumberVN();
                        // The same three-pass word conversion as the key-only path runs here, on
                        // the rows loaded for this employee.
                        foreach (DataRow dr in dsHR.Tables[Hr_Employee.TableName].Rows)
                        {
                            for (int i = 1; i <= 15; i += 7)
                            {
                                try
                                {
                                    dr[string.Format(Hr_Employee.resident_address, i)] = readnumber.DocRenbevan(Convert.ToDecimal(dr[string.Format(Hr_Employee.resident_address_vn, i)]), GARRERIAMainBase.MainCurrency, 2);
                                    dr[string.Format(Hr_Employee.resident_address_en, i)] = GARRERIAReadNumberEN.changeCurrencyToWords(String.Format(GARRERIA.Base.Utilities.SystemVariables.gc_F5, Convert.ToDecimal(dr[string.Format(Hr_Employee.resident_address_vn, i)])));
                                }
                                catch { }

                                try
                                {
                                    dr[string.Format(Hr_Employee.monthly_salary, i)] = readnumber.DocRenbevan(Convert.ToDecimal(dr[string.Format(Hr_Employee.monthly_salary_vn, i)]), GARRERIAMainBase.MainCurrency, 4);
                                    dr[string.Format(Hr_Employee.monthly_salary_en, i)] = GARRERIAReadNumberEN.changeCurrencyToWords(String.Format(GARRERIA.Base.Utilities.SystemVariables.gc_F5, Convert.ToDecimal(dr[string.Format(Hr_Employee.monthly_salary_vn, i)])));
                                }
                                catch { }

                                try
                                {
                                    dr[string.Format(Hr_Employee.salary_from, i)] = readnumber.DocRenbevan(Convert.ToDecimal(dr[string.Format(Hr_Employee.salary_from_vn, i)]), GARRERIAMainBase.MainCurrency, 3);
                                    dr[string.Format(Hr_Employee.salary_from_en, i)] = GARRERIAReadNumberEN.changeCurrencyToWords(String.Format(GARRERIA.Base.Utilities.SystemVariables.gc_F5, Convert.ToDecimal(dr[string.Format(Hr_Employee.salary_from_vn, i)])));
                                }
                                catch { }

                                try
                                {
                                    dr[string.Format(Hr_Contract.fixed_salary, i)] = readnumber.DocRenbevan(Convert.ToDecimal(dr[string.Format(Hr_Contract.fixed_salary_vn, i)]), GARRERIAMainBase.MainCurrency, 5);
                                    dr[string.Format(Hr_Contract.fixed_salary_en, i)] = GARRERIAReadNumberEN.changeCurrencyToWords(String.Format(GARRERIA.Base.Utilities.SystemVariables.gc_F5, Convert.ToDecimal(dr[string.Format(Hr_Contract.fixed_salary_vn, i)])));
                                }
                                catch { }
                            }

                        }
                    }
                }
                #endregion
            }
            #endregion
            #region Load nhan vien

            else if (!Functions.Objequal(this.theEmployeeID, string.Empty))
            {
                // With an employee id only, this loads that employee's rows into the "contract"
                // table, points tbl at them, then loads detail rows for the same employee id.
                strSql = IProvider.TableShemas(ITableShemas.Hr_TableShema.Q_SQL_Hr_Employee_PK_EMPLOYEE_ID);
                strSql = strSql.Replace(@"@{employee_id}", GARRERIAMainBase.BuildParameterName(Hr_Employee.employee_id));
                dbCommand = GARRERIAMainBase.DbMain.GetSqlStringCommand(strSql);
                GARRERIAMainBase.DbMain.AddInParameter(dbCommand, Hr_Employee.employee_id, DbType.String, this.theEmployeeID);
                GARRERIAMainBase.DbMain.AddInParameter(dbCommand, Hr_Contract.sys_employee_id, DbType.Int32, GARRERIAMainBase.UserInfo.EmployeeId);
                GARRERIAMainBase.DbMain.LoadDataSet(dbCommand, dsHR, "contract");
                tbl = dsHR.Tables["contract"];

                strSql = IProvider.TableShemas(ITableShemas.Hr_TableShema.Q_SQL_Hr_Employee_PK_EMPLOYEE_ID2);
                strSql = strSql.Replace(@"@{employee_id}", GARRERIAMainBase.BuildParameterName(Hr_Employee.employee_id));
                dbCommand = GARRERIAMainBase.DbMain.GetSqlStringCommand(strSql);
                GARRERIAMainBase.DbMain.AddInParameter(dbCommand, Hr_Employee.employee_id, DbType.String, this.theEmployeeID);
                GARRERIAMainBase.DbMain.LoadDataSet(dbCommand, dsHR, Hr_Contract_Details.TableName);
                // The relation named "Employee" links parent rows in the report table to detail
                // rows that share the same employee_id.
                var relation = new DataRelation("Employee", dsHR.Tables[tablename].Columns[Hr_Employee.employee_id], dsHR.Tables[Hr_Contract_Details.TableName].Columns[Hr_Employee.employee_id]);
                dsHR.Relations.Add(relation);
            }
            #endregion

            #region Sua lai ten hien thi cho hop doong hoac nhanh vien
            // The fix-up runs on whatever tbl points at and does nothing for a null or empty
            // table.
            if (tbl != null)
            {
                if (tbl.Rows.Count > 0)
                {
                    foreach (DataRow dr in tbl.Rows)
                    {
                        string strEmployeeID = dr[Hr_Employee.employee_id].ToString();
                        string stSysCode = GARRERIAMainBase.SystemVars.GetSystemVar("sysCode").ToString();
                        // The three columns are added while handling the first row. Contains is
                        // true after that, so later rows only fill them.
                        if (!tbl.Columns.Contains(Hr_Employee.employee_company_eng_addition))
                        {
                            DataColumn c1 = tbl.Columns.Add(Hr_Employee.employee_company_eng_addition, Type.GetType(SystemVariables.gc_STRING));
                        }
                        if (!tbl.Columns.Contains(Hr_Employee.employee_company_vn_addition))
                        {
                            DataColumn c1 = tbl.Columns.Add(Hr_Employee.employee_company_vn_addition, Type.GetType(SystemVariables.gc_STRING));
                        }
                        if (!tbl.Columns.Contains(Hr_Employee.employee_company_network_eng_addition))
                        {
                            DataColumn c1 = tbl.Columns.Add(Hr_Employee.employee_company_network_eng_addition, Type.GetType(SystemVariables.gc_STRING));
                        }
                        // The trimmed sex value is compared with Hr_Employee_Sex.Male, and any
                        // other value, including an empty one, takes the female forms.
                        if (Functions.Objequal(dr[Hr_Employee.sex].ToString().Trim(), Hr_Employee_Sex.Male))
                        {
                            // The English pronoun is a literal, while the other two columns come
                            // from resource keys built from a pronoun prefix plus the sex code.
                            dr[Hr_Employee.employee_company_eng_addition] = "he";
                            dr[Hr_Employee.employee_company_vn_addition] = GARRERIAMainBase.ResourceManager.GetLocalizedText(ConstantInfo.CommonHRM.HR_Pronoun + Hr_Employee_Sex.Male, "he");
                            dr[Hr_Employee.employee_company_network_eng_addition] = GARRERIAMainBase.ResourceManager.GetLocalizedText(ConstantInfo.CommonHRM.HR_Pronoun2 + Hr_Employee_Sex.Male, "him");
                        }
                        else
                        {
                            dr[Hr_Employee.employee_company_eng_addition] = "she";
                            dr[Hr_Employee.employee_company_vn_addition] = GARRERIAMainBase.ResourceManager.GetLocalizedText(ConstantInfo.CommonHRM.HR_Pronoun + Hr_Employee_Sex.Female, "she");
                            dr[Hr_Employee.employee_company_network_eng_addition] = GARRERIAMainBase.ResourceManager.GetLocalizedText(ConstantInfo.CommonHRM.HR_Pronoun2 + Hr_Employee_Sex.Female, "Her");
                        }
                        // This overwrites the sex code with its localized label, so it must come
                        // after the comparison above, which needs the raw code.
                        dr[Hr_Employee.sex] = GARRERIAMainBase.MsgManager.Localize(ConstantInfo.CommonHRM.HR_Employee_Sex + dr[Hr_Employee.sex].ToString());
                        dr[Hr_Employee.employee_name_vn_en] = Functions.ConvertStringVNtoEN(dr[Hr_Employee.employee_name_vn].ToString());
                        if (tbl.Columns.Contains(Hr_Employee.employee_company_vn))
                        {
                            // Splitting on a single space keeps empty entries: "A  B" gives "A",
                            // "" and "B". Doubled spaces therefore shift the positions
                            // SetNameParts reads.
                            string arrName = dr[Hr_Employee.employee_company_vn].ToString();
                            char[] arrChar = new char[] { ' ' };
                            string[] strNames = arrName.Split(arrChar);
                            // Positions 1, 2 and 3 take the last, second-to-last and third-to-last
                            // words into the three column sets.
                            SetNameParts(dr, strNames, 1, Hr_Employee.employee_display_name_vn, Hr_Employee.employee_vn_ten, Hr_Employee.employee_vn_ho, Hr_Employee.employee_vn_tendem, Hr_Employee.employee_vn_extra);
                            SetNameParts(dr, strNames, 2, Hr_Employee.employee_display_name_vn2, Hr_Employee.employee_vn_ten2, Hr_Employee.employee_vn_ho2, Hr_Employee.employee_vn_tendem2, Hr_Employee.employee_vn_extra2);
                            SetNameParts(dr, strNames, 3, Hr_Employee.employee_display_name_vn3, Hr_Employee.employee_vn_ten3, Hr_Employee.employee_vn_ho3, Hr_Employee.employee_vn_tendem3, Hr_Employee.employee_vn_extra3);
                        }
                        if (tbl.Columns.Contains(Hr_Employee.employee_company_eng))
                        {
                            string arrName = dr[Hr_Employee.employee_company_eng].ToString();
                            char[] arrChar = new char[] { ' ' };
                            string[] strNames = arrName.Split(arrChar);
                            SetNameParts(dr, strNames, 1, Hr_Employee.employee_display_name_eng, Hr_Employee.employee_eng_ten, Hr_Employee.employee_eng_ho, Hr_Employee.employee_eng_tendem, Hr_Employee.employee_eng_extra);
                            SetNameParts(dr, strNames, 2, Hr_Employee.employee_display_name_eng2, Hr_Employee.employee_eng_ten2, Hr_Employee.employee_eng_ho2, Hr_Employee.employee_eng_tendem2, Hr_Employee.employee_eng_extra2);
                            SetNameParts(dr, strNames, 3, Hr_Employee.employee_display_name_eng3, Hr_Employee.employee_eng_ten3, Hr_Employee.employee_eng_ho3, Hr_Employee.employee_eng_tendem3, Hr_Employee.employee_eng_extra3);
                        }
                    }
                }

            }
            #endregion
        }

        public override void SetDataSource()
        {
            // DataMember names the report table inside dsHR. If LoadTable never created a table of
            // that name, the set holds none under it.
            this.DataSource = dsHR;
            this.DataMember = tablename;
        }


        #region Private methods
        /// <summary>
        /// Fill the name part columns from the word at the given position counted from the end of the name
        /// </summary>
        private void SetNameParts(DataRow dr, string[] strNames, int position, string displayColumn, string tenColumn, string hoColumn, string tendemColumn, string extraColumn)
        {
            // This needs strictly more words than position. With "A B C", position 1 reads "C" and
            // position 2 reads "B". Position 3 fails because 3 > 3 is false, so it takes the row's
            // own name columns instead, and a one-word name always takes that fallback.
            if (strNames.Length > position)
            {
                string strFirstName = strNames[strNames.Length - position];
                // GetFirstName is called once per column and rescans the cached table each time.
                // All four calls return the same values for the same word.
                dr[displayColumn] = GetFirstName(strFirstName)[0];
                dr[tenColumn] = strFirstName;
                dr[hoColumn] = GetFirstName(strFirstName)[1];
                dr[tendemColumn] = GetFirstName(strFirstName)[2];
                dr[extraColumn] = GetFirstName(strFirstName)[3];
            }
            else
            {
                // The fallback copies the row's name_display, name_ho, name_ten, name_tendem and
                // name_extra unchanged.
                dr[displayColumn] = dr[Hr_Employee.name_display];
                dr[hoColumn] = dr[Hr_Employee.name_ho];
                dr[tenColumn] = dr[Hr_Employee.name_ten];
                dr[tendemColumn] = dr[Hr_Employee.name_tendem];
                dr[extraColumn] = dr[Hr_Employee.name_extra];
            }
        }

        /// <summary>
        /// Returns an amount from the first position-relationship row that passes both
        /// InListAbsolute checks, or zero when none does. salary_type_id is bound as
        /// relationship_id, and rows need a date_effective on or before the given date. poa picks
        /// the amount_001 group over the amount_005 group, and all sums three columns. For example,
        /// amount_001..003 of 100, 20 and 5 give 125 with all and 100 without.
        /// </summary>
        public decimal GetAmountPosition(string position_id, string pr_organization_id, DateTime date_effective, string salary_type_id, bool poa, bool all)
        {
            decimal nexecution_rate = decimal.Zero;
            // The pieces alternate literal SQL with provider parameter names. Concat joins them,
            // and the values travel as the parameters bound below.
            var arrSql = new[] { @"
SELECT		a.relative_position_id, a.reporting_to_position_id, a.relationship_id
FROM		dbo.hr_position_relationships a 
WHERE		a.position_id					= ", GARRERIAMainBase.BuildParameterName(Hr_Position_Relationships.position_id), @"
AND			a.relationship_id				= ", GARRERIAMainBase.BuildParameterName(Hr_Position_Relationships.relationship_id), @"
AND			a.date_effective				<= ", GARRERIAMainBase.BuildParameterName(Hr_Position_Relationships.date_effective), @"
" };
            var strSql = string.Concat(arrSql);

            var dbCommand = GARRERIAMainBase.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMainBase.DbMain.AddInParameter(dbCommand, Hr_Position_Relationships.position_id, DbType.String, position_id);
            GARRERIAMainBase.DbMain.AddInParameter(dbCommand, Hr_Position_Relationships.relationship_id, DbType.String, salary_type_id);
            GARRERIAMainBase.DbMain.AddInParameter(dbCommand, Hr_Position_Relationships.date_effective, DbType.DateTime, date_effective);

            foreach (DataRow dr in GARRERIAMainBase.DbMain.LoadDataTable(dbCommand, Hr_Position_Relationships.TableName).Rows)
            {
                string organization_administrative = dr["organization_administrative"].ToString();
                // Pipe characters are removed before organization_administrative is checked
                // against pr_organization_id.
                organization_administrative = organization_administrative.Replace(@"|", "");

                if (Functions.InListAbsolute(position_id, dr[Hr_Position_Relationships.position_id].ToString()))
                {
                    if (Functions.InListAbsolute(pr_organization_id, organization_administrative))
                    {
                        if (poa)
                        {
                            if (all)
                            {
                                nexecution_rate = Convert.ToDecimal(dr[Hr_Position_Relationships.amount_001]) + Convert.ToDecimal(dr[Hr_Position_Relationships.amount_002]) + Convert.ToDecimal(dr[Hr_Position_Relationships.amount_003]);
                            }
                            else
                            {
                                nexecution_rate = Convert.ToDecimal(dr[Hr_Position_Relationships.amount_001]);
                            }
                        }
                        else
                        {
                            if (all)
                            {
                                nexecution_rate = Convert.ToDecimal(dr[Hr_Position_Relationships.amount_005]) + Convert.ToDecimal(dr[Hr_Position_Relationships.amount_006]) + Convert.ToDecimal(dr[Hr_Position_Relationships.amount_007]);
                            }
                            else
                            {
                                nexecution_rate = Convert.ToDecimal(dr[Hr_Position_Relationships.amount_005]);
                            }
                        }
                        // The loop stops at the first matching row. Row order is whatever the
                        // query returns, since the query has no ORDER BY.
                        break;
                    }
                }
            }
            return nexecution_rate;
        }
        /// <summary>
        /// Returns name_display, name_ho, name_tendem and name_extra, at indices 0 to 3, from the
        /// Hr_Employee_Info_View row whose name_ten equals stTen. The table is loaded into dsHR on
        /// first use and reused on later calls. Deleted rows are skipped, and with several matches
        /// the last one wins because the loop has no break. With no match, all four entries stay
        /// null.
        /// </summary>
        private string[] GetFirstName(string stTen)
        {
            string[] arrName = new string[4];
            if (dsHR.Tables.IndexOf(Hr_Employee_Info_View.TableName) < 0)
            {
                DataTable tbl = GARRERIAMainBase.TableManager.LoadLocalizedTable(dsHR, Hr_Employee_Info_View.TableName, ITableShemas.Hr_TableShema.Q_SQL_Hr_Employee_PK, Hr_Employee.PrimaryKey);
            }
            foreach (DataRow dr in dsHR.Tables[Hr_Employee_Info_View.TableName].Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    if (Functions.Objequal(dr[Hr_Employee.name_ten].ToString(), stTen))
                    {
                        arrName[0] = dr[Hr_Employee.name_display].ToString();
                        arrName[1] = dr[Hr_Employee.name_ho].ToString();
                        arrName[2] = dr[Hr_Employee.name_tendem].ToString();
                        arrName[3] = dr[Hr_Employee.name_extra].ToString();
                    }
                }
            }
            return arrName;
        }
        /// <summary>
        /// Maps a report parameter name to its value, mostly a trimmed system variable.
        /// ResourceBook reads the ResourceFile variable and SheetName reads Template. Names not
        /// matched here, such as Date_D and UserInfo_Company from the list, get String.Empty from
        /// this method.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                case HelpText.ResourceSheet:
                    return GARRERIAMainBase.SystemVars.GetSystemVar(HelpText.ResourceSheet).ToString().Trim();
                case HelpText.ResourceBook:
                    return GARRERIAMainBase.SystemVars.GetSystemVar("ResourceFile").ToString().Trim();
                case HelpText.ResourceColumn:
                    return GARRERIAMainBase.SystemVars.GetSystemVar(HelpText.ResourceColumn).ToString().Trim();
                case HelpText.ResourceRow:
                    return GARRERIAMainBase.SystemVars.GetSystemVar(HelpText.ResourceRow).ToString().Trim();
                case HelpText.SheetName:
                    return GARRERIAMainBase.SystemVars.GetSystemVar("Template").ToString().Trim();
                case HelpText.AcceptBudget:
                    return GARRERIAMainBase.SystemVars.GetSystemVar("AcceptBudget").ToString().Trim();
                case HelpText.ApproveBudget:
                    return GARRERIAMainBase.SystemVars.GetSystemVar("ApproveBudget").ToString().Trim();

                case HelpText.Date:
                    // The date string has eleven pieces: the EMS_003 label, day, EMS_004 label,
                    // month, EMS_005 label and year, with single spaces between them. Day and
                    // month use the HR_Counter format, and the year is plain digits.
                    string[] param = new string[11];
                    param[0] = GARRERIAMainBase.MsgManager.Localize("EMS_003");
                    param[1] = " ";
                    param[2] = DateTime.Today.Day.ToString(ConstantInfo.CommonHRM.HR_Counter);
                    param[3] = " ";
                    param[4] = GARRERIAMainBase.MsgManager.Localize("EMS_004");
                    param[5] = " ";
                    param[6] = DateTime.Today.Month.ToString(ConstantInfo.CommonHRM.HR_Counter);
                    param[7] = " ";
                    param[8] = GARRERIAMainBase.MsgManager.Localize("EMS_005");
                    param[9] = " ";
                    param[10] = DateTime.Today.Year.ToString(String.Empty);
                    return string.Concat(param);
                case HelpText.Person_Receiving:
                    // Both person parameters take the employee from the UserEmployee system
                    // variable. The position is the one current as of today.
                    return Hr_Employee_Info_View.GetEmployee_Name(GARRERIAMain, GARRERIAMainBase.SystemVars.GetSystemVar(ConstantInfo.CommonHRM.UserEmployee).ToString().Trim());
                case HelpText.Person_Receiving_Position:
                    return Hr_Employee_Position.GetEmployee_PositionCurrent(GARRERIAMain, GARRERIAMainBase.SystemVars.GetSystemVar(ConstantInfo.CommonHRM.UserEmployee).ToString().Trim(), DateTime.Today);
            }
            return String.Empty;
        }

        /// <summary>
        /// Set parameter
        /// </summary>
        /// <returns></returns>
        public override System.Collections.ArrayList GetPrarameterList()
        {
            // Twelve names in this order. GetParameter above answers ten of them.
            System.Collections.ArrayList paralist = new System.Collections.ArrayList();
            int idx = paralist.Add(HelpText.ResourceSheet);
            idx = paralist.Add(HelpText.ResourceBook);
            idx = paralist.Add(HelpText.ResourceColumn);
            idx = paralist.Add(HelpText.ResourceRow);
            idx = paralist.Add(HelpText.SheetName);
            idx = paralist.Add(HelpText.AcceptBudget);
            idx = paralist.Add(HelpText.ApproveBudget);
            idx = paralist.Add(HelpText.Date_D);
            idx = paralist.Add(HelpText.Date);
            idx = paralist.Add(HelpText.UserInfo_Company);
            idx = paralist.Add(HelpText.Person_Receiving);
            idx = paralist.Add(HelpText.Person_Receiving_Position);
            return paralist;
        }


        #endregion

        #region Dispose components
        protected override void Dispose(bool disposing)
        {
            // Components are released only when disposing is true, while base.Dispose runs in both
            // cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Creates the container that Dispose releases. Every constructor calls this before loading
        /// data.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
