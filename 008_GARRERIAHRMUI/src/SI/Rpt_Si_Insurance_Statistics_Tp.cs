/*
 * Builds the data and header values for an insurance statistics report. RunReport calls LoadData,
 * then SetDataSource and SetParameter, so the report's DataTable is filled before it is bound.
 * LoadData reads collection rows for the report period, loads the transfer master view as the
 * output table, and appends one row per collection row, with counts taken from GetColValue's query
 * on the special collection view. GetParameter turns the names listed by GetPrarameterList into
 * header text such as tax code, unit details and today's date.
 */
using System;
using System.Runtime;
using System.Data;
using GARRERIA.Base.Systems;
using System.Collections;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Tools;
using System.ComponentModel;
using System.Windows.Forms;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.HRMBusiness.SI;

namespace GARRERIA.HRMUI.SI
{
    public class Rpt_Si_Insurance_Statistics_Tp : TransactionOutput
    {
        /// <summary>
        /// Supplies TaxCode, Address, Tel and Fax from its first row; while it is null or empty,
        /// those parameters fall back.
        /// </summary>
        DataTable mdtblSi_tp;

        private IContainer components = null;

        /// <summary>
        /// Returned for TaxCode when mdtblSi_tp has no rows.
        /// </summary>
        private string dtReportParameterName = string.Empty;

        #region constructor

        /// <summary>
        /// Only this constructor calls InitializeComponent, so components stays null for the other
        /// one and Dispose skips it.
        /// </summary>
        public Rpt_Si_Insurance_Statistics_Tp()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Passes null as the second base argument and leaves setup to TransactionOutput.
        /// </summary>
        public Rpt_Si_Insurance_Statistics_Tp(GARRERIAMain garreriaMain, DataTable datatable, string tablename,
            string filename, int numberblank)
            : base(garreriaMain, null, datatable, tablename, filename, numberblank)
        {

        }
        #endregion

        public override void RunReport()
        {
            LoadData();
            SetDataSource();

            SetParameter();
        }

