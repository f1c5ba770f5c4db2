/*
 * Builds the data set behind an evaluation output and binds it to the TransactionOutput base
 * class. Each data constructor stores its inputs, then runs LoadData, SetDataSource and
 * SetParameter in that order, so the tables exist before binding. LoadData fills the shared
 * _dataSet through a chain of queries, each reading keys from tables loaded before it. It then
 * derives in-memory tables by grouping and splitting rows, reorders a self-linked table into tree
 * order through the recursive CopyDataTable, sets status values on department rows, and links the
 * tables with DataRelations. GetParameter and GetPrarameterList expose system variables to the
 * output by name.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Linq;
using DevExpress.Utils.Extensions;
using Resources;
namespace GARRERIA.HRMUI.EVALUATION
{
    public class Rpt_Evaluation_Plan_Org : Base.Forms.TransactionOutput
    {
        /// <summary>
        /// True:       Báo cáo duy nhất 
        /// False:    Báo cáo bình thường
        /// </summary>
        private bool _distinct = false;
        /// <summary>
        /// The single DataSet that every query and derived table in LoadData is added to; the data
        /// constructors create it before LoadData runs, and SetDataSource hands this same instance
        /// to the base class.
        /// </summary>
        private System.Data.DataSet _dataSet = null;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Set only by the keyed constructor. It filters the first query of the non-distinct branch
        /// and is bound into later queries. After the distinct constructor it stays empty, so those
        /// later queries receive an empty string or just the appended suffix.
        /// </summary>
        private string _pr_key = string.Empty;
        /// <summary>
        /// Parameterless constructor: no DataSet is created and LoadData is not run, so _dataSet
        /// stays null.
        /// </summary>
        public Rpt_Evaluation_Plan_Org()
        {
            InitializeComponent();
        }
        /// <summary>
        /// _pr_key has to be assigned before LoadData because LoadData reads it. _distinct keeps
        /// its false default, so the keyed branch of LoadData runs.
        /// </summary>
        public Rpt_Evaluation_Plan_Org(Base.Systems.GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, string pr_key)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            InitializeComponent();
            _dataSet = new DataSet();
            _pr_key = pr_key;
            LoadData();
            SetDataSource();
            SetParameter();
        }
        /// <summary>
        /// Passing true selects the branch whose first query takes no parameter. Passing false runs
        /// the keyed branch, but with an empty _pr_key.
        /// </summary>
        public Rpt_Evaluation_Plan_Org(Base.Systems.GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, bool distinct)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            InitializeComponent();
            _distinct = distinct;
            _dataSet = new System.Data.DataSet();
            LoadData();
            SetDataSource();
            SetParameter();
        }
        /// <summary>
        /// Lấy dữ liệu
        /// </summary>
        public void LoadData()
        {
            // Both branches below run the same sequence and differ only in the first query.
            // Everything after that query depends on table 904647 holding at least one row,
            // because several steps read Rows[0] from it.
            string cmdText = string.Empty;
            System.Data.Common.DbCommand dbCommand = null;
            if (_distinct)
            {
                // The distinct branch loads table 904647 with no parameter at all.
                cmdText = StringTable.Get(1336068);
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, _dataSet, StringTable.Get(904647));
                // Lọc lấy các mã đánh giá khác nhau
                string pTextEvlPlanCodes = string.Join(StringTable.Get(11829), _dataSet.Tables[StringTable.Get(904647)].AsEnumerable().Select(tx => tx[StringTable.Get(855606)].ToString()).Distinct());
                // The SQL text for table 1272889 is assembled from StringTable fragments and
                // localized values from ResourceManager.GetLocalizedText. The distinct codes are
                // joined with separator 11829, and every such separator is then replaced by
                // fragment 125076. So codes A and B are spliced in as A, fragment 125076, B
                // between fragments 1341712 and 125083; a single code passes through unchanged.
                cmdText = string.Concat(new string[] {
                    StringTable.Get(1269212),
                    GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1270052), StringTable.Get(1270099)),
                    StringTable.Get(1270122),
                    GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1270320), StringTable.Get(1270367)),
                    StringTable.Get(1270398),
                    GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1270590), StringTable.Get(1270637)),
                    StringTable.Get(1270658),
                    GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1270856), StringTable.Get(1270909)),
                    StringTable.Get(1341712),
                    pTextEvlPlanCodes.Replace(StringTable.Get(11829), StringTable.Get(125076)),
                    StringTable.Get(125083)
                });
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, _dataSet, StringTable.Get(1272889));
                cmdText = StringTable.Get(1343244);
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
                // Only the code in the first row of 904647 is bound, even when the list above held
                // several codes. An empty 904647 makes Rows[0] throw here.
                GARRERIAMain.DbMain.AddInParameter(dbCommand, StringTable.Get(855606), (DbType)IntConstants.Get(471312), _dataSet.Tables[StringTable.Get(904647)].Rows[0][StringTable.Get(855606)]);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, _dataSet, StringTable.Get(1343968));
                // IndexOf yields -1 for a table that is not in the set, so this check decides
                // whether table 285635 still has to be loaded. A table that is already present
                // keeps whatever primary key it had, and the Rows.Find calls below need one.
                if (_dataSet.Tables.IndexOf(StringTable.Get(285635)) < IntConstants.Get(471320))
                {
                    // Step: Create new table 
                    DataTable dtt = GARRERIAMain.TableManager.LoadLocalizedTable(_dataSet, StringTable.Get(285635), StringTable.Get(1344021), StringTable.Get(8117));
                    // The primary key on column 4996 is what lets Rows.Find(tr) look rows up by
                    // the split values further down.
                    var pPrimaryColumnevlplan = _dataSet.Tables[StringTable.Get(285635)].Columns[StringTable.Get(4996)];
                    _dataSet.Tables[StringTable.Get(285635)].PrimaryKey = new[] {
                        pPrimaryColumnevlplan
                    };
                }
                // Step: Initial datatable
                DataTable pDataTable = new DataTable(StringTable.Get(1344213));
                // Table 1344213 gets at most one row per value of column 3162, which is why that
                // column alone becomes its primary key just below.
                DataColumn pColumnDepart = pDataTable.Columns.Add(StringTable.Get(3162), typeof(string));
                DataColumn pColumnPositionItem = pDataTable.Columns.Add(StringTable.Get(3199), typeof(string));
                DataColumn pColumnEmployee = pDataTable.Columns.Add(StringTable.Get(1344290), typeof(string));
                DataColumn pColumnCount = pDataTable.Columns.Add(StringTable.Get(1344323), typeof(decimal));
                DataColumn pColumnRemark = pDataTable.Columns.Add(StringTable.Get(24457), typeof(DateTime));
                pDataTable.PrimaryKey = new[]
                {
                    pDataTable.Columns[StringTable.Get(3162)]
                };
                // Rows of 1343968 are grouped by column 93145 rendered as text with format 183538,
                // so the group key is that formatted string, not the DateTime itself. A DBNull in
                // 93145 makes Convert.ToDateTime throw.
                _dataSet.Tables[StringTable.Get(1343968)].AsEnumerable().GroupBy(tx => Convert.ToDateTime(tx[StringTable.Get(93145)]).ToString(StringTable.Get(183538))).ToList().ForEach(gx =>
                {
                    // Only groups whose size exceeds the IntConstants threshold contribute rows.
                    if (gx.Count() > IntConstants.Get(749316))
                    {
                        var psub = gx.CopyToDataTable();
                        foreach (DataRow it in psub.Rows)
                        {
                            // Find searches the whole table, not just this group, so the first
                            // group that meets a given 3162 value wins. If groups G1 and G2 both
                            // contain value X, the row for X carries G1's key in column 1344290
                            // and G2's rows for X are skipped. Group order follows first
                            // appearance in 1343968.
                            if (pDataTable.Rows.Find(it[StringTable.Get(3162)]) == null)
                            {
                                DataRow rs = pDataTable.NewRow();
                                rs[StringTable.Get(3162)] = it[StringTable.Get(3162)];
                                rs[StringTable.Get(3199)] = it[StringTable.Get(3199)];
                                rs[StringTable.Get(1344290)] = gx.Key;
                                // The count column receives a fixed constant here, not the group
                                // size.
                                rs[StringTable.Get(1344323)] = IntConstants.Get(749320);
                                rs[StringTable.Get(24457)] = it[StringTable.Get(2420447)];
                                pDataTable.Rows.Add(rs);
                            }
                        }
                    }
                });
                // Tables.Add throws on a duplicate table name, so LoadData can only run once
                // against a given _dataSet; the relations added at the end have the same limit.
                _dataSet.Tables.Add(pDataTable);

                // Clone copies the columns and constraints of 285635 but no rows, so newTable
                // inherits the primary key on 4996 that its own Find below relies on. The added
                // Guid column 1238189 is the child side of a relation at the end, so the 4761
                // values copied into it have to convert to Guid.
                DataTable newTable = _dataSet.Tables[StringTable.Get(285635)].Clone();
                newTable.TableName = StringTable.Get(1344354);
                DataColumn pColumnPayPlanName = newTable.Columns.Add(StringTable.Get(1238189), typeof(Guid));
                foreach (DataRow cRow in _dataSet.Tables[StringTable.Get(1343968)].Rows)
                {
                    var msub = cRow[StringTable.Get(8878)].ToString();
                    // Column 8878 holds a list split on a character taken from IntConstants, and
                    // each piece is looked up as a key of 285635. Pieces with no match are
                    // dropped, and a key already in newTable is not added again. Example: row R1
                    // lists a and b, R2 lists b and c; newTable gets a and b tagged with R1's 4761
                    // value and c tagged with R2's. A DBNull list becomes one empty piece.
                    msub.Split(new char[] { (char)IntConstants.Get(471348) }).ToList().ForEach(tr =>
                    {
                        DataRow prow = _dataSet.Tables[StringTable.Get(285635)].Rows.Find(tr);
                        if (prow != null)
                        {
                            if (newTable.Rows.Find(tr) == null)
                            {
                                DataRow newRow = newTable.NewRow();
                                foreach (DataColumn pColumn in _dataSet.Tables[StringTable.Get(285635)].Columns)
                                {
                                    newRow[pColumn.ColumnName] = prow[pColumn.ColumnName];
                                }
                                newRow[StringTable.Get(1238189)] = cRow[StringTable.Get(4761)];
                                newTable.Rows.Add(newRow);
                            }
                        }
                    });
                }
                _dataSet.Tables.Add(newTable);
                cmdText = string.Concat(new string[] {
                    StringTable.Get(1269212),
                    GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1270052), StringTable.Get(1270099)),
                    StringTable.Get(1270122),
                    GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1270320), StringTable.Get(1270367)),
                    StringTable.Get(1270398),
                    GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1270590), StringTable.Get(1270637)),
                    StringTable.Get(1270658),
                    GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1270856), StringTable.Get(1270909)),
                    StringTable.Get(1344379)
                });
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
                // As before, the bound value comes from the first row of 904647.
                GARRERIAMain.DbMain.AddInParameter(dbCommand, StringTable.Get(1272868), (DbType)IntConstants.Get(471392), _dataSet.Tables[StringTable.Get(904647)].Rows[0][StringTable.Get(855606)]);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, _dataSet, StringTable.Get(1345941));
                // listEmps gets one row per start/end pair from the grouping below. Its key
                // columns are named 93145 and 93164, although the grouping reads 373109 and
                // 373128.
                DataTable listEmps = new DataTable(StringTable.Get(1346002));
                DataColumn pColDay_Start = listEmps.Columns.Add(StringTable.Get(93145), typeof(DateTime));
                DataColumn pColDay_End = listEmps.Columns.Add(StringTable.Get(93164), typeof(DateTime));
                DataColumn pColCount = listEmps.Columns.Add(StringTable.Get(1346041), typeof(decimal));
                DataColumn pColEmployee = listEmps.Columns.Add(StringTable.Get(3199), typeof(string));
                listEmps.PrimaryKey = new DataColumn[]
                {
                    listEmps.Columns[StringTable.Get(93145)],
                    listEmps.Columns[StringTable.Get(93164)]
                };
                // Grouping on an anonymous type compares both DateTime members, so rows share a
                // group only when start and end are both equal. A DBNull in either column makes
                // Convert.ToDateTime throw.
                _dataSet.Tables[StringTable.Get(1343968)].AsEnumerable().GroupBy(tb => new
                {
                    Day_Start = Convert.ToDateTime(tb[StringTable.Get(373109)]),
                    Day_End = Convert.ToDateTime(tb[StringTable.Get(373128)])
                }).ToList().ForEach(gx =>
                {
                    if (gx.Count() > IntConstants.Get(749324))
                    {
                        var listdr = listEmps.Rows;
                        var rw = listdr.Find(new object[] {
                            gx.Key.Day_Start,
                            gx.Key.Day_End
                        });
                        if (rw == null)
                        {
                            rw = listEmps.NewRow();
                            rw[StringTable.Get(93145)] = gx.Key.Day_Start;
                            rw[StringTable.Get(93164)] = gx.Key.Day_End;
                            // gx.Count() is an int stored into a decimal column, and DataRow
                            // converts it on assignment.
                            rw[StringTable.Get(1346041)] = gx.Count();
                            // The distinct 3199 values of the group are joined with separator
                            // 634797. Rows holding P, Q, P give P, separator, Q.
                            rw[StringTable.Get(3199)] = string.Join(StringTable.Get(634797), gx.CopyToDataTable().AsEnumerable().Select(tx => tx[StringTable.Get(3199)]).Distinct());
                            listEmps.Rows.Add(rw);
                        }
                    }
                });
                _dataSet.Tables.Add(listEmps);
                cmdText = StringTable.Get(1346060);
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
                // In distinct mode _pr_key is empty, so the bound value is fragment 1346173 alone.
                GARRERIAMain.DbMain.AddInParameter(dbCommand, StringTable.Get(5781), (DbType)IntConstants.Get(471412), _pr_key + StringTable.Get(1346173));
                // Table 139024 is the flat, self-linked table that tblTemp reorders after the
                // branches.
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, _dataSet, StringTable.Get(139024));
            }
            else
            {
                // Keyed branch: the first query is filtered by _pr_key, and every following step
                // mirrors the distinct branch.
                cmdText = StringTable.Get(1346214);
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, StringTable.Get(855606), (DbType)IntConstants.Get(471416), _pr_key);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, _dataSet, StringTable.Get(904647));
                // Lọc lấy các mã đánh giá khác nhau
                string pTextEvlPlanCodes = string.Join(StringTable.Get(11829), _dataSet.Tables[StringTable.Get(904647)].AsEnumerable().Select(tx => tx[StringTable.Get(855606)].ToString()).Distinct());
                cmdText = string.Concat(new string[] {
                    StringTable.Get(1269212),
                    GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1270052), StringTable.Get(1270099)),
                    StringTable.Get(1270122),
                    GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1270320), StringTable.Get(1270367)),
                    StringTable.Get(1270398),
                    GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1270590), StringTable.Get(1270637)),
                    StringTable.Get(1270658),
                    GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1270856), StringTable.Get(1270909)),
                    StringTable.Get(1341712),
                    pTextEvlPlanCodes.Replace(StringTable.Get(11829), StringTable.Get(125076)),
                    StringTable.Get(125083)
                });
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, _dataSet, StringTable.Get(1272889));
                cmdText = StringTable.Get(1343244);
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
                // Rows[0] again, so an empty 904647 throws here too.
                GARRERIAMain.DbMain.AddInParameter(dbCommand, StringTable.Get(855606), (DbType)IntConstants.Get(471468), _dataSet.Tables[StringTable.Get(904647)].Rows[0][StringTable.Get(855606)]);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, _dataSet, StringTable.Get(1343968));
                if (_dataSet.Tables.IndexOf(StringTable.Get(285635)) < IntConstants.Get(471476))
                {
                    // Step: Create new table 
                    DataTable dtt = GARRERIAMain.TableManager.LoadLocalizedTable(_dataSet, StringTable.Get(285635), StringTable.Get(1344021), StringTable.Get(8117));
                    var pPrimaryColumnevlplan = _dataSet.Tables[StringTable.Get(285635)].Columns[StringTable.Get(4996)];
                    _dataSet.Tables[StringTable.Get(285635)].PrimaryKey = new[] {
                        pPrimaryColumnevlplan
                    };
                }
                // Step: Initial datatable
                DataTable pDataTable = new DataTable(StringTable.Get(1344213));
                DataColumn pColumnDepart = pDataTable.Columns.Add(StringTable.Get(3162), typeof(string));
                DataColumn pColumnPositionItem = pDataTable.Columns.Add(StringTable.Get(3199), typeof(string));
                DataColumn pColumnEmployee = pDataTable.Columns.Add(StringTable.Get(1344290), typeof(string));
                DataColumn pColumnCount = pDataTable.Columns.Add(StringTable.Get(1344323), typeof(decimal));
                DataColumn pColumnRemark = pDataTable.Columns.Add(StringTable.Get(24457), typeof(DateTime));
                pDataTable.PrimaryKey = new[]
                {
                    pDataTable.Columns[StringTable.Get(3162)],
                };
                _dataSet.Tables[StringTable.Get(1343968)].AsEnumerable().GroupBy(tx => Convert.ToDateTime(tx[StringTable.Get(93145)]).ToString(StringTable.Get(183538))).ToList().ForEach(gx =>
                {
                    if (gx.Count() > IntConstants.Get(749340))
                    {
                        var psub = gx.CopyToDataTable();
                        foreach (DataRow it in psub.Rows)
                        {
                            if (pDataTable.Rows.Find(it[StringTable.Get(3162)]) == null)
                            {
                                DataRow rs = pDataTable.NewRow();
                                rs[StringTable.Get(3162)] = it[StringTable.Get(3162)];
                                rs[StringTable.Get(3199)] = it[StringTable.Get(3199)];
                                rs[StringTable.Get(1344290)] = gx.Key;
                                rs[StringTable.Get(1344323)] = IntConstants.Get(749344);
                                rs[StringTable.Get(24457)] = it[StringTable.Get(2420447)];
                                pDataTable.Rows.Add(rs);
                            }
                        }
                    }
                });
                _dataSet.Tables.Add(pDataTable);

                DataTable newTable = _dataSet.Tables[StringTable.Get(285635)].Clone();
                newTable.TableName = StringTable.Get(1344354);
                DataColumn pColumnPayPlanName = newTable.Columns.Add(StringTable.Get(1238189), typeof(Guid));
                foreach (DataRow cRow in _dataSet.Tables[StringTable.Get(1343968)].Rows)
                {
                    var msub = cRow[StringTable.Get(8878)].ToString();
                    msub.Split(new char[] { (char)IntConstants.Get(471504) }).ToList().ForEach(tr =>
                    {
                        DataRow prow = _dataSet.Tables[StringTable.Get(285635)].Rows.Find(tr);
                        if (prow != null)
                        {
                            if (newTable.Rows.Find(tr) == null)
                            {
                                DataRow newRow = newTable.NewRow();
                                foreach (DataColumn pColumn in _dataSet.Tables[StringTable.Get(285635)].Columns)
                                {
                                    newRow[pColumn.ColumnName] = prow[pColumn.ColumnName];
                                }
                                newRow[StringTable.Get(1238189)] = cRow[StringTable.Get(4761)];
                                newTable.Rows.Add(newRow);
                            }
                        }
                    });
                }
                _dataSet.Tables.Add(newTable);
                cmdText = string.Concat(new string[] {
                    StringTable.Get(1269212),
                    GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1270052), StringTable.Get(1270099)),
                    StringTable.Get(1270122),
                    GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1270320), StringTable.Get(1270367)),
                    StringTable.Get(1270398),
                    GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1270590), StringTable.Get(1270637)),
                    StringTable.Get(1270658),
                    GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1270856), StringTable.Get(1270909)),
                    StringTable.Get(1344379)
                });
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
                // The parameter again comes from the first row of 904647.
                GARRERIAMain.DbMain.AddInParameter(dbCommand, StringTable.Get(1272868), (DbType)IntConstants.Get(471548), _dataSet.Tables[StringTable.Get(904647)].Rows[0][StringTable.Get(855606)]);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, _dataSet, StringTable.Get(1345941));
                DataTable listEmps = new DataTable(StringTable.Get(1346002));
                DataColumn pColDay_Start = listEmps.Columns.Add(StringTable.Get(93145), typeof(DateTime));
                DataColumn pColDay_End = listEmps.Columns.Add(StringTable.Get(93164), typeof(DateTime));
                DataColumn pColCount = listEmps.Columns.Add(StringTable.Get(1346041), typeof(decimal));
                DataColumn pColEmployee = listEmps.Columns.Add(StringTable.Get(3199), typeof(string));
                listEmps.PrimaryKey = new DataColumn[]{
                    listEmps.Columns[StringTable.Get(93145)],
                    listEmps.Columns[StringTable.Get(93164)]
                };
                _dataSet.Tables[StringTable.Get(1343968)].AsEnumerable().GroupBy(tb => new
                {
                    Day_Start = Convert.ToDateTime(tb[StringTable.Get(373109)]),
                    Day_End = Convert.ToDateTime(tb[StringTable.Get(373128)])
                }).ToList().ForEach(gx =>
                {
                    if (gx.Count() > IntConstants.Get(749348))
                    {
                        var listdr = listEmps.Rows;
                        var rw = listdr.Find(new object[] {
                            gx.Key.Day_Start,
                            gx.Key.Day_End,
                        });
                        if (rw == null)
                        {
                            rw = listEmps.NewRow();
                            rw[StringTable.Get(93145)] = gx.Key.Day_Start;
                            rw[StringTable.Get(93164)] = gx.Key.Day_End;
                            rw[StringTable.Get(1346041)] = gx.Count();
                            rw[StringTable.Get(3199)] = string.Join(StringTable.Get(634797), gx.CopyToDataTable().AsEnumerable().Select(tx => tx[StringTable.Get(3199)]).Distinct());
                            listEmps.Rows.Add(rw);
                        }
                    }
                });
                _dataSet.Tables.Add(listEmps);
                cmdText = StringTable.Get(1346060);
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, StringTable.Get(5781), (DbType)IntConstants.Get(471568), _pr_key + StringTable.Get(1346173));
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, _dataSet, StringTable.Get(139024));
            }

            // tblTemp takes the schema of 139024 and is filled in tree order: each root row is
            // followed by all its descendants, depth first. Roots are rows whose 1766686 trims to
            // empty; DBNull.ToString() is empty, so a null link also marks a root.
            DataTable tblTemp = _dataSet.Tables[StringTable.Get(139024)].Clone();
            tblTemp.TableName = StringTable.Get(1351988);
            _dataSet.Tables[StringTable.Get(139024)].AsEnumerable().OrderBy(tx => tx[StringTable.Get(1435981)]).Where(tx =>
            {
                return tx[StringTable.Get(1766686)].ToString().Trim() == string.Empty;
            }).ToList().ForEach(r =>
            {
                DataRow newRow = tblTemp.NewRow();
                foreach (DataColumn col in tblTemp.Columns)
                {
                    newRow[col.ColumnName] = r[col.ColumnName];
                }
                tblTemp.Rows.Add(newRow);
                // A root's direct children are rows whose 1766686 equals the root's 1766657,
                // sorted by 1435981 like the roots. Example: root A with children B and C, and B
                // with child D, yields A, B, D, C.
                var newR = _dataSet.Tables[StringTable.Get(139024)].AsEnumerable()
                    .OrderBy(tx => tx[StringTable.Get(1435981)])
                    .Where(tx => tx[StringTable.Get(1766686)].ToString() == r[StringTable.Get(1766657)].ToString());
                // Only when the child count passes the threshold does CopyDataTable take over the
                // deeper levels.
                if (newR.Count() > IntConstants.Get(749312))
                {
                    CopyDataTable(tblTemp, newR.CopyToDataTable());
                }
            });
            _dataSet.Tables.Add(tblTemp);

            DataRow pDataRow = null;
            // pDataRow stays null when 904647 fails this row-count check. That null switches both
            // the SQL fragment and the parameter values below.
            if (_dataSet.Tables[StringTable.Get(904647)].Rows.Count > IntConstants.Get(471572))
            {
                pDataRow = _dataSet.Tables[StringTable.Get(904647)].Rows[0];
            }
            // With a first row, departIds is empty; without one, fragment 843879 is spliced into
            // both department queries at the same place.
            string departIds = pDataRow != null ? string.Empty : StringTable.Get(843879);
            string cmdDepartInfomation = string.Concat(new string[] {
                StringTable.Get(844768),
                GARRERIAMain.DbMain.BuildParameterName(StringTable.Get(3384)),
                StringTable.Get(845474),
                GARRERIAMain.DbMain.BuildParameterName(StringTable.Get(5390)),
                StringTable.Get(845555),
                GARRERIAMain.DbMain.BuildParameterName(StringTable.Get(4996)),
                StringTable.Get(780474),
                departIds,
                StringTable.Get(845789)
            });
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(cmdDepartInfomation);
            // The SQL text names its parameters through BuildParameterName, while these calls pass
            // the bare names. Each value falls back to an empty string when there is no first row.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, StringTable.Get(3384), (DbType)IntConstants.Get(471620), pDataRow != null ? pDataRow[StringTable.Get(3384)].ToString() : string.Empty);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, StringTable.Get(5390), (DbType)IntConstants.Get(471624), pDataRow != null ? pDataRow[StringTable.Get(5390)].ToString() : string.Empty);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, StringTable.Get(4996), (DbType)IntConstants.Get(471628), pDataRow != null ? pDataRow[StringTable.Get(4996)].ToString() : string.Empty);
            DataTable departTable = GARRERIAMain.DbMain.LoadDataTable(dbCommand, StringTable.Get(845894));
            string cmdOption = StringTable.Get(845919) + departIds + StringTable.Get(846399);
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(cmdOption);
            // _pr_key is bound as parameter 447731, and in distinct mode it is empty.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, StringTable.Get(447731), (DbType)IntConstants.Get(471632), _pr_key);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, StringTable.Get(3384), (DbType)IntConstants.Get(471636), pDataRow != null ? pDataRow[StringTable.Get(3384)].ToString() : string.Empty);
            DataTable departOptionTable = GARRERIAMain.DbMain.LoadDataTable(dbCommand, StringTable.Get(135257));

            foreach (DataRow curDepart in departTable.Rows)
            {
                // The filter places the department's 5481 value between fragments 846508 and
                // 846555, and the matches are sorted by 846666 so the first row is the one used.
                // If nothing matches, the department row is left as loaded.
                DataRow[] rowOption = departOptionTable.Select(StringTable.Get(846508) + curDepart[StringTable.Get(5481)].ToString() + StringTable.Get(846555), StringTable.Get(846666));
                if (rowOption.Length != 0)
                {
                    // Code 471644 is set only when option and department are both APPROVED, and
                    // 471656 only when both are CHECKED. Every other pairing falls through to
                    // 471664. Example: option CHECKED with department APPROVED fails both inner
                    // tests and gets 471664. In each matched case 846722 takes the option row's
                    // 846745.
                    if (rowOption[0][StringTable.Get(5413)].ToString() == GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.APPROVED)
                    {
                        if (curDepart[StringTable.Get(5413)].ToString() == GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.APPROVED)
                        {
                            curDepart[StringTable.Get(846703)] = IntConstants.Get(471644);
                            curDepart[StringTable.Get(846722)] = rowOption[0][StringTable.Get(846745)];
                            continue;
                        }
                    }
                    if (rowOption[0][StringTable.Get(5413)].ToString() == GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.CHECKED)
                    {
                        if (curDepart[StringTable.Get(5413)].ToString() == GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.CHECKED)
                        {
                            curDepart[StringTable.Get(846703)] = IntConstants.Get(471656);
                            curDepart[StringTable.Get(846722)] = rowOption[0][StringTable.Get(846745)];
                            continue;
                        }
                    }
                    curDepart[StringTable.Get(846703)] = IntConstants.Get(471664);
                    curDepart[StringTable.Get(846722)] = rowOption[0][StringTable.Get(846745)];
                }
            }
            // A second table named 845894 would make Tables.Add throw, so departTable is added
            // only when no such table is present.
            if (!_dataSet.Tables.Contains(StringTable.Get(845894)))
            {
                _dataSet.Tables.Add(departTable);
            }
            // A DataRelation built this way also adds a unique constraint on its parent column and
            // a foreign key on its child column. Relations.Add therefore throws if 855606 repeats
            // in 904647, if a child value has no parent, or if the two columns differ in type. The
            // same holds below: 4761 in 1343968 must be unique and must match the types of 1238189
            // and 5781.
            DataRelation rel = new DataRelation(StringTable.Get(1352045), _dataSet.Tables[StringTable.Get(904647)].Columns[StringTable.Get(855606)], _dataSet.Tables[StringTable.Get(1343968)].Columns[StringTable.Get(855606)]);
            _dataSet.Relations.Add(rel);
            rel = new DataRelation(StringTable.Get(1352104), _dataSet.Tables[StringTable.Get(1343968)].Columns[StringTable.Get(4761)], _dataSet.Tables[StringTable.Get(1344354)].Columns[StringTable.Get(1238189)]);
            _dataSet.Relations.Add(rel);
            rel = new DataRelation(StringTable.Get(1352135), _dataSet.Tables[StringTable.Get(904647)].Columns[StringTable.Get(855606)], _dataSet.Tables[StringTable.Get(1272889)].Columns[StringTable.Get(1272868)]);
            _dataSet.Relations.Add(rel);
            rel = new DataRelation(StringTable.Get(1352188), _dataSet.Tables[StringTable.Get(1343968)].Columns[StringTable.Get(4761)], _dataSet.Tables[StringTable.Get(1345941)].Columns[StringTable.Get(5781)]);
            _dataSet.Relations.Add(rel);
        }

        /// <summary>
        /// Imports each row of newTable and then recurses into that row's own children before
        /// moving to its next sibling, which gives the depth-first order. ImportRow fits because
        /// every source table here is a copy with the 139024 schema. Children are searched in the
        /// full 139024 table and no visited set is kept, so the walk relies on the links forming a
        /// tree.
        /// </summary>
        private void CopyDataTable(DataTable tblTemp, DataTable newTable)
        {
            foreach (DataRow pRow in newTable.Rows)
            {
                tblTemp.ImportRow(pRow);
                var children = _dataSet.Tables[StringTable.Get(139024)].AsEnumerable()
                    .Where(tx => tx[StringTable.Get(1766686)].ToString() == pRow[StringTable.Get(1766657)].ToString())
                    .OrderBy(tx => tx[StringTable.Get(1435981)]);
                if (children.Count() > IntConstants.Get(471672))
                {
                    CopyDataTable(tblTemp, children.CopyToDataTable());
                }
            }
        }

        public override void SetDataSource()
        {
            // DataSource and DataSet both point at _dataSet, and DataMember is the tablename given
            // to the base constructor. It is looked up among the tables that LoadData built.
            DataSource = _dataSet;
            DataSet = this._dataSet;
            DataMember = this.tablename;
        }

        protected override string GetParameter(string paraname)
        {
            // Seven names map to system variables, with each value trimmed. 19123, 36343 and 36352
            // read the variable under the same key, while 19148, 19179, 19206 and 19275 read
            // variables under other keys. A null or unknown name returns an empty string.
            if (paraname != null)
            {
                if (paraname == StringTable.Get(19123))
                    return GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19123)).ToString().Trim();
                if (paraname == StringTable.Get(19148))
                    return GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19399)).ToString().Trim();
                if (paraname == StringTable.Get(19179))
                    return GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19414)).ToString().Trim();
                if (paraname == StringTable.Get(19206))
                    return GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19439)).ToString().Trim();
                if (paraname == StringTable.Get(36343))
                    return GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(36343)).ToString().Trim();
                if (paraname == StringTable.Get(36352))
                    return GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(36352)).ToString().Trim();
                if (paraname == StringTable.Get(19275))
                    return GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19446)).ToString().Trim();
            }
            return "";
        }

        public override System.Collections.ArrayList GetPrarameterList()
        {
            // Lists the seven names that GetParameter answers, in a different order. A name added
            // here needs a matching branch in GetParameter, or it resolves to an empty string.
            System.Collections.ArrayList parameterNames = new System.Collections.ArrayList();
            parameterNames.Add(StringTable.Get(19123));
            parameterNames.Add(StringTable.Get(19148));
            parameterNames.Add(StringTable.Get(36343));
            parameterNames.Add(StringTable.Get(36352));
            parameterNames.Add(StringTable.Get(19179));
            parameterNames.Add(StringTable.Get(19206));
            parameterNames.Add(StringTable.Get(19275));
            return parameterNames;
        }
        #region Designer
        /// <summary>
        /// Disposes the container created in InitializeComponent only on an explicit dispose, then
        /// always defers to the base class.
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

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
        #endregion
    }
}
