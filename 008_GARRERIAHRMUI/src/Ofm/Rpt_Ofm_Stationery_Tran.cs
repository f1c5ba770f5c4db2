/*
 * Builds the data set behind a stationery transaction report and supplies the report's header
 * parameters. Each data-loading constructor creates the shared DataSet and then calls LoadData,
 * SetDataSource and SetParameter in that order. LoadData reads master rows from
 * Ofm_Stationery_Tran and takes the first row as the reference transaction. It then loads that
 * transaction's detail lines, plus stock and demand sums, which it merges per stationery group,
 * and links master to detail with a DataRelation. SetDataSource binds the filled DataSet.
 * GetParameter and GetPrarameterList answer the report's title parameters from system variables
 * and a localized print-date line.
 */
using System;
using System.Windows.Forms;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.OfficeManagement;
using GARRERIA.Tools;
using GARRERIA.HRMBusiness.JobOfferManagement;

namespace GARRERIA.HRMUI.Ofm
{
    public class Rpt_Ofm_Stationery_Tran : TransactionOutput
    {
        /// <summary>
        /// The key passed in by the caller filters the master query. LoadData then overwrites it
        /// with the first master row's Stationery_Tran_Key as a string, and the later queries bind
        /// that value.
        /// </summary>
        object mforganizationkey;
        /// <summary>
        /// Shared between LoadData, which fills it with the master, detail and balance tables and
        /// their relation, and SetDataSource, which binds it to the report.
        /// </summary>
        System.Data.DataSet ds;
        /// <summary>
        /// Reused for each query in turn; every GetSqlStringCommand call replaces the previous
        /// command.
        /// </summary>
        System.Data.Common.DbCommand dbCommand;
        /// <summary>
        /// Set only by the constructor that takes the distinct flag.
        /// </summary>
        bool mBySection;
        /// <summary>
        /// Returns the base GARRERIAMain, so both spellings below refer to the same object.
        /// </summary>
        private GARRERIA.Base.Systems.GARRERIAMain garreriaMain { get { return GARRERIAMain; } }
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// LoadData declares a local variable with this same name, so its detail query uses the
        /// local text rather than this field.
        /// </summary>
        public string mOrganizationFilter = "Organization_Key IN (SELECT Organization_Key FROM Ofm_Stationery_Tran_Dtl WHERE Group_Key=@FROGROUP_KEY)";
        /// <summary>
        /// Creates only the component container; no DataSet is created and no data is loaded.
        /// </summary>
        public Rpt_Ofm_Stationery_Tran()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The DataSet must exist before LoadData fills it, and LoadData must finish before
        /// SetDataSource binds the result.
        /// </summary>
        public Rpt_Ofm_Stationery_Tran(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string filename, int numberblank, object pr_key)
            : base(garreriaMain, null, null, "Ofm_Stationery_Tran", filename, numberblank)
        {
            this.mforganizationkey = pr_key;
            ds = new System.Data.DataSet();
            InitializeComponent();
            LoadData(null);
            SetDataSource();
            SetParameter();

        }

        /// <summary>
        /// Leaves the organization key null, so LoadData takes the unfiltered branch and loads
        /// every transaction.
        /// </summary>
        public Rpt_Ofm_Stationery_Tran(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string filename, int numberblank, bool distinct)
            : base(garreriaMain, null, null, "Ofm_Stationery_Tran", filename, numberblank)
        {
            this.mBySection = distinct;
            ds = new System.Data.DataSet();
            InitializeComponent();
            LoadData(null);
            SetDataSource();
            SetParameter();

        }

