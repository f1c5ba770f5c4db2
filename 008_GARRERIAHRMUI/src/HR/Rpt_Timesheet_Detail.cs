/*
 * Builds a timesheet detail report from two queries. The first loads the main rows, either
 * unfiltered or narrowed to one key, and the second loads a further table keyed by the distinct
 * values of one column of those rows. Both tables live in one DataSet that SetDataSource binds to
 * the report. GetParameter fills report fields from system variables and from a localized print
 * date. Each constructor runs InitializeComponent, LoadData, SetDataSource and SetParameter in
 * that order, because the binding reads the DataSet that LoadData stores.
 */
using System;  
using System.Data;  
using System.Data.Common;  
using System.Linq;  
using System.Windows.Forms;  
using GARRERIA.Base.Classes;  
using GARRERIA.Base.Systems;  
using GARRERIA.Base.Tools;  
using GARRERIA.Base.Forms;  
using System.Collections;  

#pragma warning disable 1591

namespace GARRERIA.HRMUI.HR
{
    /// <summary>  
    /// Summary description for Rpt_Timesheet_Detail.  
    /// </summary>  
    public class Rpt_Timesheet_Detail : TransactionOutput     
    {  
        /// <summary>
        /// When null, LoadData uses the unfiltered query; when set, LoadData adds a key clause and
        /// binds the key's string form as its parameter.
        /// </summary>
        private Object pr_key = null;  
        /// <summary>
        /// Holds both loaded tables; LoadData replaces it with a new instance on every call.
        /// </summary>
        private DataSet dsHRTSAdjOT;
        /// <summary>  
        /// Required designer variable.  
        /// </summary>  
        private System.ComponentModel.IContainer components = null;
        private string recipientFilter = string.Empty;

        #region Constructors
        /// <summary>
        /// GARRERIA .NET Class Constructor
        /// </summary>
        public Rpt_Timesheet_Detail() : base()
        {
            // This call is required by the Windows.Forms Designer.  
            InitializeComponent();
        }

        /// <summary>
        /// GARRERIA .NET Class Constructor
        /// </summary>  
        /// <param name="garreriaMain">The GARRERIAMain object</param>
        /// <param name="tableName">The table name to print out</param>  
        /// <param name="fileName">The file name of the exported file</param>  
        /// <param name="numberBlank">The number of the lines is left to sign</param>  
        public Rpt_Timesheet_Detail(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, String tablename, string filename, int numberblank, DataTable tblhrleave)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            this.dsHRTSAdjOT = new DataSet();
            InitializeComponent();
            // pr_key stays null here, so LoadData builds the unfiltered form of the query.
            LoadData();
            SetDataSource();
            SetParameter();
        }

        public Rpt_Timesheet_Detail(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, String tablename, string filename, int numberblank, Object pr_key, string employee_id)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            // Both fields are set before LoadData so that the query is built with the key clause
            // and its parameter.
            this.pr_key = pr_key;
            this.recipientFilter = employee_id;

