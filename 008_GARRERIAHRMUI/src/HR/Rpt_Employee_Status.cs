/*
 * Builds a DevExpress report of employee status rows from a shared dataSet. Each data constructor
 * first fills its fields, then calls InitData, SetDataSource and SetParameter in that order. When
 * a table is passed in, a renamed copy of it is the data. Otherwise InitData queries Hr_Employee
 * for the listed employees, adds fields from each employee's current contract, and appends gender
 * columns. GetParameter answers the names listed by GetPrarameterList with company details and
 * formatted dates.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.HRMBusiness.HR;
using DevExpress.XtraPdfViewer.Commands;
using System.Collections;

namespace GARRERIA.HRMUI.HR
{
    public partial class Rpt_Employee_Status : TransactionOutput
    {
        /// <summary>
        /// Only builds the components container; dataSet stays null and no rows are loaded.
        /// </summary>
        public Rpt_Employee_Status()
            :base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reports on a table the caller already holds, so no query is run.
        /// </summary>
        public Rpt_Employee_Status(GARRERIAMain garreriaMain, System.String tablename, System.String filename, System.Int32 numberblank,System.Data.DataTable tbl)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            dataSet = new DataSet();
            // A DataTable can belong to only one DataSet, so adding the caller's table directly
            // would throw if it already has one; the copy also keeps the rename away from the
            // caller's table.
            this.dataTable = tbl.Copy();
            this.dataTable.TableName = tablename;
            dataSet.Tables.Add(this.dataTable);
            InitializeComponent();
            // With a non-null table InitData does nothing, so this path gets no gender_id1..3
            // columns.
            InitData(tbl);
            SetDataSource();
            SetParameter();
        }

        /// <summary>
        /// Loads rows by query for the ids in list_employee_id; _start_date_status is the contract
        /// cut-off date, and the prkey, manager and employee flags keep their false defaults.
        /// </summary>
        public Rpt_Employee_Status(GARRERIAMain garreriaMain, System.String tablename, System.String filename, System.Int32 numberblank, System.String list_employee_id, System.DateTime _start_date_status)
          : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            dataSet = new DataSet();
            this.listEmployeeId = list_employee_id;
            this.startDateStatus = _start_date_status;
            InitializeComponent();
            InitData(null);
            SetDataSource();
            SetParameter();
 
        }


        /// <summary>
        /// Same as the previous constructor, but the caller chooses whether the id list matches
        /// prkey instead of employee_id, and sets the manager and employee flags that are formatted
        /// into the query.
        /// </summary>
        public Rpt_Employee_Status(GARRERIAMain garreriaMain, System.String tablename, System.String filename, System.Int32 numberblank, System.String list_employee_id, System.DateTime _start_date_status,System.Boolean isuse_prkey, System.Boolean isman = false,System.Boolean isemp=false)
          : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            dataSet = new DataSet();
            this.isUsePrkey = isuse_prkey;
            this.listEmployeeId = list_employee_id;
            this.startDateStatus = _start_date_status;
            this.isManager = isman;
            this.isEmployee = isemp;
            // Fields are set before InitData because InitData reads them while building the SQL.
            InitializeComponent();
            InitData(null);
            SetDataSource();
            SetParameter();

        }

        /// <summary>
        /// Runs the query only when tbl is null and listEmployeeId is not empty; in every other
        /// case the dataSet stays as the constructor left it.
        /// </summary>
        private void InitData(System.Data.DataTable tbl)
        {
            // These localized labels are written into the status_manage_id and label_manage_id
            // columns through placeholders {0} and {1}.
            string str_month = GARRERIAMain.MsgManager.Localize("Tháng");
            string str_year = GARRERIAMain.MsgManager.Localize("Năm");
            string str_5 = GARRERIAMain.ResourceManager.GetLocalizedText("HR.HrBase.Resource", "LANGUAGE:TRẮNG");
            DbCommand dbCommand = null;
            if (tbl == null)
            {
               
                if (!this.listEmployeeId.Equals(String.Empty))
                {
                    // Each contract column (d1, d2, effective_date, e, f) comes from the contract
                    // with the latest start_date whose end_date is after @start_date_status.
                    // Column s is months since joining, taken as days / 30, with * 1.0 avoiding
                    // integer division: 90 days gives 3.0. Style 103 formats join_date as
                    // dd/mm/yyyy. Rows are kept if their status has a manpower_plan 'Y' row (with
                    // the extra {12} condition) or has no such row, and their status differs from
                    // {2}.
                    System.String sql = @"SELECT
                                    '{0}' AS status_manage_id,
                                    '{1}' AS label_manage_id,
                                    Hr_Employee.employee_id,
                                    Hr_Employee.gender_id,
                                    CONVERT(NVARCHAR,Hr_Employee.day_of_join,103) as join_date,
                                    Hr_Employee.employee_status_id,
                                    Hr_Employee.group_profession_id,
                                    Hr_Employee.management_group_id,
                                    Hr_Employee.unit_profession_id,
                                    DATEDIFF(DAY,Hr_Employee.day_of_join,@end_date) * 1.0 / 30  as s,
                                    Hr_Employee.employee_type_id + '-' + (CASE WHEN Hr_Employee.is_official = 1 THEN N'Official' ELSE N'Probation' END) as a,
                                    Hr_Employee.work_location_id AS b,
                                    ('TTCty'+'/'+ Hr_Employee.division_unit_id + '/' + Hr_Employee.work_position_id) AS c,
                                    (select top 1 Hr_Employee_Contract.contract_id from Hr_Employee_Contract where Hr_Employee.employee_id = Hr_Employee_Contract.employee_id and DATEDIFF(DAY,@start_date_status,Hr_Employee_Contract.end_date) > 0 order by Hr_Employee_Contract.start_date desc) AS d1,
                                    ( select top 1 Hr_Employee_Contract.end_date from Hr_Employee_Contract where Hr_Employee.employee_id = Hr_Employee_Contract.employee_id and DATEDIFF(DAY,@start_date_status,Hr_Employee_Contract.end_date) > 0 order by Hr_Employee_Contract.start_date desc) as d2,
                                    ( select top 1 Hr_Employee_Contract.effective_date from Hr_Employee_Contract where Hr_Employee.employee_id = Hr_Employee_Contract.employee_id and DATEDIFF(DAY,@start_date_status,Hr_Employee_Contract.end_date) > 0 order by Hr_Employee_Contract.start_date desc ) as effective_date,
                                    (select top 1 Hr_Employee_Contract.decision_id+'/'+ (select explanation from Ess_Resource_Item where resource_item_id = Hr_Employee_Contract.decision_id) from Hr_Employee_Contract where Hr_Employee.employee_id = Hr_Employee_Contract.employee_id and DATEDIFF(DAY,@start_date_status,Hr_Employee_Contract.end_date) > 0 order by Hr_Employee_Contract.start_date desc ) as e,
                                    (select top 1 Hr_Employee_Contract.decision_no from Hr_Employee_Contract where Hr_Employee.employee_id = Hr_Employee_Contract.employee_id and DATEDIFF(DAY,@start_date_status,Hr_Employee_Contract.end_date) > 0 order by Hr_Employee_Contract.start_date desc ) as f
                                FROM
                                    Hr_Employee WITH (NOLOCK)
                                WHERE
                                ( (( SELECT COUNT (employee_status_id) FROM Hr_Employee_Status WITH (NOLOCK) WHERE Hr_Employee.employee_status_id=Hr_Employee_Status.employee_status_id AND manpower_plan = 'Y')>0 {12})
                            OR (SELECT COUNT (employee_status_id) FROM Hr_Employee_Status WITH (NOLOCK) WHERE Hr_Employee.employee_status_id=Hr_Employee_Status.employee_status_id AND manpower_plan = 'Y')=0)
                                AND Hr_Employee.employee_status_id <>'{2}' {10}";  

                // Formatting runs before the id list is appended, so braces inside listEmployeeId
                // are never read as placeholders. All values go in as literal SQL text, not
                // parameters.
                sql = String.Format(
                    sql,
                    str_year, str_month,
                    str_year, str_month,
                    str_year, str_month,
                    this.isEmployee,
                    GARRERIA.HRMBusiness.HR.Sign_Status.OK,
                    str_5,
                    this.isManager,
                    GARRERIA.HRMBusiness.HR.Sign_Status.OK);

                // listEmployeeId is pasted in as raw SQL, so it must already be a valid
                // comma-separated list for the IN clause. prkey or employee_id is matched
                // depending on isUsePrkey, and both branches order by employee_id.
                if (isUsePrkey)
                {
                    sql = String.Concat(sql, " AND Hr_Employee_Prkey.prkey IN (", this.listEmployeeId, ") ORDER BY Hr_Employee.employee_id");
                }
                else
                {
                    sql = String.Concat(sql, " AND Hr_Employee.employee_id IN (", this.listEmployeeId, ") ORDER BY Hr_Employee.employee_id");
                }
                

                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

                // @end_date (today) is used only by column s. @start_date_status decides which
                // contracts still count as current.
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@end_date", System.Data.DbType.Date, System.DateTime.Today);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@start_date_status", System.Data.DbType.Date, this.startDateStatus);

                // Results go into the table named tablename, so both the lookup on the next line
                // and DataMember in SetDataSource find them under that name.
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.dataSet, this.tablename);

                this.dataTable = this.dataSet.Tables[this.tablename];
                if (this.dataTable.Rows.Count > 0)
                {

                    foreach (System.Data.DataRow dr in this.dataTable.Rows)
                    {

                        // The columns are added inside the row loop, but the Contains guards mean
                        // they are created once, on the first row; adding a column name twice
                        // would throw.
                        if (!this.dataTable.Columns.Contains("gender_id1"))
                        {
                            System.Data.DataColumn dc = this.dataTable.Columns.Add("gender_id1", System.Type.GetType("System.String"));
                        }

                        if (!this.dataTable.Columns.Contains("gender_id2"))
                        {
                            System.Data.DataColumn dc = this.dataTable.Columns.Add("gender_id2", System.Type.GetType("System.String"));
                        }

                        if (!this.dataTable.Columns.Contains("gender_id3"))
                        {
                            System.Data.DataColumn dc = this.dataTable.Columns.Add("gender_id3", System.Type.GetType("System.String"));
                        }

                        // gender_id is trimmed and compared with Hr_Employee_Sex.Male. Any other
                        // value, including empty, takes the female branch, and only males get the
                        // "X" mark in gender_id1.
                        if (dr["gender_id"].ToString().Trim().Equals(Hr_Employee_Sex.Male))
                        {
                            dr["gender_id1"] = "X";
                            dr["gender_id2"] = GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIA.Base.Defines.ConfigDefines.LanguageResourceFile.ShareResource, Hr_Employee_Sex.Male);
                            dr["gender_id3"] = GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIA.Base.Defines.ConfigDefines.LanguageResourceFile.ShareResource, Hr_Employee_Sex.Male);
                        }
                        else
                        {
                            dr["gender_id1"] = "";
                            dr["gender_id2"] = GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIA.Base.Defines.ConfigDefines.LanguageResourceFile.ShareResource, Hr_Employee_Sex.Female);
                            dr["gender_id3"] = GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIA.Base.Defines.ConfigDefines.LanguageResourceFile.ShareResource, Hr_Employee_Sex.Female);
                        }
                        // gender_id is overwritten only after the comparison above has used the
                        // raw code. It becomes the localized text for "LANGUAGE:" plus that code.
                        dr["gender_id"] = GARRERIAMain.MsgManager.Localize(String.Concat("LANGUAGE:", dr["gender_id"].ToString()));
                    }
                }

            }
            

        }          
        }

        /// <summary>
        /// DataMember must equal the table name used when the data was loaded or copied, or the
        /// report binds to no rows.
        /// </summary>
        public override void SetDataSource()
        {
            this.DataSource = this.dataSet;
            this.DataMember = this.tablename;
        }

        /// <summary>
        /// Returns text for a report parameter name. A null name and any unmatched name give an
        /// empty string.
        /// </summary>
        protected override System.String GetParameter(System.String paraname)
        {
            if (paraname == null)
            {
                return "";
            }

            if (paraname.Equals("@company_name"))
            {
                return this.GARRERIAMain.SystemVars.Company.ToString().Trim();


            }
            else if (paraname.Equals("@company_address"))
            {
                return this.GARRERIAMain.SystemVars.CompanyAddress.ToString().Trim();
            }
            else if (paraname.Equals("@company_phone"))
            {
                return this.GARRERIAMain.SystemVars.CompanyPhone.ToString().Trim();

            }
            else if (paraname.Equals("@bankaccount_number"))
            {
                return this.GARRERIAMain.SystemVars.CompanyBankNo.ToString().Trim();
            }
            else if (paraname.Equals("@certificate_no"))
            {
                return this.GARRERIAMain.SystemVars.CompanyCertificationNo.ToString().Trim();
            }
            else if (paraname.Equals("@email"))
            {
                return this.GARRERIAMain.SystemVars.CompanyEmail.ToString().Trim();
            }
            else if (paraname.Equals("@bank"))
            {
                return this.GARRERIAMain.SystemVars.CompanyBank.ToString().Trim();
            }

            else if (paraname.Equals("@date"))
            {
                // Built from today's date as localized day label, day, month label, month, year
                // label, year. For example, day 5 of month 3 gives "<day label> 5 <month label> 3
                // <year label> …".
                return String.Concat(this.GARRERIAMain.MsgManager.Localize("Ngày"), " ", System.DateTime.Today.Day.ToString(), " ", GARRERIAMain.MsgManager.Localize("Tháng"), " ", System.DateTime.Today.Month.ToString(), " ", GARRERIAMain.MsgManager.Localize("Năm"), " ", System.DateTime.Today.Year.ToString());
            }
            else if (paraname.Equals("@date_qd"))
            {
                // Reads decision_day from the first row and joins day, month and year with two
                // spaces each, so a date of day 7, month 4 gives "7  4  …". It needs at least one
                // row and a parsable date, or it throws.
                return String.Concat((System.DateTime.Parse(this.DataTable.Rows[0]["decision_day"].ToString()).Day).ToString(), "  ", (System.DateTime.Parse(this.DataTable.Rows[0]["decision_day"].ToString()).Month).ToString(), "  ", (System.DateTime.Parse(this.DataTable.Rows[0]["decision_day"].ToString()).Year).ToString());
            }
            return "";
        }

        public override System.Collections.ArrayList GetPrarameterList()
        {
            System.Collections.ArrayList listParameter = new System.Collections.ArrayList();
            listParameter.Add("@company_name");
            listParameter.Add("@company_address");
            listParameter.Add("@company_phone");
            listParameter.Add("@bankaccount_number");
            listParameter.Add("@certificate_no");
            listParameter.Add("@email");
            listParameter.Add("@bank");
            listParameter.Add("@note");
            listParameter.Add("@date");
            listParameter.Add("@date_qd");
            return listParameter;
        }

        /// <summary>
        /// Disposes the container created in InitializeComponent before the base class releases its
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
