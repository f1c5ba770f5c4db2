/*
 * Builds the data for an evaluation protocol report. LoadData runs a chain of queries into one
 * DataSet, and SetDataSource hands that DataSet to the report base. The protocol row comes either
 * from the caller's key or, in distinct mode, from the first row of a stored query. Its JOB_ID,
 * LEADER_ID, EMPLOYEE_LIST and key columns then drive the detail, employee, evaluator, approval
 * and history lookups. Both constructors that take arguments call LoadData, SetDataSource and
 * SetParameter in that order, so the DataSet is full before the report binds to it.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Linq;

using DevExpress.XtraCharts;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;

using GARRERIA.HRMBusiness.JobOfferManagement;

using Resources;

namespace GARRERIA.HRMUI.EVALUATION
{
    public class Rpt_Evaluation_Protocol : TransactionOutput
    {
        #region Local varariable
      
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The single DataSet that every query in LoadData fills and that SetDataSource later
        /// exposes. It stays null when the parameterless constructor is used.
        /// </summary>
        private DataSet _ds;
        /// <summary>
        /// Chooses the LoadData branch. When true, the protocol key is read from the first row of a
        /// stored query instead of being passed in.
        /// </summary>
        bool _distinct;

        #endregion

        #region Initial variable
        /// <summary>
        /// Must hold a valid Guid string by the time LoadData parses it, or Guid.Parse throws
        /// FormatException.
        /// </summary>
        string _strpr_key = string.Empty;
        string _strjob_tran_id= string.Empty;
        #endregion

        #region Contructors
        /// <summary>
        /// Only creates the component container. No data is loaded and _ds stays null.
        /// </summary>
        public Rpt_Evaluation_Protocol()
        {
            InitializeComponent();
        }

        public Rpt_Evaluation_Protocol(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, string job_tran_id, string pr_key)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            InitializeComponent();
          
            _ds = new DataSet();
            _strpr_key = pr_key;
            _strjob_tran_id = job_tran_id;
            // _strpr_key is assigned before LoadData because the non-distinct branch binds it
            // straight away as the first query's parameter.
            LoadData();
            this.SetDataSource();
            this.SetParameter();
        }

        public Rpt_Evaluation_Protocol(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, string job_tran_id, bool distinct)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            InitializeComponent();
            _strjob_tran_id = job_tran_id;
            _distinct = distinct;
            _ds = new DataSet();
            // _strpr_key is still empty here. The distinct branch fills it from its own first
            // query before any later step parses it.
            LoadData();
            this.SetDataSource();
            this.SetParameter();
        }
        #endregion

        #region Custom methods
        /// <summary>
        /// Fills _ds with the protocol, distinct, detail, employee, evaluator, approval and
        /// relation data. It adds tables and relations under fixed names, so calling it twice on
        /// the same DataSet fails on the duplicate names.
        /// </summary>
        public void LoadData()
        {
            string strSQL = string.Empty;
            DbCommand cmd = null;

            if (_distinct)
            {
                strSQL = StringTable.Get(1352255);
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                GARRERIAMain.DbMain.LoadDataSet(cmd, _ds, "EPPROTOCOL");

                // Requires the first query to return at least one row, otherwise Rows[0] throws.
                // Every later key-bound query uses this row's PR_KEY.
                _strpr_key = _ds.Tables["EPPROTOCOL"].Rows[0]["PR_KEY"].ToString();
                //Create and execute prepare data DB command

                strSQL = StringTable.Get(1357477) + GARRERIAMain.SystemVars.GetSystemVar("USE_FACULTY").ToString().Trim() + StringTable.Get(1357604);
                // The USE_FACULTY system value is pasted between two stored fragments, so its text
                // becomes part of the SQL itself.
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                GARRERIAMain.DbMain.AddInParameter(cmd, StringTable.Get(5781), DbType.Guid, Guid.Parse(_strpr_key));
                GARRERIAMain.DbMain.LoadDataSet(cmd, _ds, "EPPROTOCOL_DISTINCT");

                // Collects the distinct JOB_ID values of the protocol rows. For example, rows with
                // J1, J1 and J2 give "J1,J2", and the Replace below swaps each comma for a stored
                // separator. An empty protocol table gives an empty string.
                string JOB_IDs = string.Join(",", (from row in _ds.Tables["EPPROTOCOL"].AsEnumerable()
                                                   select row["JOB_ID"].ToString()).Distinct());

                string[] sqlParams =
                {
                    StringTable.Get(1269212),
                    GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1270052), StringTable.Get(1270099)),
                    StringTable.Get(1270122),
                    GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1270320), StringTable.Get(1270367)),
                    StringTable.Get(1270398),
                    GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1270590), StringTable.Get(1270637)),
                    StringTable.Get(1270658),
                    GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1270856), StringTable.Get(1270909)),
                    StringTable.Get(1361151),
                    JOB_IDs.Replace(",", StringTable.Get(125076)),
                    StringTable.Get(125083)
                };

                strSQL = string.Concat(sqlParams);
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                GARRERIAMain.DbMain.LoadDataSet(cmd, _ds, "EPPROTOCOL_DETAIL");
            }
            else
            {
                // Unlike the distinct branch, this first query is bound to the caller's key. Its
                // follow-up query ends with a different stored fragment.
                strSQL = StringTable.Get(1363093);
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY", DbType.Guid, Guid.Parse(_strpr_key));
                GARRERIAMain.DbMain.LoadDataSet(cmd, _ds, "EPPROTOCOL");

                //Create and execute prepare data DB command

                strSQL = StringTable.Get(1357477) + GARRERIAMain.SystemVars.GetSystemVar("USE_FACULTY").ToString().Trim() + StringTable.Get(1368691);
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                GARRERIAMain.DbMain.AddInParameter(cmd, StringTable.Get(5781), DbType.Guid, Guid.Parse(_strpr_key));
                GARRERIAMain.DbMain.LoadDataSet(cmd, _ds, "EPPROTOCOL_DISTINCT");
                string JOB_IDs = string.Join(",", (from row in _ds.Tables["EPPROTOCOL"].AsEnumerable()
                                                     select (row["JOB_ID"].ToString())).Distinct());

                string[] sqlParams =
                {
                    StringTable.Get(1269212),
                    GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1270052), StringTable.Get(1270099)),
                    StringTable.Get(1270122),
                    GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1270320), StringTable.Get(1270367)),
                    StringTable.Get(1270398),
                    GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1270590), StringTable.Get(1270637)),
                    StringTable.Get(1270658),
                    GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1270856), StringTable.Get(1270909)),
                    StringTable.Get(1361151),
                    JOB_IDs.Replace(",", StringTable.Get(125076)),
                    StringTable.Get(125083)
                };

                strSQL = string.Concat(sqlParams);
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                GARRERIAMain.DbMain.LoadDataSet(cmd, _ds, "EPPROTOCOL_DETAIL");
            }


            // The first protocol row supplies LEADER_ID, EMPLOYEE_LIST and the key columns used
            // below, so EPPROTOCOL must not be empty here.
            DataRow pro_info = _ds.Tables["EPPROTOCOL"].Rows[0];
            string EMPLOYEE_ID = pro_info["LEADER_ID"].ToString();
            Guid sGuid_Empty = Guid.Empty;
            // A leader ID equal to the empty Guid string means no leader, so the extra protocol
            // lookup is skipped; a null LEADER_ID gives an empty string, which is skipped the
            // same way.
            if (EMPLOYEE_ID != sGuid_Empty.ToString() && EMPLOYEE_ID != string.Empty)
            {
                // Reruns the protocol query with the leader's ID as the key and stores the result
                // under a stored table name.
                strSQL = StringTable.Get(1363093);
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY", DbType.Guid, Guid.Parse(_ds.Tables["EPPROTOCOL"].Rows[0]["LEADER_ID"].ToString()));
                GARRERIAMain.DbMain.LoadDataSet(cmd, _ds, StringTable.Get(1372210));
            }
            /*Delete bad rows*/
            if (pro_info["EMPLOYEE_LIST"].ToString() != string.Empty)
            {
                // Keeps only detail rows whose EMPLOYEE_ID is one of the list entries, matched by
                // exact string. With the list "A,B", a row for "B" stays, but the list "A, B"
                // would yield " B" and drop it. An empty list disables the filtering.
                foreach (DataRow rowdelete in _ds.Tables["EPPROTOCOL_DETAIL"].Rows)
                {
                    if (Array.IndexOf(pro_info["EMPLOYEE_LIST"].ToString().Split(','), rowdelete["EMPLOYEE_ID"].ToString()) < 0)
                    {
                        rowdelete.Delete();
                    }

                }
            }
            

            if (_ds.Tables.IndexOf("EPPROTOCOL_EMPLOYEE") < 0)
            {
                // Loaded only when absent. EMPLOYEE_ID is then made the primary key, because
                // Rows.Find below needs a primary key and throws without one.
                DataTable distinctTable = GARRERIAMain.TableManager.LoadLocalizedTable(_ds, "EPPROTOCOL_EMPLOYEE", "EMPLOYEE_CODE", "FULL_NAME");
                //set primary key
                DataTable  tale = this._ds.Tables["EPPROTOCOL_EMPLOYEE"];
                tale.PrimaryKey = new DataColumn[1] { this._ds.Tables["EPPROTOCOL_EMPLOYEE"].Columns["EMPLOYEE_ID"] };
            }
            // Clone copies the schema, including that primary key, but no rows. The copy is
            // renamed so it can sit in the same DataSet.
            var _table = _ds.Tables["EPPROTOCOL_EMPLOYEE"].Clone();
            _table.TableName = "Distinct";
            // Distinct removes only identical list strings. The lists "A,B" and "B,C" join to
            // "A,B,B,C", so B is looked up twice; IDs with no employee row are skipped.
            var realNameList = string.Join(",", (from row in _ds.Tables["EPPROTOCOL_DISTINCT"].AsEnumerable() select row["EMPLOYEE_LIST"].ToString()).Distinct());
            string[] realnames = realNameList.Split(',');
            foreach (var item in realnames)
            {
                DataRow foundRow = _ds.Tables["EPPROTOCOL_EMPLOYEE"].Rows.Find(item);

                if (foundRow != null)
                {
                    _table.ImportRow(foundRow);
                }
            }
            _ds.Tables.Add(_table);
            /*Distinct Evaluators*/
            var evaluatorValues = (from row in _ds.Tables["EPPROTOCOL_DISTINCT"].AsEnumerable() select row[StringTable.Get(2420474)]).ToList();
            string[] evaluatorParams = new string[evaluatorValues.Count];
            for (int i = 0; i < evaluatorValues.Count; i++)
            {
                evaluatorParams[i] = GARRERIAMain.DbMain.BuildParameterName("EVALUATOR_" + i);
            }
            // With no evaluators the list becomes IN (NULL), which matches nothing. The query then
            // still runs and returns an empty EMPLOYEE_DETAIL table.
            strSQL = String.Format("SELECT DISTINCT [EVALUATOR_NAME] , [JOB_ID] FROM EPCYCLING WHERE [PR_KEY] = {0} AND [EVALUATOR_NAME] IN ({1})", GARRERIAMain.DbMain.BuildParameterName("CYCLE_KEY"), evaluatorParams.Length > 0 ? string.Join(",", evaluatorParams) : "NULL");
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            GARRERIAMain.DbMain.AddInParameter(cmd, "CYCLE_KEY", DbType.String, pro_info[StringTable.Get(3384)].ToString());
            // Values are bound in the same order the parameter names were built, so the i-th name
            // carries the i-th value.
            for (int i = 0; i < evaluatorValues.Count; i++)
            {
                GARRERIAMain.DbMain.AddInParameter(cmd, "EVALUATOR_" + i, DbType.String, evaluatorValues[i].ToString());
            }
            DataTable dt = GARRERIAMain.DbMain.LoadDataTable(cmd, "EMPLOYEE_DETAIL");
            // In rows whose EVALUATOR_NAME is null, a column named by a stored string is cleared
            // to DBNull.
            DataRow[] temp_ = dt.Select("[EVALUATOR_NAME] IS NULL");
            foreach (DataRow item in temp_)
            {
                item[StringTable.Get(1378640)] = DBNull.Value;
            }
            _ds.Tables.Add(dt);

            strSQL = StringTable.Get(1378667);
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            GARRERIAMain.DbMain.AddInParameter(cmd, StringTable.Get(5781), DbType.Guid, Guid.Parse(_strpr_key));
            GARRERIAMain.DbMain.LoadDataSet(cmd, _ds, StringTable.Get(1379223));

            DataRow firstRow = null;
            if (_ds.Tables["EPPROTOCOL"].Rows.Count > 0)
            {
                firstRow = _ds.Tables["EPPROTOCOL"].Rows[0];
            }
            // An empty condition when a protocol row exists, otherwise a stored fragment. The same
            // fragment is spliced into both the approval and history queries so they stay
            // consistent.
            string condition = firstRow != null ? string.Empty : StringTable.Get(843879);
            string[] approvalParts =
            {
                StringTable.Get(844768),
                GARRERIAMain.DbMain.BuildParameterName(StringTable.Get(3384)),
                StringTable.Get(845474),
                GARRERIAMain.DbMain.BuildParameterName(StringTable.Get(5390)),
                StringTable.Get(845555),
                GARRERIAMain.DbMain.BuildParameterName("EMPLOYEE_ID"),
                StringTable.Get(780474),
                condition,
                StringTable.Get(845789)
            };
            strSQL = string.Concat(approvalParts);
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            // Without a protocol row, all three parameters are bound to empty strings rather than
            // left unbound.
            GARRERIAMain.DbMain.AddInParameter(cmd, StringTable.Get(3384), DbType.String, firstRow != null ? firstRow[StringTable.Get(3384)].ToString() : string.Empty);
            GARRERIAMain.DbMain.AddInParameter(cmd, StringTable.Get(5390), DbType.String, firstRow != null ? firstRow[StringTable.Get(5390)].ToString() : string.Empty);
            GARRERIAMain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, firstRow != null ? firstRow["EMPLOYEE_ID"].ToString() : string.Empty);
            DataTable approvalTable = GARRERIAMain.DbMain.LoadDataTable(cmd, StringTable.Get(845894));

            strSQL = StringTable.Get(845919) + condition + StringTable.Get(846399);
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            GARRERIAMain.DbMain.AddInParameter(cmd, StringTable.Get(447731), DbType.String, _strpr_key);
            GARRERIAMain.DbMain.AddInParameter(cmd, StringTable.Get(3384), DbType.String, firstRow != null ? firstRow[StringTable.Get(3384)].ToString() : string.Empty);
            DataTable historyTable = GARRERIAMain.DbMain.LoadDataTable(cmd, StringTable.Get(135257));

            // Each approval row is matched with its history rows through a filter built from its
            // own key value, sorted by a stored expression. Only the first sorted history row
            // counts, and rows with no history are left untouched.
            foreach (DataRow approvalRow in approvalTable.Rows)
            {
                DataRow[] history = historyTable.Select(StringTable.Get(846508) + approvalRow[StringTable.Get(5481)].ToString() + StringTable.Get(846555), StringTable.Get(846666));
                if (history.Length != 0)
                {
                    // If both the latest history and the approval row are APPROVED, one marker
                    // constant is stored; if both are CHECKED, a second one. Any other pairing
                    // gets a third. All three cases copy the same history value across.
                    if (history[0][StringTable.Get(5413)].ToString() == Job_Tran_Status.APPROVED
                        && approvalRow[StringTable.Get(5413)].ToString() == Job_Tran_Status.APPROVED)
                    {
                        approvalRow[StringTable.Get(846703)] = IntConstants.Get(471940);
                        approvalRow[StringTable.Get(846722)] = history[0][StringTable.Get(846745)];
                        continue;
                    }
                    if (history[0][StringTable.Get(5413)].ToString() == Job_Tran_Status.CHECKED
                        && approvalRow[StringTable.Get(5413)].ToString() == Job_Tran_Status.CHECKED)
                    {
                        approvalRow[StringTable.Get(846703)] = IntConstants.Get(471952);
                        approvalRow[StringTable.Get(846722)] = history[0][StringTable.Get(846745)];
                        continue;
                    }
                    approvalRow[StringTable.Get(846703)] = IntConstants.Get(471960);
                    approvalRow[StringTable.Get(846722)] = history[0][StringTable.Get(846745)];
                }
            }
            // LoadDataTable returns a standalone table, so it is added here only if no table of
            // that name exists yet.
            if (!_ds.Tables.Contains(StringTable.Get(845894)))
            {
                _ds.Tables.Add(approvalTable);
            }
            
            // Both relations create constraints by default. The parent PR_KEY and JOB_ID values
            // must therefore be unique, each child key must exist in the parent, and the column
            // types must match, or Add throws.
            this._ds.Relations.Add(new DataRelation("EPPROTOCOL_RELATION", this._ds.Tables["EPPROTOCOL"].Columns["PR_KEY"], this._ds.Tables["EPPROTOCOL_DISTINCT"].Columns[StringTable.Get(5781)]));
            this._ds.Relations.Add(new DataRelation("EPPROTOCOL_EMPLOYEE_RELATION", this._ds.Tables["EPPROTOCOL"].Columns["JOB_ID"], this._ds.Tables["EPPROTOCOL_DETAIL"].Columns[StringTable.Get(1272868)]));
        }

        /// <summary>
        /// Walks rows recursively. Each row of child is copied into parent column by column, so
        /// child must have every column of parent. It then recurses into the EMPLOYEE_DETAIL rows
        /// that point at that row's PR_KEY, but only when more than one such row exists.
        /// </summary>
        private void accunt(DataTable parent, DataTable child)
        {
            foreach(DataRow branch in child.Rows)
            {
                var newbranch = new { all = branch };
                DataRow newrow = parent.NewRow();
                foreach (DataColumn item in parent.Columns)
                {
                    newrow[item.ColumnName] = newbranch.all[item.ColumnName];
                }
                parent.Rows.Add(newrow);
                var query = from r in this._ds.Tables["EMPLOYEE_DETAIL"].AsEnumerable()
                            orderby r[StringTable.Get(1435981)]
                            where r[StringTable.Get(1378640)].ToString() == newbranch.all["PR_KEY"].ToString()
                            orderby r[StringTable.Get(1435981)]
                            select r;

                if (query.Count() > 1)
                {
                    accunt(parent, query.CopyToDataTable());
                }
            }
        }
        /// <summary>
        /// For each row in pump, finds the parent rows that point at its PR_KEY. When there is more
        /// than one, it rewrites that row's EVALUATOR_NAME as their distinct keys, recurses into
        /// them, and appends the result to head.
        /// </summary>
        private void Pump(DataRow head, DataTable parent, DataTable pump)
        {
            foreach (DataRow branch in pump.Rows)
            {
                var evaluator = new { all = branch };
                var query = from r in parent.AsEnumerable()
                            where r[StringTable.Get(1378640)].ToString() == evaluator.all["PR_KEY"].ToString()
                            select r;

                if (query.Count() > 1)
                {

                    evaluator.all["EVALUATOR_NAME"] = string.Join(",", query.Select(x => x["PR_KEY"]).Distinct());

                    Pump(evaluator.all, parent, query.CopyToDataTable());
                    DataRow _person = head;

                    // Appends after a comma. If head holds "X" and the matches hold P1 and P2,
                    // head becomes "X,P1,P2". A DBNull head gives ",P1,P2", because the indexer
                    // returns DBNull rather than null.
                    _person["EVALUATOR_NAME"] = _person["EVALUATOR_NAME"]?.ToString() + "," + evaluator.all["EVALUATOR_NAME"].ToString();
                }
            }

        }
       


        #endregion

        #region Interface
        /// <summary>
        /// Points both report properties at the same DataSet and uses the table name given to the
        /// base constructor as the member. It must run after LoadData.
        /// </summary>
        public override void SetDataSource()
        {
            this.DataSource = _ds;
            this.DataSet = _ds;
            DataMember = this.tablename;
        }
        protected override string GetParameter(string paraname)
        {
            string strResult = string.Empty;
            switch (paraname)
            {
                case "@FORDATE":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("PAR_PAYDATE").ToString().Trim();
                case "@UPTODATE":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("PAR_PAYDATE").ToString().Trim();
                case "@PAR_STATUS":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("PAR_STATUS").ToString().Trim();
                case "@PAR_CUR_CODE":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("PAR_CUR_CODE").ToString().Trim();
                case "@PAR_FAC_CODE":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("PAR_FAC_CODE").ToString().Trim();
                case "@PAR_MONTH":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("PAR_PAYDATE").ToString().Trim();
                case "@PAR_TYPE":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("PAR_TYPE").ToString().Trim();
                case "@PAR_YEAR":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("PAR_YEAR").ToString().Trim();
            }
            return "";
        }
        /// <summary>
        /// Lists the eight names that GetParameter answers, each of which has a matching case
        /// there.
        /// </summary>
        public override System.Collections.ArrayList GetPrarameterList()
        {

            System.Collections.ArrayList _parslst = new System.Collections.ArrayList();
            _parslst.Add("@FORDATE");
            _parslst.Add("@UPTODATE");
            _parslst.Add("@PAR_FAC_CODE");
            _parslst.Add("@PAR_MONTH");
            _parslst.Add("@PAR_STATUS");
            _parslst.Add("@PAR_TYPE");
            _parslst.Add("@PAR_YEAR");
            _parslst.Add("@PAR_CUR_CODE");
            return _parslst;
        }
     
        #endregion

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The component container is disposed only on an explicit dispose, before the base
            // class releases its own resources.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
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
