/*
 * Imports the rows of one sheet of an Excel workbook into a catalog table picked in
 * comboTableName, then shows the imported rows and the result counts. Loading the form opens a
 * file dialog at once. Its FileOk handler stores the path and extension and fills
 * garreriaComboCom1 with the workbook's sheet names, selecting the first. Changing the sheet
 * reloads that sheet into tblExcelColumn. The import button reads the selected sheet again, then
 * passes the table, the target table name and the delete check box to Import_Dm_From_Excel. Only
 * the .xlsx branch reads any data; for other extensions no sheet names or rows are loaded.
 */
namespace GARRERIA.HRMUI.HR
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Views.Base;
    using GARRERIA.Base;
    using GARRERIA.Base.Controls;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;
    using GARRERIA.HRMBusiness.HR;
    using GARRERIA.ShareBusiness.Common;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Resources;
    using System.Windows.Forms;

    public partial class FrmHr_Import_Dm_From_Excel : FrmBaseForm
    {
        /// <summary>
        /// Builds the controls only; it sets no main object and loads no table list.
        /// </summary>
        public FrmHr_Import_Dm_From_Excel()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Maximizes the form, hides the grid's auto-filter row and fills comboTableName from
        /// Hr_List_DM_Import so the user can pick the target table.
        /// </summary>
        public FrmHr_Import_Dm_From_Excel(GARRERIAMain garreriaMain) : base(garreriaMain, true)
        {
            this.InitializeComponent();
            this.groupBox.Visible = true;
            base.WindowState = FormWindowState.Maximized;
            this.mGARRERIAMain = garreriaMain;
            this.garreriaDataGrid1.ViewGrid.OptionsView.ShowAutoFilterRow = false;
            this.comboTableName.Set(Hr_List_DM_Import.GetListDmImport(this.mGARRERIAMain));
            this.lbl_GhiSoEx.Text = this.mGARRERIAMain.ResourceManager.GetLocalizedText("HR_IMP_DATA_FROM_EXCEL", "GHI SỔ NHẬT KÝ");
        }

        /// <summary>
        /// Same setup as the constructor above, but instead of filling comboTableName it writes
        /// table_name straight into the combo's EditValue, which the import later reads as the
        /// target table.
        /// </summary>
        public FrmHr_Import_Dm_From_Excel(GARRERIAMain garreriaMain, string table_name) : base(garreriaMain, true)
        {
            this.InitializeComponent();
            this.groupBox.Visible = true;
            base.WindowState = FormWindowState.Maximized;
            this.mGARRERIAMain = garreriaMain;
            this.garreriaDataGrid1.ViewGrid.OptionsView.ShowAutoFilterRow = false;
            this.comboTableName.ComboBox.EditValue = table_name;
            this.lbl_GhiSoEx.Text = this.mGARRERIAMain.ResourceManager.GetLocalizedText("HR_IMP_DATA_FROM_EXCEL", "GHI SỔ NHẬT KÝ");
        }

        /// <summary>
        /// Opens the document viewer modally in "Doc_View" mode, with empty file name and path
        /// arguments.
        /// </summary>
        private void BrowseShowDetailDocument(object sender, EventArgs e)
        {
            string fileName = "";
            string str2 = "";
            new FrmHr_Document_Filestream_EditList(this.mGARRERIAMain, "Doc_View", fileName, str2, string.Empty, "", "", "").ShowDialog();
        }

        /// <summary>
        /// Writes the current grid contents to an XLSX file through the grid control's own export.
        /// </summary>
        private void ExportExcel(object sender, EventArgs e)
        {
            this.garreriaDataGrid1.ExportToXLSX(false, "XLSX");
        }

        /// <summary>
        /// Builds the file dialog and shows it as soon as the form loads; the rest of the setup
        /// happens in openFileDlg_FileOk, which runs while the dialog is still open.
        /// </summary>
        private void FrmHr_Import_Dm_From_Excel_Load(object sender, EventArgs e)
        {
            try
            {
                this.openFileDlg = new OpenFileDialog {
                    Filter = "Excel file *.xls|*.xls|*.xlsx|*.xlsx"
                };
                this.openFileDlg.FileOk += new CancelEventHandler(this.openFileDlg_FileOk);
                this.openFileDlg.Title = this.mGARRERIAMain.ResourceManager.GetLocalizedText("HR_IMP_DATA_FROM_EXCEL_TITLE_FILE_EXCEL", "Chọn file excel");
                DialogResult result = this.openFileDlg.ShowDialog();
            }
            catch (Exception exception)
            {
                // Failures here go to the shared exception manager rather than to a message box.
                this.mGARRERIAMain.ExceptionManager.ProcessException(exception);
            }
        }

        /// <summary>
        /// Runs the import for the chosen file, sheet and target table. A wait dialog is created
        /// first, and every exit path hides and disposes it.
        /// </summary>
        private void HR_IMP_IMP_DATA_FROM_EXCEL_BtnFormImportHRMInfo_Click(object sender, EventArgs e)
        {
            WaitDialogForm form = new WaitDialogForm("Xin vui lòng chờ trong giây lát", this.mGARRERIAMain.ResourceManager.GetLocalizedText("HR_IMP_DATA_FROM_EXCEL_MESS_PROCESS", "Đang nhập dữ liệu..."), new Size(300, 40));
            // An empty path means no file was accepted in the dialog.
            if (this.mPathFile.Length == 0)
            {
                form.Hide();
                form.Dispose();
                this.Cursor = Cursors.Default;
                GARRERIAMessageBox.ShowErrorMessage(this.mGARRERIAMain.MsgManager.Localize("HR_IMP_DATA_FROM_EXCEL_MESS_NO_TABLE"));
            }
            else
            {
                // The selected sheet is read again here, so the table loaded on sheet change is
                // replaced by the sheet's current contents; with no sheet selected, the earlier
                // tblExcelColumn is kept.
                if (this.garreriaComboCom1.ComboBox.ItemIndex >= 0)
                {
                    DataTable sheetData = new DataTable();
                    if (this.file_extendtion == ".xlsx")
                    {
                        try
                        {
                            sheetData = ImportBase.GetSheetData2007(this.mPathFile, this.garreriaComboCom1.ComboBox.ItemIndex);
                        }
                        catch (Exception exception3)
                        {
                            form.Hide();
                            form.Dispose();
                            this.Cursor = Cursors.Default;
                            // A failed sheet read ends the import, showing only the exception
                            // text.
                            GARRERIAMessageBox.ShowErrorMessage(exception3.Message);
                            return;
                        }
                    }
                    if (this.tblExcelColumn != null)
                    {
                        this.tblExcelColumn = null;
                    }
                    this.tblExcelColumn = sheetData;
                    this.tblExcelColumn.TableName = sheetData.TableName;
                }
                // An absent or row-less table falls through to the no-column message at the end.
                if (this.tblExcelColumn != null)
                {
                    if (this.tblExcelColumn.Rows.Count > 0)
                    {
                        try
                        {
                            string tableName = this.comboTableName.ComboBox.EditValue.ToString();
                            bool isDelete = true;
                            isDelete = this.deleteData.CheckBox.Checked;
                            int index = this.mPathFile.LastIndexOf('\\');
                            // Cuts the folder and the extension from the path to get the wait
                            // dialog caption. For "C:\data\Dept.xlsx" the last backslash is at 7,
                            // the length is 17 and the extension has 5 characters, so Substring(8,
                            // 4) gives "Dept".
                            string caption = this.mPathFile.Substring(index + 1, (this.mPathFile.Length - this.file_extendtion.Length) - index - 1);
                            form.SetCaption(caption);
                            Import_Dm_From_Excel excel = new Import_Dm_From_Excel(this.mGARRERIAMain);
                            try
                            {
                                // Import_Dm returns false on failure and leaves the reason in
                                // excel.error. On success, its num_addnew, num_modifi and
                                // num_notfound counters fill the result boxes.
                                if (excel.Import_Dm(this.tblExcelColumn, tableName, isDelete))
                                {
                                    new DataSet().Tables.Add(this.tblExcelColumn);
                                    this.garreriaDataGrid1.DataSource = null;
                                    this.garreriaDataGrid1.DataMember = null;
                                    // Clearing the columns lets the grid rebuild them from the
                                    // imported table instead of keeping those of an earlier sheet.
                                    this.garreriaDataGrid1.ViewGrid.Columns.Clear();
                                    this.garreriaDataGrid1.DataSource = this.tblExcelColumn;
                                    // The first box shows every row read from the sheet, whether
                                    // it was added, modified or not found.
                                    this.textControl1.Textbox.EditValue = this.tblExcelColumn.Rows.Count.ToString();
                                    this.textControl2.Textbox.EditValue = excel.num_addnew.ToString();
                                    this.textControl3.Textbox.EditValue = excel.num_modifi.ToString();
                                    this.textControl4.Textbox.EditValue = excel.num_notfound.ToString();
                                    this.lbl_GhiSoEx.Text = this.mGARRERIAMain.ResourceManager.GetLocalizedText("HR_IMP_EXCEL_INFO_RECORD", "Ghi sổ thành công================Số bản ghi:");
                                    form.Hide();
                                    form.Dispose();
                                    this.Cursor = Cursors.Default;
                                }
                                else
                                {
                                    form.Hide();
                                    form.Dispose();
                                    this.Cursor = Cursors.Default;
                                    GARRERIAMessageBox.ShowInfoMessage(excel.error + ". Loại văn bản: " + caption);
                                }
                            }
                            catch (GARRERIAException exception)
                            {
                                form.Hide();
                                form.Dispose();
                                this.Cursor = Cursors.Default;
                                // A GARRERIAException adds its own message and FieldName to the
                                // import error, joined with an HTML line break.
                                GARRERIAMessageBox.ShowInfoMessage(string.Concat(new string[] { excel.error, ". Loại văn bản: ", caption, "<br>", exception.Message, ". Loại văn bản: ", exception.FieldName }));
                            }
                        }
                        catch (Exception exception2)
                        {
                            form.Hide();
                            form.Dispose();
                            this.Cursor = Cursors.Default;
                            // Any other failure shows the full exception text, including the stack
                            // trace.
                            GARRERIAMessageBox.ShowErrorMessage(exception2.ToString());
                        }
                        // Returning here keeps the no-column message below from also showing after
                        // the import has run.
                        return;
                    }
                }
                form.Hide();
                form.Dispose();
                GARRERIAMessageBox.ShowErrorMessage(base.GARRERIAMain.MsgManager.Localize("HR_IMP_DATA_FROM_EXCEL_ERROR_NOT_COLUMN"));
            }
        }

        /// <summary>
        /// Accepts the chosen file by storing its path and extension and listing its sheets.
        /// e.Cancel is never set, so the dialog closes even when the file is missing.
        /// </summary>
        private void openFileDlg_FileOk(object sender, CancelEventArgs e)
        {
            try
            {
                if (!File.Exists(this.openFileDlg.FileName))
                {
                    GARRERIAMessageBox.ShowErrorMessage(this.mGARRERIAMain.MsgManager.Localize("HR_IMP_DATA_FROM_EXCEL_NOT_FILE_EXCEL"));
                }
                else
                {
                    this.mPathFile = this.openFileDlg.FileName;
                    int index = this.openFileDlg.FileName.LastIndexOf('.');
                    // Takes everything from the last dot, so "C:\a\b.xlsx" gives ".xlsx"; the
                    // comparison below is case-sensitive, so ".XLSX" does not take the .xlsx
                    // branch.
                    this.file_extendtion = this.openFileDlg.FileName.Substring(index, this.openFileDlg.FileName.Length - index);
                    DataTable sheetNames = new DataTable();
                    if (this.file_extendtion == ".xlsx")
                    {
                        sheetNames = ImportBase.GetExcelSheetNames2007(this.mPathFile);
                    }
                    sheetNames.TableName = "TableName";
                    this.garreriaComboCom1.Set(this.mGARRERIAMain, sheetNames, "TableName", "TableName", ComboComType.NameOnly, true);
                    // The first sheet is selected by default, and sheetindex is set to match it.
                    this.garreriaComboCom1.ComboBox.ItemIndex = 0;
                    this.sheetindex = 0;
                    this.lbl_GhiSoEx.Text = this.mGARRERIAMain.ResourceManager.GetLocalizedText("HR_IMP_DATA_FROM_CHOSE_SHEET", "Chọn sheet xem trước");
                }
            }
            catch (Exception exception)
            {
                this.mGARRERIAMain.ExceptionManager.ProcessException(exception);
            }
        }

        /// <summary>
        /// Reloads tblExcelColumn from the sheet at the combo's current index and records that
        /// index in sheetindex. The grid is not refreshed here; only a successful import binds it.
        /// </summary>
        private void textboxControl1_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                this.sheetindex = this.garreriaComboCom1.ComboBox.ItemIndex;
                DataTable sheetData = new DataTable();
                if (this.file_extendtion == ".xlsx")
                {
                    sheetData = ImportBase.GetSheetData2007(this.mPathFile, this.garreriaComboCom1.ComboBox.ItemIndex);
                }
                if (this.tblExcelColumn != null)
                {
                    this.tblExcelColumn = null;
                }
                this.tblExcelColumn = sheetData;
            }
            catch (Exception exception)
            {
                // A read error only shows a message, because the assignment above is skipped and
                // tblExcelColumn keeps its previous table.
                GARRERIAMessageBox.ShowErrorMessage(exception.Message);
            }
        }
    }
}
