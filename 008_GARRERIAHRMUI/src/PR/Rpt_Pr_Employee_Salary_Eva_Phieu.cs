/*
 * Loads monthly salary evaluation rows for a date range into a dataset and binds it as a report
 * data source, with header text supplied as named parameters. Each filtering constructor stores
 * the dates and ids in fields, then calls LoadData, SetDataSource and SetParameter in that order,
 * so the dataset is filled before it is bound. LoadData filters by an organisation, expanded to
 * its child organisations, or else by one employee, or else by dates alone. GetParameter answers
 * each name that GetPrarameterList returns, using system variables and localized labels.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Business;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMUI.PR
{
    public class Rpt_Pr_Employee_Salary_Eva_Phieu : TransactionOutput
    {
        /// <summary>
        /// Created on the first LoadData call and kept afterwards; later loads clear and refill the
        /// same table.
        /// </summary>
        DataSet ds;
        /// <summary>
        /// Start of the range, sent as the reportday parameter; reportPeriodDate is the end, sent
        /// as reportday2.
        /// </summary>
        DateTime reportOptionTwo = DateTime.Today;
        DateTime reportPeriodDate = DateTime.Today;
        string reportOptionOne = string.Empty;
        /// <summary>
        /// A non-blank value here takes precedence over the employee id in LoadData.
        /// </summary>
        string Pr_organization_id_View = string.Empty;
        string Pr_employes_id_View = string.Empty;

        IContainer components = null;

        public Rpt_Pr_Employee_Salary_Eva_Phieu()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Never sets the employee id, so LoadData filters by organisation or by dates only. The
        /// caller chooses the table name, which must match the report's DataMember.
        /// </summary>
        public Rpt_Pr_Employee_Salary_Eva_Phieu(GARRERIAMain garreriaMain, DataTable datatable, string tablename,
          string filename, int numberblank,string Pr_organization_id, DateTime daystart, DateTime dayend)
            : base(garreriaMain, null, datatable, tablename, filename, numberblank)
        {
            this.reportOptionTwo= daystart;
            this.reportPeriodDate = dayend;
            this.Pr_organization_id_View = Pr_organization_id;
            // LoadData must run first, because SetDataSource binds the ds field, which LoadData
            // creates.
            LoadData();
            SetDataSource();
            SetParameter();
        }
        /// <summary>
        /// Fixes the table name to "Pr_employe_salary_Month_eva_Lst", the same name LoadData gives
        /// the dataset.
        /// </summary>
        public Rpt_Pr_Employee_Salary_Eva_Phieu(GARRERIAMain garreriaMain, 
          string filename, int numberblank,string type_data,string Pr_organization_id,string employee_id, DateTime daystart, DateTime dayend)
            : base(garreriaMain, null, null, "Pr_employe_salary_Month_eva_Lst", filename, numberblank)
        {
            this.reportOptionOne = type_data;
            this.reportOptionTwo = daystart;
            this.reportPeriodDate = dayend;
            this.Pr_organization_id_View = Pr_organization_id; 
            this.Pr_employes_id_View = employee_id;
            LoadData();
            SetDataSource();
            SetParameter();
        }
        public override void SetDataSource()
        {
            DataSource = ds;
            DataMember = this.tablename;
        }
        public void LoadData()
        {
            if (ds == null)
            {
                ds = new DataSet("Pr_employe_salary_Month_eva_Lst");
            }
            string sql = string.Empty;
            string sqlchildOrg = string.Empty;
            if (Pr_organization_id_View.Trim().Length > 0)
            {
                // The expanded child list, not the single id, is what is sent as the
                // organization_id value.
                sqlchildOrg = Dm_HR_Organization.GetChildOrganization_HR(GARRERIAMain, Pr_organization_id_View);
            }

            // The stored procedure is called through a SQL string; the organisation branch passes
            // the expanded child-organisation list, the employee branch adds a literal 1 as a
            // fourth argument. When both ids are blank only the two dates are passed and the
            // call text is closed after them.
            sql = "Pr_employe_salary_Month_evaluation_Lst(" + GARRERIAMain.BuildParameterName("reportday");
            sql += "," + GARRERIAMain.BuildParameterName("reportday2");
                
                
            // With both an organisation and an employee id set, this first branch wins, and the
            // employee id is ignored.
            if (Pr_organization_id_View.Trim().Length > 0)
            {
                sql += "," + GARRERIAMain.BuildParameterName("organization_id") + ")";
            }
            else if (Pr_employes_id_View.Trim().Length > 0)
            {
                sql += "," + GARRERIAMain.BuildParameterName("employee_id") + ",1)";
            }
            else
            {
                sql += ")";
            }
            Database db = GARRERIAMain.DbMain;
            DbCommand dbCommand = db.GetSqlStringCommand(sql);
            db.AddInParameter(dbCommand, "reportday", DbType.DateTime, reportOptionTwo);
            db.AddInParameter(dbCommand, "reportday2", DbType.DateTime, reportPeriodDate);
            // These conditions mirror the branches that build the call text, so each named
            // placeholder gets exactly one parameter.
            if (Pr_organization_id_View.Trim().Length > 0)
            {
                db.AddInParameter(dbCommand, "organization_id", DbType.String, sqlchildOrg);
            }
            else if (Pr_employes_id_View.Trim().Length > 0)
            {
                db.AddInParameter(dbCommand, "employee_id", DbType.String, Pr_employes_id_View);
            }

            // Clearing first stops a repeated LoadData call from adding new rows after the
            // previous results.
            if (ds.Tables[tablename] != null)
                ds.Tables[tablename].Clear();

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, ds, tablename);
        }

        protected override string GetParameter(string paraname)
        {

            // A name not listed here yields an empty string rather than an error.
            switch (paraname)
            {
                // The parameter names do not describe their values; for example, p_unit returns
                // Tel and p_date returns Website, each trimmed.
                case "p_title" :
                    return GARRERIAMain.SystemVars["PrintName"].ToString().Trim();
                case "p_unit":
                    return GARRERIAMain.SystemVars["Tel"].ToString().Trim();
                case "p_user":
                    return GARRERIAMain.SystemVars["Username"].ToString().Trim();
                case "p_date_str":
                    return GARRERIAMain.SystemVars["Address"].ToString().Trim();
                case "p_date_str2":
                    return GARRERIAMain.SystemVars["EmailAddress"].ToString().Trim();
                case "p_date":
                    return GARRERIAMain.SystemVars["Website"].ToString().Trim();

                case "p_date_01":
                    // Joins the company name, a comma and localized day, month and year labels
                    // with today's values. Day 5 and month 3 become "05" and "03", while the year
                    // is not padded.
                    string[] ss = new string[13];
                    ss[0] = GARRERIAMain.SystemVars["CompanyName"].ToString().Trim();
                    ss[1] = ",";
                    ss[2] = GARRERIAMain.MsgManager.Localize("H_NGAY");
                    ss[3] = " ";
                    ss[4] = System.DateTime.Today.Day.ToString().PadLeft(2,'0');
                    ss[5] = " ";
                    ss[6] = GARRERIAMain.MsgManager.Localize("H_THANG");
                    ss[7] = " ";
                    ss[8] = System.DateTime.Today.Month.ToString().PadLeft(2,'0');
                    ss[9] = " ";
                    ss[10] = GARRERIAMain.MsgManager.Localize("H_NAM");
                    ss[11] = " ";
                    ss[12] = System.DateTime.Today.Year.ToString();
                    return string.Concat(ss);
                case "p_date_02":
                    string[] ss1 = new string[5];
                    ss1[0] = GARRERIAMain.MsgManager.Localize("H_THANG");
                    ss1[1] = " ";
                    // Reads the start of the base class's ReportPeriod rather than the daystart
                    // argument, and does not pad the month: month 3 gives "3/" followed by the
                    // year.
                    ss1[2] = this.ReportPeriod.DayStart.Month.ToString();
                    ss1[3] = "/";
                    ss1[4] = this.ReportPeriod.DayStart.Year.ToString();
                    return string.Concat(ss1);
                default:
                    break;
            }
            return "";
        }
        public override ArrayList GetPrarameterList()
        {
            // Every name added here has a matching case in GetParameter.
            ArrayList arrayList = new ArrayList();
            arrayList.Add("p_title");
            arrayList.Add("p_unit");
            arrayList.Add("p_user");
            arrayList.Add("p_date_str");
            arrayList.Add("p_date_str2");
            arrayList.Add("p_date");
            arrayList.Add("p_date_01");
            arrayList.Add("p_date_02");
            return arrayList;
        }

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components is created in InitializeComponent, which only the parameterless
                // constructor calls, so it may still be null here.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

        }
        #endregion
    }
}
