/*
 * Builds the data side of a candidate document report on top of TransactionOutput. Each
 * constructor first fills the DataSet field from one of three sources: a renamed copy of a passed
 * table, a fresh set that is given a relation from the shared data set, or the data set of a
 * Hr_Candidates_Document_Detail object. It then calls InitializeComponent, SetDataSource and
 * SetParameter in that order. SetDataSource binds the report to DataSet, so DataSet must be
 * assigned first. GetPrarameterList names the report parameters, and GetParameter turns each name
 * into text from system variables, message strings, today's date or the first data row.
 */
#region

using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Recruitment;
using Resources;

#endregion

namespace GARRERIA.HRMUI.Recruitment
{
    public class Rpt_Hr_Candidates_Document_Detail : TransactionOutput
    {
        #region Private member

        private object pr_key;
        private DataSet DataSet;

        /// <summary>
        /// Amount handed to the number reader for parameter P12.
        /// </summary>
        private decimal gsCNHOP;
        /// <summary>
        /// Caller's table as passed to the first constructor; the report binds to a copy of it, not
        /// to this instance.
        /// </summary>
        private DataTable dtbContract;

        private IContainer components;

        #endregion

        #region Contructor

        public Rpt_Hr_Candidates_Document_Detail()
        {
            InitializeComponent();
        }

        public Rpt_Hr_Candidates_Document_Detail(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, DataTable tblcontract)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            {
                DataSet = new DataSet();
                dtbContract = tblcontract;
                // Copying lets the table be renamed and added to the report's own DataSet, since a
                // DataTable can belong to only one DataSet.
                var contractTable = dtbContract.Copy();
                contractTable.TableName = tablename;
                DataSet.Tables.Add(contractTable);
                InitializeComponent();
                SetDataSource();
                SetParameter();
            }
        }

        public Rpt_Hr_Candidates_Document_Detail(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, object pr_key)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            {
                DataSet = new DataSet();
                this.pr_key = pr_key;
                InitializeComponent();
                SetRelation(DataSetHolder.SharedDataSet);
                SetDataSource();
                SetParameter();
            }
        }

        public Rpt_Hr_Candidates_Document_Detail(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, Hr_Candidates_Document_Detail pHr_Candidates_Document_Detail)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            // Takes the business object's data set by reference, so the relation and binding below
            // act on the tables that object holds.
            DataSet = pHr_Candidates_Document_Detail.DataSet;
            InitializeComponent();
            SetRelation(DataSet);
            SetDataSource();
            SetParameter();
        }
        #endregion

        #region Public Function

        /// <summary>
        /// Clears any relations on the DataSet field and adds one named KEY. It links the PrKey
        /// column of the master table (parent) to the PrKey column of the report table (child),
        /// both taken from pDataSet.
        /// </summary>
        private void SetRelation(DataSet pDataSet)
        {
            DataSet.Relations.Clear();
            var relation = new DataRelation("KEY",
                                            pDataSet.Tables[HrmReportConst.MasterTable].Columns[HrmReportConst.PrKey],
                                            pDataSet.Tables[tablename].Columns[HrmReportConst.PrKey]);

            DataSet.Relations.Add(relation);
        }

        public override void SetDataSource()
        {
            DataSource = DataSet;
            DataMember = tablename;
        }

        protected override string GetParameter(string paraname)
        {
            // Each branch returns a trimmed system variable; some lookup keys and parameter names
            // come from the string table by number rather than from constants.
            if (paraname == HrmReportConst.CompanyName) return GARRERIAMain.SystemVars[HrmReportConst.CompanyName].ToString().Trim();
            if (paraname == HrmReportConst.UserName) return GARRERIAMain.SystemVars[StringTable.Get(19399)].ToString().Trim();
            if (paraname == HrmReportConst.CompanyPhone) return GARRERIAMain.SystemVars["CompanyPhone"].ToString().Trim();
            if (paraname == StringTable.Get(19206)) return GARRERIAMain.SystemVars[StringTable.Get(19439)].ToString().Trim();
            if (paraname == HrmReportConst.CompanyAddress) return GARRERIAMain.SystemVars[HrmReportConst.CompanyAddress].ToString().Trim();
            if (paraname == HrmReportConst.CompanyTax) return GARRERIAMain.SystemVars[HrmReportConst.CompanyTax].ToString().Trim();
            if (paraname == StringTable.Get(19275)) return GARRERIAMain.SystemVars[StringTable.Get(19446)].ToString().Trim();
            // P9 yields today's date with labels, for example day 5 of month 3 becomes G_DAY text,
            // separator, 5, separator, G_MONTH text, separator, 3, separator, G_YEAR text,
            // separator, year.
            if (paraname == "P9")
            {
                var separator = StringTable.Get(4915);
                return string.Concat(new string[] { GARRERIAMain.MsgManager["G_DAY"], separator, DateTime.Today.Day.ToString(), separator, GARRERIAMain.MsgManager["G_MONTH"], separator, DateTime.Today.Month.ToString(), separator, GARRERIAMain.MsgManager["G_YEAR"], separator, DateTime.Today.Year.ToString() });
            }
            // P11 parses issue_date from the first row of DataTable once each for day, month and
            // year, joined by two string-table separators; it needs at least one row and a
            // parseable date.
            if (paraname == "P11")
                return string.Concat(new string[] { Convert.ToDateTime(DataTable.Rows[0]["issue_date"].ToString()).Day.ToString(), StringTable.Get(19583), Convert.ToDateTime(DataTable.Rows[0]["issue_date"].ToString()).Month.ToString(), StringTable.Get(19598), Convert.ToDateTime(DataTable.Rows[0]["issue_date"].ToString()).Year.ToString() });
            // P12 renders gsCNHOP through GARRERIAReadNumberVN with the main currency and VND.
            if (paraname == "P12")
                return new GARRERIAReadNumberVN().DocRenbevan(gsCNHOP, GARRERIAMain.MainCurrency, "VND");
            // Any name not matched above resolves to an empty string.
            return "";
        }

        /// <summary>
        /// Lists the eleven parameter names the report exposes, in a fixed order.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            var paraList = new ArrayList();
            paraList.Add(HrmReportConst.CompanyName);
            paraList.Add(HrmReportConst.UserName);
            paraList.Add(HrmReportConst.CompanyAddress);
            paraList.Add(HrmReportConst.CompanyTax);
            paraList.Add(HrmReportConst.CompanyPhone);
            paraList.Add(StringTable.Get(19206));
            paraList.Add(StringTable.Get(19275));
            paraList.Add(StringTable.Get(19229));
            paraList.Add("P9");
            paraList.Add("P11");
            paraList.Add("P12");
            return paraList;
        }

        #endregion

        #region Protected Function

        /// <summary>
        /// Releases the component container only on an explicit dispose, then defers to the base
        /// class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region End Class

        /// <summary>
        /// Creates the container that Dispose releases; each constructor calls it before binding
        /// data.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
        }

        #endregion
    }
}
