/*
 * Builds a DevExpress disciplinary-breach report from one treatment record. A constructor chooses
 * the record: a given key loads that record, and otherwise the latest one is loaded. LoadData
 * fills the "DisciplinaryTreat" table. It then runs extra queries to rewrite that first row's
 * violation, person and decision text columns as joined, semicolon-separated strings.
 * SetDataSource binds the report to the DataSet. GetParameter supplies organization values from
 * system variables and a localized footer, for the names that GetPrarameterList returns.
 */
using System;
using System.Collections;
using System.Data;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using DevExpress.XtraReports.UI;
using System.Data.Common;
using GARRERIA.Tools;

namespace GARRERIA.HRMBusiness.DisciplinaryTreat
{
    public class Rpt_Breach_Of_Discipline : TransactionOutput
    {
        #region Khai báo biến/hằng toàn cục và Hàm khởi tạo

        /// <summary>
        /// Key of the treatment record to print. LoadData overwrites it with the first loaded row's
        /// Pr_Key as a string, so after loading it names the record shown, even when none was
        /// passed in.
        /// </summary>
        private object mPr_Key;
        /// <summary>
        /// Holds the "DisciplinaryTreat" table that the report is bound to. LoadData reads and
        /// edits only its first row.
        /// </summary>
        private DataSet mDsData;
        /// <summary>
        /// Reused for every query in LoadData; each step replaces it with a new command before
        /// running.
        /// </summary>
        private DbCommand mCommand;
        private bool mDistinct;

        public string mOrganizationFilter = "";
        private string dlgTitle = string.Empty;

        public Rpt_Breach_Of_Discipline()
        {
            InitializeComponent();
        }

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Prints a specific record. The calls must stay in this order, because SetDataSource binds
        /// mDsData only after LoadData has filled it.
        /// </summary>
        public Rpt_Breach_Of_Discipline(GARRERIAMain garreriaMain, string filename, int numberblank, object pr_key)
            : base(garreriaMain, null, null, "DisciplinaryTreat", filename, numberblank)
        {
            mPr_Key = pr_key;
            mDsData = new DataSet();
            InitializeComponent();
            LoadData(null);
            SetDataSource();
            SetParameter();
        }

        /// <summary>
        /// Leaves mPr_Key null, so LoadData takes the GetTop1 procedure branch instead of a keyed
        /// lookup.
        /// </summary>
        public Rpt_Breach_Of_Discipline(GARRERIAMain garreriaMain, string filename, int numberblank, bool distinct)
            : base(garreriaMain, null, null, "DisciplinaryTreat", filename, numberblank)
        {
            mDistinct = distinct;
            mDsData = new DataSet();
            InitializeComponent();
            LoadData(null);
            SetDataSource();
            SetParameter();
        }

        #endregion

        #region register report data

        /// <summary>
        /// The data argument is not read. All rows come from the database through the commands
        /// below.
        /// </summary>
        public void LoadData(DataTable data)
        {
            string sqlString = string.Empty;
            DataRow row = null;
            // A null key, or one whose text is empty, falls through to the top-1 query without any
            // Pr_Key parameter.
            if (mPr_Key != null && !string.IsNullOrEmpty(mPr_Key.ToString()))
            {
                sqlString = "PMC_LOA_Rpt_Breach_Of_Discipline";
                mCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
                GARRERIAMain.DbMain.AddInParameter(mCommand, "Pr_Key", DbType.Int64, mPr_Key);
            }
            else
            {
                sqlString = "PMC_LOA_Rpt_Breach_Of_Discipline_GetTop1";
                mCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            }

            GARRERIAMain.DbMain.LoadDataSet(mCommand, mDsData, "DisciplinaryTreat");

            // With no rows, none of the derived text columns are filled and the report binds to an
            // empty table.
            if (mDsData.Tables["DisciplinaryTreat"].Rows.Count > 0)
            {
                row = mDsData.Tables["DisciplinaryTreat"].Rows[0];
                mPr_Key = row["Pr_Key"].ToString();
                sqlString = "PMC_LOA_RPT_GET_Violation";
                mCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
                // The row's Choice_Date is passed as text in a parameter declared Int64, for the
                // violation-listing procedure.
                GARRERIAMain.DbMain.AddInParameter(mCommand, "Latse_ChoiceDate", DbType.Int64, row["Choice_Date"].ToString());

                DataTable dt = GARRERIAMain.DbMain.LoadDataTable(mCommand, "PmcTable");
                string ViolationDescription = string.Empty;

                // Joins the violations in the order they are returned. For example, rows (Late,
                // 50000) and (Absent, 100000) give "Vi phạm Late (50000); Vi phạm Absent
                // (100000)". The Note argument has no placeholder in the format string, so it
                // never appears.
                foreach (DataRow dr in dt.Rows)
                {
                    if (string.IsNullOrWhiteSpace(ViolationDescription))
                    {
                        ViolationDescription = string.Format("Vi phạm {0} ({1})", dr["Description"], dr["MonetaryPunishment"], dr["Note"]);
                    }
                    else
                    {
                        ViolationDescription += string.Format("; Vi phạm {0} ({1})", dr["Description"], dr["MonetaryPunishment"], dr["Note"]);
                    }
                }

                row["ViolationDescription"] = ViolationDescription;


                // sqlString still names the violation procedure here. This call passes the row's
                // PersonDisiplinary value, and the joined result replaces that same column.
                mCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
                GARRERIAMain.DbMain.AddInParameter(mCommand, "Latse_ChoiceDate", DbType.Int64, row["PersonDisiplinary"].ToString());
                DataTable dtPerson = GARRERIAMain.DbMain.LoadDataTable(mCommand, "PersonTable");

                string PersonDisiplinary = string.Empty;
                foreach (DataRow dr in dtPerson.Rows)
                {
                    if (string.IsNullOrWhiteSpace(PersonDisiplinary))
                    {
                        PersonDisiplinary = string.Format("Vi phạm {0} ({1})", dr["Description"], dr["MonetaryPunishment"], dr["Note"]);
                    }
                    else
                    {
                        PersonDisiplinary += string.Format("; Vi phạm {0} ({1})", dr["Description"], dr["MonetaryPunishment"], dr["Note"]);
                    }
                }
                row["PersonDisiplinary"] = PersonDisiplinary;


                // Gets the sub-treatment levels for this treatment, newest PaperDate first. A
                // correlated subquery adds DecisionNoText2, the decision number in parentheses
                // from the first matching evidence row.
                sqlString = "Select a.*, (Select top 1 '(' + LTE.DecisionNo + ')' From TMP_LOA_SubTreatSession E Inner Join HRM_LOA_TM_RelatedEvidence LTE on " +
                            "LTE.Pr_Key = E.TreatSessionID where E.SubTreatID = a.SubTreatID) 'DecisionNoText2' from HRM_LOA_TM_SubTreatLevel a where TreadID = @TreatID " +
                            "Order by PaperDate DESC";
                mCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
                GARRERIAMain.DbMain.AddInParameter(mCommand, "@TreatID", DbType.String, row["Pr_Key"].ToString());
                DataTable dtKL = GARRERIAMain.DbMain.LoadDataTable(mCommand, "SubTreatTable");
                string DecisionNoText = string.Empty;
                // Only levels with a non-empty DecisionNo are joined, so the text lists decisions
                // newest first. For example, it can read "Warning (12/QD); Reprimand (9/QD)".
                foreach (DataRow dr in dtKL.Rows)
                {
                    if (!string.IsNullOrEmpty(dr["DecisionNo"].ToString()))
                    {
                        if (string.IsNullOrWhiteSpace(DecisionNoText))
                        {
                            DecisionNoText = string.Format("{0} ({1})", dr["Description"], dr["DecisionNo"]);
                        }
                        else
                        {
                            DecisionNoText += string.Format("; {0} ({1})", dr["Description"], dr["DecisionNo"]);
                        }
                    }
                }

                // When no level has a decision number, the fixed fallback text is used, so the
                // column is never left empty.
                if (string.IsNullOrEmpty(DecisionNoText))
                {
                    DecisionNoText = "Biên bản xác minh";
                }

                row["V_DecisionNoText"] = DecisionNoText;

            }
        }

