/*
 * Builds a department report dataset from HR data, filtered by the report's filter string and
 * period, and binds it as the data source of the base report. LoadReportData parses employee codes
 * and department ids out of mFilterString. It then loads the matching departments and three copies
 * of one employee-by-department query, and links each employee table to the department table with
 * DataRelations. The constructor that takes pr_key and RunReport both call LoadReportData,
 * SetDataSource and SetParameter in that order, so the dataset exists before it is bound.
 * GetParameter supplies values for the names listed by GetPrarameterList, and two private helpers
 * move file bytes to and from the BLOB_FILE table.
 */
using System;
using System.Data;
using System.Collections;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
namespace GARRERIA.HRMUI.Building
{
    /// <summary>
    /// Holds the report dataset and the two SQL IN lists parsed from the filter; all loading goes
    /// through LoadReportData, which replaces dsrpt on every call.
    /// </summary>
    public class Rpt_Building_Progress : GARRERIA.Base.Forms.TransactionOutput
    {
        /// <summary>
        /// Rebuilt by each LoadReportData call; it stays empty when the filter string is empty,
        /// because every query runs inside that check.
        /// </summary>
        private System.Data.DataSet dsrpt;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Comma-separated list of quoted employee codes taken from filter segments marked [d],
        /// e.g. 'E01','E02'; pasted into SQL as an IN list and left empty when no such segment
        /// exists.
        /// </summary>
        private string ls_z = string.Empty;
        /// <summary>
        /// Same form as ls_z but holding department ids from segments that mention DEPARTMENT_ID;
        /// it filters the department query and all three employee queries.
        /// </summary>
        private string ls_w = string.Empty;

