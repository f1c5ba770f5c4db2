/*
 * Builds a recruitment report of candidate-sending records for one employee, bound to a report
 * form through the TransactionOutput base. The data constructor stores the employee id, then
 * rebuilds the base table with a SQL join, binds the loaded DataSet, and pushes parameters, in
 * that order. The query and the SEND_DAY parameter both read SEND_DATE from the first row of the
 * base table, so that table must hold at least one row with a parseable date. Company details come
 * from system variables, and the SO_NGAY date comes from today's clock.
 */
using System;
using System.Data;
using System.Collections;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using System.ComponentModel;

namespace GARRERIA.HRMUI.Recruitment
{
    public class Rpt_Option_Send_Candidates : TransactionOutput
    {
        /// <summary>
        /// Receives the rows loaded by SetMyDataTable and is later bound as the report's data
        /// source.
        /// </summary>
        private DataSet myDataSet;
        private string EMPLOYEE_ID = string.Empty;
        IContainer components = null;

        public Rpt_Option_Send_Candidates()
        {
            InitializeComponent();
        }

        public Rpt_Option_Send_Candidates(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank,string employee_id)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            // Must exist before SetMyDataTable, because LoadDataSet fills it under tablename.
            myDataSet = new DataSet();
            EMPLOYEE_ID = employee_id;
            InitializeComponent();

            // Order matters: the table must be loaded before SetDataSource binds myDataSet and
            // before SetParameter reads SEND_DATE from it.
            SetMyDataTable(base.DataTable);
            SetDataSource();
            SetParameter();
        }
        private void SetMyDataTable(DataTable dtTable)
        {
            string sql = string.Empty;
            System.Data.Common.DbCommand dcmd = GARRERIAMain.DbMain.CurrentConnection.CreateCommand();

            sql = Environment.NewLine + SQLUtil.GetColumnList("A", dtTable);
            // Drops the last character of the generated column list before further select
            // expressions are appended after a comma.
            sql = sql.Substring(0, sql.Length - 1);
            sql += ",RV_MEANING_VI(A.POSITION_TYPE_ID,2280),RV_MEANING_VI(A.HTYPE_OF_POSITION_ID,2100),RV_MEANING_VI(A.PERMANENT_FORMOF_WORK_ID,1986),RV_MEANING_VI(A.FORMOF_WORK_ID,1986),B.NAME,B.NAME_EN,RV_MEANING_VI(A.TYPE_OF_COST_ID,2104),RV_MEANING_VI(A.REQUIRE,2750)";
            sql += string.Format(@",B.BIRTHDAY,RV_MEANING_VI(A.HTYPE_BLOCK_ID,2098), RV_MEANING_VI(A.REGION_ID,2012), RV_MEANING_VI(SO_YEAR,4915)SO_YEAR,RV_MEANING_VI(SO_MONTH,4915)SO_MONTH,RV_MEANING_VI(SO_DAY,4915)SO_DAY,""
,RV_MEANING_VI(A.HREQUEST_TYPE_ID,2755)HREQUEST_TYPE_ID");
            // The inner query keeps only this employee's rows that have a SEND_DATE. It adds the
            // day, month and year of the first base row's SEND_DATE as literal columns; for day 7
            // of month 11, SO_DAY is '7' and SO_MONTH is '11'. Those columns go through
            // RV_MEANING_VI in the outer select, and the join matches on POSITION_REQUEST_ID.
            // DateTime.Parse uses the current culture.
            sql += string.Format(@" FROM [{0}] A JOIN (SELECT   {1},'{2}' SO_DAY,'{3}' SO_MONTH,'{4}' SO_YEAR FROM HRC_POSITION_DETAIL_CHANGE A  WHERE A.SEND_EMAIL_USER_ID = @EMPLOYEE_ID AND A.SEND_DATE IS NOT NULL
 ) B ON A.POSITION_REQUEST_ID = B.POSITION_REQUEST_ID", tablename, SQLUtil.GetColumnList("A", base.DataTable),
                DateTime.Parse(base.DataTable.Rows[0]["SEND_DATE"].ToString()).Day,
                DateTime.Parse(base.DataTable.Rows[0]["SEND_DATE"].ToString()).Month,
                DateTime.Parse(base.DataTable.Rows[0]["SEND_DATE"].ToString()).Year);

            dcmd.CommandText = sql;
            GARRERIAMain.DbMain.AddInParameter(dcmd, "@EMPLOYEE_ID", DbType.String, EMPLOYEE_ID);
            // The SEND_DATE values have already been read into the SQL text above, so clearing the
            // old rows here does not affect the query.
            if (base.DataTable != null) base.DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(dcmd, myDataSet, tablename);
            // Replaces the base table with the loaded result, so later reads of SEND_DATE, such as
            // SEND_DAY, use the new rows.
            base.DataTable = myDataSet.Tables[tablename];
        }


