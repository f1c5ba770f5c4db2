/*
 * Takes a user-chosen zip package, extracts its XML content to the temp folder and lists the
 * report forms it holds in a checked list, then copies the checked forms into the main database.
 * Choosing a file in the dialog fills txtFile and runs extractDataFile and then loadFormList, in
 * that order, because extractDataFile creates the xmlQry object that the listing and every copy
 * method query. Receive checks permission and calls CopyData, which runs updateFormFile,
 * ReportAdd, ReportParameter and updateDataSet for each checked form. These read from xmlQry and
 * write through GARRERIAMain.DbMain. On success the main window's report buttons and the resources
 * are reloaded and the form closes.
 */
using System;
using System.Data;
using System.IO;
using System.Drawing;
using DevExpress.XtraEditors;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Windows.Forms;
using System.ComponentModel;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using Support;

namespace GARRERIA.ReportBase
{
    /// <summary>
    /// groupBox is used in InitializeComponent but not declared here, so it comes from FrmBaseForm.
    /// </summary>
    public class FrmReceiveReport : FrmBaseForm
    {
        /// <summary>
        /// Holds the rows of the last language-specific list query; each matching branch of
        /// loadFormList replaces it.
        /// </summary>
        DataTable dtReport;
        /// <summary>
        /// Created by extractDataFile over the extracted XML; every read from the package goes
        /// through it, so the copy methods depend on a file having been opened first.
        /// </summary>
        XmlQuery xmlQry;
        private IContainer components;
        private CheckedListBoxControl chkListForm;
        private OpenFileDialog dlgOpen;
        private GARRERIAButton btnReceive;
        private GARRERIAButton btnOpenFile;
        private GARRERIATextCom txtFile;
        private GARRERIAButton btnClear;
        private GARRERIAButton btnSelectAll;
        /// <summary>
        /// Full path of the extracted DATA.XML, set by extractDataFile.
        /// </summary>
        string mLoad = string.Empty;

        /// <summary>
        /// Only builds the controls; it skips the base(garreriaMain, true) setup, MDI parenting and
        /// layout loading done by the other constructor.
        /// </summary>
        public FrmReceiveReport()
        {
            InitializeComponent();
        }

        public FrmReceiveReport(GARRERIAMain garreriaMain) : base(garreriaMain,true)
        {
            InitializeComponent();
            // Makes the form a child window of the application's main window.
            this.MdiParent = GARRERIAMainForm.ApplicationMainWindow;
            this.LoadLayout();
        }
       
