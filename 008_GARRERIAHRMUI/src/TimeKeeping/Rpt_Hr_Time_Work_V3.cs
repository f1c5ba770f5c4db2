/*
 * Runs one stored procedure over a date range and two string lists, loads its two result sets into
 * mDs, and binds the report to the second set. The constructor stores every filter value before
 * LoadData, since LoadData passes them as parameters; it then calls SetDataSource and
 * SetParameter. LoadData gives the first table a primary key on one column. It then relates the
 * second table to the first on that same column, so each bound row can reach the first-table rows
 * that share its value.
 */
namespace GARRERIA.HRMUI.TimeKeeping
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Common;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Systems;

    public class Rpt_Hr_Time_Work_V3 : GARRERIA.Base.Forms.TransactionOutput
    {
        public string mTypeData = string.Empty;
        public string mList_Employee_id = string.Empty;
        public string mList_Pr_Key = string.Empty;
        public DateTime mDay_Start;
        public DateTime mDay_End;
        private System.ComponentModel.IContainer components;
        private DataSet mDs;

        public Rpt_Hr_Time_Work_V3() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The table name comes from a string-table entry, not from a caller argument.
        /// InitializeComponent is not called here, so components stays null and Dispose skips it.
        /// </summary>
        public Rpt_Hr_Time_Work_V3(GARRERIAMain garreriaMain, string filename, int numberblank,
            string type_data, string List_Employee_id, string List_Pr_Key, DateTime daystart, DateTime dayend)
            : base(garreriaMain, null, null, Resources.StringTable.Get(720170), filename, numberblank)
        {
            mTypeData = type_data;
            mDay_Start = daystart;
            mDay_End = dayend;
            mList_Employee_id = List_Employee_id;
            mList_Pr_Key = List_Pr_Key;

            LoadData();

            // Set Data to Data Source
            SetDataSource();

            // Set Parameter
            SetParameter();
        }

        public override void SetDataSource()
        {
            //Data Source
            this.DataSource = mDs;
            // Binds to the second table, whose name is tablename plus a suffix entry. As the
            // parent of the relation, it reaches the first table's rows through that relation.
            this.DataMember = string.Concat(this.tablename, Resources.StringTable.Get(823418));
        }

        //Load Data From Sp  
        public void LoadData()
        {
            // The DataSet is created only on the first call and is named with the same entry the
            // constructor passes as the table name.
            if (mDs == null)
            {
                mDs = new DataSet(Resources.StringTable.Get(720170));
            }

            string[] tbls;
            string com_text;

            // The result sets are loaded under these names in order: the first under tablename,
            // the second under tablename plus the suffix.
            tbls = new string[] { this.tablename, string.Concat(this.tablename, Resources.StringTable.Get(823418)) };

            com_text = Resources.StringTable.Get(823429);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(com_text);

            // Set after the command is created, so its text is executed as a procedure name rather
            // than as a SQL statement.
            cmd.CommandType = CommandType.StoredProcedure;
            // DbType.Date sends only the date part of each DateTime, so times on the start and end
            // values are not used.
            GARRERIAMain.DbMain.AddInParameter(cmd, Resources.StringTable.Get(373109), DbType.Date, mDay_Start);
            GARRERIAMain.DbMain.AddInParameter(cmd, Resources.StringTable.Get(373128), DbType.Date, mDay_End);
            // Both lists are passed whole, each as a single string parameter.
            GARRERIAMain.DbMain.AddInParameter(cmd, Resources.StringTable.Get(823470), DbType.String, mList_Employee_id);
            GARRERIAMain.DbMain.AddInParameter(cmd, Resources.StringTable.Get(823503), DbType.String, mList_Pr_Key);
            GARRERIAMain.DbMain.LoadDataSet(cmd, mDs, tbls);

            //employee_id
            DataColumn[] PrimaryKeyColumns5 = new DataColumn[1];

            PrimaryKeyColumns5[0] = mDs.Tables[tbls[0]].Columns[Resources.StringTable.Get(4996)];
            // The primary key requires that column to be unique and non-null in the first table.
            // Duplicate or null values make this assignment throw.
            mDs.Tables[tbls[0]].PrimaryKey = PrimaryKeyColumns5;

            // The parent is the second table's column and the child is the first table's. With
            // constraints on, adding the relation requires unique parent values and every
            // first-table value to appear in the second table.
            DataRelation dataRelcnstl = new DataRelation(Resources.StringTable.Get(823526),
                           mDs.Tables[tbls[1]].Columns[Resources.StringTable.Get(4996)], mDs.Tables[tbls[0]].Columns[Resources.StringTable.Get(4996)]);

            //employee_id
            mDs.Relations.Add(dataRelcnstl);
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

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
