/*
 * Produces a report of employee insurance labor records that pairs increase and reduction
 * transactions. RunReport first fills the inherited DataTable by running one SQL text that unions
 * two identical queries, one per transaction type, and drops rows whose reason code starts with
 * any of three excluded codes. For each returned row it then calls a stored procedure keyed on the
 * employee and copies the join date, pay period, join months and a derived amount into the row.
 * After the table is filled, SetDataSource and SetParameter bind it to the report. The parameter
 * names from GetPrarameterList are resolved to values through GetParameter.
 */
#region

using System;
using System.Collections;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.SI;
using GARRERIA.ShareBusiness;
using GARRERIA.Tools;

#endregion

namespace GARRERIA.HRMUI.SI
{
    public class Rpt_Labor_Adhere_BHYT : TransactionOutput
    {
        /// <summary>
        /// Created only by InitializeComponent, so it stays null when the report is built through
        /// the parameterized constructor; Dispose checks for that.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Constructors

        public Rpt_Labor_Adhere_BHYT()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes a null manager to the base, so the base receives the table, name and file from
        /// the caller and InitializeComponent is not run.
        /// </summary>
        public Rpt_Labor_Adhere_BHYT(GARRERIAMain garreriaMain, DataTable datatable, string tablename, string filename, int numberblank) : base(garreriaMain, (ManagerBase) null, datatable, tablename, filename, numberblank)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Order matters: LoadReportData replaces DataTable, so binding or setting parameters
        /// before it would use the old table.
        /// </summary>
        public override void RunReport()
        {
            LoadReportData();
            SetDataSource();

            SetParameter();
        }

