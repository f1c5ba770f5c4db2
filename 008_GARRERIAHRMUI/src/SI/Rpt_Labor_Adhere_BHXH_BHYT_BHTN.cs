/*
 * Builds a report of employees' insurance participation. It loads one row per employee and period
 * within the report's start and end days, filtered by the rank and department conditions found in
 * the filter string. Each row is then adjusted and filled in from two more queries per employee:
 * sex display, a month-and-year label, working start day, two salary figures and a first name.
 * GetParameter answers every name from GetPrarameterList from system variables, resources or
 * counts and sums over the loaded DataTable. Those totals are grouped in thousands by GetNumber.
 * RunReport must load the table before parameters are read, because every count and sum scans it.
 */
using System;
using System.Collections;
using System.Data.Common;
using System.Windows.Forms;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;

using DevExpress.XtraReports.UI;
using GARRERIA.HRMBusiness.HR;

using System.Data;

namespace GARRERIA.HRMUI.SI
{
    /// <summary>
    /// Report output for the insurance participation list; the loaded DataTable is the state shared
    /// by the loader, the aggregate helpers and GetParameter.
    /// </summary>
    public class Rpt_Labor_Adhere_BHXH_BHYT_BHTN : TransactionOutput

    {
        /// <summary>
        /// Designer container; it is created only by the parameterless constructor through
        /// InitializeComponent, so it stays null for the other constructor.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Rpt_Labor_Adhere_BHXH_BHYT_BHTN()
        {

            this.InitializeComponent();

        }

        /// <summary>
        /// Passes everything to TransactionOutput with null as the second argument and does not
        /// call InitializeComponent, which leaves components null.
        /// </summary>
        public Rpt_Labor_Adhere_BHXH_BHYT_BHTN(GARRERIAMain garreriaMain, DataTable datatable, string tablename, string filename, int numberblank)
            : base(garreriaMain, null, datatable, tablename, filename, numberblank)
        {
        }

        /// <summary>
        /// The order matters: GetDataSource replaces DataTable before the base class binds it and
        /// evaluates parameters, whose counts and sums read that same table.
        /// </summary>
        public override void RunReport()
        {
            GetDataSource();
            this.SetDataSource();
            this.SetParameter();
        }

