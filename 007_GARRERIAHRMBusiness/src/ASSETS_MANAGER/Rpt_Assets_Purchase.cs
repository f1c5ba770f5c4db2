/*
 * Builds the data for an asset purchase report as one DataSet holding a header table and a detail
 * table, both loaded from SQL templates in SqlTextResource and joined by a relation from header
 * Pr_Key to detail ReferencePrimaryKey. The data constructors create the DataSet, run LoadData,
 * bind the set with SetDataSource, then call SetParameter. GetPrarameterList names the report
 * parameters and GetParameter answers each one from system variables.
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
    public class Rpt_Assets_Purchase : TransactionOutput
    {
        private bool isdistinct;
        private DataSet rset;
        /// <summary>
        /// Header key filter; empty means every header is loaded. LoadData may overwrite it with
        /// the first loaded header's Pr_Key.
        /// </summary>
        private string List_Pr_Key = string.Empty;
        private string empId = string.Empty;
        private System.ComponentModel.IContainer icontainer;

        /// <summary>
        /// Leaves rset unset and loads nothing; only the other constructors fill the report.
        /// </summary>
        public Rpt_Assets_Purchase()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Filters headers by the given key list; an empty string falls back to reading every
        /// header.
        /// </summary>
        public Rpt_Assets_Purchase(GARRERIAMain garreriaMain, string filename, int numberblank, string List_Pr_Key)
            : base(garreriaMain, null, null, "FAST_HRM_Assets_Purchase", filename, numberblank)
        {
            this.List_Pr_Key = List_Pr_Key;
            // The DataSet must exist before LoadData, which fills it in place.
            rset = new DataSet();
            InitializeComponent();
            LoadData();
            SetDataSource();
            SetParameter();
        }
        /// <summary>
        /// Leaves List_Pr_Key empty, so LoadData reads every header but loads details for only the
        /// first one.
        /// </summary>
        public Rpt_Assets_Purchase(GARRERIAMain garreriaMain, string filename, int numberblank, bool distinct)
            : base(garreriaMain, null, null, "FAST_HRM_Assets_Purchase", filename, numberblank)
        {
            rset = new DataSet();
            isdistinct = distinct;
            InitializeComponent();
            LoadData();
            SetDataSource();
            SetParameter();
        }


        /// <summary>
        /// Runs a header query and a detail query into rset, then relates them. A second call on
        /// the same rset adds a relation with a name already in use, which DataRelationCollection
        /// rejects.
        /// </summary>
        public void LoadData()
        {
            string str = string.Empty;

            // A null or empty key list picks the select-all header query; otherwise the populated
            // key list goes into the list template through ExtendString.
            if (!string.IsNullOrEmpty(List_Pr_Key))
            {
                str = GARRERIAUtils.ExtendString(SqlTextResource.GARRERIARpt_Assets_Purchase_Select_List, GARRERIA.Base.Utilities.Functions.PopulateString(List_Pr_Key), "|");
            }
            else
            {
                str = SqlTextResource.GARRERIARpt_Assets_Purchase_Select_All;
            }
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(str);
            GARRERIAMain.DbMain.LoadDataSet(cmd, rset, tablename);

            // The detail query follows the header choice. With no filter, only the first loaded
            // header's key is used: headers with Pr_Key 5 and 7 set List_Pr_Key to "5", so only
            // details for 5 load. With no header rows the key stays empty.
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
                str = GARRERIAUtils.ExtendString(SqlTextResource.GARRERIARpt_Assets_Purchase_Details, GARRERIA.Base.Utilities.Functions.PopulateString(List_Pr_Key), "|");
            }
            else
            {
                str = GARRERIAUtils.ExtendString(SqlTextResource.GARRERIARpt_Assets_Purchase_Details_List, GARRERIA.Base.Utilities.Functions.PopulateString(List_Pr_Key), "|");
            }
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(str);
            GARRERIAMain.DbMain.LoadDataSet(cmd, rset, "FAST_HRM_UseAssets_ItemBase");
            DataRelation dataRelation;
            // The parent table is found by its literal name, not by tablename, so the header table
            // must carry that name. Because constraints are created by default, Add throws if
            // Pr_Key repeats among headers or a detail's ReferencePrimaryKey has no header.
            dataRelation = new DataRelation("FAST_HRM_Assets_Purchase_FAST_HRM_UseAssets_ItemBase", rset.Tables["FAST_HRM_Assets_Purchase"].Columns["Pr_Key"], rset.Tables["FAST_HRM_UseAssets_ItemBase"].Columns["ReferencePrimaryKey"]);
            rset.Relations.Add(dataRelation);

        }

        /// <summary>
        /// Binds the whole DataSet with the header table as member, so detail rows are reached
        /// through the relation.
        /// </summary>
        public override void SetDataSource()
        {
            this.DataSource = rset;
            this.DataMember = tablename;
        }

        /// <summary>
        /// Maps report parameter names to system variables; REPORTTITLE reads TITLE, PATH reads
        /// PATH_IMAGE, and the rest read the upper-case form of the name. Matching is
        /// case-sensitive, and any unlisted name returns an empty string.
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
        /// Every name added here has a matching case in GetParameter, so a new parameter needs an
        /// entry in both. The returned indexes are discarded.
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
        /// Disposes the component container before the base cleanup.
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
