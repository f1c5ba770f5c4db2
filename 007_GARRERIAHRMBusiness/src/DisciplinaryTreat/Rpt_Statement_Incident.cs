/*
 * Builds a report that loads either one keyed record or a general result set into a DataSet, binds
 * it to the output, and resolves named report parameters. The full constructors record their
 * inputs and then call LoadData, SetDataSource and SetParameter in that order, so the table exists
 * and is bound before SetParameter runs. LoadData prepares one of two SQL commands depending on
 * primarykey and then loads the result with a single call. GetParameter returns values for the six
 * names in GetPrarameterList: five come from trimmed system variables and one is today's date with
 * localized labels.
 */
namespace GARRERIA.HRMBusiness.DisciplinaryTreat {
    using System;
    using System.Collections;
    using System.Linq;
    using System.Data;
    using System.Data.Common;
    using System.ComponentModel;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Utilities;
    using global::A;
    using static global::A.c3d586b2f2a690f87fde30de9e7735f43;

    public class Rpt_Statement_Incident : TransactionOutput
    {
        /// <summary>
        /// Given only by the keyed constructor; a null value or an empty ToString makes LoadData
        /// use the parameterless query.
        /// </summary>
        private object primarykey;
        private DataSet myDS;
        private DbCommand dbCMD;
        private bool distinctValue;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Added as a query parameter only when the keyed query runs, and empty by default.
        /// </summary>
        private string Employee_Id = string.Empty;
        public string mOrganizationFilter = cf60debdbad1bdeea0b0f6f50ebc79051(13907);
        public Rpt_Statement_Incident()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        /// <summary>
        /// Key and employee id must be assigned before LoadData, which reads them to choose the
        /// query. myDS must exist before LoadData fills it and SetDataSource binds it.
        /// </summary>
        public Rpt_Statement_Incident(GARRERIAMain garreriaMain, string filename, int numberblank, object pr_key, string Employee_Id) : base(garreriaMain, null, null, cf60debdbad1bdeea0b0f6f50ebc79051(5175067), filename, numberblank)
        {
            this.primarykey = pr_key;
            this.Employee_Id = Employee_Id;
            myDS = new DataSet();
            InitializeComponent();
            LoadData(c985915003141564e4021d221b01942db.c7a4c285f65396d2fcd374cf49aa4c9d6);
            SetDataSource();
            SetParameter();
        }
        /// <summary>
        /// primarykey is not set here and stays null, so this constructor always loads the general
        /// result set.
        /// </summary>
        public Rpt_Statement_Incident(GARRERIAMain garreriaMain, string filename, int numberblank, bool distinct) : base(garreriaMain, null, null, cf60debdbad1bdeea0b0f6f50ebc79051(5175067), filename, numberblank)
        {
            this.distinctValue = distinct;
            myDS = new DataSet();
            InitializeComponent();
            LoadData(c985915003141564e4021d221b01942db.c7a4c285f65396d2fcd374cf49aa4c9d6);
            SetDataSource();
            SetParameter();
        }
        /// <summary>
        /// Only builds dbCMD in its branches; the single LoadDataSet call at the end runs whichever
        /// command was chosen, and rows are loaded without any lookup rewriting.
        /// </summary>
        public void LoadData(DataTable data)
        {
            string sql = string.Empty;
            //Load General information
            if (primarykey != null)
                if (!string.IsNullOrEmpty(primarykey.ToString()))
                {
                    // The keyed query binds primarykey and then Employee_Id as input parameters,
                    // with DbTypes taken from the cast values.
                    sql = cf60debdbad1bdeea0b0f6f50ebc79051(5203813);
                    dbCMD = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(dbCMD, cf60debdbad1bdeea0b0f6f50ebc79051(1652788), (DbType)cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(420612), primarykey);
                    GARRERIAMain.DbMain.AddInParameter(dbCMD, cf60debdbad1bdeea0b0f6f50ebc79051(36984), (DbType)cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(420616), this.Employee_Id);
                }
                else
                {
                    // An empty key string falls through to the same parameterless query used when
                    // the key is null.
                    sql = cf60debdbad1bdeea0b0f6f50ebc79051(5205127);
                    dbCMD = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                }
            else
            {
                sql = cf60debdbad1bdeea0b0f6f50ebc79051(5205127);
                dbCMD = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            }
            // Both branches end here, so every path loads into the table name that the
            // constructors also pass to the base class.
            GARRERIAMain.DbMain.LoadDataSet(dbCMD, myDS, cf60debdbad1bdeea0b0f6f50ebc79051(5175067));
        }
        /// <summary>
        /// Using for Windows Preview
        /// Method Name : SetDataSource
        /// </summary>
        public override void SetDataSource()
        {
            // Binds the full DataSet; DataMember selects which table the report reads, using the
            // base class's tablename.
            this.DataSource = myDS;
            this.DataMember = this.tablename;
        }
        /// <summary>
        /// Returns the value for a report parameter name, and an empty string for any name it does
        /// not recognise.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            if (myDS.Tables[this.tablename].Rows.Count > cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(420620))
            {
                DataRow myR = myDS.Tables[this.tablename].Rows[cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(420624)];
            }
            // Apart from the first name, which reads a system variable of the same name, each of
            // the next four reads a variable with a different name; every result is converted with
            // ToString and trimmed.
            if (paraname == cf60debdbad1bdeea0b0f6f50ebc79051(402751))
            {
                return GARRERIAMain.SystemVars.GetSystemVar(cf60debdbad1bdeea0b0f6f50ebc79051(402751)).ToString().Trim();
            }
            else if (paraname == cf60debdbad1bdeea0b0f6f50ebc79051(402776))
            {
                return GARRERIAMain.SystemVars.GetSystemVar(cf60debdbad1bdeea0b0f6f50ebc79051(402927)).ToString().Trim();
            }
            else if (paraname == cf60debdbad1bdeea0b0f6f50ebc79051(402807))
            {
                return GARRERIAMain.SystemVars.GetSystemVar(cf60debdbad1bdeea0b0f6f50ebc79051(175089)).ToString().Trim();
            }
            else if (paraname == cf60debdbad1bdeea0b0f6f50ebc79051(402834))
            {
                return GARRERIAMain.SystemVars.GetSystemVar(cf60debdbad1bdeea0b0f6f50ebc79051(154934)).ToString().Trim();
            }
            else if (paraname == cf60debdbad1bdeea0b0f6f50ebc79051(402857))
            {
                return GARRERIAMain.SystemVars.GetSystemVar(cf60debdbad1bdeea0b0f6f50ebc79051(402942)).ToString().Trim();
            }
            else if (paraname == cf60debdbad1bdeea0b0f6f50ebc79051(402904))
            {
                // Label, separator, number triples for day, month and year are written into a
                // fixed-size array and concatenated as they are. The numbers carry no leading
                // zero, so the 5th of March produces "5" and "3". The date is taken from
                // DateTime.Today at the moment of the call.
                var ngay_truyen = new string[cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(420628)];
                ngay_truyen[cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(420632)] = GARRERIAMain.MsgManager.Localize(cf60debdbad1bdeea0b0f6f50ebc79051(402973));
                ngay_truyen[cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(420636)] = cf60debdbad1bdeea0b0f6f50ebc79051(5021);
                ngay_truyen[cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(420640)] = DateTime.Today.Day.ToString();
                ngay_truyen[cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(420644)] = cf60debdbad1bdeea0b0f6f50ebc79051(5021);
                ngay_truyen[cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(420648)] = GARRERIAMain.MsgManager.Localize(cf60debdbad1bdeea0b0f6f50ebc79051(402988));
                ngay_truyen[cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(420652)] = cf60debdbad1bdeea0b0f6f50ebc79051(5021);
                ngay_truyen[cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(420656)] = DateTime.Today.Month.ToString();
                ngay_truyen[cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(420660)] = cf60debdbad1bdeea0b0f6f50ebc79051(5021);
                ngay_truyen[cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(420664)] = GARRERIAMain.MsgManager.Localize(cf60debdbad1bdeea0b0f6f50ebc79051(403007));
                ngay_truyen[cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(420668)] = cf60debdbad1bdeea0b0f6f50ebc79051(5021);
                ngay_truyen[cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(420672)] = DateTime.Today.Year.ToString();
                return string.Concat(ngay_truyen);
            }
            else
                return "";
        }
        #region -- ARRAYLIST getPrarameterList() --
        /// <summary>
        /// Publishes the same six names, in the same order, that GetParameter checks; the two must
        /// be changed together. Add's return value is ignored.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList myArrList = new ArrayList();
            int a;
            a = myArrList.Add(cf60debdbad1bdeea0b0f6f50ebc79051(402751));
            a = myArrList.Add(cf60debdbad1bdeea0b0f6f50ebc79051(402776));
            a = myArrList.Add(cf60debdbad1bdeea0b0f6f50ebc79051(402807));
            a = myArrList.Add(cf60debdbad1bdeea0b0f6f50ebc79051(402834));
            a = myArrList.Add(cf60debdbad1bdeea0b0f6f50ebc79051(402857));
            a = myArrList.Add(cf60debdbad1bdeea0b0f6f50ebc79051(402904));
            return myArrList;
        }
        #endregion
        #region -- void Dispose --
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only an explicit Dispose call releases the designer container; base.Dispose runs on
            // both paths.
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
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
