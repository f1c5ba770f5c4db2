/*
 * Builds the data for a DevExpress contract evaluation report and answers the report's named text
 * parameters. The constructors that take data arguments store the key or flag, create the DataSet,
 * then call LoadData, SetDataSource and SetParameter in that order, so the report is bound only
 * after the data is filled. LoadData reads a master row, finds the matching KPI_EVALUATION rows,
 * and loads grade, group and result tables. Those three tables are filled in with scores, item
 * values and per-group totals, then linked to the master table by three DataRelations.
 * GetParameter and GetPrarameterList then supply dates, the user name and similar values by name.
 */
using System;
using System.Data;
using System.Collections;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using System.Linq;

namespace GARRERIA.HRMUI.EVALUATION
{
    public partial class Rpt_Hr_Employee_Contract_Evaluation : TransactionOutput
    {
        /// <summary>
        /// Holds the master table (named by tablename), the computed grade, group and result
        /// tables, and the detail table; the report binds to it in SetDataSource.
        /// </summary>
        private DataSet mv_ds;
        /// <summary>
        /// Stores the distinct flag passed to the second data constructor; that constructor leaves
        /// mv_pr_key empty.
        /// </summary>
        private bool inheritancefilter = false;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Report key; when it is null or empty, LoadData takes the branch that reads the
        /// unfiltered master query.
        /// </summary>
        private string mv_pr_key = string.Empty;

        #region" Contructor - Destructor "

        /// <summary>
        /// Designer constructor: it loads no data and leaves mv_ds null, so it is not meant for
        /// printing a report.
        /// </summary>
        public Rpt_Hr_Employee_Contract_Evaluation()
        {
            //
            // Required for Windows.Forms Class Composition Designer support
            //
            InitializeComponent();
        }

        public Rpt_Hr_Employee_Contract_Evaluation(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, string pr_key)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            // Must be set before LoadData, which chooses its branch from this key.
            mv_pr_key = pr_key;
            // Created before LoadData because every load step writes tables and relations into
            // this DataSet.
            mv_ds = new DataSet();

            InitializeComponent();

            // Fills mv_ds before SetDataSource binds it, so the report sees the finished tables
            // and relations.
            LoadData();

            SetDataSource();

            SetParameter();
        }

        public Rpt_Hr_Employee_Contract_Evaluation(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, bool distinct)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            // mv_pr_key stays empty here, so LoadData reads the master query without a key and
            // works from its first row.
            inheritancefilter = distinct;
            mv_ds = new DataSet();

            InitializeComponent();

            LoadData();

            SetDataSource();

