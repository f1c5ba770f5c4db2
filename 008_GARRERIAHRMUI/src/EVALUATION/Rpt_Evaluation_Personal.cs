/*
 * Builds a personal evaluation report on top of TransactionOutput. LoadData assembles SQL text
 * from Sql.EVALUATE fragments and parameter names, choosing one of four query shapes: by key, by
 * report period, by employee list, or none of these. It fills the shared DataSet and adjusts each
 * row, and SetDataSource binds the report to that table. GetPrarameterList and GetParameter supply
 * the header texts. For one named sub-report, SetSubReport writes a stored image to a temp file,
 * builds a detail report over it, stores the image back if the file changed, then deletes the
 * file.
 */
using System;
using System.Data;
using System.Collections;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;


using System.Data.Common;
using zkemkeeper;
using System.Windows.Forms;
namespace GARRERIA.HRMUI.EVALUATION
{
    /// <summary>
    /// Personal evaluation report
    /// </summary>
    public class Rpt_Evaluation_Personal : GARRERIA.Base.Forms.TransactionOutput
    {
        /// <summary>
        /// Filled by LoadData and bound as the report's DataSource by SetDataSource; each reload
        /// clears this same object instead of replacing it, so the binding stays valid. Only the
        /// two parameterised constructors create it.
        /// </summary>
        System.Data.DataSet eva_evaluate_On_Year_print;
        /// <summary>
        /// When this is non-null and its text is non-empty, LoadData filters by it as a string
        /// parameter, and SetSubReport passes it on to the detail report.
        /// </summary>
        private object mPr_Key;
        /// <summary>
        /// Set by SetSubReport to the detail report it builds, then assigned as that sub-report's
        /// ReportSource.
        /// </summary>
        public GARRERIA.Base.Forms.TransactionOutput rpt_subreport_Insurance_History;
        private System.ComponentModel.IContainer components = null;

         /// <summary>
         /// Pasted straight into the SQL text between the "in" fragment and a closing parenthesis,
         /// so it must already be in SQL list form; it is only read when no key and no ReportPeriod
         /// are set.
         /// </summary>
         private string mList_Employee = string.Empty;
        //Biến lưu list nhân viên
        /// <summary>
        /// Biến lưu Ngày Bắt đầu
        /// </summary>
         private DateTime mStart_Date = DateTime.Today;
        //Biến lưu ngày kết thúc
        /// <summary>
        /// Biến lưu Ngày Kết thúc
        /// </summary>
         private DateTime mEnd_Date = DateTime.Today;

        /// <summary>
        /// Initializes a new instance of the <see cref="Rpt_Evaluation_Personal"/> class.
        /// </summary>
        public Rpt_Evaluation_Personal()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Creates the DataSet but loads nothing; the key stays null, the employee list stays empty
        /// and both dates stay today until RunReport is called.
        /// </summary>
        public Rpt_Evaluation_Personal(GARRERIAMain garreriaMain, DataTable datatable, string tablename, string filename, int numberblank)
            : base(garreriaMain, null, datatable, tablename, filename, numberblank)
        {
            eva_evaluate_On_Year_print = new DataSet();
        }

        /// <summary>
        /// The filter fields are stored before LoadData runs, because LoadData reads them to choose
        /// its query.
        /// </summary>
        public Rpt_Evaluation_Personal(GARRERIAMain garreriaMain, DataTable datatable, string tablename, string filename, int numberblank, object pr_key, string list_employee, DateTime start_date, DateTime end_date)
            : base(garreriaMain, null, datatable, tablename, filename, numberblank)
        {
            mPr_Key = pr_key;
            mList_Employee = list_employee;
            mStart_Date = start_date;
            mEnd_Date = end_date;

            eva_evaluate_On_Year_print = new DataSet();

            // Loading must come before SetDataSource, since binding uses the DataSet filled here,
            // and SetParameter follows once data is bound.
            LoadData();
            SetDataSource();
            SetParameter();
        }

        /// <summary>
        /// Runs the report.
        /// </summary>
        public override void RunReport()
        {
            // Reloads with whatever key, list, dates and ReportPeriod the instance currently
            // holds, repeating the constructor's order.
            LoadData();
            SetDataSource();
            SetParameter();
        }

