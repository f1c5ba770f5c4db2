/*
 * Builds the data for an evaluation-detail report and binds the report to it. Each full
 * constructor creates an empty DataSet, then GetData_ContractList fills it, SetDataSource binds
 * the report to the table named by tablename, and the base SetParameter runs last.
 * GetData_ContractList either copies a supplied table or loads yearly evaluation data for pr_key
 * as of today. GetPrarameterList and GetParameter provide parameter names and their values, mostly
 * taken from GARRERIAMain.SystemVars.
 */
using System;
using System.Data;
using System.Collections;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using System.Web;
using GARRERIA.Tools;
using GARRERIA.HRMBusiness.EVALUATION;
using GARRERIA.HRMBusiness.HR;
using Resources;
using A = GARRERIA.Tools.OSNObfuscator004;

namespace GARRERIA.HRMUI.EVALUATION
{
    public class Rpt_Evaluation_Detail_On_Year : GARRERIA.Base.Forms.TransactionOutput
    {
        /// <summary>
        /// Set only by the constructor that takes it, so in the table-based constructor it stays
        /// null and a null table loads nothing.
        /// </summary>
        private object pr_key;
        private DataSet ds;
        private DataTable tblcontract;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Leaves ds and pr_key null, so no data is loaded or bound.
        /// </summary>
        public Rpt_Evaluation_Detail_On_Year()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Used when a contract table is supplied. GetData_ContractList adds a copy of a
        /// non-null table to the data set under the report's table name.
        /// </summary>
        public Rpt_Evaluation_Detail_On_Year(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, DataTable tblcontract)
            : base(garreriaMain, null, null , tablename, filename, numberblank)
        {
            // ds must exist before GetData_ContractList runs, because that method adds tables to
            // it.
            this.ds = new DataSet();
            this.tblcontract = tblcontract;
            InitializeComponent();
            GetData_ContractList(this.tblcontract);
            this.SetDataSource();
            this.SetParameter();
        }

        public Rpt_Evaluation_Detail_On_Year(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, object pr_key)
            : base(garreriaMain, null, null , tablename, filename, numberblank)
        {
            // Assigned before GetData_ContractList, which reads it to decide whether to load data.
            this.pr_key = pr_key;
            this.ds = new DataSet();
            InitializeComponent();
            // The yearly data loads only when TableHolder.ContractTable is null and pr_key was
            // given; a non-null TableHolder.ContractTable is copied into the data set instead.
            GetData_ContractList(TableHolder.ContractTable);
            this.SetDataSource();
            this.SetParameter();
        }

        private void GetData_ContractList(DataTable tblContract)
        {
            // Receives the out value of the yearly lookup but is not read afterwards.
            decimal total_point;
            if (tblContract == null)
            {
                if (pr_key != null)
                {
                    DateTime today = DateTime.Today;
                    total_point = 0;
                    // ds is passed by ref, so SetDataSource binds whatever ds holds after this
                    // call. With DataMember set to tablename, the rows appear only if they sit in
                    // a table of that name.
                    Hr_Employee_Check_Point.GetEvaluation_Detail_On_Year(this.GARRERIAMain, ref ds, pr_key.ToString(), today, out total_point);
                }
            }
            else
            {
                // Adding the caller's own table would fail if it already belongs to another
                // DataSet. The copy also keeps the rename below from touching the caller's table.
                DataTable copy = tblContract.Copy();
                // Renamed so the DataMember set in SetDataSource finds it.
                copy.TableName = this.tablename;
                ds.Tables.Add(copy);
            }
        }

        public override void SetDataSource()
        {
            this.DataSource = ds;
            this.DataMember = this.tablename;
        }