        public void LoadData(System.Data.DataTable data)
        {
            #region Parent
            String SSQL = String.Empty;
            System.Data.DataRow _masterRow = null;
            // A null key or a key whose text is empty loads all transactions; only a non-empty key
            // filters by organization and approval status.
            if (mforganizationkey != null)
            {
                if (!String.IsNullOrEmpty(mforganizationkey.ToString()))
                {
                    // The first status slot is bound to Ofm_Statistic.DEMAND. Rows are sorted by
                    // organization key descending and then by transaction number, and this order
                    // decides which row LoadData takes as the master.
                    SSQL = "SELECT * FROM Ofm_Stationery_Tran WHERE Organization_Key = @FROGROUP_KEY " +
                        "AND Approved_Status IN (@Approved_Status1,2,3) Order By Organization_Key DESC, Stationery_Tran_No";
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SSQL);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "@FROGROUP_KEY", System.Data.DbType.Int64, mforganizationkey);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Approved_Status1", System.Data.DbType.String, GARRERIA.HRMBusiness.OfficeManagement.Ofm_Statistic.DEMAND);
                    GARRERIAMain.DbMain.LoadDataSet(dbCommand, ds, tablename);
                }
                else
                {
                    SSQL = "SELECT * FROM Ofm_Stationery_Tran";
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SSQL);
                    GARRERIAMain.DbMain.LoadDataSet(dbCommand, ds, tablename);
                }
            }
            else
            {
                SSQL = "SELECT * FROM Ofm_Stationery_Tran";
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SSQL);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, ds, tablename);

            }




            // When at least one master row exists, the first one becomes the reference. For
            // example, if the caller passed organization 5 and the first row's Stationery_Tran_Key
            // is 120, every later query binds 120.
            if (ds.Tables[tablename].Rows.Count > 0)
            {
                _masterRow = ds.Tables[tablename].Rows[0];
                mforganizationkey = _masterRow["Stationery_Tran_Key"].ToString();

            }
            // An empty key gives the text "Group_key is NULL", otherwise a match on
            // Stationery_Tran_Key. The chosen text is placed directly into the detail query's
            // WHERE clause.
            String mOrganizationFilter = String.IsNullOrEmpty(Convert.ToString(mforganizationkey)) ? "Group_key is NULL" : "Stationery_Tran_Key = @FROGROUP_KEY";

            #endregion


            #region Child
            // Detail lines are inner-joined to Organization and their transaction, left-joined to
            // group and unit, and joined to type, keeping only rows with STATUS_INVISIBLE = '0'.
            // The derived table yiiframework adds a formatted StartDateText and a constant No of
            // 1, and results are sorted newest transaction date first.
            SSQL = String.Concat(@"
                select yiiframework.*, TO_CHAR (TO_DATE(StartDate, 'YYYY-MM-DD'),'DD/MM/YYYY') AS StartDateText, 1 As No 
                from
                (
                SELECT
                  Ofm_Stationery_Tran_Dtl.Stationery_Tran_Key, Ofm_Stationery_Tran_Dtl.Department_Key, 
                  Ofm_Stationery_Type.Stationery_Type_Name, Ofm_Stationery_Group.Stationery_Type , 
                  Ofm_Stationery_Group.Stationery_Group_Name, Ofm_Stationery_Tran_Dtl.Stationery_Group_Key, Organization.Organization_key, 
                  Organization.Organization_Code, Organization.Organization_Name, Ofm_Stationery_Tran_Dtl.StartDate,
                  Ofm_Stationery_Tran_Dtl.Quantity, Ofm_Stationery_Tran_Dtl.Quantity_Today,
                  Ofm_Stationery_Tran_Dtl.Unit_Key, tOfm_Stationery_Unit.Unit_Name, Ofm_Stationery_Tran_Dtl.PriceUnit, 
                  Ofm_Stationery_Tran_Dtl.TotalAmount, Ofm_Stationery_Tran_Dtl.Qty_Approved, Ofm_Stationery_Tran_Dtl.Note,
                  Ofm_Stationery_Tran.Stationery_Tran_Key, Ofm_Stationery_Tran.Organization_Key, Ofm_Stationery_Tran.Approved_Status,
                  Ofm_Stationery_Tran.Stationery_Tran_No, Ofm_Stationery_Tran.Stationery_Tran_Date
                FROM Ofm_Stationery_Tran_Dtl INNER JOIN
                  Organization ON Ofm_Stationery_Tran_Dtl.Organization_Key = Organization.Organization_Key INNER JOIN
                  Ofm_Stationery_Tran ON Ofm_Stationery_Tran_Dtl.Stationery_Tran_Key = Ofm_Stationery_Tran.Stationery_Tran_Key LEFT OUTER JOIN
                  Ofm_Stationery_Group ON Ofm_Stationery_Tran_Dtl.Stationery_Group_Key = Ofm_Stationery_Group.Stationery_Group_Key join Ofm_Stationery_Type on Ofm_Stationery_Type.Stationery_Type = Ofm_Stationery_Group.Stationery_Type
                  left join tOfm_Stationery_Unit on (Ofm_Stationery_Tran_Dtl.Unit_Key = tOfm_Stationery_Unit.Unit_Key)
                    where  ", mOrganizationFilter, @" 
                    AND Ofm_Stationery_Tran_Dtl.STATUS_INVISIBLE = '0'
                )yiiframework order by Stationery_Tran_Date DESC
                
                ");
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SSQL);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@FROGROUP_KEY", System.Data.DbType.Int64, Convert.ToString(mforganizationkey));
            // Empty when a master row was found, otherwise "Group_key is NULL"; this text is
            // spliced into both the stock query and the demand query below.
            String _filter = _masterRow != null ? String.Empty : "Group_key is NULL";

            // Clone copies only the schema, so the loop below can import edited rows into an empty
            // table of the same shape.
            System.Data.DataTable _tempOrg = GARRERIAMain.DbMain.LoadDataTable(dbCommand, "Ofm_Stationery_Tran_Dtl");
            System.Data.DataTable _org = _tempOrg.Clone();
            foreach (System.Data.DataRow row in _tempOrg.Rows)
            {
                System.Data.DataRow newrow = row;
                // Every detail row's StartDateText is replaced with the master row's
                // Stationery_Tran_Date in dd/MM/yyyy, so all lines show the first transaction's
                // date. This line reads _masterRow, so it relies on a master row having been found
                // whenever detail rows come back.
                newrow["StartDateText"] = Convert.ToDateTime(_masterRow["Stationery_Tran_Date"].ToString()).ToString("dd/MM/yyyy");
                _org.ImportRow(newrow);
            }

            // The table is added only when no table of that name exists yet, so a DataSet that
            // already has one keeps its existing table.
            if (!ds.Tables.Contains("Ofm_Stationery_Tran_Dtl"))
            {
                ds.Tables.Add(_org);
            }



            // Sums Stock_Balance for the master row's group and organization and returns the
            // organization parameter as a column. Parameter names come from BuildParameterName, so
            // their prefix follows the database provider; the _filter text sits inside the
            // Close_Status quotes.
            String[] _stock = new String[] { "  SELECT Stationery_Group_Key, Sum(Stock_Balance) As ChemicalStockBalance,",
                                   garreriaMain.DbMain.BuildParameterName("ORGANIZATION_KEY"), " AS Organization_Key FROM Ofm_Stationery_Balance_Today WHERE Stationery_Group_Key = ",
                                   garreriaMain.DbMain.BuildParameterName("Stationery_Group_Key"), @" AND Organization_Key = ", garreriaMain.DbMain.BuildParameterName("Organization_Key"), @" AND Close_Status = '",
                                   _filter, "' GROUP BY Stationery_Group_Key" };
            SSQL = String.Concat(_stock);

            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SSQL);
            // With no master row, each key parameter is bound to an empty string instead of a key
            // value.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "ORGANIZATION_KEY", System.Data.DbType.Int64, (_masterRow == null ? "" : _masterRow["Organization_Key"].ToString()));
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Stationery_Group_Key", System.Data.DbType.Int64, (_masterRow == null ? "" : _masterRow["Stationery_Group_Key"].ToString()));
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Stock_Status", System.Data.DbType.String, GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.CHECKED);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Organization_Key", System.Data.DbType.Int64, (_masterRow == null ? "" : _masterRow["Organization_Key"].ToString()));
            System.Data.DataTable _stockDT = GARRERIAMain.DbMain.LoadDataTable(dbCommand, "Ofm_Stationery_Balance_Today");

            // Sums requested Quantity per group and approval status for the reference transaction
            // and organization, with _filter appended after the organization condition.
            SSQL = String.Concat("SELECT Stationery_Group_Key, Sum(Quantity) As ChemicalStockBalance, Approved_Status As Stock_Status FROM Ofm_Stationery_Tran_Dtl WHERE Stationery_Tran_Key = @Stationery_Tran_Key AND Organization_Key = @ORGANIZATION_KEY ",
                _filter, " GROUP BY Stationery_Group_Key, Approved_Status");
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SSQL);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Stationery_Tran_Key", System.Data.DbType.Int64, mforganizationkey);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "ORGANIZATION_KEY", System.Data.DbType.Int64, (_masterRow == null ? "" : _masterRow["Organization_Key"].ToString()));
            System.Data.DataTable _demandDT = GARRERIAMain.DbMain.LoadDataTable(dbCommand, "Ofm_Stationery_Tran_Dtl_Today;");

            // Each stock row is matched by group key to the demand sums, and rows with no match
            // stay unchanged. On a match, ChemicalStockBalance takes the first demand sum.
            // ConvertBalance becomes 2 when both statuses are APPROVED, 1 when both are CHECKED,
            // and 0 otherwise; for example, demand APPROVED with stock CHECKED gives 0.
            foreach (System.Data.DataRow row in _stockDT.Rows)
            {

                // The group key is compared as quoted text and the matches are sorted by key; only
                // the first match is used.
                System.Data.DataRow[] newrow = _demandDT.Select("Stationery_Group_Key = '" + row["Stationery_Group_Key"].ToString() + "'", "Stationery_Group_Key");
                if (newrow.Length != 0)
                {
                    if (newrow[0]["Stock_Status"].ToString() == Job_Tran_Status.APPROVED)
                    {
                        if (row["Stock_Status"].ToString() == Job_Tran_Status.APPROVED)
                        {
                            row["ConvertBalance"] = 2;
                            row["ChemicalStockBalance"] = newrow[0]["ChemicalStockBalance"];
                        }
                        else
                        {
                            row["ConvertBalance"] = 0;
                            row["ChemicalStockBalance"] = newrow[0]["ChemicalStockBalance"];
                        }
                    }
                    else if (newrow[0]["Stock_Status"].ToString() == Job_Tran_Status.CHECKED)
                    {
                        if (row["Stock_Status"].ToString() == Job_Tran_Status.CHECKED)
                        {
                            row["ConvertBalance"] = 1;
                            row["ChemicalStockBalance"] = newrow[0]["ChemicalStockBalance"];
                        }
                        else
                        {
                            row["ConvertBalance"] = 0;
                            row["ChemicalStockBalance"] = newrow[0]["ChemicalStockBalance"];
                        }
                    }
                    else
                    {
                        row["ConvertBalance"] = 0;
                        row["ChemicalStockBalance"] = newrow[0]["ChemicalStockBalance"];
                    }

                }
            }

            // Added only if the DataSet has no balance table yet, matching the check used for the
            // detail table.
            if (!ds.Tables.Contains("Ofm_Stationery_Balance_Today"))
            {
                ds.Tables.Add(_stockDT);
            }

            #endregion

            // Links the master Stationery_Tran_Key column to the detail transaction key, so the
            // report can print each transaction's lines under it. The relation name is fixed as
            // "DataRelation".
            System.Data.DataRelation dr = new System.Data.DataRelation("DataRelation", ds.Tables["Ofm_Stationery_Tran"].Columns["Stationery_Tran_Key"],
                ds.Tables["Ofm_Stationery_Tran_Dtl"].Columns["Stationery_Tran_key"]);
            ds.Relations.Add(dr);
        }

        /// <summary>
        /// Binds the whole DataSet with the master table as DataMember, so the report iterates
        /// master rows; LoadData must already have filled ds.
        /// </summary>
        public override void SetDataSource()
        {
            this.DataSource = ds;
            DataMember = this.tablename;
        }

        /// <summary>
        /// Each known parameter name maps to a trimmed system variable;
        /// ISSUED_BY_TITLE_CHEMICAL_INVENTORY reads the ISSUED_TITLE_CHEMICAL_INVENTORY key. Any
        /// other name returns an empty string.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            if (paraname == "ORGANIZATION_TITLE_CHEMICAL_INVENTORY")
            {
                return garreriaMain.SystemVars["ORGANIZATION_TITLE_CHEMICAL_INVENTORY"].ToString().Trim();
            }
            if (paraname == "DEPARMENT_TITLE_CHEMICAL_INVENTORY")
            {
                return garreriaMain.SystemVars["DEPARMENT_TITLE_CHEMICAL_INVENTORY"].ToString().Trim();
            }
            if (paraname == "ISSUED_BY_TITLE_CHEMICAL_INVENTORY")
            {
                return garreriaMain.SystemVars["ISSUED_TITLE_CHEMICAL_INVENTORY"].ToString().Trim();
            }
            if (paraname == "ASSIGNEE_TITLE_CHEMICAL_INVENTORY")
            {
                return garreriaMain.SystemVars["ASSIGNEE_TITLE_CHEMICAL_INVENTORY"].ToString().Trim();
            }
            if (paraname == "STORE_PROCEDURE_CHEMICAL_INVENTORY")
            {
                return garreriaMain.SystemVars["STORE_PROCEDURE_CHEMICAL_INVENTORY"].ToString().Trim();
            }

            if (paraname == "ISSUE_NAME_CHEMICAL_INVENTORY")
            {
                // Joins localized labels with today's day, month and year, each separated by
                // single spaces. The numbers are not zero-padded, so day 7 prints as "7".
                string[] _par = { garreriaMain.MsgManager.Localize("PRINT_TIME_BY"), " ", DateTime.Today.Day.ToString()
                , " ", garreriaMain.MsgManager.Localize("DATE_PRINT_TIME_BY"), " ", DateTime.Today.Month.ToString()
                , " ", garreriaMain.MsgManager.Localize("MONTH_PRINT_TIME_BY"), " ", DateTime.Today.Year.ToString()};
                return String.Concat(_par);
            }
            return "";
        }

        /// <summary>
        /// Lists the same six names that GetParameter answers, in this order.
        /// </summary>
        public override System.Collections.ArrayList GetPrarameterList()
        {
            System.Collections.ArrayList _list = new System.Collections.ArrayList();
            int index;

            index = _list.Add("ORGANIZATION_TITLE_CHEMICAL_INVENTORY");
            index = _list.Add("DEPARMENT_TITLE_CHEMICAL_INVENTORY");
            index = _list.Add("ISSUED_BY_TITLE_CHEMICAL_INVENTORY");
            index = _list.Add("ASSIGNEE_TITLE_CHEMICAL_INVENTORY");
            index = _list.Add("STORE_PROCEDURE_CHEMICAL_INVENTORY");
            index = _list.Add("ISSUE_NAME_CHEMICAL_INVENTORY");

            return _list;
        }

        /// <summary>
        /// Releases the component container only on an explicit dispose, then lets the base class
        /// dispose its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the empty container that Dispose later releases.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