        /// <summary>
        /// Reads the filter, ReportPeriod and GARRERIAMain from the base class and replaces
        /// this.DataTable with the master rows plus one generated row per collection row.
        /// </summary>
        protected void LoadData()
        {
            string mStrSql = string.Empty;

            // A filter longer than nine characters loses its first two characters, and any
            // [vw_Si_Insurance_Transfer_Mst] reference becomes [vw_Si_Insurance_Transfer_Mst_1];
            // shorter non-empty filters pass through unchanged.
            if (this.mFilterString.Length > 9)
            {
                this.mFilterString = mFilterString.Substring(2, mFilterString.Length - 2);
                this.mFilterString = mFilterString.Replace("[vw_Si_Insurance_Transfer_Mst]",
                    "[vw_Si_Insurance_Transfer_Mst_1]");

            }

            // An empty filter would leave "where  AND ...", so it becomes the always-true 0=0.
            if (this.mFilterString.Length == 0) this.mFilterString = "0=0";
            mStrSql = string.Empty;
            // The filter text is concatenated into the SQL, while both period bounds are bound as
            // DateTime parameters; BETWEEN includes DayStart and DayEnd.
            mStrSql = "SELECT * FROM [vw_Col_Col_Dt_1] where " + mFilterString +
          " AND [Check_Date] BETWEEN @Check_Date_From AND @Check_Date_To ORDER BY CHECK_DATE";

            System.Data.Common.DbCommand dbc = GARRERIAMain.DbMain.GetSqlStringCommand(mStrSql);
            GARRERIAMain.DbMain.AddInParameter(dbc, "@Check_Date_From", System.Data.DbType.DateTime, this.ReportPeriod.DayStart);
            GARRERIAMain.DbMain.AddInParameter(dbc, "@Check_Date_To", System.Data.DbType.DateTime, this.ReportPeriod.DayEnd);
            DataTable dtblColl = GARRERIAMain.DbMain.LoadDataTable(dbc, "dtblColl");
            mStrSql = string.Empty;
            mStrSql = "SELECT * FROM [vw_Si_Insurance_Transfer_Mst]";

            mStrSql = mStrSql + " Where 0=0 ";
            dbc = GARRERIAMain.DbMain.GetSqlStringCommand(mStrSql);
            // The master view is loaded without a filter, and its schema must hold every column
            // set below, because a DataRow indexer throws on an unknown column name.
            this.DataTable = GARRERIAMain.DbMain.LoadDataTable(
                                        GARRERIAMain.DbMain.GetSqlStringCommand(mStrSql), "vw_Si_Insurance_Transfer_Mst");
            foreach (DataRow dtrColl in dtblColl.Rows)
            {
                int famInsuranceMoneyInc = 0;
                int empInsuranceMoneyInc = 0;
                int emITMoneyInc = 0;
                int emInsuranceMoneyRed = 0;
                int InsuranceMoneyRed = 0;
                int ITMoneyRed = 0;
                DataRow newrow = this.DataTable.NewRow();
                newrow[GlobalData.emp_status] = dtrColl[GlobalData.emp_status];
                newrow[GlobalData.emp_code] = dtrColl[GlobalData.emp_code];
                newrow[GlobalData.check_date] = dtrColl[GlobalData.check_date];
                // MONTH holds the month number, 1 to 12, of the check date.
                newrow[ColingInsuranceItem.MONTH] = Convert.ToDateTime(dtrColl[GlobalData.check_date]).Month;
                // MONEY receives GetColValue's return value; "0=0" adds no extra condition and the
                // empty type string is passed as is.
                newrow[ColingInsuranceItem.MONEY] = GetColValue(string.Empty, "0=0",
                    out empInsuranceMoneyInc, out emInsuranceMoneyRed, 
                    out emITMoneyInc, out ITMoneyRed,
                    out famInsuranceMoneyInc,
                    out InsuranceMoneyRed,
                    Convert.ToDateTime(dtrColl[GlobalData.check_date]),
                    dtrColl[GlobalData.emp_status].ToString());

                // Each output is stored under the column shown: EMP_INCREASE gets the total row
                // count, FAM_INCREASE the rows of any other type, EMP_REDUCTION the REDUCTION
                // count, FAM_REDUCTION the INCREASE count, INSURANCE_REDUCTION the ADJ_REDUCTION
                // count and INSURANCE_INCREASE the ADJ_INCREASE count.
                newrow[ColingInsuranceItem.EMP_INCREASE] = empInsuranceMoneyInc;
                newrow[ColingInsuranceItem.FAM_INCREASE] = InsuranceMoneyRed;
                newrow[ColingInsuranceItem.EMP_REDUCTION] = famInsuranceMoneyInc;
                newrow[ColingInsuranceItem.FAM_REDUCTION] = emInsuranceMoneyRed;
                newrow[ColingInsuranceItem.INSURANCE_REDUCTION] = ITMoneyRed;
                newrow[ColingInsuranceItem.INSURANCE_INCREASE] = emITMoneyInc;
                // For example, 2 matching ADJ_INCREASE rows and 1 matching ADJ_REDUCTION row give
                // AMT_SHA = 3.
                newrow[ColingInsuranceItem.AMT_SHA] = emITMoneyInc + ITMoneyRed;
                newrow.EndEdit();
                this.DataTable.Rows.Add(newrow);
            }
            // Marks the loaded rows and the appended rows as Unchanged.
            this.DataTable.AcceptChanges();

        }
        /// <summary>
        /// Keeps the integer part of num and inserts a dot every three digits counting from the
        /// right; for 1234567.89 the dots go in at positions 7, 4 and 1, giving "1.234.567.".
        /// </summary>
        public string GetNumber(decimal num)
        {
            string strNum = num.ToString();
            char[] charNum = ".".ToCharArray();
            charNum[0] = (char)46;
            string CE = strNum.Split(charNum)[0];

            // Insertions move leftward, so each new dot lands before the earlier ones and the
            // positions computed from the original length stay valid.
            for (int i = CE.Length, j = 0; j < i; j += 3)
                CE = CE.Insert(i - j, ".");

            return CE;
        }