        protected override string GetParameter(string paraname)
        {
            // Each branch compares the requested name with a key from DEY and returns the trimmed
            // SystemVars entry. Some entries are looked up under that same key and others under a
            // StringTable entry.
            if (paraname == A.criptoGARRERIA.DEY("2A30E36E32362F70A2FC2464F75BAFD7"))
                return this.GARRERIAMain.SystemVars[A.criptoGARRERIA.DEY("2A30E36E32362F70A2FC2464F75BAFD7")].ToString().Trim();
            if (paraname == A.criptoGARRERIA.DEY("0418879945C3C3B3AEB72E6851257CC4"))
                return this.GARRERIAMain.SystemVars[StringTable.Get(19399)].ToString().Trim();
            if (paraname == A.criptoGARRERIA.DEY("D60299EB281DBF52093F0D1F671EBC21"))
                return this.GARRERIAMain.SystemVars[A.criptoGARRERIA.DEY("D60299EB281DBF52093F0D1F671EBC21")].ToString().Trim();
            if (paraname == A.criptoGARRERIA.DEY("5E32B59BCAC0A3466AB3BF38E6C94657"))
                return this.GARRERIAMain.SystemVars[A.criptoGARRERIA.DEY("5E32B59BCAC0A3466AB3BF38E6C94657")].ToString().Trim();
            if (paraname == A.criptoGARRERIA.DEY("4F8F4C986CE7C9D2D63ED5B511691783"))
                return this.GARRERIAMain.SystemVars[StringTable.Get(19414)].ToString().Trim();
            if (paraname == A.criptoGARRERIA.DEY("89BC4641B233F9278684E5884F80AA9D"))
                return this.GARRERIAMain.SystemVars[StringTable.Get(19439)].ToString().Trim();
            if (paraname == A.criptoGARRERIA.DEY("F9313545F3A8791B0CC3F6BF40E89A65"))
                return this.GARRERIAMain.SystemVars[StringTable.Get(19446)].ToString().Trim();
            // Returns a localized label, the separator, the day, and then the same pattern for
            // month and year. Numeric formats come from StringTable, with a separate format for
            // the year.
            if (paraname == A.criptoGARRERIA.DEY("C5F4CEF1F6ACE45D1EA16768FAA53D6E"))
            {
                string separator = StringTable.Get(4915);
                return this.GARRERIAMain.MsgManager.Localize(StringTable.Get(19532)) + separator
                    + DateTime.Today.Day.ToString(StringTable.Get(29728)) + separator
                    + this.GARRERIAMain.MsgManager.Localize(StringTable.Get(19547)) + separator
                    + DateTime.Today.Month.ToString(StringTable.Get(29728)) + separator
                    + this.GARRERIAMain.MsgManager.Localize(StringTable.Get(19566)) + separator
                    + DateTime.Today.Year.ToString(StringTable.Get(78811));
            }
            // Uses the SystemVars entry under StringTable 36402 as the employee key; the next
            // branch uses the same key with today's date.
            if (paraname == A.criptoGARRERIA.DEY("BDCC7498E94373021FFD36C43E66BF62"))
                return Hr_Employee_Info_View.GetEmployee_Name(this.GARRERIAMain, this.GARRERIAMain.SystemVars[StringTable.Get(36402)].ToString().Trim());
            if (paraname == A.criptoGARRERIA.DEY("8D37AF44BE9E20D2FDC37CA1196AC037"))
                return Hr_Employee_Position.GetEmployee_PositionCurrent(this.GARRERIAMain, this.GARRERIAMain.SystemVars[StringTable.Get(36402)].ToString().Trim(), DateTime.Today);
            // Any name without a branch gets an empty string, including the names added at 130 and
            // 132.
            return "";
        }

        public override ArrayList GetPrarameterList()
        {
            // Holds twelve names; only ten of them are handled by GetParameter.
            ArrayList paraList = new ArrayList();
            paraList.Add(A.criptoGARRERIA.DEY("2A30E36E32362F70A2FC2464F75BAFD7"));
            paraList.Add(A.criptoGARRERIA.DEY("0418879945C3C3B3AEB72E6851257CC4"));
            paraList.Add(A.criptoGARRERIA.DEY("D60299EB281DBF52093F0D1F671EBC21"));
            paraList.Add(A.criptoGARRERIA.DEY("5E32B59BCAC0A3466AB3BF38E6C94657"));
            paraList.Add(A.criptoGARRERIA.DEY("4F8F4C986CE7C9D2D63ED5B511691783"));
            paraList.Add(A.criptoGARRERIA.DEY("89BC4641B233F9278684E5884F80AA9D"));
            paraList.Add(A.criptoGARRERIA.DEY("F9313545F3A8791B0CC3F6BF40E89A65"));
            paraList.Add(A.criptoGARRERIA.DEY("EC967C6F3AB47C811FC8C484185C621F"));
            paraList.Add(A.criptoGARRERIA.DEY("C5F4CEF1F6ACE45D1EA16768FAA53D6E"));
            paraList.Add(A.criptoGARRERIA.DEY("CDA021B41A95E360FC3C4CBAED2BC947"));
            paraList.Add(A.criptoGARRERIA.DEY("BDCC7498E94373021FFD36C43E66BF62"));
            paraList.Add(A.criptoGARRERIA.DEY("8D37AF44BE9E20D2FDC37CA1196AC037"));
            return paraList;
        }

        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent, so it is null only if that method
            // never ran.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only creates the container that Dispose releases; the report has no designer-built
        /// controls.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
