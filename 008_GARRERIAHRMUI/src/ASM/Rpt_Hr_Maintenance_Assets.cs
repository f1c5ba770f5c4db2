/*
 * Builds a printable report of asset maintenance records on top of the shared transaction-output
 * base form. A caller either hands over a ready DataSet or passes a comma-separated list of
 * maintenance information keys. For a key list, SetDataFilter loads the header rows, their detail
 * rows, detail lines and two filtered line views into one DataSet and links them with relations.
 * SetDataSource then binds the report to that DataSet, and GetParameter fills the report's header
 * and signature fields from system variables. Both data constructors run SetDataFilter,
 * SetDataSource and SetParameter in that order, because binding reads the DataSet the filter step
 * fills.
 */
using GARRERIA.Base.Systems;
using System;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMUI.ASM
{
    public class Rpt_Hr_Maintenance_Assets : GARRERIA.Base.Forms.TransactionOutput
    {
        /// <summary>
        /// Raw comma-separated key list from the second constructor; it stays null when a DataSet
        /// is passed in, so the loading branch is skipped.
        /// </summary>
        private string mCondition;
        /// <summary>
        /// Holds every table the report binds to, and the relations between them.
        /// </summary>
        private DataSet mDataSet;
        private System.ComponentModel.IContainer components = null;

        #region "Initialization"
        public Rpt_Hr_Maintenance_Assets()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Uses the caller's DataSet as is and its table named tablename as the report table; if
        /// dataset is null, neither filter branch runs and mDataSet stays null.
        /// </summary>
        public Rpt_Hr_Maintenance_Assets(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, DataSet dataset)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            InitializeComponent();
            SetDataFilter(dataset);
            SetDataSource();
            SetParameter();
        }

        public Rpt_Hr_Maintenance_Assets(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, string list_pr_key)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            // The key list must be set before SetDataFilter runs, since that method reads
            // mCondition to decide whether to query the database.
            mCondition = list_pr_key;
            mDataSet = new DataSet();
            InitializeComponent();

            SetDataFilter(null);

            SetDataSource();
            SetParameter();
        }
        #endregion

        #region "DataFilter"
        /// <summary>
        /// A non-null dataset always wins over mCondition, so the second constructor passes null to
        /// force loading from the database.
        /// </summary>
        private void SetDataFilter(DataSet dataset)
        {
            string qry = string.Empty;
            DbCommand db = null;

            if (dataset != null)
            {
                mDataSet = dataset;
                DataTable = mDataSet.Tables[tablename];
            }
            else if (mCondition != null)
            {
                mDataSet = new DataSet();
                // The command is created first so BindKeyList can attach the key parameters to it,
                // and only then is its text replaced with the IN query.
                db = GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM as_maintenance_information");
                // With mCondition "'A', 'B'" this becomes "... IN (@key0, @key1)", with parameters
                // A and B.
                qry = string.Format("SELECT * FROM as_maintenance_information WHERE Maintenance_Information_Id IN ({0})", BindKeyList(db, mCondition));
                db.CommandText = qry;
                GARRERIAMain.DbMain.LoadDataSet(db, mDataSet, tablename);
                DataTable = mDataSet.Tables[tablename];

                db = GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM as_maintenance_information_detail");
                // A new command is used here, so its parameter names start again at @key0.
                qry = string.Format("SELECT * FROM as_maintenance_information_detail WHERE Maintenance_Information_Id IN ({0})", BindKeyList(db, mCondition));
                db.CommandText = qry;
                GARRERIAMain.DbMain.LoadDataSet(db, mDataSet, "as_maintenance_information_detail");

                // Gathers, for each detail row with a non-empty checklist_id, its
                // Maintenance_Information_Id into a ", "-separated list. Rows with ids 3, 4 and 5
                // where only 4 has no checklist give "3, 5", and repeated ids are kept.
                string listList_Maintenance_Information_Detail_Id = string.Empty;
                foreach (DataRow row in mDataSet.Tables["as_maintenance_information_detail"].Rows)
                {
                    // A DBNull checklist_id gives an empty string from ToString, so such rows are
                    // skipped like empty ones.
                    if (!string.IsNullOrEmpty(row["checklist_id"].ToString()))
                    {
                        if (string.IsNullOrEmpty(listList_Maintenance_Information_Detail_Id))
                        {
                            listList_Maintenance_Information_Detail_Id += row["Maintenance_Information_Id"];
                        }
                        else
                        {
                            listList_Maintenance_Information_Detail_Id = string.Format("{0}, {1}", listList_Maintenance_Information_Detail_Id, row["Maintenance_Information_Id"]);
                        }
                    }
                }

                // The line tables are loaded only when at least one detail row has a checklist,
                // since an empty list would make an "IN ()" clause.
                if (!string.IsNullOrEmpty(listList_Maintenance_Information_Detail_Id))
                {
                    qry = string.Format("SELECT * FROM as_maintenance_detail_line WHERE Maintenance_Detail_Id IN ({0})", listList_Maintenance_Information_Detail_Id);
                    db = GARRERIAMain.DbMain.GetSqlStringCommand(qry);
                    GARRERIAMain.DbMain.LoadDataSet(db, mDataSet, "as_maintenance_detail_line");

                    qry = "SELECT * FROM as_maintenance_detail_line_view";
                    // The filter reads as (group in the set AND Maintenance_Detail_Id in the list)
                    // OR (group in the set AND Maintenance_Detail_Parent_Id in the list), so lines
                    // are picked up through either their own or their parent detail id.
                    qry = qry + " WHERE Feature_Group_Name IN (N'Quy chế BP-01', N'Quy chế BP-02', N'Quy chế BP-06', N'Quy chế BP-30', N'Quy chế BP-37') AND Maintenance_Detail_Id IN (" + listList_Maintenance_Information_Detail_Id
                        + ") OR Feature_Group_Name IN (N'Quy chế BP-01', N'Quy chế BP-02', N'Quy chế BP-06', N'Quy chế BP-30', N'Quy chế BP-37') AND Maintenance_Detail_Parent_Id IN (" + listList_Maintenance_Information_Detail_Id + ")";
                    db = GARRERIAMain.DbMain.GetSqlStringCommand(qry);
                    GARRERIAMain.DbMain.LoadDataSet(db, mDataSet, "as_maintenance_detail_line_view");

                    qry = "SELECT * FROM as_maintenance_detail_line_view";
                    // Same view and same shape of filter with a different set of feature groups,
                    // loaded under a different table name so both result sets sit side by side in
                    // the DataSet.
                    qry = qry + " WHERE Feature_Group_Name IN (N'Maintenance_Management', N'Quy chế BP-10', N'COMPANY_Soft_License') AND Maintenance_Detail_Id IN (" + listList_Maintenance_Information_Detail_Id
                        + ") OR Feature_Group_Name IN (N'Maintenance_Management', N'Quy chế BP-10', N'COMPANY_Soft_License') AND Maintenance_Detail_Parent_Id IN (" + listList_Maintenance_Information_Detail_Id + ")";
                    db = GARRERIAMain.DbMain.GetSqlStringCommand(qry);
                    GARRERIAMain.DbMain.LoadDataSet(db, mDataSet, "as_maintenance_it_detail_line_view");
                }

                // Links each header row to its detail rows; this runs whenever the key list branch
                // runs, because both tables always exist by then.
                DataRelation relation = new DataRelation(
                    "as_maintenance_information_relation",
                    mDataSet.Tables[tablename].Columns["Maintenance_Information_Id"],
                    mDataSet.Tables["as_maintenance_information_detail"].Columns["Maintenance_Information_Id"]
                );
                mDataSet.Relations.Add(relation);

                // The remaining three relations need the line tables, which exist only when the
                // list above was non-empty.
                if (!string.IsNullOrEmpty(listList_Maintenance_Information_Detail_Id))
                {
                    relation = new DataRelation(
                        "as_maintenance_detail_line_relation",
                        mDataSet.Tables["as_maintenance_information_detail"].Columns["Maintenance_Information_Id"],
                        mDataSet.Tables["as_maintenance_detail_line"].Columns["Maintenance_Detail_Id"]
                    );
                    mDataSet.Relations.Add(relation);

                    relation = new DataRelation(
                        "as_maintenance_detail_line_view_relation",
                        mDataSet.Tables["as_maintenance_information_detail"].Columns["Maintenance_Information_Id"],
                        mDataSet.Tables["as_maintenance_detail_line_view"].Columns["Maintenance_Detail_Id"]
                    );
                    mDataSet.Relations.Add(relation);

                    relation = new DataRelation(
                        "as_maintenance_it_detail_line_view_relation",
                        mDataSet.Tables["as_maintenance_information_detail"].Columns["Maintenance_Information_Id"],
                        mDataSet.Tables["as_maintenance_it_detail_line_view"].Columns["Maintenance_Detail_Id"]
                    );
                    mDataSet.Relations.Add(relation);
                }
            }
        }

        private static string BindKeyList(DbCommand command, string list)
        {
            string[] keys = list.Split(',');
            string[] names = new string[keys.Length];
            for (int i = 0; i < keys.Length; i++)
            {
                DbParameter parameter = command.CreateParameter();
                parameter.ParameterName = "@key" + i;
                parameter.DbType = DbType.String;
                parameter.Value = keys[i].Trim().Trim('\'');
                command.Parameters.Add(parameter);
                names[i] = parameter.ParameterName;
            }
            return string.Join(", ", names);
        }

        public override void SetDataSource()
        {
            // In the DataSet constructor path this is the caller's DataSet; in the key list path
            // it is the one SetDataFilter filled.
            DataSource = mDataSet;
            DataMember = tablename;
        }
        #endregion

        #region "Parameter"
        /// <summary>
        /// Returns the text for one named report field; any name not matched below, including
        /// COMPANY_BILL_ACCOUNT and COMPANY_SIGNATURE from GetPrarameterList, falls through to an
        /// empty string.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                case "COMPANY_NAME":
                    return GARRERIAMain.SystemVars["COMPANY_NAME"].ToString().Trim();
                case "COMPANY_ADDRESS":
                    return GARRERIAMain.SystemVars["COMPANY_ADDRESS"].ToString().Trim();
                case "COMPANY_PHONE_NUMBER":
                    return GARRERIAMain.SystemVars["COMPANY_PHONE_NUMBER"].ToString().Trim();
                case "COMPANY_FAX_NUMBER":
                    return GARRERIAMain.SystemVars["COMPANY_FAX_NUMBER"].ToString().Trim();
                case "COMPANY_WEBSITE":
                    return GARRERIAMain.SystemVars["COMPANY_WEBSITE"].ToString().Trim();
                case "COMPANY_EMAIL":
                    return GARRERIAMain.SystemVars["COMPANY_EMAIL"].ToString().Trim();
                case "COMPANY_LOGO":
                    return GARRERIAMain.SystemVars["COMPANY_LOGO"].ToString().Trim();
                case "DAY":
                    // Puts together localized day, month and year labels, each followed by the
                    // matching part of today's date.
                    return GARRERIAMain.MsgManager.Localize("HRM/FIELD/Day") + " " + DateTime.Today.Day.ToString("###") + " "
                        + GARRERIAMain.MsgManager.Localize("HRM/FIELD/Month") + " " + DateTime.Today.Month.ToString("###") + " "
                        + GARRERIAMain.MsgManager.Localize("HRM/FIELD/Year") + " " + DateTime.Today.Year.ToString("@@@@");
                case "REPORT_SIGN_1":
                    // Both signature fields look up the employee whose id is stored in the
                    // EMPLOYEE_ID system variable: the first gets the name, the second the
                    // position held today.
                    return GARRERIA.HRMBusiness.HR.Hr_Employee_Info_View.GetEmployee_Name(GARRERIAMain, GARRERIAMain.SystemVars["EMPLOYEE_ID"].ToString().Trim());
                case "REPORT_SIGN_2":
                    return GARRERIA.HRMBusiness.HR.Hr_Employee_Position.GetEmployee_PositionCurrent(GARRERIAMain, GARRERIAMain.SystemVars["EMPLOYEE_ID"].ToString().Trim(), DateTime.Today);
            }
            return "";
        }

        /// <summary>
        /// Lists the field names the report asks GetParameter to fill.
        /// </summary>
        public override System.Collections.ArrayList GetPrarameterList()
        {
            System.Collections.ArrayList List = new System.Collections.ArrayList();

            List.Add("COMPANY_NAME");
            List.Add("COMPANY_ADDRESS");
            List.Add("COMPANY_PHONE_NUMBER");
            List.Add("COMPANY_FAX_NUMBER");
            List.Add("COMPANY_WEBSITE");
            List.Add("COMPANY_EMAIL");
            List.Add("COMPANY_LOGO");
            List.Add("COMPANY_BILL_ACCOUNT");
            List.Add("DAY");
            List.Add("COMPANY_SIGNATURE");
            List.Add("REPORT_SIGN_1");
            List.Add("REPORT_SIGN_2");

            return List;
        }
        #endregion

        /// <summary>
        /// Releases the component container created in InitializeComponent, then lets the base form
        /// dispose of itself.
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

        /// <summary>
        /// Only creates the container that Dispose later releases; every constructor calls it.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
