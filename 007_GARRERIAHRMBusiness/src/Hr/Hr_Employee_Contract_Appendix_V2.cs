/*
 * Loads, edits and mails contract appendix records for electronic signing. Every Load method
 * builds one SELECT from "select appendix.*" plus getOptionList, which joins the CASE display-name
 * columns from getSignTeam with the FROM, JOIN and "Where 1 = 1" text from getSignTeam2; the
 * method then appends its own filters and fills the DataSet table named TableName. The public
 * filter fields must be set before LoadData, because they only shape that query. EditEcontract and
 * AddNewEcontract fill signing rows, with the manager taken from GetManagerID.
 * SendEmailWeb_Signature picks a recipient and hands a rendered template to SendMailTemplate;
 * lookup tables stay cached in the shared DataSet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;
using System.Data;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TempHtml;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// Data object bound to the hr_employee_contract_appendix table through ObjectBase, with the
    /// table name passed to the base constructor; rows are read through the aliases "appendix",
    /// "po" and "o".
    /// </summary>
    public class Hr_Employee_Contract_Appendix_V2 : ObjectBase
    {
        /// <summary>
        /// Lower bound of the LoadData date filter, at midnight on the first day of the month when
        /// the object is created; for example, on the 17th of a 30-day month it is the 1st.
        /// </summary>
        public DateTime Start_day = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
        /// <summary>
        /// Upper bound of the LoadData date filter: the first of next month minus one day, so it is
        /// the last day of the current month (the 30th in the example above), also at midnight; the
        /// filter uses between, so both ends are included.
        /// </summary>
        public DateTime End_day = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddMonths(1).AddDays(-1);
        /// <summary>
        /// Sign view chosen on the web, compared with the SignViewOptions constants in LoadData; it
        /// is used only while SignViewSearch is empty, and when it is empty too, LoadData filters
        /// on manager status Wait.
        /// </summary>
        public string SignViewOption;
        /// <summary>
        /// When false, LoadData keeps only rows where both the appendix and its pr_organization
        /// have IS_DELETED = 0; this applies on web and non-web alike.
        /// </summary>
        public bool IsShowAll = false;
        /// <summary>
        /// When true on the web, LoadData also requires CONTRACT_APPENDIX_TYPE = 1; it has no
        /// effect when GARRERIAMain.IsWeb is false.
        /// </summary>
        public bool IsShowCheckContract = false;
        /// <summary>
        /// Search-driven sign view; when it is non-empty it takes the place of SignViewOption
        /// entirely, and a value matching none of the three constants adds no status filter.
        /// </summary>
        public string SignViewSearch;
        /// <summary>
        /// Switches FILE_CONTENT handling on in both LoadFields and getSignTeam; it starts false,
        /// and in that state neither the field definition nor the extra select column is added.
        /// </summary>
        private bool isLoadFileContent = false;

        #region Constructor

        /// <summary>
        /// Khởi tạo một đối tượng mới với dữ liệu rỗng.
        /// </summary>
        /// <param name="ftsmain">Lớp chính của hệ thống GARRERIA.</param>
        public Hr_Employee_Contract_Appendix_V2(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Hr_Employee_Contract_Appendix_V2")
        {
            // With isempty false, a zero-row query gives the table its columns and the lookup
            // tables are added; with isempty true, nothing is queried and DataTable stays as the
            // base leaves it.
            if (!isempty) LoadEmptyData();
            // Runs in both cases, so FieldCollection is always defined after construction, whether
            // or not data was loaded.
            this.LoadFields();
        }
        #endregion

        #region Implements
        /// <summary>
        /// Hàm tạo định nghĩa các thuộc tính và các cấu hình khi thêm sửa dữ liệu cho đối tượng hiện tại.
        /// </summary>
        public override void LoadFields()
        {
            // The list is rebuilt on each call, so calling LoadFields again replaces the
            // definitions and does not duplicate them.
            this.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CONTRACT_APPENDIX_ID", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FR_KEY", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CONTRACT_APPENDIX_NO", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CONTRACT_APPENDIX_NAME", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_JOB_ID", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_JOB_NAME", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SIGN_TEAM_CODE", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DIRECTOR_ID", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DIRECTOR_NAME", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NOTE", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_ORGANIZATION_NAME", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CONTRACT_TYPE_NAME", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RESOURCE_EMAIL", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RESOURCE_PHONE", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MANAGER_ID", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SIGN_EMPLOYEE_TYPE", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SIGN_EMPLOYEE_STATUS", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SIGN_EMPLOYEE_DATE", DbType.DateTime));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SIGN_EMPLOYEE_APPROVE", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SIGN_MANAGER_MANAGEMENT", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SIGN_EMPLOYEE_MANAGEMENT", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SIGN_MANAGER_TYPE", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SIGN_MANAGER_STATUS", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SIGN_MANAGER_DATE", DbType.DateTime));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SIGN_MANAGER_APPROVE", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SIGN_MANAGER_TICKED", DbType.Boolean));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SIGN_EMPLOYEE_TICKED", DbType.Boolean));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CONTRACT_APPENDIX_TYPE", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HR_EMPLOYEE_CONTRACT_ID", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGANIZATION_ID", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_ORGANIZATION_ID", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_ORGANIZATION_CODE_NAME", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MANAGER_NAME", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGANIZATION_ID_NAME", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SIGN_TEAM_2", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SIGN_TEAM_2_STATUS", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_ID", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FULLNAME", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SIGN_TEAM_3_STATUS", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SIGN_TEAM_3_NAME", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SIGN_TEAM_1_NAME", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SIGN_MANAGER_TYPE_NAME", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SIGN_MANAGER_STATUS_NAME", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SIGN_EMPLOYEE_TYPE_NAME", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SIGN_EMPLOYEE_STATUS_NAME", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SIGN_TEAM_1", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SIGN_TEAM_1_STATUS", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SIGN_TEAM_3", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SIGN_TEAM_2_NAME", DbType.String));
            // The only field declared as Int32 here; the same name also appears in
            // ExcludedFieldList below.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SIGN_MANAGER_EMPLOYEE_ID", DbType.Int32));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SIGN_TEAM_1_STATUS_NAME", DbType.String));

            // Kept in step with getSignTeam, which selects appendix.FILE_CONTENT under the same
            // flag, so the column is both defined and fetched.
            if (isLoadFileContent)
            {
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FILE_CONTENT", DbType.Binary));
            }

            // One comma-separated string with no spaces between names; any addition must begin
            // with a comma, as the FILE_CONTENT branch below does.
            this.ExcludedFieldList = "COUNTRY_ID,PROVINCE_ID,DISTRICT_ID,QUENQUAN,THUONGTRU,TAMTRU,SIGN_MANAGER_MANAGEMENT,SIGN_EMPLOYEE_MANAGEMENT,HR_EMPLOYEE_TYPE_ID,LIEN_HE_TP,BILL_CODE,CONTRACT_APPENDIX_DATE,MANAGEMENT_FIXING,ALL_CUSTOMER_NAME,BILL_OF_CUSTOMER_AD,BILL_OF_CUSTOMER_ID,ENTITLED_LOCATION_REQUIREMENT,PR_DEPARTMENT_LEVEL_5_ID,PR_ORGANIZATION_PLACE_WORK_ID,PR_WORK_LOCATION_NAME,PR_ORGANIZATION_TYPE,SALFACTOR,CUSTOMER_ID,CUSTOMER_NAME,CUSTOMER_INFO,SIGN_MANAGER_EMPLOYEE_ID";
            if (isLoadFileContent)
            {
                // The leading comma keeps the list well formed after the last name already in the
                // string.
                this.ExcludedFieldList += ",SIGN_EMPLOYEE_TICKED";
            }
        }

        /// <summary>
        /// Builds CASE expressions that turn the stored sign type and status codes into display
        /// names for the manager and the employee side. A code outside the listed constants yields
        /// NULL for its *_NAME column. The names come from Sign_Type.GetName and
        /// Sign_Status.GetName, so they follow the current language of GARRERIAMain.
        /// </summary>
        private string getSignTeam()
        {
            // The literal pieces open and close the SQL quotes around each code and name, giving
            // text like "case when appendix.SIGN_MANAGER_TYPE = '<code>' then '<name>' ... end as
            // SIGN_MANAGER_TYPE_NAME". The result starts with "case" and has no leading comma;
            // getOptionList supplies that comma.
            string returnVal = string.Concat(new string[] {
                "case when appendix.SIGN_MANAGER_TYPE = '", Sign_Type.SIGN_OTP,
                "' then '", Sign_Type.GetName(this.GARRERIAMain, Sign_Type.SIGN_OTP),
                "' when appendix.SIGN_MANAGER_TYPE = '", Sign_Type.SIGN_EMPLOYEE,
                "' then '", Sign_Type.GetName(this.GARRERIAMain, Sign_Type.SIGN_EMPLOYEE),
                "' when appendix.SIGN_MANAGER_TYPE = '", Sign_Type.SIGN_HSM,
                "' then '", Sign_Type.GetName(this.GARRERIAMain, Sign_Type.SIGN_HSM),
                "' when appendix.SIGN_MANAGER_TYPE = '", Sign_Type.SIGN_TOKEN,
                "' then '", Sign_Type.GetName(this.GARRERIAMain, Sign_Type.SIGN_TOKEN),
                "' end as SIGN_MANAGER_TYPE_NAME, case when appendix.SIGN_MANAGER_STATUS = '", Sign_Status.Wait,
                "' then '", Sign_Status.GetName(this.GARRERIAMain, Sign_Status.Wait),
                "' when appendix.SIGN_MANAGER_STATUS = '", Sign_Status.OK,
                "' then '", Sign_Status.GetName(this.GARRERIAMain, Sign_Status.OK),
                "' when appendix.SIGN_MANAGER_STATUS = '", Sign_Status.NotOK,
                "' then '", Sign_Status.GetName(this.GARRERIAMain, Sign_Status.NotOK),
                "' end as SIGN_MANAGER_STATUS_NAME, case when appendix.SIGN_EMPLOYEE_TYPE = '", Sign_Type.SIGN_OTP,
                "' then '", Sign_Type.GetName(this.GARRERIAMain, Sign_Type.SIGN_OTP),
                "' when appendix.SIGN_EMPLOYEE_TYPE = '", Sign_Type.SIGN_EMPLOYEE,
                "' then '", Sign_Type.GetName(this.GARRERIAMain, Sign_Type.SIGN_EMPLOYEE),
                "' when appendix.SIGN_EMPLOYEE_TYPE = '", Sign_Type.SIGN_HSM,
                "' then '", Sign_Type.GetName(this.GARRERIAMain, Sign_Type.SIGN_HSM),
                "' when appendix.SIGN_EMPLOYEE_TYPE = '", Sign_Type.SIGN_TOKEN,
                "' then '", Sign_Type.GetName(this.GARRERIAMain, Sign_Type.SIGN_TOKEN),
                "' end as SIGN_EMPLOYEE_TYPE_NAME, case when appendix.SIGN_EMPLOYEE_STATUS = '", Sign_Status.Wait,
                "' then '", Sign_Status.GetName(this.GARRERIAMain, Sign_Status.Wait),
                "' when appendix.SIGN_EMPLOYEE_STATUS = '", Sign_Status.OK,
                "' then '", Sign_Status.GetName(this.GARRERIAMain, Sign_Status.OK),
                "' when appendix.SIGN_EMPLOYEE_STATUS = '", Sign_Status.NotOK,
                "' then '", Sign_Status.GetName(this.GARRERIAMain, Sign_Status.NotOK),
                "' end as SIGN_EMPLOYEE_STATUS_NAME" });

            // Added after the last CASE column, so FILE_CONTENT sits inside the select list,
            // before the columns and FROM clause that getSignTeam2 adds.
            if (isLoadFileContent)
            {
                returnVal += ", appendix.FILE_CONTENT";
            }

            return returnVal;
        }
        /// <summary>
        /// Returns the rest of the statement after the CASE columns: the organisation code columns,
        /// the FROM and LEFT JOINs, and "Where 1 = 1", so callers can append " and ..." clauses
        /// without checking whether a WHERE exists.
        /// </summary>
        private string getSignTeam2(string prefix, bool isOptionList = false)
        {
            var sReturn = String.Empty;
            // With isOptionList true, the organization table is also joined to supply
            // ORGANIZATION_ID_NAME; each Load method in this class passes true.
            if (isOptionList)
            {
                sReturn = "o.ORGANIZATION_NAME as ORGANIZATION_ID_NAME, po.PR_ORGANIZATION_CODE as PR_ORGANIZATION_CODE_NAME"
                    + " from hr_employee_contract_appendix appendix"
                    + " left join pr_organization po on po.PR_ORGANIZATION_ID = appendix.PR_ORGANIZATION_ID"
                    + " left join organization o on o.ORGANIZATION_ID = po.ORGANIZATION_ID"
                    + " Where 1 = 1";
            }
            else
            {
                // This variant keeps only the pr_organization join, so ORGANIZATION_ID_NAME is not
                // in the result.
                sReturn = "po.PR_ORGANIZATION_CODE as PR_ORGANIZATION_CODE_NAME"
                    + " from hr_employee_contract_appendix appendix"
                    + " left join pr_organization po on po.PR_ORGANIZATION_ID = appendix.PR_ORGANIZATION_ID"
                    + " Where 1 = 1";
            }

            // The prefix is pasted directly after "1 = 1", so it must start with a space and
            // "and"; for example, " and appendix.FR_KEY = ..." gives "Where 1 = 1 and
            // appendix.FR_KEY = ...".
            if (!string.IsNullOrEmpty(prefix))
            {
                sReturn += prefix;
            }

            return sReturn;
        }

        /// <summary>
        /// Continues a select list that already holds "select appendix.*": it returns ", " + the
        /// CASE columns + ", " + the FROM/WHERE tail, which gives one complete statement ready for
        /// more " and" filters.
        /// </summary>
        private string getOptionList(string prefix = "", bool isGetAllFieldTable = false)
        {
            return string.Concat(", ", getSignTeam(), ", ", getSignTeam2(prefix, isGetAllFieldTable));
        }

        /// <summary>
        /// Load dữ liệu cho đối tượng hiện tại.
        /// </summary>
        public override void LoadData()
        {
            // The trailing space separates the "Where 1 = 1" tail from the conditions appended
            // below.
            string sql = string.Concat("select appendix.*", getOptionList("", true), " ");
            // Sign-status and contract-type filters apply only to web requests; desktop loads skip
            // straight to the deleted, date and organisation filters.
            if (this.GARRERIAMain.IsWeb)
            {
                if (string.IsNullOrEmpty(SignViewSearch))
                {
                    if (!string.IsNullOrEmpty(SignViewOption))
                    {
                        // As written, this option keeps rows whose lowered manager status equals
                        // Sign_Status.OK and whose lowered employee status equals
                        // Sign_Status.Wait.
                        if (SignViewOption == SignViewOptions.MAN_WAIT_EMP_OK)
                        {
                            // lower() is applied only to the column, so a row matches only when
                            // its lowered status text equals the constant exactly as the constant
                            // is written.
                            sql += string.Format(" and lower(SIGN_MANAGER_STATUS) = '{0}' and lower(SIGN_EMPLOYEE_STATUS) = '{1}'", Sign_Status.OK, Sign_Status.Wait);
                        }
                        else if (SignViewOption == SignViewOptions.MAN_EMP_WAIT)
                        {
                            // Keeps rows where both the manager and the employee statuses are
                            // Wait.
                            sql += string.Format(" and lower(SIGN_MANAGER_STATUS) = '{0}' and lower(SIGN_EMPLOYEE_STATUS) = '{1}'", Sign_Status.Wait, Sign_Status.Wait);
                        }
                        else if (SignViewOption == SignViewOptions.MAN_OK_EMP_OK)
                        {
                            // Keeps rows where both sides have status OK.
                            sql += string.Format(" and lower(SIGN_MANAGER_STATUS) = '{0}' and lower(SIGN_EMPLOYEE_STATUS) = '{1}'", Sign_Status.OK, Sign_Status.OK);
                        }
                    }
                    else
                    {
                        // With no search text and no option, the default view is rows still
                        // waiting on the manager, whatever the employee status.
                        sql += String.Format(" and lower(SIGN_MANAGER_STATUS) = '{0}'", Sign_Status.Wait);
                    }
                }
                else
                {
                    // Same three cases as the option branch; for example, SignViewSearch equal to
                    // MAN_OK_EMP_OK keeps rows where both sides are OK, whatever SignViewOption
                    // holds.
                    if (SignViewSearch == SignViewOptions.MAN_WAIT_EMP_OK)
                    {
                        sql += string.Format(" and lower(SIGN_MANAGER_STATUS) = '{0}' and lower(SIGN_EMPLOYEE_STATUS) = '{1}'", Sign_Status.OK, Sign_Status.Wait);
                    }
                    else if (SignViewSearch == SignViewOptions.MAN_EMP_WAIT)
                    {
                        sql += string.Format(" and lower(SIGN_MANAGER_STATUS) = '{0}' and lower(SIGN_EMPLOYEE_STATUS) = '{1}'", Sign_Status.Wait, Sign_Status.Wait);
                    }
                    else if (SignViewSearch == SignViewOptions.MAN_OK_EMP_OK)
                    {
                        sql += string.Format(" and lower(SIGN_MANAGER_STATUS) = '{0}' and lower(SIGN_EMPLOYEE_STATUS) = '{1}'", Sign_Status.OK, Sign_Status.OK);
                    }
                }

                if (IsShowCheckContract)
                {
                    // The 1 is compared as a literal here; with IsShowCheckContract false, every
                    // appendix type passes.
                    sql += " and appendix.CONTRACT_APPENDIX_TYPE=1";
                }
            }
            if (!IsShowAll)
            {
                // Both the appendix and its joined pr_organization must be live; because
                // po.IS_DELETED is tested in WHERE, rows with no matching pr_organization are
                // dropped here too.
                sql += " and appendix.IS_DELETED = 0 and po.IS_DELETED =0 ";
            }
            // The date range is inclusive at both ends. The organisation filter text has every
            // PR_ORGANIZATION_ID renamed to appendix.PR_ORGANIZATION_ID, because po also has that
            // column and an unqualified name would be ambiguous.
            sql += " and appendix.CONTRACT_APPENDIX_DATE between @Start_day and @End_day and " + this.GetPrOrganizationFilter().Replace("PR_ORGANIZATION_ID", "appendix.PR_ORGANIZATION_ID");
            // PR_ORGANIZATION_NAME comes from appendix.*, not from the join, so the sort uses the
            // name stored on the appendix row.
            sql += " order by PR_ORGANIZATION_NAME, CONTRACT_APPENDIX_NO";

            DbCommand objCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Dates are bound as parameters, not formatted into the text, so their format does not
            // depend on the culture.
            this.GARRERIAMain.DbMain.AddInParameter(objCommand, "Start_day", DbType.DateTime, Start_day);
            this.GARRERIAMain.DbMain.AddInParameter(objCommand, "End_day", DbType.DateTime, End_day);
            // Old rows are cleared before the fill, so the table holds only this query's result
            // and rows are not merged with an earlier load.
            if (this.DataTable != null) this.DataTable.Clear();

            this.GARRERIAMain.DbMain.LoadDataSet(objCommand, this.DataSet, this.TableName);
            // The reference is read back from the DataSet, because LoadDataSet may have created
            // the table on this first call.
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// Load dữ liệu cho đối tượng hiện tại.
        /// </summary>
        public override void LoadEmptyData()
        {
            // Clears first, so any earlier rows are gone even though the query below returns none.
            if (this.DataTable != null) this.DataTable.Clear();

            // "and 1 = 0" returns no rows but still gives the table every selected column,
            // including the computed *_NAME columns, so rows made by AddNew can hold them.
            string sql = string.Concat("select appendix.*", getOptionList("", true), " and 1 = 0");
            DbCommand objCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.LoadDataSet(objCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // Lookup tables are loaded only on this empty-schema path, not in the other Load
            // methods.
            this.LoadOtherDm();
        }


        /// <summary>
        /// Load dữ liệu cho đối tượng hiện tại bằng cách sử dụng danh sách ID.
        /// </summary>
        /// <param name="lisIdKey">Danh sách ID cần load dữ liệu.</param>
        public override void LoadDataByIDList(string lisIdKey)
        {
            // Both the list and each id are wrapped in commas before instr, so only whole ids
            // match: with idKeys "A1,B2", ",A1,B2," contains ",B2," but not ",A,". No deleted,
            // date or organisation filter applies on this path.
            string sql = string.Concat("select appendix.*"
                , getOptionList(" and instr(',' || @idKeys || ',', ',' || appendix.CONTRACT_APPENDIX_ID || ',') > 0", true), " ");
            DbCommand objCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(objCommand, "idKeys", DbType.String, lisIdKey);
            if (this.DataTable != null) this.DataTable.Clear();

            this.GARRERIAMain.DbMain.LoadDataSet(objCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// Load dữ liệu cho đối tượng hiện tại bằng cách sử dụng khóa.
        /// </summary>
        /// <param name="fr_key">Khóa chính để tìm dữ liệu.</param>
        public override void LoadDataByFrkey(object fr_key)
        {
            // Returns every appendix row with this FR_KEY, deleted ones included, since no
            // IS_DELETED filter is added here.
            string sql = string.Concat("select appendix.*", getOptionList("", true), " and appendix.FR_KEY = @FR_KEY");
            DbCommand objCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(objCommand, "FR_KEY", DbType.String, fr_key);
            if (this.DataTable != null) this.DataTable.Clear();

            this.GARRERIAMain.DbMain.LoadDataSet(objCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// Thiết lập các quyền cho đối tượng hiện tại.
        /// </summary>
        public override void SetRole()
        {
            // Links this object to the CRUD permission entry for contract appendices, which the
            // base class checks.
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_CONTRACT_APPENDIX;
        }

        /// <summary>
        /// Each lookup table is added only if it is not already in the DataSet, so repeated calls
        /// do not throw on duplicate table names. The shared organisation tables are added as
        /// copies, so edits here do not reach the GARRERIAMain tables.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf(Tables.HR_ORGANIZATION) < 0)
            {
                // TablePr_Hr_Organization is copied before it is added, because a DataTable can
                // belong to only one DataSet at a time.
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
            if (DataSet.Tables.IndexOf(Tables.EVRIVO_EMPLOYEE) < 0)
            {
                // EVRIVO_EMPLOYEE and JOB_COMMON are created filtered by HR_ORGANIZATION, so that
                // table must be added first.
                DataTable dtblLoad = GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, Tables.EVRIVO_EMPLOYEE, string.Empty, string.Empty, Tables.HR_ORGANIZATION);
            }
            if (DataSet.Tables.IndexOf(Tables.JOB_COMMON) < 0)
            {
                DataTable dtblLoad = GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, Tables.JOB_COMMON, string.Empty, string.Empty, Tables.HR_ORGANIZATION);
            }
            if (DataSet.Tables.IndexOf(Tables.TM_ORGANIZATION) < 0)
            {
                DataSet.Tables.Add(GARRERIAMain.TableDm_Organization.Copy());
            }
            if (DataSet.Tables.IndexOf(Tables.SIGN_STATUS) < 0)
            {
                // Sign status and type lists are built by their helper classes with GARRERIAMain,
                // the same source getSignTeam uses for its display names.
                DataSet.Tables.Add(Sign_Status.GetDataTable(GARRERIAMain));
            }
            if (DataSet.Tables.IndexOf(Tables.SIGN_TYPE) < 0)
            {
                DataSet.Tables.Add(Sign_Type.GetDataTable(GARRERIAMain));
            }
            if (DataSet.Tables.IndexOf(Tables.SIGN_VIEW_OPTIONS) < 0)
            {
                DataSet.Tables.Add(SignViewOptions.GetDataTable(GARRERIAMain));
            }
        }

        #endregion

        // Sửa Econtract
        public DataRow EditEcontract(DataRow item, DataRow row, byte[] fileContract)
        {
            // Resets an existing row for re-signing: both sides go back to Wait, dates, types and
            // approvals are cleared, the file is replaced and the keys are copied from item. The
            // row is changed in place and returned. Every assignment before the try block throws
            // if row lacks that column, FILE_CONTENT included.
            string manager_id = string.Empty;
            string manager_name = string.Empty;

            // Looks up the manager before any field is touched, so an exception from the lookup
            // leaves row unchanged.
            manager_id = this.GetManagerID(item["EMPLOYEE_ID"].ToString(), item["PR_ORGANIZATION_ID"].ToString(),ref manager_name);
            
            row["SIGN_MANAGER_DATE"] = DBNull.Value;
            row["SIGN_MANAGER_TYPE"] = string.Empty;
            row["SIGN_MANAGER_STATUS"] = Sign_Status.Wait;
            // The display name is set directly, because the CASE names are computed only when rows
            // are queried; without this the grid would show the old status name until a reload.
            row["SIGN_MANAGER_STATUS_NAME"] = Sign_Status.GetName(this.GARRERIAMain, Sign_Status.Wait);
            row["SIGN_MANAGER_APPROVE"] = string.Empty;
            row["SIGN_TEAM_CODE"] = string.Empty;
            row["SIGN_EMPLOYEE_DATE"] = DBNull.Value;
            row["SIGN_EMPLOYEE_TYPE"] = string.Empty;
            row["SIGN_EMPLOYEE_STATUS"] = Sign_Status.Wait;
            row["SIGN_EMPLOYEE_STATUS_NAME"] = Sign_Status.GetName(this.GARRERIAMain, Sign_Status.Wait);
            row["SIGN_EMPLOYEE_APPROVE"] = string.Empty;
            row["SIGN_MANAGER_MANAGEMENT"] = string.Empty;
            row["FILE_CONTENT"] = fileContract;

            // The parent link is taken from item's CONTRACT_APPENDIX_ID here, while
            // AddNewEcontract copies item's FR_KEY.
            row["FR_KEY"] = item["CONTRACT_APPENDIX_ID"];
            row["HR_EMPLOYEE_CONTRACT_ID"] = item["HR_EMPLOYEE_CONTRACT_ID"].ToString();
            row["EMPLOYEE_ID"] = item["EMPLOYEE_ID"];
            row["MANAGER_ID"] = manager_id;
            row["PR_ORGANIZATION_ID"] = item["PR_ORGANIZATION_ID"].ToString();
            // Assignments in this block are skipped without error when row lacks a column or
            // rejects a value; the return value does not show whether they applied.
            try
            {
                row["SIGN_TEAM_1"] = string.Empty;
                row["SIGN_TEAM_3"] = DBNull.Value;
                row["SIGN_TEAM_1_STATUS"] = Sign_Status.Wait;
                row["SIGN_TEAM_2_NAME"] = string.Empty;
                row["SIGN_MANAGER_EMPLOYEE_ID"] = 0;
            }
            catch { }
            return row;
        }

        // Thêm Contract
        public DataRow AddNewEcontract(DataRow item)
        {
            // Creates a row through the base AddNew and fills only the keys, employee, manager and
            // organisation; signing fields keep whatever defaults AddNew gives. item must have
            // EMPLOYEE_ID, PR_ORGANIZATION_ID, FR_KEY and HR_EMPLOYEE_CONTRACT_ID columns.
            string manager_id = string.Empty;
            string manager_name = string.Empty;
            manager_id = this.GetManagerID(item["EMPLOYEE_ID"].ToString(), item["PR_ORGANIZATION_ID"].ToString(),ref manager_name);

            DataRow dr = AddNew();
            dr["FR_KEY"] = item["FR_KEY"];
            dr["HR_EMPLOYEE_CONTRACT_ID"] = item["HR_EMPLOYEE_CONTRACT_ID"].ToString();
            dr["EMPLOYEE_ID"] = item["EMPLOYEE_ID"];
            dr["MANAGER_ID"] = manager_id;
            dr["PR_ORGANIZATION_ID"] = item["PR_ORGANIZATION_ID"].ToString();
            return dr;
        }

        /// <summary>
        /// First looks for rows in the manager table whose EMPLOYEE_ID equals employee_id, then for
        /// rows with this PR_ORGANIZATION_ID. It returns the first match's EMPLOYEE_ID and writes
        /// its FULLNAME into manager_name; with no match it returns an empty string and leaves
        /// manager_name as passed.
        /// </summary>
        public string GetManagerID(string employee_id, string pr_org_id,  ref string manager_name)
        {
            string manager_id = String.Empty;

            // The manager table is loaded once and cached in the DataSet; later calls on the same
            // object filter that cached copy, so database changes made after the first load are
            // not seen.
            if (DataSet.Tables.IndexOf(Tables.HR_ALLAVAN_ORGANIZATION_MANAGER) < 0)
            {
                string sql = string.Format(@"select * from HR_ALLAVAN_ORGANIZATION_MANAGER where UPPER(MANAGE)= @user_id#");
                DataTable dtbl = GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, Tables.HR_ALLAVAN_ORGANIZATION_MANAGER, string.Empty, string.Empty, sql);
            }
            // The filter is built as a DataTable expression in single quotes; for example,
            // employee "123" gives "EMPLOYEE_ID='123'".
            DataRow[] mangers = DataSet.Tables[Tables.HR_ALLAVAN_ORGANIZATION_MANAGER].Select(string.Concat(
                                             "EMPLOYEE_ID='", employee_id
                                            , "'"));
            if (mangers.Length == 0)
            {
                mangers = DataSet.Tables[Tables.HR_ALLAVAN_ORGANIZATION_MANAGER].Select(string.Concat(
                                            "PR_ORGANIZATION_ID='", pr_org_id
                                            , "'"));
            }
            // When several rows match, the first one in table order is used.
            if (mangers.Length > 0)
            {
                manager_id = mangers[0]["EMPLOYEE_ID"].ToString();
                manager_name = mangers[0]["FULLNAME"].ToString();
            }
            return manager_id;
        }



        #region Dùng F11 Phần Ký Econtract

        /// <summary>
        /// Converts an optional flag: null gives false; otherwise Convert.ToBoolean applies, so
        /// true or 1 give true and 0 gives false. The string "1" throws FormatException, and DBNull
        /// throws InvalidCastException.
        /// </summary>
        public static bool Is_Signature(object isUssing = null)
        {
            bool isUssingConvert = false;

            if (isUssing != null)
                    isUssingConvert = Convert.ToBoolean(isUssing);
            return isUssingConvert;
        }


        /// <summary>
        /// Returns at once unless isUssing converts to true. It loads the employee table, finds the
        /// row of the contract's employee, builds the email template from CONTRACT_APPENDIX_ID and
        /// OTP, picks the recipient from templateId and receiver, and sends. Any exception,
        /// including those from SendMailTemplate, is logged and not passed to the caller.
        /// </summary>
        public void SendEmailWeb_Signature(DataRow row
            , string templateId = "All"
            , object isUssing = null, string employeelist = "", string OTP = "", string receiver = "")
        {
            if (!Is_Signature(isUssing)) return;
            string to = "";

            string cc = "";
            DataRow[] econtracts_employee = null;
            try
            {
                if (DataSet.Tables.IndexOf(Constant_ContractAppendix.HR_EMPLOYEE_TC) < 1)
                {
                    // employeelist, after Functions.PopulateString, narrows only the load that
                    // creates the table; when the table is already in the DataSet at a later
                    // index, it is reused as loaded.
                    var sql = Constant_ContractAppendix.SQL_HR_EMPLOYEE_TC;
                    if (!string.IsNullOrEmpty(employeelist))
                        sql = string.Concat(sql, " and EMPLOYEE_ID in (", Functions.PopulateString(employeelist), ")");
                    DataTable dt_employee = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, Constant_ContractAppendix.HR_EMPLOYEE_TC, "", "", sql);
                }

                DataTable employees = DataSet.Tables[Constant_ContractAppendix.HR_EMPLOYEE_TC];

                //Manager
                if (row.Table.Columns.Contains(Tables.MANAGER_ID))
                {
                    DataRow[] dr = employees.Select(String.Format("EMPLOYEE_ID={0}", row[Tables.MANAGER_ID]));
                }


                //Người có hợp đồng
                if (row.Table.Columns.Contains(Tables.EMPLOYEE_ID))
                    econtracts_employee = employees.Select(String.Format("EMPLOYEE_ID={0}", row[Tables.EMPLOYEE_ID]));

                // Checked after the employee lookup; the exception is caught below and logged, so
                // with an empty templateId no mail is sent.
                if (string.IsNullOrEmpty(templateId))
                {
                    throw new Exception(HRM_Message.TEMPLATE_ID_NOT_EMPTY);
                }
                // Built before the template branches, so row must have a CONTRACT_APPENDIX_ID
                // column whatever the template.
                TemplateHtm tempHTML = new Rpt_Email_Contract_Appendix_Extension(GARRERIAMain, row[Tables.CONTRACT_APPENDIX_ID].ToString(), OTP);

                // For the manager template, mail goes to the contract employee only when receiver
                // equals that employee's id; otherwise to stays empty. Template ids other than
                // these two also leave to empty, and SendMailTemplate is still called.
                if (templateId == Constant_ContractAppendix.TEMPLATE_ID_MANAGER)
                {
                    if (econtracts_employee != null)
                    {
                        if (econtracts_employee.Length > 0)
                        {
                            // The address string is the employee's email, Constant.MAIL_TAIL and
                            // FULLNAME, joined in that order.
                            if (receiver == econtracts_employee[0][Tables.EMPLOYEE_ID].ToString())
                                to = econtracts_employee[0][Tables.HR_EMPLOYEE_HISTORY_EMAIL].ToString() + Constant.MAIL_TAIL + econtracts_employee[0]["FULLNAME"].ToString();
                        }
                    }
                }
                else if (templateId == Constant_ContractAppendix.TEMPLATE_ID_EMPLOYYE && econtracts_employee != null)
                {
                    // For the employee template, the first matching employee row is always the
                    // recipient, whatever receiver holds.
                    if (econtracts_employee.Length > 0)
                    {
                        to = econtracts_employee[0][Tables.HR_EMPLOYEE_HISTORY_EMAIL].ToString() + Constant.MAIL_TAIL + econtracts_employee[0]["FULLNAME"].ToString();
                    }
                }
                // cc is always empty on this path.
                SendMailTemplate(tempHTML, templateId, to, cc);

            }
            catch (Exception ex)
            {
                // The log line carries to, cc and the exception message, with templateId passed
                // separately.
                Error_Log.Logging(this.GARRERIAMain, "SendEmailWeb_Signature", templateId, "Đã xãy ra ngoại lệ 2;: to  ="
                    + to + "; cc =" + cc + " [" + ex.Message);
            }
        }

        /// <summary>
        /// Renders the template and sends it. It returns quietly when the system variable
        /// SEND_MAIL_AUTOMAIL converts to the string "0", throws when templateId is empty, and
        /// passes any exception to the caller.
        /// </summary>
        public void SendMailTemplate(TemplateHtm tempHTML, string templateId
            , string to, string cc)
        {
            string Subject = string.Empty;
            string TemplateHtml = string.Empty;
            try
            {
                if (Convert.ToString(GARRERIAMain.SystemVars[Constant.SEND_MAIL_AUTOMAIL]) == "0") return;
                if (string.IsNullOrEmpty(templateId))
                {
                    throw new Exception(HRM_Message.TEMPLATE_ID_NOT_EMPTY);
                }

                Boolean isReceiverEmpty = string.IsNullOrEmpty(to);

                // The bind calls read tempHTML.mDataSet, mtitle and mContent after GetHtml has run
                // with templateId, so this order must be kept.
                tempHTML.GetHtml(string.Empty, templateId);
                Subject = tempHTML.bindTitle(tempHTML.mDataSet, tempHTML.mtitle);
                TemplateHtml = tempHTML.bindSource(tempHTML.mDataSet, tempHTML.mContent);

                // to is given both to the constructor and to list_to below, so both carry the same
                // recipient string.
                Sys_SendMail sendmailVew = new Sys_SendMail(GARRERIAMain, to
                    , Subject
                    , TemplateHtml);


                sendmailVew.list_to = to;
                sendmailVew.list_cc = cc;
                sendmailVew.Send_Mail(false);
            }

            catch (Exception ex)
            {
                // Errors reach the caller; SendEmailWeb_Signature catches and logs them.
                throw ex;
            }
        }
        #endregion
    }
}
