/*
 * Loads one employee's row from Hr_Employee_VIEW into the table HR_EMPLOYEE_INFO_RPT of a private
 * DataSet, binds that table as the report's data source, and answers the report's named parameters
 * from session variables and HR business lookups. Both constructors run the same steps in order:
 * InitializeComponent, LoadDataSet, SetDataSource, SetParameter. The DataSet is created before
 * LoadDataSet, so SetDataSource always has an object to bind. The session employee key list both
 * limits the query and feeds the employee name and current position parameters.
 */
using System;
using System.Collections;
using System.Data;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMUI.HR
{
    public class Rpt_HrPosition_All_Changes : TransactionOutput
    {
        /// <summary>
        /// Assigned only by the pr_key constructor. LoadDataSet runs its query only when this is
        /// non-null.
        /// </summary>
        private object m_pr_key;

        System.Data.DataSet _dstData;

        private System.Data.DataTable m_tblcontract;

        private System.ComponentModel.IContainer components;
        public Rpt_HrPosition_All_Changes()
        {
            InitializeComponent();
        }

        public Rpt_HrPosition_All_Changes(GARRERIAMain garreriaMain, string tablename,
            string filename, int numberblank, System.Data.DataTable tblcontract)
            : base(garreriaMain, (ManagerBase)null, (System.Data.DataTable)null, tablename, filename, numberblank)
        {
            
            _dstData = new System.Data.DataSet();
            m_tblcontract = tblcontract;
            InitializeComponent();
            // m_pr_key is never assigned in this constructor, and LoadDataSet queries only when
            // m_pr_key is set. So this call loads no rows and leaves _dstData empty.
            LoadDataSet(m_tblcontract);
            SetDataSource();
            SetParameter();
        }
        public Rpt_HrPosition_All_Changes(GARRERIAMain garreriaMain, string tablename,
            string filename, int numberblank, object pr_key)
            : base(garreriaMain, (ManagerBase)null, (System.Data.DataTable)null, tablename, filename, numberblank)
        {
            m_pr_key = pr_key;
            _dstData = new System.Data.DataSet();
            
            InitializeComponent();
            LoadDataSet(null);
            SetDataSource();
            SetParameter();
        }
        private void LoadDataSet(System.Data.DataTable tblsummary)
        {
            string strSQL = string.Empty;
            // Any "||" in the session key list is collapsed to "|" before PopulateString. The
            // result is later pasted as raw text into an SQL IN list.
            string empTmp = Functions.PopulateString(GARRERIAMain.SystemVars[DmSession_ETypes.PR_EMPLOYEE_KEY].ToString().Replace("||", "|"));
            if (Strings.StringsEqual(empTmp.Trim(), String.Empty))
            {
                // An empty key list becomes "-1", so the query reads IN (-1).
                empTmp = "-1";
            }
            else
            {
                // A non-empty list is passed to GetStringConcat with "-1" as the first argument.
                empTmp = Functions.GetStringConcat("-1", empTmp);
            }
            System.Data.Common.DbCommand dbCommand = null;
            // The query needs both a null summary table and a key from the pr_key constructor.
            if (tblsummary == null && m_pr_key != null)
            {
                // Both filters must match. PR_EMPLOYEE_KEY must equal the bound parameter and also
                // appear in the spliced key list. If the key is absent from the session list, the
                // table is filled with no rows.
                strSQL = Strings.ConcatenateString("Select * From Hr_Employee_VIEW Where 2 = 2 And PR_EMPLOYEE_KEY = ",
                GARRERIAMain.BuildParameterName("PR_EMPLOYEE_KEY"),
                " And  PR_EMPLOYEE_KEY in (",
                empTmp,
                ")"
                 );
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                // The key is bound as a string, whatever object type the caller passed.
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "PR_EMPLOYEE_KEY", DbType.String, m_pr_key);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, _dstData, "HR_EMPLOYEE_INFO_RPT");
            }
        }

        public override void SetDataSource()
        {
            this.DataSource = _dstData;
            // This name must match the table name used in LoadDataSet, or the report binds to
            // nothing.
            this.DataMember = "HR_EMPLOYEE_INFO_RPT";
        }
        /// <summary>
        /// Any name without a case, including rptCompany_Name and rptTXT_HR_ALL_CHANGES from the
        /// list below, falls through and returns an empty string.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                //start hard code
                case "rptTITLE1": return ((GARRERIAMain.SystemVars[DmSession_ETypes.COMPANY_NAME_1]).ToString().Trim());
                case "rptTITLE2": return ((GARRERIAMain.SystemVars[DmSession_ETypes.COMPANY_NAME_2]).ToString().Trim());
                case "rptTitle3": return ((GARRERIAMain.SystemVars[DmSession_ETypes.COMPANY_NAME_3]).ToString().Trim());
                case "rptCreateBy": return ((GARRERIAMain.SystemVars[DmSession_ETypes.REPORT_CREATE_BY]).ToString().Trim());
                // The position is looked up as of today for the whole session key string, not for
                // m_pr_key.
                case "rptPosition_Now": return HRMBusiness.HR.Hr_Employee_Position.GetEmployee_PositionCurrent(GARRERIAMain, (GARRERIAMain.SystemVars[DmSession_ETypes.PR_EMPLOYEE_KEY]).ToString().Trim(),DateTime.Today);
                case "rptTitle4": return ((GARRERIAMain.SystemVars[DmSession_ETypes.REPORT_DATE]).ToString().Trim());
                case "rptReport_Name": return ((GARRERIAMain.SystemVars[DmSession_ETypes.REPORT_NAME]).ToString().Trim());
                case "rptNotes": return ((GARRERIAMain.SystemVars[DmSession_ETypes.REPORT_NOTES]).ToString().Trim());
                case "rptEmloyeeName": return HRMBusiness.HR.Hr_Employee_Info_View.GetEmployee_Name(GARRERIAMain, (GARRERIAMain.SystemVars[DmSession_ETypes.PR_EMPLOYEE_KEY]).ToString().Trim());
                // Builds localized labels with today's values, for example "<Day>: 5: <Month>: 3:
                // <Year>: 2024". Day and month are formatted with the default date format string.
                case "rptDay": return GARRERIAMain.MsgManager.Localize(MsgKeys.DAY) + ": " + DateTime.Today.Day.ToString(Strings.GetDefaultDateFormat()) + ": "
                    + GARRERIAMain.MsgManager.Localize(MsgKeys.MONTH) + ": " + DateTime.Today.Month.ToString(Strings.GetDefaultDateFormat()) + ": "
                    + GARRERIAMain.MsgManager.Localize(MsgKeys.YEAR) + ": " + DateTime.Today.Year.ToString();
                //end hardcode
            }
            return "";
        }
        public override System.Collections.ArrayList GetPrarameterList()
        {
            // The report is offered exactly these twelve parameter names, and GetParameter
            // supplies each value.
            System.Collections.ArrayList prList = new System.Collections.ArrayList();

            //start hard code
            prList.Add("rptTITLE1");
            prList.Add("rptTITLE2");
            prList.Add("rptTitle3");
            prList.Add("rptTitle4");
            prList.Add("rptReport_Name");
            prList.Add("rptNotes");
            prList.Add("rptCreateBy");
            prList.Add("rptCompany_Name");
            prList.Add("rptDay");
            prList.Add("rptTXT_HR_ALL_CHANGES");
            prList.Add("rptEmloyeeName");
            prList.Add("rptPosition_Now");
            
            //end hardcode
            return prList;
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

        /// <summary>
        /// Disposes the designer container before the base report.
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
    }
}
