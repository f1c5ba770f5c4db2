/*
 * Lets a user pick an import template, read one sheet of an Excel file through it and save each
 * row into the form's target table, and also manage templates: save one to a zipped XML .temp
 * file, load one back into the database, delete one, or write a blank sample workbook. Templates
 * are DM_TEMPLATE rows filtered by TemplateType, and their DM_TEMPLATE_DETAILS rows map each Excel
 * header text to a table column and flag the required headers. All state is kept in mDataSet under
 * fixed table names (DM_TEMPLATE, DM_TEMPLATE_DETAILS, EXCELSHEET, EXCELDATA), which the handlers
 * fill and read in turn. The expected order is: choose a template, browse for a file (this fills
 * the sheet list and the data grid), optionally pick another sheet, then run the import. LoadData,
 * SetControls, Import, GetDataObject and CheckExistObject are virtual, so a subclass may override
 * them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Common;
using GARRERIA.ShareUI.Common;
using GARRERIA.Base.Utilities;

namespace GARRERIA.ShareUI.Common
{
    /// <summary>
    /// Import form built on the grid base form; the grid shows the rows read from Excel, and the
    /// left panel holds the template and import buttons.
    /// </summary>
    public class FrmImportBase : GARRERIA.Base.Forms.FrmBaseFormGrid
    {
        /// <summary>
        /// Shared store for every handler: the template list, the details of the current template,
        /// the EXCELSHEET sheet list and the EXCELDATA rows read from the file.
        /// </summary>
        public DataSet mDataSet;
        private DataSet ds;
        /// <summary>
        /// Stays null until the file button is first used; ceITool_Click, ceTable_ComboChange and
        /// openFile_FileOk all read the chosen path from this dialog afterwards.
        /// </summary>
        private OpenFileDialog openFileDialog = null;
        /// <summary>
        /// Target table of the import; Import builds its ObjectBase from it, and CheckExistObject
        /// treats the column TableName + "_NAME" as a special case.
        /// </summary>
        public string TableName;
        /// <summary>
        /// Stays null until Import runs; cxEditList_Click passes its DataTable to the edit-list
        /// form only when it has been set.
        /// </summary>
        public ObjectBase DataObject;
        /// <summary>
        /// Value matched against DM_TEMPLATE_TYPE, so only templates of this type are offered.
        /// </summary>
        public string TemplateType;

        private System.ComponentModel.IContainer components = null;
        private GARRERIA.Base.Controls.GARRERIAGroupBox ceGroupBox;
        /// <summary>
        /// Its text is "Load template" and its Click runs ceNhapMau_Click.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIAButton ceDM;
        /// <summary>
        /// Its text is "Save template" and its Click runs ceXuatKetQuaImport_Click, not
        /// ceITool_Click.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIAButton ceITool;
        private GARRERIA.Base.Controls.GARRERIAComboCom ceTemplate;
        private GARRERIA.Base.Controls.GARRERIAGroupBox ceThaotac;
        /// <summary>
        /// Its text is "Import" and its Click runs ceITool_Click, which starts the actual import.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIAButton ceMauDuLieu;
        /// <summary>
        /// The "..." browse button; its Click runs ceFileName_Click.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIAButton ceMapTable;
        private GARRERIA.Base.Controls.GARRERIATextCom ceFileName;
        private GARRERIA.Base.Controls.GARRERIAButton ceChinhSCau;
        private GARRERIA.Base.Controls.GARRERIAComboCom ceTable;
        /// <summary>
        /// Its text is "Sample file" and its Click runs ceMauDuLieu_Click.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIAButton cxXoa;
        /// <summary>
        /// Its text is "Edit list" and its Click runs cxEditList_Click.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIAButton ceTimKiem;
        /// <summary>
        /// Its text is "Delete template" and its Click runs ceCapNhatMau_Click.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIAButton cxThemMoi;

        #region FrmImportBase(GARRERIAMain ftsmain, string tablename, string templatetype)
        /// <summary>
        /// The order of steps matters: TemplateType must be set before LoadData filters on it, and
        /// SetControls needs both the controls from InitializeComponent and the table from
        /// LoadData. Because LoadData and SetControls are virtual, a derived override runs here
        /// before the derived constructor body has run.
        /// </summary>
        public FrmImportBase(GARRERIAMain ftsmain, string tablename, string templatetype)
            : base(ftsmain, true)
        {

            TableName = tablename;
            TemplateType = templatetype;
            InitializeComponent();
            LoadLayout();
            LoadData();
            SetControls();
        }
        #endregion

        #region QuoteValue
        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted filter literal; for example
        /// A'B becomes A''B. A null input is returned as null, and concatenating it gives an empty
        /// literal.
        /// </summary>
        private static string QuoteValue(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }
        #endregion

        #region LoadData()
        /// <summary>
        /// Creates new datasets, which drops any sheet or Excel data loaded earlier, then loads the
        /// DM_TEMPLATE rows of this form's TemplateType into mDataSet for the template combo.
        /// </summary>
        public virtual void LoadData()
        {
            mDataSet = new DataSet();
            ds = new DataSet();

            DataTable dtTemplate = GARRERIAMain.TableManager.LoadTableByFilter(mDataSet, "DM_TEMPLATE", "DM_TEMPLATE_TYPE = '" + QuoteValue(this.TemplateType) + "'");
        }
        #endregion

        #region SetControls()
        public virtual void SetControls()
        {
            // Binds the template combo to the DM_TEMPLATE table loaded by LoadData, with the ID as
            // value and the name as display text; later handlers read the selected ID from
            // ComboBox.EditValue.
            this.ceTemplate.Set(this.GARRERIAMain, "DM_TEMPLATE", this.mDataSet, "DM_TEMPLATE_ID", "DM_TEMPLATE_NAME", ComboComType.NameOnly, true);
        }
        #endregion

        #region ceFileName_Click
        /// <summary>
        /// A template must be chosen first, because openFile_FileOk reads that template's details
        /// to map the Excel headers.
        /// </summary>
        private void ceFileName_Click(object sender, EventArgs e)
        {
            if (this.ceTemplate.ComboBox.EditValue.ToString() == string.Empty)
            {
                GARRERIAMessageBox.ShowErrorMessage("Vui lòng chọn mẫu");
                return;
            }

            this.openFileDialog = new OpenFileDialog();
            this.openFileDialog.FileName = string.Empty;
            this.openFileDialog.Filter = "Excel File (*.xls, *.xlsx)|*.xls;*.xlsx";
            // The real work happens in openFile_FileOk, which runs while the dialog is still open
            // after the user confirms a file; ShowDialog returns only once that handler has
            // finished.
            this.openFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.openFile_FileOk);
            this.openFileDialog.Title = "Chọn tập tin dữ liệu";
            DialogResult dialogResult = this.openFileDialog.ShowDialog();
            Application.DoEvents();
        }
        #endregion

        #region openFile_FileOk
        /// <summary>
        /// Fills the sheet combo from the chosen workbook, reads the first sheet through the
        /// selected template's column map, stores the result as EXCELDATA and shows it in the grid.
        /// Any exception goes to the application's exception manager rather than to the dialog.
        /// </summary>
        public virtual void openFile_FileOk(object sender, CancelEventArgs e)
        {
            try
            {
                if (!System.IO.File.Exists(this.openFileDialog.FileName))
                {
                    GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.MsgManager.Localize("GARRERIA_FILE_ERROR_NOT_EXIST"));
                    return;
                }
                DataTable dtSheet = ImportBase.GetExcelSheetNames2007(this.openFileDialog.FileName);
                dtSheet.TableName = "EXCELSHEET";
                // The old EXCELSHEET table is removed before the new one is added, because a
                // DataSet cannot hold two tables with the same name.
                if (this.mDataSet.Tables.IndexOf("EXCELSHEET") < 0)
                {
                    this.mDataSet.Tables.Add(dtSheet);
                }
                else
                {
                    this.mDataSet.Tables.Remove("EXCELSHEET");
                    this.mDataSet.Tables.Add(dtSheet);
                }

                this.ceTable.Set(this.GARRERIAMain, "EXCELSHEET", this.mDataSet, "TABLE_NAME", "TABLE_NAME", ComboComType.NameOnly, false);
                   // Selecting index 0 makes the first sheet current; its name is the sheet
                   // argument passed to ExcelToDataTable below.
                   this.ceTable.ComboBox.ItemIndex = 0;

                   string Template_ID = (string)this.ceTemplate.ComboBox.EditValue;
                   // Reloads the details of the selected template so that the two maps below match
                   // the current template.
                   DataTable dtTemplateDetails = this.GARRERIAMain.TableManager.LoadTableByFilter(this.mDataSet, "DM_TEMPLATE_DETAILS", "DM_TEMPLATE_ID = '" + QuoteValue(Template_ID) + "'");
                
                    List<string> lstStrRequire = new List<string>();
                    Hashtable hsMaps = new Hashtable();
                    // Collects the header texts of the columns flagged as required, where
                    // DM_TEMPLATE_DETAILS_IS_REQUIRE equals "1"; these are passed to
                    // ExcelToDataTable.
                    foreach (DataRow drow in mDataSet.Tables["DM_TEMPLATE_DETAILS"].Rows)
                    {
                        if (drow["DM_TEMPLATE_DETAILS_IS_REQUIRE"].ToString() == "1")
                        {
                            lstStrRequire.Add(drow["DM_TEMPLATE_DETAILS_COLUMN_DESC"].ToString());
                        }
                    }

                    // Builds a map from trimmed header text to trimmed column name. When two
                    // detail rows share a header, the first one wins. For example, the description
                    // " Code " with the column "X_CODE" stores the key "Code" with the value
                    // "X_CODE".
                    foreach (DataRow drow in mDataSet.Tables["DM_TEMPLATE_DETAILS"].Rows)
                    {
                        if (!hsMaps.ContainsKey(drow["DM_TEMPLATE_DETAILS_COLUMN_DESC"].ToString().Trim()))
                        {
                            hsMaps.Add(drow["DM_TEMPLATE_DETAILS_COLUMN_DESC"].ToString().Trim(), drow["DM_TEMPLATE_DETAILS_COLUMN"].ToString().Trim());
                        }
                    }

                    string strInvalidColumn = string.Empty;

                    #region CreateDataTable from Excel

                    // Reads the selected sheet using the header map and the required list, and
                    // returns any invalid column text through strInvalidColumn.
                    DataTable dtData = ImportBase.ExcelToDataTable(this.openFileDialog.FileName, this.ceTable.ComboBox.EditValue.ToString(), false, out strInvalidColumn, hsMaps, lstStrRequire);
                    #endregion CreateDataTable from Excel

                    dtData.TableName = "EXCELDATA";
                    // Any earlier EXCELDATA table is replaced, for the same duplicate-name reason
                    // as the sheet table.
                    if (this.mDataSet.Tables.IndexOf("EXCELDATA") >= 0)
                        this.mDataSet.Tables.Remove("EXCELDATA");
                    this.mDataSet.Tables.Add(dtData);
                    Application.DoEvents();

                        // Binds through DataSource plus DataMember, so the grid follows the
                        // EXCELDATA table by name inside mDataSet.
                        this.grid.DataSource = this.mDataSet;
                        this.grid.DataMember = "EXCELDATA";
                        this.ceFileName.Textbox.Text = this.openFileDialog.FileName;
                    
            }
            catch (Exception exception)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
        }
        #endregion

        #region GetColumnData
        /// <summary>
        /// Returns the Excel header text (DM_TEMPLATE_DETAILS_COLUMN_DESC) that the current
        /// template maps to the given table column, or an empty string when there is no such detail
        /// row.
        /// </summary>
        public virtual string GetColumnData(string ColumnData)
        {
            DataTable dtPre = mDataSet.Tables["DM_TEMPLATE_DETAILS"];
            // Finding a row requires a primary key of template ID plus column name. Setting the
            // key throws if the loaded details contain two rows with the same pair.
            dtPre.PrimaryKey = new DataColumn[] { dtPre.Columns["DM_TEMPLATE_ID"], dtPre.Columns["DM_TEMPLATE_DETAILS_COLUMN"] };
            string s = "";
            DataRow row = null;
            // The key values must be given in the same order as the PrimaryKey columns: template
            // ID first, then column name.
            row = dtPre.Rows.Find(new object[] { this.ceTemplate.ComboBox.EditValue.ToString(), ColumnData});
            if (row != null)
                s = row["DM_TEMPLATE_DETAILS_COLUMN_DESC"].ToString();
            return s;
        }
        #endregion

        #region CheckExistOject
        /// <summary>
        /// Fills one new target row from one Excel row by walking the current template's details.
        /// The TableName + "_NAME" column (for example ITEM_NAME when TableName is ITEM) takes its
        /// value from TableManager.GetFieldValue and not from the sheet. Every other column is
        /// copied from the Excel column whose header GetColumnData returns, and only when that
        /// cell's text is not empty. A DBNull cell gives empty text, so the destination keeps its
        /// default value.
        /// </summary>
        public virtual void CheckExistObject(DataRow rowsrc, ref DataRow rowdes)
        {
            foreach (DataRow rowTemplate in mDataSet.Tables["DM_TEMPLATE_DETAILS"].Rows)
            {
                if (rowTemplate["DM_TEMPLATE_DETAILS_COLUMN"].ToString() == this.TableName + "_NAME")
                {
                    rowdes[this.TableName + "_NAME"] = TableManager.GetFieldValue(this.TableName, this.GARRERIAMain);
                }
                else if (rowsrc[GetColumnData(rowTemplate["DM_TEMPLATE_DETAILS_COLUMN"].ToString())] != null)
                    if (rowsrc[GetColumnData(rowTemplate["DM_TEMPLATE_DETAILS_COLUMN"].ToString())].ToString() != "")
                        rowdes[rowTemplate["DM_TEMPLATE_DETAILS_COLUMN"].ToString()] = rowsrc[GetColumnData(rowTemplate["DM_TEMPLATE_DETAILS_COLUMN"].ToString())];
            }
        }
        #endregion

        
        #region ceITool_Click
        /// <summary>
        /// Runs when the button labelled "Import" is clicked. It checks in order that a file was
        /// chosen and still exists, that a template is selected and that a sheet is selected, then
        /// calls Import.
        /// </summary>
        private void ceITool_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.openFileDialog == null || !System.IO.File.Exists(this.openFileDialog.FileName))
                {
                    GARRERIAMessageBox.ShowErrorMessage("Vui lòng chọn tập tin dữ liệu cần Import");
                    return;
                }
                if (this.ceTemplate.ComboBox.EditValue.ToString() == string.Empty)
                {
                    GARRERIAMessageBox.ShowErrorMessage("Vui lòng chọn Mẫu");
                    return;
                }
                if (this.ceTable.ComboBox.EditValue.ToString() == string.Empty)
                {
                    GARRERIAMessageBox.ShowErrorMessage("Vui lòng chọn sheet muốn Import");
                    return;
                }
                Import();
            }
            catch (Exception exception)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
        }
        #endregion

        #region Import
        /// <summary>
        /// Saves each EXCELDATA row through DataObject, one row and one UpdateData call at a time.
        /// A failure stops the loop and shows the exception message, and rows handled before it
        /// have already gone through UpdateData.
        /// </summary>
        public virtual void Import()
        {
            try
            {
                DataRow row = null;

                // Holds one delete flag per Excel row, using the same index order as the second
                // loop below.
                bool[] bDelRow = new bool[mDataSet.Tables["EXCELDATA"].Rows.Count];
                int index = 0;

                // Calls GetDataObject, which is virtual, so a subclass can supply its own
                // ObjectBase with its own save logic.
                this.DataObject = GetDataObject();
                foreach (DataRow drowsrc in mDataSet.Tables["EXCELDATA"].Rows)
                {
                    // Empties the table and accepts changes before each new row, so each
                    // UpdateData call sees only the single row just added.
                    this.DataObject.DataTable.Clear();
                    this.DataObject.DataTable.AcceptChanges();
                    row = this.DataObject.AddNew();
                    // The row is passed by ref so CheckExistObject writes its mapped values
                    // straight into the row that AddNew returned.
                    CheckExistObject(drowsrc, ref row);
                    this.DataObject.UpdateData();
                }

                // Walks the Excel rows again in the same order and deletes each one whose flag in
                // bDelRow is set.
                index = 0;
                foreach (DataRow drowsrc in mDataSet.Tables["EXCELDATA"].Rows)
                {
                    bool bDel = bDelRow[index];
                    index = index + 1;
                    if (bDel)
                        drowsrc.Delete();
                }
                GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize("GARRERIA_MSG_IMPORT_OK"));
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }

        }
        #endregion

        #region GetDataObject
        /// <summary>
        /// Default data object for TableName; a subclass may override this to return a specialised
        /// ObjectBase.
        /// </summary>
        public virtual ObjectBase GetDataObject()
        {
            return new ObjectBase(this.GARRERIAMain, TableName);
        }
        #endregion

        #region ceChinhSCau_Click
        /// <summary>
        /// Runs when "Export to Excel" is clicked and exports whatever the grid currently shows. An
        /// empty FileName means the save dialog was cancelled, so nothing is written.
        /// </summary>
        private void ceChinhSCau_Click(object sender, EventArgs e)
        {
            SaveFileDialog SaveFile = new SaveFileDialog();
            SaveFile.Filter = "Excel File (*.xls, *.xlsx)|*.xls;*.xlsx";
            DialogResult res = SaveFile.ShowDialog();
            if (SaveFile.FileName != "")
            {
                this.grid.ExportToExcelOld(SaveFile.FileName);
            }
        }
        #endregion

        #region ceMauDuLieu_Click
        /// <summary>
        /// Writes an empty workbook whose headers are the current template's header texts, so the
        /// user gets a sheet with the headers that ExcelToDataTable maps.
        /// </summary>
        private void ceMauDuLieu_Click(object sender, EventArgs e)
        {
            if (this.ceTemplate.ComboBox.EditValue.ToString() == string.Empty)
            {
                GARRERIAMessageBox.ShowErrorMessage("Vui lòng chọn mẫu");
                return;
            }
            SaveFileDialog SaveFile = new SaveFileDialog();
            SaveFile.Filter = "Excel File (*.xls, *.xlsx)|*.xls;*.xlsx";
            DialogResult res = SaveFile.ShowDialog();
            if (SaveFile.FileName != "")
            {
                DataTable dt = new DataTable();
                DataColumn col = null;
                //Lấy tất cả thông tin Header trong Grid
                foreach (DataRow drowsrc in mDataSet.Tables["DM_TEMPLATE_DETAILS"].Rows)
                {
                    // Each column is named after its header text; DataColumnCollection.Add throws
                    // if two details share a header, since column names must be unique without
                    // regard to case.
                    col = new DataColumn(drowsrc["DM_TEMPLATE_DETAILS_COLUMN_DESC"].ToString());
                    col.Caption = drowsrc["DM_TEMPLATE_DETAILS_COLUMN_DESC"].ToString();
                    dt.Columns.Add(col);
                }

                // Replaces the grid's data source with this empty table, so after the export the
                // grid no longer shows the imported rows.
                this.grid.DataSource = dt;

                // Columns are made visible before the export so that every header is included.
                foreach (GridColumn gridcols in grid.ViewGrid.Columns)
                    gridcols.Visible = true;
                this.grid.ViewGrid.ExportToExcelOld(SaveFile.FileName);
            }
        }
        #endregion

        #region ceXuatKetQuaImport_Click
        /// <summary>
        /// Runs when "Save template" is clicked. It loads the selected template and its details
        /// into a separate dataset, writes them as XML to a temp file in the application folder,
        /// zips that file into the chosen .temp file, and then deletes the temp file.
        /// </summary>
        private void ceXuatKetQuaImport_Click(object sender, EventArgs e)
        {
            try
            {
                DataSet dsExport = new DataSet("Create");
                // Lấy dữ liệu đã import liên quan đến template là DM_TEMPLATE_DETAILS

                string Template_ID = (string)this.ceTemplate.ComboBox.EditValue;
                DataTable dtr_IMPORT = GARRERIAMain.TableManager.LoadTableByFilter(dsExport, "DM_TEMPLATE", "DM_TEMPLATE_ID = '" + QuoteValue(Template_ID) + "'");
                DataTable dtr_DM_TEMPLATE_DETAILS = this.GARRERIAMain.TableManager.LoadTableByFilter(dsExport, "DM_TEMPLATE_DETAILS", "DM_TEMPLATE_ID = '" + QuoteValue(Template_ID) + "'");

                SaveFileDialog SaveFile = new SaveFileDialog();
                SaveFile.Filter = "FTA-Template File (*.temp)|*.temp";
                DialogResult res = SaveFile.ShowDialog();
                if (SaveFile.FileName != "")
                {
                    // The XML is written into DM_TEMPLATE_TEMP.xml in the startup folder, the same
                    // temp file name that ceNhapMau_Click extracts to and reads back.
                    dsExport.WriteXml(Application.StartupPath + "\\DM_TEMPLATE_TEMP.xml");
                    string[] arr = SaveFile.FileName.Split(new char[] { '.' });
                    int tL = SaveFile.FileName.Length;
                    // The entry name inside the zip is DM_TEMPLATE_TEMP.xml, the name
                    // ceNhapMau_Click extracts.
                    GARRERIAZip.AddFilesToZip(SaveFile.FileName, Application.StartupPath + "\\DM_TEMPLATE_TEMP.xml", "DM_TEMPLATE_TEMP.xml");
                    if (System.IO.File.Exists(Application.StartupPath + "\\DM_TEMPLATE_TEMP.xml"))
                    {
                        System.IO.File.Delete(Application.StartupPath + "\\DM_TEMPLATE_TEMP.xml");
                        GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.MsgManager.Localize("GARRERIA_EXPORT_OK"));
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
        #endregion

        #region ceNhapMau_Click
        /// <summary>
        /// Runs when "Load template" is clicked. It unpacks a .temp file, reads the template and
        /// its details, and inserts them into the database only when no template with that ID
        /// exists yet; otherwise it shows an error and stops.
        /// </summary>
        private void ceNhapMau_Click(object sender, EventArgs e)
        {
            try
            {
                DataSet dsImport = new DataSet();
                DataSet ds = new DataSet();


                OpenFileDialog openFile = new OpenFileDialog();
                openFile.Filter = "FTA-Template File (*.temp)|*.temp";
                DialogResult res = openFile.ShowDialog();
                System.Windows.Forms.Application.DoEvents();
                if (openFile.FileName != "")
                {
                    // Extracts into the same temp file path that ceXuatKetQuaImport_Click uses,
                    // then reads it into dsImport.
                    GARRERIAZip.ExtractZip(openFile.FileName, Application.StartupPath + "\\DM_TEMPLATE_TEMP.xml");
                    System.Data.XmlReadMode xmlR = dsImport.ReadXml(Application.StartupPath + "\\DM_TEMPLATE_TEMP.xml");

                    // The template ID is taken from the first DM_TEMPLATE row of the file, and the
                    // database is checked for an existing template with that ID.
                    DataTable dtr_DM_TEMPLATE = this.GARRERIAMain.TableManager.LoadTableByFilter(ds, "DM_TEMPLATE", "DM_TEMPLATE_ID = '" + QuoteValue(dsImport.Tables["DM_TEMPLATE"].Rows[0]["DM_TEMPLATE_ID"].ToString()) + "'");
                    DataTable dtr_DM_TEMPLATE_DETAILS = this.GARRERIAMain.TableManager.LoadTableByFilter(ds, "DM_TEMPLATE_DETAILS", "DM_TEMPLATE_ID = '" + QuoteValue(dsImport.Tables["DM_TEMPLATE"].Rows[0]["DM_TEMPLATE_ID"].ToString()) + "'");

                    if (ds.Tables["DM_TEMPLATE"].Rows.Count < 1)
                    {
                        foreach (DataRow rw in dsImport.Tables["DM_TEMPLATE"].Rows)
                        {
                            // Unchanged rows are switched to Added so that UpdateTable runs the
                            // insert command for them; SetAdded only accepts rows in the Unchanged
                            // state, hence the check.
                            if (rw.RowState == DataRowState.Unchanged)
                            {
                                rw.SetAdded();
                            }
                        }

                        foreach (DataRow rw1 in dsImport.Tables["DM_TEMPLATE_DETAILS"].Rows)
                        {
                            if (rw1.RowState == DataRowState.Unchanged)
                            {
                                rw1.SetAdded();
                            }
                        }
                        // The template header is written before its details, and each table is
                        // written as one transactional update.
                        int result1 = this.GARRERIAMain.DbMain.UpdateTable(dsImport.Tables["DM_TEMPLATE"], GARRERIAMain.DbMain.CreateInsertCommand("DM_TEMPLATE", dsImport.Tables["DM_TEMPLATE"], ""), GARRERIAMain.DbMain.CreateUpdateCommand("DM_TEMPLATE", dsImport.Tables["DM_TEMPLATE"], "DM_TEMPLATE_ID", ""), GARRERIAMain.DbMain.CreateDeleteCommand("DM_TEMPLATE", dsImport.Tables["DM_TEMPLATE"], "DM_TEMPLATE_ID"), UpdateBehavior.Transactional);
                        int result2 = this.GARRERIAMain.DbMain.UpdateTable(dsImport.Tables["DM_TEMPLATE_DETAILS"], GARRERIAMain.DbMain.CreateInsertCommand("DM_TEMPLATE_DETAILS", dsImport.Tables["DM_TEMPLATE_DETAILS"], ""), GARRERIAMain.DbMain.CreateUpdateCommand("DM_TEMPLATE_DETAILS", dsImport.Tables["DM_TEMPLATE_DETAILS"], "DM_TEMPLATE_ID", ""), GARRERIAMain.DbMain.CreateDeleteCommand("DM_TEMPLATE_DETAILS", dsImport.Tables["DM_TEMPLATE_DETAILS"], "DM_TEMPLATE_ID"), UpdateBehavior.Transactional);
                        dsImport.Dispose();
                    }
                    else
                    {
                        GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.MsgManager.Localize("GARRERIA_EXCEL_EXIST_TEMPLATE"));
                        return;
                    }
                    // Once the temp file is removed, the form's template list is reloaded so the
                    // new template can appear in the combo.
                    if (System.IO.File.Exists(Application.StartupPath + "\\DM_TEMPLATE_TEMP.xml"))
                    {
                        System.IO.File.Delete(Application.StartupPath + "\\DM_TEMPLATE_TEMP.xml");
                        DataTable dtr_DM_TEMPLATE1 = this.GARRERIAMain.TableManager.LoadTableByFilter(this.mDataSet, "DM_TEMPLATE", "DM_TEMPLATE_TYPE = '" + QuoteValue(this.TemplateType) + "'");
                        GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.MsgManager.Localize("GARRERIA_IMPORT_OK"));
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
        #endregion

        #region ceTemplate_ComboChange
        /// <summary>
        /// Reloads DM_TEMPLATE_DETAILS in mDataSet for the new selection; GetColumnData,
        /// CheckExistObject and the sample-file button all read this table.
        /// </summary>
        private void ceTemplate_ComboChange(object sender, EventArgs e)
        {
            string Template_ID = (string)this.ceTemplate.ComboBox.EditValue;
            DataTable dtTemplateDetails = this.GARRERIAMain.TableManager.LoadTableByFilter(this.mDataSet, "DM_TEMPLATE_DETAILS", "DM_TEMPLATE_ID = '" + QuoteValue(Template_ID) + "'");
        }
        #endregion

        #region ceTable_ComboChange
        /// <summary>
        /// Re-reads the workbook when a different sheet is chosen, using the same header map and
        /// required list as openFile_FileOk. The new EXCELDATA table is accepted so its rows start
        /// in the Unchanged state, and the grid is bound straight to this table.
        /// </summary>
        private void ceTable_ComboChange(object sender, EventArgs e)
        {
            try
            {
                if (!System.IO.File.Exists(this.openFileDialog.FileName))
                {
                    GARRERIAMessageBox.ShowErrorMessage("Vui lòng chọn tập tin dữ liệu cần Import");
                    return;
                }
                string Template_ID = (string)this.ceTemplate.ComboBox.EditValue;
                DataTable dtTemplateDetails = this.GARRERIAMain.TableManager.LoadTableByFilter(this.mDataSet, "DM_TEMPLATE_DETAILS", "DM_TEMPLATE_ID = '" + QuoteValue(Template_ID) + "'");

                // EXCELDATA is removed before it is rebuilt, since the new table is added under
                // the same name.
                if (this.mDataSet.Tables.IndexOf("EXCELDATA") >= 0)
                {
                    this.mDataSet.Tables.Remove("EXCELDATA");
                }

                List<string> lstStrRequire = new List<string>();
                Hashtable hsMaps = new Hashtable();
                foreach (DataRow drow in mDataSet.Tables["DM_TEMPLATE_DETAILS"].Rows)
                {
                    if (drow["DM_TEMPLATE_DETAILS_IS_REQUIRE"].ToString() == "1")
                    {
                        lstStrRequire.Add(drow["DM_TEMPLATE_DETAILS_COLUMN_DESC"].ToString());
                    }
                }

                foreach (DataRow drow in mDataSet.Tables["DM_TEMPLATE_DETAILS"].Rows)
                {
                    if (!hsMaps.ContainsKey(drow["DM_TEMPLATE_DETAILS_COLUMN_DESC"].ToString().Trim()))
                    {
                        hsMaps.Add(drow["DM_TEMPLATE_DETAILS_COLUMN_DESC"].ToString().Trim(), drow["DM_TEMPLATE_DETAILS_COLUMN"].ToString().Trim());
                    }
                }

                string strInvalidColumn = string.Empty;
                DataTable dtData = ImportBase.ExcelToDataTable(this.openFileDialog.FileName, this.ceTable.ComboBox.EditValue.ToString(), false, out strInvalidColumn, hsMaps, lstStrRequire);
                dtData.TableName = "EXCELDATA";
                this.mDataSet.Tables.Add(dtData);
                dtData.AcceptChanges();
                Application.DoEvents();

                this.grid.DataSource = dtData;
                this.ceFileName.Textbox.Text = this.openFileDialog.FileName;
            }
            catch (Exception exception)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
        }
        #endregion

        #region cxEditList_Click
        /// <summary>
        /// Opens the template edit-list form; after an import it also passes the data object's
        /// table, otherwise only the template type and target table.
        /// </summary>
        private void cxEditList_Click(object sender, EventArgs e)
        {
            if (this.DataObject != null)
            {
                FrmDm_Template_EditList frm = new FrmDm_Template_EditList(this.GARRERIAMain, this.TemplateType, this.TableName, this.DataObject.DataTable);
                DialogResult dResult = frm.ShowDialog();
            }
            else
            {
                FrmDm_Template_EditList frm = new FrmDm_Template_EditList(this.GARRERIAMain, this.TemplateType, this.TableName);
                DialogResult dResult = frm.ShowDialog();
            }
           
        }
        #endregion

        #region ceCapNhatMau_Click
        /// <summary>
        /// Runs when "Delete template" is clicked. It loads the selected template and its details,
        /// marks all rows that pass IsValidRow as deleted, saves the details before the template
        /// header, and then reloads the template list for this form's type.
        /// </summary>
        private void ceCapNhatMau_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.ceTemplate.ComboBox.EditValue != null)
                {
                    Dm_Template dmTemplate = new Dm_Template(this.GARRERIAMain, this.ceTemplate.ComboBox.EditValue.ToString(), "DM_TEMPLATE");
                    dmTemplate.Condittion = "DM_TEMPLATE_ID = '" + QuoteValue(this.ceTemplate.ComboBox.EditValue.ToString()) + "'";
                    dmTemplate.LoadData();
                    Dm_Template_Details dtl = new Dm_Template_Details(this.GARRERIAMain, "DM_TEMPLATE_DETAILS", "DM_TEMPLATE");
                    dtl.Condittion = "DM_TEMPLATE_ID = '" + QuoteValue(this.ceTemplate.ComboBox.EditValue.ToString()) + "'";
                    dtl.LoadData();
                    // Rows to delete are gathered in a list first, so the table's row collection
                    // is not changed while it is being enumerated.
                    List<DataRow> lstRow = new List<DataRow>();
                    foreach (DataRow dr in dtl.DataTable.Rows)
                    {
                        if (dtl.IsValidRow(dr) == true)
                        {
                            lstRow.Add(dr);
                        }
                    }
                    foreach (DataRow dr in lstRow)
                    {
                        dr.Delete();
                    }
                    List<DataRow> lstRowDTl = new List<DataRow>();
                    foreach (DataRow dr in dmTemplate.DataTable.Rows)
                    {
                        if (dmTemplate.IsValidRow(dr) == true)
                        {
                            lstRowDTl.Add(dr);
                        }
                    }
                    foreach (DataRow dr in lstRowDTl)
                    {
                        dr.Delete();
                    }
                    // Details are saved before the header, the reverse of the insert order used in
                    // ceNhapMau_Click.
                    dtl.UpdateData();
                    dmTemplate.UpdateData();
                    GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("GARRERIA_MSG_INFOMATION", "GARRERIA_MSG_IMPORT_OK"));
                    DataTable dtempl = this.GARRERIAMain.TableManager.LoadTableByFilter(this.mDataSet, "DM_TEMPLATE", "DM_TEMPLATE_TYPE = '" + QuoteValue(this.TemplateType) + "'");
                }
            }
            catch (Exception exp)
            {
                GARRERIAMessageBox.ShowErrorMessage(exp.Message);
            }
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Disposes the designer container when the form is disposed, then lets the base form
        /// release its own parts.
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
        #endregion

        #region InitializeComponent
        /// <summary>
        /// Lays out the two group boxes and wires the handlers. The handler names do not match the
        /// button labels; for example, the "Import" button runs ceITool_Click and the "Save
        /// template" button runs ceXuatKetQuaImport_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.ceGroupBox = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.cxThemMoi = new GARRERIA.Base.Controls.GARRERIAButton();
            this.ceTimKiem = new GARRERIA.Base.Controls.GARRERIAButton();
            this.ceDM = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cxXoa = new GARRERIA.Base.Controls.GARRERIAButton();
            this.ceITool = new GARRERIA.Base.Controls.GARRERIAButton();
            this.ceTemplate = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.ceThaotac = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.ceChinhSCau = new GARRERIA.Base.Controls.GARRERIAButton();
            this.ceTable = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.ceMauDuLieu = new GARRERIA.Base.Controls.GARRERIAButton();
            this.ceMapTable = new GARRERIA.Base.Controls.GARRERIAButton();
            this.ceFileName = new GARRERIA.Base.Controls.GARRERIATextCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palFill)).BeginInit();
            this.palFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceGroupBox)).BeginInit();
            this.ceGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceThaotac)).BeginInit();
            this.ceThaotac.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Size = new System.Drawing.Size(650, 540);
            // 
            // palMain
            // 
            this.palMain.Size = new System.Drawing.Size(900, 600);
            // 
            // palFill
            // 
            this.palFill.Size = new System.Drawing.Size(650, 600);
            // 
            // groupBottom
            // 
            this.groupBottom.Location = new System.Drawing.Point(0, 540);
            this.groupBottom.Size = new System.Drawing.Size(650, 60);
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.Controls.Add(this.ceThaotac);
            this.groupBox.Controls.Add(this.ceGroupBox);
            this.groupBox.Size = new System.Drawing.Size(250, 600);
            // 
            // ceGroupBox
            // 
            this.ceGroupBox.Controls.Add(this.cxThemMoi);
            this.ceGroupBox.Controls.Add(this.ceTimKiem);
            this.ceGroupBox.Controls.Add(this.ceDM);
            this.ceGroupBox.Controls.Add(this.cxXoa);
            this.ceGroupBox.Controls.Add(this.ceITool);
            this.ceGroupBox.Controls.Add(this.ceTemplate);
            this.ceGroupBox.Location = new System.Drawing.Point(5, 5);
            this.ceGroupBox.Name = "ceGroupBox";
            this.ceGroupBox.Size = new System.Drawing.Size(240, 190);
            this.ceGroupBox.TabIndex = 0;
            this.ceGroupBox.Text = "Template";
            // 
            // cxThemMoi
            // 
            this.cxThemMoi.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 224, 224, 224);
            this.cxThemMoi.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cxThemMoi.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cxThemMoi.Appearance.Options.UseBackColor = true;
            this.cxThemMoi.Appearance.Options.UseFont = true;
            this.cxThemMoi.Appearance.Options.UseForeColor = true;
            this.cxThemMoi.HelpText = "";
            this.cxThemMoi.Location = new System.Drawing.Point(10, 155);
            this.cxThemMoi.Name = "cxThemMoi";
            this.cxThemMoi.Size = new System.Drawing.Size(105, 25);
            this.cxThemMoi.TabIndex = 5;
            this.cxThemMoi.Text = "Delete template";
            this.cxThemMoi.Click += new System.EventHandler(this.ceCapNhatMau_Click);
            // 
            // ceTimKiem
            // 
            this.ceTimKiem.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 224, 224, 224);
            this.ceTimKiem.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.ceTimKiem.Appearance.ForeColor = System.Drawing.Color.Black;
            this.ceTimKiem.Appearance.Options.UseBackColor = true;
            this.ceTimKiem.Appearance.Options.UseFont = true;
            this.ceTimKiem.Appearance.Options.UseForeColor = true;
            this.ceTimKiem.HelpText = "";
            this.ceTimKiem.Location = new System.Drawing.Point(125, 155);
            this.ceTimKiem.Name = "ceTimKiem";
            this.ceTimKiem.Size = new System.Drawing.Size(105, 25);
            this.ceTimKiem.TabIndex = 4;
            this.ceTimKiem.Text = "Edit list";
            this.ceTimKiem.Click += new System.EventHandler(this.cxEditList_Click);
            // 
            // ceDM
            // 
            this.ceDM.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 224, 224, 224);
            this.ceDM.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.ceDM.Appearance.ForeColor = System.Drawing.Color.Black;
            this.ceDM.Appearance.Options.UseBackColor = true;
            this.ceDM.Appearance.Options.UseFont = true;
            this.ceDM.Appearance.Options.UseForeColor = true;
            this.ceDM.HelpText = "";
            this.ceDM.Location = new System.Drawing.Point(10, 120);
            this.ceDM.Name = "ceDM";
            this.ceDM.Size = new System.Drawing.Size(105, 25);
            this.ceDM.TabIndex = 3;
            this.ceDM.Text = "Load template";
            this.ceDM.Click += new System.EventHandler(this.ceNhapMau_Click);
            // 
            // cxXoa
            // 
            this.cxXoa.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 224, 224, 224);
            this.cxXoa.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cxXoa.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cxXoa.Appearance.Options.UseBackColor = true;
            this.cxXoa.Appearance.Options.UseFont = true;
            this.cxXoa.Appearance.Options.UseForeColor = true;
            this.cxXoa.HelpText = "";
            this.cxXoa.Location = new System.Drawing.Point(125, 120);
            this.cxXoa.Name = "cxXoa";
            this.cxXoa.Size = new System.Drawing.Size(105, 25);
            this.cxXoa.TabIndex = 2;
            this.cxXoa.Text = "Sample file";
            this.cxXoa.Click += new System.EventHandler(this.ceMauDuLieu_Click);
            // 
            // ceITool
            // 
            this.ceITool.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 224, 224, 224);
            this.ceITool.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.ceITool.Appearance.ForeColor = System.Drawing.Color.Black;
            this.ceITool.Appearance.Options.UseBackColor = true;
            this.ceITool.Appearance.Options.UseFont = true;
            this.ceITool.Appearance.Options.UseForeColor = true;
            this.ceITool.HelpText = "";
            this.ceITool.Location = new System.Drawing.Point(10, 85);
            this.ceITool.Name = "ceITool";
            this.ceITool.Size = new System.Drawing.Size(105, 25);
            this.ceITool.TabIndex = 1;
            this.ceITool.Text = "Save template";
            this.ceITool.Click += new System.EventHandler(this.ceXuatKetQuaImport_Click);
            // 
            // ceTemplate
            // 
            this.ceTemplate.BackColor = System.Drawing.Color.Transparent;
            this.ceTemplate.HelpText = "";
            this.ceTemplate.IsChanged = false;
            this.ceTemplate.LabelLength = 60;
            this.ceTemplate.LabelText = "Template";
            this.ceTemplate.Location = new System.Drawing.Point(10, 30);
            this.ceTemplate.Name = "ceTemplate";
            this.ceTemplate.Size = new System.Drawing.Size(220, 21);
            this.ceTemplate.TabIndex = 0;
            this.ceTemplate.Text = "Template";
            this.ceTemplate.ComboChange += new System.EventHandler(this.ceTemplate_ComboChange);
            // 
            // ceThaotac
            // 
            this.ceThaotac.Controls.Add(this.ceChinhSCau);
            this.ceThaotac.Controls.Add(this.ceTable);
            this.ceThaotac.Controls.Add(this.ceMauDuLieu);
            this.ceThaotac.Controls.Add(this.ceMapTable);
            this.ceThaotac.Controls.Add(this.ceFileName);
            this.ceThaotac.Location = new System.Drawing.Point(5, 200);
            this.ceThaotac.Name = "ceThaotac";
            this.ceThaotac.Size = new System.Drawing.Size(240, 130);
            this.ceThaotac.TabIndex = 1;
            this.ceThaotac.Text = "Import";
            // 
            // ceChinhSCau
            // 
            this.ceChinhSCau.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 224, 224, 224);
            this.ceChinhSCau.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.ceChinhSCau.Appearance.ForeColor = System.Drawing.Color.Black;
            this.ceChinhSCau.Appearance.Options.UseBackColor = true;
            this.ceChinhSCau.Appearance.Options.UseFont = true;
            this.ceChinhSCau.Appearance.Options.UseForeColor = true;
            this.ceChinhSCau.HelpText = "";
            this.ceChinhSCau.Location = new System.Drawing.Point(125, 95);
            this.ceChinhSCau.Name = "ceChinhSCau";
            this.ceChinhSCau.Size = new System.Drawing.Size(105, 25);
            this.ceChinhSCau.TabIndex = 4;
            this.ceChinhSCau.Text = "Export to Excel";
            this.ceChinhSCau.Click += new System.EventHandler(this.ceChinhSCau_Click);
            // 
            // ceTable
            // 
            this.ceTable.BackColor = System.Drawing.Color.Transparent;
            this.ceTable.HelpText = "";
            this.ceTable.IsChanged = false;
            this.ceTable.LabelLength = 60;
            this.ceTable.LabelText = "";
            this.ceTable.Location = new System.Drawing.Point(10, 60);
            this.ceTable.Name = "ceTable";
            this.ceTable.Size = new System.Drawing.Size(220, 21);
            this.ceTable.TabIndex = 2;
            this.ceTable.ComboChange += new System.EventHandler(this.ceTable_ComboChange);
            // 
            // ceMauDuLieu
            // 
            this.ceMauDuLieu.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 224, 224, 224);
            this.ceMauDuLieu.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.ceMauDuLieu.Appearance.ForeColor = System.Drawing.Color.Black;
            this.ceMauDuLieu.Appearance.Options.UseBackColor = true;
            this.ceMauDuLieu.Appearance.Options.UseFont = true;
            this.ceMauDuLieu.Appearance.Options.UseForeColor = true;
            this.ceMauDuLieu.HelpText = "";
            this.ceMauDuLieu.Location = new System.Drawing.Point(10, 95);
            this.ceMauDuLieu.Name = "ceMauDuLieu";
            this.ceMauDuLieu.Size = new System.Drawing.Size(105, 25);
            this.ceMauDuLieu.TabIndex = 3;
            this.ceMauDuLieu.Text = "Import";
            this.ceMauDuLieu.Click += new System.EventHandler(this.ceITool_Click);
            // 
            // ceMapTable
            // 
            this.ceMapTable.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 224, 224, 224);
            this.ceMapTable.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.ceMapTable.Appearance.ForeColor = System.Drawing.Color.Black;
            this.ceMapTable.Appearance.Options.UseBackColor = true;
            this.ceMapTable.Appearance.Options.UseFont = true;
            this.ceMapTable.Appearance.Options.UseForeColor = true;
            this.ceMapTable.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ceMapTable.HelpText = "";
            this.ceMapTable.Location = new System.Drawing.Point(200, 30);
            this.ceMapTable.Name = "ceMapTable";
            this.ceMapTable.Size = new System.Drawing.Size(30, 21);
            this.ceMapTable.TabIndex = 1;
            this.ceMapTable.Text = "...";
            this.ceMapTable.Click += new System.EventHandler(this.ceFileName_Click);
            // 
            // ceFileName
            // 
            this.ceFileName.BackColor = System.Drawing.Color.Transparent;
            this.ceFileName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.ceFileName.HelpText = "";
            this.ceFileName.LabelLength = 60;
            this.ceFileName.LabelText = "File";
            this.ceFileName.Location = new System.Drawing.Point(10, 30);
            this.ceFileName.Name = "ceFileName";
            this.ceFileName.Size = new System.Drawing.Size(185, 21);
            this.ceFileName.TabIndex = 0;
            this.ceFileName.Text = "File";
            // 
            // FrmImportBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Name = "FrmImportBase";
            this.Text = "Import";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palFill)).EndInit();
            this.palFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceGroupBox)).EndInit();
            this.ceGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ceThaotac)).EndInit();
            this.ceThaotac.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
