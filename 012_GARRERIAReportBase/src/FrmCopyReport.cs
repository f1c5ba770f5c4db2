/*
 * Copies one report definition under a new report id. The dialog shows the source id and name and
 * takes a new id and name. btnUpdate_Click reads the source SOLTREPORT row, inserts a clone, and
 * calls a series of BaseDialog_Save_ helpers that clone the rows of the related tables. All steps
 * run under one transaction: a connection transaction in LAN mode, or an online transaction held
 * by DbMain otherwise. The helpers share one DataSet, each under its own table name, and all read
 * reportIdSource and the new id text box.
 */
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using WorkingMode = Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode;

namespace GARRERIA.ReportBase
{
    /// <summary>
    /// Dialog form built on FrmBaseForm; the fields at the end of the class hold the four text
    /// boxes and two buttons created in InitializeComponent.
    /// </summary>
    public class FrmCopyReport : FrmBaseForm
    {
        /// <summary>
        /// Id of the report being copied. It is bound as the REPORTID parameter in the SOLT
        /// queries, quote-doubled into the concatenated formula queries, and replaced by the new id
        /// inside A5467 values. It stays null when the parameterless constructor is used.
        /// </summary>
        private string reportIdSource = null;

        /// <summary>
        /// Builds only the controls; reportIdSource stays null and the text boxes stay empty, so a
        /// copy started from this instance has no source id to query.
        /// </summary>
        public FrmCopyReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Container released in Dispose; InitializeComponent adds nothing to it, so it stays null
        /// and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Order: the source id is stored, the controls are created, LoadLayout is called, the
        /// source id and name boxes are filled, then LayoutItems runs last. The main object and
        /// false are passed to the base form constructor.
        /// </summary>
        public FrmCopyReport(GARRERIAMain ftsmain, string reportid, string reportname) : base(ftsmain, false)
        {

            reportIdSource = reportid;

            InitializeComponent();

            this.LoadLayout();

            this.txtReportId.Textbox.Text = reportIdSource;
            this.txtReportName.Textbox.Text = reportname;
            this.LayoutItems();
        }

        /// <summary>
        /// Closes without copying; no transaction has been begun here, so nothing needs undoing.
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }



        /// <summary>
        /// Runs the whole copy. Both new fields must be non-blank after trimming, and the new id
        /// must not pass IsTiengViet. The source header row is then read outside any transaction;
        /// if it is missing, the A765 message is shown and nothing is written. Otherwise the header
        /// and all related tables are inserted and committed together. Either catch block hands the
        /// exception to the exception manager, and the dialog stays open because Close is never
        /// reached.
        /// </summary>
        private void btnUpdate_Click(object sender, System.EventArgs e)
        {
            // Stays null in online mode, where DbMain holds the transaction instead; every helper
            // then takes its branch without a transaction.
            DbTransaction tx = null;
            try
            {

                // Whitespace-only input counts as empty: "   " trims to "" and shows the A110
                // message.
                if (this.txtNewReportId.Textbox.Text.Trim() == string.Empty || this.txtNewReportName.Textbox.Text.Trim() == string.Empty)
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("A110"));
                }
                else
                {
                    // The trimmed new id is rejected with the A219 message when
                    // Functions.IsTiengViet returns true for it.
                    if (GARRERIA.Base.Utilities.Functions.IsTiengViet(this.txtNewReportId.Textbox.Text.Trim()))
                    {
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("A219"));
                    }
                    else
                    {
                        DataSet resultDataSet = new DataSet();
                        // The placeholder name comes from BuildParameterName, and the value is
                        // bound on a following line rather than spliced into the query text.
                        string sql = "SELECT * FROM SOLTREPORT WHERE REPORTID=" + GARRERIAMain.BuildParameterName("REPORTID");
                        DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                        GARRERIAMain.DbMain.AddInParameter(command, "REPORTID", DbType.AnsiString, this.reportIdSource);
                        GARRERIAMain.DbMain.LoadDataSet(command, resultDataSet, "SOLTREPORT");

                        // Returning here still runs the finally block, whose Rollback call on a
                        // null tx throws into the empty catch.
                        if (resultDataSet.Tables["SOLTREPORT"].Rows.Count < 1)
                        {
                            GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("A765"));
                            return;
                        }

                        // Only Rows[0] is cloned. All column values are copied, then REPORTID is
                        // replaced with the trimmed, upper-cased new id, so " rpt02 " becomes
                        // "RPT02".
                        DataRow insertRow = resultDataSet.Tables["SOLTREPORT"].NewRow();
                        insertRow.ItemArray = (object[])resultDataSet.Tables["SOLTREPORT"].Rows[0].ItemArray.Clone();
                        insertRow["REPORTID"] = this.txtNewReportId.Textbox.Text.Trim().ToUpper();

