/*
 * Builds a DevExpress report of employees for tax-code registration by filling a DataSet from two
 * SQL queries and merging address rows into employee rows. The constructor and RunReport both run
 * LoadData, then SetDataSource, then SetParameter, so the data is loaded before the report is
 * bound. LoadData reads employees into table HR_PLE_EMPLOYEE, keyed by employee_id. It then reads
 * address rows into REGISTER_TAXCODE and copies each one into either the permanent or the current
 * address columns of its employee. GetParameter supplies the values for the names that
 * GetPrarameterList returns.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.PIT;

namespace GARRERIA.HRMUI.PIT
{
    public class Rpt_Pit_RegTaxcode : TransactionOutput
    {
        /// <summary>
        /// Kept for the life of the report; LoadData creates it only when it is null, so later
        /// RunReport calls load into the same DataSet.
        /// </summary>
        private DataSet ds;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Passed unchanged to both query builders in LoadData; it stays empty when the
        /// parameterless constructor is used.
        /// </summary>
        private string strListEmployeeID = string.Empty;
        #region constructor.
        public Rpt_Pit_RegTaxcode()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }
        /// <summary>
        /// Loads and binds straight away, so the report is ready once it is constructed; the
        /// parameterless constructor loads nothing.
        /// </summary>
        public Rpt_Pit_RegTaxcode(GARRERIAMain garreriaMain, string tablename, string filename,
            int numberblank, string list_employee_id)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            this.strListEmployeeID = list_employee_id;
            LoadData();
            this.SetDataSource();
            this.SetParameter();
        }
        #endregion

        #region private,protected methods
        public override void SetDataSource()
        {
            this.DataSource = this.ds;
            // The member is the tablename given to the constructor, looked up among the tables
            // that LoadData fills in ds.
            this.DataMember = tablename;
        }

        /// <summary>
        /// Cho phép shared report có thể update data mới khi có sự thay đổi.
        /// </summary>
        public override void RunReport()
        {
            LoadData();
            this.SetDataSource();
            this.SetParameter();
        }
        public void LoadData()
        {
            if (this.ds == null)
            {
                this.ds = new DataSet("HR_PLE_EMPLOYEE");
            }
            string s = string.Empty;
            // Both query builders get the employee ID list and an empty string as the second
            // argument.
            s = (new PIT_RegTaxcode(this.GARRERIAMain)).PIT_RPT_REGTAXCODE_S(strListEmployeeID, "");
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(s);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.ds, "HR_PLE_EMPLOYEE");
            DataTable tbl = ds.Tables["HR_PLE_EMPLOYEE"];
            // Rows.Find in the address loop needs a primary key; without one it throws
            // MissingPrimaryKeyException.
            tbl.PrimaryKey = new DataColumn[] { tbl.Columns["employee_id"] };
            foreach (DataRow dr in tbl.Rows)
            {
                // Upper-cases sex in place, so "m" becomes "M"; a DBNull value becomes an empty
                // string through ToString.
                dr["sex"] = dr["sex"].ToString().ToUpper();
                dr.EndEdit();
            }

            s = (new PIT_RegTaxcode(this.GARRERIAMain)).PIT_RPT_REG_TAXCODE_A(strListEmployeeID, "");
            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(s);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.ds, "REGISTER_TAXCODE");

            foreach (DataRow dr in ds.Tables["REGISTER_TAXCODE"].Rows)
            {
                DataRow dr_emp;
                // Deleted rows are skipped because reading their current column values would
                // throw.
                if (dr.RowState != DataRowState.Deleted)
                {
                    dr_emp = tbl.Rows.Find(dr["employee_id"]);
                    // Address rows whose employee_id is missing from the employee table are
                    // ignored.
                    if (dr_emp != null)
                    {
                        // A row whose permanent_address equals the default permanent value fills
                        // the pm_ columns, and any other row fills the now_ columns. If an
                        // employee has two rows of the same kind, the later row overwrites the
                        // earlier one.
                        if (dr["permanent_address"].ToString() == Hr_Default_Values.GetPermanent_Adresss(GARRERIAMain))
                        {
                            dr_emp["pm_address"] = dr["street_name"].ToString();
                            dr_emp["pm_districtname"] = dr["sub_district_text"].ToString();
                            dr_emp["pm_quantyname"] = dr["district_text"].ToString();
                            dr_emp["pm_cityname"] = dr["province_text"].ToString();
                            dr_emp["pm_phone"] = dr["telephone_number"].ToString();
                            dr_emp["pm_countryname"] = dr["country_text"].ToString();
                        }
                        else
                        {
                            dr_emp["now_address"] = dr["street_name"].ToString();
                            dr_emp["now_districtname"] = dr["sub_district_text"].ToString();
                            dr_emp["now_quantyname"] = dr["district_text"].ToString();
                            dr_emp["now_cityname"] = dr["province_text"].ToString();
                            dr_emp["now_phone"] = dr["telephone_number"].ToString();
                            dr_emp["now_countryname"] = dr["country_text"].ToString();
                        }
                    }
                }

            }
        }

        protected override string GetParameter(string paraname)
        {
            if (paraname == "lang_code")
            {
                // Each parameter name reads a SystemVars entry and trims it; con_code reads the
                // key "Con_code".
                return GARRERIAMain.SystemVars["lang_code"].ToString().Trim();
            }
            if (paraname == "CompanyName")
            {
                return GARRERIAMain.SystemVars["CompanyName"].ToString().Trim();
            }
            if (paraname == "con_code")
            {
                return GARRERIAMain.SystemVars["Con_code"].ToString().Trim();
            }
            if (paraname == "user_name")
            {
                return GARRERIAMain.SystemVars["user_name"].ToString().Trim();
            }
            if (paraname == "CompanyAddress")
            {
                return GARRERIAMain.SystemVars["CompanyAddress"].ToString().Trim();
            }
            if (paraname == "GopY")
            {
                // Builds the signature date line from three localized labels and today's day,
                // month and year, with three spaces between every part; for day 5 the second to
                // fourth parts read "   5   ".
                string[] output = new string[11];
                output[0] = GARRERIAMain.MsgManager.Localize("reports_GopY");
                output[1] = "   ";
                output[2] = DateTime.Today.Day.ToString();
                output[3] = "   ";
                output[4] = GARRERIAMain.MsgManager.Localize("reports_GopY2");
                output[5] = "   ";
                output[6] = DateTime.Today.Month.ToString();
                output[7] = "   ";
                output[8] = GARRERIAMain.MsgManager.Localize("reports_GopY3");
                output[9] = "   ";
                output[10] = DateTime.Today.Year.ToString();
                return string.Concat(output);
            }
            // Any name not handled above yields an empty string.
            return "";

        }

        public override ArrayList GetPrarameterList()
        {
            // These six names match the checks in GetParameter one for one, so each listed
            // parameter gets a value.
            ArrayList Result = new ArrayList();
            Result.Add("lang_code");
            Result.Add("CompanyName");
            Result.Add("con_code");
            Result.Add("user_name");
            Result.Add("CompanyAddress");
            Result.Add("GopY");
            return Result;

        }
        #endregion
        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // Contained components are released only on an explicit dispose, not from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

            }
            base.Dispose(disposing);
        }
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
