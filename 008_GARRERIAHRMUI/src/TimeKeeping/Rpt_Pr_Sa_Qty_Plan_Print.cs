/*
 * Supplies the data for a quantity plan print report and follows the same constructor sequence as
 * the payroll print: create a DataSet, fill it in LoadData, bind it in SetDataSource, then call
 * SetParameter. LoadData either copies a supplied DataTable under tablename or runs a SQL command
 * built from pr_key or the distinct flag. When neither applies, it adds nothing to the DataSet.
 */
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.TimeKeeping {
    public class Rpt_Pr_Sa_Qty_Plan_Print : TransactionOutput {
        private object pr_key = null;
        /// <summary>
        /// Spliced into the pr_key command text. The constructors have already run LoadData, so
        /// changing it afterwards only affects later explicit LoadData calls.
        /// </summary>
        public string mOrganizationFilter = "organization_id='0' and revision_id='0'";
        private DataSet _dataSet = null;
        private DbCommand sqlData = null;
        private string recipientFilter = string.Empty;
        private bool _distinct = false;
        private DataTable tbl_pr_qty_plan_map;
        private IContainer components;

        public Rpt_Pr_Sa_Qty_Plan_Print() {
            InitializeComponent();
        }

        /// <summary>
        /// The supplied table becomes the report data without any query.
        /// </summary>
        public Rpt_Pr_Sa_Qty_Plan_Print(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, DataTable Tbl_Pr_Qty_Plan_Map)
            : base(garreriaMain, null, null, tablename, filename, numberblank) {
            _dataSet = new DataSet();
            tbl_pr_qty_plan_map = Tbl_Pr_Qty_Plan_Map;
            InitializeComponent();

            LoadData(Tbl_Pr_Qty_Plan_Map);
            SetDataSource();

            SetParameter();
        }

        public Rpt_Pr_Sa_Qty_Plan_Print(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, object pr_key, string employee_id)
            : base(garreriaMain, null, null, tablename, filename, numberblank) {
            this.pr_key = pr_key;
            this.recipientFilter = employee_id;
            _dataSet = new DataSet();

            InitializeComponent();

            LoadData(null);
            SetDataSource();

            SetParameter();
        }

        public Rpt_Pr_Sa_Qty_Plan_Print(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, object pr_key)
            : base(garreriaMain, null, null, tablename, filename, numberblank) {
            this.pr_key = pr_key;
            _dataSet = new DataSet();

            InitializeComponent();

            LoadData(null);
            SetDataSource();

            SetParameter();
        }

        public Rpt_Pr_Sa_Qty_Plan_Print(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, bool distinct)
            : base(garreriaMain, null, null, tablename, filename, numberblank) {
            _distinct = distinct;
            _dataSet = new DataSet();
            InitializeComponent();

            LoadData(null);
            SetDataSource();

            SetParameter();
        }

        public void LoadData(DataTable data) {
            string command = string.Empty;
            // Handled first: the copy is renamed to tablename for DataMember, and the method
            // returns before any command is built.
            if (data != null) {
                DataTable table = data.Copy();
                table.TableName = tablename;
                _dataSet.Tables.Add(table);
                return;
            }
            // Always true at this point, because the non-null case has already returned above.
            if (data == null) {
                if ((pr_key != null)) {
                    // Joined in order: the key clause opener, the organization filter, a table
                    // name, the key text and another table name.
                    string[] data2 = new string[5];
                    data2[0] = " and (dx_pr_qty_plan.pr_key='";
                    data2[1] = mOrganizationFilter;
                    data2[2] = "Pr_Qty_Plan_Del";
                    data2[3] = pr_key != null ? pr_key.ToString() : "";
                    data2[4] = "Pr_Qty_Plan_All1";
                    command = string.Concat(data2);
                }
            }

            // Overrides any pr_key command; it uses the same command name as the payroll print.
            if ((data == null) && _distinct) {
                command = "Rpt_payroll_Distinct";
            }

            // With no command, no table is added, so _dataSet has no table named tablename when
            // SetDataSource binds to it.
            if (command.Length == 0) {
                return;
            }
            sqlData = GARRERIAMain.DbMain.GetSqlStringCommand(command);
            // Loads the command's result into _dataSet under tablename, which the next line reads
            // back.
            GARRERIAMain.DbMain.LoadDataSet(sqlData, _dataSet, tablename);
            data = _dataSet.Tables[tablename];
        }

        public override void SetDataSource() {
            DataSource = _dataSet;
            DataMember = tablename;
        }

        #region Dispose
        ///
        /// Clean up any resources being used.
        ///
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Creates the container that Dispose releases.
        /// </summary>
        private void InitializeComponent() {
            components = new Container();
        }
    }
}
