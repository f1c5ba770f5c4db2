/*
 * Builds the data behind an employee contact report: it either runs a parameterized query on
 * HR_EMPLOYEE_CONTACTS for one PR_KEY and in-law flag, or takes a copy of a table the caller hands
 * in, and then adds a CONTRACT_ADDRESS column made by joining address parts. Each full constructor
 * fills the shared DataSet ds in CreateData, binds it as the report source in SetDataSource, and
 * then calls SetParameter, so the data exists before binding. GetParameter answers report
 * parameters by name, mostly from GARRERIAMain.SystemVars, plus employee name and position lookups
 * and a localized date string.
 */
#region
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.HR;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;

#endregion

namespace GARRERIA.HRMUI.HR
{
    public class Rpt_Hr_Emergency_Contact : TransactionOutput
    {
        #region Field Name
        /// <summary>
        /// Key for the query; it stays null in the table-taking constructor, which makes CreateData
        /// skip the database there.
        /// </summary>
        private object pr_key = null;
        private DataSet ds = null;
        /// <summary>
        /// Bound as the IS_NOT_IN_LAW_FLAG query parameter; only the key-taking constructor sets
        /// it, and it stays 0 otherwise.
        /// </summary>
        private int is_not = 0;
        /// <summary>
        /// Caller-supplied contact rows; CreateData works on a Copy, so the CONTRACT_ADDRESS edits
        /// land on the copy rather than on this table.
        /// </summary>
        private DataTable tblcontract = null;
        #endregion

        private IContainer components = null;

        /// <summary>
        /// Leaves ds null and loads no data, because neither CreateData nor SetDataSource is called
        /// here.
        /// </summary>
        public Rpt_Hr_Emergency_Contact()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the report from rows already in memory. pr_key stays null, so no query runs, and
        /// ds must exist before CreateData because the copied table is added to it.
        /// </summary>
        public Rpt_Hr_Emergency_Contact(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank,DataTable tblcontract) :
            base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            ds = new DataSet();
            this.tblcontract = tblcontract;
            InitializeComponent();
            CreateData(tblcontract);
            SetDataSource();
            SetParameter();
        }

