/*
 * Supplies a report with a single-table data set, either copied from a table the caller already
 * holds or queried with a key list spliced into SQL text. Every constructor creates mDs and stores
 * its inputs before LoadData runs. Each then binds mDs with tablename as the data member and calls
 * SetParameter. LoadData adds at most one table to mDs, always named tablename, and SetDataSource
 * depends on that name.
 */
namespace GARRERIA.HRMUI.TimeKeeping
{
    using System.Data;
    using System.ComponentModel;
    using GARRERIA.Base.Systems;
    using System.Data.Common;

    public class Rpt_Hr_Time_Checkinout_Map_Print : GARRERIA.Base.Forms.TransactionOutput
    {
        /// <summary>
        /// Text spliced into the query between two string-table fragments. Each constructor queries
        /// at once, so changing this public field affects only LoadData calls made later.
        /// </summary>
        public string mOrganizationFilter = Resources.StringTable.Get(8117);
        private System.ComponentModel.IContainer components;
        private object mlist_Pr_Key;
        private DataSet mDs;
        private string recipientFilter = string.Empty;
        private DbCommand com;
        private DataTable mTbl_Hr_Time_Checkinout_Map;

        public Rpt_Hr_Time_Checkinout_Map_Print()
            : base()
        {
            InitializeComponent();
        }

        public Rpt_Hr_Time_Checkinout_Map_Print(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, DataTable tbl_Hr_Time_Checkinout_Map)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            mDs = new DataSet();
            this.mTbl_Hr_Time_Checkinout_Map = tbl_Hr_Time_Checkinout_Map;
            InitializeComponent();

            // The table path: LoadData copies the caller's table instead of querying.
            LoadData(mTbl_Hr_Time_Checkinout_Map);

            // Set Data to Data Source
            SetDataSource();

            // Set Parameter
            SetParameter();
        }

        public Rpt_Hr_Time_Checkinout_Map_Print(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, object list_pr_key, string employee_id)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            mlist_Pr_Key = list_pr_key;
            recipientFilter = employee_id;

            mDs = new DataSet();
            InitializeComponent();

            LoadOtherDm();
            LoadData(null);

            // Set Data to Data Source
            SetDataSource();

            // Set Parameter
            SetParameter();
        }

        /// <summary>
        /// The query path: LoadData(null) builds its SQL from list_pr_key.
        /// </summary>
        public Rpt_Hr_Time_Checkinout_Map_Print(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, object list_pr_key)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            mlist_Pr_Key = list_pr_key;

            mDs = new DataSet();
            InitializeComponent();

            LoadData(null);

            // Set Data to Data Source
            SetDataSource();

            // Set Parameter
            SetParameter();
        }

        /// <summary>
        /// A supplied table takes precedence over the key list. If there is no table and no key
        /// list, nothing is added and mDs stays empty.
        /// </summary>
        public void LoadData(DataTable data)
        {
            string str = string.Empty;
            if ((data == null) && (mlist_Pr_Key != null))
            {
                // The key list's ToString text goes into the SQL text as it is rather than as a
                // bound parameter, so it must already have the form the surrounding fragments
                // expect.
                str = string.Concat(new string[] { Resources.StringTable.Get(819825), mOrganizationFilter, Resources.StringTable.Get(823341), mlist_Pr_Key.ToString(), Resources.StringTable.Get(623728) });
                com = GARRERIAMain.DbMain.GetSqlStringCommand(str);
                GARRERIAMain.DbMain.LoadDataSet(com, mDs, tablename);
                data = mDs.Tables[tablename];
            }
            else if (data != null)
            {
                // The table is copied because a DataTable can belong to only one DataSet. The copy
                // is renamed so that SetDataSource's DataMember finds it, and the caller's table
                // keeps its own name and rows.
                DataTable tbl = data.Copy();
                tbl.TableName = tablename;
                mDs.Tables.Add(tbl);
            }
        }

        public override void SetDataSource()
        {
            //Data Source
            this.DataSource = mDs;
            // This must equal the name LoadData gave the table; otherwise the member has no
            // matching table in mDs.
            this.DataMember = tablename;
        }

        public void LoadOtherDm()
        {
        }

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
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

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