            SetParameter();
        }

        #endregion

        /// <summary>
        /// Fills mv_ds in three stages: master row, KPI lookups with computed columns, then
        /// relations. A keyed branch and a keyless branch run the same lookups, differing only in
        /// the master query and in the key used for the final detail query. Relations have fixed
        /// names, so LoadData must run once per DataSet; adding a relation whose name is already
        /// present throws.
        /// </summary>
        public void LoadData()
        {
            string sql = string.Empty;

            System.Data.Common.DbCommand dbCommand;
            // The keyed branch filters the master query by the report key; any other value falls
            // to the keyless branch.
            if (mv_pr_key != null && mv_pr_key != string.Empty
                && mv_pr_key != "")
            {
                // Quotes are doubled before the key is placed inside the SQL literal, for example
                // O'Neil becomes O''Neil.
                sql = ENTITY.Rpt_Hr_Employee_Contract_Evaluation.SQL_SELECT_BY_KEY + mv_pr_key.Replace("'", "''") + ENTITY.Rpt_Hr_Employee_Contract_Evaluation.SQL_KEY_CLOSE;
                GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), mv_ds, tablename);

                // All lookups are driven by Rows[0] only; when the master query returns no rows
                // the three computed tables are never added, and LoadData returns before adding
                // relations.
                if (mv_ds.Tables[tablename].Rows.Count > 0)
                {
                    DataRow master = mv_ds.Tables[tablename].Rows[0];
                    // Each field name is wrapped in '@' markers so Split('@') puts it at an odd
                    // index. For four fields the result is nine parts: index 0 is the text up to
                    // the first '=', indexes 1, 3, 5 and 7 are the field names, and index 8 is the
                    // trailing space. This only works if none of the field constants contains '@'.
                    string[] detail1 = ("SELECT * FROM [KPI_EVALUATION]" +
                                    "WHERE 0=0" +
                                    "AND " + BusinessConstant.StringKey.c_field_JOB_GROUP_ID + " = @" + BusinessConstant.StringKey.c_field_JOB_GROUP_ID + "@ " +
                                    "AND " + BusinessConstant.StringKey.c_field_JOB_TITLE_ID + " = @" + BusinessConstant.StringKey.c_field_JOB_TITLE_ID + "@ " +
                                    "AND " + BusinessConstant.StringKey.c_field_STATUS + " = @" + BusinessConstant.StringKey.c_field_STATUS + "@ " +
                                    "AND " + BusinessConstant.StringKey.c_field_TYPE + " = @" + BusinessConstant.StringKey.c_field_TYPE + "@ ").Split('@');
                    // Each odd part is replaced by the provider-specific parameter name, so the
                    // joined text refers to parameters instead of holding the raw field names.
                    detail1[1] = GARRERIAMain.DbMain.BuildParameterName(BusinessConstant.StringKey.c_field_JOB_GROUP_ID);
                    detail1[3] = GARRERIAMain.DbMain.BuildParameterName(BusinessConstant.StringKey.c_field_JOB_TITLE_ID);
                    detail1[5] = GARRERIAMain.DbMain.BuildParameterName(BusinessConstant.StringKey.c_field_STATUS);
                    detail1[7] = GARRERIAMain.DbMain.BuildParameterName(BusinessConstant.StringKey.c_field_TYPE);
                    sql = string.Concat(detail1);
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    // Parameter values come from the master row as strings; the parameter names
                    // passed here must match the names inserted into detail1 above.
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, BusinessConstant.StringKey.c_field_JOB_GROUP_ID, DbType.String, master[BusinessConstant.StringKey.c_field_JOB_GROUP_ID].ToString());
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, BusinessConstant.StringKey.c_field_JOB_TITLE_ID, DbType.String, master[BusinessConstant.StringKey.c_field_JOB_TITLE_ID].ToString());
                    // Status is not read from the master row; only evaluations with the CHECKED
                    // status are matched.
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, BusinessConstant.StringKey.c_field_STATUS, DbType.String, GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.CHECKED);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, BusinessConstant.StringKey.c_field_TYPE, DbType.String, master[BusinessConstant.StringKey.c_field_TYPE].ToString());
                    // itemData1 holds the evaluation rows that match the master's job group, title
                    // and type. Later loops read CODE, SCORE and GRADE_GROUP from these rows.
                    var itemData1 = GARRERIAMain.DbMain.LoadDataTable(dbCommand, GARRERIA.HRMBusiness.CommonManagement.KPI_EVALUATION.TABLE);

                    //KPI_EVALUATION_ITEM
                    sql = "SELECT * FROM [KPI_EVALUATION_ITEM]" +
                                                "WHERE 0=0" +
                                                "AND " + BusinessConstant.StringKey.c_field_EVALUATION_ID + " = " + GARRERIAMain.DbMain.BuildParameterName(GARRERIA.HRMBusiness.CommonManagement.KPI_EVALUATION.KEY_FIELD) + " ";
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    // The evaluation id parameter is filled from the master row's own key field,
                    // so the item, grade, group and result queries all use the report key as the
                    // evaluation id.
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA.HRMBusiness.CommonManagement.KPI_EVALUATION.KEY_FIELD, DbType.String, master[ENTITY.Rpt_Hr_Employee_Contract_Evaluation.KEY_FIELD].ToString());
                    // detail2 holds item rows with CODE, TYPE and VALUE fields. The group loop
                    // looks values up in these rows, and the result loop sums them.
                    var detail2 = GARRERIAMain.DbMain.LoadDataTable(dbCommand, GARRERIA.HRMBusiness.CommonManagement.KPI_EVALUATION_ITEM.TABLE);

                    sql = "SELECT * FROM [KPI_EVALUATION_GRADE]" +
                                                "WHERE 0=0" +
                                                "AND " + BusinessConstant.StringKey.c_field_EVALUATION_ID + " = " + GARRERIAMain.DbMain.BuildParameterName(GARRERIA.HRMBusiness.CommonManagement.KPI_EVALUATION.KEY_FIELD) + " ";
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA.HRMBusiness.CommonManagement.KPI_EVALUATION.KEY_FIELD, DbType.String, master[ENTITY.Rpt_Hr_Employee_Contract_Evaluation.KEY_FIELD].ToString());
                    var detail3 = GARRERIAMain.DbMain.LoadDataTable(dbCommand, GARRERIA.HRMBusiness.CommonManagement.KPI_EVALUATION_GRADE.TABLE);

                    // Every grade row gets, for each evaluation row whose code has a matching
                    // column, that row's SCORE. If two evaluation rows share a code, the later one
                    // overwrites the earlier.
                    foreach (DataRow row3 in detail3.Rows)
                    {
                        DataRow row3n = row3;
                        foreach (DataRow row2 in itemData1.Rows)
                        {
                            DataRow row2n = row2;
                            // A column is expected per code under the grade prefix. For code Q1
                            // the target is the grade prefix followed by Q1, and codes with no
                            // such column are skipped.
                            if (detail3.Columns.Contains(GARRERIA.HRMBusiness.CommonManagement.KPI_EVALUATION_GRADE.COLUMN_PREFIX + row2n[BusinessConstant.StringKey.c_field_CODE].ToString()))
                            {
                                row3n[GARRERIA.HRMBusiness.CommonManagement.KPI_EVALUATION_GRADE.COLUMN_PREFIX + row2n[BusinessConstant.StringKey.c_field_CODE].ToString()] = row2n[BusinessConstant.StringKey.c_field_SCORE];
                            }
                        }
                    }

                    // DataSet.Tables.Add throws on a duplicate table name, and a table can belong
                    // to only one DataSet. The table is therefore added only when no table of that
                    // name is present, and the filled values are kept in the DataSet only when it
                    // is added.
                    if (!mv_ds.Tables.Contains(GARRERIA.HRMBusiness.CommonManagement.KPI_EVALUATION_GRADE.TABLE))
                    {
                        mv_ds.Tables.Add(detail3);
                    }

                    sql = "SELECT * FROM [KPI_EVALUATION_GROUP]" +
                                                "WHERE 0=0" +
                                                "AND " + BusinessConstant.StringKey.c_field_EVALUATION_ID + " = " + GARRERIAMain.DbMain.BuildParameterName(GARRERIA.HRMBusiness.CommonManagement.KPI_EVALUATION.KEY_FIELD) + " ";
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA.HRMBusiness.CommonManagement.KPI_EVALUATION.KEY_FIELD, DbType.String, master[ENTITY.Rpt_Hr_Employee_Contract_Evaluation.KEY_FIELD].ToString());
                    var detail4 = GARRERIAMain.DbMain.LoadDataTable(dbCommand, GARRERIA.HRMBusiness.CommonManagement.KPI_EVALUATION_GROUP.TABLE);

                    // For each group row and each evaluation row with a matching prefixed column,
                    // the item row is found by CODE equal to the group row's ITEM_CODE and TYPE
                    // equal to the evaluation row's grade group.
                    foreach (DataRow row3 in detail4.Rows)
                    {
                        DataRow row3n = row3;
                        foreach (DataRow row2 in itemData1.Rows)
                        {
                            DataRow row2n = row2;
                            string gradeGroup = row2n[BusinessConstant.StringKey.c_field_GRADE_GROUP].ToString();
                            if (detail4.Columns.Contains(GARRERIA.HRMBusiness.CommonManagement.KPI_EVALUATION_GROUP.COLUMN_PREFIX + row2n[BusinessConstant.StringKey.c_field_CODE].ToString()))
                            {
                                // The values are placed in the filter as quoted literals. With
                                // ITEM_CODE I1 and grade group G, the filter compares CODE to 'I1'
                                // and TYPE to 'G' and returns every matching item row.
                                DataRow[] items = detail2.Select("[" + BusinessConstant.StringKey.c_field_CODE + "]" + " = '" + row3n[BusinessConstant.StringKey.c_field_ITEM_CODE].ToString() + "' AND [" + BusinessConstant.StringKey.c_field_TYPE + "] = '" + gradeGroup + "'");
                                // Only the first match is used; when none match, the column keeps
                                // the value loaded from the database.
                                if (items.Length != 0)
                                {
                                    row3n[GARRERIA.HRMBusiness.CommonManagement.KPI_EVALUATION_GROUP.COLUMN_PREFIX + row2n[BusinessConstant.StringKey.c_field_CODE].ToString()] = items[0][BusinessConstant.StringKey.c_field_VALUE];
                                }
                            }
                        }
                    }

                    if (!mv_ds.Tables.Contains(GARRERIA.HRMBusiness.CommonManagement.KPI_EVALUATION_GROUP.TABLE))
                    {
                        mv_ds.Tables.Add(detail4);
                    }

                    sql = "SELECT * FROM [KPI_EVALUATION_RESULT]" +
                            "WHERE 0=0" +
                            "AND " + BusinessConstant.StringKey.c_field_EVALUATION_ID + " = " + GARRERIAMain.DbMain.BuildParameterName(GARRERIA.HRMBusiness.CommonManagement.KPI_EVALUATION.KEY_FIELD) + " ";
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA.HRMBusiness.CommonManagement.KPI_EVALUATION.KEY_FIELD, DbType.String, master[ENTITY.Rpt_Hr_Employee_Contract_Evaluation.KEY_FIELD].ToString());
                    var detail5 = GARRERIAMain.DbMain.LoadDataTable(dbCommand, GARRERIA.HRMBusiness.CommonManagement.KPI_EVALUATION_RESULT.TABLE);

                    // Each result row receives, in every evaluation code's prefixed column, the
                    // sum of VALUE over all item rows whose TYPE equals that evaluation's grade
                    // group.
                    foreach (DataRow row3 in detail5.Rows)
                    {
                        DataRow row3n = row3;
                        foreach (DataRow row2 in itemData1.Rows)
                        {
                            DataRow row2n = row2;
                            string code = row2n[BusinessConstant.StringKey.c_field_CODE].ToString();
                            string gradeGroup = row2n[BusinessConstant.StringKey.c_field_GRADE_GROUP].ToString();
                            if (detail5.Columns.Contains(GARRERIA.HRMBusiness.CommonManagement.KPI_EVALUATION_RESULT.COLUMN_PREFIX + code))
                            {
                                // The filter does not use the code, so evaluations sharing a grade
                                // group get the same total. For item rows of type G with values 3
                                // and 5, the total is 8. Field<int> requires VALUE to be an int
                                // column without nulls; a DBNull value throws
                                // InvalidCastException.
                                int total = detail2.AsEnumerable().Where(r => r.Field<string>(BusinessConstant.StringKey.c_field_TYPE) == gradeGroup).Sum(r => r.Field<int>(BusinessConstant.StringKey.c_field_VALUE));
                                row3n[GARRERIA.HRMBusiness.CommonManagement.KPI_EVALUATION_RESULT.COLUMN_PREFIX + row2n[BusinessConstant.StringKey.c_field_CODE].ToString()] = total;
                            }
                        }
                    }

                    if (!mv_ds.Tables.Contains(GARRERIA.HRMBusiness.CommonManagement.KPI_EVALUATION_RESULT.TABLE))
                    {
                        mv_ds.Tables.Add(detail5);
                    }

                }

                // Loads the detail rows for the same escaped key into their own table. This runs
                // whether or not the master query returned rows.
                GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(ENTITY.Rpt_Hr_Employee_Contract_Evaluation.SQL_DETAIL_BY_KEY + mv_pr_key.Replace("'", "''") + ENTITY.Rpt_Hr_Employee_Contract_Evaluation.SQL_KEY_CLOSE), mv_ds, ENTITY.Rpt_Hr_Employee_Contract_Evaluation.TABLENAME);
            }
            else
            {
                // The TABLE constant is used directly as the query text, with no key filter.
                sql = ENTITY.Rpt_Hr_Employee_Contract_Evaluation.TABLE;
                GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), mv_ds, tablename);
                // Same lookup, fill and add steps as the keyed branch, driven by the first master
                // row.
                if (mv_ds.Tables[tablename].Rows.Count > 0)
                {
                    DataRow master = mv_ds.Tables[tablename].Rows[0];
                    string[] detail1 = ("SELECT * FROM [KPI_EVALUATION]" +
                                   "WHERE 0=0" +
                                   "AND " + BusinessConstant.StringKey.c_field_JOB_GROUP_ID + " = @" + BusinessConstant.StringKey.c_field_JOB_GROUP_ID + "@ " +
                                   "AND " + BusinessConstant.StringKey.c_field_JOB_TITLE_ID + " = @" + BusinessConstant.StringKey.c_field_JOB_TITLE_ID + "@ " +
                                   "AND " + BusinessConstant.StringKey.c_field_STATUS + " = @" + BusinessConstant.StringKey.c_field_STATUS + "@ " +
                                   "AND " + BusinessConstant.StringKey.c_field_TYPE + " = @" + BusinessConstant.StringKey.c_field_TYPE + "@ ").Split('@');
                    detail1[1] = GARRERIAMain.DbMain.BuildParameterName(BusinessConstant.StringKey.c_field_JOB_GROUP_ID);
                    detail1[3] = GARRERIAMain.DbMain.BuildParameterName(BusinessConstant.StringKey.c_field_JOB_TITLE_ID);
                    detail1[5] = GARRERIAMain.DbMain.BuildParameterName(BusinessConstant.StringKey.c_field_STATUS);
                    detail1[7] = GARRERIAMain.DbMain.BuildParameterName(BusinessConstant.StringKey.c_field_TYPE);
                    sql = string.Concat(detail1);
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, BusinessConstant.StringKey.c_field_JOB_GROUP_ID, DbType.String, master[BusinessConstant.StringKey.c_field_JOB_GROUP_ID].ToString());
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, BusinessConstant.StringKey.c_field_JOB_TITLE_ID, DbType.String, master[BusinessConstant.StringKey.c_field_JOB_TITLE_ID].ToString());
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, BusinessConstant.StringKey.c_field_STATUS, DbType.String, GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.CHECKED);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, BusinessConstant.StringKey.c_field_TYPE, DbType.String, master[BusinessConstant.StringKey.c_field_TYPE].ToString());
                    var itemData1 = GARRERIAMain.DbMain.LoadDataTable(dbCommand, GARRERIA.HRMBusiness.CommonManagement.KPI_EVALUATION.TABLE);

                    //KPI_EVALUATION_ITEM
                    sql = "SELECT * FROM [KPI_EVALUATION_ITEM]" +
                                                "WHERE 0=0" +
                                                "AND " + BusinessConstant.StringKey.c_field_EVALUATION_ID + " = " + GARRERIAMain.DbMain.BuildParameterName(GARRERIA.HRMBusiness.CommonManagement.KPI_EVALUATION.KEY_FIELD) + " ";
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA.HRMBusiness.CommonManagement.KPI_EVALUATION.KEY_FIELD, DbType.String, master[ENTITY.Rpt_Hr_Employee_Contract_Evaluation.KEY_FIELD].ToString());
                    var detail2 = GARRERIAMain.DbMain.LoadDataTable(dbCommand, GARRERIA.HRMBusiness.CommonManagement.KPI_EVALUATION_ITEM.TABLE);

                    sql = "SELECT * FROM [KPI_EVALUATION_GRADE]" +
                                                "WHERE 0=0" +
                                                "AND " + BusinessConstant.StringKey.c_field_EVALUATION_ID + " = " + GARRERIAMain.DbMain.BuildParameterName(GARRERIA.HRMBusiness.CommonManagement.KPI_EVALUATION.KEY_FIELD) + " ";
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA.HRMBusiness.CommonManagement.KPI_EVALUATION.KEY_FIELD, DbType.String, master[ENTITY.Rpt_Hr_Employee_Contract_Evaluation.KEY_FIELD].ToString());
                    var detail3 = GARRERIAMain.DbMain.LoadDataTable(dbCommand, GARRERIA.HRMBusiness.CommonManagement.KPI_EVALUATION_GRADE.TABLE);

                    foreach (DataRow row3 in detail3.Rows)
                    {
                        DataRow row3n = row3;
                        foreach (DataRow row2 in itemData1.Rows)
                        {
                            DataRow row2n = row2;
                            if (detail3.Columns.Contains(GARRERIA.HRMBusiness.CommonManagement.KPI_EVALUATION_GRADE.COLUMN_PREFIX + row2n[BusinessConstant.StringKey.c_field_CODE].ToString()))
                            {
                                row3n[GARRERIA.HRMBusiness.CommonManagement.KPI_EVALUATION_GRADE.COLUMN_PREFIX + row2n[BusinessConstant.StringKey.c_field_CODE].ToString()] = row2n[BusinessConstant.StringKey.c_field_SCORE];
                            }
                        }
                    }

                    if (!mv_ds.Tables.Contains(GARRERIA.HRMBusiness.CommonManagement.KPI_EVALUATION_GRADE.TABLE))
                    {
                        mv_ds.Tables.Add(detail3);
                    }

                    sql = "SELECT * FROM [KPI_EVALUATION_GROUP]" +
                                                "WHERE 0=0" +
                                                "AND " + BusinessConstant.StringKey.c_field_EVALUATION_ID + " = " + GARRERIAMain.DbMain.BuildParameterName(GARRERIA.HRMBusiness.CommonManagement.KPI_EVALUATION.KEY_FIELD) + " ";
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA.HRMBusiness.CommonManagement.KPI_EVALUATION.KEY_FIELD, DbType.String, master[ENTITY.Rpt_Hr_Employee_Contract_Evaluation.KEY_FIELD].ToString());
                    var detail4 = GARRERIAMain.DbMain.LoadDataTable(dbCommand, GARRERIA.HRMBusiness.CommonManagement.KPI_EVALUATION_GROUP.TABLE);

                    foreach (DataRow row3 in detail4.Rows)
                    {
                        DataRow row3n = row3;
                        foreach (DataRow row2 in itemData1.Rows)
                        {
                            DataRow row2n = row2;
                            string gradeGroup = row2n[BusinessConstant.StringKey.c_field_GRADE_GROUP].ToString();
                            if (detail4.Columns.Contains(GARRERIA.HRMBusiness.CommonManagement.KPI_EVALUATION_GROUP.COLUMN_PREFIX + row2n[BusinessConstant.StringKey.c_field_CODE].ToString()))
                            {
                                DataRow[] items = detail2.Select("[" + BusinessConstant.StringKey.c_field_CODE + "]" + " = '" + row3n[BusinessConstant.StringKey.c_field_ITEM_CODE].ToString() + "' AND [" + BusinessConstant.StringKey.c_field_TYPE + "] = '" + gradeGroup + "'");
                                if (items.Length != 0)
                                {
                                    row3n[GARRERIA.HRMBusiness.CommonManagement.KPI_EVALUATION_GROUP.COLUMN_PREFIX + row2n[BusinessConstant.StringKey.c_field_CODE].ToString()] = items[0][BusinessConstant.StringKey.c_field_VALUE];
                                }
                            }
                        }
                    }

                    if (!mv_ds.Tables.Contains(GARRERIA.HRMBusiness.CommonManagement.KPI_EVALUATION_GROUP.TABLE))
                    {
                        mv_ds.Tables.Add(detail4);
                    }

                    sql = "SELECT * FROM [KPI_EVALUATION_RESULT]" +
                                    "WHERE 0=0" +
                                    "AND " + BusinessConstant.StringKey.c_field_EVALUATION_ID + " = " + GARRERIAMain.DbMain.BuildParameterName(GARRERIA.HRMBusiness.CommonManagement.KPI_EVALUATION.KEY_FIELD) + " ";
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA.HRMBusiness.CommonManagement.KPI_EVALUATION.KEY_FIELD, DbType.String, master[ENTITY.Rpt_Hr_Employee_Contract_Evaluation.KEY_FIELD].ToString());
                    var detail5 = GARRERIAMain.DbMain.LoadDataTable(dbCommand, GARRERIA.HRMBusiness.CommonManagement.KPI_EVALUATION_RESULT.TABLE);

                    foreach (DataRow row3 in detail5.Rows)
                    {
                        DataRow row3n = row3;
                        foreach (DataRow row2 in itemData1.Rows)
                        {
                            DataRow row2n = row2;
                            string code = row2n[BusinessConstant.StringKey.c_field_CODE].ToString();
                            string gradeGroup = row2n[BusinessConstant.StringKey.c_field_GRADE_GROUP].ToString();
                            if (detail5.Columns.Contains(GARRERIA.HRMBusiness.CommonManagement.KPI_EVALUATION_RESULT.COLUMN_PREFIX + code))
                            {
                                int total = detail2.AsEnumerable().Where(r => r.Field<string>(BusinessConstant.StringKey.c_field_TYPE) == gradeGroup).Sum(r => r.Field<int>(BusinessConstant.StringKey.c_field_VALUE));
                                row3n[GARRERIA.HRMBusiness.CommonManagement.KPI_EVALUATION_RESULT.COLUMN_PREFIX + row2n[BusinessConstant.StringKey.c_field_CODE].ToString()] = total;
                            }
                        }
                    }

                    if (!mv_ds.Tables.Contains(GARRERIA.HRMBusiness.CommonManagement.KPI_EVALUATION_RESULT.TABLE))
                    {
                        mv_ds.Tables.Add(detail5);
                    }

                    // Unlike the keyed branch, the detail query here uses the first master row's
                    // key, escaped the same way, and runs only when the master query returned
                    // rows.
                    GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(ENTITY.Rpt_Hr_Employee_Contract_Evaluation.SQL_DETAIL_BY_KEY + master[ENTITY.Rpt_Hr_Employee_Contract_Evaluation.KEY_FIELD].ToString().Replace("'", "''") + ENTITY.Rpt_Hr_Employee_Contract_Evaluation.SQL_KEY_CLOSE), mv_ds, ENTITY.Rpt_Hr_Employee_Contract_Evaluation.TABLENAME);
                }
            }

            // The relations need all three computed tables. If any is missing, for example because
            // the master query was empty, LoadData stops and the report gets the master table
            // without relations.
            if (!mv_ds.Tables.Contains(GARRERIA.HRMBusiness.CommonManagement.KPI_EVALUATION_GRADE.TABLE)
                || !mv_ds.Tables.Contains(GARRERIA.HRMBusiness.CommonManagement.KPI_EVALUATION_GROUP.TABLE)
                || !mv_ds.Tables.Contains(GARRERIA.HRMBusiness.CommonManagement.KPI_EVALUATION_RESULT.TABLE))
            {
                return;
            }
            // Links the master key column to the evaluation id column of the grade table. By
            // default DataRelation also adds a unique constraint on the master column and a
            // foreign key on the child column, so duplicate master keys or child keys with no
            // master row make Add throw.
            DataRelation relation = new DataRelation(ENTITY.Rpt_Hr_Employee_Contract_Evaluation.RELATION_GRADE,
            mv_ds.Tables[tablename].Columns[ENTITY.Rpt_Hr_Employee_Contract_Evaluation.KEY_FIELD],
            mv_ds.Tables[GARRERIA.HRMBusiness.CommonManagement.KPI_EVALUATION_GRADE.TABLE].Columns[GARRERIA.HRMBusiness.CommonManagement.KPI_EVALUATION.KEY_FIELD]);
            mv_ds.Relations.Add(relation);

            // Same master-to-child link for the group table, under its own relation name.
            DataRelation relation1 = new DataRelation(ENTITY.Rpt_Hr_Employee_Contract_Evaluation.RELATION_GROUP,
            mv_ds.Tables[tablename].Columns[ENTITY.Rpt_Hr_Employee_Contract_Evaluation.KEY_FIELD],
            mv_ds.Tables[GARRERIA.HRMBusiness.CommonManagement.KPI_EVALUATION_GROUP.TABLE].Columns[GARRERIA.HRMBusiness.CommonManagement.KPI_EVALUATION.KEY_FIELD]);
            mv_ds.Relations.Add(relation1);

            // Same link for the result table. Because the children were loaded by the first master
            // row's key only, other master rows get no child rows.
            DataRelation relation2 = new DataRelation(ENTITY.Rpt_Hr_Employee_Contract_Evaluation.RELATION_RESULT,
            mv_ds.Tables[tablename].Columns[ENTITY.Rpt_Hr_Employee_Contract_Evaluation.KEY_FIELD],
            mv_ds.Tables[GARRERIA.HRMBusiness.CommonManagement.KPI_EVALUATION_RESULT.TABLE].Columns[GARRERIA.HRMBusiness.CommonManagement.KPI_EVALUATION.KEY_FIELD]);
            mv_ds.Relations.Add(relation2);
        }

        /// <summary>
        /// Binds the whole DataSet and picks the master table as the member the report walks.
        /// Detail bands can then reach the child tables through the relation names added in
        /// LoadData.
        /// </summary>
        public override void SetDataSource()
        {
            base.DataSource = mv_ds;
            base.DataMember = tablename;
        }

        /// <summary>
        /// Maps a parameter name to display text; any name without a case returns an empty string.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                case "SumElapsed":
                    {
                        int sumelapsed = 0;
                        // Requires mv_ds to hold a table under the InsuranceStaffProcess name,
                        // because DataTableCollection's indexer returns null for a missing name.
                        // Convert.ToInt32 throws on a DBNull VALUE.
                        foreach (DataRow rowData in mv_ds.Tables[ENTITY.InsuranceStaffProcess.TABLENAME].Rows)
                        {
                            DataRow row2 = rowData;
                            sumelapsed += Convert.ToInt32(row2[BusinessConstant.StringKey.c_field_VALUE]);
                        }
                        return sumelapsed.ToString();
                    }
                case "DayNow":
                    // The system variables are read at each call, and their text is trimmed of
                    // surrounding spaces.
                    return (GARRERIAMain.SystemVars["DayNow"]).ToString().Trim();
                case "MonthNow":
                    return (GARRERIAMain.SystemVars[BusinessConstant.StringKey.c_variable_MONTH_NOW]).ToString().Trim();
                case "YearNow":
                    return (GARRERIAMain.SystemVars[BusinessConstant.StringKey.c_variable_YEAR_NOW]).ToString().Trim();
                case "UserPrint":
                    return GARRERIAMain.SystemVars[BusinessConstant.StringKey.c_field_USERNAME].ToString().Trim();
                // Returns the city system variable despite the parameter's name.
                case "RowSerial_2":
                    return GARRERIAMain.SystemVars[BusinessConstant.StringKey.c_field_CITY].ToString().Trim();
                case "DATE_NOW":
                    // Both arguments are the same key, so that key is passed as the fallback text
                    // as well as the lookup key.
                    return GARRERIAMain.ResourceManager.GetLocalizedText(BusinessConstant.StringKey.c_variable_DATE_NOW, BusinessConstant.StringKey.c_variable_DATE_NOW);
                case "RowSerial1":
                    {
                        // Builds eleven pieces joined with single spaces from the local clock's
                        // current day. On day 7 of month 3 the result reads the first label, 7,
                        // the second label, 3, the year label and the year; day and month have no
                        // leading zero.
                        string[] strArrays = new string[] { GARRERIAMain.MsgManager.Localize(BusinessConstant.StringKey.c_align_FROM_DATE), " ", DateTime.Today.Day.ToString(), " ", GARRERIAMain.MsgManager.Localize(BusinessConstant.StringKey.c_align_TO_DATE), " ", DateTime.Today.Month.ToString(), " ", GARRERIAMain.MsgManager.Localize(BusinessConstant.StringKey.c_align_YEAR), " ", DateTime.Today.Year.ToString() };
                        return string.Concat(strArrays);
                    }
            }
            return "";
        }

        /// <summary>
        /// Lists seven parameter names, each with a case in GetParameter; Add returns positions 0
        /// to 6, which the locals hold but nothing reads.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList arl = new ArrayList();
            int parIndex = arl.Add("DayNow");
            int parIndex1 = arl.Add("MonthNow");
            int parIndex2 = arl.Add("YearNow");
            int parIndex3 = arl.Add("UserPrint");
            int parIndex4 = arl.Add("RowSerial_2");
            int parIndex5 = arl.Add("DATE_NOW");
            int parIndex6 = arl.Add("RowSerial1");
            return arl;
        }

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base report
        /// release its own resources.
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

        #region " Designer generated code "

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
