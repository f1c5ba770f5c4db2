/*
 * Builds the data for a register of employees' dependents, with each dependent's deduction status
 * and income figures for the current server month, and supplies the header values the report
 * prints. The parameterized constructor and RunReport both run LoadData, then SetDataSource, then
 * SetParameter. LoadData rebuilds the shared data set field, loading three query results into
 * separate tables and linking the dependents table to the other two by dependent id.
 * GetPrarameterList names the report parameters and GetParameter returns a value for each of those
 * names.
 */
using System;
using System.ComponentModel;


using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;


namespace GARRERIA.HRMUI.PIT
{
    public class Rpt_Reg_Of_Dependents : TransactionOutput
    {

        /// <summary>
        /// Null until LoadData runs; every LoadData call replaces it with a new DataSet, so
        /// SetDataSource must run after LoadData or it binds the old or a null set.
        /// </summary>
        System.Data.DataSet ds;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Concatenated as raw text into all three query strings, between a fixed prefix and
        /// END_EMPLOYEE_LIST; it stays empty when the parameterless constructor is used.
        /// </summary>
        private string list_employee_id = string.Empty;
        public Rpt_Reg_Of_Dependents()
            : base()
        {

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        /// <summary>
        /// Passes null for two base arguments and forwards the table name, file name and blank
        /// count to TransactionOutput.
        /// </summary>
        public Rpt_Reg_Of_Dependents(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, string list_employee_id)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            // Must be assigned before LoadData, which reads it to build every query.
            this.list_employee_id = list_employee_id;
            this.LoadData();
            this.SetDataSource();
            this.SetParameter();
        }
        #region Chuc nang tao bao cao

        public override void SetDataSource()
        {
            this.DataSource = ds;
            // The report reads the table named by the tablename given to the base constructor, not
            // necessarily one of the three tables LoadData fills.
            this.DataMember = this.tablename;
        }

        /// <summary>
        /// Repeats the constructor's sequence, so each run reloads the data for the server date at
        /// the time of the call.
        /// </summary>
        public override void RunReport()
        {
            this.LoadData();
            this.SetDataSource();
            this.SetParameter();
        }
        public void LoadData()
        {
            ds = new System.Data.DataSet("BBN_rst_GiamTruGiaCanh");

            System.String sql = string.Empty;

            sql = SqlDataAccess.PROC_HRM_PIT_REGISTER_DEDUCTION_EMPLOYEE + list_employee_id + SqlDataAccess.END_EMPLOYEE_LIST;
            System.Data.Common.DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, ds, TABLE_DEPENDENTS_INFORMATION_DEDUCTION);

            System.Data.DataTable dtb1 = ds.Tables[TABLE_DEPENDENTS_INFORMATION_DEDUCTION];
            // Setting the key fails if the query returns the same dependent id twice; the key also
            // gives the two relations below a unique parent column.
            dtb1.PrimaryKey = new System.Data.DataColumn[] { dtb1.Columns[Constant.COL_DEPENDENT_ID] };

            foreach (System.Data.DataRow dr in dtb1.Rows)
            {
                // Upper-cases the flag so that, for example, "x" becomes "X"; a database null
                // becomes an empty string, because DBNull.ToString() returns one.
                dr[Constant.COL_DEPENDENT_IS_IN_SOCIETY] = dr[Constant.COL_DEPENDENT_IS_IN_SOCIETY].ToString().ToUpper();
                dr.EndEdit();
            }

            // The month comes from the server clock, so every user sees the same period.
            DateTime currDate = GARRERIA.Base.Utilities.Functions.GetShortDateTimeServer(this.GARRERIAMain);
            // The query text is assembled from five parts: the function text, the date parameter
            // placeholder, the employee prefix, the list, and the closing text.
            string[] para = new string[5];
            para[0] = SqlDataAccess.FUNCTION_HRM_PIT_GET_IS_DEDUCTION;
            para[1] = this.GARRERIAMain.BuildParameterName(GARRERIA.Base.Globals.Constant.COL_PASSING_DATE);
            para[2] = SqlDataAccess.FUNCTION_HRM_PIT_GET_IS_DEDUCTION_EMPLOYEE;
            para[3] = list_employee_id;
            para[4] = SqlDataAccess.END_EMPLOYEE_LIST;

            sql = string.Concat(para);

            dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Always the first day of the server month: a server date of 17 March passes 1 March.
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA.Base.Globals.Constant.COL_PASSING_DATE, System.Data.DbType.DateTime, new System.DateTime(currDate.Year, currDate.Month, 1));

            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, ds, TABLE_IS_DEDUCTION);

            para = new string[5];
            para[0] = SqlDataAccess.PROC_HRM_PIT_GET_QUICK_INC_BY_MONTH;
            para[1] = this.GARRERIAMain.BuildParameterName(GARRERIA.Base.Globals.Constant.COL_PASSING_DATE);
            para[2] = SqlDataAccess.PROC_HRM_PIT_GET_QUICK_INC_BY_MONTH_EMPLOYEE;
            para[3] = list_employee_id;
            para[4] = SqlDataAccess.END_EMPLOYEE_LIST;


            sql = string.Concat(para);

            dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA.Base.Globals.Constant.COL_PASSING_DATE, System.Data.DbType.DateTime, new System.DateTime(currDate.Year, currDate.Month, 1));
            // The income query also takes the bare month number, 3 for March, alongside the
            // first-of-month date.
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, Constant.COL_MONTH, System.Data.DbType.Int32, currDate.Month);

            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, ds, TABLE_INCOME_TAX_DEDUCTION);



            /// Quan he
            System.Data.DataRelation dataRelation = null;

            // By default the relation adds a foreign key constraint, so Add fails if a deduction
            // row's dependent id has no match in the dependents table.
            dataRelation = new System.Data.DataRelation(
                                "RelTablePARAMETERTRONGBAY_WITH_ELATIONSHIP",
                                ds.Tables[TABLE_DEPENDENTS_INFORMATION_DEDUCTION].Columns[Constant.COL_DEPENDENT_ID],
                                ds.Tables[TABLE_IS_DEDUCTION].Columns[Constant.COL_DEPENDENT_ID]);

            ds.Relations.Add(dataRelation);

           


            dataRelation = new System.Data.DataRelation(
                                "RelTablePARAMETERTRONGBAY_WITH_INCOME_TAX_DEDUCTION",
                                ds.Tables[TABLE_DEPENDENTS_INFORMATION_DEDUCTION].Columns[Constant.COL_DEPENDENT_ID],
                                ds.Tables[TABLE_INCOME_TAX_DEDUCTION].Columns[Constant.COL_DEPENDENT_ID]);



            ds.Relations.Add(dataRelation);



            return;
        }


        /// <summary>
        /// Returns the trimmed system variable for each known name; any other name gives an empty
        /// string.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            // Ngon ngu
            if (paraname == Constant.Letter.Parameter.PARA_LANGUAGE)
            {
                return this.GARRERIAMain.SystemVars[Constant.Letter.Parameter.PARA_LANGUAGE].ToString().Trim();
            }

            // Ngay
            if (paraname == Constant.Letter.Parameter.PARA_DAY)
            {
                return this.GARRERIAMain.SystemVars[Constant.GARRERIAVar.Date].ToString().Trim();
            }

            // Thang
            if (paraname == Constant.Letter.Parameter.PARA_MONTH)
            {
                return this.GARRERIAMain.SystemVars[Constant.GARRERIAVar.Month].ToString().Trim();
            }

            // Nam
            if (paraname == Constant.Letter.Parameter.PARA_YEAR)
            {
                return this.GARRERIAMain.SystemVars[Constant.GARRERIAVar.Year].ToString().Trim();
            }

            // CompanyInfo
            if (paraname == Constant.Letter.Parameter.PARA_COMPANY_NAME)
            {
                return this.GARRERIAMain.SystemVars[Constant.GARRERIAVar.CompanyName].ToString().Trim();
            }

            // Year title
            if (paraname == Constant.Letter.Parameter.PARA_YEAR_TITLE)
            {
                // Uses the local DateTime.Today, not the server date used by LoadData, and writes
                // numbers without padding, so the fifth of the month appears as 5.
                return this.GARRERIAMain.MsgManager.Localize(Constant.Language.DAY) + " " + System.DateTime.Today.Day.ToString() + " " +
                       this.GARRERIAMain.MsgManager.Localize(Constant.Language.MONTH) + " " + System.DateTime.Today.Month.ToString() + " " +
                       this.GARRERIAMain.MsgManager.Localize(Constant.Language.YEAR) + " " + System.DateTime.Today.Year.ToString();
            }

            return "";
        }

        public override System.Collections.ArrayList GetPrarameterList()
        {
            System.Collections.ArrayList parameterNames = new System.Collections.ArrayList();

            // Each index is the position of the name in the returned list, from 0 to 5; the
            // indexes are not used afterwards.
            int id0 = parameterNames.Add(Constant.Letter.Parameter.PARA_LANGUAGE); //0
            int id1 = parameterNames.Add(Constant.Letter.Parameter.PARA_DAY);      //1
            int id2 = parameterNames.Add(Constant.Letter.Parameter.PARA_MONTH);    //2
            int id3 = parameterNames.Add(Constant.Letter.Parameter.PARA_YEAR);     //3
            int id4 = parameterNames.Add(Constant.Letter.Parameter.PARA_COMPANY_NAME); //4
            int id5 = parameterNames.Add(Constant.Letter.Parameter.PARA_YEAR_TITLE);     //5
            return parameterNames;
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed designer components are released, and only on an explicit Dispose; the
            // base class is always called last.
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

        #endregion

    }
}
