/*
 * Prepares the data and parameters for an HR asset handover report built on TransactionOutput. In
 * one path a caller's dataset is copied and optionally filtered. Its report table then gets extra
 * name columns, filled by matching codes against the employee, position and initial-work tables in
 * the same dataset. In the other path, used when no table is supplied, a single
 * HR_ASSETS_RECIPROCITY row is loaded by key. The constructors then bind the dataset through
 * SetDataSource and call SetParameter, and GetParameter answers each named parameter from system
 * variables, localized text or employee lookups.
 */
namespace GARRERIA.HRMUI.ASSET_V2
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Windows.Forms;
    using System.Collections;

    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Utilities;
    using GARRERIA.Base.Controls;
    using GARRERIA.Base.Forms;

    using DevExpress.XtraEditors;
    using DevExpress.XtraReports;

    using DevExpress.XtraPrinting;


    using GARRERIA.HRMBusiness.HR;

    /// <summary>
    /// Both data constructors run AddColumn before SetDataSource, because AddColumn is what fills
    /// or creates dset before it is bound.
    /// </summary>
    public class Rpt_Hr_Assets_V3 : TransactionOutput
    {
        /// <summary>
        /// Key of the HR_ASSETS_RECIPROCITY record; AddColumn uses it only when it has no table and
        /// must query the database.
        /// </summary>
        private object g_key;
        /// <summary>
        /// Working dataset bound as the report's DataSource: a copy of the caller's data in the
        /// dataset constructor, and null in the key-only constructor until AddColumn loads it.
        /// </summary>
        private DataSet dset;
        private global::System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Parameterless constructor sets up only the designer container; dset stays null and no
        /// data is bound.
        /// </summary>
        public Rpt_Hr_Assets_V3()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base receives the table from the caller's dataset, while every edit below goes to a
        /// copy, so the added columns do not change the caller's DataSet.
        /// </summary>
        public Rpt_Hr_Assets_V3(GARRERIAMain garreriaMain, DataSet dataset, string tablename, string filename, int numberblank, object pr_key, string grid_filter)
            : base(garreriaMain, null, (DataTable)dataset.Tables[tablename], tablename, filename, numberblank)
        {
            g_key = pr_key;
            dset = new DataSet();

            // Copy takes both structure and data, so the lookup tables AddColumn reads come along
            // with the report table.
            dset = dataset.Copy();

            InitializeComponent();

            if (dset != null)
            {
                if (dset.Tables[tablename] != null)
                {
                    // The filter is set only on the table's DefaultView; AddColumn below still
                    // walks every row of the table.
                    if (grid_filter.Length > Base.Constants.Constants.NUMBER_ZERO)
                    {
                        dset.Tables[tablename].DefaultView.RowFilter = grid_filter;
                    }
                }
            }

            // If the named table is absent, AddColumn gets null and falls through to loading the
            // record by g_key into this same copy.
            AddColumn(dset.Tables[tablename]);
            SetDataSource();
            SetParameter();

        }

        /// <summary>
        /// Key-only constructor: the base gets no table and dset is null, so AddColumn(null) has to
        /// fetch the record from the database.
        /// </summary>
        public Rpt_Hr_Assets_V3(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, object pr_key)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            g_key = pr_key;

            InitializeComponent();

            AddColumn(null);

            SetDataSource();
            SetParameter();

        }

        /// <summary>
        /// Has two exclusive paths. With a table, it adds seven empty string columns, fills the
        /// name columns by code lookup, then returns. Without one, it loads the reciprocity record
        /// for g_key into dset under tablename. The table path requires the dataset to hold
        /// Hr_Employee_Info_View, Hr_Employee_Position and HR_EMPLOYEE_INITIAL_WORK, and the table
        /// to lack these column names, since DataColumnCollection.Add rejects a duplicate name.
        /// </summary>
        private void AddColumn(DataTable dt)
        {
            string sql = string.Empty;

            DbCommand cmd = null;

            if (dset != null)
            {
                if (dt != null)
                {
                    // The empty-string default means a row with no match shows blank text rather
                    // than DBNull.
                    DataColumn column = new DataColumn("FOREIGN_NAME", Type.GetType("System.String"));
                    column.DefaultValue = "";
                    dt.Columns.Add(column);

                    column = new DataColumn("FOREIGN_POSITION_NAME", Type.GetType("System.String"));
                    column.DefaultValue = "";
                    dt.Columns.Add(column);

                    column = new DataColumn("SURNAME_NAME", Type.GetType("System.String"));
                    column.DefaultValue = "";
                    dt.Columns.Add(column);

                    column = new DataColumn("POSITION_NAME", Type.GetType("System.String"));
                    column.DefaultValue = "";
                    dt.Columns.Add(column);

                    column = new DataColumn("INITIAL_POSITION_NAME", Type.GetType("System.String"));
                    column.DefaultValue = "";
                    dt.Columns.Add(column);

                    column = new DataColumn("EMPLOYEE_NAME", Type.GetType("System.String"));
                    column.DefaultValue = "";
                    dt.Columns.Add(column);

                    column = new DataColumn("FOREIGN_EMPLOYEE_NAME", Type.GetType("System.String"));
                    column.DefaultValue = "";
                    dt.Columns.Add(column);

                    foreach (DataRow dr in dt.Rows)
                    {
                        // Deleted rows are skipped because reading their current values throws.
                        if (dr.RowState != DataRowState.Deleted)
                        {
                            #region Foreign_Employee_Code && Employee_Code_Code
                            // Codes are compared as strings, so DBNull becomes an empty string.
                            // Every lookup row is scanned without a break, so if a code appears
                            // twice the last matching row's name wins.
                            foreach (DataRow dtrow in dset.Tables["Hr_Employee_Info_View"].Rows)
                            {
                                if (dr["FOREIGN_EMPLOYEE_CODE"].ToString() == dtrow["EMPLOYEE_CODE"].ToString())
                                {
                                    dr["FOREIGN_NAME"] = dtrow["EMPLOYEE_NAME"];
                                }

                                if (dr["RECEIVER_EMPLOYEE_CODE"].ToString() == dtrow["EMPLOYEE_CODE"].ToString())
                                {
                                    dr["SURNAME_NAME"] = dtrow["EMPLOYEE_NAME"];
                                }
                            }
                            #endregion

                            #region Employee_Position && FOREIGN_POSTION_CODE
                            // Same full scan as above: the foreign and own position codes are both
                            // resolved in one pass, with the last match winning.
                            foreach (DataRow dtrow in dset.Tables["Hr_Employee_Position"].Rows)
                            {
                                if (dr["FOREIGN_EMPLOYEE_POSITION"].ToString() == dtrow["POSITION_INFO_CODE"].ToString())
                                {
                                    dr["FOREIGN_POSITION_NAME"] = dtrow["POSITION_INFO_NAME"];
                                }

                                if (dr["EMPLOYEE_POSITION"].ToString() == dtrow["POSITION_INFO_CODE"].ToString())
                                {
                                    dr["POSITION_NAME"] = dtrow["POSITION_INFO_NAME"];
                                }

                                
                            }
                            #endregion

                            #region InitialWork
                            // Unlike the two scans above, this one stops at the first row with the
                            // same EMPLOYEE_CODE, so the earliest listed initial position is used.
                            foreach (DataRow dtrow in dset.Tables["HR_EMPLOYEE_INITIAL_WORK"].Rows)
                            {
                                if (dr["EMPLOYEE_CODE"].ToString() == dtrow["EMPLOYEE_CODE"].ToString())
                                {
                                    dr["INITIAL_POSITION_NAME"] = dtrow["INITIAL_POSITION_NAME"];
                                    break;
                                }
                                
                            }
                            #endregion
                           
                        }

                    }

                    // Returning here keeps the table path from also running the database query
                    // below.
                    return;
                }

            }

            // With a null key and no table nothing is loaded, and dset stays as it was, which is
            // null in the key-only constructor.
            if (g_key != null)
            {

                sql = "SELECT  [Hr_Assets_RECIPROCITY].[HR_ASSETS_RECIPROCITY_KEY]" +
                        ",[Hr_Assets_RECIPROCITY].[SENDER_EMPLOYEE_CODE]" +
                        ",[Hr_Assets_RECIPROCITY].[RECEIVER_EMPLOYEE_CODE]" +
                        ",[Hr_Assets_RECIPROCITY].[SENDER_EMPLOYEE_POSITION]" +
                        ",[Hr_Assets_RECIPROCITY].[RECEIVER_EMPLOYEE_POSITION]" +
                        ",[Hr_Assets_RECIPROCITY].[SEND_DATE]" +
                        ",[Hr_Assets_RECIPROCITY].[RECEIVE_DATE]" +
                        ",[Hr_Assets_RECIPROCITY].[REFER_NO]" +
                        ",[Hr_Assets_RECIPROCITY].[INTERNAL_REFER_NO]" +
                        ",[Hr_Assets_RECIPROCITY].[NOTE]" +
                        ",[Hr_Assets_RECIPROCITY].[STATUS] " +
                 "FROM [HR_ASSETS_RECIPROCITY] ";

                // The key is sent as a named parameter rather than spliced into the SQL text.
                sql = sql + "WHERE [HR_ASSETS_RECIPROCITY].[HR_ASSETS_RECIPROCITY_KEY] = @HR_ASSETS_RECIPROCITY_KEY";

                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                // g_key is converted with ToString and passed as DbType.String, whatever its
                // runtime type.
                GARRERIAMain.DbMain.AddInParameter(cmd, "HR_ASSETS_RECIPROCITY_KEY", DbType.String, g_key.ToString());

                // Needed for the key-only constructor, where dset has not been created yet.
                if (dset == null)
                {
                    dset = new DataSet();
                }

                // Loads the selected row into the table named tablename, so SetDataSource's
                // DataMember finds it there.
                GARRERIAMain.DbMain.LoadDataSet(cmd, dset, tablename);

                dt = dset.Tables[tablename];
            }
        }

        /// <summary>
        /// DataMember picks the table within dset by the same tablename used when filling it; if
        /// dset is null the report has no source.
        /// </summary>
        public override void SetDataSource()
        {
            this.DataSource = dset;
            this.DataMember = tablename;
        }

        /// <summary>
        /// Walks DataTable.Rows and builds four accumulators: distinct REFER_NO values, distinct
        /// INTERNAL_REFER_NO values, distinct send dates and distinct receive dates, each joined
        /// with SEMI_COLON_CHAR. A value already present anywhere in the accumulated text is not
        /// appended again. The non-empty accumulators become labelled lines joined by
        /// Environment.NewLine.
        /// </summary>
        private string GetRE_NO()
        {
            string refNo = string.Empty;
            string internalNo = string.Empty;
            string send = string.Empty;
            string receiver = string.Empty;
            string no = string.Empty;

            foreach (DataRow dr in DataTable.Rows)
            {
                if (dr["REFER_NO"].ToString().Trim().Length > Base.Constants.Constants.NUMBER_ZERO)
                {
                    // Example: rows with REFER_NO A1, A1, B2 and send dates d1, d1, d2 give "A1
                    // (d1", then SEMI_COLON_CHAR, then "B2 (d2". The repeated A1 adds neither its
                    // number nor its date.
                    if (refNo.IndexOf(dr["REFER_NO"].ToString().Trim()) < 0)
                    {
                        if (string.IsNullOrEmpty(refNo))
                        {
                            refNo = dr["REFER_NO"].ToString().Trim();
                        }
                        else
                        {
                            refNo += Constants.SEMI_COLON_CHAR + dr["REFER_NO"].ToString().Trim();
                        }


                        // The send date follows the number it belongs to and is formatted with
                        // ToShortDateString, so its form depends on the current culture.
                        string date = string.Empty;
                        if (dr["SEND_DATE"] != null)
                        {
                            if (dr["SEND_DATE"] != (System.DBNull.Value))
                            {
                                date = Convert.ToDateTime(dr["SEND_DATE"]).ToShortDateString();
                                refNo = refNo + " (" + date;
                            }
                        }
                    }
                }

                if (dr["INTERNAL_REFER_NO"].ToString().Trim() != string.Empty)
                {
                    if (internalNo.IndexOf(dr["INTERNAL_REFER_NO"].ToString().Trim()) < 0)
                    {
                        if (string.IsNullOrEmpty(internalNo))
                        {
                            internalNo = dr["INTERNAL_REFER_NO"].ToString().Trim();
                        }
                        else
                        {
                            internalNo += Constants.SEMI_COLON_CHAR + dr["INTERNAL_REFER_NO"].ToString().Trim();
                        }

                        // Internal numbers pair with RECEIVE_DATE in the same way that reference
                        // numbers pair with SEND_DATE.
                        string date = string.Empty;
                        if (dr["RECEIVE_DATE"] != null)
                        {
                            if (dr["RECEIVE_DATE"] != (System.DBNull.Value))
                            {
                                date = Convert.ToDateTime(dr["RECEIVE_DATE"]).ToShortDateString();
                                internalNo = internalNo + " (" + date;
                            }
                        }
                    }
                }

                // Send dates are collected from every row, independently of the reference numbers,
                // so a date appears here even when its row had no REFER_NO.
                if (dr["SEND_DATE"] != null)
                {

                    if (dr["SEND_DATE"] != (System.DBNull.Value))
                    {
                        if (send.IndexOf(Convert.ToDateTime(dr["SEND_DATE"]).ToShortDateString()) < 0)
                        {
                            if (string.IsNullOrEmpty(send))
                            {
                                send = Convert.ToDateTime(dr["SEND_DATE"]).ToShortDateString().Trim();
                            }
                            else
                            {
                                send += Constants.SEMI_COLON_CHAR + Convert.ToDateTime(dr["SEND_DATE"]).ToShortDateString();
                            }
                        }
                    }
                }

                if (dr["RECEIVE_DATE"] != null)
                {
                    if (dr["RECEIVE_DATE"] != (System.DBNull.Value))
                    {
                        if (receiver.IndexOf(Convert.ToDateTime(dr["RECEIVE_DATE"]).ToShortDateString()) < 0)
                        {
                            if (string.IsNullOrEmpty(receiver))
                            {
                                receiver = Convert.ToDateTime(dr["RECEIVE_DATE"]).ToShortDateString().Trim();
                            }
                            else
                            {
                                receiver += Constants.SEMI_COLON_CHAR + Convert.ToDateTime(dr["RECEIVE_DATE"]).ToShortDateString();
                            }
                        }
                    }
                }
            }

            // The number line comes first; when it is empty, the next appended line makes the
            // result start with a newline.
            if (refNo.Length > Base.Constants.Constants.NUMBER_ZERO)
            {
                no = "Số:" + " " + refNo;
            }

            if (internalNo.Length > Base.Constants.Constants.NUMBER_ZERO)
            {
                no += Environment.NewLine + "Số nội bộ:" + " " + internalNo;
            }

            if (send.Length > Base.Constants.Constants.NUMBER_ZERO)
            {
                no += Environment.NewLine + "Ngày gửi:" + " " + send;
            }

            if(receiver.Length > Base.Constants.Constants.NUMBER_ZERO)
            {
                no += Environment.NewLine + "Ngày nhận:" + " " + receiver;
            }

            return no;
        }

        /// <summary>
        /// Resolves report parameter names. The position and name labels come straight from
        /// SystemVars, trimmed, and DATE_TIME is built from today's date. The sender's name and
        /// current position are looked up by the SENDER_EMPLOYEE_CODE held in SystemVars. RE_NO and
        /// any unmatched name yield an empty string.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                case "POSITION_CURRENT":

                    return GARRERIAMain.SystemVars["POSITION_CURRENT"].ToString().Trim();

                case "POSITION_EDIT":

                    return GARRERIAMain.SystemVars["POSITION_EDIT"].ToString().Trim();

                case "POSITION_CHECKER":

                    return GARRERIAMain.SystemVars["POSITION_CHECKER"].ToString().Trim();

                case "POSITION_APPROVED":

                    return GARRERIAMain.SystemVars["POSITION_APPROVED"].ToString().Trim();

                case "POSITION_CONFIRMED":

                    return GARRERIAMain.SystemVars["POSITION_CONFIRMED"].ToString().Trim();

                case "EMPLOYEE_NAME":

                    return GARRERIAMain.SystemVars["EMPLOYEE_NAME"].ToString().Trim();

                case "CURRENT":

                    return GARRERIAMain.SystemVars["CURRENT"].ToString().Trim();

                case "DATE_TIME":

                    // Example: with localized words W1, W2 and W3 and today being day 5 of month 3
                    // of year Y, the result is "W1 5 W2 3 W3 Y", with day and month not
                    // zero-padded.
                    return GARRERIAMain.MsgManager.Localize("DATE_TIME") + " " +
                            DateTime.Today.Day.ToString() + " " +
                            GARRERIAMain.MsgManager.Localize("MONTH") + " " +
                            DateTime.Today.Month.ToString() + " " +
                            GARRERIAMain.MsgManager.Localize("YEAR") + " " +
                            DateTime.Today.Year.ToString();

                case "SENDER_EMPLOYEE_NAME":

                    return Hr_Employee_Info_View.GetEmployee_Name(GARRERIAMain, GARRERIAMain.SystemVars["SENDER_EMPLOYEE_CODE"].ToString().Trim());

                case "SENDER_EMPLOYEE_POSITION_NAME":

                    // Returns the position that is current at DateTime.Today for the sender's
                    // code.
                    return Hr_Employee_Position.GetEmployee_PositionCurrent(GARRERIAMain, GARRERIAMain.SystemVars["SENDER_EMPLOYEE_CODE"].ToString().Trim(), DateTime.Today);

                case "RE_NO":

                    return "";

            }

            return "";
        }

        /// <summary>
        /// Lists the parameter names the report uses, in this order. ACTIVE has no case in
        /// GetParameter and so resolves to an empty string.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList parameter_names = new ArrayList();

            int index;

            index = parameter_names.Add("POSITION_CURRENT");
            index = parameter_names.Add("POSITION_CHECKER");
            index = parameter_names.Add("POSITION_APPROVED");
            index = parameter_names.Add("POSITION_CONFIRMED");
            index = parameter_names.Add("POSITION_EDIT");
            index = parameter_names.Add("EMPLOYEE_NAME");
            index = parameter_names.Add("CURRENT");
            index = parameter_names.Add("ACTIVE");
            index = parameter_names.Add("DATE_TIME");

            index = parameter_names.Add("SENDER_EMPLOYEE_NAME");
            index = parameter_names.Add("SENDER_EMPLOYEE_POSITION_NAME");
            index = parameter_names.Add("RE_NO");

            return parameter_names;
        }

        /// <summary>
        /// Releases the designer container before the base class disposes its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code
        /// <summary>
        /// Creates the container that Dispose releases; every constructor calls this before any
        /// data is bound.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

    }
}