        /// <summary>
        /// Sets up components only and loads no data.
        /// </summary>
        public Rpt_Building_Progress() { InitializeComponent(); }
        /// <summary>
        /// Passes the table to the base and loads nothing, so dsrpt stays null until RunReport
        /// runs.
        /// </summary>
        public Rpt_Building_Progress(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, System.Data.DataTable datatable, string tablename, string filename, int numberblank) : base(garreriaMain, null, datatable, tablename, filename, numberblank) { }
        /// <summary>
        /// Loads and binds at once, so the report is ready when construction ends.
        /// </summary>
        public Rpt_Building_Progress(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, object pr_key)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            dsrpt = new DataSet();
            InitializeComponent();
            // Passing null makes the branch that queries the database run; the relation step later
            // needs the tables that branch loads.
            LoadReportData(null);
            SetDataSource();
            SetParameter();
        }
        /// <summary>
        /// The datatable argument only decides whether queries run, and both callers here pass
        /// null; tablename is a base-class member, not a parameter.
        /// </summary>
        private void LoadReportData(System.Data.DataTable datatable)
        {
            string strQuery = string.Empty;
            System.Data.Common.DbCommand cmd = null;
            dsrpt = new DataSet();

            // With an empty filter nothing is loaded and dsrpt stays an empty DataSet, so the
            // bound report has no rows.
            if (this.mFilterString != String.Empty)
            {
                // Reset before parsing so codes from an earlier run are not carried over.
                ls_z = "";
                ls_w = "";
                string[] split = Functions.ParseStringbySymbol(this.mFilterString, "'|'");
                for (int i = 0; i < split.Length; i++)
                {
                    // IndexOf > 0 needs the marker after the first character, so a segment that
                    // begins with [d] is not read as an employee filter.
                    if (split[i].IndexOf("[d]") > 0)
                    {
                        string typeCode = string.Empty;
                        string[] items1 = Functions.ParseStringbySymbol(split[i], "'='");
                        for (int j = 0; j < items1.Length; j++)
                        {
                            string itemType = items1[j].Trim();
                            // The first character of that string is a space, so this splits on
                            // spaces and items[1] is the word after the first space.
                            string[] items = itemType.Split(" '".ToCharArray()[0]);
                            if (items.Length > 1)
                            {
                                // Single quotes are doubled so the code can sit inside an SQL
                                // string literal: A'B ends up as 'A''B'.
                                typeCode = items[1].Trim().Replace("'", "''");
                                // The first code starts the list and later ones are appended after
                                // a comma, so E01 then E02 gives 'E01','E02'.
                                if (ls_z == String.Empty)
                                {
                                    ls_z = "'" + typeCode + "'";
                                }
                                else
                                {
                                    ls_z = ls_z.Trim() + ",'" + typeCode + "'";
                                }
                            }
                        }
                    }
                    else if (split[i].IndexOf("DEPARTMENT_ID") > 0)
                    {
                        string typeCode = string.Empty;
                        string[] items1 = Functions.ParseStringbySymbol(split[i], "'='");
                        for (int j = 0; j < items1.Length; j++)
                        {
                            string itemType = items1[j].Trim();
                            string[] items = itemType.Split(" '".ToCharArray()[0]);
                            if (items.Length > 1)
                            {
                                // Same quoting and appending as for ls_z, but into the department
                                // list.
                                typeCode = items[1].Trim().Replace("'", "''");
                                if (ls_w == String.Empty)
                                {
                                    ls_w = "'" + typeCode + "'";
                                }
                                else
                                {
                                    ls_w = ls_w.Trim() + ",'" + typeCode + "'";
                                }
                            }
                        }
                    }
                }

                if (datatable == null)
                {
                    // The 1=1 lets the optional IN clause be appended with a leading and.
                    strQuery = "SELECT [DEPARTMENT_ID], [DEPARTMENT_NAME] FROM [torvobex_HRM].[dbo].[HR_DEPARTMENT] Where 1=1 ";
                    if (ls_w != string.Empty)
                    {
                        strQuery += " and DEPARTMENT_ID in (" + ls_w + ")";
                    }

                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strQuery);

                    GARRERIAMain.DbMain.LoadDataSet(cmd, dsrpt, tablename);
                    System.Data.DataTable dTable = dsrpt.Tables[tablename];
                    // The primary key keeps DEPARTMENT_ID unique in the parent table, whose column
                    // the relations below use as their parent side.
                    System.Data.DataColumn[] PrimaryKeyColumns = new System.Data.DataColumn[1];
                    PrimaryKeyColumns[0] = dsrpt.Tables[tablename].Columns["DEPARTMENT_ID"];
                    dTable.PrimaryKey = PrimaryKeyColumns;

                    // An employee row is chosen only if its assignment starts on or before the
                    // period's first day and ends on or after its last day; a null end_date
                    // becomes 99991231, so an open-ended assignment passes the end check.
                    strQuery = "SELECT [employee_id],[fullname], [department_name] ,[department_id]  FROM [dbo].[v_Hr_Employee_Depart]  where [begin_date]<= " + GARRERIAMain.BuildParameterName("@fromdate1") + " and isnull([end_date], '99991231')>= " + GARRERIAMain.BuildParameterName("@todate1");
                    if (ls_z != String.Empty)
                    {
                        strQuery += " and employee_id in (" + ls_z + ")";
                    }
                    if (ls_w != String.Empty)
                    {
                        strQuery += " and DEPARTMENT_ID in (" + ls_w + ")";
                    }
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strQuery);

                    // The dates go in as command parameters; only the two filter lists are pasted
                    // into the SQL text.
                    GARRERIAMain.DbMain.AddInParameter(cmd, "@fromdate1", System.Data.DbType.Date, base.ReportPeriod.DayStart);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "@todate1", System.Data.DbType.Date, base.ReportPeriod.DayEnd);
                    GARRERIAMain.DbMain.LoadDataSet(cmd, dsrpt, "Table1");
                    // Puts a fixed label into a name column when its flag equals 1, but only if
                    // the loaded table has both the flag and the name column; otherwise rows are
                    // left as loaded.
                    foreach (DataRow row in dsrpt.Tables["Table1"].Rows)
                    {
                        if (row.Table.Columns.Contains("attlevelid") && row.Table.Columns.Contains("fullname1") && row["attlevelid"].ToString() == "1")
                        {
                            row["fullname1"] = "Tham gia";
                        }
                        if (row.Table.Columns.Contains("attlevelid2") && row.Table.Columns.Contains("fullname2") && row["attlevelid2"].ToString() == "1")
                        {
                            row["fullname2"] = "Tham gia";
                        }
                    }