        /// <summary>
        /// Load data
        /// </summary>
        protected void LoadData()
        {

            try
            {
                // Clearing keeps earlier rows from mixing with the new result when the report is
                // run more than once.
                if (eva_evaluate_On_Year_print != null)
                {
                    eva_evaluate_On_Year_print.Clear();
                }

                string sqlCommand = string.Empty;
                DbCommand aDbCommand = null;

                // Key branch: the rows between mStart_Date and mEnd_Date for the one key, passed
                // as text under the same name as the where_ind fragment.
                if (mPr_Key != null && mPr_Key.ToString() != string.Empty)
                {
                    string[] s = { Sql.EVALUATE.ind_append_task_sql_where_all,
                                   GARRERIAMain.BuildParameterName(Sql.EVALUATE.DateStart),
                                   Sql.EVALUATE.ind_append_task_sql_where_date,
                                   GARRERIAMain.BuildParameterName(Sql.EVALUATE.DateEnd),
                                   Sql.EVALUATE.ind_append_task_sql_where_empid,
                                   GARRERIAMain.BuildParameterName(Sql.EVALUATE.ind_append_task_sql_where_ind) };

                    sqlCommand = string.Concat(s);


                    aDbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                    GARRERIAMain.DbMain.AddInParameter(aDbCommand, Sql.EVALUATE.DateStart, DbType.Date, mStart_Date);

                    GARRERIAMain.DbMain.AddInParameter(aDbCommand, Sql.EVALUATE.DateEnd, DbType.Date, mEnd_Date);

                    GARRERIAMain.DbMain.AddInParameter(aDbCommand, Sql.EVALUATE.ind_append_task_sql_where_ind, DbType.String, mPr_Key.ToString());
                }
                else if (ReportPeriod != null)
                {
                    // Period branch: mFilterString is split on commas and only the pieces at even
                    // indexes are read, so for five pieces only 0, 2 and 4 are checked. Each piece
                    // joins every group whose field fragment it contains, so one piece can land in
                    // more than one group.
                    var _filterStrings = Functions.ParseStringbySymbol(mFilterString, Sql.STRING.Comma);
                    string filterString_ind = string.Empty;
                    string filterString_cat = string.Empty;
                    string filterString_nat = string.Empty;
                    for (int i = 0; i < _filterStrings.Length; i = i + 2)
                    {
                        var _filterString = _filterStrings[i];

                        if (_filterString.IndexOf(Sql.EVALUATE.ind_append_task_sql_where_cat) > -1)
                            filterString_cat = string.Concat(filterString_cat, _filterString, Sql.STRING.CommaSymbol);
                        if (_filterString.IndexOf(Sql.EVALUATE.ind_append_task_sql_where_ind) > -1)
                            filterString_ind = string.Concat(filterString_ind, _filterString, Sql.STRING.CommaSymbol);
                        if (_filterString.IndexOf(Sql.EVALUATE.ind_append_task_sql_where_nat) > -1)
                            filterString_nat = string.Concat(filterString_nat, _filterString, Sql.STRING.CommaSymbol);
                    }
                    // Each appended piece is followed by a separator, so one trailing character is
                    // cut from the joined group.
                    if (filterString_cat.Length > 0)
                        filterString_cat = filterString_cat.Substring(0, filterString_cat.Length - 1);

                    if (filterString_ind.Length > 0)
                    {
                        filterString_ind = filterString_ind.Substring(0, filterString_ind.Length - 1);
                        // The ind and nat groups have their field fragment swapped for the _sd
                        // form; the cat group keeps its text as written.
                        filterString_ind = filterString_ind.Replace(Sql.EVALUATE.ind_append_task_sql_where_ind, Sql.EVALUATE.ind_append_task_sql_where_ind_sd);
                    }
                    if (filterString_nat.Length > 0)
                    {
                        filterString_nat = filterString_nat.Substring(0, filterString_nat.Length - 1);
                        filterString_nat = filterString_nat.Replace(Sql.EVALUATE.ind_append_task_sql_where_nat, Sql.EVALUATE.ind_append_task_sql_where_nat_sd);
                    }

                    // Empty groups are marked with Sql.STRING.NullString, and the checks below
                    // compare against that marker rather than against length.
                    if (filterString_cat.Length == 0)
                        filterString_cat = Sql.STRING.NullString;

                    if (filterString_ind.Length == 0)
                        filterString_ind = Sql.STRING.NullString;

                    if (filterString_nat.Length == 0)
                        filterString_nat = Sql.STRING.NullString;

                    // Base query for the period branch; the group conditions are appended after
                    // the filter fragment.
                    string[] s = { Sql.EVALUATE.ind_append_task_sql_where,
                                   GARRERIAMain.BuildParameterName(Sql.EVALUATE.DateStart),
                                   Sql.EVALUATE.ind_append_task_sql_where_date_filter,
                                   GARRERIAMain.BuildParameterName(Sql.EVALUATE.DateEnd),
                                   Sql.EVALUATE.ind_append_task_sql_where_filter };
                    sqlCommand = string.Concat(s);

                    // Each non-empty group is appended followed by the and-fragment, in the order
                    // ind, cat, nat.
                    if (filterString_ind != Sql.STRING.NullString)
                        sqlCommand = string.Concat(sqlCommand, filterString_ind, Sql.EVALUATE.ind_append_task_sql_where_and);
                    if (filterString_cat != Sql.STRING.NullString)
                        sqlCommand = string.Concat(sqlCommand, filterString_cat, Sql.EVALUATE.ind_append_task_sql_where_and);
                    if (filterString_nat != Sql.STRING.NullString)
                        sqlCommand = string.Concat(sqlCommand, filterString_nat, Sql.EVALUATE.ind_append_task_sql_where_and);

                    // With no groups only the marker is appended; otherwise one and-fragment
                    // length is cut from the end. For groups ind and nat the text ends "ind AND
                    // nat AND", and the last AND is removed.
                    if (filterString_ind == Sql.STRING.NullString && filterString_cat == Sql.STRING.NullString && filterString_nat == Sql.STRING.NullString)
                        sqlCommand = string.Concat(sqlCommand, Sql.STRING.NullString);
                    else
                        sqlCommand = sqlCommand.Substring(0, sqlCommand.Length - Sql.EVALUATE.ind_append_task_sql_where_and.Length);

                    // The closing fragment is added in every period case, with or without groups.
                    sqlCommand = string.Concat(sqlCommand, Sql.EVALUATE.ind_append_task_sql_where_end);


                    aDbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                    // Both date parameters in this branch take ReportPeriod.DayEnd.
                    GARRERIAMain.DbMain.AddInParameter(aDbCommand, Sql.EVALUATE.DateStart, DbType.Date, ReportPeriod.DayEnd);

                    GARRERIAMain.DbMain.AddInParameter(aDbCommand, Sql.EVALUATE.DateEnd, DbType.Date, ReportPeriod.DayEnd);
                }
                else
                {
                    // List branch: a date range plus an "in (...)" clause built from
                    // mList_Employee; no key parameter is added.
                    if (mList_Employee != null && mList_Employee != string.Empty)
                    {
                        string[] s = { Sql.EVALUATE.ind_append_task_sql_where_all_2,
                                       GARRERIAMain.BuildParameterName(Sql.EVALUATE.DateStart),
                                       Sql.BasicAnd,
                                       GARRERIAMain.BuildParameterName(Sql.EVALUATE.DateEnd),
                                       Sql.EVALUATE.ind_append_task_sql_where_ind_in,
                                       mList_Employee,
                                       Sql.ClosedParenthesis };

                        sqlCommand = string.Concat(s);

                        aDbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                        GARRERIAMain.DbMain.AddInParameter(aDbCommand, Sql.EVALUATE.DateStart, DbType.Date, mStart_Date);

                        GARRERIAMain.DbMain.AddInParameter(aDbCommand, Sql.EVALUATE.DateEnd, DbType.Date, mEnd_Date);

                    }
                    else
                    {
                        // Fallback branch: a date range plus the empid_1 condition, with the key
                        // parameter bound to an empty string.
                        string[] s = { Sql.EVALUATE.ind_append_task_sql_where_all_1,
                                       GARRERIAMain.BuildParameterName(Sql.EVALUATE.DateStart),
                                       Sql.BasicAnd,
                                       GARRERIAMain.BuildParameterName(Sql.EVALUATE.DateEnd),
                                       Sql.EVALUATE.ind_append_task_sql_where_empid_1,
                                       GARRERIAMain.BuildParameterName(Sql.EVALUATE.ind_append_task_sql_where_ind) };

                        sqlCommand = string.Concat(s);


                        aDbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                        GARRERIAMain.DbMain.AddInParameter(aDbCommand, Sql.EVALUATE.DateStart, DbType.Date, mStart_Date);

                        GARRERIAMain.DbMain.AddInParameter(aDbCommand, Sql.EVALUATE.DateEnd, DbType.Date, mEnd_Date);

                        GARRERIAMain.DbMain.AddInParameter(aDbCommand, Sql.EVALUATE.ind_append_task_sql_where_ind, DbType.String, string.Empty);
                    }

                }

                // The inherited DataTable is cleared before the load and then pointed at the
                // freshly loaded table of the same name.
                if (DataTable != null)
                {
                    DataTable.Clear();
                }

                GARRERIAMain.DbMain.LoadDataSet(aDbCommand, eva_evaluate_On_Year_print, tablename);
                // Rows are read by the name in tablename, so the query must produce a table under
                // that name.
                DataTable = eva_evaluate_On_Year_print.Tables[tablename];

                int row_count = DataTable.Rows.Count;
                // Rows already marked deleted are skipped. For the rest, Empname is replaced with
                // localized text keyed by "ParamRes_" plus Empcode, and Dep_Code gets DepCode
                // trimmed and upper-cased: " hr01 " becomes "HR01".
                foreach (DataRow drv in DataTable.Rows)
                {
                    if (drv.RowState != DataRowState.Deleted)
                    {

                        string strPE_ID = drv[Sql.EVALUATE.ind_append_task_sql_where_ind].ToString().Trim();
                        drv[Sql.Empname] = GARRERIAMain.MsgManager.Localize(string.Concat("ParamRes_", drv[Sql.Empcode].ToString()));
                        drv[Sql.EVALUATE.Dep_Code] = drv[Sql.DepCode].ToString().Trim().ToUpper();

                        // Accepting changes keeps these display edits from staying as pending row
                        // modifications.
                        drv.EndEdit();
                        drv.AcceptChanges();
                    }
                }
            }


            catch (Exception)
            {
                // A bare throw passes the original exception and stack trace up to the constructor
                // or RunReport caller.
                throw;
            }
        }

