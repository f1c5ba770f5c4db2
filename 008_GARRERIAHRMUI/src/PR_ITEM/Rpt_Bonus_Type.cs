/*
 * Produces the bonus type report output for a date range and an organization, filling one DataSet
 * table from a stored procedure and supplying text values for report parameters. The constructor
 * stores the period and organization id, then calls LoadData, SetDataSource and SetParameter in
 * that order. SetDataSource points the report at objDataSetMain, which LoadData creates, so
 * swapping the first two would bind a null source. GetPrarameterList names the parameters and
 * GetParameter answers each by name, mostly from GARRERIAMain.SystemVars.
 */
using System;
using System.Collections;
using System.ComponentModel;
using DevExpress.XtraPrinting;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Business;

namespace GARRERIA.HRMUI.PR_ITEM
{
    public class Rpt_Bonus_Type : GARRERIA.Base.Forms.TransactionOutput
    {
        /// <summary>
        /// Created on the first LoadData call and reused afterwards; the table named by tablename
        /// inside it is the report's data member.
        /// </summary>
        private System.Data.DataSet objDataSetMain = null;


        private System.ComponentModel.IContainer components = null;


        private DateTime DayStart = DateTime.Today;
        private DateTime DayEnd = DateTime.Today;
        private string LstOrgId = string.Empty;
        /// <summary>
        /// Organization id as passed in; LstOrgId holds the string derived from it by
        /// GetChildOrganization_HR, and that string is what the procedure receives.
        /// </summary>
        private string compare_org_id = string.Empty;

        public Rpt_Bonus_Type()
        {

            InitializeComponent();
        }

        public Rpt_Bonus_Type(GARRERIAMain garreriaMain, System.Data.DataTable datatable, string tablename, string filename, int numberblank,string Pr_organization_id, DateTime daystart, DateTime dayend)
            : base(garreriaMain, null, datatable, tablename, filename, numberblank)
        {
            this.DayStart = daystart;
            this.DayEnd = dayend;
            this.compare_org_id = Pr_organization_id;

            LoadData();

            SetDataSource();

            SetParameter();
        }

        public override void SetDataSource()
        {
            DataSource = this.objDataSetMain;
            DataMember = this.tablename;
        }



        public void LoadData()
        {

            if (objDataSetMain == null)
                objDataSetMain = new System.Data.DataSet("PrDataMaster");

            string sql = string.Empty;

            // The organization id is not sent as is: the result of GetChildOrganization_HR for it
            // becomes the @Pr_Organization_Id value, passed as one string parameter.
            LstOrgId = Dm_HR_Organization.GetChildOrganization_HR(GARRERIAMain, compare_org_id);

             
            sql += "exec [PR_Item.Bonus_Type.RPT] ";
            
			sql += " @Day_Start = " + GARRERIAMain.BuildParameterName("Day_Start");
            
			sql += ",@Day_End = " + GARRERIAMain.BuildParameterName("Day_End");
            
			sql += ",@Pr_Organization_Id = " + GARRERIAMain.BuildParameterName("Pr_Organization_Id");
            


            // Values travel as bound parameters whose names come from BuildParameterName, so the
            // names added below must match those used in the exec text.
            System.Data.Common.DbCommand cmdSql = GARRERIAMain.DbMain.GetSqlStringCommand(sql);


            GARRERIAMain.DbMain.AddInParameter(cmdSql, "Day_Start", System.Data.DbType.DateTime, DayStart);
            GARRERIAMain.DbMain.AddInParameter(cmdSql, "Day_End", System.Data.DbType.DateTime, DayEnd);
            GARRERIAMain.DbMain.AddInParameter(cmdSql, "Pr_Organization_Id", System.Data.DbType.String, LstOrgId);




            // The target table is emptied first so a repeat call does not add to the rows of an
            // earlier load; on the first call there is no table to clear.
            if (objDataSetMain.Tables[this.tablename] != null)
                objDataSetMain.Tables[this.tablename].Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmdSql, objDataSetMain, this.tablename);
        }


        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                case "pr_employee_id":
                    return GARRERIAMain.SystemVars[paraname].ToString().Trim();
                case "cap_quan_ly":
                    return GARRERIAMain.SystemVars[paraname].ToString().Trim();
                case "ma_doanh_nghiep":
                    return GARRERIAMain.SystemVars[paraname].ToString().Trim();
                case "payment_agribank":
                    return GARRERIAMain.SystemVars[paraname].ToString().Trim();
                case "payment_account":
                    return GARRERIAMain.SystemVars[paraname].ToString().Trim();
                case "payment_bank":
                    return GARRERIAMain.SystemVars[paraname].ToString().Trim();
                case "manager_name":
                    return GARRERIAMain.SystemVars[paraname].ToString().Trim();
                case "phuong_an":
                    return GARRERIAMain.SystemVars["phuong_an"].ToString().Trim();
                case "dai_dien":
                    return GARRERIAMain.SystemVars["dai_dien"].ToString().Trim();
                case "payment_date":
                    // Today's date as day/month/year with day and month zero-padded to two digits,
                    // so day 5 of month 3 gives "05/03/" followed by the year.
                    return DateTime.Today.Day.ToString().PadLeft(2, '0') + "/" + DateTime.Today.Month.ToString().PadLeft(2, '0') + "/" + DateTime.Today.Year;
                case "manager_position":
                    return GARRERIAMain.SystemVars["manager_position"].ToString().Trim();
                case "draff_day":
                    return DateTime.Today.Day.ToString().PadLeft(2, '0') + "/" + DateTime.Today.Month.ToString().PadLeft(2, '0') + "/" + DateTime.Today.Year;
                case "manager_depname":
                    return GARRERIAMain.SystemVars["manager_depname"].ToString().Trim();
                case "draff_month":
                    // Month and year come from ReportPeriod.DayStart, not from the DayStart field
                    // set by the constructor.
                    return ReportPeriod.DayStart.Month.ToString();
                case "draff_year":
                    return ReportPeriod.DayStart.Year.ToString();

            }
            // Any name without a case yields an empty string rather than an error.
            return "";
        }

        public override ArrayList GetPrarameterList()
        {
            // Each of the eight names listed has a case in GetParameter; names handled there but
            // absent here, such as manager_name, are not in this list.
            var lstArr = new ArrayList();
            {
                lstArr.Add("payment_bank");
                lstArr.Add("phuong_an");
                lstArr.Add("pr_employee_id");
                lstArr.Add("cap_quan_ly");
                lstArr.Add("ma_doanh_nghiep");
                lstArr.Add("payment_agribank");
                lstArr.Add("draff_day");
                lstArr.Add("draff_year");
            }
            return lstArr;
        }

        /// <summary>
        /// Clean up any resources being used.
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