        /// <summary>
        /// Extraction always targets the same file name in the temp folder, so a second package
        /// opened in the same session writes to the same path as the first.
        /// </summary>
        private void extractDataFile()
        {
            string mFileName = this.txtFile.Textbox.Text.Trim();
            string tempDir = System.IO.Path.GetTempPath();
            // Path.GetTempPath returns a path ending in a directory separator, so plain
            // concatenation with DATA.XML yields a valid file path.
            GARRERIAZip.ExtractZip(mFileName, tempDir + "DATA.XML");
            mLoad = tempDir + "DATA.XML";
            // The second argument is Query.xml in the folder returned by Functions.GetPathName;
            // this object serves every later query against the package.
            xmlQry = new XmlQuery(mLoad, Functions.GetPathName() + "Query.xml");
        }
        /// <summary>
        /// Rebuilds the checked list from the package. The one branch that matches the current
        /// language runs its own report query, filtered by the ID list from GetListID. Each row
        /// becomes an item whose value is FORM with a fixed number of trailing characters cut off
        /// and whose second argument is TITLE. A language matching none of the six branches leaves
        /// the list empty.
        /// </summary>
        private void loadFormList()
        {
            this.chkListForm.Items.Clear();
            string mXMLFile = "NEWFORM";
            // The ID list is computed once and passed into whichever language query runs.
            string mListQry = xmlQry.GetListID("SELECT_NEW_FORM", mXMLFile, "TEC");
            if (this.GARRERIAMain.Language == Language.VN)
            {
                dtReport = xmlQry.GetDataTableByQuery(xmlQry.GetSqlCommandXml("GET_NEW_REPORT_VN", mListQry, "DATA"));
                // Remove(startIndex) drops everything from that index to the end, here the last 7
                // characters (the length of NEWFORM). A FORM value shorter than the suffix gives a
                // negative index and throws ArgumentOutOfRangeException, which reaches the catch
                // blocks of dlgOpen_FileOk.
                foreach (DataRow r in dtReport.Rows)
                    this.chkListForm.Items.Add(r["FORM"].ToString().Remove(r["FORM"].ToString().Length - ("NEWFORM").Length), r["TITLE"].ToString());
            }
            if (this.GARRERIAMain.Language == Language.EN)
            {
                dtReport = xmlQry.GetDataTableByQuery(xmlQry.GetSqlCommandXml("GET_NEW_REPORT_EN", mListQry, "DATA"));
                
                // Cuts three characters: for FORM "R01_XX" (length 6), Remove(3) keeps "R01". The
                // trimmed string is the value CopyData later reads back through Value.
                foreach (DataRow r in dtReport.Rows)
                    this.chkListForm.Items.Add(r["FORM"].ToString().Remove(r["FORM"].ToString().Length - ("_VN").Length), r["TITLE"].ToString());
            }
            if (this.GARRERIAMain.Language == Language.JP)
            {
                dtReport = xmlQry.GetDataTableByQuery(xmlQry.GetSqlCommandXml("GET_NEW_REPORT_JP", mListQry, "DATA"));
                foreach (DataRow r in dtReport.Rows)
                    this.chkListForm.Items.Add(r["FORM"].ToString().Remove(r["FORM"].ToString().Length - ("_JP").Length), r["TITLE"].ToString());
            }
            if (this.GARRERIAMain.Language == Language.LAOS)
            {
                dtReport = xmlQry.GetDataTableByQuery(xmlQry.GetSqlCommandXml("GET_NEW_REPORT_LA", mListQry, "DATA"));
                foreach (DataRow r in dtReport.Rows)
                    this.chkListForm.Items.Add(r["FORM"].ToString().Remove(r["FORM"].ToString().Length - ("_LA").Length), r["TITLE"].ToString());
            }
            if (this.GARRERIAMain.Language == Language.KR)
            {
                dtReport = xmlQry.GetDataTableByQuery(xmlQry.GetSqlCommandXml("GET_NEW_REPORT_KR", mListQry, "DATA"));
                foreach (DataRow r in dtReport.Rows)
                    this.chkListForm.Items.Add(r["FORM"].ToString().Remove(r["FORM"].ToString().Length - ("_KR").Length), r["TITLE"].ToString());
            }
            if (this.GARRERIAMain.Language == Language.CN)
            {
                dtReport = xmlQry.GetDataTableByQuery(xmlQry.GetSqlCommandXml("GET_NEW_REPORT_CN", mListQry, "DATA"));
                foreach (DataRow r in dtReport.Rows)
                    this.chkListForm.Items.Add(r["FORM"].ToString().Remove(r["FORM"].ToString().Length - ("_CN").Length), r["TITLE"].ToString());
            }
        }
        /// <summary>
        /// The dialog's result is not used here; the work happens in dlgOpen_FileOk, which fires
        /// when the user confirms a file.
        /// </summary>
        private void btnOpenFile_Click(object sender, EventArgs e)
        {
            dlgOpen.Title = GARRERIAMain.MsgManager.Localize("RECEIVE_TITLE");
            DialogResult res = this.dlgOpen.ShowDialog();
        }

