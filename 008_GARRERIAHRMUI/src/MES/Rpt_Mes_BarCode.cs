/*
 * A report form that loads rows from the database using the caller's filters, keeps them in its
 * own DataSet under the table name given to the base class, and binds that table as its data
 * source. Each parameterized constructor first stores its arguments, then calls
 * InitializeComponent, LoadData, SetDataSource and SetParameter in that order, so the fields must
 * be set before LoadData reads them. LoadData also runs a second check query over the loaded rows
 * and throws when it returns more than five rows, which makes construction fail. GetParameter
 * turns report parameter names into values, mostly from GARRERIAMain.SystemVars, and
 * GetPrarameterList returns those names.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Tools;
using GARRERIA.HRMBusiness.HR;

namespace GARRERIA.HRMUI.MES
{
    public class Rpt_Mes_BarCode : GARRERIA.Base.Forms.TransactionOutput
    {
        /// <summary>
        /// Holds the loaded table; it is created only by the parameterized constructors, so it
        /// stays null when the parameterless constructor is used.
        /// </summary>
        private DataSet ds ;
        /// <summary>
        /// When true, LoadData starts from a different base query and skips the key and
        /// step/order/plan/item clauses; only the constructor taking a bool sets it.
        /// </summary>
        private bool distinct ;
        private IContainer components = null;
        #region Biến tham số 
        /// <summary>
        /// The filter fields default to empty, and LoadData treats an empty string as no filter;
        /// each constructor sets only its own subset.
        /// </summary>
        private string step_id = string.Empty;
        private string po_no = string.Empty;
        private string item_id = string.Empty;
        private string plan_no = string.Empty;
        private string pr_key = string.Empty;
        /// <summary>
        /// When non-empty, LoadData replaces the whole query text built so far, so every other
        /// filter clause is dropped, though the value is still passed as a parameter.
        /// </summary>
        private string list_barcode = string.Empty;

        #endregion
        /// <summary>
        /// Only creates the component container; nothing is loaded and ds stays null.
        /// </summary>
        public Rpt_Mes_BarCode() : base()
        {
            InitializeComponent();
        }
        public Rpt_Mes_BarCode(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank,
                                                                 string po_no,
                                                                 string step_id,
                                                                 string plan_no,
                                                                 string item_id,
                                                                 string pr_key)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            this.po_no = po_no;
            this.plan_no = plan_no;
            this.step_id = step_id;
            this.pr_key = pr_key;
            this.item_id = item_id;
            ds = new DataSet();

            InitializeComponent();
            LoadData();
            SetDataSource();
            SetParameter();
        }
        public Rpt_Mes_BarCode(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank,
                                                                 string list_barcode)                                                                
    : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            this.list_barcode = list_barcode;
            ds = new DataSet();

            InitializeComponent();
            LoadData();
            SetDataSource();
            SetParameter();
        }
        public Rpt_Mes_BarCode(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, bool distinct)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            this.distinct = distinct;
            ds = new DataSet();

            InitializeComponent();
            LoadData();
            SetDataSource();
            SetParameter();
        }
        #region Data
        /// <summary>
        /// Load dữ liệu Table
        /// </summary>
        public void LoadData()
        {           
            // The query is chosen in this order: distinct first, then pr_key alone, otherwise one
            // clause for each non-empty step_id, po_no, plan_no and item_id; a non-empty
            // list_barcode then overrides all of these. For example, with step_id and po_no set
            // and pr_key empty, the text is the base query, then the step clause, then the order
            // clause, then the closing fragment.
            string sql = Resources.i7600;
            if (this.distinct)
            {
                sql = Resources.i7601;
            }
            else if (pr_key != String.Empty)
            {
                // pr_key and step_id go straight into the query text with single quotes removed,
                // while po_no, plan_no and item_id are supplied through the command parameters
                // added below.
                sql = sql + Resources.i7602 + pr_key.Replace("'", "") + Resources.i6416;
            }
            else
            {
                if (step_id != String.Empty)
                    sql = sql + Resources.i7603 + step_id.Replace("'", "") + Resources.i6416;

                if (po_no != string.Empty)
                    sql = sql + Resources.i7604;
                if (plan_no != string.Empty)
                    sql = sql + Resources.i7605;
                if (item_id != string.Empty)
                    sql = sql + Resources.i7606;
            }
            if (list_barcode != string.Empty)
                sql = Resources.i7607;
            // The closing fragment is appended in every branch, including the list_barcode
            // override.
            sql = sql + Resources.i7608;
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // All four parameters are added on every call, whichever clauses were chosen.
            GARRERIAMain.DbMain.AddInParameter(cmd, Resources.i7609, DbType.String, this.item_id);
            GARRERIAMain.DbMain.AddInParameter(cmd, Resources.i7610, DbType.String, this.po_no);
            GARRERIAMain.DbMain.AddInParameter(cmd, Resources.i7611, DbType.String, this.plan_no);
            GARRERIAMain.DbMain.AddInParameter(cmd, Resources.i7612, DbType.String, this.list_barcode);
            GARRERIAMain.DbMain.LoadDataSet(cmd, ds, tablename);

            // The second query below reads the loaded rows from this table.
            this.DataTable = ds.Tables[tablename];

            sql = Resources.i7613;
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            // Joins one column's value from every loaded row with a separator resource into a
            // single string parameter; when no rows were loaded, the string is empty.
            GARRERIAMain.DbMain.AddInParameter(cmd, Resources.i7614, DbType.String, string.Join(Resources.i946, this.DataTable.AsEnumerable().Select(r => r[Resources.i2442].ToString())));
            // More than five rows from the check query stops loading with an exception, and
            // because every parameterized constructor calls LoadData, the form is then not built;
            // exactly five rows still pass.
            if(GARRERIAMain.DbMain.LoadDataTable(cmd, Resources.i7615).Rows.Count > 5)
            {
                throw new Exception(Resources.i7616);
            }
            
        }
        /// <summary>
        /// Must run after LoadData, which fills the table selected here by name.
        /// </summary>
        public override void SetDataSource()
        {
            DataSource = ds;
            DataMember = tablename;
        }
        #endregion

        /// <summary>
        /// Several names read a SystemVars key different from the name itself, and any name without
        /// a case gets an empty string.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                case Resources.i5288:
                    return GARRERIAMain.SystemVars[Resources.i5288].ToString().Trim();
                case Resources.i7617:
                    return GARRERIAMain.SystemVars[Resources.i7631].ToString().Trim();
                case Resources.i7618:
                    return GARRERIAMain.SystemVars[Resources.i7618].ToString().Trim();
                case Resources.i7619:
                    return GARRERIAMain.SystemVars[Resources.i7619].ToString().Trim();
                case Resources.i7620:
                    return GARRERIAMain.SystemVars[Resources.i7632].ToString().Trim();
                case Resources.i7621:
                    return GARRERIAMain.SystemVars[Resources.i7633].ToString().Trim();
                case Resources.i7622:
                    return GARRERIAMain.SystemVars[Resources.i7634].ToString().Trim();
                case Resources.i7628:
                    // Puts together a localized label and the number for each of today's day,
                    // month and year, with the same separator resource around each number.
                    return GARRERIAMain.MsgManager.Localize(Resources.i7635) + Resources.i7638 + DateTime.Today.Day.ToString() + Resources.i7638
                        + GARRERIAMain.MsgManager.Localize(Resources.i7636) + Resources.i7638 + DateTime.Today.Month.ToString() + Resources.i7638
                        + GARRERIAMain.MsgManager.Localize(Resources.i7637) + Resources.i7638 + DateTime.Today.Year.ToString();
                case Resources.i7624:
                    // Both employee cases look up the same SystemVars entry, and the position
                    // lookup is for today's date.
                    return Hr_Employee_Info_View.GetEmployee_Name(GARRERIAMain, GARRERIAMain.SystemVars[Resources.i7625].ToString().Trim());
                case Resources.i7626:
                    return Hr_Employee_Position.GetEmployee_PositionCurrent(GARRERIAMain, GARRERIAMain.SystemVars[Resources.i7625].ToString().Trim(), DateTime.Today);
                
                default: return "";
            }
        }
        /// <summary>
        /// Get paramenter's list
        /// </summary>
        /// <returns></returns>
        public override ArrayList GetPrarameterList()
        {
            // Of the twelve names, i7627 and i7629 have no case in GetParameter, so they resolve
            // to empty strings.
            ArrayList paras = new ArrayList();
            paras.Add(Resources.i5288);
            paras.Add(Resources.i7617);
            paras.Add(Resources.i7618);
            paras.Add(Resources.i7619);
            paras.Add(Resources.i7620);
            paras.Add(Resources.i7621);
            paras.Add(Resources.i7622);
            paras.Add(Resources.i7627);
            paras.Add(Resources.i7628);
            paras.Add(Resources.i7629);
            paras.Add(Resources.i7624);
            paras.Add(Resources.i7626);
            
            return paras;
        }
        /// <summary>
        /// Releases the designer container before the base class releases its own resources.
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
