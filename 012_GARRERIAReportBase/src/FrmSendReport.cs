/*
 * Lets the user tick reports in a checked list, optionally narrowed by a value chosen in a combo,
 * and export them into one archive file. The main constructor loads the layout, fills the list
 * from the main database, then fills the combo from a localized table definition limited to the
 * current project IDs. Changing the combo stores its value in _ProjectType and reloads the list.
 * Export copies a file from the application path to a temporary file, appends rows for every
 * ticked report from several tables through XmlQuery, then zips a copy to the path taken from the
 * save dialog.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

using Microsoft.Practices.EnterpriseLibrary.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

using Support;

namespace GARRERIA.ReportBase
{
    /// <summary>
    /// Runs as an MDI child of the application main window; all database access goes through
    /// base.GARRERIAMain.
    /// </summary>
    public class FrmSendReport : FrmBaseForm
    {
        /// <summary>
        /// Created anew on each export click and kept in a field so the catch handlers can close
        /// it; it stays null until the first export.
        /// </summary>
        private FrmProgressBar pgbprogessbar;
        private IContainer components;
        private CheckedListBoxControl lvreport;
        private GARRERIAButton btexport;
        private GARRERIAButton brselectfile;
        private GARRERIATextCom fileinput;
        private GARRERIAButton brdeselect;
        private GARRERIAButton brselectall;
        private SaveFileDialog sdSaveFile;
        private GARRERIAComboCom dreportconfiguration;
        /// <summary>
        /// Empty until the combo yields a non-empty value; while empty, LoadReportList appends its
        /// alternative fragment instead of this value.
        /// </summary>
        private string _ProjectType = string.Empty;

        /// <summary>
        /// Builds the controls only: no layout, MDI parent, report list or combo data is loaded.
        /// </summary>
        public FrmSendReport()
        {
            InitializeComponent();

        }

        public FrmSendReport(
            GARRERIAMain ftsmain)
            : base(ftsmain, EmbeddedData.ReadInt(22568) != 0)
        {
            InitializeComponent();

            // Must be set before the form is shown so it opens inside the main window.
            this.MdiParent = GARRERIA.Base.Forms.GARRERIAMainForm.ApplicationMainWindow;

            this.LoadLayout();

            // Runs before LoadTables while _ProjectType is still empty, so the first list takes
            // the branch without a project value.
            LoadReportList();

            LoadTables();

        }

        /// <summary>
        /// Load tables
        /// </summary>
        private void LoadTables()
        {
            // Replaced by the table returned from LoadLocalizedTableDefinition below.
            DataTable dttable = new DataTable();

            string strWhere = string.Empty;
            // Builds a list from every project ID: the first ID is wrapped by fragment 2965 on
            // both sides, and each later one is prefixed by fragment 42348 and followed by 2965.
            // For IDs A and B the result is 2965+A+2965+42348+B+2965. With no project IDs strWhere
            // stays empty, and the filter is just the two outer fragments.
            foreach (string ProjectID in base.GARRERIAMain.ProjectID)
            {
                if (strWhere.Length == 0)
                {
                    strWhere = StringPool.ReadPooledString(2965) + ProjectID + StringPool.ReadPooledString(2965);

                }
                else
                {

                    strWhere = strWhere + StringPool.ReadPooledString(42348) + ProjectID + StringPool.ReadPooledString(2965);
                }

            }
            // The project list is placed between a pooled prefix and suffix and passed as the
            // third argument, so the definition is filtered by the current projects.
            dttable = base.GARRERIAMain.TableManager.LoadLocalizedTableDefinition(StringPool.ReadPooledString(2744)
                                                                                             , StringPool.ReadPooledString(29402)
                                                                                             , StringPool.ReadPooledString(42478) + strWhere + StringPool.ReadPooledString(4156));

            // Binds the combo to the loaded rows, using two pooled column names, a combo style and
            // a flag read from embedded data.
            dreportconfiguration.Set(base.GARRERIAMain
                                    , dttable
                                    , StringPool.ReadPooledString(2777)
                                    , StringPool.ReadPooledString(2808)
                                    , (ComboComType)EmbeddedData.ReadInt(22128), EmbeddedData.ReadInt(22132) != 0);

            (this.dreportconfiguration.ComboBox.Properties as RepositoryItemButtonEdit).TextEditStyle = (TextEditStyles)EmbeddedData.ReadInt(22136);

        }

        /// <summary>
        /// Clears and refills the checked list from a query on the main database, so every call
        /// discards the previous ticks.
        /// </summary>
        private void LoadReportList()
        {
            lvreport.Items.Clear();

            string strSql = StringPool.ReadPooledString(42535);

            // A non-empty _ProjectType is inserted between two pooled fragments; otherwise a
            // different fragment is appended. Both paths then share the same tail.
            if (this._ProjectType.Length != 0)
            {
                strSql = strSql + StringPool.ReadPooledString(42632) + _ProjectType + StringPool.ReadPooledString(2965);
            }
            else
            {
                strSql = strSql + StringPool.ReadPooledString(42677);
            }
            strSql = strSql + StringPool.ReadPooledString(42694);

            DataTable dttable = new DataTable();

            dttable = base.GARRERIAMain.DbMain.LoadDataTable(base.GARRERIAMain.DbMain.GetSqlStringCommand(strSql), StringPool.ReadPooledString(3619));

            foreach (DataRow dr in dttable.Rows)
            {
                // Each item's value is the raw column later passed as the report key to every
                // Extract method; its caption is looked up in ResourceManager using the other
                // column's text as the key.
                lvreport.Items.Add(dr[StringPool.ReadPooledString(1687)], base.GARRERIAMain.ResourceManager.GetString(dr[StringPool.ReadPooledString(168)].ToString()));

            }

            dttable.Clear();
        }


        /// <summary>
        /// Only sets the localized title and opens the dialog; the chosen path reaches fileinput
        /// through the FileOk handler fileinput_ButtonClick.
        /// </summary>
        private void brselectfile_Click(object sender, System.EventArgs e)
        {
            this.sdSaveFile.Title = base.GARRERIAMain.MsgManager.Localize(StringPool.ReadPooledString(42767));

            DialogResult result = sdSaveFile.ShowDialog();

        }

        /// <summary>
        /// Order matters: the security check runs first and can throw before a progress bar exists,
        /// which is why CloseProgressBar checks for null and disposed.
        /// </summary>
        private void btexport_Click(object sender, System.EventArgs e)
        {
            try
            {
                base.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.EXPORT_REPORT,
                                 MIRORIAFunctionCollection.EXECU_EXPORT_REPORT, DataAction.ExecuteAction, "");

                // The progress bar is shown before the path check, so an empty path still opens it
                // and the catch closes it again.
                pgbprogessbar = new GARRERIA.Base.Forms.FrmProgressBar(base.GARRERIAMain, this, base.GARRERIAMain.MsgManager.Localize(StringPool.ReadPooledString(42810)), string.Empty);
                pgbprogessbar.Show();
                pgbprogessbar.SetValue(EmbeddedData.ReadInt(22140));

                // Only an exactly empty string is rejected; text made of spaces passes and is
                // trimmed later in ExportSelectedReport.
                if (string.Empty == this.fileinput.Textbox.Text)
                {
                    throw new GARRERIAException(StringPool.ReadPooledString(32717));

                }
                ExportSelectedReport();

                // On success the bar is set to its final value and closed before the confirmation
                // message, so the message does not appear behind it.
                pgbprogessbar.SetValue(EmbeddedData.ReadInt(22144));
                pgbprogessbar.Close();
                GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.MsgManager.Localize(StringPool.ReadPooledString(32758)));
            }
            catch (GARRERIAException ex)
            {
                // Both catch branches do the same thing: close any open bar and pass the exception
                // to ExceptionManager for display.
                CloseProgressBar();
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                CloseProgressBar();
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }

        /// <summary>
        /// Guards against a bar that was never created or was already closed by an earlier export.
        /// </summary>
        private void CloseProgressBar()
        {
            if (pgbprogessbar != null && !pgbprogessbar.IsDisposed)
            {
                pgbprogessbar.Close();
            }
        }

        /// <summary>
        /// Writes every ticked report into a temporary copy of an application file, zips that copy
        /// to the chosen path, then removes the temporary files.
        /// </summary>
        private void ExportSelectedReport()
        {
            // GetTempFileName creates an empty file with a unique name, so the copy below
            // overwrites an existing file and succeeds only when its overwrite argument is true.
            string strTempFile = Path.GetTempFileName();

            // The temp-folder copy keeps the source file's pooled name, and the same name is
            // passed as the entry name when zipping.
            string strDstPath = Path.GetTempPath() + StringPool.ReadPooledString(31928);

            File.Copy(Functions.GetPathName() + StringPool.ReadPooledString(31928), strTempFile, EmbeddedData.ReadInt(22148) != 0);

            // The start index, step and ticked state come from embedded data; only items whose
            // CheckState equals that value are exported.
            for (int i = EmbeddedData.ReadInt(22152); i < this.lvreport.Items.Count; i += EmbeddedData.ReadInt(22160))
            {
                if (this.lvreport.Items[i].CheckState == (CheckState)EmbeddedData.ReadInt(22156))
                {
                    // The item value set in LoadReportList is the key every Extract call filters
                    // on.
                    string strReportFile = this.lvreport.Items[i].Value.ToString();

                    // exract report
                    this.ExtractReport(StringPool.ReadPooledString(3619), strReportFile, strTempFile);

                    // extract function                    
                    this.ExtractReport(StringPool.ReadPooledString(2347), strReportFile, strTempFile);


                    //extract query cmd
                    this.ExtractReport(StringPool.ReadPooledString(2709), strReportFile, strTempFile);

                    //extract dynamiclable
                    this.ExtractReport(StringPool.ReadPooledString(3787), strReportFile, strTempFile);



                    //extract report pane config
                    this.ExtractMasterConfig(StringPool.ReadPooledString(4159), strReportFile, strTempFile);


                    // extract function resouce
                    this.ExtractResource(StringPool.ReadPooledString(32789), strReportFile, strTempFile);
                    // Each call appends rows from one more table to the same temporary file. Every
                    // Extract method opens and saves the file itself, so a failure part-way leaves
                    // the earlier tables already written.
                    this.ExtractResource(StringPool.ReadPooledString(32814), strReportFile, strTempFile);
                    this.ExtractResource(StringPool.ReadPooledString(32845), strReportFile, strTempFile);
                    this.ExtractResource(StringPool.ReadPooledString(32876), strReportFile, strTempFile);
                    this.ExtractResource(StringPool.ReadPooledString(32907), strReportFile, strTempFile);
                    this.ExtractResource(StringPool.ReadPooledString(32942), strReportFile, strTempFile);

                }
            }
            // Copying to strDstPath gives the archived file its fixed name instead of the random
            // temporary name.
            File.Copy(strTempFile, strDstPath, EmbeddedData.ReadInt(22164) != 0);


            GARRERIAZip.AddFilesToZip(this.fileinput.Textbox.Text.Trim(), strDstPath, StringPool.ReadPooledString(31928));


            // Cleanup errors are ignored, so a stray temporary file does not turn a finished
            // export into an error.
            try
            {
                File.Delete(strDstPath);
                File.Delete(strTempFile);

            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Loads the named table's rows for one report and appends them to the same-named table in
        /// the temporary file. The command text is pooled fragments around the table name and a
        /// parameter name from BuildParameterName, and strReportFile is bound to that parameter.
        /// </summary>
        private void ExtractReport(
            string strTableName,
            string strReportFile,
            string strTempFile)
        {

            DataTable dttable = new DataTable();

            DbCommand cmd = base.GARRERIAMain.DbMain.GetSqlStringCommand(StringPool.ReadPooledString(2496) + strTableName + StringPool.ReadPooledString(2553)
                                                                                                   + base.GARRERIAMain.BuildParameterName(StringPool.ReadPooledString(168)));


            base.GARRERIAMain.DbMain.AddInParameter(cmd, StringPool.ReadPooledString(168), (DbType)EmbeddedData.ReadInt(22168), strReportFile);


            dttable = base.GARRERIAMain.DbMain.LoadDataTable(cmd, strTableName);

            // A new XmlQuery is opened on the temporary file with a second path under the
            // application folder; rows added here reach the file only through the Save at the end.
            XmlQuery xmlQuery = new XmlQuery(strTempFile, Functions.GetPathName() + StringPool.ReadPooledString(31951));

            // The DataTableCollection indexer returns null for a missing table, so a table absent
            // from the file fails once the source has rows.
            DataTable dttableTemp = xmlQuery.Dataset.Tables[strTableName];


            foreach (DataRow dr in dttable.Rows)
            {
                DataRow drnewrow = xmlQuery.Dataset.Tables[strTableName].NewRow();

                // With equal column counts the values are copied by position, which assumes both
                // tables list their columns in the same order; otherwise each target column is
                // matched by name.
                if (dr.Table.Columns.Count == dttableTemp.Columns.Count)
                {
                    drnewrow.ItemArray = (object[])dr.ItemArray.Clone();

                }
                else
                {
                    // Target columns found in the source take its value; missing ones get a
                    // per-type value from embedded data.
                    foreach (DataColumn col in dttableTemp.Columns)
                    {
                        //check field exist in dttable
                        if (dr.Table.Columns.IndexOf(col.ColumnName) >= EmbeddedData.ReadInt(22172))
                        {
                            drnewrow[col.ColumnName] = dr[col.ColumnName];

                        }
                        else
                        {
                            // The five type checks are independent; a missing column whose type
                            // matches none of them keeps the value NewRow gave it.
                            if (col.DataType == Type.GetType(StringPool.ReadPooledString(12265)))
                            {
                                drnewrow[col.ColumnName] = string.Empty;
                            }
                            if (col.DataType == Type.GetType(StringPool.ReadPooledString(13272)))
                            {
                                drnewrow[col.ColumnName] = EmbeddedData.ReadInt(22176);

                            }
                            if (col.DataType == Type.GetType(StringPool.ReadPooledString(34967)))
                            {
                                drnewrow[col.ColumnName] = EmbeddedData.ReadInt(22180);
                            }
                            if (col.DataType == Type.GetType(StringPool.ReadPooledString(13247)))
                            {
                                drnewrow[col.ColumnName] = EmbeddedData.ReadInt(22184);
                            }
                            if (col.DataType == Type.GetType(StringPool.ReadPooledString(12209)))
                            {
                                drnewrow[col.ColumnName] = EmbeddedData.ReadInt(22188);
                            }
                        }
                    }
                }

                xmlQuery.Dataset.Tables[strTableName].Rows.Add(drnewrow);
            }

            // Writes this table's new rows into the temporary file before the next Extract call
            // reopens it.
            xmlQuery.Save();
            dttable.Clear();
        }

        /// <summary>
        /// Works like ExtractReport, but the command text comes from a string array joined with
        /// Concat, and every row is copied by position with no column matching.
        /// </summary>
        private void ExtractResource(
            string strTableName,
            string strReportFile,
            string strTempFile)
        {
            DataTable dttable = new DataTable();
            Database database = base.GARRERIAMain.DbMain;

            string[] arrparameter = new string[EmbeddedData.ReadInt(22192)];

            arrparameter[EmbeddedData.ReadInt(22196)] = StringPool.ReadPooledString(2496);
            arrparameter[EmbeddedData.ReadInt(22200)] = strTableName;
            arrparameter[EmbeddedData.ReadInt(22204)] = StringPool.ReadPooledString(42851);
            arrparameter[EmbeddedData.ReadInt(22208)] = base.GARRERIAMain.BuildParameterName(StringPool.ReadPooledString(168));
            arrparameter[EmbeddedData.ReadInt(22212)] = StringPool.ReadPooledString(4156);

            DbCommand cmd = database.GetSqlStringCommand(string.Concat(arrparameter));


            base.GARRERIAMain.DbMain.AddInParameter(cmd, StringPool.ReadPooledString(168), (DbType)EmbeddedData.ReadInt(22216), strReportFile);

            dttable = base.GARRERIAMain.DbMain.LoadDataTable(cmd, strTableName);

            XmlQuery xmlQuery = new XmlQuery(strTempFile, Functions.GetPathName() + StringPool.ReadPooledString(31951));

            foreach (DataRow dr in dttable.Rows)
            {
                DataRow drnewrow = xmlQuery.Dataset.Tables[strTableName].NewRow();

                // Setting ItemArray with more values than the target table has columns throws
                // ArgumentException, so source and target must match.
                drnewrow.ItemArray = (object[])dr.ItemArray.Clone();

                xmlQuery.Dataset.Tables[strTableName].Rows.Add(drnewrow);
            }

            xmlQuery.Save();
            dttable.Clear();
        }

        /// <summary>
        /// Appends report pane configuration rows for one report, copying only two named columns.
        /// </summary>
        private void ExtractMasterConfig(
            string strTableName,
            string strReportFile,
            string strTempFile)
        {
            DataTable dttable = new DataTable();
            Database database = base.GARRERIAMain.DbMain;

            // The command text alternates pooled fragments with strReportFile itself, and the same
            // value is also bound as a parameter below.
            string[] arrparameter = new string[EmbeddedData.ReadInt(22220)];

            arrparameter[EmbeddedData.ReadInt(22224)] = StringPool.ReadPooledString(2496);
            arrparameter[EmbeddedData.ReadInt(22228)] = strTableName;
            arrparameter[EmbeddedData.ReadInt(22232)] = StringPool.ReadPooledString(35378);
            arrparameter[EmbeddedData.ReadInt(22236)] = strReportFile;
            arrparameter[EmbeddedData.ReadInt(22240)] = StringPool.ReadPooledString(4438);
            arrparameter[EmbeddedData.ReadInt(22244)] = strReportFile;
            arrparameter[EmbeddedData.ReadInt(22248)] = StringPool.ReadPooledString(4481);
            arrparameter[EmbeddedData.ReadInt(22252)] = strReportFile;
            arrparameter[EmbeddedData.ReadInt(22256)] = StringPool.ReadPooledString(4528);
            arrparameter[EmbeddedData.ReadInt(22260)] = strReportFile;
            arrparameter[EmbeddedData.ReadInt(22264)] = StringPool.ReadPooledString(4575);
            arrparameter[EmbeddedData.ReadInt(22268)] = strReportFile;
            arrparameter[EmbeddedData.ReadInt(22272)] = StringPool.ReadPooledString(4622);
            arrparameter[EmbeddedData.ReadInt(22276)] = strReportFile;
            arrparameter[EmbeddedData.ReadInt(22280)] = StringPool.ReadPooledString(4788);
            arrparameter[EmbeddedData.ReadInt(22284)] = strReportFile;
            arrparameter[EmbeddedData.ReadInt(22288)] = StringPool.ReadPooledString(4827);
            arrparameter[EmbeddedData.ReadInt(22292)] = strReportFile;
            arrparameter[EmbeddedData.ReadInt(22296)] = StringPool.ReadPooledString(5047);
            arrparameter[EmbeddedData.ReadInt(22300)] = strReportFile;
            arrparameter[EmbeddedData.ReadInt(22304)] = StringPool.ReadPooledString(5088);
            arrparameter[EmbeddedData.ReadInt(22308)] = strReportFile;
            arrparameter[EmbeddedData.ReadInt(22312)] = StringPool.ReadPooledString(5332);
            arrparameter[EmbeddedData.ReadInt(22316)] = strReportFile;
            arrparameter[EmbeddedData.ReadInt(22320)] = StringPool.ReadPooledString(5373);

            DbCommand cmd = database.GetSqlStringCommand(string.Concat(arrparameter));


            base.GARRERIAMain.DbMain.AddInParameter(cmd, StringPool.ReadPooledString(168), (DbType)EmbeddedData.ReadInt(22324), strReportFile);

            dttable = base.GARRERIAMain.DbMain.LoadDataTable(cmd, strTableName);

            XmlQuery xmlQuery = new XmlQuery(strTempFile, Functions.GetPathName() + StringPool.ReadPooledString(31951));

            foreach (DataRow dr in dttable.Rows)
            {
                DataRow drnewrow = xmlQuery.Dataset.Tables[strTableName].NewRow();

                // Only these two columns are copied; every other target column keeps its NewRow
                // value.
                drnewrow[StringPool.ReadPooledString(5467)] = dr[StringPool.ReadPooledString(5467)];
                drnewrow[StringPool.ReadPooledString(5499)] = dr[StringPool.ReadPooledString(5499)];

                xmlQuery.Dataset.Tables[strTableName].Rows.Add(drnewrow);
            }

            xmlQuery.Save();
            dttable.Clear();
        }

        /// <summary>
        /// Runs on the dialog's FileOk, which fires only when the user confirms a file. An existing
        /// file at that path is deleted at once, even if export is never run, and the path is then
        /// shown in fileinput for btexport to use.
        /// </summary>
        private void fileinput_ButtonClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (File.Exists(sdSaveFile.FileName))
                {
                    File.Delete(sdSaveFile.FileName);

                }

                this.fileinput.Textbox.Text = sdSaveFile.FileName;

            }
            catch (GARRERIAException ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Sets every item, from an embedded start index and step, to a CheckState read from
        /// embedded data.
        /// </summary>
        private void brselectall_Click(object sender, System.EventArgs e)
        {

            for (int i = EmbeddedData.ReadInt(22328); i < this.lvreport.Items.Count; i += EmbeddedData.ReadInt(22336))
            {
                this.lvreport.Items[i].CheckState = (CheckState)EmbeddedData.ReadInt(22332);
            }
        }

        /// <summary>
        /// Same loop as brselectall_Click with its own embedded state value, which clears the
        /// ticks.
        /// </summary>
        private void brdeselect_Click(object sender, System.EventArgs e)
        {
            for (int i = EmbeddedData.ReadInt(22340); i < this.lvreport.Items.Count; i += EmbeddedData.ReadInt(22348))
            {
                this.lvreport.Items[i].CheckState = (CheckState)EmbeddedData.ReadInt(22344);
            }

        }

        /// <summary>
        /// A null or empty selection leaves _ProjectType and the list unchanged; any other value
        /// replaces the filter and reloads the list, dropping earlier ticks.
        /// </summary>
        private void dreportconfiguration_ComboChange(object sender, System.EventArgs e)
        {
            if (this.dreportconfiguration.ComboBox.EditValue != null && string.Empty != this.dreportconfiguration.ComboBox.EditValue.ToString())
            {
                if (this.dreportconfiguration.ComboBox.EditValue != null)
                {
                    _ProjectType = this.dreportconfiguration.ComboBox.EditValue.ToString();

                    LoadReportList();
                }
            }
        }

        /// <summary>
        /// Disposes the designer container only when called from Dispose, then hands over to the
        /// base form.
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

        /// <summary>
        /// Creates the controls, puts every one except lvreport inside the inherited groupBox and
        /// wires the events, including FileOk to fileinput_ButtonClick. Positions, sizes and flags
        /// come from embedded data, and SetChildIndex fixes the order in which groupBox and
        /// lvreport are docked.
        /// </summary>
        private void InitializeComponent()
        {
            this.lvreport = new CheckedListBoxControl();
            this.btexport = new GARRERIAButton();
            this.brselectfile = new GARRERIAButton();
            this.fileinput = new GARRERIATextCom();
            this.brdeselect = new GARRERIAButton();
            this.brselectall = new GARRERIAButton();
            this.sdSaveFile = new SaveFileDialog();
            this.dreportconfiguration = new GARRERIAComboCom();
            ((ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((ISupportInitialize)(this.lvreport)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = EmbeddedData.ReadInt(22352) != 0;
            this.groupBox.Controls.Add(this.dreportconfiguration);
            this.groupBox.Controls.Add(this.btexport);
            this.groupBox.Controls.Add(this.brselectfile);
            this.groupBox.Controls.Add(this.fileinput);
            this.groupBox.Controls.Add(this.brdeselect);
            this.groupBox.Controls.Add(this.brselectall);
            this.groupBox.Dock = (DockStyle)EmbeddedData.ReadInt(22356);
            this.groupBox.Location = new Point(EmbeddedData.ReadInt(22360), EmbeddedData.ReadInt(22364));
            this.groupBox.LookAndFeel.SkinName = StringPool.ReadPooledString(533);
            this.groupBox.Size = new Size(EmbeddedData.ReadInt(22368), EmbeddedData.ReadInt(22372));
            // 
            // lvreport
            // 
            this.lvreport.Dock = (DockStyle)EmbeddedData.ReadInt(22376);
            this.lvreport.Location = new Point(EmbeddedData.ReadInt(22380), EmbeddedData.ReadInt(22384));
            this.lvreport.Name = StringPool.ReadPooledString(35921);
            this.lvreport.Size = new Size(EmbeddedData.ReadInt(22388), EmbeddedData.ReadInt(22392));
            this.lvreport.TabIndex = EmbeddedData.ReadInt(22396);
            // 
            // btexport
            // 
            this.btexport.HelpText = "";
            this.btexport.Location = new Point(EmbeddedData.ReadInt(22400), EmbeddedData.ReadInt(22404));
            this.btexport.Name = StringPool.ReadPooledString(36131);
            this.btexport.Size = new Size(EmbeddedData.ReadInt(22408), EmbeddedData.ReadInt(22412));
            this.btexport.TabIndex = EmbeddedData.ReadInt(22416);
            this.btexport.Text = StringPool.ReadPooledString(36146);
            this.btexport.Click += new EventHandler(this.btexport_Click);
            // 
            // brselectfile
            // 
            this.brselectfile.HelpText = "";
            this.brselectfile.Location = new Point(EmbeddedData.ReadInt(22420), EmbeddedData.ReadInt(22424));
            this.brselectfile.Name = StringPool.ReadPooledString(36116);
            this.brselectfile.Size = new Size(EmbeddedData.ReadInt(22428), EmbeddedData.ReadInt(22432));
            this.brselectfile.TabIndex = EmbeddedData.ReadInt(22436);
            this.brselectfile.Text = StringPool.ReadPooledString(28626);
            this.brselectfile.Click += new EventHandler(this.brselectfile_Click);
            // 
            // fileinput
            // 
            this.fileinput.BackColor = Color.Transparent;
            this.fileinput.CharacterCasing = (CharacterCasing)EmbeddedData.ReadInt(22440);
            this.fileinput.HelpText = "";
            this.fileinput.LabelText = StringPool.ReadPooledString(36076);
            this.fileinput.Location = new Point(EmbeddedData.ReadInt(22444), EmbeddedData.ReadInt(22448));
            this.fileinput.Name = StringPool.ReadPooledString(36093);
            this.fileinput.Size = new Size(EmbeddedData.ReadInt(22452), EmbeddedData.ReadInt(22456));
            this.fileinput.TabIndex = EmbeddedData.ReadInt(22460);
            this.fileinput.Text = StringPool.ReadPooledString(36076);
            // 
            // brdeselect
            // 
            this.brdeselect.HelpText = "";
            this.brdeselect.Location = new Point(EmbeddedData.ReadInt(22464), EmbeddedData.ReadInt(22468));
            this.brdeselect.Name = StringPool.ReadPooledString(36040);
            this.brdeselect.Size = new Size(EmbeddedData.ReadInt(22472), EmbeddedData.ReadInt(22476));
            this.brdeselect.TabIndex = EmbeddedData.ReadInt(22480);
            this.brdeselect.Text = StringPool.ReadPooledString(36063);
            this.brdeselect.Click += new EventHandler(this.brdeselect_Click);
            // 
            // brselectall
            // 
            this.brselectall.HelpText = "";
            this.brselectall.Location = new Point(EmbeddedData.ReadInt(22484), EmbeddedData.ReadInt(22488));
            this.brselectall.Name = StringPool.ReadPooledString(36000);
            this.brselectall.Size = new Size(EmbeddedData.ReadInt(22492), EmbeddedData.ReadInt(22496));
            this.brselectall.TabIndex = EmbeddedData.ReadInt(22500);
            this.brselectall.Text = StringPool.ReadPooledString(36023);
            this.brselectall.Click += new EventHandler(this.brselectall_Click);
            // 
            // sdSaveFile
            // 
            this.sdSaveFile.FileName = StringPool.ReadPooledString(35940);
            this.sdSaveFile.Filter = StringPool.ReadPooledString(35949);
            this.sdSaveFile.FileOk += new CancelEventHandler(this.fileinput_ButtonClick);
            // 
            // dreportconfiguration
            // 
            this.dreportconfiguration.BackColor = Color.Transparent;
            this.dreportconfiguration.HelpText = "";
            this.dreportconfiguration.IsChanged = EmbeddedData.ReadInt(22504) != 0;
            this.dreportconfiguration.LabelLength = EmbeddedData.ReadInt(22508);
            this.dreportconfiguration.LabelText = StringPool.ReadPooledString(43115);
            this.dreportconfiguration.Location = new Point(EmbeddedData.ReadInt(22512), EmbeddedData.ReadInt(22516));
            this.dreportconfiguration.Name = StringPool.ReadPooledString(3093);
            this.dreportconfiguration.Size = new Size(EmbeddedData.ReadInt(22520), EmbeddedData.ReadInt(22524));
            this.dreportconfiguration.TabIndex = EmbeddedData.ReadInt(22528);
            this.dreportconfiguration.Text = StringPool.ReadPooledString(43115);
            this.dreportconfiguration.ComboChange += new EventHandler(this.dreportconfiguration_ComboChange);
            // 
            // FrmSendReport
            // 
            this.AutoScaleDimensions = new SizeF(EmbeddedData.ReadFloat(22532), EmbeddedData.ReadFloat(22536));
            this.AutoScaleMode = (AutoScaleMode)EmbeddedData.ReadInt(22540);
            this.ClientSize = new Size(EmbeddedData.ReadInt(22544), EmbeddedData.ReadInt(22548));
            this.Controls.Add(this.lvreport);
            this.Name = StringPool.ReadPooledString(43140);
            this.Text = StringPool.ReadPooledString(43140);
            this.Controls.SetChildIndex(this.groupBox, EmbeddedData.ReadInt(22552));
            this.Controls.SetChildIndex(this.lvreport, EmbeddedData.ReadInt(22556));
            ((ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(EmbeddedData.ReadInt(22560) != 0);
            ((ISupportInitialize)(this.lvreport)).EndInit();
            this.ResumeLayout(EmbeddedData.ReadInt(22564) != 0);
        }
    }
}