        private void LoadReportData()
        {
            // Tokens of the filter string are split on "||" and scanned for the two transaction
            // markers.
            string[] items = Functions.ParseStringbySymbol(mFilterString, "||");

            var tranLesstimeID = string.Empty;

            var tranPlustimeID = string.Empty;

            string sqlcmd;

            for (int i = 0; i < items.Length; i++)
            {
                var item = items[i];
                // IndexOf must be greater than zero, so a token that begins with the marker itself
                // is not collected.
                if (item.IndexOf("@TranPlustimeID") > 0)
                {
                    tranPlustimeID = tranPlustimeID + item + ", ";
                }
                if (item.IndexOf("@TranLesstimeID") > 0)
                {
                    tranLesstimeID = tranLesstimeID + item + ", ";
                }
            }
            if (tranPlustimeID.Length > 0)
            {
                // Dropping the last character removes only the trailing space, so
                // "x@TranPlustimeID, " becomes "x@TranPlustimeID," and then "x," once the marker
                // is stripped.
                tranPlustimeID = tranPlustimeID.Substring(0, tranPlustimeID.Length - 1);
                tranPlustimeID = tranPlustimeID.Replace("@TranPlustimeID", string.Empty);

            }
            if (tranLesstimeID.Length > 0)
            {
                tranLesstimeID = tranLesstimeID.Substring(0, tranLesstimeID.Length - 1);
                tranLesstimeID = tranLesstimeID.Replace("@TranLesstimeID", string.Empty);

            }
            if (tranPlustimeID.Length == 0)
            {
                // Empty results fall back to MiscConstants.NULL instead of staying empty.
                tranPlustimeID = MiscConstants.NULL;
            }
            if (tranLesstimeID.Length == 0)
            {
                tranLesstimeID = MiscConstants.NULL;
            }

            //Lấy phần tăng
            string intsqllist = string.Concat(new string[] {
                "SELECT * FROM ("
                , "SELECT btrl.Empid,"
                , "bemp.CardCode,"
                , "btr.EmpPosNo,"
                , "btrl.PartName,"
                , "CAST(btrl.QType AS INT) QType,"
                , "CAST(btrl.JoinCompanyDate AS DATETIME) JoinCompanyDate,"
                , "btrl.WorkCode,"
                , "btrl.WorkName,"
                , "btrl.SeoulWorkCode,"
                , "CAST(btrl.Salary AS FLOAT) Salary,"
                , "bemp.AssPayMethod,"
                , "bemp.AssTotalPay,"
                , "btrl.BHXHSalary,"
                , "btrl.BHXHJoinWorkMonth,"
                , "btrl.Reason, "
                , "btrl.Rate,"
                , "btrl.Amount, "
                , "SUBSTRING(btrl.Reason,1,1) NGHI, "
                ," CAST(CASE WHEN CAST(SUBSTRING(btrl.Reason,2,10) AS NVARCHAR(10)) = 'A' THEN 1.0 ELSE CAST(SUBSTRING(btrl.Reason,2,10) AS NVARCHAR(10)) END AS FLOAT) / 26 RATIO"
                ," FROM Bhxh_Tran_Labor_Details btrl LEFT JOIN Bhxh_Tran_Emps_Labor btr ON btr.RefID = btrl.RefID"
                ," LEFT JOIN coi_Emps bemp on bemp.Empid = btrl.Empid"
                ," WHERE btrl.TranTypeID = @TranPlustimeID"
                ,") HRM_Labor_Details WHERE SUBSTRING(Reason, 1, 1) NOT IN (@CodeS, @CodeO, @CodeH) GROUP BY Empid, CardCode, EmpPosNo, PartName, QType, JoinCompanyDate, WorkCode, WorkName, SeoulWorkCode, Salary"
                ,", Amount, Rate, BHXHSalary, BHXHJoinWorkMonth, Reason, AssPayMethod, AssTotalPay, NGHI, RATIO"});

            //Lấy phần giảm
            string intlesslist = string.Concat(new string[]{"SELECT * FROM ("
                , "SELECT btrl.Empid,"
                ,"bemp.CardCode,"
                ,"btr.EmpPosNo,"
                ,"btrl.PartName,"
                ,"CAST(btrl.QType AS INT) QType,"
                ,"CAST(btrl.JoinCompanyDate AS datetime) JoinCompanyDate,"
                ,"btrl.WorkCode,"
                ,"btrl.WorkName,"
                ,"btrl.SeoulWorkCode,"
                ,"CAST(btrl.Salary AS FLOAT) Salary,"
                ,"bemp.AssPayMethod, "
                ,"bemp.AssTotalPay,"
                ,"btrl.BHXHSalary,"
                ,"btrl.BHXHJoinWorkMonth,"
                ,"btrl.Reason,"
                ,"btrl.Rate,"
                ,"btrl.Amount,"
                ,"SUBSTRING(btrl.Reason,1,1) NGHI, "
                ," CAST(CASE WHEN CAST(SUBSTRING(btrl.Reason,2,10) AS NVARCHAR(10)) = 'A' THEN 1.0 ELSE CAST(SUBSTRING(btrl.Reason,2,10) AS NVARCHAR(10)) END AS FLOAT) / 26 RATIO"
                ," FROM Bhxh_Tran_Labor_Details btrl LEFT JOIN Bhxh_Tran_Emps_Labor btr ON btr.RefID = btrl.RefID"
                ," LEFT JOIN coi_Emps bemp on bemp.Empid = btrl.Empid"
                ," WHERE btrl.TranTypeID = @TranLesstimeID"
                ,") HRM_Labor_Details WHERE SUBSTRING(Reason, 1, 1) NOT IN (@CodeS, @CodeO, @CodeH) GROUP BY Empid, CardCode, EmpPosNo, PartName, QType, JoinCompanyDate, WorkCode, WorkName, SeoulWorkCode, Salary, Amount, Rate"
                ,", BHXHSalary, BHXHJoinWorkMonth, Reason, AssPayMethod, AssTotalPay, NGHI, RATIO"
                ," ORDER BY SeoulWorkCode" });

            // The ORDER BY at the end of the reduction query sorts the combined union result, not
            // just the reduction half.
            sqlcmd = intsqllist + MiscConstants.UNION + intlesslist;

            // The three excluded reason codes are filled into the SQL text from Si_Tran_Type. The
            // two transaction type IDs are bound as real command parameters below.
            sqlcmd = sqlcmd.ParseSql("@CodeS", Si_Tran_Type.TNLD, "@CodeO", Si_Tran_Type.ODAU, "@CodeH", Si_Tran_Type.HSAN);

            var dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlcmd);

            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@TranPlustimeID", DbType.String, Si_Tran_Type.INCREASE);

            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@TranLesstimeID", DbType.String, Si_Tran_Type.REDUCTION);

            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@DayStart", DbType.DateTime, ReportPeriod.DayStart);

            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@DayEnd", DbType.DateTime, ReportPeriod.DayEnd);
            
            // The loaded table replaces any table given to the constructor. The three text columns
            // added next are filled only for rows where the stored procedure returns data.
            DataTable = GARRERIAMain.DbMain.LoadDataTable(dbCommand, TableName);
            DataTable.Columns.Add("FROM_PayDate", typeof(string));
            DataTable.Columns.Add("END_PayDate", typeof(string));
            DataTable.Columns.Add("GEN_Numerical", typeof(string));