        private void GetDataSource()
        {
            // Resource text placed as the second value of the query format, right after the base
            // statement.
            string selectionformula = this.ReportLanguage.GetString(ReportLangResource.ReportLangID.NoneSelectionformula);
            // The filter string is a list of conditions separated by semicolons; each piece is
            // routed by the column name it mentions.
            string[] stringArray = Functions.ParseStringbySymbol(mFilterString, ";");

            string depcode = string.Empty;
            string arrrange = string.Empty;

            for (int i = 0; i < stringArray.Length; i++)
            {
                string selectString = stringArray[i];

                // Only a match after the first character counts, so a piece that begins with
                // ARRANGE or DEPCODE is ignored. A piece naming both columns is added to both
                // conditions, and matching pieces are OR-joined.
                if (selectString.IndexOf("ARRANGE") > 0)
                {
                    arrrange = Strings.JoinString(arrrange, selectString, " OR ");
                }

                if (selectString.IndexOf("DEPCODE") > 0)
                {
                    depcode = Strings.JoinString(depcode, selectString, " OR ");
                }
            }

            if (arrrange.Length > 0)
            {
                // Removes the first character of the joined text, then qualifies every ARRANGE in
                // it with alias A so it refers to the A table in the query.
                arrrange = arrrange.Substring(1, arrrange.Length - 1);
                arrrange = arrrange.Replace("ARRANGE", "A.ARRANGE");
            }

            if (depcode.Length > 0)
            {
                depcode = depcode.Substring(1, depcode.Length - 1);
                depcode = depcode.Replace("DEPCODE", "B.DEPCODE");
            }

            // An empty condition becomes one space, so its slot in the format array is never an
            // empty string.
            if (arrrange.Length == 0)
            {
                arrrange = Strings.Space(1);
            }

            if (depcode.Length == 0)
            {
                depcode = Strings.Space(1);
            }

            // Nine values are combined by FormatStringCommand. The base statement comes first,
            // then the selection text, then column-and-value pairs for company, rank and
            // department, and last the year and month expression.
            string[] sqlformat = Strings.FormatString("{0}{1}{2}{3}{4}{5}{6}{7}{8}");
            sqlformat[00] = GARRERIASql.Sql_Rpt_BHXH_R02_BB01;
            sqlformat[01] = selectionformula;
            sqlformat[02] = HR_Language.GetHrTableColumn(HrTable_Name.HR_PERSONNAL, Hr_Personal.CO_COD);
            sqlformat[03] = mGARRERIAMain.GetUserWorkingCompany(Defines.AppId);
            sqlformat[04] = HR_Language.GetHrTableColumn(HrTable_Name.HR_PERSONNAL, Hr_Personal.RANKCODE);
            sqlformat[05] = arrrange;
            sqlformat[06] = HR_Language.GetHrTableColumn(HrTable_Name.HR_PERSONNAL, Hr_Personal.DEPCODE);
            sqlformat[07] = depcode;
            // The SQL || operator concatenates year and month into one value.
            sqlformat[08] = "  A.M_YEAR||A.M_MON ";
            string cmmand = Strings.FormatStringCommand(sqlformat);
            DbCommand mycmmand1 = mGARRERIAMain.DbMain.GetSqlStringCommand(cmmand);

            // The period bounds are bound as string parameters rather than written into the
            // command text.
            mGARRERIAMain.DbMain.AddInParameter(mycmmand1, "DayStart", DbType.String, ReportPeriod.DayStart);
            mGARRERIAMain.DbMain.AddInParameter(mycmmand1, "DayEnd", DbType.String, ReportPeriod.DayEnd);

            // Replaces the report's DataTable; every later step and every parameter reads this
            // table.
            DataTable = mGARRERIAMain.DbMain.LoadDataTable(mycmmand1, mTableName);



            foreach (DataRow row in this.DataTable.Rows)
            {
                // Rows marked deleted are not touched, but EndEdit and AcceptChanges below still
                // run for them.
                if (row.RowState != DataRowState.Deleted)
                {
                    // The address value is computed inside the loop for each row and later bound
                    // as the CO_COD parameter of the name query.
                    string copermanent_address = Hr_Default_Values.GetPermanent_Adresss(mGARRERIAMain);

                    string p_code = row[Hr_Personal.P_CODE].ToString();

                    // The male code is blanked and any other value, including an empty one, is set
                    // to the female code, so only one sex shows a mark.
                    if (row[HrLanguage.Sex].ToString().Equals(Defines.SEX_MALE))
                    {
                        row[HrLanguage.Sex] = string.Empty;
                    }
                    else
                    {
                        row[HrLanguage.Sex] = Defines.SEX_FEMALE;
                    }

                    // Parses M_YEAR as a date and writes its month, Defines.SPACE and its year
                    // into M_MON, replacing the value the query returned.
                    row[Award_Assessment.M_MON] = Strings.JoinString(DateTime.Parse(row[Award_Assessment.M_YEAR].ToString()).Month.ToString(), Defines.SPACE, DateTime.Parse(row[Award_Assessment.M_YEAR].ToString()).Year.ToString());

                    // First lookup per employee, by P_CODE against the working company's database
                    // id; when it finds nothing, the row keeps its loaded values.
                    string sql = GARRERIASql.Sql_Rpt_BHXH_R02_BB01_AA1(mGARRERIAMain.GetUserWorkingCompany(Defines.DBId));

                    mycmmand1 = mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    mGARRERIAMain.DbMain.AddInParameter(mycmmand1, Hr_Personal.P_CODE, DbType.String, p_code);
                    DataTable mydatatable = mGARRERIAMain.DbMain.LoadDataTable(mycmmand1, Hr_Personal.TABLE_NAME);

                    if (mydatatable.Rows.Count > 0)
                    {
                        // Only the first returned row is used; START_DAY becomes day, month and
                        // year of WORKINGDAY separated by Defines.SPACE.
                        row[HrLanguage.START_DAY] = Strings.FormatString("{0}{1}{2}{3}{4}", DateTime.Parse(mydatatable.Rows[0][Hr_Personal.WORKINGDAY].ToString()).Day.ToString(), Defines.SPACE, DateTime.Parse(mydatatable.Rows[0][Hr_Personal.WORKINGDAY].ToString()).Month.ToString(), Defines.SPACE, DateTime.Parse(mydatatable.Rows[0][Hr_Personal.WORKINGDAY].ToString()).Year.ToString());

                        row[Hr_Personal.BAD_BASIC_SALARY] = mydatatable.Rows[0][Hr_Personal.BAD_BASIC_SALARY];
                        row[Hr_Personal.THEORY_SALARY] = mydatatable.Rows[0][Hr_Personal.THEORY_SALARY];
                    }

                    // Second lookup per employee, so each row costs two extra round trips to the
                    // database.
                    sql = GARRERIASql.Sql_Rpt_BHXH_R02_BB01_AA2(Hr_Personal.TABLE_NAME, HRAreaID.English, Hr_Personal.P_CODE);
                    mycmmand1 = mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    mGARRERIAMain.DbMain.AddInParameter(mycmmand1, Hr_Personal.CO_COD, DbType.String, copermanent_address);
                    mGARRERIAMain.DbMain.AddInParameter(mycmmand1, Hr_Personal.P_CODE, DbType.String, p_code);

                    DataTable mydatatable3 = mGARRERIAMain.DbMain.LoadDataTable(mycmmand1, TableName.Rpt_BHXH_R02_BB01);

                    // Only the first name of the first matching row is copied; with no match
                    // FIRSTNAME_V is left as loaded.
                    if (mydatatable3.Rows.Count > 0)
                    {
                        row[Hr_Personal.FIRSTNAME_V] = mydatatable3.Rows[0][Hr_Personal.FIRSTNAME_V];
                    }
                }
                // Committing each row clears its edited state, so the table reaches the report
                // with no pending changes from these adjustments.
                row.EndEdit();
                row.AcceptChanges();
            }
        }