        /// <summary>
        /// Stores a file's bytes under the given key with an update statement; it does nothing if
        /// the file does not exist. The file is read whole into memory, and its length goes through
        /// Convert.ToInt32, which throws OverflowException above Int32.MaxValue.
        /// </summary>
        private void Upload_Image(decimal file_SID, string file_name)
        {
            if (GARRERIA.Base.Utilities.Functions.FileExists(file_name))
            {
                System.IO.FileStream fs = System.IO.File.OpenRead(file_name);
                try
                {
                    // Create a byte array of file stream length
                    byte[] ImageData = new byte[System.Convert.ToInt32(fs.Length)];
                    //Read block of bytes from stream into the byte array
                    int byteCount = fs.Read(ImageData, 0, System.Convert.ToInt32(fs.Length));
                    //Insert the picture into database
                    fs.Close();
                    string sqlCommand = string.Empty;
                    // The statement is the UploadImage fragment, the image column parameter name,
                    // the where fragment and the Pr_Key parameter name, joined in that order.
                    sqlCommand = string.Concat(Sql.EVALUATE.UploadImage, GARRERIAMain.BuildParameterName(Sql.EVALUATE.ImageColumn), Sql.EVALUATE.UploadImageWhere, GARRERIAMain.BuildParameterName(Sql.EVALUATE.Pr_Key));
                    // create the command object and set its parameters
                    DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, Sql.STRING.Image, DbType.Binary, ImageData);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, Sql.EVALUATE.UploadPr_Key, DbType.Decimal, file_SID);
                    // The affected-row count is not checked; a key that matches no row leaves the
                    // database unchanged without an error.
                    int nRowInserted = GARRERIAMain.DbMain.ExecuteNonQuery(dbCommand);

                }
                finally
                {
                    // The finally still closes the stream if the read or the database call throws;
                    // Close on a stream already closed above has no further effect.
                    fs.Close();
                }
            }
        }

        private string FTP_Dir = string.Empty;


        /// <summary>
        /// Reads the image for one key with ExecuteScalar. For null or DBNull it returns an empty
        /// string; otherwise it writes the bytes to a new temp file with the jpg extension and
        /// returns that path, which the caller must delete.
        /// </summary>
        private string LoadImageBySID(decimal file_SID)
        {
            string sqlCommand = string.Empty;
            sqlCommand = string.Concat(Sql.EVALUATE.LoadImageBySID, GARRERIAMain.BuildParameterName(Sql.EVALUATE.Pr_Key));
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, Sql.EVALUATE.Pr_Key, DbType.Decimal, file_SID);
            object objImage = GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
            if (objImage != null)
            {
                if (objImage != System.DBNull.Value)
                {
                    byte[] ImageData = (byte[])objImage;
                    //Read block of bytes from stream into the byte array
                    string fn = Functions.GetTempFilePathWithExtension(Sql.EVALUATE.jpg);
                    // FileMode.Create makes a new file or overwrites an existing one at that path.
                    System.IO.FileStream fs = new System.IO.FileStream(fn, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                    fs.Write(ImageData, 0, (int)ImageData.Length);
                    fs.Close();
                    return fn;
                }
            }
            return string.Empty;
        }


        /// <summary>
        /// Sets the sub report.
        /// </summary>
        public override void SetSubReport(DevExpress.XtraReports.UI.XRSubreport subrpt)
        {
            //receive Empid
            decimal file_SID = 0M;
            string sqlCommand = string.Empty;
            DbCommand aDbCommand = null;
            // Only the sub-report whose name equals SubRpt_MonthRecord is handled; any other
            // sub-report is left unchanged.
            if (subrpt.Name == Sql.EVALUATE.SubRpt_MonthRecord)
            {
                sqlCommand = string.Empty;
                // The query is the GetMAXPr_key fragment, the Empid parameter name and the closing
                // fragment; its Empid value is the Sql.EVALUATE.DataTable constant.
                sqlCommand = string.Concat(Sql.EVALUATE.GetMAXPr_key, GARRERIAMain.BuildParameterName(Sql.STRING.Empid), Sql.EVALUATE.GetMAXPr_key_End);
                aDbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                GARRERIAMain.DbMain.AddInParameter(aDbCommand, Sql.STRING.Empid, DbType.String, Sql.EVALUATE.DataTable);
                System.Data.DataTable dt3 = GARRERIAMain.DbMain.LoadDataTable(aDbCommand, Sql.EVALUATE.DataTable);
                // With no rows nothing is built, and the sub-report keeps whatever source it
                // already had.
                if (dt3.Rows.Count > 0)
                {
                    file_SID = System.Convert.ToDecimal(dt3.Rows[0][Sql.EVALUATE.Pr_Key]);
                    string file_name = this.LoadImageBySID(file_SID);


                    // The write time is taken before the detail report is constructed, so any
                    // change to the file during construction can be detected afterwards.
                    System.DateTime check_File_write_time = System.IO.File.GetLastWriteTimeUtc(file_name);

                    // The detail report gets the key when one is set, and an empty string
                    // otherwise.
                    if ((mPr_Key != null) && (mPr_Key != (object)string.Empty))
                    {
                        rpt_subreport_Insurance_History = new Rpt_Evaluation_Detail_On_Year(GARRERIAMain, Sql.EVALUATE.DataTable, file_name, 0, mPr_Key);
                    }
                    else
                    {
                        rpt_subreport_Insurance_History = new Rpt_Evaluation_Detail_On_Year(GARRERIAMain, Sql.EVALUATE.DataTable, file_name, 0, string.Empty);
                    }
                    // Only if the temp file's write time changed are its bytes stored back under
                    // the same key.
                    if (System.DateTime.Compare(check_File_write_time, System.IO.File.GetLastWriteTimeUtc(file_name)) != 0)
                    {
                        Upload_Image(file_SID, file_name);
                    }
                    // The temp file is deleted whether or not it was uploaded, before the detail
                    // report is run and attached.
                    Functions.FileDelete(file_name);
                    rpt_subreport_Insurance_History.RunReport();
                    subrpt.ReportSource = rpt_subreport_Insurance_History;
                   
                }
            }
        }


        /// <summary>
        /// Set data source
        /// </summary>
        public override void SetDataSource()
        {

            // DataMember picks the loaded table by tablename inside the shared DataSet.
            DataSource = eva_evaluate_On_Year_print;
            DataMember = tablename;
        }

        /// <summary>
        /// Define function to plit number
        /// </summary>
        public string GetNumber(decimal num)
        {
            // Takes the text before the first PointSymbol and inserts Sql.Comma every three
            // places, counting from the length of the whole number text. For 1234567 the length is
            // 7, so inserts fall at 7, 4 and 1, giving a separator after every third digit from
            // the right, trailing one included. Fractional digits are counted in that length too.
            string mystirng = num.ToString();
            char[] Chimpoint = { (char)Sql.PointSymbol };
            string[] getvalue = mystirng.Split(Chimpoint);
            string Number = getvalue[0];
            int numberChar = num.ToString().Length;
            for (int i = 0; i < numberChar; i = i + 3)
            {
                Number = Number.Insert(numberChar - i, Sql.Comma);
            }
            return Number;
        }


        /// <summary>
        /// Gets the parameter.
        /// </summary>
        /// <param name="paraname">The paraname.</param>
        /// <returns></returns>
        protected override string GetParameter(string paraname)
        {
            // Each header name in GetPrarameterList maps to a trimmed system variable or localized
            // text; any other name gives an empty string.
            switch (paraname)
            {
                case Sql.HeadDept:

                    return GARRERIAMain.SystemVars.GetSystemVar(Sql.HeadDept).ToString().Trim();
                case Sql.HeadAdd:
                    return GARRERIAMain.SystemVars.GetSystemVar(Sql.SAL_ADDRESS).ToString().Trim();
                case Sql.HeadDateday:
                    return GARRERIAMain.SystemVars.GetSystemVar(Sql.HR_HEAD3).ToString().Trim();
                case Sql.HeadDatemonth:
                    return GARRERIAMain.SystemVars.GetSystemVar(Sql.HR_HEAD4).ToString().Trim();
                case Sql.Head:
                    return GARRERIAMain.SystemVars.GetSystemVar(Sql.HR_HEAD5).ToString().Trim();
                case Sql.Head2:
                    // Head2 is localized text, and HR_HEAD2 is also given as the fallback.
                    return GARRERIAMain.ResourceManager.GetLocalizedText(Sql.HR_HEAD2, Sql.HR_HEAD2);
                case Sql.Datestring:
                    // Three localized words for day, month and year, each followed by today's
                    // value, all joined with Sql.Comma between every piece.
                    string[] str ={ GARRERIAMain.MsgManager.Localize(Sql.ParamRes_DateDateday), Sql.Comma, System.DateTime.Today.Day.ToString(), Sql.Comma, GARRERIAMain.MsgManager.Localize(Sql.ParamRes_DateMonth), Sql.Comma, System.DateTime.Today.Month.ToString(), Sql.Comma, GARRERIAMain.MsgManager.Localize(Sql.ParamRes_DateYear), Sql.Comma, System.DateTime.Today.Year.ToString() };
                    return string.Concat(str);


            }
            return "";
        }

        /// <summary>
        /// Gets the parameter list.
        /// </summary>
        /// <returns></returns>
        public override ArrayList GetPrarameterList()
        {
            // The names and their order are the report's parameters; every name here must have a
            // matching case in GetParameter or its value comes back empty.
            ArrayList parameterList = new ArrayList();
            int i = parameterList.Add(Sql.HeadDept);
            int j = parameterList.Add(Sql.HeadAdd);
            int k = parameterList.Add(Sql.HeadDateday);
            int l = parameterList.Add(Sql.HeadDatemonth);
            int m = parameterList.Add(Sql.Head);
            int n = parameterList.Add(Sql.Head2);
            int o = parameterList.Add(Sql.Datestring);

            return parameterList;
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the DataSet and the detail report are
            // not.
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