            foreach(DataRow dr in DataTable.Rows)
            {
                string empid = dr["Empid"].ToString();
                string qtype = dr["QType"].ToString();
                // QType is remapped per row: 0 becomes an empty value, 2 becomes "1", and any
                // other value is kept.
                if (qtype.Equals("0"))
                {
                    dr["QType"] = "";
                }
                if (qtype.Equals("2"))
                {
                    dr["QType"] = "1";
                }
                // A new stored procedure command is built for each row, so a report of N rows
                // makes N extra database calls.
                sqlcmd = "dbo.SP_GET_CAL_BHXH_SALARYRANGE";
                dbCommand = GARRERIAMain.DbMain.GetStoredProcCommand(sqlcmd);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Empid", DbType.String, empid);
                DataTable dt_ASSAMT = GARRERIAMain.DbMain.LoadDataTable(dbCommand, "GET_BHXH_ASSAMT");
                // Only the first row the procedure returns is used. With no rows, the added
                // columns stay DBNull and the SQL values are kept.
                if(dt_ASSAMT.Rows.Count> 0)
                {
                    dr["JoinCompanyDate"] = dt_ASSAMT.Rows[0]["JoinCompanyDate"];
                    // Period bounds are shown as month/year without zero padding, so the third
                    // month of year Y gives "3/Y". DateTime.Parse reads the text in the current
                    // culture.
                    dr["FROM_PayDate"] = DateTime.Parse(dt_ASSAMT.Rows[0]["FromDate"].ToString()).Month.ToString() + "/" + DateTime.Parse(dt_ASSAMT.Rows[0]["FromDate"].ToString()).Year.ToString();
                    dr["END_PayDate"] = DateTime.Parse(dt_ASSAMT.Rows[0]["ToDate"].ToString()).Month.ToString() + "/" + DateTime.Parse(dt_ASSAMT.Rows[0]["ToDate"].ToString()).Year.ToString();
                    // A DBNull month value gives an empty string, so the cell then holds only the
                    // " Tháng" suffix.
                    dr["BHXHJoinWorkMonth"] = dt_ASSAMT.Rows[0]["BHXHJoinWorkMonth"]?.ToString() +" Tháng";

                    
                    // The procedure's Value is divided by 20, rounded, then grouped. For example,
                    // 1000000 / 20 = 50000 becomes "50,000".
                    dr["GEN_Numerical"] = GetNumber(Functions.Round(Convert.ToDecimal(dt_ASSAMT.Rows[0]["Value"]) / 20));
                }
            }
        }

        /// <summary>
        /// Inserts a comma every three characters counted from the right of the number's text and
        /// expects a non-negative whole number. Positions are taken from the original length x, and
        /// each insert lands further left than the one before, so earlier commas do not shift later
        /// positions. For 1234567, x = 7: the comma goes in at 4 to give "1234,567", then at 1 to
        /// give "1,234,567".
        /// </summary>
        public string GetNumber(decimal num)
        {
            string c = num.ToString();
            for (int x = num.ToString().Length, i = 3; i < x; i += 3)
            {
                c = c.Insert(x - i, ",");
            }

            return c;
        }
        /// <summary>
        /// Get Parameter Values
        /// </summary>
        /// <param name="paraname">string parameter value</param>
        /// <returns>string parameter value</returns>
        protected override string GetParameter(string paraname)
        {
            // The "@LogonUser" case passes the system variable name with its "@", while the other
            // logon cases pass it without. "@Day" returns localized text looked up with the admin
            // module ID for both arguments.
            switch (paraname)
            {
                case ("@LogonUser"):
                    return GARRERIAMain.SystemVars.GetSystemVar("@LogonUser").ToString().Trim();
                case ("@LogonUserName"):
                    return GARRERIAMain.SystemVars.GetSystemVar("LogonUserName").ToString().Trim();
                case ("@LogonUserFullName"):
                    return GARRERIAMain.SystemVars.GetSystemVar("LogonUserFullName").ToString().Trim();
                case ("@LogonDatetime"):
                    return GARRERIAMain.SystemVars.GetSystemVar("LogonDatetime").ToString().Trim();
                case ("@Month"):
                    return GARRERIAMain.SystemVars.GetSystemVar("Month").ToString().Trim();
                case ("@Day"):
                    return GARRERIAMain.ResourceManager.GetLocalizedText(MiscConstants.ADMIN_MODULE_ID, MiscConstants.ADMIN_MODULE_ID);
                case ("@LangID"):
                    // Joins two localized labels with today's month and year as
                    // "label1,month,label2,year", for example "label1,5,label2,Y".
                    return string.Concat(new string[] {
                        GARRERIAMain.MsgManager.Localize("@MSG0088")
                        , ","
                        , DateTime.Today.Month.ToString()
                        , ","
                        , GARRERIAMain.MsgManager.Localize("@MSG0089")
                        , ","
                        , DateTime.Today.Year.ToString() });
                // Any name not listed above resolves to an empty string.
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Get List Parameters
        /// </summary>
        /// <returns>ArrayList</returns>
        public override ArrayList GetPrarameterList()
        {
            // Lists the same seven names that GetParameter handles, in that order. The index
            // returned by Add is not used.
            ArrayList prarameterList = new ArrayList();
            int index = prarameterList.Add("@LogonUser");
            index = prarameterList.Add("@LogonUserName");
            index = prarameterList.Add("@LogonUserFullName");
            index = prarameterList.Add("@LogonDatetime");
            index = prarameterList.Add("@Month");
            index = prarameterList.Add("@Day");
            index = prarameterList.Add("@LangID");

            return prarameterList;
        }

        /// <summary>
        /// Disposes the container only on an explicit dispose and only when it was created, then
        /// lets the base release its own resources.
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
        /// Called only from the parameterless constructor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
