/*
 * Loads recruitment document data into a new DataSet under tablename and binds it to the report
 * form, along with company details, a logo and today's date as parameters. The constructor and
 * RunReport both call SetDataSource and then SetParameter, so each run reloads the data and
 * refreshes the parameters.
 */
using System;
using System.Data;
using System.Collections;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using System.ComponentModel;

namespace GARRERIA.HRMUI.Recruitment
{
    public class Rpt_Rc_Documents : TransactionOutput
    {       
        IContainer components = null;

        public Rpt_Rc_Documents()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This constructor does not call InitializeComponent, so components stays null here, and
        /// Dispose checks for that.
        /// </summary>
        public Rpt_Rc_Documents(GARRERIAMain garreriaMain, DataTable datatable, string tablename, string filename, int numberblank)
            : base(garreriaMain, null, datatable, tablename, filename, numberblank)
        {
            SetDataSource();
            SetParameter();           
        }

        /// <summary>
        /// Running the report again repeats the same load-then-parameters sequence as the
        /// constructor.
        /// </summary>
        public override void RunReport() {
            SetDataSource();
            SetParameter();
            
        }
        public override void SetDataSource()
        {
            // A new DataSet on each call keeps tables from an earlier run from piling up.
            DataSet = new DataSet();
            string sql = @"";
            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Clears the rows of any existing table before the new load.
            if (DataTable != null) base.DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, tablename);
            base.DataSource = DataSet;
            // The member name matches the table name used in LoadDataSet, so the report binds to
            // the table that was just filled.
            base.DataMember = tablename;

        }


        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                case "COMPANY_NAME":
                    return GARRERIAMain.SystemVars[@"COMPANY_NAME"].ToString().Trim();
                case "COMPANY_NAME_EN":
                    return GARRERIAMain.SystemVars[@"COMPANY_NAME_EN"].ToString().Trim();
                case "ADDRESSDETAIL":
                    return GARRERIAMain.SystemVars[@"COMPANY_ADDRESS"].ToString().Trim();
                case "ADDRESSDETAIL_EN":
                    return GARRERIAMain.SystemVars[@"COMPANY_ADDRESS_EN"].ToString().Trim();
                case "EMAIL":
                    return GARRERIAMain.SystemVars[@"COMPANY_EMAIL"].ToString().Trim();
                // Returns the localized value for the logo resource name.
                case "LOGO":
                    return GARRERIAMain.ResourceManager.GetLocalizedText(@"img_JALROLIX_WM", "img_JALROLIX_WM");
                // Builds the date from today's clock with localized Day, Month and Year words
                // separated by spaces.
                case "SO_NGAY":
                    string[] str = new string[] { GARRERIAMain.MsgManager.Localize(@"Day"), @" ", System.DateTime.Today.Day.ToString(), @" "
                      ,GARRERIAMain.MsgManager.Localize(@"Month"), @" ", System.DateTime.Today.Month.ToString(), @" "
                      ,GARRERIAMain.MsgManager.Localize(@"Year"), @" ", System.DateTime.Today.Year.ToString() };
                    return string.Concat(str);
                // Any parameter name without a case, including names the report asks for but this
                // class doesn't handle, gets an empty string.
                default:
                    return "";
            }
        }

        /// <summary>
        /// These are the names passed to GetParameter, and each has a case there.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {

            ArrayList arr = new ArrayList();
            arr.Add(@"COMPANY_NAME");
            arr.Add(@"COMPANY_NAME_EN");
            arr.Add(@"ADDRESSDETAIL");
            arr.Add(@"ADDRESSDETAIL_EN");
            arr.Add(@"EMAIL");
            arr.Add(@"LOGO");
            arr.Add(@"SO_NGAY");
            return arr;
        }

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

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

    }
}