        private void btnReceive_Click(object sender, EventArgs e)
        {
            try
            {
                // Runs before any other check or write; an exception from it lands in the catch
                // blocks below, so nothing is copied.
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.IMPORT_REPORT, MIRORIAFunctionCollection.EXECU_IMPORT_REPORT,
                                                        DataAction.ExecuteAction, "");
                
                // Compares the raw text with an empty string; extractDataFile trims the same text
                // before using it.
                if (txtFile.Textbox.Text == string.Empty)
                    throw new GARRERIAException("MSG_REPORT_;SELECT_FILE_RECEIVE");


                // Copying runs before the reloads so the refreshed report buttons and resources
                // can include the newly inserted rows.
                CopyData();
                GARRERIAMainForm.ApplicationMainWindow.LoadReportButton();
                this.GARRERIAMain.ResourceManager.Reload();
                GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize("MSG_RESULT"));
                // Reached only when every step above succeeds; after an exception the form stays
                // open with its selection intact.
                this.Close();
            }
            catch (GARRERIAException ex)
            {
                // Both catch blocks hand the exception to the same exception manager.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Visits the items in list order and acts only on items whose state is Checked, so
        /// indeterminate items are skipped. For each form it runs eleven steps in a fixed order. An
        /// exception stops the loop, and nothing in this method undoes writes already made for
        /// earlier forms or earlier steps.
        /// </summary>
        private void CopyData()
        {
            for (int i = 0; i < chkListForm.Items.Count; i++)
            {
                if (chkListForm.Items[i].CheckState == CheckState.Checked)
                {
                    string mForm = chkListForm.Items[i].Value.ToString();
                    updateFormFile(mForm);
                    ReportAdd("REPORT_TABLE_1", mForm, true);
                    ReportAdd("REPORT_TABLE_2", mForm, true);
                    ReportAdd("REPORT_TABLE_3", mForm, true);
                    ReportParameter("REPORT_TABLE_4", mForm, true);
                    updateDataSet("FORM_TABLE_1", mForm);
                    updateDataSet("FORM_TABLE_2", mForm);
                    updateDataSet("FORM_TABLE_3", mForm);
                    updateDataSet("FORM_TABLE_4", mForm);
                    updateDataSet("FORM_TABLE_5", mForm);
                    updateDataSet("FORM_TABLE_6", mForm);
                }
            }
        }
        /// <summary>
        /// Runs twelve statements against the main database in a fixed order, built by joining text
        /// fragments with the form name. The row counts returned are kept in locals and not used
        /// further.
        /// </summary>
        private void updateFormFile(string strFormName)
        {
            string strSQL = string.Empty;
            // Null becomes empty, and each apostrophe is doubled so the name can sit inside a
            // quoted SQL literal: A'B becomes A''B.
            string mForm = (strFormName ?? string.Empty).Replace("'", "''");

            // The first six statements share one shape, a leading fragment followed by eleven
            // copies of the form name interleaved with the shared part fragments, and differ only
            // in that leading fragment.
            string[] str = new string[]{"SQL_FORM_1", mForm, "SQL_PART_1", mForm, "SQL_PART_2", mForm, "SQL_PART_3", mForm,
                                        "SQL_PART_4", mForm, "SQL_PART_5", mForm, "SQL_PART_6", mForm, "SQL_PART_7", mForm,
                                        "SQL_PART_8", mForm, "SQL_PART_9", mForm, "SQL_PART_10", mForm, "SQL_PART_11"};
            strSQL = string.Concat(str);
            int res = this.GARRERIAMain.DbMain.ExecuteNonQuery(this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL));

            string[] str2 = new string[]{"SQL_FORM_2", mForm, "SQL_PART_1", mForm, "SQL_PART_2", mForm, "SQL_PART_3", mForm,
                                         "SQL_PART_4", mForm, "SQL_PART_5", mForm, "SQL_PART_6", mForm, "SQL_PART_7", mForm,
                                         "SQL_PART_8", mForm, "SQL_PART_9", mForm, "SQL_PART_10", mForm, "SQL_PART_11"};
            strSQL = string.Concat(str2);
            int res2 = this.GARRERIAMain.DbMain.ExecuteNonQuery(this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL));