        /// <summary>
        /// Inserts Defines.COMMA every three characters from the right of the full text. For
        /// example, 1234567 has length 7; i=3 inserts at index 4 and i=6 at index 1, giving
        /// 1,234,567 when COMMA is a comma. Indexes come from the original length, and inserting
        /// right to left keeps the earlier positions valid.
        /// </summary>
        public string GetNumber(decimal num)
        {
            string root = num.ToString();

            int length = num.ToString().Length;

            // Values of three characters or fewer enter no separator.
            for (int i = 3; i < length; i = i + 3)
            {
                root = root.Insert(length - i, Defines.COMMA);
            }
            return root;
        }

        /// <summary>
        /// Counts rows whose REPORT_TYPE equals the participation constant. Object Equals needs the
        /// same type and value, so a DBNull or a differently typed value never counts. BHYT and
        /// BHTN below repeat this with their own constants.
        /// </summary>
        protected int GetArisBHXH()
        {
            int ret = 0;
            foreach (DataRow row in this.DataTable.Rows)
            {
                if (row[Hr_Personal.REPORT_TYPE].Equals(Hr_Default_Values.THAMGIABHXH))
                {
                    ret = ret + 1;
                }
            }

            return ret;
        }

        protected int GetArisBHYT()
        {
            int ret = 0;
            foreach (DataRow row in this.DataTable.Rows)
            {
                if (row[Hr_Personal.REPORT_TYPE].Equals(Hr_Default_Values.THAMGIABHYT))
                {
                    ret = ret + 1;
                }
            }

            return ret;
        }

        protected int GetArisBHTN()
        {
            int ret = 0;
            foreach (DataRow row in this.DataTable.Rows)
            {
                if (row[Hr_Personal.REPORT_TYPE].Equals(Hr_Default_Values.THAMGIABHTN))
                {
                    ret = ret + 1;
                }
            }

            return ret;
        }

        /// <summary>
        /// Sums BAD_BASIC_SALARY over rows of this report type, rounding each row before adding, so
        /// the total can differ from rounding the raw sum.
        /// </summary>
        protected decimal GetSalaryBHXH()
        {
            decimal ret = 0;

            foreach (DataRow row in this.DataTable.Rows)
            {
                if (row[Hr_Personal.REPORT_TYPE].Equals(Hr_Default_Values.THAMGIABHXH))
                {
                    // Convert.ToDecimal throws on a DBNull salary in a matching row.
                    ret = ret + Functions.Round(Convert.ToDecimal(row[Hr_Personal.BAD_BASIC_SALARY]));
                }
            }

            return ret;
        }

