/*
 * Builds a DevExpress report of employees' qualifications dated within a period and linked to one
 * assessment key. The constructors store the key and period, create the dataset, fill it in
 * LoadData, bind it in SetDataSource, then call the inherited SetParameter, in that order. Rows
 * come from a caller-supplied table copied into the dataset, or else from a SQL UNION over the HR
 * and KPI assessment views. GetParameter fills named header fields from session system variables
 * and employee lookups, and GetPrarameterList names the fields the report asks for.
 */
namespace GARRERIA.HRMUI.EVALUATION
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;
    using System.Data.Common;
    using DevExpress.XtraReports.UI;
    using GARRERIA.Base.Systems;
    using GARRERIA.HRMBusiness.HR;
    using GARRERIA.Base.Classes;
    using GARRERIA.Tools;
    using GARRERIA.Base.Forms;

    public class Rpt_Em_Qualification_On_Period : TransactionOutput
    {
        private object pr_key;
        private DataSet myDataSet;
        private DataTable myDataTable;
        private IContainer components;
        private string list_employee = string.Empty;
        /// <summary>
        /// Both dates default to today and are replaced only by the nine-argument constructor; they
        /// bound DateQualify inclusively at both ends.
        /// </summary>
        private DateTime start_date = DateTime.Today;
        private DateTime end_date = DateTime.Today;
        public Rpt_Em_Qualification_On_Period()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// This overload never sets pr_key, so passing a null table yields an empty dataset rather
        /// than a query.
        /// </summary>
        public Rpt_Em_Qualification_On_Period(GARRERIAMain garreriaMain, DataTable datatable, string tablename, string filename, int numberblank)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            // The dataset must exist before LoadData, which adds the loaded table to it.
            myDataSet = new DataSet();
            myDataTable = datatable;
            this.InitializeComponent();
            LoadData(myDataTable);
            SetDataSource();
            SetParameter();
        }
        public Rpt_Em_Qualification_On_Period(GARRERIAMain garreriaMain, DataTable datatable, string tablename, string filename, int numberblank, object pr_key, string list_employee, DateTime start_date, DateTime end_date)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            // Key and dates are assigned before LoadData because the query reads these fields.
            this.pr_key = pr_key;
            this.list_employee = list_employee;
            this.start_date = start_date;
            this.end_date = end_date;
            myDataSet = new DataSet();
            this.InitializeComponent();
            LoadData(datatable);
            SetDataSource();
            SetParameter();
        }

        private void LoadData(DataTable datatable)
        {
            // Load Data for report
            string Sql = string.Empty;
            DbCommand cmd = null;
            // A table passed in by the caller is copied into myDataSet under tablename instead
            // of being queried.
            if (datatable == null)
            {
                // Without a key no query runs, so myDataSet holds no table.
                if (this.pr_key != null)
                {
                    // Both halves select the same columns with the same filters, once against the
                    // HR assessment view and once against the KPI one. UNION also drops rows that
                    // appear in both. A qualification dated exactly on start_date or end_date is
                    // included.
                    Sql = Sql + 
                        "SELECT Q.Empl_Key,Q.Empl_Id,Q.Empl_Name,Q.DateQualify,Q.Qualify_Name,Q.SchoolName,Q.Fm_Date,Q.To_Date,Q.Note " +
                            "FROM HR.Empl_Qualification_View Q,HR.Q_Qualification_Assesment_View A WHERE Q.Is_Use = 1 " +
                            "AND Q.DateQualify >= @Fm_Date AND Q.DateQualify <= @To_Date AND Q.Pr_Key = A.Qualify_Key AND A.Assesment_Key = @pr_key AND Q.Empl_Key = A.Empl_Key " +
                            "UNION " +
                            "SELECT Q.Empl_Key,Q.Empl_Id,Q.Empl_Name, Q.DateQualify,Q.Qualify_Name,Q.SchoolName,Q.Fm_Date,Q.To_Date,Q.Note " +
                            "FROM HR.Empl_Qualification_View Q,KPI.Q_Qualification_Assesment_View A WHERE Q.Is_Use = 1 " +
                            "AND Q.DateQualify >= @Fm_Date AND Q.DateQualify <= @To_Date AND Q.Pr_Key = A.Qualify_Key AND A.Assesment_Key = @pr_key AND Q.Empl_Key = A.Empl_Key ";
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(Sql);
                    // Each named parameter is added once, although @pr_key, @Fm_Date and @To_Date
                    // each appear in both halves of the UNION.
                    GARRERIAMain.DbMain.AddInParameter(cmd, "@pr_key", DbType.Int64, pr_key);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "@Fm_Date", DbType.Date, this.start_date);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "@To_Date", DbType.Date, this.end_date);
                    // The result is stored under tablename, the same name SetDataSource uses as
                    // DataMember.
                    GARRERIAMain.DbMain.LoadDataSet(cmd, myDataSet, tablename);
                }
            }
            else
            {
                // A copy is added because a DataTable can belong to only one DataSet. It also
                // keeps the caller's table from being renamed.
                DataTable copy = datatable.Copy();
                copy.TableName = tablename;
                myDataSet.Tables.Add(copy);
            }
        }
        public override void SetDataSource()
        {
            this.DataSource = myDataSet;
            // DataMember picks the table by tablename, matching the name used in LoadData.
            this.DataMember = tablename;
        }
        /// <summary>
        /// Unmatched names, including Ltitle and Note from GetPrarameterList, fall through to an
        /// empty string.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                case "Empl_Name":
                    return GARRERIAMain.SystemVars["Empl_Name"].ToString().Trim();
                case "Org_Name":
                    return GARRERIAMain.SystemVars["Ad_Org_Name"].ToString().Trim();
                case "Title":
                    return GARRERIAMain.SystemVars["Tit_Name"].ToString().Trim();
                case "Empl_Id":
                    return GARRERIAMain.SystemVars["Empl_Id"].ToString().Trim();
                case "Org_Key":
                    return GARRERIAMain.SystemVars["Ad_Org_Key"].ToString().Trim();
                case "Calendar_Name":
                    return GARRERIAMain.SystemVars["Calendar_Name"].ToString().Trim();
                case "Shift":
                    return GARRERIAMain.SystemVars["Shift"].ToString().Trim();
                case "Lday":
                    // Interleaves localized day, month and year labels with literal "CHR1387"
                    // entries. The day and month are zero-padded, so the 5th gives "05".
                    string[] dayarray = { GARRERIAMain.MsgManager.Localize("MSG1386"), "CHR1387", DateTime.Today.Day.ToString("00"), "CHR1387",
                                                GARRERIAMain.MsgManager.Localize("MSG1388"), "CHR1387", DateTime.Today.Month.ToString("00"), "CHR1387",
                                                GARRERIAMain.MsgManager.Localize("MSG1389"), "CHR1387", DateTime.Today.Year.ToString() };
                    return string.Concat(dayarray);
                case "CreateName":
                    // Both creator fields describe the session's employee taken from SystemVars
                    // Empl_Key; the position is looked up as of today.
                    return Hr_Employee_Info_View.GetEmployee_Name(GARRERIAMain, GARRERIAMain.SystemVars["Empl_Key"].ToString().Trim());
                case "CreatePos":
                    return Hr_Employee_Position.GetEmployee_PositionCurrent(GARRERIAMain, GARRERIAMain.SystemVars["Empl_Key"].ToString().Trim(), DateTime.Today);
            }
            return "";
        }

        /// <summary>
        /// Twelve names are listed, but GetParameter returns an empty string for Ltitle and Note.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList parameterNames = new ArrayList();
            parameterNames.Add("Empl_Name");
            parameterNames.Add("Org_Name");
            parameterNames.Add("Calendar_Name");
            parameterNames.Add("Shift");
            parameterNames.Add("Title");
            parameterNames.Add("Empl_Id");
            parameterNames.Add("Org_Key");
            parameterNames.Add("Ltitle");
            parameterNames.Add("Lday");
            parameterNames.Add("Note");
            parameterNames.Add("CreateName");
            parameterNames.Add("CreatePos");
            return parameterNames;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components is created in InitializeComponent and is disposed before the base
                // class releases its own resources.
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only creates the container. The parameterless constructor calls nothing else, so
        /// myDataSet remains null there.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