            string[] str3 = new string[]{"SQL_FORM_3", mForm, "SQL_PART_1", mForm, "SQL_PART_2", mForm, "SQL_PART_3", mForm,
                                         "SQL_PART_4", mForm, "SQL_PART_5", mForm, "SQL_PART_6", mForm, "SQL_PART_7", mForm,
                                         "SQL_PART_8", mForm, "SQL_PART_9", mForm, "SQL_PART_10", mForm, "SQL_PART_11"};
            strSQL = string.Concat(str3);
            int res3 = this.GARRERIAMain.DbMain.ExecuteNonQuery(this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL));

            string[] str4 = new string[]{"SQL_FORM_4", mForm, "SQL_PART_1", mForm, "SQL_PART_2", mForm, "SQL_PART_3", mForm,
                                         "SQL_PART_4", mForm, "SQL_PART_5", mForm, "SQL_PART_6", mForm, "SQL_PART_7", mForm,
                                         "SQL_PART_8", mForm, "SQL_PART_9", mForm, "SQL_PART_10", mForm, "SQL_PART_11"};
            strSQL = string.Concat(str4);
            int res4 = this.GARRERIAMain.DbMain.ExecuteNonQuery(this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL));

            string[] str5 = new string[]{"SQL_FORM_5", mForm, "SQL_PART_1", mForm, "SQL_PART_2", mForm, "SQL_PART_3", mForm,
                                         "SQL_PART_4", mForm, "SQL_PART_5", mForm, "SQL_PART_6", mForm, "SQL_PART_7", mForm,
                                         "SQL_PART_8", mForm, "SQL_PART_9", mForm, "SQL_PART_10", mForm, "SQL_PART_11"};
            strSQL = string.Concat(str5);
            int res5 = this.GARRERIAMain.DbMain.ExecuteNonQuery(this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL));

            string[] str6 = new string[]{"SQL_FORM_6", mForm, "SQL_PART_1", mForm, "SQL_PART_2", mForm, "SQL_PART_3", mForm,
                                         "SQL_PART_4", mForm, "SQL_PART_5", mForm, "SQL_PART_6", mForm, "SQL_PART_7", mForm,
                                         "SQL_PART_8", mForm, "SQL_PART_9", mForm, "SQL_PART_10", mForm, "SQL_PART_11"};
            strSQL = string.Concat(str6);
            int res6 = this.GARRERIAMain.DbMain.ExecuteNonQuery(this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL));

            // Statements seven and eight embed the form name only once.
            strSQL = "SQL_FORM_7" + mForm + "SQL_END";
            int res7 = this.GARRERIAMain.DbMain.ExecuteNonQuery(this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL));

            strSQL = "SQL_FORM_8" + mForm + "SQL_END";
            int res8 = this.GARRERIAMain.DbMain.ExecuteNonQuery(this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL));

            // Statements nine to twelve contain no form name, so they run unchanged once for every
            // checked form.
            strSQL = "SQL_FORM_9";
            int res9 = this.GARRERIAMain.DbMain.ExecuteNonQuery(this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL));

            strSQL = "SQL_FORM_10";
            int res10 = this.GARRERIAMain.DbMain.ExecuteNonQuery(this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL));

            strSQL = "SQL_FORM_11";
            int res11 = this.GARRERIAMain.DbMain.ExecuteNonQuery(this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL));

            strSQL = "SQL_FORM_12";
            int res12 = this.GARRERIAMain.DbMain.ExecuteNonQuery(this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL));
        }


        /// <summary>
        /// Copies one table's rows for a form from the package into the main database. It reads the
        /// source rows from xmlQry, loads the target table into a DataSet for its schema, and
        /// builds one new row per source row. The new rows are inserted through an insert command.
        /// CopyData passes true for mSave in every call.
        /// </summary>
        private void ReportAdd(string mTableName, string mFormNo, bool mSave)
        {
            XmlQuery xmlQrMain = xmlQry;
            string[] str = new string[]{"SQL_SELECT", mTableName, "SQL_WHERE_FORM", mFormNo, "SQL_END"};
            DataTable dtTemp = xmlQrMain.GetDataTableByQuery(string.Concat(str));
            string strQry = "SQL_SELECT" + mTableName + "SQL_WHERE_NONE";

            DataSet ds = new DataSet();
            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(strQry), ds, mTableName);
            DataTable mTab = ds.Tables[mTableName];

            foreach (DataRow drMain in dtTemp.Rows)
            {
                DataRow nrow = mTab.NewRow();
                // With equal column counts values are copied by position, which relies on both
                // tables listing their columns in the same order.
                if (drMain.Table.Columns.Count == mTab.Columns.Count)
                {
                    nrow.ItemArray = (object[])drMain.ItemArray.Clone();
                }
                else
                {
                    // Otherwise columns are matched by name, and source columns absent from the
                    // target are ignored.
                    foreach (DataColumn dc in mTab.Columns)
                    {
                        // Target columns missing from the source get a type default: "" for
                        // strings, 0 for the numeric and Boolean types listed. Any other type
                        // keeps the new row's default value.
                        if (drMain.Table.Columns.IndexOf(dc.ColumnName) < 0)
                        {

                            if (dc.DataType == typeof(System.String))
                                nrow[dc.ColumnName] = string.Empty;

                            if (dc.DataType == typeof(System.Int32))
                                nrow[dc.ColumnName] = 0;

                            if (dc.DataType == typeof(System.Double))
                                nrow[dc.ColumnName] = 0;

                            if (dc.DataType == typeof(System.Decimal))
                                nrow[dc.ColumnName] = 0;

                            if (dc.DataType == typeof(System.Boolean))
                                nrow[dc.ColumnName] = 0;
                        }
                        else
                        {
                            nrow[dc.ColumnName] = drMain[dc.ColumnName];
                        }
                    }
                }
                // The copied ID is replaced by a code from SystemCodeProvider for this table, so
                // the source ID is not reused as the key.
                if (mSave)
                    nrow["ID"] = SystemCodeProvider.GetSystemCode(mTableName, (GARRERIAMainBase)this.GARRERIAMain);

                mTab.Rows.Add(nrow);
            }
            // Only an insert command is supplied, with null update and delete commands.
            // UpdateBehavior.Continue lets the Enterprise Library update go on past a failing row,
            // and the returned count is not used.
            int mCount = this.GARRERIAMain.DbMain.UpdateDataSet(ds, mTableName, this.GARRERIAMain.DbMain.CreateInsertCommand(mTableName, mTab), null, null, UpdateBehavior.Continue);
            // Marks the written rows unchanged once the insert has run.
            ds.AcceptChanges();
            dtTemp.Clear();
        }
        /// <summary>
        /// Copies a form's parameter rows as ReportAdd does and also copies the child rows of each
        /// one into REPORT_TABLE_5. Each child is relinked to its parent's newly generated ID.
        /// </summary>
        private void ReportParameter(string mTableName, string mFormNo, bool mSave)
        {
            XmlQuery xmlQrMain = xmlQry;
            string[] str = new string[]{"SQL_SELECT", mTableName, "SQL_WHERE_FORM", mFormNo, "SQL_END"};
            DataTable dtTemp = xmlQrMain.GetDataTableByQuery(string.Concat(str));
            string idValue = xmlQry.GetListID("", "SQL_SELECT_ID" + mFormNo + "SQL_END", "ID");
            // An empty ID list is replaced by the SQL_DEFAULT_ID fragment, so the child query
            // below still has a value between its fragments.
            if (idValue == String.Empty)
                idValue = "SQL_DEFAULT_ID";

            DataTable dtNewRep = xmlQry.GetDataTableByQuery("SQL_SELECT_CHILD" + idValue + "SQL_CLOSE");

            string strQry = "SQL_SELECT" + mTableName + "SQL_WHERE_NONE";

            DataSet ds = new DataSet();
            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(strQry), ds, mTableName);
            DataTable mTab = ds.Tables[mTableName];

            strQry = "SQL_SELECT_CHILD_TABLE";
            // Loads REPORT_TABLE_5 into the same DataSet, so parents and children are saved from
            // one set.
            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(strQry), ds, "REPORT_TABLE_5");
            DataTable mTabChild = ds.Tables["REPORT_TABLE_5"];

            foreach (DataRow drMain in dtTemp.Rows)
            {
                DataRow nrow = mTab.NewRow();
                // Copies the whole ItemArray by position with no column check; a source row with
                // more values than the target has columns makes the ItemArray setter throw
                // ArgumentException.
                nrow.ItemArray = (object[])drMain.ItemArray.Clone();
                nrow["ID"] = SystemCodeProvider.GetSystemCode(mTableName, (GARRERIAMainBase)this.GARRERIAMain);
                mTab.Rows.Add(nrow);

                foreach (DataRow dr in dtNewRep.Rows)
                {
                    // Compares the source parent's old ID, read from drMain and not from nrow,
                    // with each child's IS_SAVE_ID as decimals. Every parent scans all child rows.
                    if (Convert.ToDecimal(drMain["ID"]) == Convert.ToDecimal(dr["IS_SAVE_ID"]))
                    {
                        DataRow nrowP = mTabChild.NewRow();
                        nrowP.ItemArray = (object[])dr.ItemArray.Clone();
                        nrowP["ID"] = SystemCodeProvider.GetSystemCode("REPORT_TABLE_5", (GARRERIAMainBase)this.GARRERIAMain);
                        // Relinks the child copy: a source parent with ID 15 and two children
                        // whose IS_SAVE_ID is 15 yields two new child rows, each with a fresh ID
                        // and IS_SAVE_ID set to the parent's new code.
                        nrowP["IS_SAVE_ID"] = nrow["ID"];
                        mTabChild.Rows.Add(nrowP);
                    }
                }
            }
            // Parents are inserted before children, so parent IDs exist in the database when the
            // child rows referring to them are written.
            int mCount = this.GARRERIAMain.DbMain.UpdateDataSet(ds, mTableName, this.GARRERIAMain.DbMain.CreateInsertCommand(mTableName, mTab), null, null, UpdateBehavior.Continue);

            mCount = this.GARRERIAMain.DbMain.UpdateDataSet(ds, "REPORT_TABLE_5"
                                                    , this.GARRERIAMain.DbMain.CreateInsertCommand("REPORT_TABLE_5", mTabChild), null, null, UpdateBehavior.Continue);
            ds.AcceptChanges();
            dtTemp.Clear();
        }
        /// <summary>
        /// Checks every item; btnClear_Click below mirrors this by unchecking every item.
        /// </summary>
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < chkListForm.Items.Count; i++)
            {
                chkListForm.Items[i].CheckState = CheckState.Checked;
            }
        }
        private void btnClear_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < chkListForm.Items.Count; i++)
            {
                chkListForm.Items[i].CheckState = CheckState.Unchecked;
            }
        }

        /// <summary>
        /// Puts the chosen path into txtFile, then extracts and lists the package. Exceptions from
        /// either step go to the exception manager, and e.Cancel is never set, so the dialog closes
        /// normally.
        /// </summary>
        private void dlgOpen_FileOk(object sender, CancelEventArgs e)
        {
            try
            {
                if (!File.Exists(dlgOpen.FileName))
                    GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.MsgManager.Localize("MSG_FILE_NO_RECEIVE"));
                else
                    this.txtFile.Textbox.Text = dlgOpen.FileName;

                extractDataFile();
                loadFormList();
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Inserts or updates a form table keyed by FORM_NO. It loads the target table and builds a
        /// package query from fixed fragments, optionally narrowed by ID lists. For each result
        /// row, an existing FORM_NO gets its FORM_DESC overwritten and a new one becomes an
        /// inserted row with a generated REC_KEY.
        /// </summary>
        private void updateDataSet(string mTablename, string mForm)
        {
            try
            {
                string strSQL = "SQL_SELECT" + mTablename + "SQL_WHERE_EMPTY";
                string mListID = "";
                string mListID2 = "";

                DataSet ds = new DataSet();
                this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL), ds, mTablename);

                DataTable mTab = ds.Tables[mTablename];
                // Rows.Find needs this primary key; setting it throws if the loaded rows hold
                // duplicate FORM_NO values.
                mTab.PrimaryKey = new DataColumn[] { mTab.Columns["FORM_NO"] };

                string[] str = new string[] { "SQL_SELECT", mTablename, "SQL_WHERE_FORM_2", mForm, "SQL_PART_1", mForm,
                                              "SQL_PART_2", mForm, "SQL_LIST_1_END" };
                strSQL = string.Concat(str);
                // The second query part, which also embeds the form name, is appended to the
                // first.
                string[] strUnion = new string[] { strSQL, "SQL_LIST_2", mForm, "SQL_PART_4", mForm, "SQL_LIST_2_END" };
                strSQL = string.Concat(strUnion);

                mListID = xmlQry.GetListID("SQL_LIST_PREFIX" + mForm + "SQL_LIST_PREFIX_END", "SQL_SELECT_LIST_1" + mForm + "SQL_LIST_END", "LIST_COLUMN_1");
                mListID2 = xmlQry.GetListID("SQL_LIST_PREFIX" + mForm + "SQL_LIST_PREFIX_END", "SQL_SELECT_LIST_2" + mForm + "SQL_LIST_END", "LIST_COLUMN_2");
                // Combines the two lists: "A" and "B" become A, then SQL_SEPARATOR, then B. When
                // only one list is non-empty it is used trimmed, and when both are empty no IN
                // clause is added.
                if (mListID != "" && mListID2 != "")
                    mListID = mListID + "SQL_SEPARATOR" + mListID2;
                if (mListID != "" && mListID2 == "")
                    mListID = mListID.Trim();
                if (mListID == "" && mListID2 != "")
                    mListID = mListID2.Trim();
                if (mListID != "")
                    strSQL = strSQL + "SQL_IN_1" + mListID + "SQL_CLOSE";

                // mListID is overwritten here and again below; each non-empty list adds its own IN
                // clause to the query.
                mListID = xmlQry.GetListID("SQL_LIST_PREFIX_2" + mForm + "SQL_LIST_PREFIX_END", "SQL_SELECT_LIST_3" + mForm + "SQL_END", "LIST_COLUMN_3");
                if (mListID != "")
                    strSQL = strSQL + "SQL_IN_2" + mListID + "SQL_CLOSE";

                mListID = xmlQry.GetListID("SQL_LIST_PREFIX_3" + mForm + "SQL_LIST_PREFIX_END", "SQL_SELECT_LIST_2" + mForm + "SQL_LIST_END", "LIST_COLUMN_2");
                if (mListID != "")
                    strSQL = strSQL + "SQL_IN_2" + mListID + "SQL_CLOSE";

                DataTable dt = xmlQry.GetDataTableByQuery(strSQL);

                foreach (DataRow dr in dt.Rows)
                {
                    // Found rows are updated in place. A FORM_NO repeated in the package result is
                    // inserted once and then updated by its later occurrence.
                    DataRow drow = mTab.Rows.Find(dr["FORM_NO"]);
                    if (drow != null)
                    {
                        drow["FORM_DESC"] = dr["FORM_DESC"];
                    }
                    else
                    {
                        DataRow nrow = mTab.NewRow();
                        // REC_KEY comes from SystemCodeProvider for this table; FORM_NO, which
                        // Find matches on, is copied from the package.
                        nrow["REC_KEY"] = SystemCodeProvider.GetSystemCode(mTablename, (GARRERIAMainBase)this.GARRERIAMain);
                        nrow["FORM_NO"] = dr["FORM_NO"];
                        nrow["FORM_DESC"] = dr["FORM_DESC"];
                        mTab.Rows.Add(nrow);
                    }
                }

                // Supplies both an insert command and an update command keyed on FORM_NO, so new
                // rows are inserted and found rows have their FORM_DESC written back.
                int res = this.GARRERIAMain.DbMain.UpdateDataSet(ds, mTablename,
                        this.GARRERIAMain.DbMain.CreateInsertCommand(mTablename, mTab), this.GARRERIAMain.DbMain.CreateUpdateCommand(mTablename, mTab, "FORM_NO"), null, UpdateBehavior.Continue);
                ds.AcceptChanges();
                // The table and DataSet are emptied once the write has run; nothing reads them
                // after this.
                mTab.Clear();
                mTab = null;
                ds.Clear();
            }
            catch (Exception)
            {
                // Rethrows the same exception unchanged, so it reaches the catch blocks of
                // btnReceive_Click.
                throw;
            }
        }

        /// <summary>
        /// Disposes the designer component container when disposing, then lets the base form
        /// release its own resources.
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

        /// <summary>
        /// Builds and lays out the controls and wires their handlers. Attaching dlgOpen_FileOk here
        /// is what makes confirming a file in the dialog extract and list the package.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkListForm = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.dlgOpen = new System.Windows.Forms.OpenFileDialog();
            this.btnSelectAll = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnClear = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtFile = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.btnOpenFile = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnReceive = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkListForm)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.btnReceive);
            this.groupBox.Controls.Add(this.btnOpenFile);
            this.groupBox.Controls.Add(this.txtFile);
            this.groupBox.Controls.Add(this.btnClear);
            this.groupBox.Controls.Add(this.btnSelectAll);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.LookAndFeel.SkinName = "Office 2007 Blue";
            this.groupBox.Size = new System.Drawing.Size(584, 72);
            // 
            // chkListForm
            // 
            this.chkListForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkListForm.Location = new System.Drawing.Point(0, 72);
            this.chkListForm.Name = "chkListForm";
            this.chkListForm.Size = new System.Drawing.Size(584, 340);
            this.chkListForm.TabIndex = 1;
            // 
            // dlgOpen
            // 
            this.dlgOpen.FileName = "openFileDialog1";
            this.dlgOpen.Filter = "Zip files (*.zip)|*.zip";
            this.dlgOpen.FileOk += new System.ComponentModel.CancelEventHandler(this.dlgOpen_FileOk);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.HelpText = "";
            this.btnSelectAll.Location = new System.Drawing.Point(12, 40);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(90, 25);
            this.btnSelectAll.TabIndex = 2;
            this.btnSelectAll.Text = "Select all";
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // btnClear
            // 
            this.btnClear.HelpText = "";
            this.btnClear.Location = new System.Drawing.Point(108, 40);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(90, 25);
            this.btnClear.TabIndex = 3;
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // txtFile
            // 
            this.txtFile.BackColor = System.Drawing.Color.Transparent;
            this.txtFile.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtFile.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtFile.HelpText = "";
            this.txtFile.LabelText = "File";
            this.txtFile.Location = new System.Drawing.Point(12, 10);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new System.Drawing.Size(460, 22);
            this.txtFile.TabIndex = 0;
            this.txtFile.Text = "File";
            // 
            // btnOpenFile
            // 
            this.btnOpenFile.HelpText = "";
            this.btnOpenFile.Location = new System.Drawing.Point(478, 10);
            this.btnOpenFile.Name = "btnOpenFile";
            this.btnOpenFile.Size = new System.Drawing.Size(30, 22);
            this.btnOpenFile.TabIndex = 1;
            this.btnOpenFile.Text = "...";
            this.btnOpenFile.Click += new System.EventHandler(this.btnOpenFile_Click);
            // 
            // btnReceive
            // 
            this.btnReceive.HelpText = "";
            this.btnReceive.Location = new System.Drawing.Point(482, 40);
            this.btnReceive.Name = "btnReceive";
            this.btnReceive.Size = new System.Drawing.Size(90, 25);
            this.btnReceive.TabIndex = 4;
            this.btnReceive.Text = "Receive";
            this.btnReceive.Click += new System.EventHandler(this.btnReceive_Click);
            // 
            // FrmReceiveReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 412);
            this.Controls.Add(this.chkListForm);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmReceiveReport";
            this.Text = "FrmReceiveReport";
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.chkListForm, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkListForm)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