        /// <summary>
        /// Queries the special collection rows for Check_Date and tallies them by Type; the return
        /// value counts rows of the four known types whatever their status.
        /// </summary>
        private int GetColValue(string type,
            string pay, 
            out int empInsuranceMoneyInc,
            out int emInsuranceMoneyRed,
            out int emITMoneyInc,
            out int ITMoneyRed,
            out int famInsuranceMoneyInc,
            out int InsuranceMoneyRed, DateTime Check_Date,string emp_status)
        {

            int intResult = 0;

            string sql = string.Empty;
            // The same date is bound to @Check_Date_From and @Check_Date, so rows must be active
            // on that date, checked on or before it, and in the same calendar month number (year
            // not compared); pay is appended as raw SQL.
            sql = string.Concat(
                new string[]{
                "select * from vw_Special_Collection where Start_Date <= ",
                GARRERIAMain.BuildParameterName("@Check_Date_From"),
                " and (End_Date is null or End_Date >= ",
                GARRERIAMain.BuildParameterName("@Check_Date_From"),
                ") and Check_Date <= ",
                GARRERIAMain.BuildParameterName("@Check_Date_From"),
                " and Month(Check_Date) = Month(",
                GARRERIAMain.BuildParameterName("@Check_Date"),
                ") and Employee_Status = ",
                GARRERIAMain.BuildParameterName(GlobalData.Employee_Status),
                " and ",
                pay,
                " order by Check_Date" });

            System.Data.Common.DbCommand dbc = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbc, "@Check_Date_From", System.Data.DbType.DateTime, Check_Date);
            GARRERIAMain.DbMain.AddInParameter(dbc, "@Check_Date", System.Data.DbType.DateTime, Check_Date);

            // The status parameter takes the HR default status, not the emp_status argument, which
            // is used only in the per-row comparisons below.
            GARRERIAMain.DbMain.AddInParameter(dbc, GlobalData.Employee_Status, DbType.String,
            Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain));

            DataTable dtblCollDt = GARRERIAMain.DbMain.LoadDataTable(dbc, "vw_Special_Collection");

            // C# requires every out parameter to be assigned, and when the query returns no rows
            // all results stay 0.
            intResult = 0;
            empInsuranceMoneyInc = 0;
            famInsuranceMoneyInc = InsuranceMoneyRed = emInsuranceMoneyRed = emITMoneyInc = ITMoneyRed = 0;

