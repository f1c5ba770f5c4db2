/*
 * Loads one result table from the database function Ftf_DhrInfoTemp into a DataSet and hands it to
 * the TransactionOutput base as a report data source, together with named header values. Each
 * constructor runs the same fixed sequence: create the DataSet, initialize components, load data,
 * bind the data source, then call SetParameter. LoadData reads pr_key and fills dsReport under the
 * base's tablename, and SetDataSource binds that same table, so the two must run in that order.
 * GetPrarameterList lists the parameter names, and GetParameter maps each name to a string taken
 * from system variables, the logged-in user, the organization table or today's date.
 */
using System;
using System.Collections;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data;
using System.ComponentModel;
using DevExpress.XtraEditors;
using GARRERIA.Base.Forms;
using System.Data.Common;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using System.Text;
using DevExpress.XtraSplashScreen;
using GARRERIA.Base.Utilities;
using GroupControl = DevExpress.XtraEditors.GroupControl;

namespace GARRERIA.HRMUI.HR
{
    public class Rpt_Hr_Info_Temp_New : TransactionOutput
    {
        // Tham so bao cao
        DateTime mdtBeginDate;
        DateTime mdtEndDate;

        public string mOrganizationFilter = "";
        /// <summary>
        /// Key passed to the database function; when left empty, LoadData replaces it with the
        /// largest last_pr_key in Dm_HrEmployee.
        /// </summary>
        public string pr_key = string.Empty;

        #region Declaration
        private string recipientFilter = string.Empty;
        /// <summary>
        /// Holds the loaded rows under the table name given to the constructor, which is also the
        /// DataMember set in SetDataSource.
        /// </summary>
        private DataSet dsReport;
        private DbCommand cmdReport;
        private bool mIsDistinct = false;
        private System.ComponentModel.IContainer components;
        #endregion

        #region Constructor & Destructor
        public Rpt_Hr_Info_Temp_New(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, string pr_key): base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            // Must be set before LoadData, which reads it to build the query.
            this.pr_key = pr_key;
            dsReport = new DataSet();
            InitializeComponent();
            LoadData();
            SetDataSource();
            SetParameter();
        }

        /// <summary>
        /// This overload leaves pr_key empty, so LoadData always falls back to the largest
        /// last_pr_key.
        /// </summary>
        public Rpt_Hr_Info_Temp_New(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, bool distinct)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            mIsDistinct = distinct;
            dsReport = new DataSet();
            InitializeComponent();
            LoadData();

