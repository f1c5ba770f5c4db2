/*
 * Builds an employee insurance declaration report on top of TransactionOutput. LoadData picks one
 * of four SQL queries: by a single key, by report period plus the filter string, by an employee
 * list, or a fallback with an empty id. It loads the result into the shared DataSet ds under
 * tablename and reshapes each row into per-character date cells and marker columns. SetDataSource
 * binds ds to the report, and RunReport runs LoadData, SetDataSource, then SetParameter. When
 * exactly one row loads, type_report keeps its personal id and SetSubReport later uses it to
 * configure the insurance history subreport, so LoadData must run before subreports are bound.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using GARRERIA.HRMBusiness.SI;
using Resources;


namespace GARRERIA.HRMUI.SI
{
	/// <summary>
	/// BC - Bao cao to khai nguoi lao dong
	/// </summary>

	public class Rpt_A01_TS : TransactionOutput
	{
		#region Declaration
		/// <summary>
		/// Filled by LoadData, bound by SetDataSource, and also receives extra tables from the
		/// insurance history call and the multi-row branch of LoadData.
		/// </summary>
		private DataSet ds;
        /// <summary>
        /// When set and non-empty, LoadData filters on this value as the personal id and ignores
        /// ReportPeriod and list_employee.
        /// </summary>
        object pr_key;

        /// <summary>
        /// Built anew on each SetSubReport call for the insurance history subreport and assigned as
        /// its ReportSource.
        /// </summary>
        public TransactionOutput rpt_subreport_Insurance_History;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Personal id of the only loaded row, or empty when zero or several rows load;
        /// SetSubReport uses it to pick the subreport layout key.
        /// </summary>
        string type_report = string.Empty;
        /// <summary>
        /// Text placed directly into the query between two string-table fragments rather than bound
        /// as a parameter, so it must already be in the form that SQL expects.
        /// </summary>
        string list_employee = string.Empty;
		#endregion

		#region Constructor

		/// <summary>
		/// Creates only the component container; ds stays null here, so data must not be loaded or
		/// bound through this instance without it.
		/// </summary>
		public Rpt_A01_TS()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Creates an empty ds but loads nothing; the caller is expected to call RunReport to fill
		/// and bind it.
		/// </summary>
		public Rpt_A01_TS(GARRERIAMain garreriaMain, DataTable datatable, string tablename, string filename, int numberblank)
			: base(garreriaMain, null, datatable, tablename, filename, numberblank)
		{
            ds = new DataSet();
		}

        /// <summary>
        /// Loads and binds data immediately, but unlike RunReport it does not call SetParameter.
        /// </summary>
        public Rpt_A01_TS(GARRERIAMain garreriaMain, DataTable datatable, string tablename, string filename, int numberblank,object pr_key, string list_employee)
            : base(garreriaMain, null, datatable, tablename, filename, numberblank)
        {
            this.pr_key = pr_key;
            this.list_employee = list_employee;
            ds = new DataSet();
            LoadData();
            SetDataSource();
		}


		#endregion

		#region INewPrinting
		/// <summary>
		/// The order matters: SetDataSource binds ds after LoadData has filled it, and parameters
		/// are set last.
		/// </summary>
		public override void RunReport()
		{
			LoadData();
			SetDataSource();
			SetParameter();
		}
		#endregion

		#region Method
		/// <summary>
		/// Chooses a query from the available inputs, loads it into ds[tablename], rewrites every
		/// non-deleted row into the cell layout the report expects, then adds either insurance
		/// history (one row) or an empty-id table (any other count).
		/// </summary>
		protected void LoadData()
		{
            decimal DIS_INS_YEARLY, BasicSalary;
            
            try
            {
                string sql;

                // DataSet.Clear removes rows from every table in ds, so a reload replaces rather
                // than appends to earlier results.
                if (ds != null)
                {
                    ds.Clear();
                }

                // Only used as a query fragment in the ReportPeriod branch.
                string XmllanTangLuong = StringTable.Get(208482);

                DbCommand dbCommand = null;

                if (this.pr_key != null && pr_key.ToString() != string.Empty)
                {
                    // The query text alternates fixed fragments with named parameter placeholders,
                    // so the array order must match the parameters added below.
                    string[] arrSqlCmd = new string[6];

                    arrSqlCmd[0] = StringTable.Get(208503);
                    arrSqlCmd[1] = GARRERIAMain.BuildParameterName(Const.W_SiEmp_Person.STARTMONTH);
                    arrSqlCmd[2] = StringTable.Get(214685);
                    arrSqlCmd[3] = GARRERIAMain.BuildParameterName(Const.W_SiEmp_Person.ENDMONTH);
                    arrSqlCmd[4] = StringTable.Get(215295);
                    arrSqlCmd[5] = GARRERIAMain.BuildParameterName(Const.W_SiEmp_Person.PERSONALID);

                    sql = string.Concat(arrSqlCmd);
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    // Both month parameters are bound to today's date in this branch.
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, Const.W_SiEmp_Person.STARTMONTH, DbType.Date, DateTime.Today);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, Const.W_SiEmp_Person.ENDMONTH, DbType.Date, DateTime.Today);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, Const.W_SiEmp_Person.PERSONALID, DbType.String, this.pr_key.ToString());
                }
                else
                {
                    // Period branch: the base filter string is split on "@@" and its parts are
                    // sorted into three buckets of conditions.
                    if (this.ReportPeriod != null)
                    {
                        string[] ss = Functions.ParseStringbySymbol(mFilterString, "@@");
                        string str_PERSONALID = string.Empty;
                        string str_Filter = string.Empty;
                        string str_DEPARTMENTCODE = string.Empty;

                        // An element can land in more than one bucket if it contains several of
                        // the tokens; each bucket collects elements joined by a trailing "@@".
                        for (int i = 0; i < ss.Length; i++)
                        {
                            string element = ss[i];
                            if (element.IndexOf(StringTable.Get(3162)) > -1)
                            {
                                str_Filter = str_Filter + element + "@@";
                            }
                            if (element.IndexOf(Const.W_SiEmp_Person.PERSONALID) > -1)
                            {
                                str_PERSONALID = str_PERSONALID + element + "@@";
                            }

                            if (element.IndexOf("DEPARTMENTCODE") > -1)
                            {
                                str_DEPARTMENTCODE = str_DEPARTMENTCODE + element + "@@";
                            }

                        }

                        // Drops the trailing "@@", e.g. "A@@B@@" becomes "A@@B"; the inner
                        // separators stay in place.
                        if (str_Filter.Length > 2)
                        {
                            str_Filter = str_Filter.Substring(0, str_Filter.Length - 2);
                        }
                        if (str_PERSONALID.Length > 2)
                        {
                            str_PERSONALID = str_PERSONALID.Substring(0, str_PERSONALID.Length - 2);
                            // Replaces the personal id column name in the collected condition with
                            // the string-table replacement text.
                            str_PERSONALID = str_PERSONALID.Replace(Const.W_SiEmp_Person.PERSONALID, StringTable.Get(70181));
                        }
                        if (str_DEPARTMENTCODE.Length > 2)
                        {
                            str_DEPARTMENTCODE = str_DEPARTMENTCODE.Substring(0, str_DEPARTMENTCODE.Length - 2);
                            // Prefixes the department column with the emp alias used by the query.
                            str_DEPARTMENTCODE = str_DEPARTMENTCODE.Replace("DEPARTMENTCODE", "emp.DEPARTMENTCODE");
                        }

                        // Empty buckets become the one-blank marker so the checks below can tell
                        // which buckets hold conditions.
                        if (str_Filter.Length == 0) str_Filter = Const.CHARACTER_ONEBLANK;
                        if (str_PERSONALID.Length == 0) str_PERSONALID = Const.CHARACTER_ONEBLANK;
                        if (str_DEPARTMENTCODE.Length == 0) str_DEPARTMENTCODE = Const.CHARACTER_ONEBLANK;

                        string[] arrSqlCmd = new string[7];

                        arrSqlCmd[0] = StringTable.Get(215708);
                        arrSqlCmd[1] = GARRERIAMain.BuildParameterName(Const.W_SiEmp_Person.STARTMONTH);
                        arrSqlCmd[2] = StringTable.Get(222110);
                        arrSqlCmd[3] = GARRERIAMain.BuildParameterName(Const.W_SiEmp_Person.ENDMONTH);
                        arrSqlCmd[4] = StringTable.Get(222718);
                        arrSqlCmd[5] = XmllanTangLuong;
                        arrSqlCmd[6] = StringTable.Get(223060);

                        sql = string.Concat(arrSqlCmd);

                        // Each non-empty bucket is appended followed by the separator, so the
                        // final separator must be stripped afterwards.
                        string conditionSeparator = StringTable.Get(74100);
                        if (str_PERSONALID != Const.CHARACTER_ONEBLANK)
                        {
                            sql = sql + str_PERSONALID + conditionSeparator;
                        }
                        if (str_Filter != Const.CHARACTER_ONEBLANK)
                        {
                            sql = sql + str_Filter + conditionSeparator;
                        }
                        if (str_DEPARTMENTCODE != Const.CHARACTER_ONEBLANK)
                        {
                            sql = sql + str_DEPARTMENTCODE + conditionSeparator;
                        }

                        // With no conditions a blank is appended instead; otherwise the last
                        // separator is cut, e.g. sql+"X"+sep+"Y"+sep becomes sql+"X"+sep+"Y".
                        if (str_PERSONALID == Const.CHARACTER_ONEBLANK && str_Filter == Const.CHARACTER_ONEBLANK && str_DEPARTMENTCODE == Const.CHARACTER_ONEBLANK)
                        {
                            sql = sql + Const.CHARACTER_ONEBLANK;
                        }
                        else
                        {
                            sql = sql.Substring(0, sql.Length - conditionSeparator.Length);
                        }
                        // The closing fragment is appended in both cases.
                        sql = sql + StringTable.Get(74109);

                        dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                        // Both month parameters use the period's DayEnd, so the query is evaluated
                        // at a single date.
                        GARRERIAMain.DbMain.AddInParameter(dbCommand, Const.W_SiEmp_Person.STARTMONTH, DbType.Date, this.ReportPeriod.DayEnd);
                        GARRERIAMain.DbMain.AddInParameter(dbCommand, Const.W_SiEmp_Person.ENDMONTH, DbType.Date, this.ReportPeriod.DayEnd);

                    }
                    else
                    {


                            // List branch: used when there is neither a key nor a period but
                            // list_employee holds text.
                            if (this.list_employee != null && list_employee != string.Empty)
                            {
                                string[] arrSqlCmd = new string[7];

                                arrSqlCmd[0] = StringTable.Get(223077);
                                arrSqlCmd[1] = GARRERIAMain.BuildParameterName(Const.W_SiEmp_Person.STARTMONTH);
                                arrSqlCmd[2] = StringTable.Get(222110);
                                arrSqlCmd[3] = GARRERIAMain.BuildParameterName(Const.W_SiEmp_Person.ENDMONTH);
                                arrSqlCmd[4] = StringTable.Get(229265);
                                arrSqlCmd[5] = list_employee;
                                arrSqlCmd[6] = StringTable.Get(32813);

                                sql = string.Concat(arrSqlCmd);
                                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                                GARRERIAMain.DbMain.AddInParameter(dbCommand, Const.W_SiEmp_Person.STARTMONTH, DbType.Date, DateTime.Today);
                                GARRERIAMain.DbMain.AddInParameter(dbCommand, Const.W_SiEmp_Person.ENDMONTH, DbType.Date, DateTime.Today);
                            }
                            else
                            {

                                // Fallback: the personal id parameter is bound to an empty string.
                                string[] arrSqlCmd = new string[6];

                                arrSqlCmd[0] = StringTable.Get(229627);
                                arrSqlCmd[1] = GARRERIAMain.BuildParameterName(Const.W_SiEmp_Person.STARTMONTH);
                                arrSqlCmd[2] = StringTable.Get(222110);
                                arrSqlCmd[3] = GARRERIAMain.BuildParameterName(Const.W_SiEmp_Person.ENDMONTH);
                                arrSqlCmd[4] = StringTable.Get(69809);
                                arrSqlCmd[5] = GARRERIAMain.BuildParameterName(Const.W_SiEmp_Person.PERSONALID);

                                sql = string.Concat(arrSqlCmd);
                                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                                GARRERIAMain.DbMain.AddInParameter(dbCommand, Const.W_SiEmp_Person.STARTMONTH, DbType.Date, DateTime.Today);
                                GARRERIAMain.DbMain.AddInParameter(dbCommand, Const.W_SiEmp_Person.ENDMONTH, DbType.Date, DateTime.Today);
                                GARRERIAMain.DbMain.AddInParameter(dbCommand, Const.W_SiEmp_Person.PERSONALID, DbType.String, string.Empty);
                            }
                    }
                }


                // Clears the previous table's rows before DataTable is pointed at the freshly
                // loaded table.
                if (this.DataTable != null) this.DataTable.Clear();
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, ds, tablename);

                this.DataTable = ds.Tables[tablename];
                int v_records = this.DataTable.Rows.Count;

                foreach (DataRow row in this.DataTable.Rows)
                {
                    // Deleted rows are skipped because reading their fields would throw.
                    if (row.RowState != DataRowState.Deleted)
                    {
                        string empId = row[Const.W_SiEmp_Person.PERSONALID].ToString().Trim();
                        // The localized label key is LM0001 followed by the row's code value.
                        row[Const.Compute_Columname] = GARRERIAMain.MsgManager.Localize(Const.LM0001 + row[StringTable.Get(3724)].ToString());

                        // Writes month/year without zero padding, e.g. a start date of 7 March
                        // 2015 gives "3/2015".
                        if (row[Const.W_SiEmp_Person.STARTDATE] != null && row[Const.W_SiEmp_Person.STARTDATE] != System.DBNull.Value)
                        {
                            row[Const.W_Tra_Contract_Insurance.CONTRACTKEYDATE] = DateTime.Parse(row[Const.W_SiEmp_Person.STARTDATE].ToString()).Month.ToString() + "/" + (DateTime.Parse(row[Const.W_SiEmp_Person.STARTDATE].ToString()).Year.ToString());
                        }

                        row[StringTable.Get(78512)] = row[StringTable.Get(1110)].ToString().Trim().ToUpper();
                        // A null birthdate makes Convert.ToDateTime throw, and the catch below
                        // rethrows it. The formatted text must have at least eight characters,
                        // since each of the first eight goes into its own DDMMYYYY1..8 column.
                        DateTime date = System.Convert.ToDateTime(row[Const.W_SiEmp_Person.BIRTHDATE]);
                        string fecha = date.ToString(StringTable.Get(26117));
                        row[Const.W_SiEmp_Person.BIRTHDATE + Const.DDMMYYYY1] = fecha.Substring(0, 1);
                        row[Const.W_SiEmp_Person.BIRTHDATE + Const.DDMMYYYY2] = fecha.Substring(1, 1);
                        row[Const.W_SiEmp_Person.BIRTHDATE + Const.DDMMYYYY3] = fecha.Substring(2, 1);
                        row[Const.W_SiEmp_Person.BIRTHDATE + Const.DDMMYYYY4] = fecha.Substring(3, 1);
                        row[Const.W_SiEmp_Person.BIRTHDATE + Const.DDMMYYYY5] = fecha.Substring(4, 1);
                        row[Const.W_SiEmp_Person.BIRTHDATE + Const.DDMMYYYY6] = fecha.Substring(5, 1);
                        row[Const.W_SiEmp_Person.BIRTHDATE + Const.DDMMYYYY7] = fecha.Substring(6, 1);
                        row[Const.W_SiEmp_Person.BIRTHDATE + Const.DDMMYYYY8] = fecha.Substring(7, 1);

                        // Rows whose code equals "Q0306" get the X mark in the GENDER column; all
                        // other rows get it in GENDERFNFL.
                        if (row[StringTable.Get(3724)].ToString().Equals("Q0306"))
                        {
                            row[Const.W_SiEmp_Person.GENDER] = Const.CHARACTER_X;
                        }
                        else
                        {
                            row[Const.W_SiEmp_Person.GENDERFNFL] = Const.CHARACTER_X;
                        }

                        // Copies up to eight characters of the join date text into numbered
                        // columns; e.g. "2015" fills only columns 1 to 4 and leaves 5 to 8
                        // untouched.
                        string empDateField = row[Const.T_Hr_Employee.JOINDATE].ToString();
                        int count = empDateField.Length;
                        if (count > 8)
                        {
                            count = 8;
                        }
                        for (int i = 0; i < count; i = i + 1)
                        {
                            var col = (i + 1).ToString();
                            row[StringTable.Get(236129) + col] = empDateField.Substring(i, 1);
                        }

                        // Uses the same eight-character split as the birthdate, here taking the
                        // date from the WORKEMAIL column and writing it into the A08ISSUEDATE
                        // columns.
                        date = System.Convert.ToDateTime(row[Const.T_Hr_Employee.WORKEMAIL]);
                        string eymd = date.ToString(StringTable.Get(26117));
                        row[Const.W_Hr_Contract.A08ISSUEDATE + Const.DDMMYYYY1] = eymd.Substring(0, 1);
                        row[Const.W_Hr_Contract.A08ISSUEDATE + Const.DDMMYYYY2] = eymd.Substring(1, 1);
                        row[Const.W_Hr_Contract.A08ISSUEDATE + Const.DDMMYYYY3] = eymd.Substring(2, 1);
                        row[Const.W_Hr_Contract.A08ISSUEDATE + Const.DDMMYYYY4] = eymd.Substring(3, 1);
                        row[Const.W_Hr_Contract.A08ISSUEDATE + Const.DDMMYYYY5] = eymd.Substring(4, 1);
                        row[Const.W_Hr_Contract.A08ISSUEDATE + Const.DDMMYYYY6] = eymd.Substring(5, 1);
                        row[Const.W_Hr_Contract.A08ISSUEDATE + Const.DDMMYYYY7] = eymd.Substring(6, 1);
                        row[Const.W_Hr_Contract.A08ISSUEDATE + Const.DDMMYYYY8] = eymd.Substring(7, 1);

                        // Copies up to six characters of this value into numbered columns, using
                        // the same pattern as the join date with a limit of six.
                        string STARTMONTH = row[StringTable.Get(49119)].ToString();
                        int dem = STARTMONTH.Length;

                        if (dem > 6)
                            dem = 6;

                        for (int j = 0; j < dem; j += 1)
                        {
                            string col = (j + 1).ToString();
                            row[StringTable.Get(236498) + col] = STARTMONTH.Substring(j, 1);

                        }

                        string empHealth = row[StringTable.Get(49032)].ToString();
                        // Split always returns at least one element. With several parts, e.g.
                        // "A!B!C", the last part "C" fills all three columns; text without '!'
                        // fills only the two name columns and leaves HEALTHID unset.
                        string[] arrEmpHealth = empHealth.Split(new char[] { System.Convert.ToChar("!") });
                        if (arrEmpHealth.Length > 1)
                        {
                            row[Const.W_Hr_Emp_Family_Info.HEALTHNAME] = arrEmpHealth[arrEmpHealth.Length - 1];
                            row[Const.W_Hr_Emp_Family_Info.NAME] = arrEmpHealth[arrEmpHealth.Length - 1];
                            row[Const.W_Hr_Emp_Family_Info.HEALTHID] = arrEmpHealth[arrEmpHealth.Length - 1];
                        }
                        else if (arrEmpHealth.Length == 1)
                        {
                            row[Const.W_Hr_Emp_Family_Info.HEALTHNAME] = arrEmpHealth[0];
                            row[Const.W_Hr_Emp_Family_Info.NAME] = arrEmpHealth[0];
                        }

                        row.EndEdit();
                        // AcceptChanges marks the rewritten row as unchanged, so the computed
                        // values are not treated as pending edits.
                        row.AcceptChanges();

                    }

                }               
                #region dem record tu querry
                // Single-row case: the row's personal id drives the history lookup and the
                // subreport layout.
                if (this.DataTable.Rows.Count == 1)
                {
                    DIS_INS_YEARLY = 0;
                    BasicSalary = 0;
                    type_report = this.DataTable.Rows[0][Const.W_SiEmp_Person.PERSONALID].ToString();

                    // Adds that employee's insurance history as of today into ds; the yearly value
                    // comes back through the out parameter.
                    Hr_Insurance_History_Company.GetInsuranceAllHistory(GARRERIAMain, ref ds, type_report, DateTime.Today, out DIS_INS_YEARLY);
                    // With no salary on the row, salary becomes basic salary times PAYROLLAMT;
                    // e.g. basic 1,490,000 and amount 2.5 gives 3,725,000.
                    if (this.DataTable.Rows[0][Const.Hr_Ins_Salary.SALARY] == null || this.DataTable.Rows[0][Const.Hr_Ins_Salary.SALARY] == System.DBNull.Value)
                    {
                        BasicSalary = Si_Ins_Employee.GetBasicSalary(GARRERIAMain, DateTime.Today);
                        decimal Amt = System.Convert.ToDecimal(this.DataTable.Rows[0][Const.UI_Han_PrintPaySlipMonthView.PAYROLLAMT]);
                        this.DataTable.Rows[0][Const.Hr_Ins_Salary.SALARY] = BasicSalary * Amt;
                        this.DataTable.Rows[0]["BASICSALARY"] = BasicSalary;
                    }
                    
                }
                else
                {
                    // For zero or several rows, type_report is cleared and a table is loaded with
                    // an empty personal id, so the history table still exists for binding.
                    type_report = string.Empty;

                    sql = StringTable.Get(236663) + GARRERIAMain.BuildParameterName(Const.W_SiEmp_Person.PERSONALID) + StringTable.Get(237473);
                    DbCommand aDbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(aDbCommand, Const.W_SiEmp_Person.PERSONALID, DbType.String, string.Empty);
                    GARRERIAMain.DbMain.LoadDataSet(aDbCommand, ds, StringTable.Get(199045));
                }
                #endregion
            }
            catch (Exception)
            {
                // Rethrows the original exception with its stack trace intact.
                throw;
            }
        }
        /// <summary>
        /// Reads the whole file into memory and writes the bytes into the row whose employee number
        /// matches numb; missing files are ignored.
        /// </summary>
        private void GetImage(decimal numb, string sFileName)
        {
            if (Functions.FileExists(sFileName) == true)
            {
                FileStream str = File.OpenRead(sFileName);
                try
                {
                    // The array is sized to the file length (Length - 1 + 1 equals Length).
                    byte[] ImageData = new byte[str.Length - 1 + 1]; //Khởi tạo kích thước mảng ImageData theo kích thước của File
                    int bytesRead = str.Read(ImageData, 0, (int)str.Length);
                    str.Close();

                    //Hàm gán file vào Database ---------------------------
                    string sSql = string.Empty;
                    sSql = StringTable.Get(65115) + GARRERIAMain.BuildParameterName(StringTable.Get(65220)) + StringTable.Get(65253) + GARRERIAMain.BuildParameterName(Const.T_Hr_Employee.EMPLOYEENO);
                    DbCommand UpdateFileCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                    GARRERIAMain.DbMain.AddInParameter(UpdateFileCommand, Const.UI_Emp_Employee_Note.PICTURE, DbType.Binary, ImageData);
                    // numb is bound with DbType.String, so it is converted to text.
                    GARRERIAMain.DbMain.AddInParameter(UpdateFileCommand, StringTable.Get(65319), DbType.String, numb);
                    int a = GARRERIAMain.DbMain.ExecuteNonQuery(UpdateFileCommand);
                }
                finally
                {
                    // The stream is closed again here so it is released even if the database
                    // update throws; a second Close is allowed on a FileStream.
                    str.Close();
                }

            }
        }

        /// <summary>
        /// Reads the stored bytes for employee number numb into a new temp file and returns its
        /// path, or an empty string when no row or a DBNull value comes back.
        /// </summary>
        private string Getpath(decimal numb)
        {
            string str;
            str = StringTable.Get(65332) + GARRERIAMain.BuildParameterName(Const.T_Hr_Employee.EMPLOYEENO);
            DbCommand ReadPathCommand = GARRERIAMain.DbMain.GetSqlStringCommand(str);
            GARRERIAMain.DbMain.AddInParameter(ReadPathCommand, Const.T_Hr_Employee.EMPLOYEENO, DbType.String, numb);
            object imageData = GARRERIAMain.DbMain.ExecuteScalar(ReadPathCommand);

            if (imageData != null)
            {
                if (imageData != System.DBNull.Value)
                {
                    byte[] imagesByte = (byte[])imageData;

                    string file = Functions.GetTempFilePathWithExtension(Const.BLANK_SPACE);
                    FileStream fs = new FileStream(file, FileMode.Create, FileAccess.Write);
                    fs.Write(imagesByte, 0, imagesByte.Length);
                    fs.Close();

                    return file;
                }
            }
            return string.Empty;
        }
        /// <summary>
        /// Only the insurance history subreport name is handled; any other subreport is left as it
        /// is.
        /// </summary>
        public override void SetSubReport(XRSubreport subrpt)
        {

            decimal numb;
            string sql = string.Empty;
            DbCommand dbCommand = null;

            if (subrpt.Name == Const.UI_Tra_EmpTransSourceKey.REPORTHISTORYINSURANCE01)
            {
                sql = StringTable.Get(78634) + GARRERIAMain.BuildParameterName(StringTable.Get(51618)) + StringTable.Get(78766);
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, StringTable.Get(51618), DbType.String, StringTable.Get(199045));
                // The first row's employee number selects whose stored file is extracted.
                DataTable data1 = GARRERIAMain.DbMain.LoadDataTable(dbCommand, StringTable.Get(199045));

                if (data1.Rows.Count > 0)
                {
                    numb = System.Convert.ToDecimal(data1.Rows[0][Const.T_Hr_Employee.EMPLOYEENO]);
                    string path = Getpath(numb);
                    // An empty path from Getpath makes File.GetLastWriteTimeUtc throw
                    // ArgumentException. The timestamp taken here is compared after the subreport
                    // is built.
                    DateTime lastWriteTime = File.GetLastWriteTimeUtc(path);

                    // A non-empty type_report selects one layout key and passes the id; otherwise
                    // the other key is used with an empty id.
                    if (type_report != null && type_report != string.Empty)
                    {
                        rpt_subreport_Insurance_History = new Rpt_Hr_Insurance_History(GARRERIAMain, "SUBREPORTHISTORYINSURANCE", path, IntConstants.Get(64512), type_report);
                    }
                    else
                    {
                        rpt_subreport_Insurance_History = new Rpt_Hr_Insurance_History(GARRERIAMain, "SUBREPORTHISTORYINSURANCE", path, IntConstants.Get(64508), string.Empty);
                    }

                    // If the file changed while the subreport was created, its current bytes are
                    // written back to the database before the temp file is deleted.
                    if (DateTime.Compare(lastWriteTime, File.GetLastWriteTimeUtc(path)) != 0)
                    {
                        GetImage(numb, path);
                    }
                    // The temp file is deleted in both cases before the subreport runs.
                    Functions.FileDelete(path);
                    rpt_subreport_Insurance_History.RunReport();
                    subrpt.ReportSource = rpt_subreport_Insurance_History;
                }
            }
        }
        public override void SetDataSource()
        {
            // DataMember picks the main table by name, since ds may also hold history tables.
            this.DataSource = this.ds;
            this.DataMember = this.tablename;
        }
        /// <summary>
        /// Splits the number's text on the first character of CHARACTER_ONEBLANK and keeps the part
        /// at index CONST_INT_1. It then inserts the string-table text once for every character of
        /// the full number text, at positions from count down to 1.
        /// </summary>
        public string GetNumber(decimal num)
        {
            string numberText;

            char[] separator = Const.CHARACTER_DOT.ToCharArray();
            separator[Const.CONST_INT_0] = System.Convert.ToChar(Const.CHARACTER_ONEBLANK);

            numberText = num.ToString();
            numberText = numberText.Split(separator)[Const.CONST_INT_1];

            for (int i = 0, count = num.ToString().Length; i < count; i += 1)
            {
                numberText = numberText.Insert(count - i, StringTable.Get(4915));

            }

            return numberText;
        }

        protected override string GetParameter(string paraname)
        {
            // Five parameters come from system variables (trimmed), the web parameter from the
            // resource manager, and the computed column from today's date; unknown names return
            // "".
            switch (paraname)
            {
                case Const.W_Hr_WorkFlow_EmpAssessandReward2.DEPARTMENTDESC:
                    return GARRERIAMain.SystemVars.GetSystemVar(Const.W_Hr_WorkFlow_EmpAssessandReward2.DEPARTMENTDESC).ToString().Trim();
                case Const.Hr_Emp_FnF_Rpt01.REGION_PRESENT:
                    return GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19399)).ToString().Trim();
                case Const.Hr_Emp_FnF_Rpt01.REGION_PERMANENT:
                    return GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19414)).ToString().Trim();
                case Const.Hr_Emp_FnF_Rpt01.REGION_PLACEOFBIRTH:
                    return GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19439)).ToString().Trim();
                case Const.Hr_Emp_FnF_Rpt01.COMPANYADDRESS:
                    return GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19446)).ToString().Trim();
                case Const.Hr_Emp_FnF_Rpt01.COMPANYWEB:
                    return GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(65477), StringTable.Get(65477));
                case Const.Hr_HU0025B.COMPUTE_COLUMNNAME:
                    {
                        // Joins the localized day, month and year labels with today's values,
                        // putting the string-table text between every piece; the values are not
                        // zero padded, e.g. 7 March gives "7" and "3".
                        string[] peri = new string[11];
                        peri[0] = GARRERIAMain.MsgManager.Localize(Const.MSG_DATE);
                        peri[1] = StringTable.Get(4915);
                        peri[2] = System.DateTime.Today.Day.ToString();
                        peri[3] = StringTable.Get(4915);
                        peri[4] = GARRERIAMain.MsgManager.Localize(Const.MSG_MONTH);
                        peri[5] = StringTable.Get(4915);
                        peri[6] = System.DateTime.Today.Month.ToString();
                        peri[7] = StringTable.Get(4915);
                        peri[8] = GARRERIAMain.MsgManager.Localize(Const.MSG_YEAR);
                        peri[9] = StringTable.Get(4915);
                        peri[10] = System.DateTime.Today.Year.ToString();

                        return string.Concat(peri);
                    }
                default:
                    return "";
            }
        }
        /// <summary>
        /// Lists the same seven names that GetParameter handles, in the same order as its cases.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList parameterNames = new ArrayList();

            int Wa_Hr_WorkFlow_EmpAssessandReward2 = parameterNames.Add(Const.W_Hr_WorkFlow_EmpAssessandReward2.DEPARTMENTDESC);
            int Hr_Emp_FnF_Rpt01 = parameterNames.Add(Const.Hr_Emp_FnF_Rpt01.REGION_PRESENT);
            int Hr_Emp_FnF_Rpt01_1 = parameterNames.Add(Const.Hr_Emp_FnF_Rpt01.REGION_PERMANENT);
            int Hr_Emp_FnF_Rpt01_2 = parameterNames.Add(Const.Hr_Emp_FnF_Rpt01.REGION_PLACEOFBIRTH);
            int Hr_Emp_FnF_Rpt01_3 = parameterNames.Add(Const.Hr_Emp_FnF_Rpt01.COMPANYADDRESS);
            int Hr_Emp_FnF_Rpt01_4 = parameterNames.Add(Const.Hr_Emp_FnF_Rpt01.COMPANYWEB);
            int Hr_HU0025B_0 = parameterNames.Add(Const.Hr_HU0025B.COMPUTE_COLUMNNAME);

            return parameterNames;
        }
        
        #endregion
        #region Dispose
        /// <summary>
        /// Disposes the container only for explicit disposal, then lets the base report release its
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
        /// Creates only the component container; no report controls are set up here.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
