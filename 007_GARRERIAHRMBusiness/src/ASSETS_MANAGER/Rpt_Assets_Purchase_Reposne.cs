/*
 * Loads the data for an asset purchase response report: a header table and a detail table are read
 * from SQL templates in SqlTextResource into one DataSet and joined by a relation from header
 * Pr_Key to detail ReferencePrimaryKey. The data constructors create the DataSet, call LoadData,
 * bind it through SetDataSource, and then call SetParameter. GetPrarameterList lists the report
 * parameter names, and GetParameter resolves each one from system variables.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public class Rpt_Assets_Purchase_Reposne : TransactionOutput
    {
        private bool isdistinct;
        private DataSet rset;
        /// <summary>
        /// Optional header key filter; when empty, LoadData reads all headers and then stores the
        /// first header's Pr_Key here.
        /// </summary>
        private string List_Pr_Key = string.Empty;
        private string empId = string.Empty;
        private System.ComponentModel.IContainer icontainer;

        /// <summary>
        /// Creates only the container; rset stays unset and no data is loaded.
        /// </summary>
        public Rpt_Assets_Purchase_Reposne()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Loads the headers named by the key list; an empty string loads all of them instead.
        /// </summary>
        public Rpt_Assets_Purchase_Reposne(GARRERIAMain garreriaMain, string filename, int numberblank, string List_Pr_Key)
            : base(garreriaMain, null, null, "FAST_HRM_Assets_Purchase_Reponse", filename, numberblank)
        {
            this.List_Pr_Key = List_Pr_Key;
            // Must be created before LoadData, which writes both tables into this same set.
            rset = new DataSet();
            InitializeComponent();
            LoadData();
            SetDataSource();
            SetParameter();
        }
        /// <summary>
        /// No key list is set, so every header loads while details come only for the first header.
        /// </summary>
        public Rpt_Assets_Purchase_Reposne(GARRERIAMain garreriaMain, string filename, int numberblank, bool distinct)
            : base(garreriaMain, null, null, "FAST_HRM_Assets_Purchase_Reponse", filename, numberblank)
        {
            rset = new DataSet();
            isdistinct = distinct;
            InitializeComponent();
            LoadData();
            SetDataSource();
            SetParameter();
        }


        /// <summary>
        /// Fills rset with headers, then details, then adds the relation; the detail query depends
        /// on List_Pr_Key as left by the header step. Calling it twice repeats the relation name
        /// and the add fails.
        /// </summary>
        public void LoadData()
        {
            string str = string.Empty;

            // The select-all query runs when the key list is null or empty; otherwise the list
            // template is combined with the populated keys through ExtendString.
            if (!string.IsNullOrEmpty(List_Pr_Key))
            {
                str = GARRERIAUtils.ExtendString(SqlTextResource.GARRERIARpt_Assets_Purchase_Reponse_Select_List, GARRERIA.Base.Utilities.Functions.PopulateString(List_Pr_Key), "|");
            }
            else
            {
                str = SqlTextResource.GARRERIARpt_Assets_Purchase_Reponse_Select_All;
            }
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(str);
            GARRERIAMain.DbMain.LoadDataSet(cmd, rset, tablename);

            // Without a filter the first header row supplies the detail key: headers 12 and 30
            // give List_Pr_Key "12" and details only for 12. No header rows leave the key empty.
            if (List_Pr_Key == string.Empty)
            {
                DataTable dt2 = rset.Tables[tablename];
                if (dt2 != null)
                {
                    if (dt2.Rows.Count > 0)
                    {
                        List_Pr_Key = dt2.Rows[0]["Pr_Key"].ToString();
                    }
                }
                // Here the third ExtendString argument is a shared condition text from
                // SqlTextResource, used by both detail branches, rather than a literal "|".
                str = GARRERIAUtils.ExtendString(SqlTextResource.GARRERIARpt_Assets_Purchase_Reponse_Details_forReport, GARRERIA.Base.Utilities.Functions.PopulateString(List_Pr_Key), SqlTextResource.GARRERIARpt_Assets_Purchase_Reponse_Details_Condition);
            }
            else
            {
                str = GARRERIAUtils.ExtendString(SqlTextResource.GARRERIARpt_Assets_Purchase_Reponse_Details_forReport_List, GARRERIA.Base.Utilities.Functions.PopulateString(List_Pr_Key), SqlTextResource.GARRERIARpt_Assets_Purchase_Reponse_Details_Condition);
            }
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(str);
            GARRERIAMain.DbMain.LoadDataSet(cmd, rset, "FAST_HRM_Assets_Purchase_Reponse_details");
            DataRelation dataRelation;
            // The header table is looked up by its literal name rather than tablename. Default
            // constraints make Add throw on duplicate header Pr_Key values or on detail rows whose
            // ReferencePrimaryKey matches no header.
            dataRelation = new DataRelation("FAST_HRM_Assets_Purchase_Reponse_FAST_HRM_Assets_Purchase_Reponse_details", rset.Tables["FAST_HRM_Assets_Purchase_Reponse"].Columns["Pr_Key"], rset.Tables["FAST_HRM_Assets_Purchase_Reponse_details"].Columns["ReferencePrimaryKey"]);
            rset.Relations.Add(dataRelation);

        }

        /// <summary>
        /// The header table is the bound member; detail rows are reachable only through the
        /// relation.
        /// </summary>
        public override void SetDataSource()
        {
            this.DataSource = rset;
            this.DataMember = tablename;
        }

        /// <summary>
        /// REPORTTITLE resolves to system variable TITLE and PATH to PATH_IMAGE; the other names
        /// use their upper-case spelling. Names are matched case-sensitively and unknown ones yield
        /// an empty string.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                case "COMPANY"://Company
                    return this.GARRERIAMain.SystemVars.GetSystemVar("COMPANY").ToString().Trim();
                case "REPORTTITLE"://Title
                    return this.GARRERIAMain.SystemVars.GetSystemVar("TITLE").ToString().Trim();
                case "PATH"://Path Image
                    return this.GARRERIAMain.SystemVars.GetSystemVar("PATH_IMAGE").ToString().Trim();
                case "ADDRESS"://Address.
                    return this.GARRERIAMain.SystemVars.GetSystemVar("ADDRESS").ToString().Trim();
                case "USERFULLNAME"://User full name
                    return this.GARRERIAMain.SystemVars.GetSystemVar("USERFULLNAME").ToString().Trim();
                case "Column2":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("COLUMN2").ToString().Trim();
                case "Column23":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("COLUMN23").ToString().Trim();

            }

            return "";

        }

        /// <summary>
        /// Names must match the cases in GetParameter exactly; add new parameters in both places.
        /// The indexes from Add are not used.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList parameterNames = new ArrayList();
            int index = parameterNames.Add("COMPANY");
            // ham lay so sanh voi prarameter trong reports 
            int index02 = parameterNames.Add("REPORTTITLE");
            int index03 = parameterNames.Add("USERFULLNAME");
            int index07 = parameterNames.Add("ADDRESS");
            int index05 = parameterNames.Add("PATH");
            int index04 = parameterNames.Add("Column2");
            int index06 = parameterNames.Add("Column23");
            return parameterNames;
        }
        /// <summary>
        /// Releases the container on explicit disposal, then lets the base class clean up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.icontainer != null)
                {
                    this.icontainer.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.icontainer = new Container();
        }
    }
}