        /// <summary>
        /// tablename is inherited. It has to name the table LoadData filled for the report's bands
        /// to find the row.
        /// </summary>
        public override void SetDataSource()
        {
            this.DataSource = mDsData;
            this.DataMember = tablename;
        }

        protected override string GetParameter(string paraname)
        {
            if (mDsData.Tables[tablename].Rows.Count > 0)
            {
                DataRow dr = mDsData.Tables[tablename].Rows[0];
            }

            // Unknown names return an empty string. Every name from GetPrarameterList needs a
            // matching case here.
            switch (paraname)
            {
                case "OrganizationName":
                    return base.GARRERIAMain.SystemVars.GetSystemVar("OrganizationName").ToString().Trim();
                case "DecisionNo":
                    return base.GARRERIAMain.SystemVars.GetSystemVar("UserOrgName").ToString().Trim();
                case "Address":
                    return base.GARRERIAMain.SystemVars.GetSystemVar("GroupOrgName").ToString().Trim();
                case "OrganizationAddress":
                    return base.GARRERIAMain.SystemVars.GetSystemVar("OrgAddress").ToString().Trim();
                case "OrganizationPhone":
                    return base.GARRERIAMain.SystemVars.GetSystemVar("OrgPhone").ToString().Trim();
                case "Footer":
                    // Joins three localized labels with the day, month and year, separated by
                    // single spaces. For example, day 5 and month 3 give "L1 5 L2 3 L3 " followed
                    // by the year. Today's date is read three times, so a run across midnight
                    // could mix days.
                    string[] footerParts = new string[11];
                    footerParts[0] = base.GARRERIAMain.MsgManager.Localize("201908070006");
                    footerParts[1] = " ";
                    footerParts[2] = DateTime.Today.Day.ToString();
                    footerParts[3] = " ";
                    footerParts[4] = base.GARRERIAMain.MsgManager.Localize("201908070007");
                    footerParts[5] = " ";
                    footerParts[6] = DateTime.Today.Month.ToString();
                    footerParts[7] = " ";
                    footerParts[8] = base.GARRERIAMain.MsgManager.Localize("201908070008");
                    footerParts[9] = " ";
                    footerParts[10] = DateTime.Today.Year.ToString();
                    return System.String.Concat(footerParts);
            }
            return "";
        }
        /// <summary>
        /// These names must match the cases in GetParameter. The index that Add returns is
        /// discarded.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList parameterNames = new ArrayList();
            int addedIndex = parameterNames.Add("OrganizationName");
            addedIndex = parameterNames.Add("DecisionNo");
            addedIndex = parameterNames.Add("Address");
            addedIndex = parameterNames.Add("OrganizationAddress");
            addedIndex = parameterNames.Add("OrganizationPhone");
            addedIndex = parameterNames.Add("Footer");
            return parameterNames;
        }
        /// <summary>
        /// Disposes the designer container before letting the base report release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Setting Designer
        /// <summary>
        /// Only creates the container. No report controls are added in code here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