            this.dsHRTSAdjOT = new DataSet();
            InitializeComponent();
            LoadData();
            SetDataSource();
            SetParameter();
        }

        public Rpt_Timesheet_Detail(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, String tablename, string filename, int numberblank, Object pr_key)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            this.pr_key = pr_key;
            // No DataSet is created before LoadData here, but LoadData creates its own, so this
            // order still works.
            InitializeComponent();
            LoadData();
            SetDataSource();
            SetParameter();
        }

        private void LoadData()
        {
            //Load data from database
            this.dsHRTSAdjOT = new DataSet();
            var sqlStr = Resources.StringTable.Get(812263);
            // The two optional pieces are chosen in opposite ways: filterpk is added only when
            // there is no key, and the trailing clause only when there is one. Exactly one of them
            // therefore ends up in the SQL.
            var filterpk = (pr_key != null) ? string.Empty : Resources.StringTable.Get(2286121);
            var sql = string.Concat(sqlStr, filterpk, Resources.StringTable.Get(2286132), (pr_key == null) ? string.Empty : Resources.StringTable.Get(2287720));

            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // The parameter is added only in the case where the key clause was appended, so the
            // command text and its parameters stay in step.
            if (pr_key != null)
            {
                this.GARRERIAMain.DbMain.AddInParameter(cmd, Resources.StringTable.Get(419554), DbType.String, pr_key.ToString());
            }

            // The main rows go into the table named "TSAdjOT", which the second query below reads
            // from.
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.dsHRTSAdjOT, "TSAdjOT");

            #region Get HRDepartment
            sql = Resources.StringTable.Get(2287926);
            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // The second query takes one string parameter: the distinct values of one TSAdjOT
            // column joined with a separator. For rows holding A, B and A it receives "A", the
            // separator, then "B". It must therefore run after the first load.
            this.GARRERIAMain.DbMain.AddInParameter(cmd, Resources.StringTable.Get(891580), DbType.String, string.Join(Resources.StringTable.Get(11829),
                                               dsHRTSAdjOT.Tables["TSAdjOT"].AsEnumerable().Select(row => row[Resources.StringTable.Get(4761)].ToString()).Distinct()));
            // The result is stored as a second table in the same DataSet, next to TSAdjOT.
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.dsHRTSAdjOT, Resources.StringTable.Get(903785));
            #endregion
        }
        

        #endregion  

        /// <summary>  
        /// Load data.
        /// </summary>  
        public override void SetDataSource()
        {
            this.DataSource = this.dsHRTSAdjOT;
            this.DataSet = this.dsHRTSAdjOT;
            // DataMember is the tablename passed to the constructor, so the report reads whichever
            // loaded table that name matches.
            this.DataMember = this.tablename;
        }


        #region GetParameter
        /// <summary>
        /// Required method to implement when design a report. Returns the values to view on the report layout switch correspoding the parameter name that define in the report.
        /// </summary>
        /// <param name="paraname">Parameter name that is defined in the report.</param>
        /// <returns>The string value to view in the report corresponding to the parameter.</returns>
        protected override string GetParameter(string paraname)
        {
            // A null name gets the same empty result as a name that matches nothing.
            if (paraname == null)
            {
                return "";
            }
            if (paraname == Resources.StringTable.Get(19123))
            {
                return this.GARRERIAMain.SystemVars.GetSystemVar(Resources.StringTable.Get(19123)).ToString().Trim();
            }
            // Some parameters read a system variable under a different key than their own name,
            // while others use the same key. Keep each pairing when adding or editing a branch.
            if (paraname == Resources.StringTable.Get(19148))
            {
                return this.GARRERIAMain.SystemVars.GetSystemVar(Resources.StringTable.Get(19399)).ToString().Trim();
            }
            if (paraname == Resources.StringTable.Get(19179))
            {
                return this.GARRERIAMain.SystemVars.GetSystemVar(Resources.StringTable.Get(19414)).ToString().Trim();
            }
            if (paraname == Resources.StringTable.Get(19206))
            {
                return this.GARRERIAMain.SystemVars.GetSystemVar(Resources.StringTable.Get(19439)).ToString().Trim();
            }
            if (paraname == Resources.StringTable.Get(36343))
            {
                return this.GARRERIAMain.SystemVars.GetSystemVar(Resources.StringTable.Get(36343)).ToString().Trim();
            }
            if (paraname == Resources.StringTable.Get(36352))
            {
                return this.GARRERIAMain.SystemVars.GetSystemVar(Resources.StringTable.Get(36352)).ToString().Trim();
            }
            if (paraname == Resources.StringTable.Get(19275))
            {
                return this.GARRERIAMain.SystemVars.GetSystemVar(Resources.StringTable.Get(19446)).ToString().Trim();
            }
            // Builds the print date from three localized labels and today's day, month and year,
            // with separators between the pieces.
            if (paraname == Resources.StringTable.Get(19252))
            {
                string separator = Resources.StringTable.Get(4915);
                // The array length and every slot index come from IntConstants. string.Concat
                // joins the slots in index order, so those indices decide the text order, and any
                // slot left null adds nothing.
                string[] PRINTDAY = new string[Resources.IntConstants.Get(719664)];
                PRINTDAY[Resources.IntConstants.Get(719668)] = this.GARRERIAMain.MsgManager.Localize(Resources.StringTable.Get(19532));
                PRINTDAY[Resources.IntConstants.Get(719672)] = separator;
                PRINTDAY[Resources.IntConstants.Get(719676)] = DateTime.Today.Day.ToString();
                PRINTDAY[Resources.IntConstants.Get(719680)] = separator;
                PRINTDAY[Resources.IntConstants.Get(719684)] = this.GARRERIAMain.MsgManager.Localize(Resources.StringTable.Get(19547));
                PRINTDAY[Resources.IntConstants.Get(719688)] = separator;
                PRINTDAY[Resources.IntConstants.Get(719692)] = DateTime.Today.Month.ToString();
                PRINTDAY[Resources.IntConstants.Get(719696)] = separator;
                PRINTDAY[Resources.IntConstants.Get(719700)] = this.GARRERIAMain.MsgManager.Localize(Resources.StringTable.Get(19566));
                PRINTDAY[Resources.IntConstants.Get(719704)] = separator;
                PRINTDAY[Resources.IntConstants.Get(719708)] = DateTime.Today.Year.ToString();
                return string.Concat(PRINTDAY);
            }
            // Any name not matched above returns empty, including several names that
            // GetPrarameterList reports.
            return "";
        }

        #endregion 

        #region GetPrarameterList
        /// <summary>
        /// Required method to implement when design a report. Returns the parameter name that define in the report.
        /// </summary>
        /// <returns>The no value ArrayList contain the parameter names that was in the report.</returns>
        public override ArrayList GetPrarameterList()
        {
            // These are the parameter names exposed to the report layout. Their order here differs
            // from the order of the checks in GetParameter, and not every name has a branch there.
            ArrayList alPara = new ArrayList();
            alPara.Add(Resources.StringTable.Get(19123));
            alPara.Add(Resources.StringTable.Get(19148));
            alPara.Add(Resources.StringTable.Get(36343));
            alPara.Add(Resources.StringTable.Get(36352));
            alPara.Add(Resources.StringTable.Get(19179));
            alPara.Add(Resources.StringTable.Get(19206));
            alPara.Add(Resources.StringTable.Get(19275));
            alPara.Add(Resources.StringTable.Get(19229));
            alPara.Add(Resources.StringTable.Get(19252));
            alPara.Add(Resources.StringTable.Get(19322));
            alPara.Add(Resources.StringTable.Get(36318));
            alPara.Add(Resources.StringTable.Get(36369));

            return alPara;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit Dispose, while the base class is
            // disposed in both cases.
            if (disposing == true)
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