            SetDataSource();
            SetParameter();
        }

        #endregion

        #region LoadData()
        private void LoadData()

        {
            #region ----------Dữ leu dùng chung------------
          
            // Only an empty key triggers the lookup; if the scalar comes back null, pr_key stays
            // empty and that empty value goes into the query.
            if (pr_key==String.Empty)
            {
                string str_last = "SELECT Max(last_pr_key) FROM dbo.Dm_HrEmployee";
                DbCommand cm_last = GARRERIAMain.DbMain.GetSqlStringCommand(str_last);
                var pr_key1 = GARRERIAMain.DbMain.ExecuteScalar(cm_last);
                if (pr_key1 != null)
                {
                    pr_key = pr_key1.ToString();
                }
            }
            // The query text is built from eleven pieces: the opening call with the literal 'VN',
            // the same key five times, each separated by "','", and a closing "')". For a key of
            // 12 this gives Select * from dbo.Ftf_DhrInfoTemp('VN','12','12','12','12','12').
            string[] strVar = new string[11];
            strVar[0] = "Select * from dbo.Ftf_DhrInfoTemp('VN','";
            // Each copy of the key first passes through Functions.PopulateString before it is
            // joined into the SQL text.
            strVar[1] = Functions.PopulateString(pr_key);
            strVar[2] = "','";
            strVar[3] = Functions.PopulateString(pr_key);
            strVar[4] = "','";
            strVar[5] = Functions.PopulateString(pr_key);
            strVar[6] = "','";
            strVar[7] = Functions.PopulateString(pr_key);
            strVar[8] = "','";
            strVar[9] = Functions.PopulateString(pr_key);
            strVar[10] = "')";

            string strSql = String.Concat(strVar);
            cmdReport = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            // Rows are loaded into dsReport under tablename, the same name SetDataSource later
            // uses as DataMember.
            GARRERIAMain.DbMain.LoadDataSet(cmdReport, dsReport, tablename);

            #endregion
        }

        #endregion

        #region SetDataSource()
        public override void SetDataSource()
        {
            // DataSource and DataMember must name the same table that LoadData filled; otherwise
            // the report binds to nothing.
            base.DataSource = dsReport;
            base.DataMember = tablename;
        }
        #endregion

        #region GetParameter()
        //Giá trị Para
        protected override string GetParameter(string paraname)
        {
            // Names not handled here, such as LbReportTitle and LbReportNote from the parameter
            // list, fall through to the default and return an empty string.
            switch (paraname)
            {
                case "CompanyName":
                    {
                        return GARRERIAMain.SystemVars["CompanyName"].ToString().Trim();
                    }
                case "LbCompanyName_EN":
                    {
                        return GARRERIAMain.SystemVars["CompanyName_En"].ToString().Trim();
                    }
                case "LbAddress":
                    {
                        return GARRERIAMain.SystemVars["Address"].ToString().Trim();
                    }
                case "LbTaxCode":
                    {
                        return GARRERIAMain.SystemVars["TaxCode"].ToString().Trim();
                    }
                case "LbFax":
                    {
                        return GARRERIAMain.SystemVars["Fax"].ToString().Trim();
                    }
                case "LbTelephone":
                    {
                        // This value is a localized caption looked up under the key Telephone, not
                        // a number from the system variables.
                        return GARRERIAMain.ResourceManager.GetLocalizedText("Telephone", "Telephone");
                    }
                case "LbTime":
                    {
                        // The caption comes from localized day, month and year labels joined with
                        // today's numbers, which are not zero-padded. For the 5th day of month 3,
                        // it reads "<day> 5 <month> 3 <year>" followed by the four-digit year.
                        string[] nSep2 = new string[11];
                        nSep2[0] = this.GARRERIAMain.MsgManager.Localize("$CaptionDay$");
                        nSep2[1] = " ";
                        nSep2[2] = Convert.ToString(DateTime.Today.Day);
                        nSep2[3] = " ";
                        nSep2[4] = this.GARRERIAMain.MsgManager.Localize("$CaptionMonth$");
                        nSep2[5] = " ";
                        nSep2[6] = Convert.ToString(DateTime.Today.Month);
                        nSep2[7] = " ";
                        nSep2[8] = this.GARRERIAMain.MsgManager.Localize("$CaptionYear$");
                        nSep2[9] = " ";
                        nSep2[10] = Convert.ToString(DateTime.Today.Year);
                        string time = string.Concat(nSep2);
                        return time;
                    }
                case "EmployeeId":
                    {
                        return (GARRERIAMain.UserInfo.EmployeeId);
                    }
                case "UserName":
                    {
                        return (GARRERIAMain.UserInfo.UserName);
                    }
               
                case "OrganizationID":
                    {
                        return this.GARRERIAMain.UserInfo.OrganizationID;
                    }
                case "OrganizationName":
                    {
                        // Finds organization rows whose BUDAY01 matches the user's OrganizationID
                        // and returns the name from the first match; if there is no match, it
                        // returns an empty string.
                        DataRow[] ar = GARRERIAMain.TableDm_Organization.Select("BUDAY01 = '" + GARRERIAMain.UserInfo.OrganizationID + "'");
                        if (ar.Length > 0)

                        {
                            return ar[0]["OrganizationName"].ToString();
                        }

                        return string.Empty;
                    }
                case "FDATE":
                    {
                        return mdtBeginDate.ToString("dd/MM/yyyy");
                    }
                case "TDATE":
                    {
                        return mdtEndDate.ToString("dd/MM/yyyy");
                    }
                default: return "";
            }
        }

        #endregion

        #region GetPrarameterList()
     
        public override ArrayList GetPrarameterList()
        {
            // Gives fifteen names in a fixed order; each one is resolved to a value through
            // GetParameter.
            ArrayList parameterNames = new ArrayList();
            int i1 = parameterNames.Add("CompanyName");
            int i2 = parameterNames.Add("LbCompanyName_EN");
            int i3 = parameterNames.Add("LbAddress");
            int i4 = parameterNames.Add("LbTaxCode");
            int i5 = parameterNames.Add("LbFax");
            int i6 = parameterNames.Add("LbTelephone");
            int i7 = parameterNames.Add("LbTime");
            int i8 = parameterNames.Add("EmployeeId");
            int i9 = parameterNames.Add("UserName");
            int i10 = parameterNames.Add("OrganizationID");
            int i11 = parameterNames.Add("OrganizationName");
            int i12 = parameterNames.Add("LbReportTitle");
            int i13 = parameterNames.Add("LbReportNote");
            int i14 = parameterNames.Add("FDATE");
            int i15 = parameterNames.Add("TDATE");
            return parameterNames;
        }

        #endregion

        #region Dispose()
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose, not during finalization, and
            // the base class is always given its turn afterwards.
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

        #region InitializeComponent()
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