            foreach (DataRow dtrCollDt in dtblCollDt.Rows)
            {
                // Counts every returned row, whatever its type.
                empInsuranceMoneyInc = empInsuranceMoneyInc + 1;

                //công ty điều chỉnh
                if (dtrCollDt["Type"].ToString()== Si_Tran_Type.ADJ_INCREASE)
                {
                    intResult = intResult + 1;
                    if (dtrCollDt[GlobalData.emp_status].ToString() == emp_status)
                    {
                        emITMoneyInc = emITMoneyInc + 1;
                    }
                }
                else  if (dtrCollDt["Type"].ToString() == Si_Tran_Type.ADJ_REDUCTION  )
                {
                    intResult = intResult + 1;
                    if (dtrCollDt[GlobalData.emp_status].ToString() == emp_status)
                    {
                        ITMoneyRed = ITMoneyRed + 1;
                    }
                }
                else if ((dtrCollDt["Type"].ToString() == Si_Tran_Type.INCREASE ))
                {
                    intResult = intResult + 1;
                    if (dtrCollDt[GlobalData.emp_status].ToString() == emp_status)
                    {
                        emInsuranceMoneyRed = emInsuranceMoneyRed + 1;
                    }
                }
                else if ((dtrCollDt["Type"].ToString() == Si_Tran_Type.REDUCTION ))
                {
                    intResult = intResult + 1;
                    if (dtrCollDt[GlobalData.emp_status].ToString() == emp_status)
                    {
                        famInsuranceMoneyInc = famInsuranceMoneyInc + 1;
                    }
                }
                else
                {
                    // Rows of any other type are counted here regardless of status and are left
                    // out of intResult.
                    InsuranceMoneyRed = InsuranceMoneyRed + 1;
                }

            }
            return intResult;
        }

        /// <summary>
        /// Matches the requested name against literal case labels, so names listed through
        /// GlobalData constants reach a case only if the constants hold the same text.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                // Unlike Address, Tel and Fax, TaxCode falls back to dtReportParameterName rather
                // than a literal empty string.
                case "TaxCode": if (mdtblSi_tp != null && mdtblSi_tp.Rows.Count > 0) return mdtblSi_tp.Rows[0][GlobalData.TaxCode].ToString(); else return dtReportParameterName;
                case "Address": if (mdtblSi_tp != null && mdtblSi_tp.Rows.Count > 0) return mdtblSi_tp.Rows[0]["Address"].ToString(); else return string.Empty;
                case "Tel": if (mdtblSi_tp != null && mdtblSi_tp.Rows.Count > 0) return mdtblSi_tp.Rows[0]["Tel"].ToString(); else return string.Empty;
                case "Fax": if (mdtblSi_tp != null && mdtblSi_tp.Rows.Count > 0) return mdtblSi_tp.Rows[0]["Fax"].ToString(); else return string.Empty;
                // ToString() is called directly on the system variable value before trimming.
                case "Unit_Name": return GARRERIAMain.SystemVars.GetSystemVar("Unit_Name").ToString().Trim();
                case "Unit_Name_Eng": return GARRERIAMain.SystemVars.GetSystemVar("Unit_Name_Eng").ToString().Trim();
                case "Tel_Title": return GARRERIAMain.SystemVars.GetSystemVar("Tel_Title").ToString().Trim();
                case "Fax_Title": return GARRERIAMain.SystemVars.GetSystemVar("Fax_Title").ToString().Trim();
                case "Unit_Fax": return GARRERIAMain.SystemVars.GetSystemVar("Unit_Fax").ToString().Trim();
                case "Unit_Tel": return GARRERIAMain.SystemVars.GetSystemVar("Unit_Tel").ToString().Trim();
                // Passes "Address" as both arguments.
                case "Address_Title": return GARRERIAMain.ResourceManager.GetLocalizedText("Address"
                    , "Address");
                // Builds today's date as localized day word, day, localized month word, month and
                // localized year word, year, joined by GlobalData.Space; day and month are not
                // zero-padded.
                case "Format_Money": string str;
                    str = GARRERIAMain.MsgManager
                          .Localize(GlobalData.Day) + GlobalData.Space +
                         System.DateTime.Today.Day
                        + GlobalData.Space + GARRERIAMain.MsgManager
                                              .Localize(GlobalData.Month) + GlobalData.Space +
                          System.DateTime.Today.Month
                         + GlobalData.Space +
                         GARRERIAMain.MsgManager
                             .Localize(GlobalData.Year) + GlobalData.Space +
                         System.DateTime.Today.Year;


                    return str;
                // Unknown names yield an empty string rather than an error.
                default: return "";



            }
        }

        /// <summary>
        /// Builds a new list on each call; GlobalData.TaxCode is added twice.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList lstReportParameterName = new ArrayList();
            lstReportParameterName.Add(GlobalData.TaxCode);
            lstReportParameterName.Add(GlobalData.Unit_Name);
            lstReportParameterName.Add(GlobalData.Tel_Title);
            lstReportParameterName.Add(GlobalData.Fax_Title);
            lstReportParameterName.Add("Unit_Name_Eng");
            lstReportParameterName.Add("Unit_Fax");
            lstReportParameterName.Add("Unit_Tel");
            lstReportParameterName.Add(GlobalData.Address_Title);
            lstReportParameterName.Add("Format_Money");
            lstReportParameterName.Add(GlobalData.TaxCode);
            lstReportParameterName.Add("Address");
            lstReportParameterName.Add("Tel");
            lstReportParameterName.Add("Fax");
            return lstReportParameterName;
        }

        /// <summary>
        /// Disposes the container only when called from Dispose() and only if it exists, then lets
        /// the base class release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the container that Dispose releases.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

        }
    }
}