                    // Same query as for Table1, loaded again under Table2 so a separate relation
                    // can use its own child table.
                    strQuery = "SELECT [employee_id],[fullname], [department_name] ,[department_id]  FROM [dbo].[v_Hr_Employee_Depart]  where [begin_date]<= " + GARRERIAMain.BuildParameterName("@fromdate1") + " and isnull([end_date], '99991231')>= " + GARRERIAMain.BuildParameterName("@todate1");
                    if (ls_z != String.Empty)
                    {
                        strQuery += " and employee_id in (" + ls_z + ")";
                    }
                    if (ls_w != String.Empty)
                    {
                        strQuery += "  and department_id in (" + ls_w + ")";
                    }
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strQuery);

                    GARRERIAMain.DbMain.AddInParameter(cmd, "@fromdate1", System.Data.DbType.Date, base.ReportPeriod.DayStart);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "@todate1", System.Data.DbType.Date, base.ReportPeriod.DayEnd);
                    GARRERIAMain.DbMain.LoadDataSet(cmd, dsrpt, "Table2");

                    // Same query once more, loaded under Table as the child of the second
                    // relation.
                    strQuery = "SELECT [employee_id],[fullname], [department_name] ,[department_id]  FROM [dbo].[v_Hr_Employee_Depart]  where [begin_date]<= " + GARRERIAMain.BuildParameterName("@fromdate1") + " and isnull([end_date], '99991231')>= " + GARRERIAMain.BuildParameterName("@todate1");
                    if (ls_z != String.Empty)
                    {
                        strQuery += " and employee_id in (" + ls_z + ")";
                    }
                    if (ls_w != String.Empty)
                    {
                        strQuery += "  and department_id in (" + ls_w + ")";
                    }
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strQuery);

                    GARRERIAMain.DbMain.AddInParameter(cmd, "@fromdate1", System.Data.DbType.Date, base.ReportPeriod.DayStart);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "@todate1", System.Data.DbType.Date, base.ReportPeriod.DayEnd);
                    GARRERIAMain.DbMain.LoadDataSet(cmd, dsrpt, "Table");
                }
                // Built after the if block but using tables that only that block loads. The
                // DataRelation constructor used here also creates constraints, so each employee
                // department_id must match a loaded department or Add throws.
                System.Data.DataRelation relation = new System.Data.DataRelation("Performance", dsrpt.Tables[tablename].Columns["DEPARTMENT_ID"], dsrpt.Tables["Table2"].Columns["department_id"]);
                dsrpt.Relations.Add(relation);

                relation = new System.Data.DataRelation("Performance2", dsrpt.Tables[tablename].Columns["DEPARTMENT_ID"], dsrpt.Tables["Table"].Columns["department_id"]);
                dsrpt.Relations.Add(relation);

                relation = new System.Data.DataRelation("Performance3", dsrpt.Tables[tablename].Columns["DEPARTMENT_ID"], dsrpt.Tables["Table1"].Columns["department_id"]);
                dsrpt.Relations.Add(relation);
            }
        }

        #region RunReport

        public override void RunReport()
        {
            // Same order as the constructor: load, bind, then fill parameters.
            LoadReportData(null);
            SetDataSource();
            SetParameter();
        }

        #endregion


        #region SetDataSource
        public override void SetDataSource()
        {
            base.DataSource = dsrpt;
            // Fixed to HR_DEPARTMENT, so tablename must have that value for the report to find the
            // loaded department table.
            base.DataMember = "HR_DEPARTMENT";
        }
        #endregion

        #region write file image to Server
        /// <summary>
        /// Reads the whole file into memory and writes it to BLOB_VALUE of the BLOB_FILE row with
        /// the given id; if the file does not exist nothing happens.
        /// </summary>
        private void SaveBlobDataToFile(decimal lBlobID, string filename)
        {

            if (Functions.FileExists(filename))
            {

                System.IO.FileStream fStream = System.IO.File.OpenRead(filename);

                try
                {
                    // Convert.ToInt32 throws OverflowException for a file longer than int.MaxValue
                    // bytes, and the finally block still closes the stream.
                    byte[] buffer = new byte[System.Convert.ToInt32(fStream.Length)];

                    int bytesRead = fStream.Read(buffer, 0, (int)(fStream.Length));
                    // Closing here frees the file before the database call; the Close in finally
                    // repeats it, which FileStream allows.
                    fStream.Close();

                    string strSql = "";
                    strSql = "UPDATE BLOB_FILE SET BLOB_VALUE=" + GARRERIAMain.BuildParameterName("@Blob_Val")
                            + " WHERE BLOB_ID=" + GARRERIAMain.BuildParameterName("@Blob_ID");

                    System.Data.Common.DbCommand dbcmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);

                    GARRERIAMain.DbMain.AddInParameter(dbcmd, "@Blob_Val", System.Data.DbType.Binary, buffer);
                    GARRERIAMain.DbMain.AddInParameter(dbcmd, "@BLOB_ID", System.Data.DbType.Decimal, lBlobID);
                    int retval = GARRERIAMain.DbMain.ExecuteNonQuery(dbcmd);
                }
                finally
                {
                    fStream.Close();
                }
            }
        }

        #endregion
        /// <summary>
        /// Writes the stored bytes for the id to a new temp .Jpg file and returns its path, or
        /// returns an empty string when there is no value.
        /// </summary>
        private string GetPhotoFromBLOB_File(decimal lBlobID)
        {
            string strsql = "";
            strsql = "SELECT BLOB_VALUE FROM BLOB_FILE "
                    + "WHERE BLOB_ID=" + GARRERIAMain.BuildParameterName("@Blob_ID");

            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);

            GARRERIAMain.DbMain.AddInParameter(cmd, "@Blob_ID", System.Data.DbType.Decimal, lBlobID);
            Object objBlobValue = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            // ExecuteScalar gives null when no row matches and DBNull when the column is null;
            // both mean there is no image.
            if ((objBlobValue != null) && (objBlobValue != System.DBNull.Value))
            {
                byte[] buffer = (byte[])objBlobValue;

                string strTemp = Functions.GetTempFilePathWithExtension(".Jpg");

                System.IO.FileStream fStream = new System.IO.FileStream(strTemp, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                fStream.Write(buffer, 0, buffer.Length);
                fStream.Close();

                return strTemp;
            }
            return string.Empty;

        }
        #region SetParameter
        /// <summary>
        /// Unknown names, including RpLabel14 and RpLabel16 from the parameter list, fall through
        /// to an empty string.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                case "RpOwnerDept":
                    return GARRERIAMain.SystemVars["M_Local_Name"].ToString().Trim();

                case "RpPrintPerson":
                    return GARRERIAMain.SystemVars["M_Report_UserDisplay"].ToString().Trim();
                case "RpReportPeriod":
                    return GARRERIAMain.SystemVars["M_Report_Period"].ToString().Trim();
                case "RpTimeStamp":
                    return GARRERIAMain.SystemVars["M_Report_TimeStamp"].ToString().Trim();

                case "RpLabel8":
                    return GARRERIAMain.SystemVars["RpLabel8"].ToString().Trim();
                case "RpLabel91":
                    return GARRERIAMain.SystemVars["RpLabel91"].ToString().Trim();
                case "RpLabel92":
                    return GARRERIAMain.SystemVars["RpLabel92"].ToString().Trim();
                case "RpReportTitle":
                    // Joins message text with today's date, padding day and month to two digits:
                    // day 5 becomes 05.
                    return GARRERIAMain.MsgManager["lbl_PFM_ReportTitle"] + " " +
                         System.DateTime.Today.Day.ToString("00") + " " + GARRERIAMain.MsgManager["lbl_M"] + " " +
                          System.DateTime.Today.Month.ToString("00") + " " + GARRERIAMain.MsgManager["lbl_Fis_Year"] + " " +
                           System.DateTime.Today.Year.ToString();
                case "RpDepartment_id":
                    // Looks up current position data for the logged-in employee id in M_EmpID as
                    // of today.
                    return Hr_Employee_Position.GetEmployee_PositionCurrent(GARRERIAMain, GARRERIAMain.SystemVars["M_EmpID"].ToString().Trim(), System.DateTime.Today);
                case "RpEmployee_name":
                    return GARRERIA.HRMBusiness.HR.Hr_Employee_Info_View.GetEmployee_Name(GARRERIAMain, GARRERIAMain.SystemVars["M_EmpID"].ToString().Trim());
            }
            return "";
        }
        #endregion

        #region GetPrarameterList
        /// <summary>
        /// Lists the twelve parameter names in a fixed order; a name gets a non-empty value only if
        /// GetParameter has a case for it.
        /// </summary>
        public override System.Collections.ArrayList GetPrarameterList()
        {
            System.Collections.ArrayList reportparameterlist = new System.Collections.ArrayList();
            int index = 0;
            index = reportparameterlist.Add("RpLabel8");
            index = reportparameterlist.Add("RpOwnerDept");
            index = reportparameterlist.Add("RpLabel91");
            index = reportparameterlist.Add("RpLabel92");
            index = reportparameterlist.Add("RpReportPeriod");
            index = reportparameterlist.Add("RpTimeStamp");
            index = reportparameterlist.Add("RpPrintPerson");
            index = reportparameterlist.Add("RpLabel14");
            index = reportparameterlist.Add("RpReportTitle");
            index = reportparameterlist.Add("RpLabel16");
            index = reportparameterlist.Add("RpEmployee_name");
            index = reportparameterlist.Add("RpDepartment_id");
            return reportparameterlist;
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Disposes the container created by InitializeComponent before the base releases its own
        /// resources.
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
        #endregion

        #region InitializeComponent
        /// <summary>
        /// Creates the container that Dispose releases; the constructor that takes a table does not
        /// call this, so components can be null, which Dispose checks.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