        /// <summary>
        /// Builds the report by query for one key and flag. The fields are set before CreateData
        /// because the query reads them.
        /// </summary>
        public Rpt_Hr_Emergency_Contact(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, object pr_key, int is_not_in_law) :
            base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            this.pr_key = pr_key;
            this.is_not = is_not_in_law;
            ds = new DataSet();
            InitializeComponent();
            // When Resources.TableHolder.Table is not null, CreateData copies it instead of
            // querying, so the key and flag take effect only when that value is null.
            CreateData(Resources.TableHolder.Table);
            SetDataSource();
            SetParameter();
        }

        /// <summary>
        /// Fills ds with the contact rows for pr_key and this.is_not, then builds CONTRACT_ADDRESS
        /// on every row that is not deleted. When tblcontract is given, a copy of it is used in
        /// place of the query.
        /// </summary>
        private void CreateData(DataTable tblcontract)
        {
            string strSQL = string.Empty;

            System.Data.Common.DbCommand dbCom = Resources.CommandHolder.PendingCommand;

            // The query runs only when no table is supplied and a key is set.
            if (tblcontract == null)
            {
                if (this.pr_key != null)
                {
                    string[] arrString = new string[5];
                    arrString[0] = "select CONTACT_TYPE, TEL_HOME_1, TEL_OFFICE_1, TEL_MOBILE_1, TEL_HOME_2, TEL_OFFICE_2, TEL_MOBILE_2, " +
                                   "            EMAIL_ADDRESS, ADDRESS_DETAIL, SUB_DISTRICT_VILLAGE, " +
                                   "            DISTRICT_CITY, " +
                                   "            PROVINCE, " +
                                   "            POST_CODE_REF " +
                                   "         from HR_EMPLOYEE_CONTACTS  " +
                                   " where PR_KEY = ";
                    // The key and flag go in as named parameters from BuildParameterName rather
                    // than as SQL text, and both are bound as Int32.
                    arrString[1] = GARRERIAMain.BuildParameterName("PR_KEY");
                    arrString[2] = " and IS_NOT_IN_LAW_FLAG=";
                    arrString[3] = GARRERIAMain.BuildParameterName("IS_NOT_IN_LAW_FLAG");
                    arrString[4] = "";
                    strSQL = string.Concat(arrString);
                    dbCom = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                    GARRERIAMain.DbMain.AddInParameter(dbCom, "PR_KEY", DbType.Int32, this.pr_key);
                    GARRERIAMain.DbMain.AddInParameter(dbCom, "IS_NOT_IN_LAW_FLAG", DbType.Int32, this.is_not);
                    // LoadDataSet fills ds under the name HR_EMPLOYEE_CONTACTS, the same name that
                    // SetDataSource binds as DataMember.
                    GARRERIAMain.DbMain.LoadDataSet(dbCom, ds, "HR_EMPLOYEE_CONTACTS");
                }
            }       

            if (tblcontract != null)
            {
                DataTable tblcopy = tblcontract.Copy();
                // Renamed so that the rest of CreateData and SetDataSource find the copy under the
                // same name as queried data.
                tblcopy.TableName = "HR_EMPLOYEE_CONTACTS";
                ds.Tables.Add(tblcopy);
            }
            if (ds.Tables["HR_EMPLOYEE_CONTACTS"] != null && !ds.Tables["HR_EMPLOYEE_CONTACTS"].Columns.Contains("CONTRACT_ADDRESS"))
            {
                ds.Tables["HR_EMPLOYEE_CONTACTS"].Columns.Add("CONTRACT_ADDRESS", typeof(string));
            }

            // With no supplied tblcontract and a null pr_key, ds holds no HR_EMPLOYEE_CONTACTS
            // table and no address is built.
            if (ds.Tables["HR_EMPLOYEE_CONTACTS"] != null && ds.Tables["HR_EMPLOYEE_CONTACTS"].Rows.Count > 0)
            {
                //-start-update province,amphur,tumbol-212556-//
                foreach (DataRow r in ds.Tables["HR_EMPLOYEE_CONTACTS"].Rows)
                {
                    // Reading the fields of a deleted DataRow throws in ADO.NET, so such rows are
                    // skipped.
                    if (r.RowState != DataRowState.Deleted)
                    {
                        string tumbol = string.Empty;
                        string amphur = string.Empty;
                        string province = string.Empty;
                        string POST_CODE_REF = string.Empty;

                        // A blank or whitespace-only part adds nothing. A non-blank part gets the
                        // literal prefix HR_Zipcode and is appended untrimmed, so
                        // SUB_DISTRICT_VILLAGE " 4" gives "HR_Zipcode 4".
                        if (r["SUB_DISTRICT_VILLAGE"].ToString().Trim() == "")
                        {
                            tumbol = "";
                        }
                        else
                        {
                            tumbol = "HR_Zipcode" + r["SUB_DISTRICT_VILLAGE"].ToString();
                        }

                        if (r["DISTRICT_CITY"].ToString().Trim() == "")
                        {
                            amphur = "";
                        }
                        else
                        {
                            amphur = "HR_Zipcode" + r["DISTRICT_CITY"].ToString();
                        }

                        if (r["PROVINCE"].ToString().Trim() == "")
                        {
                            province = "";
                        }
                        else
                        {
                            province = "HR_Zipcode" + r["PROVINCE"].ToString();
                        }

                        if (r["POST_CODE_REF"].ToString().Trim() == "")
                        {
                            POST_CODE_REF = "";
                        }
                        else
                        {
                            POST_CODE_REF = "HR_Zipcode" + r["POST_CODE_REF"].ToString();
                        }


                        // Parts are joined with no separator, so ADDRESS_DETAIL "12 Main Rd" and a
                        // filled PROVINCE "7" give "12 Main RdHR_Zipcode7"; each blank part adds
                        // nothing. CONTRACT_ADDRESS is not selected by the query, so the column is
                        // added above when the table lacks it.
                        r["CONTRACT_ADDRESS"] = string.Concat(new string[]{
                        r["ADDRESS_DETAIL"].ToString(),
                        tumbol,
                        amphur,
                        province,
                        POST_CODE_REF
                        });
                        // Closes any edit still open on the row after CONTRACT_ADDRESS is
                        // assigned.
                        r.EndEdit();
                    }
                }

                //-end-update province,amphur,tumbol-212556-//
            }
        }

        /// <summary>
        /// Binds the report to ds and its HR_EMPLOYEE_CONTACTS table. The constructors call this
        /// after CreateData so that the table is in place before binding.
        /// </summary>
        public override void SetDataSource()
        {
            this.DataSource = ds;
            this.DataMember = "HR_EMPLOYEE_CONTACTS";
        }

        /// <summary>
        /// Maps a parameter name to its display text. Names with no case below, such as TODAY_MONTH
        /// and TODAY_YEAR from GetPrarameterList, fall through to the empty string.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                case "NOTIN":
                    return GARRERIAMain.SystemVars["NOTIN"].ToString().Trim();

                case "CULTURE":
                    return GARRERIAMain.SystemVars["CULTURE"].ToString().Trim();

                case "NOTIN_NAME":
                    return GARRERIAMain.SystemVars["NOTIN_NAME"].ToString().Trim();

                case "SELECT_EMPLOYEE_CODE":
                    return GARRERIAMain.SystemVars["SELECT_EMPLOYEE_CODE"].ToString().Trim();

                case "SELECT_EMPLOYEE_NAME":
                    return GARRERIAMain.SystemVars["SELECT_EMPLOYEE_NAME"].ToString().Trim();

                case "EMPLOYEE_CODE_ST":
                    return GARRERIAMain.SystemVars["EMPLOYEE_CODE_ST"].ToString().Trim();

                case "EMPLOYEE_NAME_ST":
                    return GARRERIAMain.SystemVars["EMPLOYEE_NAME_ST"].ToString().Trim();

                case "EMPLOYEE_NAME":
                    // Both lookups use the trimmed employee key in SystemVars SELECT_EMPLOYEE_KEY,
                    // not pr_key. The position is the one current as of today.
                    return Hr_Employee_Info_View.GetEmployee_Name(GARRERIAMain, GARRERIAMain.SystemVars["SELECT_EMPLOYEE_KEY"].ToString().Trim());

                case "POSITION_NAME":
                    return Hr_Employee_Position.GetEmployee_PositionCurrent(GARRERIAMain, GARRERIAMain.SystemVars["SELECT_EMPLOYEE_KEY"].ToString().Trim(), DateTime.Today);

                
                // Joins three localized labels with today's day, month and year, separated by
                // single spaces. Day and month are padded to two digits and year to four, so day 5
                // of month 3 gives "05" and "03".
                case "TODAY_DAY":
                    string[] arrString1 = new string[11];
                    arrString1[0] = GARRERIAMain.MsgManager.Localize("21582");
                    arrString1[1] = " ";
                    arrString1[2] = DateTime.Today.Day.ToString("00");
                    arrString1[3] = " ";
                    arrString1[4] = GARRERIAMain.MsgManager.Localize("21597");
                    arrString1[5] = " ";
                    arrString1[6] = DateTime.Today.Month.ToString("00");
                    arrString1[7] = " ";
                    arrString1[8] = GARRERIAMain.MsgManager.Localize("21616");
                    arrString1[9] = " ";
                    arrString1[10] = DateTime.Today.Year.ToString("0000");
                    return string.Concat(arrString1);
            }
            return "";
        }

        /// <summary>
        /// Lists the parameter names the report asks for; each one is resolved through
        /// GetParameter.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList ar = new ArrayList();
            ar.Add("NOTIN");
            ar.Add("CULTURE");
            ar.Add("NOTIN_NAME");
            ar.Add("SELECT_EMPLOYEE_CODE");
            ar.Add("SELECT_EMPLOYEE_NAME");
            ar.Add("EMPLOYEE_CODE_ST");
            ar.Add("EMPLOYEE_NAME_ST");
            ar.Add("TODAY_MONTH");
            ar.Add("TODAY_DAY");
            ar.Add("TODAY_YEAR");
            ar.Add("EMPLOYEE_NAME");
            ar.Add("POSITION_NAME");
            return ar;
        }

        /// <summary>
        /// Disposes the designer container only on explicit disposal, then lets the base class
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
