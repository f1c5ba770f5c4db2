/*
 * Builds the data for an overtime plan report and hands it to the TransactionOutput base for
 * output. Each parameterized constructor stores its inputs, creates the DataSet, then calls
 * InitializeComponent, LoadData, SetDataSource and SetParameter in that order, so a table named
 * tablename exists before the report is bound to it. LoadData either copies a table the caller
 * supplies or fills the table from a stored procedure, chosen by the key and the distinct flag.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using Resources;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public class Rpt_Hr_Plan_OverTime_New_Print : GARRERIA.Base.Forms.TransactionOutput
    {
        private IContainer components = null;
        private DataSet _objectDataSet;
        private DbCommand _dbCommand;
        private object _strPrKey;
        private bool distinct;
        public string mOrganizationFilter = "Sauto_Organization_Division_Create(ss, cm4andp.projectid)";
        private DataTable _tbl_Hr_Time_CheckInOut_Map;
        private string recipientFilter = string.Empty;

        public Rpt_Hr_Plan_OverTime_New_Print()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The supplied table reaches LoadData, which copies it instead of querying the database.
        /// </summary>
        public Rpt_Hr_Plan_OverTime_New_Print(GARRERIAMain garreriaMain, string tablename,String filename, int numberblank, DataTable tbl_Hr_Time_Checkinout_Map) : base(garreriaMain,null,null,tablename,filename,numberblank)
        {
          _objectDataSet = new DataSet();
          this._tbl_Hr_Time_CheckInOut_Map = tbl_Hr_Time_Checkinout_Map;
          InitializeComponent();
          LoadData(this._tbl_Hr_Time_CheckInOut_Map);
          SetDataSource();
          SetParameter();
            
        }

        /// <summary>
        /// The load itself depends only on pr_key; employee_id is kept in recipientFilter.
        /// </summary>
        public Rpt_Hr_Plan_OverTime_New_Print(GARRERIAMain garreriaMain, string tablename, String filename,int numberblank,  object pr_key,string employee_id) : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            this._strPrKey = pr_key;
            recipientFilter = employee_id;
            _objectDataSet = new DataSet();

            InitializeComponent();
            LoadData(null);
            SetDataSource();
            SetParameter();
        }

        public Rpt_Hr_Plan_OverTime_New_Print(GARRERIAMain garreriaMain, string tablename, String filename, int numberblank, object pr_key) : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            this._strPrKey = pr_key;
            _objectDataSet = new DataSet();

            InitializeComponent();
            LoadData(null);
            SetDataSource();
            SetParameter();
        }

        /// <summary>
        /// With distinct true, LoadData runs the distinct procedure without parameters.
        /// </summary>
        public Rpt_Hr_Plan_OverTime_New_Print(GARRERIAMain garreriaMain, string tablename, String filename, int numberblank, bool distinct) : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            this.distinct = distinct;
            _objectDataSet = new DataSet();

            InitializeComponent();
            LoadData(null);
            SetDataSource();
            SetParameter();
        }

        /// <summary>
        /// A non-null table short-circuits everything else. Otherwise the SQL is picked from the
        /// key and the distinct flag, and the database result is loaded into the table named
        /// tablename.
        /// </summary>
        public void LoadData(DataTable data)
        {
            string sql = string.Empty;
            bool hasOrganizationFilter = false;
            if (data != null)
            {
                // Copying leaves the caller's table untouched, and a DataTable can belong to only
                // one DataSet. Renaming the copy to tablename lets SetDataSource find it through
                // DataMember.
                DataTable table = data.Copy();
                table.TableName = tablename;
                this._objectDataSet.Tables.Add(table);
                return;
            }
            if (data == null)
            {
                if (this._strPrKey != null)
                {
                    // The key is written into the SQL as a quoted literal with single quotes
                    // doubled, so A'1 becomes 'A''1'. The organization filter is bound separately
                    // as a parameter.
                    sql = "exec dbo.sp_hr_plan_overtime_new @OrganizationFilter," +
                           "'" + _strPrKey?.ToString()?.Replace("'", "''") + StringTable.Get(623728);
                    hasOrganizationFilter = true;
                }
            }
            // This check runs after the key branch, so distinct wins when both are set and also
            // turns off the parameter flag.
            if (data == null && distinct)
            {
                sql = "exec dbo.sp_hr_plan_overtime_new_distinct";
                hasOrganizationFilter = false;
            }

            this._dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Only the key-based call text holds the @OrganizationFilter placeholder, so the
            // parameter is added only in that case.
            if (hasOrganizationFilter)
            {
                GARRERIAMain.DbMain.AddInParameter(this._dbCommand, "@OrganizationFilter", DbType.String, this.mOrganizationFilter ?? string.Empty);
            }
            GARRERIAMain.DbMain.LoadDataSet(this._dbCommand, this._objectDataSet, tablename);
        }

        #region Auto Gen
        /// <summary>
        /// DataMember must match the table name LoadData used, or the report finds no rows.
        /// </summary>
        public override void SetDataSource()
        {
            DataSource = this._objectDataSet;
            DataMember = tablename;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            components = new System.ComponentModel.Container();
        }
        #endregion
        #endregion
    }
}
