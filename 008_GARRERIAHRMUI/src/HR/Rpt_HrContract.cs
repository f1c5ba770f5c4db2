/*
 * Builds and feeds a contract report by loading contract rows into one DataSet, adding derived
 * columns to each row, and binding that DataSet as the report's data. Each loading constructor,
 * and RunReport, runs the same sequence: LoadData fills mdataset, SetDataSource binds it under
 * tablename, then SetParameter runs. LoadData picks its source from the fields the constructors
 * set: a single contract key, a list of employee ids for current contracts, a supplied table, or
 * the filter text held by the base class. After loading, every row gets file-id and position text,
 * name and title forms, three signer blocks and amounts in words, using GetEmployeeInfo for signer
 * details. GetAmountPosition and GetPaymentTerm work out salary amounts from several salary
 * tables, and GetParameter supplies company and current-user header values.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using GARRERIA.Base.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid.Views.BandedGrid;

using System.Linq;
using System.Data.Common;
using System.ComponentModel;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.HRMBusiness.HR;

namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// Report bound to a DataSet; it overrides the base class members RunReport, SetDataSource,
    /// GetParameter, GetPrarameterList and Dispose.
    /// </summary>
    public class Rpt_HrContract : TransactionOutput
    {
        /// <summary>
        /// Holds every table the report reads: the main table under tablename, V_Hr_Employee_Info
        /// for the key and employee-list loads, and the signer lookup table that GetEmployeeInfo
        /// adds on first use. SetDataSource binds this instance.
        /// </summary>
        DataSet mdataset;
        /// <summary>
        /// When true, LoadData takes the employee-list path for current contracts, provided
        /// _employee_id is not empty. Only the last constructor sets it.
        /// </summary>
        bool mis_now = false;
        /// <summary>
        /// Written into the procedure command text through string.Format, so it appears there as
        /// True or False. It drives the employee signing and verify keys.
        /// </summary>
        bool use_emp_sign = false;
        /// <summary>
        /// Written as True or False into the manager signing and manager verify keys of the command
        /// text.
        /// </summary>
        bool use_man_sign = false;

        /// <summary>
        /// Table passed to the constructor that takes tblcontract. LoadData adds a copy of it to
        /// mdataset and leaves the caller's table unchanged.
        /// </summary>
        DataTable mdatatable_input = null;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The next three fields are set only by the last constructor. A non-empty _Pr_key with
        /// mis_now false selects the single-contract load, and _start_date_contract is bound to the
        /// BEGIN_DATE parameter there.
        /// </summary>
        string _Pr_key = string.Empty;
        string _employee_id = string.Empty;
        DateTime _start_date_contract = DateTime.Today;

        public Rpt_HrContract()
        {
            // Only builds the component container. No data is loaded until RunReport is called.
            InitializeComponent();
        }

        /// <summary>
        /// Only forwards its arguments to the base constructor. It creates no DataSet and loads no
        /// data.
        /// </summary>
        public Rpt_HrContract(GARRERIAMain garreriaMain, DataTable datatable, string tablename, string filename, int numberblank)
            : base(garreriaMain, null, datatable, tablename, filename, numberblank)
        {
        }

        public Rpt_HrContract(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            // The DataSet has to exist before LoadData, because every load path fills this
            // instance. SetDataSource then binds it after loading.
            mdataset = new DataSet();
            InitializeComponent();
            LoadData(null);
            SetDataSource();
            SetParameter();
        }
        public Rpt_HrContract(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, DataTable tblcontract)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            // mdatatable_input is stored before LoadData so the copy path is taken, since the
            // table is not null.
            mdataset = new DataSet();

            mdatatable_input = tblcontract;
            InitializeComponent();
            LoadData(mdatatable_input);
            SetDataSource();
            SetParameter();
        }
        public Rpt_HrContract(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank,
            string _Pr_key, string _employee_id, DateTime _start_date_contract, bool _is_now,
            bool isUseEmpSign = false, bool isUseManSign = false)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            // All option fields are assigned before LoadData, because LoadData reads _Pr_key,
            // mis_now, _employee_id and the two sign flags to choose its query.
            this._Pr_key = _Pr_key;
            this.mis_now = _is_now;
            this._employee_id = _employee_id;
            this._start_date_contract = _start_date_contract;
            this.use_emp_sign = isUseEmpSign;
            this.use_man_sign = isUseManSign;
            mdataset = new DataSet();
            InitializeComponent();
            LoadData(null);
            SetDataSource();
            SetParameter();
        }

        /// <summary>
        /// The first branch whose test passes is used. A non-empty _Pr_key with mis_now false loads
        /// one contract. mis_now with employee ids loads current contracts. A supplied table is
        /// copied. Anything else, including mis_now with an empty id, builds a list query from the
        /// base filter text. All paths end in the same per-row enrichment, which changes rows in
        /// place.
        /// </summary>
        private void LoadData(DataTable datatable)
        {
            string sql = string.Empty;

            // The localized Yes and No texts are passed as the values of the closed, current and
            // active flags in the command text, not boolean values.
            string _Yes = this.GARRERIAMain.MsgManager.Localize(MessageConstant.YES);
            string _No = this.GARRERIAMain.MsgManager.Localize(MessageConstant.NO);
            string _Completed = this.GARRERIAMain.SystemVars["YesNoList"].ToString();
            string _Approved = this.GARRERIAMain.ResourceManager.GetLocalizedText("XML.Rpt_Hr_Contract_Comp_Signature", "Approved");
            string _Verify = this.GARRERIAMain.ResourceManager.GetLocalizedText("XML.Rpt_Hr_Contract_Comp_Signature", "Verify");
            DbCommand dbCommand = null;
            if (datatable == null && _Pr_key != null && _Pr_key != string.Empty && !mis_now)
            {
                // Thirty-nine pieces are joined into one command text: the procedure name, then
                // &KEY=value pairs. Even slots hold keys and odd slots hold values, except slots
                // 27 to 32, which each pack several pairs.
                string[] parammeter = new string[39];
                parammeter[0] = "USP_LOAD_DATA_HR_CONTRACT&FROM_DATE=";
                // All six date slots name the same BEGIN_DATE parameter. It is bound only once, to
                // _start_date_contract.
                parammeter[1] = this.GARRERIAMain.BuildParameterName(HRDefaultValues.BEGIN_DATE);
                parammeter[2] = "&TO_DATE=";
                parammeter[3] = this.GARRERIAMain.BuildParameterName(HRDefaultValues.BEGIN_DATE);
                parammeter[4] = "&IS_CLOSED=";
                parammeter[5] = _No;
                parammeter[6] = "&POSITION_FROM_DATE=";
                parammeter[7] = this.GARRERIAMain.BuildParameterName(HRDefaultValues.BEGIN_DATE);
                parammeter[8] = "&POSITION_TO_DATE=";
                parammeter[9] = this.GARRERIAMain.BuildParameterName(HRDefaultValues.BEGIN_DATE);
                parammeter[10] = "&POSITION_IS_CURRENT=";
                parammeter[11] = _Yes;
                parammeter[12] = "&SALARY_FROM_DATE=";
                parammeter[13] = this.GARRERIAMain.BuildParameterName(HRDefaultValues.BEGIN_DATE);
                parammeter[14] = "&SALARY_IS_CLOSED=";
                parammeter[15] = _No;
                parammeter[16] = "&ALLOWANCE_FROM_DATE=";
                parammeter[17] = this.GARRERIAMain.BuildParameterName(HRDefaultValues.BEGIN_DATE);
                parammeter[18] = "&ALLOWANCE_TO_DATE=";
                parammeter[19] = this.GARRERIAMain.BuildParameterName(HRDefaultValues.BEGIN_DATE);
                parammeter[20] = "&ALLOWANCE_IS_CURRENT=";
                parammeter[21] = _Yes;
                parammeter[22] = "&SALARY_ACTIVE=";
                parammeter[23] = _No;
                parammeter[24] = "&SALARY_CLOSED=";
                parammeter[25] = _Yes;
                parammeter[26] = "&USE_EMP_SIGN=";
                // A bool formats as True or False. With use_emp_sign false this slot becomes
                // False, then &SIGN_STATUS= followed by the Wait and NotOK values joined by a
                // comma.
                parammeter[27] = string.Format("{0}&SIGN_STATUS={1},{2}", use_emp_sign, Sign_Status.Wait, Sign_Status.NotOK);
                parammeter[28] = string.Format("&EMPSIGN_TYPE={0}&EMP_SIGN_STATUS={1}&EMP_SIGN_TYPE={2}&COMP_SIGN_APPROVED={3}", use_emp_sign, Sign_Status.OK, Sign_Type.SIGN_OTP, _Approved);
                // USE_VERIFY follows use_emp_sign, not use_man_sign.
                parammeter[29] = string.Format("&USE_VERIFY={0}&COMP_VERIFY_STATUS={1}&COMP_VERIFY_APPROVED={2}", use_emp_sign, Sign_Status.OK, _Verify);
                parammeter[30] = "&MANSIGN_TYPE=";
                parammeter[31] = string.Format("{0}&MAN_SIGN_STATUS={1}&MAN_SIGN_TYPE={2}", use_man_sign, Sign_Status.OK, Sign_Type.SIGN_TOKEN);
                parammeter[32] = string.Format("&MAN_VERIFyTYPE={0}&MAN_VERIFy_STATUS={1}", use_man_sign, Sign_Status.OK);
                // The logged-in user's employee id fills both MANAGER_ID and MAN_SIGNER_ID.
                parammeter[33] = "&MANAGER_ID=";
                parammeter[34] = this.GARRERIAMain.UserInfo.EmployeeId;
                parammeter[35] = "&MAN_SIGNER_ID=";
                parammeter[36] = this.GARRERIAMain.UserInfo.EmployeeId;
                parammeter[37] = "&ID=";
                // The contract key goes into the command text after PopulateString, not as a bound
                // parameter.
                parammeter[38] = GARRERIA.Base.Utilities.Functions.PopulateString(_Pr_key);

                sql = string.Concat(parammeter);
                dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                // Binds the single BEGIN_DATE placeholder that the date slots above refer to.
                GARRERIAMain.DbMain.AddInParameter(dbCommand, HRDefaultValues.BEGIN_DATE, DbType.DateTime, _start_date_contract);
                this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, mdataset, tablename);
                // From here on, datatable points at the table loaded into mdataset, so the
                // enrichment below changes the report's own rows.
                datatable = mdataset.Tables[tablename];

                string filter = string.Empty;
                try
                {
                    // Collects the EMPLOYEE_ID of every loaded row to build the IN list for the
                    // employee view.
                    var query = (from dr in datatable.AsEnumerable()
                                 select dr.Field<string>(HRProcedureKeyWords.EMPLOYEE_ID))
                                 .ToArray();

                    foreach (string emp_id in query)
                    {
                        // A null id becomes an empty literal, and single quotes are doubled. For
                        // example, ids A1 and O'B give 'A1','O''B'.
                        string quoted_id = (emp_id ?? string.Empty).Replace("'", "''");
                        if (!string.IsNullOrEmpty(filter))
                            filter = string.Concat(filter, "," + "'" + quoted_id + "'");
                        else
                            filter = "'" + quoted_id + "'";
                    }
                }
                catch { }

                // Loads the employee view rows for exactly the employees found in the contract
                // rows.
                filter = "SELECT * FROM V_Hr_Employee_Info WHERE [" + HRDefaultValues.EMPLOYEE_ID + "] IN(" + filter + ")";
                dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(filter);
                this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, mdataset, "V_Hr_Employee_Info");
                // The constructor used here also creates constraints. The parent EMPLOYEE_ID
                // values in the main table must be unique, and every view row must match a parent,
                // or Relations.Add throws. The relation name is fixed as DataRelation.
                DataRelation datarelation = new DataRelation("DataRelation", mdataset.Tables[tablename].Columns[HRProcedureKeyWords.EMPLOYEE_ID], mdataset.Tables["V_Hr_Employee_Info"].Columns[HRProcedureKeyWords.EMPLOYEE_ID]);
                mdataset.Relations.Add(datarelation);
            }
            else if (mis_now && _employee_id != null && _employee_id != string.Empty)
            {
                // Same name&KEY=value layout as above. The employee ids are passed as a
                // parenthesised quoted list at the end.
                string[] parammeter = new string[26];
                // Normalises the comma list once, so the procedure call and the view query below
                // use the same quoting.
                string employee_id_list = QuoteIdList(_employee_id);

                if (_employee_id != null && _employee_id != string.Empty)
                {
                    parammeter[0] = "USP_LOAD_DATA_HR_CONTRACT_NOW&CONTRACT_ACTIVE=";
                    parammeter[1] = _No;
                    parammeter[2] = "&CONTRACT_CLOSED=";
                    parammeter[3] = _Yes;
                    parammeter[4] = "&POSITION_ACTIVE=";
                    parammeter[5] = _No;
                    parammeter[6] = "&POSITION_CLOSED=";
                    parammeter[7] = _Yes;
                    parammeter[8] = "&SALARY_ACTIVE=";
                    parammeter[9] = _No;
                    parammeter[10] = "&SALARY_CLOSED=";
                    parammeter[11] = _Yes;
                    parammeter[12] = "&USE_EMP_SIGN=";
                    parammeter[13] = string.Format("{0}&SIGN_STATUS={1},{2}", use_emp_sign, Sign_Status.Wait, Sign_Status.NotOK);
                    parammeter[14] = string.Format("&EMPSIGN_TYPE={0}&EMP_SIGN_STATUS={1}&EMP_SIGN_TYPE={2}&COMP_SIGN_APPROVED={3}", use_emp_sign, Sign_Status.OK, Sign_Type.SIGN_OTP, _Approved);
                    parammeter[15] = string.Format("&USE_VERIFY={0}&COMP_VERIFY_STATUS={1}&COMP_VERIFY_APPROVED={2}", use_emp_sign, Sign_Status.OK, _Verify);
                    parammeter[16] = "&MANSIGN_TYPE=";
                    parammeter[17] = string.Format("{0}&MAN_SIGN_STATUS={1}&MAN_SIGN_TYPE={2}", use_man_sign, Sign_Status.OK, Sign_Type.SIGN_TOKEN);
                    parammeter[18] = string.Format("&MAN_VERIFyTYPE={0}&MAN_VERIFy_STATUS={1}", use_man_sign, Sign_Status.OK);
                    parammeter[19] = "&MAN_VERIFIER_ID=";
                    parammeter[20] = this.GARRERIAMain.UserInfo.EmployeeId;
                    parammeter[21] = "&MAN_SIGNER_ID=";
                    parammeter[22] = this.GARRERIAMain.UserInfo.EmployeeId;
                    // Slots 23 to 25 wrap the list as EMPLOYEE_ID=('a','b').
                    parammeter[23] = "&EMPLOYEE_ID=(";
                    parammeter[24] = employee_id_list;
                    parammeter[25] = ")";
                    sql = string.Concat(parammeter);
                    dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, mdataset, tablename);
                    datatable = mdataset.Tables[tablename];

                    // Reuses the quoted list, so the view rows match the requested ids rather than
                    // the ids actually returned.
                    string filter = "SELECT * FROM V_Hr_Employee_Info WHERE [" + HRDefaultValues.EMPLOYEE_ID + "] IN(" + employee_id_list + ")";
                    dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(filter);
                    this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, mdataset, "V_Hr_Employee_Info");
                    DataRelation datarelation = new DataRelation("DataRelation", mdataset.Tables[tablename].Columns[HRProcedureKeyWords.EMPLOYEE_ID], mdataset.Tables["V_Hr_Employee_Info"].Columns[HRProcedureKeyWords.EMPLOYEE_ID]);
                    mdataset.Relations.Add(datarelation);
                }
            }
            else if (datatable != null)
            {
                // A DataTable can belong to only one DataSet, so a copy is added. It is renamed to
                // tablename so SetDataSource's DataMember finds it.
                DataTable l_copy = datatable.Copy();
                l_copy.TableName = tablename;
                mdataset.Tables.Add(l_copy);
                datatable = l_copy;
            }
            else
            {
                // Starts from an empty DataSet, so tables and relations from any earlier load are
                // not kept. GetEmployeeInfo's lookup table is also fetched again.
                mdataset = new DataSet();

                // Splits the base filter text into separate conditions, using the default filter
                // delimiters.
                string[] _mFilterString = GARRERIA.Base.Utilities.Functions.ParseStringbySymbol(this.mFilterString, GlobalUnits.FilterDefaultDelimiters);
                string filter = string.Empty;

                for (int i = 0; i < _mFilterString.Length; i++)
                {
                    // A condition that names CHILD_ORGANIZATION_ID is split again on the
                    // delimiter, which Convert.ToChar requires to be exactly one character. Each
                    // piece is then rewritten from the child-organization lookup.
                    if (_mFilterString[i].IndexOf(HRDefaultValues.CHILD_ORGANIZATION_ID) > -1)
                    {
                        filter = string.Empty;
                        string[] l_child_organizations = _mFilterString[i].Split(Convert.ToChar(GlobalUnits.FilterDefaultDelimiters));
                        for (int j = 0; j < l_child_organizations.Length; j++)
                        {
                            // filter is reset for each piece, so after the loop it holds only the
                            // last piece's lookup result.
                            filter = Dm_HR_Organization.GetChildOrganization_HR(this.GARRERIAMain, l_child_organizations[j]);
                            if (filter != string.Empty)
                            {
                                // A non-empty lookup result is wrapped with the HR_ORGANIZATION_ID
                                // text on both sides. An empty result leaves the piece as it was,
                                // only wrapped in QUOTE_CHARACTER.
                                l_child_organizations[j] = string.Concat(HRDefaultValues.HR_ORGANIZATION_ID, filter, HRDefaultValues.HR_ORGANIZATION_ID);
                            }
                            else
                            {
                                l_child_organizations[j] = string.Concat(GlobalUnits.QUOTE_CHARACTER, l_child_organizations[j], GlobalUnits.QUOTE_CHARACTER);
                            }
                        }
                        _mFilterString[i] = string.Empty;
                        // The rewritten pieces are joined back together with no separator.
                        foreach (string filterString in l_child_organizations)
                        {
                            _mFilterString[i] += filterString;
                        }

                        if (filter != string.Empty)
                        {
                            // Only when the last lookup returned something is the key renamed to
                            // HR_ORGANIZATION_ID inside the condition.
                            _mFilterString[i] = _mFilterString[i].Replace(HRDefaultValues.CHILD_ORGANIZATION_ID, HRDefaultValues.HR_ORGANIZATION_ID);
                        }
                    }
                }

                string _for_emp = string.Empty,
                        _for_org = string.Empty,
                        _for_con = string.Empty,
                        _for_pos = string.Empty;
                // Each condition goes into the first bucket whose key it contains, tested in the
                // order organization, contract, employee, position. A condition matching none of
                // them is dropped. Every entry is followed by " OR ".
                for (int i = 0; i < _mFilterString.Length; i++)
                {
                    if (_mFilterString[i].IndexOf(HRDefaultValues.CHILD_ORGANIZATION_ID) > -1)
                    {
                        _for_org = string.Concat(_for_org, _mFilterString[i], " OR ");
                    }
                    else if (_mFilterString[i].IndexOf(HRDefaultValues.CONTRACT_ID) > -1)
                    {
                        _for_con = string.Concat(_for_con, _mFilterString[i], " OR ");
                    }
                    else if (_mFilterString[i].IndexOf(HRDefaultValues.EMPLOYEE_ID) > -1)
                    {
                        _for_emp = string.Concat(_for_emp, _mFilterString[i], " OR ");
                    }
                    else if (_mFilterString[i].IndexOf(HRDefaultValues.POSITION_ID) > -1)
                    {
                        _for_pos = string.Concat(_for_pos, _mFilterString[i], " OR ");
                    }
                }
                if (_for_org.Length > 0)
                {
                    // Removes the trailing four-character " OR ". For example, conditions a and b
                    // give a OR b OR , which becomes a OR b. Then every occurrence of the key is
                    // prefixed with Hr_Contract.
                    _for_org = _for_org.Substring(0, _for_org.Length - 4);
                    _for_org = _for_org.Replace(HRDefaultValues.CHILD_ORGANIZATION_ID, "Hr_Contract." + HRDefaultValues.HR_ORGANIZATION_ID);
                }
                if (_for_con.Length > 0)
                {
                    _for_con = _for_con.Substring(0, _for_con.Length - 4);
                    _for_con = _for_con.Replace(HRDefaultValues.CONTRACT_ID, "Hr_Contract." + HRDefaultValues.CONTRACT_ID);
                }
                if (_for_emp.Length > 0)
                {
                    _for_emp = _for_emp.Substring(0, _for_emp.Length - 4);
                    _for_emp = _for_emp.Replace(HRDefaultValues.EMPLOYEE_ID, "Hr_Contract." + HRDefaultValues.EMPLOYEE_ID);
                }
                if (_for_pos.Length > 0)
                {
                    _for_pos = _for_pos.Substring(0, _for_pos.Length - 4);
                    _for_pos = _for_pos.Replace(HRDefaultValues.POSITION_ID, "Hr_Contract." + HRDefaultValues.POSITION_ID);
                }
                // Empty buckets are set to the NULL_STRING marker. The tests that build sql
                // compare against this marker, not against length.
                if (_for_con.Length == 0)
                {
                    _for_con = GlobalUnits.NULL_STRING;
                }
                if (_for_pos.Length == 0)
                {
                    _for_pos = GlobalUnits.NULL_STRING;
                }
                if (_for_org.Length == 0)
                {
                    _for_org = GlobalUnits.NULL_STRING;
                }
                if (_for_emp.Length == 0)
                {
                    _for_emp = GlobalUnits.NULL_STRING;
                }
                // Eighteen pieces in the same name&KEY=value layout. The logged-in employee id
                // fills both S_UserId and COMP_USER_CREATED. EMPLOYEE_STATUS is a named
                // placeholder bound below.
                string[] parammeter = new string[18];
                parammeter[0] = "USP_LOAD_DATA_HR_CONTRACT_LIST&CONTRACT_ACTIVE=";
                parammeter[1] = _No;
                parammeter[2] = "&CONTRACT_CLOSED=";
                parammeter[3] = _Yes;
                parammeter[4] = "&POSITION_ACTIVE=";
                parammeter[5] = _No;
                parammeter[6] = "&POSITION_CLOSED=";
                parammeter[7] = _Yes;
                parammeter[8] = "&SALARY_ACTIVE=";
                parammeter[9] = _No;
                parammeter[10] = "&SALARY_CLOSED=";
                parammeter[11] = _Yes;
                parammeter[12] = "&S_UserId=";
                parammeter[13] = this.GARRERIAMain.UserInfo.EmployeeId;
                parammeter[14] = "&COMP_USER_CREATED=";
                parammeter[15] = this.GARRERIAMain.UserInfo.EmployeeId;
                parammeter[16] = "&EMPLOYEE_STATUS=";
                parammeter[17] = this.GARRERIAMain.BuildParameterName(HRDefaultValues.EMPLOYEE_STATUS);

                sql = string.Concat(parammeter);

                // Contract, organization and position conditions are each joined with AND, in that
                // order.
                if (_for_con != GlobalUnits.NULL_STRING)
                {
                    sql = string.Concat(sql, " AND ", _for_con);
                }
                if (_for_org != GlobalUnits.NULL_STRING)
                {
                    sql = string.Concat(sql, " AND ", _for_org);
                }
                if (_for_pos != GlobalUnits.NULL_STRING)
                {
                    sql = string.Concat(sql, " AND ", _for_pos);
                }
                // Employee conditions are joined with AND only when they are the only kind
                // present. Otherwise they are joined with OR. For example, with an organization
                // and an employee condition the text ends in AND org OR emp.
                if (_for_emp != GlobalUnits.NULL_STRING && _for_con == GlobalUnits.NULL_STRING && _for_org == GlobalUnits.NULL_STRING && _for_pos == GlobalUnits.NULL_STRING)
                {
                    sql = string.Concat(sql, " AND ", _for_emp);
                }
                else if (_for_emp != GlobalUnits.NULL_STRING)
                {
                    sql = string.Concat(sql, " OR ", _for_emp);
                }

                dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                // Binds EMPLOYEE_STATUS to the default status that Hr_Default_Values returns.
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, HRDefaultValues.EMPLOYEE_STATUS, DbType.String, Hr_Default_Values.GetEmployee_Status_Default(this.GARRERIAMain));
                this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, mdataset, tablename);
                datatable = mdataset.Tables[tablename];
            }
            // Runs for whichever path filled datatable. An empty table skips all enrichment.
            if (datatable.Rows.Count > 0)
            {
                foreach (DataRow dr in datatable.Rows)
                {
                    // _emp_id starts as the row's own employee id. _tem_pos_id starts as the
                    // employee id joined by the hyphen constant to tem_position_id.
                    string _emp_id = dr["employee_id"].ToString();
                    string _tem_pos_id = string.Concat(dr["employee_id"].ToString(), GARRERIAConstant.CHARACTER_KEY_HYPHEN, dr["tem_position_id"].ToString());
                    try
                    {
                        // Runs SP_HR_CONTRACT_RPT once per row, keyed by that row's EMPLOYEE_ID
                        // and HR_CONTRACT_ID.
                        string sqlString = HRUpdateBusiness.SP_HR_CONTRACT_RPT;
                        dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
                        this.GARRERIAMain.DbMain.AddInParameter(dbCommand, HRDefaultValues.EMPLOYEE_ID, DbType.String, dr[HRDefaultValues.EMPLOYEE_ID]);
                        this.GARRERIAMain.DbMain.AddInParameter(dbCommand, ERPDefaultValues.HR_CONTRACT_ID, DbType.String, dr[ERPDefaultValues.HR_CONTRACT_ID]);
                        DataTable l_datatable = this.GARRERIAMain.DbMain.LoadDataTable(dbCommand, HRProcedureTable.SP_HR_CONTRACT_RPT_TABLE);
                        if (l_datatable.Rows.Count > 0)
                        {
                            // Each returned row extends both texts. For example, base row E1 with
                            // position T and one returned row E2 at P5 gives _emp_id E1, then the
                            // FILE_EMPLOYEE_ID text, then E2. _tem_pos_id becomes E1-T, E2 - P5.
                            foreach (DataRow dr2 in l_datatable.Rows)
                            {
                                string _a = _emp_id;
                                string _a1 = HRDefaultValues.FILE_EMPLOYEE_ID;
                                object _b = dr2[HRDefaultValues.EMPLOYEE_ID];
                                string _b1 = null;
                                // A DBNull value is not null here, and its ToString gives an empty
                                // string, so both branches append empty text for a missing id.
                                if (_b != null)
                                {
                                    _b1 = _b.ToString();
                                }
                                else
                                {
                                    _b1 = string.Empty;
                                }
                                _emp_id = string.Concat(_a, _a1, _b1);
                                _tem_pos_id = string.Concat(_tem_pos_id, ", ", dr2[HRDefaultValues.EMPLOYEE_ID]?.ToString(), " - ", dr2["position_id"]?.ToString());
                            }
                        }
                        else
                        {
                            // With no returned rows, the description is just tem_position_id,
                            // without the employee prefix.
                            _tem_pos_id = dr["tem_position_id"].ToString();
                        }
                        // The FILE_EMPLOYEE_ID constant is used both as the separator in _emp_id
                        // and as the name of the column written here.
                        dr["tem_position_desc"] = _tem_pos_id;
                        dr[HRDefaultValues.FILE_EMPLOYEE_ID] = _emp_id;
                    }
                    catch
                    {
                    }

                    // Columns are added while the first row is processed. Contains stops them
                    // being added again, and rows not yet processed hold DBNull until their turn.
                    if (!datatable.Columns.Contains("sex_title"))
                    {
                        datatable.Columns.Add("sex_title", Type.GetType("System.String"));
                    }
                    if (!datatable.Columns.Contains("employee_name_en"))
                    {
                        datatable.Columns.Add("employee_name_en", Type.GetType("System.String"));
                    }
                    if (!datatable.Columns.Contains("sex_title_res"))
                    {
                        datatable.Columns.Add("sex_title_res", Type.GetType("System.String"));
                    }
                    if (!datatable.Columns.Contains("sex_call"))
                    {
                        datatable.Columns.Add("sex_call", Type.GetType("System.String"));
                    }
                    // The English-form name is ConvertStringVNtoEN applied to employee_name.
                    dr["employee_name_en"] = GARRERIA.Base.Utilities.Functions.ConvertStringVNtoEN(dr["employee_name"].ToString());
                    // The trimmed sex code is compared with Male. Any other value, including empty
                    // or unknown codes, gets the female texts. sex_title is a fixed literal, while
                    // the other two come from resources keyed by HrContract.SexTitle. or
                    // HrContract.SexCall. plus the code, with the same literals as fallback.
                    if (dr["sex"].ToString().Trim() == Hr_Employee_Sex.Male)
                    {
                        dr["sex_title"] = "Ông";
                        dr["sex_title_res"] = this.GARRERIAMain.ResourceManager.GetLocalizedText(string.Concat("HrContract.SexTitle.", Hr_Employee_Sex.Male), "Ông");
                        dr["sex_call"] = this.GARRERIAMain.ResourceManager.GetLocalizedText(string.Concat("HrContract.SexCall.", Hr_Employee_Sex.Male), "Anh");
                    }
                    else
                    {
                        dr["sex_title"] = "Bà";
                        dr["sex_title_res"] = this.GARRERIAMain.ResourceManager.GetLocalizedText(string.Concat("HrContract.SexTitle.", Hr_Employee_Sex.Female), "Bà");
                        dr["sex_call"] = this.GARRERIAMain.ResourceManager.GetLocalizedText(string.Concat("HrContract.SexCall.", Hr_Employee_Sex.Female), "Chị");
                    }

                    // Signers are read from the end of the comma list, with empty entries dropped.
                    // For A,B,C,D: sign1 is D, sign2 is C, sign3 is B, and A is not used. With
                    // only A, sign1 is A, and sign2 and sign3 copy the row's own employee fields.
                    string[] l_signers = dr["signer_list"].ToString().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    if (l_signers.Length > 0)
                    {
                        string _signer_id = l_signers[l_signers.Length - 1];
                        // GetEmployeeInfo returns name, organization, position and job, in that
                        // order. It is called once for each field.
                        dr["sign1_name"] = GetEmployeeInfo(_signer_id)[0];
                        dr["sign1_id"] = _signer_id;
                        dr["sign1_organization"] = GetEmployeeInfo(_signer_id)[1];
                        dr["sign1_position"] = GetEmployeeInfo(_signer_id)[2];
                        dr["sign1_job"] = GetEmployeeInfo(_signer_id)[3];
                    }
                    else
                    {
                        // With no signers, the slot copies the contract employee's own name,
                        // organization, id, position and job.
                        dr["sign1_name"] = dr[HRDefaultValues.EMPLOYEE_NAME];
                        dr["sign1_organization"] = dr[HRDefaultValues.EMPLOYEE_HR_ORGANIZATION_DESC];
                        dr["sign1_id"] = dr[HRDefaultValues.HR_EMPLOYEE_ID];
                        dr["sign1_position"] = dr[HRDefaultValues.EMPLOYEE_POSITION_DESC];
                        dr["sign1_job"] = dr[HRDefaultValues.EMPLOYEE_JOB_DESC];
                    }
                    if (l_signers.Length > 1)
                    {
                        string _signer_id = l_signers[l_signers.Length - 2];
                        dr["sign2_name"] = GetEmployeeInfo(_signer_id)[0];
                        dr["sign2_id"] = _signer_id;
                        dr["sign2_organization"] = GetEmployeeInfo(_signer_id)[1];
                        dr["sign2_position"] = GetEmployeeInfo(_signer_id)[2];
                        dr["sign2_job"] = GetEmployeeInfo(_signer_id)[3];
                    }
                    else
                    {
                        dr["sign2_name"] = dr[HRDefaultValues.EMPLOYEE_NAME];
                        dr["sign2_organization"] = dr[HRDefaultValues.EMPLOYEE_HR_ORGANIZATION_DESC];
                        dr["sign2_id"] = dr[HRDefaultValues.HR_EMPLOYEE_ID];
                        dr["sign2_position"] = dr[HRDefaultValues.EMPLOYEE_POSITION_DESC];
                        dr["sign2_job"] = dr[HRDefaultValues.EMPLOYEE_JOB_DESC];
                    }
                    if (l_signers.Length > 2)
                    {
                        string _signer_id = l_signers[l_signers.Length - 3];
                        dr["sign3_name"] = GetEmployeeInfo(_signer_id)[0];
                        dr["sign3_organization"] = GetEmployeeInfo(_signer_id)[1];
                        dr["sign3_id"] = _signer_id;
                        dr["sign3_position"] = GetEmployeeInfo(_signer_id)[2];
                        dr["sign3_job"] = GetEmployeeInfo(_signer_id)[3];
                    }
                    else
                    {
                        dr["sign3_name"] = dr[HRDefaultValues.EMPLOYEE_NAME];
                        dr["sign3_organization"] = dr[HRDefaultValues.EMPLOYEE_HR_ORGANIZATION_DESC];
                        dr["sign3_id"] = dr[HRDefaultValues.HR_EMPLOYEE_ID];
                        dr["sign3_position"] = dr[HRDefaultValues.EMPLOYEE_POSITION_DESC];
                        dr["sign3_job"] = dr[HRDefaultValues.EMPLOYEE_JOB_DESC];
                    }
                    // Replaces the sex code with its localized text. This must stay after the
                    // title choice above, which compares the raw code.
                    dr["sex"] = this.GARRERIAMain.MsgManager.Localize(string.Concat("HR_SEX_", dr["sex"].ToString()));

                    // Checks indices 0 to 10 inclusive. For each index, up to four words columns
                    // are filled: Vietnamese and English words for PAYMENT_TERM_INDEX and for
                    // PAYMENT_TERM_AMOUNT. A words column is filled only when it exists and its
                    // source value is not DBNull.
                    for (int i = 0; i <= 10; i++)
                    {
                        // The source column without the suffix must exist whenever the suffixed
                        // words column exists, or reading it throws.
                        if (datatable.Columns.Contains(string.Concat(GlobalUnits.PAYMENT_TERM_INDEX, i.ToString(), GlobalUnits.RPT_NUM_FOR_DATE_VN)))
                        {
                            if (dr[string.Concat(GlobalUnits.PAYMENT_TERM_INDEX, i.ToString())] != null)
                            {
                                if (dr[string.Concat(GlobalUnits.PAYMENT_TERM_INDEX, i.ToString())] != System.DBNull.Value)
                                {
                                    // Vietnamese words come from DocRenbevan with the value as a
                                    // decimal, QUOTE_CHARACTER and 0. Errors here are not caught
                                    // and end the enrichment.
                                    dr[string.Concat(GlobalUnits.PAYMENT_TERM_INDEX, i.ToString(), GlobalUnits.RPT_NUM_FOR_DATE_VN)] = new GARRERIAReadNumberVN().DocRenbevan(dr[string.Concat(GlobalUnits.PAYMENT_TERM_INDEX, i.ToString())].ToDecimal(), GlobalUnits.QUOTE_CHARACTER, 0);
                                }
                            }
                        }
                        if (datatable.Columns.Contains(string.Concat("PAYMENT_TERM_AMOUNT", i.ToString(), GlobalUnits.RPT_NUM_FOR_DATE_VN)))
                        {
                            if (dr[string.Concat("PAYMENT_TERM_AMOUNT", i.ToString())] != null)
                            {
                                if (dr[string.Concat("PAYMENT_TERM_AMOUNT", i.ToString())] != System.DBNull.Value)
                                {
                                    dr[string.Concat("PAYMENT_TERM_AMOUNT", i.ToString(), GlobalUnits.RPT_NUM_FOR_DATE_VN)] = new GARRERIAReadNumberVN().DocRenbevan(dr[string.Concat("PAYMENT_TERM_AMOUNT", i.ToString())].ToDecimal(), GlobalUnits.QUOTE_CHARACTER, 0);
                                }
                            }
                        }
                        if (datatable.Columns.Contains(string.Concat(GlobalUnits.PAYMENT_TERM_INDEX, i.ToString(), GlobalUnits.RPT_NUM_FOR_DATE_EN)))
                        {
                            if (dr[string.Concat(GlobalUnits.PAYMENT_TERM_INDEX, i.ToString())] != null)
                            {
                                if (dr[string.Concat(GlobalUnits.PAYMENT_TERM_INDEX, i.ToString())] != System.DBNull.Value)
                                {
                                    try
                                    {
                                        // English words come from changeCurrencyToWords on the
                                        // value's default string form. A failure is logged and
                                        // only that column is left empty.
                                        dr[string.Concat(GlobalUnits.PAYMENT_TERM_INDEX, i.ToString(), GlobalUnits.RPT_NUM_FOR_DATE_EN)] = GARRERIA.Base.Utilities.GARRERIAReadNumberEN.changeCurrencyToWords(string.Format("{0}", dr[string.Concat(GlobalUnits.PAYMENT_TERM_INDEX, i.ToString())]));
                                    }
                                    catch (Exception ex)
                                    {
                                        ExceptionManager.SaveLogError("LOG", ex);
                                    }
                                }
                            }
                        }

                        if (datatable.Columns.Contains(string.Concat("PAYMENT_TERM_AMOUNT", i.ToString(), GlobalUnits.RPT_NUM_FOR_DATE_EN)))
                        {
                            if (dr[string.Concat("PAYMENT_TERM_AMOUNT", i.ToString())] != null)
                            {
                                if (dr[string.Concat("PAYMENT_TERM_AMOUNT", i.ToString())] != System.DBNull.Value)
                                {
                                    try
                                    {
                                        dr[string.Concat("PAYMENT_TERM_AMOUNT", i.ToString(), GlobalUnits.RPT_NUM_FOR_DATE_EN)] = GARRERIA.Base.Utilities.GARRERIAReadNumberEN.changeCurrencyToWords(string.Format("{0}", dr[string.Concat("PAYMENT_TERM_AMOUNT", i.ToString())]));
                                    }
                                    catch (Exception ex)
                                    {
                                        ExceptionManager.SaveLogError("LOG", ex);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Get amountt position
        /// </summary>
        /// <param name="position_id"></param>
        /// <param name="pr_organization_id"></param>
        /// <param name="date_effective"></param>
        /// <param name="salary_type_id"></param>
        /// <param name="poa"></param>
        /// <param name="all"></param>
        /// <returns></returns>
        public decimal GetAmountPosition(string position_id, string pr_organization_id, DateTime date_effective,
            string salary_type_id, bool poa, bool all)
        {
            // Returns the amount from the first procedure row whose position and organization both
            // pass InListAbsolute, or 0 when no row matches. poa chooses the POA columns over the
            // NEW columns, and all adds the other and CA_LV amounts to the base amount.
            decimal _valueResult = 0;
            // position_id is written into the command text as it is, while the salary type and
            // effective date are bound as named parameters.
            string sql = "USP_LOAD_HR_POSITION_SALARY&";
            sql += "PR_POSITION_ID,";
            sql += position_id;
            sql += "&";
            sql += "SALARY_TYPE_ID";
            sql += "=";
            sql += this.GARRERIAMain.BuildParameterName(HRDefaultValues.SALARY_TYPE_ID);
            sql += "&";
            sql += "DATE_EFFECTIVE";
            sql += "=";
            sql += this.GARRERIAMain.BuildParameterName(HRDefaultValues.DATE_EFFECTIVE);

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, HRDefaultValues.SALARY_TYPE_ID, DbType.String, salary_type_id);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, HRDefaultValues.DATE_EFFECTIVE, DbType.DateTime, date_effective);

            foreach (DataRow dr in GARRERIAMain.DbMain.LoadDataTable(dbCommand, HRProcedureTable.USP_LOAD_HR_POSITION_SALARY).Rows)
            {
                string _pr_organization_id = dr[HRDefaultValues.PR_ORGANIZATION_ID].ToString();
                // Quote characters are removed from the row's organization text before the
                // organization check.
                _pr_organization_id = _pr_organization_id.Replace(GlobalUnits.QUOTE_CHARACTER, string.Empty);

                if (GARRERIA.Base.Utilities.Functions.InListAbsolute(position_id, dr[HRDefaultValues.PR_POSITION_ID].ToString())
                    && GARRERIA.Base.Utilities.Functions.InListAbsolute(pr_organization_id, _pr_organization_id))
                {
                    if (poa)
                    {
                        if (all)
                        {
                            // Convert.ToDecimal throws on DBNull, so every column summed for the
                            // matched row must hold a value.
                            _valueResult = Convert.ToDecimal(dr[HRDefaultValues.POA_AMOUNT]) + Convert.ToDecimal(dr[HRDefaultValues.POA_INFO_OTHER_AMOUNT]) + Convert.ToDecimal(dr[HRDefaultValues.POA_INFO_CA_LV_AMOUNT]);
                        }
                        else
                        {
                            _valueResult = Convert.ToDecimal(dr[HRDefaultValues.POA_AMOUNT]);
                        }
                    }
                    else
                    {
                        if (all)
                        {
                            _valueResult = Convert.ToDecimal(dr[HRDefaultValues.NEW_AMOUNT]) + Convert.ToDecimal(dr[HRDefaultValues.NEW_ALLOWANCE_OTHER]) + Convert.ToDecimal(dr[HRDefaultValues.NEW_ALLOWANCE_CA_LV]);
                        }
                        else
                        {
                            _valueResult = Convert.ToDecimal(dr[HRDefaultValues.NEW_AMOUNT]);
                        }
                    }
                    // Stops at the first match, so row order from the procedure decides which
                    // amount wins.
                    break;
                }
            }
            return _valueResult;
        }

        /// <summary>
        /// Payment Term
        /// </summary>
        private decimal GetPaymentTerm(string employee_id, string position_id, string pr_organization_id, string salary_type_id, bool poa, DateTime date_effective)
        {
            // Returns an amount multiplied by a factor. With poa, the salary-table amount is
            // multiplied by the employee's latest RATE. Without poa, the employee's latest
            // POA_AMOUNT is used with factor 1. Every lookup takes the newest record effective on
            // or before date_effective.
            string sql = string.Empty;
            DbCommand dbCommand = null;
            object result = null;
            decimal new_amount = decimal.Zero, poa_amount = decimal.Zero;

            string[] parammeter = new string[5];
            // ExecuteScalar takes the first column of the first row, so the descending order makes
            // this the latest HR_POSITION_SALARY amount for the salary type. It stays 0 when
            // nothing is found.
            parammeter[0] = "SELECT AMOUNT AS NEW_AMOUNT FROM HR_POSITION_SALARY WHERE SALARY_TYPE_ID = ";
            parammeter[1] = this.GARRERIAMain.BuildParameterName(HRDefaultValues.SALARY_TYPE_ID);
            parammeter[2] = " AND DATE_EFFECTIVE <= ";
            parammeter[3] = this.GARRERIAMain.BuildParameterName(HRDefaultValues.DATE_EFFECTIVE);
            parammeter[4] = " ORDER BY DATE_EFFECTIVE DESC";
            sql = string.Concat(parammeter);
            dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, HRDefaultValues.SALARY_TYPE_ID, DbType.String, salary_type_id);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, HRDefaultValues.DATE_EFFECTIVE, DbType.DateTime, date_effective);
            result = this.GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
            if (result != null && result != System.DBNull.Value)
            {
                new_amount = result.ToDecimal();
            }

            decimal valueResult = decimal.Zero;
            // poa_amount starts as that salary-table amount. It keeps this value whenever the
            // later lookups find nothing.
            poa_amount = new_amount;
            // Uses the base position amount only (all is false). It becomes the factor fallback
            // with poa, and the zero fallback without poa.
            decimal position_amount = GetAmountPosition(position_id, pr_organization_id, date_effective, salary_type_id, poa, false);
            if (poa)
            {
                // The position amount is the factor used only when neither the salary table nor
                // the position table has a RATE.
                valueResult = position_amount;
                parammeter = new string[7];
                parammeter[0] = "SELECT RATE FROM Hr_Employee_Salary WHERE EMPLOYEE_ID = ";
                parammeter[1] = this.GARRERIAMain.BuildParameterName(HRDefaultValues.EMPLOYEE_ID);
                parammeter[2] = " AND SALARY_TYPE_ID = ";
                parammeter[3] = this.GARRERIAMain.BuildParameterName(HRDefaultValues.SALARY_TYPE_ID);
                parammeter[4] = " AND DATE_EFFECTIVE <= ";
                parammeter[5] = this.GARRERIAMain.BuildParameterName(HRDefaultValues.DATE_EFFECTIVE);
                parammeter[6] = " ORDER BY DATE_EFFECTIVE DESC";
                sql = string.Concat(parammeter);
                dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, HRDefaultValues.EMPLOYEE_ID, DbType.String, employee_id);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, HRDefaultValues.SALARY_TYPE_ID, DbType.String, salary_type_id);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, HRDefaultValues.DATE_EFFECTIVE, DbType.DateTime, date_effective);
                result = this.GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
                if (result != null && result != System.DBNull.Value)
                {
                    // Example: a salary-table amount of 5,000,000 and RATE 1.2 give 6,000,000.
                    valueResult = result.ToDecimal();
                }
                else
                {
                    // Fallback to the latest RATE in Hr_Employee_Position, bound through its own
                    // EFFECTIVE_DATE parameter.
                    parammeter = new string[5];
                    parammeter[0] = "SELECT TOP 1 RATE FROM Hr_Employee_Position WHERE EMPLOYEE_ID = ";
                    parammeter[1] = this.GARRERIAMain.BuildParameterName(HRDefaultValues.EMPLOYEE_ID);
                    parammeter[2] = " AND EFFECTIVE_DATE <= ";
                    parammeter[3] = this.GARRERIAMain.BuildParameterName("EFFECTIVE_DATE");
                    parammeter[4] = " ORDER BY EFFECTIVE_DATE DESC";
                    sql = string.Concat(parammeter);
                    dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    this.GARRERIAMain.DbMain.AddInParameter(dbCommand, HRDefaultValues.EMPLOYEE_ID, DbType.String, employee_id);
                    this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "EFFECTIVE_DATE", DbType.DateTime, date_effective);
                    result = this.GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
                    if (result != null && result != System.DBNull.Value)
                    {
                        valueResult = result.ToDecimal();
                    }
                }
            }
            else
            {
                // Without poa the factor is 1, so the result is poa_amount itself.
                valueResult = decimal.One;
                new_amount = position_amount;
                parammeter = new string[7];
                parammeter[0] = "SELECT POA_AMOUNT FROM Hr_Employee_Salary WHERE EMPLOYEE_ID = ";
                parammeter[1] = this.GARRERIAMain.BuildParameterName(HRDefaultValues.EMPLOYEE_ID);
                parammeter[2] = " AND SALARY_TYPE_ID = ";
                parammeter[3] = this.GARRERIAMain.BuildParameterName(HRDefaultValues.SALARY_TYPE_ID);
                parammeter[4] = " AND DATE_EFFECTIVE <= ";
                parammeter[5] = this.GARRERIAMain.BuildParameterName(HRDefaultValues.DATE_EFFECTIVE);
                parammeter[6] = " ORDER BY DATE_EFFECTIVE DESC";
                sql = string.Concat(parammeter);
                dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, HRDefaultValues.EMPLOYEE_ID, DbType.String, employee_id);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, HRDefaultValues.SALARY_TYPE_ID, DbType.String, salary_type_id);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, HRDefaultValues.DATE_EFFECTIVE, DbType.DateTime, date_effective);
                result = this.GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
                if (result != null && result != System.DBNull.Value)
                {
                    // Example: POA_AMOUNT 3,000,000 gives 3,000,000.
                    poa_amount = result.ToDecimal();
                }
                else
                {
                    // Fallback to the latest POA_AMOUNT in Hr_Employee_Position.
                    parammeter = new string[5];
                    parammeter[0] = "SELECT TOP 1 POA_AMOUNT FROM Hr_Employee_Position WHERE EMPLOYEE_ID = ";
                    parammeter[1] = this.GARRERIAMain.BuildParameterName(HRDefaultValues.EMPLOYEE_ID);
                    parammeter[2] = " AND EFFECTIVE_DATE <= ";
                    parammeter[3] = this.GARRERIAMain.BuildParameterName("EFFECTIVE_DATE");
                    parammeter[4] = " ORDER BY EFFECTIVE_DATE DESC";
                    sql = string.Concat(parammeter);
                    dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    this.GARRERIAMain.DbMain.AddInParameter(dbCommand, HRDefaultValues.EMPLOYEE_ID, DbType.String, employee_id);
                    this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "EFFECTIVE_DATE", DbType.DateTime, date_effective);
                    result = this.GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
                    if (result != null && result != System.DBNull.Value)
                    {
                        poa_amount = result.ToDecimal();
                    }
                }
            }
            // A zero amount, whether found or left over, is replaced by new_amount. In the poa
            // branch that is the salary-table amount, and otherwise it is the position amount.
            if (poa_amount == decimal.Zero)
            {
                poa_amount = new_amount;
            }
            return poa_amount * valueResult;
        }

        public override void RunReport()
        {
            // Passes no table, so a report first built from a supplied table reloads by key, by
            // employee list or by filter, depending on the fields.
            LoadData(null);
            SetDataSource();
            SetParameter();
        }

        #region Private

        /// <summary>
        /// Normalises a comma list of ids into SQL literals. Each part is trimmed, one surrounding
        /// pair of quotes is removed and its doubled quotes are undone, then the part is quoted
        /// again with quotes doubled. For example, E1, 'O''B',X'Y becomes 'E1','O''B','X''Y'. An
        /// empty part becomes ''.
        /// </summary>
        private static string QuoteIdList(string ids)
        {
            string[] parts = ids.Split(',');
            for (int i = 0; i < parts.Length; i++)
            {
                string id = parts[i].Trim();
                if (id.Length >= 2 && id.StartsWith("'") && id.EndsWith("'"))
                {
                    id = id.Substring(1, id.Length - 2).Replace("''", "'");
                }
                parts[i] = "'" + id.Replace("'", "''") + "'";
            }
            return string.Join(",", parts);
        }

        private string[] GetEmployeeInfo(String employee_id)
        {
            // The four slots stay null when no row matches employee_id.
            string[] dataString = new string[4];

            // The lookup table is loaded into mdataset only once. Later calls reuse it until
            // mdataset is replaced.
            if (mdataset.Tables.IndexOf(HRProcedureTable.USP_HR_Employee_Info_Job_VIEW) < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(mdataset, HRProcedureTable.USP_HR_Employee_Info_Job_VIEW, HRDefaultValues.HR_EMPLOYEE_ID, GlobalUnits.NULL_STRING);
            }
            foreach (DataRow dr in mdataset.Tables[HRProcedureTable.USP_HR_Employee_Info_Job_VIEW].Rows)
            {
                // Deleted rows are skipped, and matching is exact on the id text. The loop does
                // not stop at a match, so the last matching row wins.
                if (dr.RowState != DataRowState.Deleted && dr[HRDefaultValues.HR_EMPLOYEE_ID].ToString() == employee_id)
                {
                    dataString[0] = dr[HRDefaultValues.EMPLOYEE_NAME].ToString();
                    dataString[1] = dr[HRDefaultValues.EMPLOYEE_HR_ORGANIZATION_DESC].ToString();
                    dataString[2] = dr[HRDefaultValues.EMPLOYEE_POSITION_DESC].ToString();
                    dataString[3] = dr[HRDefaultValues.EMPLOYEE_JOB_DESC].ToString();
                }
            }
            return dataString;
        }
        #endregion

        public override void SetDataSource()
        {
            // DataMember has to be the same tablename under which LoadData stored the main table.
            this.DataSource = mdataset;
            this.DataMember = tablename;
        }
        /// <summary>
        /// Set parameter
        /// </summary>
        /// <returns></returns>
        protected override string GetParameter(string paraname)
        {
            // Maps each report parameter name to its text. Unknown names, including
            // CURRENT_USER_ADDRESS and CURRENT_USER_CARD_NO, fall to the default and return an
            // empty string.
            switch (paraname)
            {
                case HRDefaultValues.TODAY:
                    // Builds the localized day word, day, month word, month, year word and year,
                    // separated by spaces. Day 5 and month 3 are written as 05 and 03, and the
                    // year as four digits.
                    return string.Concat(new string[] {
                        this.GARRERIAMain.MsgManager.Localize("Ngày"), GlobalUnits.KEY_SPACE,
                        DateTime.Today.Day.ToString("00"), GlobalUnits.KEY_SPACE,
                        this.GARRERIAMain.MsgManager.Localize("tháng"), GlobalUnits.KEY_SPACE,
                        DateTime.Today.Month.ToString("00"), GlobalUnits.KEY_SPACE,
                        this.GARRERIAMain.MsgManager.Localize("năm"), GlobalUnits.KEY_SPACE,
                        DateTime.Today.Year.ToString("0000") });
                case HRDefaultValues.COMPANY_NAME:
                    return this.GARRERIAMain.SystemVars["CompanyName"].ToString().Trim();
                case HRDefaultValues.ADDRESS: return this.GARRERIAMain.SystemVars["Address"].ToString().Trim();
                case HRDefaultValues.TEL: return this.GARRERIAMain.SystemVars["Tel"].ToString().Trim();
                case HRDefaultValues.SYS_FAX: return this.GARRERIAMain.SystemVars["Fax"].ToString().Trim();
                case "SYS_TAX_CODE": return this.GARRERIAMain.SystemVars["SYS_TAX_CODE"].ToString().Trim();
                case "SYS_BANK_ACCOUNT": return this.GARRERIAMain.SystemVars["SYS_BANK_ACCOUNT"].ToString().Trim();
                // The system variable key here is Director, not the parameter name.
                case "SYS_DIRECTOR": return this.GARRERIAMain.SystemVars["Director"].ToString().Trim();
                // Both current-user values are resolved from the Employee_Id system variable. The
                // position uses today's date.
                case HRDefaultValues.CURRENT_USER: return Hr_Employee_Info_View.GetEmployee_Name(this.GARRERIAMain, this.GARRERIAMain.SystemVars["Employee_Id"].ToString().Trim());
                case HRDefaultValues.CURRENT_USER_POSITION: return Hr_Employee_Position.GetEmployee_PositionCurrent(this.GARRERIAMain, this.GARRERIAMain.SystemVars["Employee_Id"].ToString().Trim(), DateTime.Today);
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Set parameter
        /// </summary>
        /// <returns></returns>
        public override ArrayList GetPrarameterList()
        {
            // Lists the twelve parameter names of this report. Each name is answered by
            // GetParameter.
            ArrayList paraList = new ArrayList();
            paraList.Add(HRDefaultValues.COMPANY_NAME);
            paraList.Add(HRDefaultValues.ADDRESS);
            paraList.Add("SYS_TAX_CODE");
            paraList.Add("SYS_BANK_ACCOUNT");
            paraList.Add(HRDefaultValues.TEL);
            paraList.Add(HRDefaultValues.SYS_FAX);
            paraList.Add("SYS_DIRECTOR");
            paraList.Add(HRDefaultValues.CURRENT_USER_ADDRESS);
            paraList.Add(HRDefaultValues.TODAY);
            paraList.Add(HRDefaultValues.CURRENT_USER_CARD_NO);
            paraList.Add(HRDefaultValues.CURRENT_USER);
            paraList.Add(HRDefaultValues.CURRENT_USER_POSITION);
            return paraList;
        }

        protected override void Dispose(bool disposing)
        {
            // The component container is disposed only on explicit disposal. The base class always
            // gets the call.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