        public override void SetDataSource()
        {
            base.DataSource = myDataSet;
            base.DataMember = "BC13";
        }

        /// <summary>
        /// Maps each report parameter name to a display string, and any name without a case gets an
        /// empty string.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {

                case "COMPANY_NAME":
                    return GARRERIAMain.SystemVars[@"COMPANY_NAME"].ToString().Trim();
                case "COMPANY_NAME_EN":
                    return GARRERIAMain.SystemVars[@"COMPANY_NAME_EN"].ToString().Trim();
                case "ADDRESSDETAIL":
                    return GARRERIAMain.SystemVars[@"COMPANY_ADDRESS"].ToString().Trim();
                case "ADDRESSDETAIL_EN":
                    return GARRERIAMain.SystemVars[@"COMPANY_ADDRESS_EN"].ToString().Trim();
                case "PHONE":
                    return GARRERIAMain.SystemVars[@"PHONE"].ToString().Trim();
                case "TAXCODE":
                    return GARRERIAMain.SystemVars[@"TAXCODE"].ToString().Trim();
                case "EMAIL":
                    return GARRERIAMain.SystemVars[@"COMPANY_EMAIL"].ToString().Trim();
                // Uses today's date, not SEND_DATE, with localized words between the parts, giving
                // for example "Day 5 Month 3 Year" followed by the year.
                case "SO_NGAY":
                    string[] str = new string[] { GARRERIAMain.MsgManager.Localize(@"Day"), @" ", System.DateTime.Today.Day.ToString(), @" "
                      ,GARRERIAMain.MsgManager.Localize(@"Month"), @" ", System.DateTime.Today.Month.ToString(), @" "
                      ,GARRERIAMain.MsgManager.Localize(@"Year"), @" ", System.DateTime.Today.Year.ToString() };
                    return string.Concat(str);
                // Formats the first row's SEND_DATE as day/month/year with no zero padding, so day
                // 5 of month 3 gives "5/3/" followed by the year.
                case "SEND_DAY":
                    string[] str1 = new string[] { System.DateTime.Parse(base.DataTable.Rows[0]["SEND_DATE"].ToString()).Day.ToString(), @"/"
                       ,System.DateTime.Parse(base.DataTable.Rows[0]["SEND_DATE"].ToString()).Month.ToString(), @"/"
                       ,System.DateTime.Parse(base.DataTable.Rows[0]["SEND_DATE"].ToString()).Year.ToString() };
                    return string.Concat(str1);
                default:
                    return "";
            }
        }

        /// <summary>
        /// Lists the parameter names the report expects, and each one is resolved through
        /// GetParameter.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {

            ArrayList arr = new ArrayList();
            arr.Add(@"COMPANY_NAME");
            arr.Add(@"COMPANY_NAME_EN");
            arr.Add(@"PHONE");
            arr.Add(@"TAXCODE");
            arr.Add(@"ADDRESSDETAIL");
            arr.Add(@"ADDRESSDETAIL_EN");
            arr.Add(@"EMAIL");
            arr.Add(@"LOGO");

            arr.Add(@"SO_NGAY");
            arr.Add(@"SEND_DAY");
            return arr;
        }

        /// <summary>
        /// Disposes the component container when it was created and then lets the base release its
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

    }
}
