/*
 * Loads rows into a DataSet and binds them to a report inherited from TransactionOutput, then
 * supplies named parameter values drawn mostly from the application's system variables. Each data
 * constructor runs the same sequence: create the DataSet, initialize components, fill the DataSet,
 * bind it, then call SetParameter. The rows come from a table handed in, which is copied, or from
 * a SQL query selected by a single key or by a list of keys. GetPrarameterList names the
 * parameters, and GetParameter resolves each name to a string.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.HR
{
	/// <summary>
	/// Summary description for Rpt_Hr_Employee_Leave_About_New_Print.
	/// </summary>
	public class Rpt_Hr_Employee_Leave_About_New_Print : TransactionOutput
	{
        /// <summary>
        /// Single key, bound as the TEMP_ID SQL parameter; only the second data constructor sets
        /// it.
        /// </summary>
        private string pr_key;
        private DataSet ds;
		private System.Data.Common.DbCommand dbCommand;
        private DataTable tbl_Hr_Employee_Leave_About_New;
		private System.ComponentModel.IContainer components;
        /// <summary>
        /// Defaults to empty rather than null, so the list-query branch is taken whenever pr_key is
        /// null and no table is supplied.
        /// </summary>
        private string list_pr_key = string.Empty;

		public Rpt_Hr_Employee_Leave_About_New_Print()
		{
			InitializeComponent();
		}

		public Rpt_Hr_Employee_Leave_About_New_Print(GARRERIAMain garreriaMain, string tablename,string filename, int numberblank, 
		    DataTable tbl_Hr_Employee_Leave_About_New)
			: base(garreriaMain, null, null, tablename, filename, numberblank)
		{
            // The DataSet must exist before UpdateDataSourceReport, which adds tables to it.
            ds = new DataSet();
            this.tbl_Hr_Employee_Leave_About_New = tbl_Hr_Employee_Leave_About_New;
			InitializeComponent();
            UpdateDataSourceReport(this.tbl_Hr_Employee_Leave_About_New);
			SetDataSource();
			SetParameter();
		}

        public Rpt_Hr_Employee_Leave_About_New_Print(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank,
        string pr_key, string list_pr_key)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            ds = new DataSet();
            this.pr_key = pr_key;
            InitializeComponent();
            // If MainTable is not null it is copied as is, and pr_key plays no part in choosing
            // rows.
            UpdateDataSourceReport(Hr_Employee_Leave_About_New.Current.MainTable);
            SetDataSource();
            SetParameter();
        }

        public Rpt_Hr_Employee_Leave_About_New_Print(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank,
           string list_pr_key)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            ds = new DataSet();
            this.list_pr_key = list_pr_key;
            InitializeComponent();
            UpdateDataSourceReport(Hr_Employee_Leave_About_New.Current.MainTable);
            SetDataSource();
            SetParameter();
        }


        private void UpdateDataSourceReport(DataTable tbl_Hr_Employee_Leave_About_New)
        {
            string strSQL = string.Empty;

            // The key branches only build a command when no table is supplied; with a table
            // present, dbCommand stays unset and is not used.
            if ((pr_key != null) && (tbl_Hr_Employee_Leave_About_New == null))
            {                
                strSQL = Hr_Employee_Leave_About_New.GET_TEMP_ID;
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "TEMP_ID", DbType.String, pr_key);
            }
            else            
                if ((list_pr_key != null) && (tbl_Hr_Employee_Leave_About_New == null))
                {
                    // The key list passes through Functions.PopulateString and is inserted into
                    // the GET_IN_ID format string, with no bound parameter.
                    strSQL = string.Format(Hr_Employee_Leave_About_New.GET_IN_ID, Functions.PopulateString(list_pr_key.ToString()));
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                }

            if (tbl_Hr_Employee_Leave_About_New != null)
            {
                // A DataTable can belong to only one DataSet, so a copy is added and the caller's
                // table keeps its own name and owner.
                DataTable copy = tbl_Hr_Employee_Leave_About_New.Copy();
                // Renaming to tablename lets DataMember and the ds.Tables lookup find the table.
                copy.TableName = tablename;
                ds.Tables.Add(copy);
            }
            else
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, ds, tablename);
            tbl_Hr_Employee_Leave_About_New = ds.Tables[tablename];
            // Marks all loaded or copied rows as unchanged.
            ds.AcceptChanges();
            
        }

        public override void SetDataSource()
        {
            this.DataSource = ds;
            // Binds the report to the single table in ds named tablename.
            this.DataMember = this.tablename;       
        }

        protected override string GetParameter(string paraname)
		{
			// Names that match no case, including two that GetPrarameterList lists, fall through
			// and return an empty string.
			switch (paraname)
			{
				case "PRINTID":
					return this.GARRERIAMain.SystemVars["PRINTID"].ToString().Trim();
                case "TEMP_ID":
                    return this.GARRERIAMain.SystemVars["LIST_PRINTID"].ToString().Trim();
                case "UNIT_NAME":
                    return this.GARRERIAMain.SystemVars["UNIT_NAME"].ToString().Trim();
                case "UNIT_ADDRESS":
                    return this.GARRERIAMain.SystemVars["UNIT_ADDRESS"].ToString().Trim();
                case "List_PR_KEY":
                    return this.GARRERIAMain.SystemVars["LIST_PR_KEY"].ToString().Trim();
                case "IDENTITY_CARD_DATE":
                    return this.GARRERIAMain.SystemVars["EMPLOYEE_IDENTITY_CARD_DATE"].ToString().Trim();
                case "IDENTITY_CARD_NO":
                    return this.GARRERIAMain.SystemVars["EMPLOYEE_IDENTITY_CARD_NO"].ToString().Trim();
                case "UNIT_ID":
                    // Returns the name that Hr_Employee_Info_View.GetEmployee_Name looks up for
                    // the EMPLOYEE_ID system variable.
                    return  Hr_Employee_Info_View.GetEmployee_Name(GARRERIAMain, this.GARRERIAMain.SystemVars["EMPLOYEE_ID"].ToString().Trim());
                case "EMPLOYEE_TYPE":
                    // Looks up the employee's position as of today's date.
                    return Hr_Employee_Position.GetEmployee_PositionCurrent(GARRERIAMain, GARRERIAMain.SystemVars["EMPLOYEE_ID"].ToString().Trim(), System.DateTime.Today);
                case "CITY":
                    // Eleven slots are filled and the twelfth stays null, which string.Concat
                    // treats as empty. Day and month are not zero-padded, so day 7 prints as "7".
                    string[] result = new string[12];
                    result[0] = this.GARRERIAMain.MsgManager.Localize("MSG0005118");
                    result[1] = " ";
                    result[2] = System.DateTime.Today.Day.ToString(); 
                    result[3] = " ";
                    result[4] = this.GARRERIAMain.MsgManager.Localize("MSG0076554");
                    result[5] = " ";
                    result[6] = System.DateTime.Today.Month.ToString();
                    result[7] = " ";
                    result[8] = this.GARRERIAMain.MsgManager.Localize("MSG0000005");
                    result[9] = " ";
                    result[10] = System.DateTime.Today.Year.ToString();

                    return string.Concat(result);

			}
			return "";
		}

		public override ArrayList GetPrarameterList()
		{
			// The order and spelling here must match the case labels in GetParameter, and the case
			// must match too: "List_PR_KEY" differs from the LIST_PR_KEY system variable it reads.
			ArrayList parameterNames = new ArrayList();
			parameterNames.Add("PRINTID");
			parameterNames.Add("TEMP_ID");
            parameterNames.Add("UNIT_NAME");
			parameterNames.Add("UNIT_ADDRESS");
            parameterNames.Add("List_PR_KEY");
            parameterNames.Add("IDENTITY_CARD_DATE");
            parameterNames.Add("IDENTITY_CARD_NO");
            parameterNames.Add("IDENTITY_CARD_ISSUED_BY");
            parameterNames.Add("CITY");
            parameterNames.Add("POSITION_NOW");
			parameterNames.Add("UNIT_ID");
            parameterNames.Add("EMPLOYEE_TYPE");
            
			return parameterNames;
		}

        #region Dispose
		/// <summary>
		/// Releases the designer container before the base report disposes its own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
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
