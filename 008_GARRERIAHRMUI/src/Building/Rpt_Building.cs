/*
 * Builds a DevExpress report over a DataSet that holds a building table and a block table, linked
 * by building id. Each constructor creates the DataSet, fills it, binds it and then sets
 * parameters, in that order. The building rows come from a table the caller passes in, from a
 * query by key, or from the whole table. Block rows are read either through a related-record
 * function filtered by transaction id or in full. Report parameters are resolved by name from the
 * main form's system variables and employee lookups.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.HR;

namespace GARRERIA.HRMUI.Building
{
	/// <summary>
	/// Summary description for Rpt_Building.
	/// </summary>
    public class Rpt_Building : TransactionOutput
	{
		/// <summary>
		/// Created in InitializeComponent and released in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        private DataTable tableBuilding;
        /// <summary>
        /// Set only by the key constructor. When it is non-null and no table is supplied, loading
        /// filters buildings and blocks by this id.
        /// </summary>
        private object primarykey = null;
        private DataSet myDataset = null;
        /// <summary>
        /// Filters the related-record function's rows to this transaction id on the key path.
        /// </summary>
        private string mtran_id = string.Empty;
        #region Contructor & Destructor
        /// <summary>
        /// Contructor
        /// </summary>
        public Rpt_Building()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();			
		}
        /// <summary>
        /// The supplied table must have a Building_Id column, because the relation built during
        /// loading uses it.
        /// </summary>
        public Rpt_Building(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, DataTable tblbuilding)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
		{

            // The DataSet must exist before UpdateDataSetByTable adds tables to it.
            myDataset = new DataSet();
            tableBuilding = tblbuilding;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();			
            UpdateDataSetByTable(tableBuilding);
            SetDataSource();
            SetParameter();
		}

        /// <summary>
        /// Both fields are assigned before loading, because UpdateDataSetByTable reads them to
        /// choose the key path.
        /// </summary>
        public Rpt_Building(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, object pr_key, string mtran_id)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            primarykey = pr_key;
            this.mtran_id = mtran_id;

            myDataset = new DataSet();
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Passing null sends loading down the key path when pr_key is non-null; otherwise
            // every building is read.
            UpdateDataSetByTable(null);
            SetDataSource();
            SetParameter();
        }
        #endregion

        # region Update Dataset
        /// <summary>
        /// Fills myDataset with one building table and one block table, then relates them by
        /// building id.
        /// </summary>
        private void UpdateDataSetByTable(DataTable tbl)
        {
            string _sql = string.Empty;
            DbCommand cmd = null;
            if (tbl == null && primarykey != null)
            {
                // The id is bound as an Int32 parameter rather than placed in the SQL text; for
                // example, pr_key 5 selects the rows whose Building_Id equals 5.
                _sql = StringUtil.Concat(SQLBuild.SelectAll + " From ", tablename, " " + SQLBuild.WHERE + " ", tablename, ".Building_Id = ", GARRERIAMain.BuildParameterName("Building_Id"));
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(_sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "Building_Id", System.Data.DbType.Int32, primarykey);
                GARRERIAMain.DbMain.LoadDataSet(cmd, myDataset, "BUILDING");

                // Blocks come from the related-record function called with the same id and are
                // kept only where mtran_id matches. The command is new, so both parameters are
                // added to it again.
                _sql = StringUtil.Concat(SQLBuild.SelectAll + " From  FTSW_GET_RELATED_RECORD(", GARRERIAMain.BuildParameterName("Building_Id"), ") where mtran_id = ", GARRERIAMain.BuildParameterName("mtran_id"));
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(_sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "Building_Id", System.Data.DbType.Int32, primarykey);
                GARRERIAMain.DbMain.AddInParameter(cmd, "mtran_id", System.Data.DbType.String, mtran_id);
                GARRERIAMain.DbMain.LoadDataSet(cmd, myDataset, GARRERIATables.Ftsw_Block);
            }
            else
            {
                // With a supplied table, its rows are bound as the buildings; with no key, every
                // building is read. Every block is read in both cases.
                if (tbl != null)
                {
                    // A copy is added because a DataTable can belong to only one DataSet; this
                    // also leaves the caller's table name unchanged. The copy is named BUILDING to
                    // match DataMember.
                    DataTable tblCopy = tbl.Copy();
                    tblCopy.TableName = "BUILDING";
                    myDataset.Tables.Add(tblCopy);
                }
                else
                {
                    // There is no filter here, so every row of the table is loaded.
                    _sql = StringUtil.Concat(SQLBuild.SelectAll + " From ", tablename, GARRERIAWords.NoLock);
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(_sql);
                    GARRERIAMain.DbMain.LoadDataSet(cmd, myDataset, "BUILDING");
                }

                _sql = SQLBuild.SelectAll + " From " + GARRERIATables.Ftsw_Block + GARRERIAWords.NoLock;
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(_sql);
                GARRERIAMain.DbMain.LoadDataSet(cmd, myDataset, GARRERIATables.Ftsw_Block);
            }

            // Each building row can reach its block rows through this relation, which is named
            // BUILDING.
            DataRelation relation = new DataRelation("BUILDING", myDataset.Tables[tablename].Columns["Building_Id"], myDataset.Tables["FTSW_BLOCK"].Columns["BUILDING_ID"], false);
            // The relation is added without a foreign key constraint, so a block whose BUILDING_ID
            // matches no loaded building is simply not shown.
            myDataset.Relations.Add(relation);
        }
        #endregion
        /// <summary>
        /// The whole DataSet is bound with the building table as the master member, so block rows
        /// are reached through the relation.
        /// </summary>
        public override void SetDataSource()
        {
            DataSource = myDataset;
            DataMember = "BUILDING";

        }

        /// <summary>
        /// Maps a parameter name to its display string, with system variable values trimmed. Any
        /// name without a case, including PARAM_8 and PARAM_10 from the list, returns an empty
        /// string.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                case "BUILDING_ID":
                    return GARRERIAMain.SystemVars["BUILDING_ID"].ToString().Trim();
                case "PRNBY":
                    return GARRERIAMain.SystemVars[GARRERIAVars.UserName].ToString().Trim();
                case "Main_Title":
                    return GARRERIAMain.SystemVars["Main_Title"].ToString().Trim();
                case "PARAM_4":
                    return GARRERIAMain.SystemVars["PARAM_4"].ToString().Trim();
                case "PRNON":
                    return GARRERIAMain.SystemVars["PRNON_VALUE"].ToString().Trim();
                case "PRNDATE":
                    return GARRERIAMain.SystemVars["PRNDATE_VALUE"].ToString().Trim();
                case "PARAM_7":
                    return GARRERIAMain.SystemVars["PARAM_7_VALUE"].ToString().Trim();
                case "TODAY_DAY":
                    // Joins, with single spaces, a localized label, the two-digit day, a label,
                    // the two-digit month, a label and the four-digit year; day 7 of month 3 gives
                    // 07 and 03.
                    return GARRERIAMain.MsgManager.Localize("Rpt_Building_1002") + ' ' + DateTime.Today.Day.ToString("00") + ' ' + GARRERIAMain.MsgManager.Localize("Rpt_Building_1003") + ' ' + DateTime.Today.Month.ToString("00") + ' ' + GARRERIAMain.MsgManager.Localize("Rpt_Building_1004") + ' ' + DateTime.Today.Year.ToString("0000");
                case "Employee_Name":
                    // Both employee values use the EMPLOYEE_ID system variable; the position is
                    // looked up as of today.
                    return Hr_Employee_Info_View.GetEmployee_Name(this.GARRERIAMain, GARRERIAMain.SystemVars["EMPLOYEE_ID"].ToString().Trim());
                case "Emp_PositionCurrent":
                    return Hr_Employee_Position.GetEmployee_PositionCurrent(this.GARRERIAMain, GARRERIAMain.SystemVars["EMPLOYEE_ID"].ToString().Trim(), System.DateTime.Today);
            }

            return "";
        }

        /// <summary>
        /// Lists every name the report may ask for; each is resolved through GetParameter.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList alParameter = new ArrayList();
            alParameter.Add("BUILDING_ID");
            alParameter.Add("PRNBY");
            alParameter.Add("Main_Title");
            alParameter.Add("PARAM_4");
            alParameter.Add("PRNON");
            alParameter.Add("PRNDATE");
            alParameter.Add("PARAM_7");
            alParameter.Add("PARAM_8");
            alParameter.Add("TODAY_DAY");
            alParameter.Add("PARAM_10");
            alParameter.Add("Employee_Name");
            alParameter.Add("Emp_PositionCurrent");
            
            return alParameter;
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
        /// <summary>
        /// Disposes the designer container only when called with disposing true, and then always
        /// lets the base class dispose.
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
	}
}