        protected decimal GetSalaryBHYT()
        {
            decimal ret = 0;

            foreach (DataRow row in this.DataTable.Rows)
            {
                if (row[Hr_Personal.REPORT_TYPE].Equals(Hr_Default_Values.THAMGIABHYT))
                {
                    // Parses the text form instead of converting; a DBNull salary gives an empty
                    // string here and the parse throws.
                    ret = ret + Functions.Round(decimal.Parse(row[Hr_Personal.BAD_BASIC_SALARY].ToString()));
                }
            }

            return ret;
        }

        protected decimal GetSalaryBHTN()
        {
            decimal ret = 0;

            foreach (DataRow row in this.DataTable.Rows)
            {
                if (row[Hr_Personal.REPORT_TYPE].Equals(Hr_Default_Values.THAMGIABHTN))
                {
                    ret = ret + Functions.Round(Convert.ToDecimal(row[Hr_Personal.BAD_BASIC_SALARY]));
                }
            }

            return ret;
        }

        /// <summary>
        /// Same pattern as the salary sums, over THEORY_SALARY per report type.
        /// </summary>
        protected decimal GetMoneyChangeBHXH()
        {
            decimal ret = 0;

            foreach (DataRow row in this.DataTable.Rows)
            {
                if (row[Hr_Personal.REPORT_TYPE].Equals(Hr_Default_Values.THAMGIABHXH))
                {
                    ret = ret + Functions.Round(Convert.ToDecimal(row[Hr_Personal.THEORY_SALARY]));
                }
            }

            return ret;
        }

        protected decimal GetMoneyChangeBHYT()
        {
            decimal ret = 0;

            foreach (DataRow row in this.DataTable.Rows)
            {
                if (row[Hr_Personal.REPORT_TYPE].Equals(Hr_Default_Values.THAMGIABHYT))
                {
                    ret = ret + Functions.Round(Convert.ToDecimal(row[Hr_Personal.THEORY_SALARY]));
                }
            }

            return ret;
        }

        protected decimal GetMoneyChangeBHTN()
        {
            decimal ret = 0;

            foreach (DataRow row in this.DataTable.Rows)
            {
                if (row[Hr_Personal.REPORT_TYPE].Equals(Hr_Default_Values.THAMGIABHTN))
                {
                    ret = ret + Functions.Round(Convert.ToDecimal(row[Hr_Personal.THEORY_SALARY]));
                }
            }

            return ret;
        }

        /// <summary>
        /// Maps each report parameter name to its text; any name not listed falls through and
        /// yields an empty string.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                case "GARRERIAMarnager":
                    return mGARRERIAMain.SystemVars[SystemVar.GARRERIAManagerCode].ToString().Trim();

                case "Personnal":

                    return mGARRERIAMain.SystemVars[SystemVar.P_CODE].ToString().Trim();

                case "CycleCode":
                    return mGARRERIAMain.SystemVars["CYCLE_CODE"].ToString().Trim();

                case "CO_COD":
                    return mGARRERIAMain.SystemVars["CO_COD"].ToString().Trim();

                // Looks up a resource string and uses its key as the fallback value.
                case "Department":
                    return mGARRERIAMain.ResourceManager.GetString(ResourceHashtable.HR_H00025, ResourceHashtable.HR_H00025);
                // Built from two messages and the current month and year separated by single
                // spaces; it uses today's date, not the report period.
                case "CycleDescription":
                    string[] buf = Strings.FormatString("{0}{1}{2}{3}{4}{5}{6}");

                    buf[0] = mGARRERIAMain.MsgManager.Msg(ResourceHashtable.HR_H00851);
                    buf[1] = Strings.Space(1);
                    buf[2] = DateTime.Today.Month.ToString();
                    buf[3] = Strings.Space(1);
                    buf[4] = mGARRERIAMain.MsgManager.Msg(ResourceHashtable.HR_H00852);
                    buf[5] = Strings.Space(1);
                    buf[6] = DateTime.Today.Year.ToString();
                    return Strings.FormatStringCommand(buf);

