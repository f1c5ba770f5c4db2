/*
 * Loads timekeeping rows from pv_hr_timekeeping into a DataSet table named EMPLOYEE and binds that
 * DataSet to the report base. Both constructors run LoadData, SetDataSource and SetParameter in
 * that order, so binding happens after the rows exist. The mode flag or the summary key decides
 * the WHERE clause, and no ordering is applied.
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
    public class Rpt_Hr_Request_Timekeeping_Print : TransactionOutput
    {
        private object m_Pr_Key;
        private DataSet m_Ds;
        private DbCommand sqlcmd;
        private bool isprint_distinct_department;
        private IContainer components;
        private string recipientFilter = string.Empty;
        public Rpt_Hr_Request_Timekeeping_Print(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, object pr_key)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            m_Pr_Key = pr_key;
            m_Ds = new DataSet();
            InitializeComponent();
            // This constructor leaves isprint_distinct_department false, so a non-empty pr_key
            // limits the rows to one summary_id, while a null or empty key leaves the query
            // without a WHERE clause and loads every row.
            LoadData(null);
            this.SetDataSource();
            this.SetParameter();
        }
        public Rpt_Hr_Request_Timekeeping_Print(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, bool distinct)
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

            string Query = string.Empty;
            DbCommand sqlcmd = null;
            Query = "select * from pv_hr_timekeeping";
            if (isprint_distinct_department)
            {
                // Comparing the column with itself keeps the rows whose organization_id is not
                // NULL.
                Query = Query + " where organization_id = organization_id";
            }
            else if (m_Pr_Key != null && m_Pr_Key.ToString() != string.Empty)
            {
                Query = Query + " where summary_id= " + Functions.PopulateString(m_Pr_Key.ToString());    
            }
            sqlcmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(Query);
            // All rows go into the EMPLOYEE table, and the report shows them only if tablename,
            // used by SetDataSource, resolves to this table.
            this.GARRERIAMain.DbMain.LoadDataSet(sqlcmd, m_Ds, "EMPLOYEE");
            data = m_Ds.Tables[this.tablename];


        }





        public override void SetDataSource()
        {
            base.DataSource = m_Ds;
            // DataMember selects the table inside m_Ds that the report reads its rows from.
            base.DataMember = tablename;

        }

        /// <summary>
        /// Releases the designer container before the base class does its own cleanup.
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
