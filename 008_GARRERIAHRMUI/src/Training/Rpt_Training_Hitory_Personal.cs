/*
 * Builds a training-history report from tb_training_history, with a per-employee detail subreport
 * that carries the employee's photo. The constructor that takes a key and an employee list loads
 * data at once. RunReport repeats the same LoadData, SetDataSource, SetParameter sequence.
 * LoadData picks one of four queries depending on whether a key, a ReportPeriod or a permission
 * list is set, fills the shared DataSet _FixedAssetDS under tablename, then rewrites the name
 * columns of each row. SetSubReport looks up the employee's par_id, writes the stored image to a
 * temporary file, may write it back, and hands the file path to the detail report.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using System.Collections;
using DevExpress.XtraReports.UI;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using DevExpress.XtraCharts;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Tools;
using GARRERIA.Base.Data;

namespace GARRERIA.HRMUI.Training
{
    public class Rpt_Training_Hitory_Personal : TransactionOutput
    {
        /// <summary>
        /// Filled by LoadData and bound by SetDataSource, so both must see the same instance; it is
        /// cleared and refilled on each load.
        /// </summary>
        private DataSet _FixedAssetDS;
        /// <summary>
        /// Employee key. When non-empty it selects the single-employee query in LoadData, and
        /// SetSubReport uses it as the pe_code for the par_id lookup.
        /// </summary>
        private object _pr_key;
        /// <summary>
        /// Starts empty; SetSubReport checks it when choosing the argument for the detail report.
        /// </summary>
        private string _fiscalyear = string.Empty;
        /// <summary>
        /// Employee codes pasted verbatim into an IN (...) clause in LoadData, so it must already
        /// be a ready-made SQL list. It is consulted only when no key and no ReportPeriod are set.
        /// </summary>
        private string Permission = string.Empty;

        private System.ComponentModel.IContainer _components = null;
        /// <summary>
        /// Created in SetSubReport and assigned as the ReportSource of the matching XRSubreport.
        /// </summary>
        public TransactionOutput rpt_subreport_Training_Hitory_Personal_Detail;

        #region Initialize and Load Data
        public Rpt_Training_Hitory_Personal()
        {
            //Required for Windows Form Designer support
            InitializeComponents();
        }
        /// <summary>
        /// Does not load anything; the caller has to call RunReport before the report has data.
        /// </summary>
        public Rpt_Training_Hitory_Personal(GARRERIAMain garreriaMain, DataTable datatable, string tablename
                        , string filename, int numberblank)
            : base(garreriaMain, null, datatable, tablename, filename, numberblank)
        {
            _FixedAssetDS = new DataSet();
        }
         /// <summary>
         /// The calls are ordered because SetDataSource binds to the DataSet that LoadData has just
         /// filled, and parameters are set last.
         /// </summary>
         public Rpt_Training_Hitory_Personal(GARRERIAMain garreriaMain, DataTable datatable, string tablename
                        , string filename, int numberblank, object pr_key, string list_employee)
            : base(garreriaMain, null, datatable, tablename, filename, numberblank)
        {
            this._pr_key = pr_key;
            this.Permission = list_employee;
            _FixedAssetDS = new DataSet();
            this.LoadData();
            this.SetDataSource();
            this.SetParameter();

        }
        public override void RunReport()
        {
            LoadData();
            SetDataSource();
            SetParameter();
        }
        /// <summary>
        /// Chooses a query by precedence: a non-empty key first, then ReportPeriod, then the
        /// Permission list, else a fallback. It loads into _FixedAssetDS and rebinds DataTable to
        /// the resulting table.
        /// </summary>
        protected void LoadData()
        {
            try
            {
                // LoadDataSet fills the same DataSet every time, so without clearing it rows from
                // an earlier run would accumulate.
                if (this._FixedAssetDS != null)
                {
                    this._FixedAssetDS.Clear();
                }
                string sql = string.Empty;
                DbCommand cmd = null;
                if (this._pr_key != null && this._pr_key.ToString() != string.Empty)
                {
                    // Both date bounds receive today's date, so only rows dated today for that
                    // employee are returned.
                    sql = "select a.* from tb_training_history a where (a.tr_date>= " + this.GARRERIAMain.BuildParameterName("tr_date_start")
                        + " and a.tr_date<=" + this.GARRERIAMain.BuildParameterName("tr_date_end")
                        + ") and a.pe_code = " + this.GARRERIAMain.BuildParameterName("pe_code");
                    cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    this.GARRERIAMain.DbMain.AddInParameter(cmd, "tr_date_start", DbType.Date, System.DateTime.Today);
                    this.GARRERIAMain.DbMain.AddInParameter(cmd, "tr_date_end", DbType.Date, System.DateTime.Today);
                    this.GARRERIAMain.DbMain.AddInParameter(cmd, "pe_code", DbType.String, this._pr_key.ToString());
                }
                else if (this.ReportPeriod != null)
                {
                    // The filter string is split on ';'. Pieces containing "Where" go into
                    // strWhere and pieces containing "pe_code" go into strFrom, each followed by a
                    // space. A piece containing both lands in both.
                    string[] strFilterList = Functions.ParseStringbySymbol(this.mFilterString, ";");
                    string strFrom = string.Empty;
                    string strWhere = string.Empty;

                    for (int iForLoop = 0; iForLoop < strFilterList.Length; iForLoop++)
                    {
                        string _currString = strFilterList[iForLoop];
                        if (_currString.IndexOf("Where") > -1)
                        {
                            strWhere = strWhere + _currString + " ";
                        }

                        if (_currString.IndexOf("pe_code") > -1)
                        {
                            strFrom = strFrom + _currString + " ";
                        }
                    }

                    if (strWhere.Length > 0)
                    {
                        // Removes the first five characters, the leading "Where", whatever follows
                        // them. Example: "Where and x = 1 " becomes " and x = 1 ". The remainder
                        // is appended directly after the date condition, so it has to start with
                        // its own connector such as and.
                        strWhere = strWhere.Substring("Where".Length, strWhere.Length - "Where".Length);
                    }

                    if (strFrom.Length > 0)
                    {
                        // Drops the trailing space and qualifies the column with the table alias.
                        // Example: "and pe_code = 'E1' " becomes "and a.pe_code = 'E1'".
                        strFrom = strFrom.Substring(0, strFrom.Length - 1);
                        strFrom = strFrom.Replace("pe_code", "a.pe_code");
                    }

                    sql = "select a.* from tb_training_history a where (a.tr_date>= " + this.GARRERIAMain.BuildParameterName("tr_date_start")
                        + " and a.tr_date<=" + this.GARRERIAMain.BuildParameterName("tr_date_end") + ") ";
                    if (strFrom != string.Empty)
                    {
                        sql = sql + strFrom + " ";
                    }
                    if (strWhere != string.Empty)
                    {
                        sql = sql + strWhere + " ";
                    }
                    // Removes the single trailing space left after the last appended fragment,
                    // before the order by is added.
                    if (strFrom != string.Empty || strWhere != string.Empty)
                    {
                        sql = sql.Substring(0, sql.Length - 1);
                    }
                    sql = sql + " order by pe_code ";
                    cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    // Both bounds use DayEnd, so only rows dated on the period's last day match.
                    this.GARRERIAMain.DbMain.AddInParameter(cmd, "tr_date_start", DbType.Date, this.ReportPeriod.DayEnd);
                    this.GARRERIAMain.DbMain.AddInParameter(cmd, "tr_date_end", DbType.Date, this.ReportPeriod.DayEnd);
                }
                else if (this.Permission != null && this.Permission != string.Empty)
                {
                    sql = "select a.* from tb_training_history a where (a.tr_date>= " + this.GARRERIAMain.BuildParameterName("tr_date_start")
                        + " and a.tr_date<=" + this.GARRERIAMain.BuildParameterName("tr_date_end")
                        + ")  and a.pe_code  in (" + this.Permission + ") order by pe_code ";
                    cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    this.GARRERIAMain.DbMain.AddInParameter(cmd, "tr_date_start", DbType.Date, System.DateTime.Today);
                    this.GARRERIAMain.DbMain.AddInParameter(cmd, "tr_date_end", DbType.Date, System.DateTime.Today);
                }
                else
                {
                    // Fallback when nothing selects employees: today's rows whose pe_code differs
                    // from the empty string.
                    sql = "select a.* from tb_training_history a where (a.tr_date>= " + this.GARRERIAMain.BuildParameterName("tr_date_start")
                        + " and a.tr_date<=" + this.GARRERIAMain.BuildParameterName("tr_date_end")
                        + ") and a.pe_code <> " + this.GARRERIAMain.BuildParameterName("pe_code");
                    cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    this.GARRERIAMain.DbMain.AddInParameter(cmd, "tr_date_start", DbType.Date, System.DateTime.Today);
                    this.GARRERIAMain.DbMain.AddInParameter(cmd, "tr_date_end", DbType.Date, System.DateTime.Today);
                    this.GARRERIAMain.DbMain.AddInParameter(cmd, "pe_code", DbType.String, string.Empty);
                }
                if (this.DataTable != null)
                {
                    this.DataTable.Clear();
                }
                // LoadDataSet fills the table named tablename, which SetDataSource later uses as
                // DataMember.
                this.GARRERIAMain.DbMain.LoadDataSet(cmd, this._FixedAssetDS, this.tablename);
                this.DataTable = _FixedAssetDS.Tables[this.tablename];
                int rowCount = this.DataTable.Rows.Count;
                // For each live row, pe_code is replaced by the localized text of "[" plus the
                // first name, and pe_first_name is trimmed and upper-cased. AcceptChanges keeps
                // these display edits from appearing as pending changes.
                foreach (DataRow currRow in this.DataTable.Rows)
                {
                    // Reading a field of a deleted row throws, so such rows are skipped.
                    if (currRow.RowState != DataRowState.Deleted)
                    {
                        string employee_id = currRow["pe_code"].ToString().Trim();
                        currRow["pe_code"] = this.GARRERIAMain.MsgManager.Localize(string.Concat("[", currRow["pe_first_name"].ToString()));
                        currRow["pe_first_name"] = currRow["pe_first_name"].ToString().Trim().ToUpper();
                        currRow.EndEdit();
                        currRow.AcceptChanges();
                    }
                }

            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Acts only for the subreport named rpt_subreport_Training_Hitory_Personal_Detail. It
        /// resolves the key to par_id through tb_employee_reg_book and uses the first row. If no
        /// row matches, the subreport gets no source.
        /// </summary>
        public override void SetSubReport(XRSubreport subrpt)
        {
            decimal currentEmployee = 0;
            string sql = string.Empty;
            DbCommand cmd = null;
            if (subrpt.Name.Equals("rpt_subreport_Training_Hitory_Personal_Detail"))
            {
                sql = string.Empty;
                sql = "select par_id from tb_employee_reg_book where pe_code = " + this.GARRERIAMain.BuildParameterName("pe_code") + " ";
                cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "pe_code", DbType.String, Convert.ToString(this._pr_key));
                DataTable table = this.GARRERIAMain.DbMain.LoadDataTable(cmd, "5000");
                if (table.Rows.Count > 0)
                {
                    currentEmployee = Convert.ToDecimal(table.Rows[0]["par_id"]);
                    // Holds a temporary .jpg path, or an empty string when the employee has no
                    // stored image.
                    string currentImageFile = GetFileImgPerson(currentEmployee);
                    // The write time is captured before the detail report is built, so any later
                    // change to the file can be detected at the comparison below.
                    DateTime lastupdatedate = currentImageFile != string.Empty ? System.IO.File.GetLastWriteTimeUtc(currentImageFile) : DateTime.MinValue;
                    // The detail report receives the key when one is set; otherwise it receives
                    // _fiscalyear or an empty string.
                    if (this._pr_key != null && this._pr_key != (object)string.Empty)
                    {
                        this.rpt_subreport_Training_Hitory_Personal_Detail = new Rpt_Training_Hitory_Personal_Detail(this.GARRERIAMain, "5000", currentImageFile, 3, this._pr_key);
                    }
                    else if (this._fiscalyear != null && this._fiscalyear == string.Empty)
                    {
                        this.rpt_subreport_Training_Hitory_Personal_Detail = new Rpt_Training_Hitory_Personal_Detail(this.GARRERIAMain, "5000", currentImageFile, 3, this._fiscalyear);
                    }
                    else
                    {
                        this.rpt_subreport_Training_Hitory_Personal_Detail = new Rpt_Training_Hitory_Personal_Detail(this.GARRERIAMain, "5000", currentImageFile, 3, string.Empty);
                    }

                    // The image is written back to tb_employee_reg_book only when the file exists
                    // and its last-write time differs from the one captured earlier.
                    if (currentImageFile != string.Empty && System.DateTime.Compare(lastupdatedate, System.IO.File.GetLastWriteTimeUtc(currentImageFile)) != 0)
                    {
                        //Save Image To Database
                        this.SaveImage(currentEmployee, currentImageFile);
                    }
                    // The temporary image file is removed before the detail report runs.
                    Functions.FileDelete(currentImageFile);
                    this.rpt_subreport_Training_Hitory_Personal_Detail.RunReport();
                    subrpt.ReportSource = this.rpt_subreport_Training_Hitory_Personal_Detail;
                }
            }
        }
        public override void SetDataSource()
        {
            this.DataSource = this._FixedAssetDS;
            this.DataMember = this.tablename;
        }
        /// <summary>
        /// Returns only the integer part with commas every three digits; the fractional part is
        /// dropped. The loop keeps the original length, and each insertion is at an earlier index,
        /// so later positions stay valid. Example: 1234567.89 gives "1234567", then a comma at
        /// index 4 gives "1234,567", then one at index 1 gives "1,234,567".
        /// </summary>
        public String GetNumber(decimal num)
        {
            String convertedNumber = num.ToString();
            String[] splitString = convertedNumber.Split('.');
            String commaArea = splitString[0];
            for (int length = commaArea.Length, position = 3; position < length; position += 3)
            {
                commaArea = commaArea.Insert(length - position, ",");
            }

            return commaArea;
        }
        /// <summary>
        /// Reads par_image for the given par_id and writes its bytes to a new temporary .jpg,
        /// returning that path. An empty string is returned when the value is null or DBNull.
        /// </summary>
        private string GetFileImgPerson(decimal datakey)
        {
            string cmdTxt = string.Empty;
            cmdTxt = "select par_image from tb_employee_reg_book where par_id = " + this.GARRERIAMain.BuildParameterName("par_id");
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(cmdTxt);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "par_id", DbType.Decimal, datakey);
            object scalarInfo = this.GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if (scalarInfo != null && scalarInfo != DBNull.Value)
            {

                // The cast requires the column to come back as a byte array; any other type throws
                // InvalidCastException.
                byte[] ImageBytes = (byte[])scalarInfo;

                string tempFile = Functions.GetTempFilePathWithExtension(".jpg");
                FileStream myfile = new FileStream(tempFile, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write);
                myfile.Write(ImageBytes, 0, ImageBytes.Length);
                myfile.Close();
                return tempFile;
            }
            return string.Empty;
        }
        /// <summary>
        /// Supplies caption values for the names listed in GetPrarameterList; any other name yields
        /// an empty string.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                case "cptUserName":
                    return (this.GARRERIAMain.SystemVars["cptUserName"]).ToString().Trim();
                case "cptCompanyName":
                    return (this.GARRERIAMain.SystemVars["Mod_CompanyName"]).ToString().Trim();
                case "cptAddress":
                    return (this.GARRERIAMain.SystemVars["Mod_CompanyAddress"]).ToString().Trim();
                case "cptCompanyPhone":
                    return (this.GARRERIAMain.SystemVars["Mod_CompanyPhone"]).ToString().Trim();
                case "cptCompanyEmail":
                    return (this.GARRERIAMain.SystemVars["Mod_CompanyEmail"]).ToString().Trim();
                case "cptDate":
                    return (GARRERIAMain.ResourceManager.GetLocalizedText("Date", "Date"));
                case "cptDay":
                    // Joins localized labels with today's numbers, separated by commas. Example:
                    // day 5 and month 3 give the day label, ",", "5", ",", the month label, ",",
                    // "3", ",", then the year label and the year.
                    string[] strCaptionList = { GARRERIAMain.MsgManager.Localize("cptDay"), ",", System.DateTime.Today.Day.ToString(), ",", GARRERIAMain.MsgManager.Localize("cptMonth"), ",", System.DateTime.Today.Month.ToString(), ",", GARRERIAMain.MsgManager.Localize("cptYear"), ",", System.DateTime.Today.Year.ToString() };
                    return string.Concat(strCaptionList);
            }
            return "";
        }

        /// <summary>
        /// Does nothing when the file is absent. Otherwise it reads the whole file and stores it as
        /// par_image for the row with the given par_id.
        /// </summary>
        private void SaveImage(decimal datakey, string filename)
        {
            if (GARRERIA.Base.Utilities.Functions.FileExists(filename))
            {
                System.IO.FileStream fs = System.IO.File.OpenRead(filename);
                try
                { //Get the length of the fs in bytes.
                    // The checked cast throws OverflowException for a file longer than
                    // int.MaxValue bytes instead of allocating a wrong-sized buffer.
                    byte[] imgbyte = new byte[checked((int)fs.Length)];
                    //Read the binary data from the file to the image byte array.
                    int I = fs.Read(imgbyte, 0, Convert.ToInt32(fs.Length));
                    fs.Close();
                    string cmdtxt = string.Empty;
                    cmdtxt = "update tb_employee_reg_book set par_image = " + this.GARRERIAMain.BuildParameterName("par_image")
                        + " where par_id = " + this.GARRERIAMain.BuildParameterName("par_id");
                    DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(cmdtxt);
                    this.GARRERIAMain.DbMain.AddInParameter(cmd, "par_image", DbType.Binary, imgbyte);
                    this.GARRERIAMain.DbMain.AddInParameter(cmd, "par_id", DbType.Decimal, datakey);
                    int totalrows = this.GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
                }
                finally
                {
                    // Closes the stream when the update throws; calling Close again after the
                    // earlier call is allowed for FileStream.
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// Names are returned in this order; the indexes returned by Add are not needed by the
        /// caller of this method.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList parameterlist = new ArrayList();
            int paravalue = parameterlist.Add("cptUserName");
            int parame_value = parameterlist.Add("cptCompanyName");
            int parameter_value = parameterlist.Add("cptAddress");
            int param_value = parameterlist.Add("cptCompanyPhone");
            int pram_value = parameterlist.Add("cptCompanyEmail");
            int para_value = parameterlist.Add("cptDate");
            int para1_value = parameterlist.Add("cptDay");
            return parameterlist;
        }

        /// <summary>
        /// Disposes the container created in InitializeComponents before the base report cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_components != null)
                    _components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponents()
        {
            // Created here so that Dispose has a container to release.
            this._components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