                case "CompanyName":
                    return mGARRERIAMain.SystemVars["COMPANY_NAME"].ToString().Trim();

                // Each of these cases rescans the whole table, so a sum can be computed several
                // times per report.
                case "BHTMCuoiKy_BHXH":
                    return this.GetNumber(this.GetArisBHXH());

                case "BHTMCuoiKy_BHTN":
                    return this.GetNumber(this.GetArisBHTN());

                case "BHTMCuoiKy_BHYT":
                    return this.GetNumber(this.GetArisBHYT());

                case "ThuNhapBH_BHXH":
                    return this.GetNumber(this.GetSalaryBHXH());

                case "ThuNhapBH_BHYT":
                    return this.GetNumber(this.GetSalaryBHYT());

                case "ThuNhapBH_BHTN":
                    return this.GetNumber(this.GetSalaryBHTN());

                // Rounded 95 percent of the salary total, for example 1,000,000 gives 950,000.
                case "TYLENOP_BHXH":
                    return this.GetNumber(Functions.Round(this.GetSalaryBHXH() * 95 / 100));

                case "TYLENOP_BHYT":
                    return this.GetNumber(Functions.Round(this.GetSalaryBHYT() * 95 / 100));

                case "TYLENOP_BHTN":
                    return this.GetNumber(Functions.Round(this.GetSalaryBHTN() * 95 / 100));

                // Adds the three 95 percent values after rounding each one separately, so it can
                // differ from 95 percent of the rounded grand total.
                case "TYLENOP_TONG":
                    return this.GetNumber(Functions.Round(this.GetSalaryBHXH() * 95 / 100) + Functions.Round(this.GetSalaryBHYT() * 95 / 100) + Functions.Round(this.GetSalaryBHTN() * 95 / 100));

                case "KINHPHIBIENDONG_BHXH":
                    return this.GetNumber(this.GetMoneyChangeBHXH());

                case "KINHPHIBIENDONG_BHYT":
                    return this.GetNumber(this.GetMoneyChangeBHYT());

                case "KINHPHIBIENDONG_BHTN":
                    return this.GetNumber(this.GetMoneyChangeBHTN());


            }
            // Reached only for names without a case above.
            return string.Empty;
        }

        /// <summary>
        /// Lists the 20 parameter names; each has a matching case in GetParameter, so a new
        /// parameter needs an entry in both places.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList paraNameArray = new ArrayList();

            int i = paraNameArray.Add("GARRERIAMarnager");
            int i1 = paraNameArray.Add("Personnal");
            int i2 = paraNameArray.Add("CycleCode");
            int i3 = paraNameArray.Add("CO_COD");
            int i4 = paraNameArray.Add("CompanyName");
            int i5 = paraNameArray.Add("Department");
            int i6 = paraNameArray.Add("CycleDescription");

            int i7 = paraNameArray.Add("BHTMCuoiKy_BHXH");
            int i8 = paraNameArray.Add("BHTMCuoiKy_BHYT");
            int i9 = paraNameArray.Add("BHTMCuoiKy_BHTN");

            int i10 = paraNameArray.Add("ThuNhapBH_BHXH");
            int i11 = paraNameArray.Add("ThuNhapBH_BHYT");
            int i12 = paraNameArray.Add("ThuNhapBH_BHTN");

            int i13 = paraNameArray.Add("TYLENOP_BHXH");
            int i14 = paraNameArray.Add("TYLENOP_BHTN");
            int i15 = paraNameArray.Add("TYLENOP_BHYT");
            int i16 = paraNameArray.Add("TYLENOP_TONG");

            int i17 = paraNameArray.Add("KINHPHIBIENDONG_BHXH");
            int i18 = paraNameArray.Add("KINHPHIBIENDONG_BHYT");
            int i19 = paraNameArray.Add("KINHPHIBIENDONG_BHTN");

            return paraNameArray;
        }

        /// <summary>
        /// Disposes the container only when it was created, then lets the base class release its
        /// own resources.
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
    }
}
