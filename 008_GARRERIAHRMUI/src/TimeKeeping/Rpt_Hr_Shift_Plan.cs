/*
 * Prints a shift plan for one organization from a DataSet the caller supplies, and fills report
 * parameters such as company names, today's date and the shift start date. The caller's DataSet is
 * filtered in place, so its shift-plan table keeps only the rows of the given organization, and is
 * then bound to the report base through SetDataSource. Parameter values come from
 * GARRERIAMain.SystemVars, from localized message fragments in MsgManager and from the first bound
 * row. GetPrarameterList names the parameters, and GetParameter answers each one by name.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using GARRERIA.Base.Systems;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using System.Data;
using System.ComponentModel;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public class Rpt_Hr_Shift_Plan : TransactionOutput
    {
        private object m_pr_organization_id;
        private DataSet m_Ds;
        private IContainer components;
        /// <summary>
        /// Builds the component container only, and no data is loaded or bound.
        /// </summary>
        public Rpt_Hr_Shift_Plan()
        {
            InitializeComponent();
        }
        public Rpt_Hr_Shift_Plan(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, DataSet ds_Shift_Plan, string _pr_organization_id)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            this.m_Ds = ds_Shift_Plan;
            this.m_pr_organization_id = _pr_organization_id;
            InitializeComponent();
            // The supplied DataSet itself is changed, so rows of other organizations are deleted
            // from the caller's own object as well.
            LoadData(m_Ds);
            this.SetDataSource();
            this.SetParameter();
        }
        public Rpt_Hr_Shift_Plan(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, string _pr_organization_id)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            this.m_Ds = new DataSet();
            this.m_pr_organization_id = _pr_organization_id;
            InitializeComponent();
            // The new DataSet has no tables, so LoadData finds nothing to filter and the report is
            // bound to an empty DataSet.
            LoadData(null);
            this.SetDataSource();
            this.SetParameter();
        }

        private void LoadData(DataSet m_Ds)
        {
            // Works on the field this.m_Ds, and when the shift-plan table is missing nothing is
            // filtered.
            if (this.m_Ds != null && this.m_Ds.Tables["LE_VAN_BINH"] != null)
            {
                foreach (DataRow row in this.m_Ds.Tables["LE_VAN_BINH"].Rows)
                {
                    // The stored value is trimmed before an exact, case-sensitive string
                    // comparison, so a stored " 12 " matches the key "12".
                    if (!row["pr_organization_id"].ToString().Trim().Equals(m_pr_organization_id.ToString()))
                    {
                        row.Delete();
                    }
                }
                // AcceptChanges removes the rows marked by Delete, which leaves only the matching
                // organization for the report.
                this.m_Ds.Tables["LE_VAN_BINH"].AcceptChanges();
            }
        }
        public override void SetDataSource()
        {
            base.DataSource = m_Ds;
            base.DataMember = tablename;
        }
        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                case "COMPANY":
                    return (GARRERIAMain.SystemVars["GENERAL_COMPANY_NAME"].ToString().Trim());
                case "TCT":
                    return (GARRERIAMain.SystemVars["TENCORPORATION"].ToString().Trim());
                case "QUADAVEL":
                    return (GARRERIAMain.SystemVars["COMPANY_SHORT_NAME"].ToString().Trim());
                case "ELTATIA":
                    return (GARRERIAMain.SystemVars["ELTATIA"].ToString().Trim());
                case "UNIT_NAME":
                    return (GARRERIAMain.SystemVars["UNIT_NAME"].ToString().Trim());
                case "CLASS_NAME":
                    return (GARRERIAMain.SystemVars["CLASS_NAME"].ToString().Trim());
                case "DEPT":
                    return (GARRERIAMain.SystemVars["DEPARTMENT_NAME"].ToString().Trim());
                case "SHIFT_PLAN_ORGANIZATION":
                    // Joins three localized fragments with today's day, month and year, separated
                    // by single spaces, and the numbers are not zero-padded, so day 5 prints as
                    // "5".
                    string[] arr = new string[11];
                    arr[0] = this.GARRERIAMain.MsgManager.Localize("PR_MSG_ENV_HR_RPT_SHIFT_PLAN_PART_1");
                    arr[1] = " ";
                    arr[2] = DateTime.Today.Day.ToString();
                    arr[3] = " ";
                    arr[4] = this.GARRERIAMain.MsgManager.Localize("PR_MSG_ENV_HR_RPT_SHIFT_PLAN_PART_2");
                    arr[5] = " ";
                    arr[6] = DateTime.Today.Month.ToString();
                    arr[7] = " ";
                    arr[8] = this.GARRERIAMain.MsgManager.Localize("PR_MSG_ENV_HR_RPT_SHIFT_PLAN_PART_3");
                    arr[9] = " ";
                    arr[10] = DateTime.Today.Year.ToString();
                    return string.Concat(arr);
                case "NGAY_XUAT":
                    string[] ngay = new string[5];
                    // Uses the first bound row's shift_date_from, parsed with the current culture.
                    // The parts are joined without spaces, and with no rows Rows[0] throws.
                    ngay[0] = DateTime.Parse(base.DataTable.Rows[0]["shift_date_from"].ToString()).Day.ToString();
                    // The message keys are resolved through MsgManager.
                    ngay[1] = this.GARRERIAMain.MsgManager.Localize("PR_MSG_ENV_HR_RPT_SHIFT_PLAN_PART_4");
                    ngay[2] = DateTime.Parse(base.DataTable.Rows[0]["shift_date_from"].ToString()).Month.ToString();
                    ngay[3] = this.GARRERIAMain.MsgManager.Localize("PR_MSG_ENV_HR_RPT_SHIFT_PLAN_PART_5");
                    ngay[4] = DateTime.Parse(base.DataTable.Rows[0]["shift_date_from"].ToString()).Year.ToString();
                    return string.Concat(ngay);


            }
            // Any name without a case, including NGAY_DIEMDANH from the list below, yields an
            // empty string.
            return "";
        }
        public override System.Collections.ArrayList GetPrarameterList()
        {
            // GetParameter answers each name added here, and the index that Add returns is
            // discarded.
            ArrayList stringList = new ArrayList();
            int intDummy;
            intDummy = stringList.Add("COMPANY");
            intDummy = stringList.Add("TCT");
            intDummy = stringList.Add("QUADAVEL");
            intDummy = stringList.Add("UNIT_NAME");
            intDummy = stringList.Add("CLASS_NAME");
            intDummy = stringList.Add("ELTATIA");
            intDummy = stringList.Add("NGAY_XUAT");
            intDummy = stringList.Add("SHIFT_PLAN_ORGANIZATION");
            intDummy = stringList.Add("DEPT");
            intDummy = stringList.Add("NGAY_DIEMDANH");
            return stringList;
        }

        /// <summary>
        /// Disposes the designer container, then lets the base class release the rest.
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