                        // The connection is opened and used for the transaction only in LAN mode;
                        // in online mode it is created and disposed without being opened.
                        using (DbConnection connection = GARRERIAMain.DbMain.CreateConnection())
                        {
                            if (GARRERIAMain.DbMain.WorkingMode == WorkingMode.LAN)
                            {
                                connection.Open();
                                tx = connection.BeginTransaction();
                            }
                            else
                            {
                                GARRERIAMain.DbMain.BeginTransactionOnline();
                            }

                            // The clone is added only now, so it is the one row in the Added state
                            // when UpdateDataSet runs; the loaded source row is not inserted
                            // again.
                            resultDataSet.Tables["SOLTREPORT"].Rows.Add(insertRow);

                            // CreateInsertCommand builds the insert from the table's columns.
                            // UpdateDataSet runs it for the added header row under tx, which is
                            // null in online mode.
                            int cnt = GARRERIAMain.DbMain.UpdateDataSet(resultDataSet, "SOLTREPORT", GARRERIAMain.DbMain.CreateInsertCommand("SOLTREPORT", resultDataSet.Tables["SOLTREPORT"]), null, null, tx);

                            // Marks every row in the DataSet unchanged, so the header row no
                            // longer counts as pending when the helpers add their tables.
                            resultDataSet.AcceptChanges();

                            // Copy order: SOLTINPORMTLINEDET, SOLTEM16 with SOLTEM16DET, the six
                            // formula tables, then SOLTINPORMTLINE. Each step loads its source
                            // rows into resultDataSet and inserts clones under the same tx.
                            BaseDialog_Save_SOLTINPORMTLINEDET(resultDataSet, tx);
                            BaseDialog_Save_SOLTEM16(resultDataSet, tx);
                            BaseDialog_Save_Formulas(resultDataSet, tx);
                            BaseDialog_Save_SOLTINPORMTLINE(resultDataSet, tx);

                            // The commit matches the mode chosen at the start. If any step throws,
                            // this line is skipped; in LAN mode the finally block then rolls back
                            // every insert made under tx.
                            if (GARRERIAMain.DbMain.WorkingMode == WorkingMode.LAN)
                            {
                                tx.Commit();
                            }
                            else
                            {
                                GARRERIAMain.DbMain.CommitTransactionOnline();
                            }
                        }
                        // Runs only after a successful commit. The resource manager reloads first,
                        // then GetLocalizedText receives the raw new id and name text, which must
                        // be read before the boxes are cleared below.
                        GARRERIAMain.ResourceManager.Reload();
                        GARRERIAMain.ResourceManager.GetLocalizedText(this.txtNewReportId.Textbox.Text, this.txtNewReportName.Textbox.Text);
                        this.txtNewReportId.Textbox.Text = string.Empty;
                        this.txtNewReportName.Textbox.Text = string.Empty;
                        // The main window's LoadReportButton is called after the new rows are
                        // committed and before the dialog closes.
                        GARRERIAMainForm.ApplicationMainWindow.LoadReportButton();
                        this.Close();
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            finally
            {
                // Rollback is attempted on every exit. It undoes work only when a LAN transaction
                // was begun and not committed. After a commit, or when tx is null, the call throws
                // and the empty catch discards the exception.
                try
                {
                    tx.Rollback();
                }
                catch (Exception) { }
            }
        }

        private void BaseDialog_Save_SOLTEM16(DataSet dts, DbTransaction transaction)
        {
            string sql = "SELECT * FROM SOLTEM16 WHERE REPORTID=" + GARRERIAMain.BuildParameterName("REPORTID");
            DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(command, "REPORTID", DbType.AnsiString, reportIdSource);

            if (transaction != null)
            {
                GARRERIAMain.DbMain.LoadDataSet(command, dts, "SOLTEM16", transaction);
            }
            else
            {
                GARRERIAMain.DbMain.LoadDataSet(command, dts, "SOLTEM16");
            }

            // The ORDER BY fixes the order in which details are cloned within each line, and so
            // the order in which GetNewId hands out their ids.
            sql = "SELECT * FROM SOLTEM16DET WHERE REPORTID=" + GARRERIAMain.BuildParameterName("REPORTID") + " ORDER BY TYPE,PARENTID,SEQNO_LINE,FLDNAME,SEQNO_COL";

            command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(command, "REPORTID", DbType.AnsiString, reportIdSource);
            if (transaction != null)
            {
                GARRERIAMain.DbMain.LoadDataSet(command, dts, "SOLTEM16DET", transaction);
            }
            else
            {
                GARRERIAMain.DbMain.LoadDataSet(command, dts, "SOLTEM16DET");
            }

            DataTable dtSOLTEM16 = dts.Tables["SOLTEM16"];
            DataTable dtSOLTEM16DET = dts.Tables["SOLTEM16DET"];

            DataTable copyDTTEM16 = dtSOLTEM16.Copy();
            DataTable copyDTTEM16DET = dtSOLTEM16DET.Copy();
            // Clear removes the loaded rows, so the inserts below see only the clones; the copies
            // keep the source values to read from.
            dtSOLTEM16.Clear();
            dtSOLTEM16DET.Clear();
            foreach (DataRow r1 in copyDTTEM16.Rows)
            {
                DataRow insertRow = dtSOLTEM16.NewRow();
                insertRow.ItemArray = (object[])r1.ItemArray.Clone();
                // GetNewId is called once per cloned line, before that line's details are cloned,
                // so the details can take this id as their PARENTID.
                decimal reportlineid = Functions.GetNewId("SOLTEM16", GARRERIAMain);
                insertRow["REPORTLINEID"] = reportlineid;
                insertRow["REPORTID"] = this.txtNewReportId.Textbox.Text.Trim().ToUpper();
                dtSOLTEM16.Rows.Add(insertRow);
                foreach (DataRow r2 in copyDTTEM16DET.Rows)
                {
                    // Details are matched to a line by SEQNO_LINE, not by their old PARENTID. If
                    // two lines share a SEQNO_LINE value, each gets its own copy of the matching
                    // details.
                    if (Convert.ToDecimal(r1["SEQNO_LINE"]) == Convert.ToDecimal(r2["SEQNO_LINE"]))
                    {
                        DataRow insert2Row = dtSOLTEM16DET.NewRow();
                        insert2Row.ItemArray = (object[])r2.ItemArray.Clone();
                        decimal reportlinedetid = Functions.GetNewId("SOLTEM16DET", GARRERIAMain);
                        insert2Row["REPORTLINEID"] = reportlinedetid;
                        insert2Row["PARENTID"] = reportlineid;
                        dtSOLTEM16DET.Rows.Add(insert2Row);
                    }
                }

            }
            // Lines are inserted before details, one UpdateDataSet call per table, both under the
            // caller's transaction.
            int cnt = GARRERIAMain.DbMain.UpdateDataSet(dts, "SOLTEM16", GARRERIAMain.DbMain.CreateInsertCommand("SOLTEM16", dtSOLTEM16), null, null, transaction);
            int cnt2 = GARRERIAMain.DbMain.UpdateDataSet(dts, "SOLTEM16DET", GARRERIAMain.DbMain.CreateInsertCommand("SOLTEM16DET", dtSOLTEM16DET), null, null, transaction);
            dts.AcceptChanges();
        }

        /// <summary>
        /// Copies SOLTINPORMTLINE rows to the new report, giving each clone a new REPORTLINEID. The
        /// loaded source rows stay in the table beside the clones, but only the clones were added,
        /// so only they pass through the insert command. This is the last copy step, and it does
        /// not call AcceptChanges afterward.
        /// </summary>
        private void BaseDialog_Save_SOLTINPORMTLINE(DataSet dts, DbTransaction transaction)
        {
            string sql = "SELECT * FROM SOLTINPORMTLINE WHERE REPORTID=" + GARRERIAMain.BuildParameterName("REPORTID");
            DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(command, "REPORTID", DbType.AnsiString, reportIdSource);
            if (transaction != null)
            {
                GARRERIAMain.DbMain.LoadDataSet(command, dts, "SOLTINPORMTLINE", transaction);
            }
            else
            {
                GARRERIAMain.DbMain.LoadDataSet(command, dts, "SOLTINPORMTLINE");
            }

            DataTable dtSOLTINPORMTLINE = dts.Tables["SOLTINPORMTLINE"];
            DataTable copyDTSOLTINPORMTLINE = dtSOLTINPORMTLINE.Copy();

            foreach (DataRow r1 in copyDTSOLTINPORMTLINE.Rows)
            {
                DataRow insertRow = dtSOLTINPORMTLINE.NewRow();
                insertRow.ItemArray = (object[])r1.ItemArray.Clone();
                decimal reportlineid = Functions.GetNewId("SOLTINPORMTLINE", GARRERIAMain);
                insertRow["REPORTLINEID"] = reportlineid;
                insertRow["REPORTID"] = this.txtNewReportId.Textbox.Text.Trim().ToUpper();
                dtSOLTINPORMTLINE.Rows.Add(insertRow);
            }
            int cnt = GARRERIAMain.DbMain.UpdateDataSet(dts, "SOLTINPORMTLINE", GARRERIAMain.DbMain.CreateInsertCommand("SOLTINPORMTLINE", dtSOLTINPORMTLINE), null, null, transaction);
        }

        /// <summary>
        /// Same pattern as the SOLTINPORMTLINE step, except the table is cleared after being copied
        /// aside, so only clones remain to insert. It runs first in the sequence, and its
        /// AcceptChanges marks the whole DataSet unchanged before SOLTEM16 is loaded.
        /// </summary>
        private void BaseDialog_Save_SOLTINPORMTLINEDET(DataSet dts, DbTransaction transaction)
        {
            string sql = "SELECT * FROM SOLTINPORMTLINEDET WHERE REPORTID=" + GARRERIAMain.BuildParameterName("REPORTID");
            DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(command, "REPORTID", DbType.AnsiString, reportIdSource);
            if (transaction != null)
            {
                GARRERIAMain.DbMain.LoadDataSet(command, dts, "SOLTINPORMTLINEDET", transaction);
            }
            else
            {
                GARRERIAMain.DbMain.LoadDataSet(command, dts, "SOLTINPORMTLINEDET");
            }

            DataTable dtSOLTINPORMTLINEDET = dts.Tables["SOLTINPORMTLINEDET"];
            DataTable copyDTSOLTINPORMTLINEDET = dtSOLTINPORMTLINEDET.Copy();
            dtSOLTINPORMTLINEDET.Clear();
            foreach (DataRow r1 in copyDTSOLTINPORMTLINEDET.Rows)
            {
                DataRow insertRow = dtSOLTINPORMTLINEDET.NewRow();
                insertRow.ItemArray = (object[])r1.ItemArray.Clone();
                decimal reportlineid = Functions.GetNewId("SOLTINPORMTLINEDET", GARRERIAMain);
                insertRow["REPORTLINEID"] = reportlineid;
                insertRow["REPORTID"] = this.txtNewReportId.Textbox.Text.Trim().ToUpper();
                dtSOLTINPORMTLINEDET.Rows.Add(insertRow);
            }
            int cnt = GARRERIAMain.DbMain.UpdateDataSet(dts, "SOLTINPORMTLINEDET", GARRERIAMain.DbMain.CreateInsertCommand("SOLTINPORMTLINEDET", dtSOLTINPORMTLINEDET), null, null, transaction);
            dts.AcceptChanges();
        }

        /// <summary>
        /// Runs the six formula-table copy steps in a fixed order. Each builds a concatenated
        /// query, rewrites A5467, and inserts clones with a new SEQNO_LINE.
        /// </summary>
        private void BaseDialog_Save_Formulas(DataSet dts, DbTransaction transaction)
        {
            BaseDialog_Save_SOLTEXPORMTLINEDET(dts, transaction);
            BaseDialog_Save_SOLTEXPORMTLINE(dts, transaction);
            BaseDialog_Save_FormulaTable3(dts, transaction);
            BaseDialog_Save_FormulaTable4(dts, transaction);
            BaseDialog_Save_FormulaTable5(dts, transaction);
            BaseDialog_Save_FormulaTable6(dts, transaction);
        }

        /// <summary>
        /// Loads SOLTEXPORMTLINEDET rows with a query built from literal fragments, with the source
        /// id inserted between them, then clones each row for the new report.
        /// </summary>
        private void BaseDialog_Save_SOLTEXPORMTLINEDET(DataSet dts, DbTransaction transaction)
        {
            // The source id goes into the query text itself, so each single quote is doubled
            // first: O'X becomes O''X. A null id stays null, and string.Concat treats it as empty.
            string sourceReportId = this.reportIdSource == null ? null : this.reportIdSource.Replace("'", "''");
            // Twelve fragments alternate with eleven copies of the escaped id to make the 23
            // entries. Adding a fragment means adding an id before it and raising the array size.
            string[] sqls = new string[23]
            {
                 "A4333", sourceReportId,
                 "A4438", sourceReportId,
                 "A4481", sourceReportId,
                 "A4528", sourceReportId,
                 "A4575", sourceReportId,
                 "A4622", sourceReportId,
                 "A4788", sourceReportId,
                 "A4827", sourceReportId,
                 "A5047", sourceReportId,
                 "A5088", sourceReportId,
                 "A5332", sourceReportId,
                 "A5373"
            };

            // string.Concat joins the entries with no separators, so any spacing must already be
            // inside the fragments.
            string sql = string.Concat(sqls);

            DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            if (transaction != null)
            {
                GARRERIAMain.DbMain.LoadDataSet(command, dts, "SOLTEXPORMTLINEDET", transaction);
            }
            else
            {
                GARRERIAMain.DbMain.LoadDataSet(command, dts, "SOLTEXPORMTLINEDET");
            }

            DataTable dtSOLTEXPORMTLINEDET1 = dts.Tables["SOLTEXPORMTLINEDET"];
            DataTable copyDtSTREPORTKETXUATDET1 = dtSOLTEXPORMTLINEDET1.Copy();
            // The rewrite changes the copied rows, not the loaded ones. A value longer than three
            // characters that starts with SUM becomes SUM plus the new id, and A5499 takes the new
            // name's EditValue: with new id RPT02, SUMRPT01 becomes SUMRPT02. Any other value has
            // each case-exact occurrence of the source id replaced, so with source RPT01, X_RPT01
            // becomes X_RPT02.
            foreach (DataRow r in copyDtSTREPORTKETXUATDET1.Rows)
            {
                // A null A5467 reads as an empty string, fails the length test, and is written
                // back as an empty string. A value of exactly SUM also takes the replace branch.
                string value = r["A5467"].ToString();
                if (value.Length > 3)
                {
                    if (value.Substring(0, 3) == "SUM")
                    {
                        r["A5467"] = "SUM" + this.txtNewReportId.Textbox.Text.Trim().ToUpper();
                        r["A5499"] = this.txtNewReportName.Textbox.EditValue;
                        continue;
                    }
                }
                r["A5467"] = value.Replace(this.reportIdSource, this.txtNewReportId.Textbox.Text.Trim().ToUpper());
            }

            // Each rewritten copy becomes a new row with SEQNO_LINE set from GetNewId. The loaded
            // source rows are not marked as added, so only these clones are inserted.
            foreach (DataRow r1 in copyDtSTREPORTKETXUATDET1.Rows)
            {
                DataRow insertRow = dtSOLTEXPORMTLINEDET1.NewRow();
                insertRow.ItemArray = (object[])r1.ItemArray.Clone();
                insertRow["SEQNO_LINE"] = Functions.GetNewId("SOLTEXPORMTLINEDET", GARRERIAMain);
                dtSOLTEXPORMTLINEDET1.Rows.Add(insertRow);
            }

            int cnt = GARRERIAMain.DbMain.UpdateDataSet(dts, "SOLTEXPORMTLINEDET", GARRERIAMain.DbMain.CreateInsertCommand("SOLTEXPORMTLINEDET", dtSOLTEXPORMTLINEDET1), null, null, transaction);
            dts.AcceptChanges();


        }

        /// <summary>
        /// Same steps as the SOLTEXPORMTLINEDET copy, applied to SOLTEXPORMTLINE; its query starts
        /// with fragment A5518 and shares the other eleven fragments.
        /// </summary>
        private void BaseDialog_Save_SOLTEXPORMTLINE(DataSet dts, DbTransaction transaction)
        {
            string sourceReportId = this.reportIdSource == null ? null : this.reportIdSource.Replace("'", "''");
            string[] sqls = new string[23]
            {
                 "A5518", sourceReportId,
                 "A4438", sourceReportId,
                 "A4481", sourceReportId,
                 "A4528", sourceReportId,
                 "A4575", sourceReportId,
                 "A4622", sourceReportId,
                 "A4788", sourceReportId,
                 "A4827", sourceReportId,
                 "A5047", sourceReportId,
                 "A5088", sourceReportId,
                 "A5332", sourceReportId,
                 "A5373"
            };

            string sql = string.Concat(sqls);

            DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            if (transaction != null)
            {
                GARRERIAMain.DbMain.LoadDataSet(command, dts, "SOLTEXPORMTLINE", transaction);
            }
            else
            {
                GARRERIAMain.DbMain.LoadDataSet(command, dts, "SOLTEXPORMTLINE");
            }

            DataTable dtSOLTEXPORMTLINE = dts.Tables["SOLTEXPORMTLINE"];
            DataTable copyDtSOLTEXPORMTLINE = dtSOLTEXPORMTLINE.Copy();
            foreach (DataRow r in copyDtSOLTEXPORMTLINE.Rows)
            {
                string value = r["A5467"].ToString();
                if (value.Length > 3)
                {
                    if (value.Substring(0, 3) == "SUM")
                    {
                        r["A5467"] = "SUM" + this.txtNewReportId.Textbox.Text.Trim().ToUpper();
                        r["A5499"] = this.txtNewReportName.Textbox.EditValue;
                        continue;
                    }
                }
                r["A5467"] = value.Replace(this.reportIdSource, this.txtNewReportId.Textbox.Text.Trim().ToUpper());
            }

            foreach (DataRow r1 in copyDtSOLTEXPORMTLINE.Rows)
            {
                DataRow insertRow = dtSOLTEXPORMTLINE.NewRow();
                insertRow.ItemArray = (object[])r1.ItemArray.Clone();
                insertRow["SEQNO_LINE"] = Functions.GetNewId("SOLTEXPORMTLINE", GARRERIAMain);
                dtSOLTEXPORMTLINE.Rows.Add(insertRow);
            }

            int cnt = GARRERIAMain.DbMain.UpdateDataSet(dts, "SOLTEXPORMTLINE", GARRERIAMain.DbMain.CreateInsertCommand("SOLTEXPORMTLINE", dtSOLTEXPORMTLINE), null, null, transaction);
            dts.AcceptChanges();
        }

        /// <summary>
        /// Same pattern for table A5771; its query starts with fragment A5660, and new SEQNO_LINE
        /// values come from GetNewId keyed by A5771.
        /// </summary>
        private void BaseDialog_Save_FormulaTable3(DataSet dts, DbTransaction transaction)
        {
            string sourceReportId = this.reportIdSource == null ? null : this.reportIdSource.Replace("'", "''");
            string[] sqls = new string[23]
            {
                 "A5660", sourceReportId,
                 "A4438", sourceReportId,
                 "A4481", sourceReportId,
                 "A4528", sourceReportId,
                 "A4575", sourceReportId,
                 "A4622", sourceReportId,
                 "A4788", sourceReportId,
                 "A4827", sourceReportId,
                 "A5047", sourceReportId,
                 "A5088", sourceReportId,
                 "A5332", sourceReportId,
                 "A5373"
            };

            string sql = string.Concat(sqls);

            DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            if (transaction != null)
            {
                GARRERIAMain.DbMain.LoadDataSet(command, dts, "A5771", transaction);
            }
            else
            {
                GARRERIAMain.DbMain.LoadDataSet(command, dts, "A5771");
            }

            DataTable dtFormula = dts.Tables["A5771"];
            DataTable copyDtFormula = dtFormula.Copy();
            foreach (DataRow r in copyDtFormula.Rows)
            {
                string value = r["A5467"].ToString();
                if (value.Length > 3)
                {
                    if (value.Substring(0, 3) == "SUM")
                    {
                        r["A5467"] = "SUM" + this.txtNewReportId.Textbox.Text.Trim().ToUpper();
                        r["A5499"] = this.txtNewReportName.Textbox.EditValue;
                        continue;
                    }
                }
                r["A5467"] = value.Replace(this.reportIdSource, this.txtNewReportId.Textbox.Text.Trim().ToUpper());
            }

            foreach (DataRow r1 in copyDtFormula.Rows)
            {
                DataRow insertRow = dtFormula.NewRow();
                insertRow.ItemArray = (object[])r1.ItemArray.Clone();
                insertRow["SEQNO_LINE"] = Functions.GetNewId("A5771", GARRERIAMain);
                dtFormula.Rows.Add(insertRow);
            }

            int cnt = GARRERIAMain.DbMain.UpdateDataSet(dts, "A5771", GARRERIAMain.DbMain.CreateInsertCommand("A5771", dtFormula), null, null, transaction);
            dts.AcceptChanges();
        }

        /// <summary>
        /// Same pattern for table A5913; its query starts with fragment A5802, and new SEQNO_LINE
        /// values come from GetNewId keyed by A5913.
        /// </summary>
        private void BaseDialog_Save_FormulaTable4(DataSet dts, DbTransaction transaction)
        {
            string sourceReportId = this.reportIdSource == null ? null : this.reportIdSource.Replace("'", "''");
            string[] sqls = new string[23]
            {
                 "A5802", sourceReportId,
                 "A4438", sourceReportId,
                 "A4481", sourceReportId,
                 "A4528", sourceReportId,
                 "A4575", sourceReportId,
                 "A4622", sourceReportId,
                 "A4788", sourceReportId,
                 "A4827", sourceReportId,
                 "A5047", sourceReportId,
                 "A5088", sourceReportId,
                 "A5332", sourceReportId,
                 "A5373"
            };

            string sql = string.Concat(sqls);

            DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            if (transaction != null)
            {
                GARRERIAMain.DbMain.LoadDataSet(command, dts, "A5913", transaction);
            }
            else
            {
                GARRERIAMain.DbMain.LoadDataSet(command, dts, "A5913");
            }

            DataTable dtFormula = dts.Tables["A5913"];
            DataTable copyDtFormula = dtFormula.Copy();
            foreach (DataRow r in copyDtFormula.Rows)
            {
                string value = r["A5467"].ToString();
                if (value.Length > 3)
                {
                    if (value.Substring(0, 3) == "SUM")
                    {
                        r["A5467"] = "SUM" + this.txtNewReportId.Textbox.Text.Trim().ToUpper();
                        r["A5499"] = this.txtNewReportName.Textbox.EditValue;
                        continue;
                    }
                }
                r["A5467"] = value.Replace(this.reportIdSource, this.txtNewReportId.Textbox.Text.Trim().ToUpper());
            }

            foreach (DataRow r1 in copyDtFormula.Rows)
            {
                DataRow insertRow = dtFormula.NewRow();
                insertRow.ItemArray = (object[])r1.ItemArray.Clone();
                insertRow["SEQNO_LINE"] = Functions.GetNewId("A5913", GARRERIAMain);
                dtFormula.Rows.Add(insertRow);
            }

            int cnt = GARRERIAMain.DbMain.UpdateDataSet(dts, "A5913", GARRERIAMain.DbMain.CreateInsertCommand("A5913", dtFormula), null, null, transaction);
            dts.AcceptChanges();
        }

        /// <summary>
        /// Same pattern for table A6055, with the query starting at fragment A5944. It runs last of
        /// the six, after FormulaTable5.
        /// </summary>
        private void BaseDialog_Save_FormulaTable6(DataSet dts, DbTransaction transaction)
        {
            string sourceReportId = this.reportIdSource == null ? null : this.reportIdSource.Replace("'", "''");
            string[] sqls = new string[23]
            {
                 "A5944", sourceReportId,
                 "A4438", sourceReportId,
                 "A4481", sourceReportId,
                 "A4528", sourceReportId,
                 "A4575", sourceReportId,
                 "A4622", sourceReportId,
                 "A4788", sourceReportId,
                 "A4827", sourceReportId,
                 "A5047", sourceReportId,
                 "A5088", sourceReportId,
                 "A5332", sourceReportId,
                 "A5373"
            };

            string sql = string.Concat(sqls);

            DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            if (transaction != null)
            {
                GARRERIAMain.DbMain.LoadDataSet(command, dts, "A6055", transaction);
            }
            else
            {
                GARRERIAMain.DbMain.LoadDataSet(command, dts, "A6055");
            }

            DataTable dtFormula = dts.Tables["A6055"];
            DataTable copyDtFormula = dtFormula.Copy();
            foreach (DataRow r in copyDtFormula.Rows)
            {
                string value = r["A5467"].ToString();
                if (value.Length > 3)
                {
                    if (value.Substring(0, 3) == "SUM")
                    {
                        r["A5467"] = "SUM" + this.txtNewReportId.Textbox.Text.Trim().ToUpper();
                        r["A5499"] = this.txtNewReportName.Textbox.EditValue;
                        continue;
                    }
                }
                r["A5467"] = value.Replace(this.reportIdSource, this.txtNewReportId.Textbox.Text.Trim().ToUpper());
            }

            foreach (DataRow r1 in copyDtFormula.Rows)
            {
                DataRow insertRow = dtFormula.NewRow();
                insertRow.ItemArray = (object[])r1.ItemArray.Clone();
                insertRow["SEQNO_LINE"] = Functions.GetNewId("A6055", GARRERIAMain);
                dtFormula.Rows.Add(insertRow);
            }

            int cnt = GARRERIAMain.DbMain.UpdateDataSet(dts, "A6055", GARRERIAMain.DbMain.CreateInsertCommand("A6055", dtFormula), null, null, transaction);
            dts.AcceptChanges();
        }

        /// <summary>
        /// Same pattern for table A6201, with the query starting at fragment A6086. It runs fifth,
        /// before FormulaTable6, although it is declared after it.
        /// </summary>
        private void BaseDialog_Save_FormulaTable5(DataSet dts, DbTransaction transaction)
        {
            string sourceReportId = this.reportIdSource == null ? null : this.reportIdSource.Replace("'", "''");
            string[] sqls = new string[23]
            {
                 "A6086", sourceReportId,
                 "A4438", sourceReportId,
                 "A4481", sourceReportId,
                 "A4528", sourceReportId,
                 "A4575", sourceReportId,
                 "A4622", sourceReportId,
                 "A4788", sourceReportId,
                 "A4827", sourceReportId,
                 "A5047", sourceReportId,
                 "A5088", sourceReportId,
                 "A5332", sourceReportId,
                 "A5373"
            };

            string sql = string.Concat(sqls);

            DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            if (transaction != null)
            {
                GARRERIAMain.DbMain.LoadDataSet(command, dts, "A6201", transaction);
            }
            else
            {
                GARRERIAMain.DbMain.LoadDataSet(command, dts, "A6201");
            }

            DataTable dtFormula = dts.Tables["A6201"];
            DataTable copyDtFormula = dtFormula.Copy();
            foreach (DataRow r in copyDtFormula.Rows)
            {
                string value = r["A5467"].ToString();
                if (value.Length > 3)
                {
                    if (value.Substring(0, 3) == "SUM")
                    {
                        r["A5467"] = "SUM" + this.txtNewReportId.Textbox.Text.Trim().ToUpper();
                        r["A5499"] = this.txtNewReportName.Textbox.EditValue;
                        continue;
                    }
                }
                r["A5467"] = value.Replace(this.reportIdSource, this.txtNewReportId.Textbox.Text.Trim().ToUpper());
            }

            foreach (DataRow r1 in copyDtFormula.Rows)
            {
                DataRow insertRow = dtFormula.NewRow();
                insertRow.ItemArray = (object[])r1.ItemArray.Clone();
                insertRow["SEQNO_LINE"] = Functions.GetNewId("A6201", GARRERIAMain);
                dtFormula.Rows.Add(insertRow);
            }

            int cnt = GARRERIAMain.DbMain.UpdateDataSet(dts, "A6201", GARRERIAMain.DbMain.CreateInsertCommand("A6201", dtFormula), null, null, transaction);
            dts.AcceptChanges();
        }

        /// <summary>
        /// Disposes the components container only when disposing and only if it exists, then lets
        /// the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the four text boxes and two buttons and places them in groupBox, which the base
        /// form supplies. Copy is wired to btnUpdate_Click and the close button to btnClose_Click.
        /// Both id boxes force upper case as the user types, while the name boxes keep normal
        /// casing. Layout stays suspended until all properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnUpdate = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnClose = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtReportId = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtNewReportName = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtReportName = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtNewReportId = new GARRERIA.Base.Controls.GARRERIATextCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.BlankWidth = 0;
            this.groupBox.Controls.Add(this.txtReportId);
            this.groupBox.Controls.Add(this.txtReportName);
            this.groupBox.Controls.Add(this.txtNewReportId);
            this.groupBox.Controls.Add(this.txtNewReportName);
            this.groupBox.Controls.Add(this.btnUpdate);
            this.groupBox.Controls.Add(this.btnClose);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(22, 15);
            this.groupBox.LookAndFeel.SkinName = "McSkin";
            this.groupBox.Size = new System.Drawing.Size(796, 196);
            // 
            // btnUpdate
            // 
            this.btnUpdate.HelpText = "";
            this.btnUpdate.Location = new System.Drawing.Point(449, 170);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(118, 24);
            this.btnUpdate.TabIndex = 5;
            this.btnUpdate.Text = "&Copy";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnClose
            // 
            this.btnClose.HelpText = "";
            this.btnClose.Location = new System.Drawing.Point(576, 170);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(118, 24);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "&Đóng";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // txtReportId
            // 
            this.txtReportId.BackColor = System.Drawing.Color.Transparent;
            this.txtReportId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtReportId.HelpText = "";
            this.txtReportId.LabelText = "Mã báo biểu";
            this.txtReportId.Location = new System.Drawing.Point(8, 15);
            this.txtReportId.Name = "txtReportId";
            this.txtReportId.Size = new System.Drawing.Size(759, 40);
            this.txtReportId.TabIndex = 0;
            this.txtReportId.Text = "Mã báo biểu";
            // 
            // txtNewReportName
            // 
            this.txtNewReportName.BackColor = System.Drawing.Color.Transparent;
            this.txtNewReportName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtNewReportName.HelpText = "";
            this.txtNewReportName.LabelLength = 0;
            this.txtNewReportName.LabelText = "";
            this.txtNewReportName.Location = new System.Drawing.Point(8, 102);
            this.txtNewReportName.Name = "txtNewReportName";
            this.txtNewReportName.Size = new System.Drawing.Size(759, 40);
            this.txtNewReportName.TabIndex = 3;
            // 
            // txtReportName
            // 
            this.txtReportName.BackColor = System.Drawing.Color.Transparent;
            this.txtReportName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtReportName.HelpText = "";
            this.txtReportName.LabelLength = 0;
            this.txtReportName.LabelText = "";
            this.txtReportName.Location = new System.Drawing.Point(8, 58);
            this.txtReportName.Name = "txtReportName";
            this.txtReportName.Size = new System.Drawing.Size(759, 40);
            this.txtReportName.TabIndex = 2;
            // 
            // txtNewReportId
            // 
            this.txtNewReportId.BackColor = System.Drawing.Color.Transparent;
            this.txtNewReportId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNewReportId.HelpText = "";
            this.txtNewReportId.LabelText = "Mã báo biểu mới";
            this.txtNewReportId.Location = new System.Drawing.Point(8, 13);
            this.txtNewReportId.Name = "txtNewReportId";
            this.txtNewReportId.Size = new System.Drawing.Size(759, 40);
            this.txtNewReportId.TabIndex = 1;
            this.txtNewReportId.Text = "Mã báo biểu mới";
            // 
            // FrmCopyReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(837, 226);
            this.Name = "FrmCopyReport";
            this.Text = "FrmCopyReport";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Copy and close buttons, wired to their click handlers in InitializeComponent.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIAButton btnUpdate;
        private GARRERIA.Base.Controls.GARRERIAButton btnClose;

        /// <summary>
        /// The constructor fills the source id and name boxes. btnUpdate_Click and the copy helpers
        /// read the new id box, trimming and upper-casing its text on every read.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIATextCom txtReportId;
        private GARRERIA.Base.Controls.GARRERIATextCom txtNewReportId;
        private GARRERIA.Base.Controls.GARRERIATextCom txtReportName;
        private GARRERIA.Base.Controls.GARRERIATextCom txtNewReportName;
    }
}
