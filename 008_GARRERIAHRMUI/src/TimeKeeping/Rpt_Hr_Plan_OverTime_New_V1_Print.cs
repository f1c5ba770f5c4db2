/*
 * Loads overtime summary detail rows from pv_hr_sum_over_time_detail into a DataSet and binds that
 * DataSet to the TransactionOutput report base. Each constructor stores its selector and creates
 * the DataSet. It then runs LoadData, SetDataSource and SetParameter in that order, so the report
 * is bound only after the rows are loaded. One constructor selects the rows of one summary by key,
 * ordered by rank. The other selects every active row across organizations, ordered by
 * organization and start date.
 */
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using System.Data;
using System.Data.OleDb;
using System.Data.Common;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using System.ComponentModel;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public class Rpt_Hr_Plan_OverTime_New_V1_Print : TransactionOutput
    {
        private object m_Pr_Key;
        private DataSet m_Ds;
        private DbCommand sqlcmd;
        private bool isprint_distinct_department;
        private IContainer components;
        private string recipientFilter = string.Empty;

      

        public Rpt_Hr_Plan_OverTime_New_V1_Print(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, object pr_key)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            m_Pr_Key = pr_key;
            m_Ds = new DataSet();
            InitializeComponent();
            // This constructor leaves isprint_distinct_department false, so the query filters by
            // m_Pr_Key, and a null pr_key makes m_Pr_Key.ToString() throw.
            LoadData(null);            
            this.SetDataSource();
            this.SetParameter();
        }


        public Rpt_Hr_Plan_OverTime_New_V1_Print(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, bool distinct)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            isprint_distinct_department = distinct;
            m_Ds = new DataSet();
            InitializeComponent();
            LoadData(null);
            this.SetDataSource();
            this.SetParameter();
        }


        public void LoadData(DataTable data)
        {
            string Query = "select * from pv_hr_sum_over_time_detail a";
            if (isprint_distinct_department)
            {
                // Comparing the column with itself keeps every row whose ORGANIZATION_ID is not
                // NULL, and it gives the later " and" clause a WHERE to attach to.
                Query = Query + " where a.ORGANIZATION_ID = a.ORGANIZATION_ID";
            }
            else
            {
                Query = Query + " where a.SUM_OVER_TIME_ID = " + GARRERIA.Base.Utilities.Functions.PopulateString(m_Pr_Key.ToString());
            }
            // This applies in both modes, so only rows with RECORD_STATUS '1' are loaded.
            Query = Query + " and a.RECORD_STATUS = '1'";

            if (isprint_distinct_department)
            {
                Query = Query + " order by a.ORGANIZATION_ID, a.SUM_OVER_TIME_DATE_FROM asc ";
            }
            else
            {
                Query = Query + " order by rank asc ";
            }
            sqlcmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(Query);            
            // The query result goes into m_Ds under the table names Employee and SUMMARY, and
            // SetDataSource later picks one table by tablename, so tablename has to match one of
            // these names.
            this.GARRERIAMain.DbMain.LoadDataSet(sqlcmd, m_Ds, new string[] { "Employee", "SUMMARY"});
            data = m_Ds.Tables[this.tablename];
            
        }


        public override void SetDataSource()
        {
            base.DataSource = m_Ds;
            base.DataMember = tablename;             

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
