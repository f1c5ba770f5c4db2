/*
 * Loads, creates and saves advance and payment request rows for one table that the base class
 * resolves from the key string passed to the constructor. Callers set public fields such as
 * employee_id, PrkeyList, Step_Employee_Id, isManager and the date bounds first, then call
 * LoadDataByStep, which builds its WHERE clause from those fields. AddNew fills a new row with the
 * employee, a form type of "TA" or "TP" picked by isAdvance, and signer details taken from the
 * first approval-step row returned by Job_Tran_Config_Employee_Step.GetManager. UpdateData
 * replaces placeholder keys on new rows with generated ones before the base save runs. LoadOtherDm
 * adds lookup tables to the shared DataSet, each one only when a table of that name is not already
 * there.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Systems ;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;

using GARRERIA.HRMBusiness.JobOfferManagement;

namespace GARRERIA.HRMBusiness.TR
{
    public class Rq_Advance_Payment : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// When non-empty, LoadDataByStep adds a REQUEST_ADVANCE_TYPE_ID condition and binds this
        /// value to it through the JOB_TRAN_ID parameter.
        /// </summary>
        private String Transit_type;
        /// <summary>
        /// Copied into ORGANIZATION_ID of every row created by AddNew.
        /// </summary>
        private String Organization_id;
        private String Ppsed;

        /// <summary>
        /// Written into new rows by AddNew. When non-empty, LoadDataByStep also uses it to limit
        /// results to this employee.
        /// </summary>
        public string employee_id;
        /// <summary>
        /// The start and end bounds filter FROM_DATE only when both differ from the sentinel values
        /// checked in LoadDataByStep. If either one still holds its sentinel, no date filter is
        /// applied.
        /// </summary>
        public DateTime mStartDate;
        public DateTime mEndDate;
        /// <summary>
        /// True makes AddNew stamp form type "TA", and false stamps "TP". UpdateData then picks its
        /// key counter from that stored form type.
        /// </summary>
        public bool isAdvance;   // Ứng lương false:payment
        public string pr_key;

        public string Job_Tran_Id;
        public string Step_Employee_Id;
        /// <summary>
        /// When non-empty, it adds a PR_KEY condition and also turns off the manager and
        /// step-employee OR branches in LoadDataByStep.
        /// </summary>
        public string PrkeyList;
        /// <summary>
        /// Takes effect only when PrkeyList is empty. It then widens the query to withdrawn and
        /// draft rows.
        /// </summary>
        public bool isManager;//Danh cho chi xet phieu chua phe duyet

        /// <summary>
        /// With isempty true, LoadData is skipped. LoadFields runs in both cases, after any load.
        /// </summary>
        public Rq_Advance_Payment(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "32F3A3B0A70B4000A4A39A5F69898EE3")
        {
            if (isempty == false)
            {
                LoadData();
            }
            LoadFields();


        }

        /// <summary>
        /// Rebuilds FieldCollection from scratch on each call, so calling it again replaces the
        /// list rather than appending to it.
        /// </summary>
        public override void LoadFields()
        {

            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Int32));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SIGN_EMPLOYEE_ID", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SIGN_ORGANIZATION_ID", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SIGN_PERMANENT_POSITION_ID", DbType.String));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_CODE", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_NAME", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_CODE", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_NAME", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GROUP_ORGANIZATION_ID", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GROUP_ORGANIZATION_CODE", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GROUP_ORGANIZATION_NAME", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PERMANENT_POSITION_ID", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PERMANENT_POSITION_CODE", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PERMANENT_POSITION_TITLE", DbType.String));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_TRAN_ID", DbType.String));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_TRAN_STATUS_ID", DbType.String));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONFIRM_CASH", DbType.Decimal));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PAYMENT_METHOD_TYPE_ID", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REQUEST_ADVANCE_TYPE_ID", DbType.String));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_USER", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_DATE", DbType.Date));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MODIFIED_USER", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MODIFIED_DATE", DbType.Date));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REASON", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PPSED", DbType.Boolean));

            this.ExcludedFieldList = "REQUEST_ADVANCE_TYPE_ID,PAYMENT_METHOD_TYPE_ID";
        }

        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew)
            {

            }
        }

        /// <summary>
        /// The base row is filled here and finished with EndEdit. Some signer and status columns
        /// depend on the approval-step lookup finding a row.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();
            dr["EMPLOYEE_ID"] = employee_id;
            dr["ORGANIZATION_ID"] = Organization_id;

            // This overwrites any Job_Tran_Id set by the caller. The field keeps the new value
            // after AddNew returns.
            if (isAdvance)
                this.Job_Tran_Id = "TA";
            else
                this.Job_Tran_Id = "TP";

            dr["JOB_TRAN_ID"] = Job_Tran_Id;

            //goi ham lay ve buoc xet duyet
            DataSet ds_stemployee = Job_Tran_Config_Employee_Step.GetManager(this.GARRERIAMain, this.Job_Tran_Id, this.GARRERIAMain.UserInfo.EmployeeId,
                                                                             "", null, GARRERIAMain.GARRERIAConnectStr);
            // When GetManager returns no rows, the signer, name, code and status columns stay as
            // the base AddNew left them, and the row is still returned.
            if (ds_stemployee.Tables["Table"].Rows.Count > 0)
            {
                // Only the first step row is used, even if the lookup returns several.
                DataRow dr_1 = ds_stemployee.Tables["Table"].Rows[0];

                //load nguoi ky duyet
                dr["SIGN_EMPLOYEE_ID"] = dr_1["SIGN_EMPLOYEE_ID"];
                dr["SIGN_ORGANIZATION_ID"] = dr_1["SIGN_ORGANIZATION_ID"];
                dr["SIGN_PERMANENT_POSITION_ID"] = dr_1["SIGN_PERMANENT_POSITION_ID"];
                dr["EMPLOYEE_NAME"] = dr_1["EMPLOYEE_NAME"];
                dr["EMPLOYEE_CODE"] = dr_1["EMPLOYEE_CODE"];
                dr["JOB_TRAN_STATUS_ID"] = dr_1["JOB_TRAN_STATUS_ID"];
                dr["ORGANIZATION_CODE"] = dr_1["ORGANIZATION_CODE"];
                dr["ORGANIZATION_NAME"] = dr_1["ORGANIZATION_NAME"];
                dr["GROUP_ORGANIZATION_ID"] = 0;

            }

            dr.EndEdit();
            return dr;
        }
        /// <summary>
        /// The 1 &lt;&gt; 1 condition matches no rows, so the load brings back the table's schema
        /// with zero rows.
        /// </summary>
        public override void LoadEmptyData()
        {
            string strSQL = string.Format("SELECT *  FROM {0} WHERE 1 <> 1 ", TableName);
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);

            // Clearing first matters because LoadDataSet fills into the existing table, and old
            // rows would otherwise remain beside the empty result.
            if (DataTable != null)
                DataTable.Clear();

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            LoadOtherDm();
        }
        /// <summary>
        /// The base condition limits rows to form types TA and TP. It then adds each optional
        /// filter, wraps the result in parentheses and ORs in extra branches. Finally it wraps
        /// everything again so the date range applies to all branches.
        /// </summary>
        public void LoadDataByStep()
        {
            string sbSql;
            string and = "AND";

            sbSql = string.Format(" JOB_TRAN_ID in ('{0}','{1}') ", "TA", "TP");

            sbSql += GetFromAutoInPRkeyList() ;

            // Cancelled rows are dropped, along with rows modified before the fixed cutoff
            // literal.
            sbSql += string.Format(" {0} JOB_TRAN_STATUS_ID <> '{1}' {0} MODIFIED_DATE >= '{2}'", and, Job_Tran_Status.CANCEL, "2016-06-02");

            // Adds a condition only when Step_Employee_Id is set. See GetJob_Tran_Status_ID.
            sbSql += GetJob_Tran_Status_ID("STEP_1");

            if (!string.IsNullOrEmpty(this.employee_id))
            {
                sbSql += string.Format(" {0} EMPLOYEE_ID = @EMPLOYEE_ID", and);
            }

            // ktra phieu thanh toan hay la request ung luong
            if (!string.IsNullOrEmpty(this.Transit_type))
            {
                // The JOB_TRAN_ID parameter name is reused here for the request-type value taken
                // from Transit_type.
                sbSql += string.Format(" {0} REQUEST_ADVANCE_TYPE_ID = @JOB_TRAN_ID", and);
            }
            
            if (string.IsNullOrEmpty(this.PrkeyList))//Neu nhu khong truyen tu man hinh 
            {
                
                if (this.isManager)// Load them phieu chua ngban xet 
                {
                    // Wrapping the earlier text in parentheses makes the OR widen the result
                    // instead of binding into the last AND. For example, "A AND B" becomes "(A AND
                    // B) OR (status = withdraw) OR (status = draft)". Rows matched by these two
                    // branches are not limited by the form-type, employee or status filters above.
                    sbSql = String.Format("({0}) OR ( JOB_TRAN_STATUS_ID = '{1}' ) OR ( JOB_TRAN_STATUS_ID = '{2}' )", sbSql, Job_Tran_Status.WITHDRAW, Job_Tran_Status.DRAFT);
                }

                if (!string.IsNullOrEmpty(this.Step_Employee_Id))
                {
                    // Adds the rows still in status NONE whose SIGN_EMPLOYEE_ID is the step
                    // employee. Each branch is limited to TA and TP on its own, because it sits
                    // outside the earlier parentheses.
                    sbSql = string.Format("({0}) OR ( JOB_TRAN_STATUS_ID ='{1}' {2} SIGN_EMPLOYEE_ID = {3} AND (JOB_TRAN_ID = 'TA' OR JOB_TRAN_ID = 'TP' ))", sbSql, Job_Tran_Status.NONE, and, this.GARRERIAMain.BuildParameterName("STEP_EMPLOYEE_ID"));
                    // Wraps the result of the previous line, then adds the APPROVED rows whose
                    // STEP_EMPLOYEE_ID matches.
                    sbSql = string.Format("({0}) OR ( JOB_TRAN_STATUS_ID = '{1}' {2} STEP_EMPLOYEE_ID = {3} {2} (JOB_TRAN_ID = 'TA' OR JOB_TRAN_ID = 'TP' ))", sbSql,
                                            Job_Tran_Status.APPROVED, and, this.GARRERIAMain.BuildParameterName("STEP_EMPLOYEE_ID"));
                }
            }

            if (this.mStartDate != new DateTime(1900, 01, 01))
            {
                if (this.mEndDate != new DateTime(9999, 12, 31))
                {
                    // The outer parentheses put every earlier OR branch under the date range. The
                    // second bound is appended without another wrap, and AND already binds it
                    // correctly.
                    sbSql = string.Format("({0}) {1} FROM_DATE >= '{2}'", sbSql, and, Functions.ParseDate(this.mStartDate));
                    sbSql += string.Format(" AND FROM_DATE <= '{0}'", Functions.ParseDate(this.mEndDate));
                }
            }

            sbSql = string.Format("SELECT * FROM {0} WHERE {1}", TableName, sbSql);
            // Newest keys come first when keys sort in creation order.
            sbSql += " ORDER BY PR_KEY DESC" ;

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sbSql);

            // Every parameter is bound whether or not its condition was appended, so the command
            // always carries the same parameter set.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "PrkeyList", DbType.String, PrkeyList);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "EMPLOYEE_ID", DbType.String, employee_id);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "JOB_TRAN_ID", DbType.String, Transit_type);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "STEP_EMPLOYEE_ID", DbType.String, Step_Employee_Id);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "ORGANIZATION_ID", DbType.String, "%" + Step_Employee_Id + "%");

            // DataTable must already exist, for example from the constructor's load or from
            // LoadEmptyData. Clearing it makes the new load replace the old rows instead of
            // merging with them.
            if (DataTable.Rows.Count > 0)
                DataTable.Clear();

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// At least one row must exist, because Rows[0] is read before any check. The key loop runs
        /// only when the table has added rows, and base.UpdateData always runs afterwards.
        /// </summary>
        public override void UpdateData(DbTransaction tran)
        {
            // gan prk truoc khi update du lieu
            DataRow dr = DataTable.Rows[0];
            // Only the first row's JOB_TRAN_ID is checked. All rows in the table get
            // keys from that single form type.
            if (DataTable.GetChanges(DataRowState.Added) != null)
            {

                string job_tran_id = dr["JOB_TRAN_ID"].ToString();
                //fill id tu dong tang
                string str_pr_key = string.Empty;
                string year_fill = string.Empty;

                string yearid = string.Empty;
                foreach (DataRow drs in DataTable.Rows)
                {
                    // Only added and modified rows are considered. A modified row gets a key only
                    // if it still holds the placeholder.
                    if (drs.RowState != DataRowState.Unchanged && drs.RowState != DataRowState.Deleted)
                    {
                        // Only rows whose PR_KEY still equals this fixed placeholder receive a
                        // generated key. Rows with real keys keep them.
                        if (drs["PR_KEY"].ToString() == "C23CC6280EF440A6813FBF1163148926")
                        {
                            if (job_tran_id == "TA")
                            {
                                // Advance forms ("TA") draw from one counter name. Every other
                                // form type falls through to the payment counter below.
                                decimal pr_key = Functions.GetPr_key("GARRERIA_TR_Rq_Advance_Payment", GARRERIAMain, GARRERIAMain.GARRERIAConnectStr);

                                str_pr_key = pr_key.ToString(Caption.FORMAT_KEYNUMBER);
                                DateTime _now = DateTime.Now;
                                // Takes the last two digits of the current year. For example, year
                                // 2031 gives "31".
                                year_fill = _now.Year.ToString().Substring(_now.Year.ToString().Length - 2, 2);

                                try
                                {
                                    // If the YEARAC lookup throws, yearid stays empty and the key
                                    // is built without it. The value also carries over to later
                                    // rows in the same loop.
                                    yearid = GARRERIAMain.SystemVars["YEARAC"].ToString().Trim();
                                }
                                catch { }
                            }
                            else
                            {
                                //Phieu thanh toan
                                decimal pr_key = Functions.GetPr_key("GARRERIA_TR_R", GARRERIAMain, GARRERIAMain.GARRERIAConnectStr);
                                str_pr_key = pr_key.ToString(Caption.FORMAT_KEYNUMBER);
                                year_fill = DateTime.Now.Year.ToString().Substring(DateTime.Now.Year.ToString().Length - 2, 2);
                                try
                                {
                                    yearid = GARRERIAMain.SystemVars["YEARAC"].ToString().Trim();
                                }
                                catch { }
                            }

                            // The key is the year digits, then yearid, then the formatted counter.
                            // For example, "31" with an empty yearid and a counter formatted as
                            // "000123" gives "31000123".
                            drs["PR_KEY"] = year_fill + yearid + str_pr_key;
                        }
                    }
                }
            }
            //goi ham update
            base.UpdateData(tran);
        }
        /// <summary>
        /// Nothing is loaded when NoDanhmuc is true. Each table is checked by name first, so
        /// repeated calls load only the tables that are missing.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (this.NoDanhmuc == false)
            {
                if (this.DataSet.Tables.IndexOf("EMPLOYEE_DM_ALL") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "EMPLOYEE_DM_ALL", "EMPLOYEE_ID", "EMPLOYEE_NAME");
                }

                if (this.DataSet.Tables.IndexOf("ORGANIZATION_DM_ALL") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "ORGANIZATION_DM_ALL", "ORGANIZATION_ID", "ORGANIZATION_NAME");
                }

                if (this.DataSet.Tables.IndexOf("CURRENCY_TYPE_DM_ALL") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "CURRENCY_TYPE_DM_ALL", "CURRENCY_ID", "CURRENCY_NAME");
                }
                if (this.DataSet.Tables.IndexOf("PERMANENT_POSITION_DM_ALL") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "PERMANENT_POSITION_DM_ALL",
                                            "PERMANENT_POSITION_ID", "TITLE");
                }
                string strNameField;
                if (this.DataSet.Tables.IndexOf("JOB_TRAN_DM_ALL") < 0)
                {
                    strNameField = "JOB_TRAN_NAME";
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "JOB_TRAN_DM_ALL", "JOB_TRAN_ID", strNameField);
                }
                if (this.DataSet.Tables.IndexOf("JOB_TRAN_DM") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "JOB_TRAN_DM", "JOB_TRAN_ID", "JOB_TRAN_NAME");
                }
                if (this.DataSet.Tables.IndexOf("JOB_TRAN_STATUS_DM") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "JOB_TRAN_STATUS_DM",
                                                            "JOB_TRAN_STATUS_ID", "JOB_TRAN_STATUS_NAME");
                }
                if (this.DataSet.Tables.IndexOf("GARRERIA_PER_COPERATIVE_DM") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "GARRERIA_PER_COPERATIVE_DM",
                                                            "COOPERATIVE_ID", "COOPERATIVE_NAME");
                }

                // The remaining-advance lookup is computed for the logged-in user's employee, not
                // for employee_id.
                if (this.DataSet.Tables.IndexOf("ADVANCE_REMAIN_DM") < 0)
                {
                    // Only the name of this local table is used. LoadDataSet creates the table
                    // inside DataSet under that name, and the loop below reads it from there.
                    DataTable tb_remain = new DataTable();
                    tb_remain.TableName = "ADVANCE_REMAIN_DM";
                    tb_remain.Clear();

                    string strSql = "SELECT * FROM GARRERIA_TR_Rq_Advance_Payment WHERE EMPLOYEE_ID = @EMPLOYEE_ID AND JOB_TRAN_STATUS_ID = @JOB_TRAN_STATUS_ID";
                    DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "EMPLOYEE_ID", DbType.String, GARRERIAMain.UserInfo.EmployeeId);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "JOB_TRAN_STATUS_ID", DbType.String, Job_Tran_Status.APPROVED);
                    GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, tb_remain.TableName);

                    string advance_key = string.Empty;
                    foreach (DataRow dr in this.DataSet.Tables["ADVANCE_REMAIN_DM"].Rows)
                    {
                        if (dr.RowState != DataRowState.Deleted)
                        {
                            advance_key = dr["PR_KEY"].ToString();

                            // SUM over no matching rows returns NULL, which the check below turns
                            // into "keep this row".
                            string strSqlPaid = "SELECT SUM(CONFIRM_CASH) FROM GARRERIA_TR_Rq_Advance_Payment WHERE EMPLOYEE_ID = @EMPLOYEE_ID AND JOB_TRAN_STATUS_ID = @JOB_TRAN_STATUS_ID AND ADVANCE_PR_KEY = @ADVANCE_PR_KEY";
                            DbCommand dbCommandPaid = GARRERIAMain.DbMain.GetSqlStringCommand(strSqlPaid);
                            GARRERIAMain.DbMain.AddInParameter(dbCommandPaid, "EMPLOYEE_ID", DbType.String, GARRERIAMain.UserInfo.EmployeeId);
                            GARRERIAMain.DbMain.AddInParameter(dbCommandPaid, "JOB_TRAN_STATUS_ID", DbType.String, Job_Tran_Status.APPROVED);
                            GARRERIAMain.DbMain.AddInParameter(dbCommandPaid, "ADVANCE_PR_KEY", DbType.String, advance_key);

                            object paid = GARRERIAMain.DbMain.ExecuteScalar(dbCommandPaid);
                            // A non-null sum means at least one approved row references this
                            // advance through ADVANCE_PR_KEY. That row is marked deleted.
                            if (paid != null && paid != DBNull.Value)
                            {
                                dr["CONFIRM_CASH"] = Convert.ToDecimal(dr["CONFIRM_CASH"]) - Convert.ToDecimal(paid);
                                dr.Delete();
                            }
                        }
                    }

                    // AcceptChanges removes the rows marked deleted. Only approved rows that no
                    // approved row references remain.
                    this.DataSet.Tables["ADVANCE_REMAIN_DM"].AcceptChanges();
                }

                if (this.DataSet.Tables.IndexOf("Status_TS") < 0)
                {
                    DataTable check = Status_TS.GetCheckStatus();
                    this.DataSet.Tables.Add(check);
                }

                if (this.DataSet.Tables.IndexOf("GARRERIA_PAYMENT_METHOD_TYPE") < 0)
                {
                    // Each method becomes one row with ID and DATA columns for use as a combo box
                    // source.
                    List<ItemCombobox> payment_method = Payment_Method_Type.GetAllPayment_Method_Type(GARRERIAMain);
                    DataTable tb_payment = new DataTable();
                    tb_payment.TableName = "GARRERIA_PAYMENT_METHOD_TYPE";
                    tb_payment.Clear();
                    DataColumn dai = tb_payment.Columns.Add("ID");
                    DataColumn dai_0 = tb_payment.Columns.Add("DATA");
                    foreach (ItemCombobox dr in payment_method)
                    {
                        DataRow pr = tb_payment.NewRow();
                        pr["ID"] = dr.Id;
                        pr["DATA"] = dr.Id;
                        tb_payment.Rows.Add(pr);
                    }

                    this.DataSet.Tables.Add(tb_payment);
                }

                if (this.DataSet.Tables.IndexOf("GARRERIA_REQUEST_ADVANCE_TYPE") < 0)
                {
                    // Here DATA holds the display name, and ID holds the id.
                    List<ItemCombobox> recquest_advance_type = Request_Advance_Type.GetAllRequestAdvanceType(GARRERIAMain);
                    DataTable dt_request = new DataTable();
                    dt_request.TableName = "GARRERIA_REQUEST_ADVANCE_TYPE";
                    dt_request.Clear();
                    DataColumn dt_request_id = dt_request.Columns.Add("ID");
                    DataColumn dt_request_data = dt_request.Columns.Add("DATA");
                    foreach (ItemCombobox dr in recquest_advance_type)
                    {
                        DataRow pr = dt_request.NewRow();
                        pr["ID"] = dr.Id;
                        pr["DATA"] = dr.Name;
                        dt_request.Rows.Add(pr);
                    }

                    this.DataSet.Tables.Add(dt_request);
                }
                // The query is assembled from configuration fragments, the sheet id list and a
                // closing quote. The result is stored under the CURRENCY_EX_TYPE_DM table name.
                if (this.DataSet.Tables.IndexOf(TableNameHFields.CURRENCY_EX_TYPE_DM) < 0)
                {
                    DataTable tb_tabno = OMCApplication.OMCCatalog;

                    string tabidlist = string.Empty;

                    tabidlist = OrmConfig.OMC_SHEET_CONFIG;
                    string CONNUM = "";

                    CONNUM = OrmConfig.OMC_SHEET_CONFIG_SELECT;

                    CONNUM = CONNUM + OrmConfig.OMC_SHEET_CONFIG_TABNO + tabidlist + "'";
                    DbCommand dbCommand1 = GARRERIAMain.DbMain.GetSqlStringCommand(CONNUM);
                    tb_tabno = GARRERIAMain.DbMain.LoadDataTable(dbCommand1, TableNameHFields.CURRENCY_EX_TYPE_DM);

                    this.DataSet.Tables.Add(tb_tabno);
                }

                if (this.DataSet.Tables.IndexOf("GARRERIA_HR_AREA_DM") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "GARRERIA_HR_AREA_DM", "AREA_ID", "AREA_NAME");
                }
                if (this.DataSet.Tables.IndexOf("GARRERIA_ORGANIZATION_DM") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "GARRERIA_ORGANIZATION_DM", "ORGANIZATION_ID", "ORGANIZATION_NAME");

                }
            }
        }

        /// <summary>
        /// The fragment starts with AND, so it has to follow an existing condition, as it does
        /// after the JOB_TRAN_ID test.
        /// </summary>
        private string GetFromAutoInPRkeyList()
        {
            if (!string.IsNullOrEmpty(this.PrkeyList))
                return " AND PR_KEY in @PrkeyList";

            return string.Empty;
        }
        /// <summary>
        /// Returns an empty string unless Step_Employee_Id is set. With a non-empty strStatus, the
        /// fragment starts with " AND " and compares that column. With an empty strStatus it has no
        /// leading AND, so it fits only at the start of a WHERE clause. The only call here passes
        /// "STEP_1".
        /// </summary>
        private string GetJob_Tran_Status_ID(string strStatus = "STEP_1")
        {
            if (!string.IsNullOrEmpty(this.Step_Employee_Id))
            {
                if (string.IsNullOrEmpty(strStatus))
                    return "JOB_TRAN_STATUS_ID = '" + this.GARRERIAMain.BuildParameterName("JOB_TRAN_STATUS.NONE") + "'";

                return " AND " + strStatus + " = '" + this.GARRERIAMain.BuildParameterName("JOB_TRAN_STATUS.FINISH") + "'";
            }

            return string.Empty;
        }
    }
}
