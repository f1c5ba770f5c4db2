/*
 * Lets the user choose a saved column-mapping template, preview the mapped columns on the grid,
 * and write filtered rows of the supplied ObjectBase's DataTable into an existing .xlsx workbook
 * through Excel COM interop. GetTemplate fills listTemplate with template header rows. NewRecord
 * and CreateExcel load the selected template's detail rows into tempDataTable, keyed on
 * ColumnDinhdanh; each detail row gives a data column, a spreadsheet column letter in CaptionVn
 * and a format in Kieudinhdanh. The create, edit, copy, delete, XML import and XML export buttons
 * change template rows in the database and then call GetTemplate to refresh the list. An export
 * needs a workbook picked through the browse button, which sets excelFileName in OnFileOk, and a
 * selected template. The values checked in cboFilter decide which data rows are written.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.ImportData;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

using Microsoft.Practices.EnterpriseLibrary.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using Excel = Microsoft.Office.Interop.Excel;

namespace GARRERIA.HRMUI.SI
{
    /// <summary>
    /// Builds on FrmBaseFormGrid, which supplies grid, GARRERIAMain and the layout panels used
    /// here; the parameterless constructor only builds the controls and leaves tempObjectBase,
    /// tempManagerBase and openFile null.
    /// </summary>
    public class FrmExport_To_Excel : GARRERIA.Base.Forms.FrmBaseFormGrid
    {
        /// <summary>
        /// Created and wired to OnFileOk only by the four-argument constructor; the parameterless
        /// constructor leaves it null.
        /// </summary>
        private OpenFileDialog openFile;
        /// <summary>
        /// When set, its TableNameOrig names the table that GetTemplate lists, and its DataSet and
        /// DataTable feed the grid, cboFilter and CreateExcel.
        /// </summary>
        private ObjectBase tempObjectBase;
        /// <summary>
        /// When set, its TranId names the table GetTemplate lists; if tempObjectBase is also set,
        /// this list replaces the one built from tempObjectBase.
        /// </summary>
        private ManagerBase tempManagerBase;		

        protected GARRERIAShadowPanel groupCommand;
        protected GARRERIAListBox listTemplate;
        protected GARRERIAButton cmdEdit;
        protected GARRERIAButton cmdCopy;
        protected GARRERIAButton cmdDelete;
        protected GARRERIAButton cmdImportXml;
        protected GARRERIAButton cmdExportXml;
        private GARRERIAButton btnBrowse;
        private GARRERIATextCom txtLink;
        private GARRERIAButton cmdCopyCB;
        protected GARRERIAButton cmdCreateExcel;
        protected GARRERIAButton cmdCreateTemplate;
        /// <summary>
        /// Detail rows of the selected template with ColumnDinhdanh as primary key, so Rows.Find
        /// can look a row up by field name; NewRecord and CreateExcel both reload it from the
        /// database.
        /// </summary>
        private DataTable tempDataTable;
        private DataSet tempDataSet = new DataSet();
        /// <summary>
        /// Its EditValue holds the checked TenCot values as one '|'-separated string, which
        /// GridWhereValue turns into a grid filter and CreateExcel turns into a comma list.
        /// </summary>
        private GARRERIACheckListCom cboFilter;
        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Passed unchanged to FrmDm_Template when a template is created or edited.
        /// </summary>
        private string extrafields = String.Empty;
        /// <summary>
        /// Set only in OnFileOk once the chosen file exists; while it is empty,
        /// btnCreateFileExcel_Click refuses to export.
        /// </summary>
        private string excelFileName = String.Empty;
        /// <summary>
        /// Comma-separated TenCot filter, rebuilt at the start of each CreateExcel call.
        /// </summary>
        private string underId = String.Empty;

        public FrmExport_To_Excel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The fields are assigned before GetTemplate runs because GetTemplate reads tempObjectBase
        /// and tempManagerBase.
        /// </summary>
        public FrmExport_To_Excel(GARRERIAMain ftsmain, ObjectBase objectBase, ManagerBase managerBase, string extrafields)
            : base(ftsmain, false)
        {
            this.extrafields = extrafields;
            this.tempObjectBase = objectBase;
            this.tempManagerBase = managerBase;
            InitializeComponent();
            // Must follow InitializeComponent, because GetTemplate fills listTemplate and binds
            // cboFilter, which only exist after it.
            GetTemplate();

            this.openFile = new System.Windows.Forms.OpenFileDialog();
            // The filter limits the dialog to .xlsx files, the same type the save dialog offers
            // after an export.
            this.openFile.FileName = "default";
            this.openFile.Filter = "Excel|*.xlsx";
            this.openFile.FileOk += new System.ComponentModel.CancelEventHandler(OnFileOk);
        }

        #region Mehthod GridWhereValue - lọc dự liệu trong fileexcel
        /// <summary>
        /// Shows only the grid columns that have a detail row in tempDataTable, captions each with
        /// its CaptionVn text and orders them by spreadsheet column position, then filters the
        /// TenCot column to the values checked in cboFilter. tempDataTable must already be loaded
        /// with its primary key, which NewRecord does before calling here.
        /// </summary>
        private void GridWhereValue()
        {
            // Lets pending window messages be processed before the column loop rearranges the
            // grid.
            System.Windows.Forms.Application.DoEvents();
            foreach (GridColumn gridColumn in grid.ViewGrid.Columns)
            {
                // Rows.Find needs the ColumnDinhdanh primary key set by the caller, and throws
                // without one.
                DataRow element = this.tempDataTable.Rows.Find(gridColumn.FieldName);
                if (element != null)
                {
                    gridColumn.Visible = true;
                    gridColumn.Caption = element["CaptionVn"].ToString().Trim();
                    // The CaptionVn letter fixes the display order, e.g. "C" gives index 3 and
                    // "AA" gives 27, so grid columns follow the spreadsheet's column order.
                    gridColumn.VisibleIndex = GetPosFromColumncode(element["CaptionVn"].ToString().Trim().ToUpper());
                }
                else
                {
                    // A column with no detail row in the template is hidden.
                    gridColumn.Visible = false;
                    gridColumn.VisibleIndex = 0;
                }
            }

            // Any exception in the filter step is discarded, so the column layout set above stays
            // in place even when filtering fails.
            try
            {
                #region --phần này lọc dữ liệu trong bảng excel theo những cột đã được ghi nhận trong bảng tmplate
                string columnfilter = string.Empty;
                string[] columns = new string[1] { "" };
                // With no EditValue, columns stays a single empty string, the loop adds nothing
                // and no filter is applied; otherwise the value is split with "|" as the
                // separator.
                columns = cboFilter.PopupEdit.EditValue == null ? columns : Functions.ParseStringbySymbol(cboFilter.PopupEdit.EditValue.ToString().Trim(), "|");
                for (int count = 0; count < columns.Length; count++)
                {
                    string element = columns[count];
                    // Empty elements are skipped and only later elements get a leading comma, so
                    // "A|B" becomes 'A','B' with no stray commas.
                    if (columnfilter.Length == 0)
                    {
                        if (element.Length > 0)
                        {
                            columnfilter = "'" + element + "'";
                        }
                    }
                    else
                    {
                        if (element.Length > 0)
                        {
                            columnfilter = columnfilter + ",'" + element + "'";
                        }
                    }
                }
                // A filter is set only when at least one non-empty value was found; otherwise any
                // earlier filter on TenCot is left as it is.
                if (columnfilter.Length > 0)
                {
                    // Applies the custom criteria TenCot IN ('A','B'), with the quoted list shown
                    // as the filter's display text.
                    this.grid.ViewGrid.Columns["TenCot"].FilterInfo = new DevExpress.XtraGrid.Columns.ColumnFilterInfo("TenCot IN (" + columnfilter + ")", string.Empty, columnfilter, DevExpress.XtraGrid.Columns.ColumnFilterType.Custom);
                }
                grid.ViewGrid.UpdateSummary();
                #endregion
            }
            catch (Exception)
            {
            }
        }
        #endregion
        #region Mehthod GetTemplate - Lấy thông tin tên những cột phù hợp với tên cột được xuất ra fileexcel
        /// <summary>
        /// Clears listTemplate and reloads it from the template table ordered by Name, one
        /// ObjectInfo per row with CttemplateID as ID and Name as text, then selects the first
        /// item. The table name comes from tempObjectBase.TableNameOrig or tempManagerBase.TranId.
        /// Only the ObjectBase branch also binds cboFilter and the grid. Every template-changing
        /// button calls this afterwards to refresh the list.
        /// </summary>
        private void GetTemplate()
        {
            if (this.tempObjectBase != null)
            {
                listTemplate.Items.Clear();
                foreach (DataRow row in this.GARRERIAMain.DbMain.LoadDataTable(this.GARRERIAMain.DbMain.GetSqlStringCommand(String.Format(@"Select * from  {0} order by Name", this.tempObjectBase.TableNameOrig)), "DmTemplate").Rows)
                {

                    // The ID goes through Int64, so ItemX.ID is always a plain integer string;
                    // later queries insert it straight into their SQL text.
                    long currentId = Convert.ToInt64(row["CttemplateID"]);
                    ObjectInfo ItemX = new ObjectInfo(currentId.ToString(), row["Name"].ToString());
                    int index = listTemplate.Items.Add(ItemX);
                }

                // Selecting the first item means the buttons that need a selection work at once;
                // Sorted is set in the designer, so index 0 is the first item after the list box's
                // own sort.
                if (listTemplate.Items.Count > 0)
                {
                    listTemplate.SelectedIndex = 0;
                }

                // Binds the filter list to the ObjectBase DataSet with the columns CttemplateID,
                // TenCtrl and TenCot.
                cboFilter.Set(GARRERIAMain, this.tempObjectBase.DataSet, "CttemplateID", "TenCtrl", "TenCot");
                // DataMember must be set because DataSource is a whole DataSet; it picks which
                // table the grid shows.
                this.grid.DataSource = this.tempObjectBase.DataSet;		//-> Có datasource - Phải set datamenber
                this.grid.DataMember = this.tempObjectBase.TableName;
            }
            if (this.tempManagerBase != null)
            {
                listTemplate.Items.Clear();
                foreach (DataRow row in this.GARRERIAMain.DbMain.LoadDataTable(this.GARRERIAMain.DbMain.GetSqlStringCommand(String.Format(@"Select * from  {0} order by Name", this.tempManagerBase.TranId)), "DmTemplate").Rows)
                {
                    long currentId = Convert.ToInt64(row["CttemplateID"]);
                    ObjectInfo ItemX = new ObjectInfo(currentId.ToString(), row["Name"].ToString());
                    int index = listTemplate.Items.Add(ItemX);
                }
                if (listTemplate.Items.Count > 0)
                {
                    listTemplate.SelectedIndex = 0;
                }
            }
        }
        #endregion
        #region Method NewRecord (Hàm lấy thông tin tên cột - scaption lỡ sai trong tablename DmTemplate phù hợp với tên cột đã xuất ra files excel
        /// <summary>
        /// Loads the detail rows of the selected template, keys them on ColumnDinhdanh and
        /// reapplies GridWhereValue. With no selection it throws GARRERIAException; sbo_Click
        /// catches that, but cboGetColumn_Validated does not.
        /// </summary>
        private void NewRecord()
        {
            ObjectInfo ItemX = listTemplate.SelectedItem as ObjectInfo;
            if (ItemX == null) { throw new GARRERIAException("Vui lòng chọn trước 1 bản mẫu."); }
            this.tempDataTable = this.GARRERIAMain.DbMain.LoadDataTable(this.GARRERIAMain.DbMain.GetSqlStringCommand(String.Format(@"Select * from DmTemplatedt where CttemplateID={0}", ItemX.ID)), "DmTemplatedt");
            // Rows.Find in GridWhereValue depends on this key; duplicate ColumnDinhdanh values in
            // one template make setting the key throw.
            this.tempDataTable.PrimaryKey = new DataColumn[1] { this.tempDataTable.Columns["ColumnDinhdanh"] };
            this.GridWhereValue();
        }
        #endregion

        /// <summary>
        /// Runs when the user accepts the browse dialog. The path is stored in txtLink and
        /// excelFileName only if the file exists; otherwise an error is shown and excelFileName
        /// keeps its earlier value. e.Cancel is never set, so the dialog closes either way.
        /// </summary>
        private void OnFileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (!System.IO.File.Exists(openFile.FileName))
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("The file doesn't exist"));
                    return;
                }
                else
                {
                    txtLink.Textbox.Text = openFile.FileName;
                    excelFileName = openFile.FileName;

                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }


        /// <summary>
        /// Opens the file with the shell "Open" verb so the application associated with the file
        /// type shows it; the bool returned by Start is not used.
        /// </summary>
        private void ShellFile(string path)
        {
            bool rs = new System.Diagnostics.Process()
            {
                StartInfo =
                    {
                        FileName = path,
                        Verb = "Open",
                        WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal
                    }
            }.Start();
        }

        /// <summary>
        /// Opens FrmDm_Template in create mode, with no template id, and reloads the list whatever
        /// the dialog result.
        /// </summary>
        private void cmdCreateTemplate_Click(object sender, EventArgs e)
        {
            try
            {
                FrmDm_Template frm = new FrmDm_Template(this.GARRERIAMain, "DmTemplate", this.tempManagerBase, this.tempObjectBase, extrafields, "");
                DialogResult dlr = frm.ShowDialog();
                GetTemplate();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }

        /// <summary>
        /// Asks for a name, inserts a new header row under the next DmTemplate ID with that name,
        /// the current user id and the source template ID in Keyid, then inserts one DmTemplatedt
        /// row for each detail row of the source template. Nothing happens when no template is
        /// selected or the name prompt is not confirmed.
        /// </summary>
        private void cmdCopy_Click(object sender, EventArgs e)
        {

            try
            {
                ObjectInfo ItemX = listTemplate.SelectedItem as ObjectInfo;
                if (ItemX != null)
                {
                    FrmGetString frm = new FrmGetString(GARRERIAMain.MsgManager.Localize("What is template's name is copied ?"), GARRERIAMain.MsgManager.Localize("Copy set"));
                    if (DialogResult.OK == frm.ShowDialog())
                    {
                        // This ID is taken once and reused as the header key of every detail row
                        // inserted below.
                        decimal id = Functions.GetNextID("DmTemplate", GARRERIAMain);
                        System.Data.Common.DbCommand insertCommand = GARRERIAMain.DbMain.GetSqlStringCommand(String.Format(@"Insert into DmTemplate(DmTemplateID,Name,UserId,Keyid) Values({0},@Name,@UserId,N'{1}')", Convert.ToInt64(id), ItemX.ID));
                        // Name and UserId are sent as command parameters, not placed into the SQL
                        // text.
                        GARRERIAMain.DbMain.AddInParameter(insertCommand, "@Name", DbType.String, frm.RetVal);
                        GARRERIAMain.DbMain.AddInParameter(insertCommand, "@UserId", DbType.String, GARRERIAMain.UserInfo.UserID);
                        int result = GARRERIAMain.DbMain.ExecuteNonQuery(insertCommand);
                        #region --ghi vào bảng Dmtemplatedt thông tin dinh danh với bảng template dã được lưu
                        foreach (DataRow row in this.GARRERIAMain.DbMain.LoadDataTable(this.GARRERIAMain.DbMain.GetSqlStringCommand(String.Format(@"Select * from DmTemplatedt where CttemplateID={0}", ItemX.ID)), "DmTemplatedt").Rows)
                        {
                            // Each copied detail row gets its own next ID from the DmTemplatedt
                            // sequence.
                            decimal idkey = Functions.GetNextID("DmTemplatedt", GARRERIAMain);
                            int result1 = GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(String.Format(@"Insert into DmTemplatedt(DmTemplatedtID,DmTemplateID,ColumnDinhdanh) Values({0},{1},{2})", Convert.ToInt64(idkey), Convert.ToInt64(id), Convert.ToInt64(row["CttemplateID"]).ToString())));

                        }
                        #endregion
                        GetTemplate();
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }

        /// <summary>
        /// Opens FrmDm_Template on the selected template's ID as a decimal; the list is refreshed
        /// even when nothing was selected and no dialog was shown.
        /// </summary>
        private void cmdEdit_Click(object sender, EventArgs e)
        {

            try
            {
                ObjectInfo ItemX = listTemplate.SelectedItem as ObjectInfo;
                if (ItemX != null)
                {
                    FrmDm_Template frm = new FrmDm_Template(this.GARRERIAMain, "DmTemplate", this.tempManagerBase, this.tempObjectBase, Convert.ToDecimal(ItemX.ID), extrafields, "");
                    DialogResult dlr = frm.ShowDialog();
                }
                GetTemplate();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Deletes the header row of the selected template and then its detail rows, both matched
        /// on the same ID, with no confirmation prompt, then refreshes the list.
        /// </summary>
        private void cmdDelete_Click(object sender, EventArgs e)
        {
            try
            {
                #region --Hàm xoa dinh danh truong template --
                ObjectInfo ItemX = listTemplate.SelectedItem as ObjectInfo;
                if (ItemX != null)
                {
                    int result = this.GARRERIAMain.DbMain.ExecuteNonQuery(this.GARRERIAMain.DbMain.GetSqlStringCommand(String.Format(@"Delete from DmTemplate where DmTemplateID={0}", ItemX.ID)));
                    //--xóa thông tin dinh danh template
                    int resultdinhdanh = this.GARRERIAMain.DbMain.ExecuteNonQuery(this.GARRERIAMain.DbMain.GetSqlStringCommand(String.Format(@"Delete from DmTemplatedt where DmTemplateID={0}", ItemX.ID)));
                    GetTemplate();
                }

                #endregion
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);

            }
        }

        /// <summary>
        /// Extracts the chosen zip to Tempfile.xml in the startup folder, reads it into a DataSet,
        /// gives every header and detail row a new ID, inserts both tables, then refreshes the
        /// list.
        /// </summary>
        private void cmdImportXml_Click(object sender, EventArgs e)
        {
            try
            {

                DataSet tempDataSetImport = new DataSet();
                OpenFileDialog openFile = new System.Windows.Forms.OpenFileDialog();
                openFile.Filter = "Dataset XML|*.zip";
                DialogResult result = openFile.ShowDialog();
                Application.DoEvents();
                // FileName stays empty when the dialog is cancelled, so this test is what stops
                // the import; the dialog result itself is not checked.
                if (openFile.FileName != String.Empty)
                {
                    GARRERIAZip.ExtractZip(openFile.FileName, System.Windows.Forms.Application.StartupPath + "\\Tempfile.xml");
                    XmlReadMode recx = tempDataSetImport.ReadXml(System.Windows.Forms.Application.StartupPath + "\\Tempfile.xml");
                    // After the header loop this holds the last header ID handed out; every detail
                    // row is linked to that one value. Example: two imported headers get 101 and
                    // 102, and all detail rows get DmTemplateId 102. With no header rows it stays
                    // -1.
                    Decimal id = -1;
                    #region -- B1: Thay đổi Id của tất cả các bảng trong dataset --
                    DataTable dt = tempDataSetImport.Tables["DmTemplate"];
                    foreach (DataRow row in dt.Rows)
                    {
                        id = Functions.GetNextID("DmTemplate", GARRERIAMain);
                        row["CttemplateID"] = id;
                    }

                    foreach (DataRow row in tempDataSetImport.Tables["DmTemplatedt"].Rows)
                    {
                        row["CttemplateID"] = Functions.GetNextID("DmTemplatedt", GARRERIAMain);
                        row["DmTemplateId"] = id;
                    }
                    #endregion

                    #region --B2: Lưu giá trị vào bảng
                    // Rows read from XML are in the Added state, so UpdateTable sends them through
                    // the insert command; UpdateBehavior.Continue keeps processing the remaining
                    // rows after a row fails.
                    int resultUpdate = GARRERIAMain.DbMain.UpdateTable(tempDataSetImport.Tables["DmTemplate"],
                                                                    GARRERIAMain.DbMain.CreateInsertCommand("DmTemplate", tempDataSetImport.Tables["DmTemplate"], ""),
                                                                    GARRERIAMain.DbMain.CreateUpdateCommand("DmTemplate", tempDataSetImport.Tables["DmTemplate"], "CttemplateID", ""),
                                                                    GARRERIAMain.DbMain.CreateDeleteCommand("DmTemplate", tempDataSetImport.Tables["DmTemplate"], "CttemplateID"),
                                                                    Microsoft.Practices.EnterpriseLibrary.Data.UpdateBehavior.Continue);
                    int result1 = GARRERIAMain.DbMain.UpdateTable(tempDataSetImport.Tables["DmTemplatedt"],
                                                               GARRERIAMain.DbMain.CreateInsertCommand("DmTemplatedt", tempDataSetImport.Tables["DmTemplatedt"], ""),
                                                               GARRERIAMain.DbMain.CreateUpdateCommand("DmTemplatedt", tempDataSetImport.Tables["DmTemplatedt"], "CttemplateID", ""),
                                                               GARRERIAMain.DbMain.CreateDeleteCommand("DmTemplatedt", tempDataSetImport.Tables["DmTemplatedt"], "CttemplateID"),
                                                               Microsoft.Practices.EnterpriseLibrary.Data.UpdateBehavior.Continue);

                    #endregion
                    // Empties the temporary DataSet before the list is reloaded.
                    Functions.ClearDataSet(tempDataSetImport);
                    GetTemplate();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }

        /// <summary>
        /// Loads the selected template's header and detail rows into one DataSet, writes it to
        /// Tempfile.xml in the startup folder and zips that file into the chosen path under the
        /// entry name Dm_TemplateDataset. The result is the format that cmdImportXml_Click reads
        /// back.
        /// </summary>
        private void cmdExportXml_Click(object sender, EventArgs e)
        {
            try
            {
                DataSet ds = new DataSet("DmTemplate");
                ObjectInfo ItemX = listTemplate.SelectedItem as ObjectInfo;


                if (ItemX == null) { throw new GARRERIAException("Vui lòng chọn trước 1 bản mẫu."); }
                DataTable tempTable = this.GARRERIAMain.TableManager.LoadTableByFilter(ds, "DmTemplate", String.Format(@"Select * from DmTemplate where CttemplateID={0}", ItemX.ID));
                DataTable tempTable1 = this.GARRERIAMain.TableManager.LoadTableByFilter(ds, "DmTemplatedt", String.Format(@"Select * from DmTemplateDt where CttemplateID={0}", ItemX.ID));
                SaveFileDialog save = new System.Windows.Forms.SaveFileDialog();
                save.Filter = "Dataset XML|*.zip";
                var result = save.ShowDialog();
                // FileName stays empty when the save dialog is cancelled, so nothing is written.
                if (save.FileName != "")
                {
                    string tempName = save.FileName;
                    char[] charArray = new char[1] { '\\' };
                    string[] tempStrArr = tempName.Split(charArray);
                    // This temporary path is the same one the import uses, so an import and an
                    // export share the file.
                    ds.WriteXml(System.Windows.Forms.Application.StartupPath + "\\Tempfile.xml");
                    int pos = save.FileName.Length;
                    //--hàm thực hiện chuyển file xml thành file zip
                    GARRERIAZip.AddFilesToZip(save.FileName, System.Windows.Forms.Application.StartupPath + "\\Tempfile.xml", "Dm_TemplateDataset");
                    if (System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "\\Tempfile.xml"))
                    {
                        System.IO.File.Delete(System.Windows.Forms.Application.StartupPath + "\\Tempfile.xml");
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("An error has occured in deleting file. Please contact mass administrator."));
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }


        }

        /// <summary>
        /// The selected path is handled by OnFileOk, not through dlr.
        /// </summary>
        private void cmdIDBrowse_Click(object sender, EventArgs e)
        {
            this.openFile.Title = GARRERIAMain.MsgManager.Localize("Chọn file excel");
            DialogResult dlr = this.openFile.ShowDialog();
        }

        /// <summary>
        /// Handles the small "..." button beside the path box: it checks that a template is
        /// selected, then applies it to the grid through NewRecord; errors go to ExceptionManager.
        /// </summary>
        private void sbo_Click(object sender, EventArgs e)
        {
            try
            {
                if ((listTemplate.SelectedItem as ObjectInfo) == null)
                {
                    throw new GARRERIAException("Vui lòng chọn trước 1 bản mẫu.");
                }
                NewRecord();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Shows a wait dialog, checks that a workbook was chosen, and calls CreateExcel, which
        /// writes the rows into that workbook in place and saves it. It then offers a save dialog
        /// prefilled with the same path; the dialog only picks a file for ShellFile to open, and
        /// nothing is written to it here.
        /// </summary>
        private void btnCreateFileExcel_Click(object sender, EventArgs e)
        {
            DevExpress.Utils.WaitDialogForm wait = null;
            wait = new DevExpress.Utils.WaitDialogForm(@"Dữ liệu đang được kết xuất, vui lòng đợi trong giây lát.", this.GARRERIAMain.ResourceManager.GetLocalizedText("MessageCaptionWait", "Please wait"), new System.Drawing.Size(600, 200));
            try
            {


                // An empty path shows a message and returns; the finally block below still runs.
                if (this.excelFileName.Length == 0)
                {
                    wait.Hide();
                    wait.Dispose();
                    this.Cursor = Cursors.Default;
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("Hãy chọn file excel"));
                    return;
                }
                else
                {
                    //--xử lý file excel ghi dữ liệu checkcolum vào
                    try
                    {
                        // Passing 2 as beginRow puts the first data row on sheet row 2, leaving
                        // row 1 of the workbook untouched.
                        CreateExcel(this.excelFileName, 2);

                        wait.Hide();
                        wait.Dispose();
                        this.Cursor = Cursors.Default;
                    }
                    catch (Exception ex)
                    {
                        wait.Hide();
                        wait.Dispose();
                        this.Cursor = Cursors.Default;

                        // Passed on to the outer catch, which shows the full exception text.
                        throw ex;
                    }

                    //--sau khi xử lý file thì sẽ cho hiển thị dialog save file cần lưu lại,sau đó sẽ hiển thị file sau khi ghi dữ liệu
                    String fileName = "Export";
                    String filter = "Excel|*.xlsx";
                    SaveFileDialog dlgSave = new System.Windows.Forms.SaveFileDialog();
                    String strPath = this.excelFileName;
                    dlgSave.Title = "AL6 - " + fileName;
                    dlgSave.FileName = strPath;
                    dlgSave.Filter = filter;
                    if (dlgSave.ShowDialog() == DialogResult.OK)
                    {
                        if (dlgSave.FileName.Length > 0)
                        {
                            this.ShellFile(dlgSave.FileName);
                        }

                    }
                }


            }
            catch (Exception ex)
            {
                // The message shows ex.ToString(), including the stack trace.
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
            finally
            {
                // Runs on every path, including the early return, so the wait dialog and the
                // cursor are always reset.
                wait.Hide();
                wait.Dispose();
                this.Cursor = Cursors.Default;
            }
        }

        #region Method CreateExcel -- method tạo file excel kết xuất dữ liệu từ files template callref
        /// <summary>
        /// Starts Excel, opens the workbook at TempFolder and walks tempObjectBase's DataTable. For
        /// each row whose TenCot is in the cboFilter list, it writes one cell per template detail
        /// row into the active sheet, at row CurrRow and the column given by CaptionVn, formatted
        /// by Kieudinhdanh. It then saves the workbook, and on every path closes it, quits Excel
        /// and releases the COM objects.
        /// </summary>
        private void CreateExcel(string TempFolder, int beginRow)
        {
            Excel.Application xlApp = new Excel.ApplicationClass();
            Excel.Workbook xlWorkbook = null;
            Excel.Worksheet xlWorksheet = null;
            try
            {
                // Requires tempObjectBase; a form built from only a ManagerBase has no data table
                // to export.
                DataTable TemData = this.tempObjectBase.DataTable;

                //--lấy numder thông tin trường dinh danh
                ObjectInfo ItemX = listTemplate.SelectedItem as ObjectInfo;
                if (ItemX == null)
                {
                    throw new GARRERIAException("Vui lòng chọn trước 1 bản mẫu.");
                }

                //--get trường dinh danh trong template fileexcel
                this.tempDataTable = this.GARRERIAMain.DbMain.LoadDataTable(this.GARRERIAMain.DbMain.GetSqlStringCommand(String.Format(@"Select * from DmTemplatedt where CttemplateID={0}", ItemX.ID)), "DmTemplatedt");
                // The detail rows are reloaded here so the export uses the template as currently
                // stored, not an earlier NewRecord load.
                this.tempDataTable.PrimaryKey = new DataColumn[1] { this.tempDataTable.Columns["ColumnDinhdanh"] };

                // Type.Missing fills every optional argument of Workbooks.Open.
                xlWorkbook = xlApp.Workbooks.Open(TempFolder, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                xlApp.Visible = false;// Nếu False thì Excel không hiển thị khi mở

                // Only the sheet that is active when the workbook opens receives data.
                xlWorksheet = (Excel.Worksheet)xlWorkbook.ActiveSheet;
                int colCount = TemData.Columns.Count;
                int rowCount = TemData.Rows.Count;
                int CurrRow = beginRow;
                int CurrCol = 0;

                #region --lấy từng dòng từ dataset template theo điều kiện trường có checkcolum dc chọn
                // Reset on each call; "|" is replaced by "," so a filter value of "A|B" becomes
                // "A,B" for the InList test below.
                this.underId = String.Empty;
                if (this.cboFilter.PopupEdit.EditValue != null)
                {
                    if (this.cboFilter.PopupEdit.EditValue != System.DBNull.Value)
                    {
                        this.underId = this.cboFilter.PopupEdit.EditValue.ToString();
                        this.underId = this.underId.Replace("|", ",");
                    }
                }

                //--sau khi lọc phần dinh danh , thực hiện get từng item của fileexcel chuyển dữ liểu qua file excel --
                foreach (DataRow dr in TemData.Rows)
                {
                    // A row is exported only when its TenCot value is in the comma list built
                    // above.
                    if (Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(dr["TenCot"].ToString(), this.underId))
                    {
                        foreach (DataRow row in this.tempDataTable.Rows)
                        {
                            // Detail rows that name a column missing from the data table are
                            // skipped.
                            if (TemData.Columns.Contains(row["ColumnDinhdanh"].ToString().Trim()))
                            {
                                if (row["CaptionVn"].ToString().Trim() != String.Empty)
                                {
                                    // A position of zero or less is skipped; e.g. a caption of "0"
                                    // gives '0' - 'A' + 1 = -16.
                                    if (this.GetPosFromColumncode(row["CaptionVn"].ToString().Trim().ToUpper()) > 0)
                                    {
                                        CurrCol = this.GetPosFromColumncode(row["CaptionVn"].ToString().Trim().ToUpper());
                                        // The name is upper-cased, but DataTable column lookup by
                                        // name falls back to a case-insensitive match, so
                                        // mixed-case column names still resolve.
                                        string colName = row["ColumnDinhdanh"].ToString().Trim().ToUpper(); // Tên cột
                                        string GrpFormat = row["Kieudinhdanh"].ToString().ToUpper(); // Kiểu dữ liệu cột
                                        // A format value not handled by any case leaves the cell
                                        // unchanged.
                                        switch (GrpFormat)
                                        {
                                            // Empty values write "", string columns write trimmed
                                            // text, DateTime columns write dd/MM/yyyy text,
                                            // decimal columns write a number, and other types
                                            // write ToString().
                                            case "NUMERIC"://kiểu dữ liệu số
                                                if (dr[colName] == DBNull.Value || dr[colName].ToString().Trim() == String.Empty)
                                                {
                                                    xlWorksheet.Cells[CurrRow, CurrCol] = "";
                                                }
                                                else if (TemData.Columns[colName].DataType == System.Type.GetType("System.String"))
                                                {
                                                    xlWorksheet.Cells[CurrRow, CurrCol] = dr[colName].ToString().Trim();
                                                }
                                                else if (TemData.Columns[colName].DataType == System.Type.GetType("System.DateTime"))
                                                {
                                                    xlWorksheet.Cells[CurrRow, CurrCol] = Convert.ToDateTime(dr[colName]).ToString("dd/MM/yyyy");
                                                }
                                                else if (TemData.Columns[colName].DataType == System.Type.GetType("System.Decimal"))
                                                {
                                                    xlWorksheet.Cells[CurrRow, CurrCol] = Convert.ToDecimal(dr[colName]);
                                                }
                                                else
                                                {
                                                    xlWorksheet.Cells[CurrRow, CurrCol] = dr[colName].ToString();
                                                }
                                                break;
                                            case "DATE":
                                                if (dr[colName] == DBNull.Value || dr[colName].ToString().Trim() == String.Empty)
                                                {
                                                    xlWorksheet.Cells[CurrRow, CurrCol] = dr[colName];
                                                }
                                                else
                                                {
                                                    try
                                                    {
                                                        decimal aa = Convert.ToDecimal(dr[colName]);
                                                    }
                                                    catch (Exception)
                                                    {
                                                    }
                                                }
                                                break;
                                            // Empty writes 0; otherwise the value is written as
                                            // Int32, e.g. true becomes 1. A failed conversion
                                            // leaves the cell unchanged.
                                            case "LOGICAL":
                                                if (dr[colName] == DBNull.Value || dr[colName].ToString().Trim() == String.Empty)
                                                {
                                                    xlWorksheet.Cells[CurrRow, CurrCol] = 0;
                                                }
                                                else
                                                {
                                                    try
                                                    {
                                                        xlWorksheet.Cells[CurrRow, CurrCol] = Convert.ToInt32(dr[colName]);
                                                    }
                                                    catch (Exception)
                                                    {
                                                    }
                                                }
                                                break;
                                            // The same rule as LOGICAL, but the value is converted
                                            // to Int16.
                                            case "BINARY":
                                                if (dr[colName] == DBNull.Value || dr[colName].ToString().Trim() == String.Empty)
                                                {
                                                    xlWorksheet.Cells[CurrRow, CurrCol] = 0;
                                                }
                                                else
                                                {
                                                    try
                                                    {
                                                        xlWorksheet.Cells[CurrRow, CurrCol] = Convert.ToInt16(dr[colName]);
                                                    }
                                                    catch (Exception)
                                                    {
                                                    }
                                                }
                                                break;
                                            // Only a non-null, non-blank value is written, as a
                                            // DateTime; a failed conversion leaves the cell
                                            // unchanged.
                                            case "DATETIME":
                                                if (dr[colName] != DBNull.Value)
                                                {
                                                    if (dr[colName].ToString().Trim() != String.Empty)
                                                    {
                                                        try
                                                        {
                                                            xlWorksheet.Cells[CurrRow, CurrCol] = Convert.ToDateTime(dr[colName]);
                                                        }
                                                        catch (Exception)
                                                        {
                                                        }
                                                    }
                                                }
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                        // Advances only for rows that passed the filter, so written rows are
                        // contiguous: with beginRow 2 and three matching rows, data lands on rows
                        // 2, 3 and 4.
                        CurrRow = CurrRow + 1; //--sau khi lưu cần lưu tăng dòng
                    }
                }
                #endregion

                // Saves over the workbook that was opened, at the path in TempFolder.
                xlWorkbook.Save();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The workbook is closed before Quit, and the worksheet, workbook and application
                // are then released in that order.
                if (xlWorkbook != null)
                {
                    xlWorkbook.Close(Type.Missing, Type.Missing, Type.Missing);
                }
                xlApp.Quit();

                this.releaseObject(xlWorksheet);
                this.releaseObject(xlWorkbook);
                this.releaseObject(xlApp);
            }
        }
        #endregion
        #region Mehthod releaseObject -- phương thức cho phép ghi vào bản mẫu file excel - thu hồi file excel sau khi đã thực thi investing dữ liệu vào
        /// <summary>
        /// Calls Marshal.ReleaseComObject on the runtime wrapper, then forces a garbage collection
        /// in finally so Excel can exit. A null argument returns at once, as when the workbook
        /// failed to open. A release failure is rethrown as a new Exception carrying the original
        /// text.
        /// </summary>
        private void releaseObject(object obj)
        {
            if (obj == null)
            {
                return;
            }
            try
            {
                int numrel = System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
                obj = null;
            }
            catch (Exception ex)
            {
                obj = null;

                throw new Exception("Exception Occured while releasing object " + ex.ToString());
            }
            finally
            {
                GC.Collect();
            }
        }
        #endregion



        #region PT điều kiện lọc checkcolum fileexcel
        /// <summary>
        /// Returns true when every character passes char.IsDigit, which also accepts other Unicode
        /// decimal digits; an empty string returns true.
        /// </summary>
        bool IsSumeric(string sumeric)
        {
            string sumerictemp = sumeric;
            for (int i = 0; i < sumerictemp.Length; i++)
            {
                if (!char.IsDigit(sumerictemp[i]))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Turns a spreadsheet column code into a 1-based position in bijective base 26: "A" gives
        /// 1, "Z" 26, "AA" 27. Trace for "AB": 'B' adds 2 x 1 = 2, then 'A' adds 1 x 26, giving 28.
        /// An empty string gives 0. Callers upper-case the code first, because lowercase letters
        /// would give wrong values.
        /// </summary>
        private int GetPosFromColumncode(string Columncode)
        {
            int pos = 0;
            int subpos = 1;

            for (int count = Columncode.Length - 1; count >= 0; count = count - 1)
            {
                pos = pos + ((Columncode[count] - 'A') + 1) * subpos;
                subpos = subpos * 26;
            }

            return pos;
        }

        #endregion

        /// <summary>
        /// Reapplies the template layout and filter after the filter box loses focus; a
        /// GARRERIAException from NewRecord is not caught here.
        /// </summary>
        private void cboGetColumn_Validated(object sender, EventArgs e)
        {
            NewRecord();
        }

        #region Windows Form Designer generated code
        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only on an explicit Dispose, not during finalization,
            // before the base class cleans up.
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
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupCommand = new GARRERIAShadowPanel();
            this.cboFilter = new GARRERIACheckListCom();
            this.listTemplate = new GARRERIAListBox();
            this.cmdCreateTemplate = new GARRERIAButton();
            this.cmdEdit = new GARRERIAButton();
            this.cmdCopy = new GARRERIAButton();
            this.cmdImportXml = new GARRERIAButton();
            this.cmdExportXml = new GARRERIAButton();
            this.cmdDelete = new GARRERIAButton();
            this.txtLink = new GARRERIATextCom();
            this.btnBrowse = new GARRERIAButton();
            this.cmdCreateExcel = new GARRERIAButton();
            this.cmdCopyCB = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palFill)).BeginInit();
            this.palFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupCommand)).BeginInit();
            this.groupCommand.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 0);
            this.groupGrid.Size = new System.Drawing.Size(674, 0);
            // 
            // palMain
            // 
            this.palMain.Size = new System.Drawing.Size(676, 0);
            // 
            // palFill
            // 
            this.palFill.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palFill.Appearance.Options.UseBackColor = true;
            this.palFill.Size = new System.Drawing.Size(674, 0);
            // 
            // groupBottom
            // 
            this.groupBottom.Location = new System.Drawing.Point(289, 243);
            this.groupBottom.Size = new System.Drawing.Size(368, 78);
            // 
            // groupBox
            // 
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(5, 5);
            this.groupBox.LookAndFeel.SkinName = "DevExpress Style";
            this.groupBox.Size = new System.Drawing.Size(658, 461);
            this.groupBox.TabIndex = 8;
            // 
            // palLeft
            // 
            this.palLeft.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palLeft.Size = new System.Drawing.Size(1, 301);
            // 
            // groupCommand
            // 
            this.groupCommand.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupCommand.Appearance.Options.UseBackColor = true;
            this.groupCommand.BorderColor = System.Drawing.Color.Empty;
            this.groupCommand.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupCommand.Controls.Add(this.cboFilter);
            this.groupCommand.Controls.Add(this.listTemplate);
            this.groupCommand.Controls.Add(this.cmdCreateTemplate);
            this.groupCommand.Controls.Add(this.cmdEdit);
            this.groupCommand.Controls.Add(this.cmdCopy);
            this.groupCommand.Controls.Add(this.cmdImportXml);
            this.groupCommand.Controls.Add(this.cmdExportXml);
            this.groupCommand.Controls.Add(this.cmdDelete);
            this.groupCommand.Controls.Add(this.txtLink);
            this.groupCommand.Controls.Add(this.btnBrowse);
            this.groupCommand.Controls.Add(this.cmdCreateExcel);
            this.groupCommand.Controls.Add(this.cmdCopyCB);
            this.groupCommand.Dock = System.Windows.Forms.DockStyle.Right;
            this.groupCommand.Location = new System.Drawing.Point(668, 5);
            this.groupCommand.Name = "groupCommand";
            this.groupCommand.Size = new System.Drawing.Size(1, 461);
            this.groupCommand.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupCommand.TabIndex = 12;
            // 
            // cboFilter
            // 
            this.cboFilter.LabelLength = 110;
            this.cboFilter.LabelText = "Cột lọc Excel";
            this.cboFilter.Location = new System.Drawing.Point(28, 60);
            this.cboFilter.Name = "cboFilter";
            this.cboFilter.Size = new System.Drawing.Size(285, 21);
            this.cboFilter.TabIndex = 32;
            this.cboFilter.Text = "Cột lọc Excel";
            this.cboFilter.Validated += new System.EventHandler(this.cboGetColumn_Validated);
            // 
            // listTemplate
            // 
            this.listTemplate.BackColor = System.Drawing.Color.Snow;
            this.listTemplate.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.listTemplate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.listTemplate.Location = new System.Drawing.Point(14, 91);
            this.listTemplate.Name = "listTemplate";
            this.listTemplate.Size = new System.Drawing.Size(312, 154);
            this.listTemplate.Sorted = true;
            this.listTemplate.TabIndex = 11;
            // 
            // cmdCreateTemplate
            // 
            this.cmdCreateTemplate.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdCreateTemplate.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdCreateTemplate.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cmdCreateTemplate.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdCreateTemplate.Appearance.Options.UseBackColor = true;
            this.cmdCreateTemplate.Appearance.Options.UseFont = true;
            this.cmdCreateTemplate.Appearance.Options.UseForeColor = true;
            this.cmdCreateTemplate.HelpText = "";
            this.cmdCreateTemplate.Location = new System.Drawing.Point(10, 251);
            this.cmdCreateTemplate.Name = "cmdCreateTemplate";
            this.cmdCreateTemplate.Size = new System.Drawing.Size(100, 22);
            this.cmdCreateTemplate.TabIndex = 13;
            this.cmdCreateTemplate.Text = "Nhập bản mẫu";
            this.cmdCreateTemplate.Click += new System.EventHandler(this.cmdCreateTemplate_Click);
            // 
            // cmdEdit
            // 
            this.cmdEdit.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdEdit.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdEdit.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cmdEdit.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdEdit.Appearance.Options.UseBackColor = true;
            this.cmdEdit.Appearance.Options.UseFont = true;
            this.cmdEdit.Appearance.Options.UseForeColor = true;
            this.cmdEdit.HelpText = "";
            this.cmdEdit.Location = new System.Drawing.Point(117, 251);
            this.cmdEdit.Name = "cmdEdit";
            this.cmdEdit.Size = new System.Drawing.Size(100, 22);
            this.cmdEdit.TabIndex = 14;
            this.cmdEdit.Text = "Sửa";
            this.cmdEdit.Click += new System.EventHandler(this.cmdEdit_Click);
            // 
            // cmdCopy
            // 
            this.cmdCopy.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdCopy.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdCopy.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cmdCopy.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdCopy.Appearance.Options.UseBackColor = true;
            this.cmdCopy.Appearance.Options.UseFont = true;
            this.cmdCopy.Appearance.Options.UseForeColor = true;
            this.cmdCopy.HelpText = "";
            this.cmdCopy.Location = new System.Drawing.Point(224, 251);
            this.cmdCopy.Name = "cmdCopy";
            this.cmdCopy.Size = new System.Drawing.Size(100, 22);
            this.cmdCopy.TabIndex = 15;
            this.cmdCopy.Text = "Copy";
            this.cmdCopy.Click += new System.EventHandler(this.cmdCopy_Click);
            // 
            // cmdImportXml
            // 
            this.cmdImportXml.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdImportXml.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdImportXml.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cmdImportXml.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdImportXml.Appearance.Options.UseBackColor = true;
            this.cmdImportXml.Appearance.Options.UseFont = true;
            this.cmdImportXml.Appearance.Options.UseForeColor = true;
            this.cmdImportXml.HelpText = "";
            this.cmdImportXml.Location = new System.Drawing.Point(10, 277);
            this.cmdImportXml.Name = "cmdImportXml";
            this.cmdImportXml.Size = new System.Drawing.Size(100, 22);
            this.cmdImportXml.TabIndex = 16;
            this.cmdImportXml.Text = "Nhập XML";
            this.cmdImportXml.Click += new System.EventHandler(this.cmdImportXml_Click);
            // 
            // cmdExportXml
            // 
            this.cmdExportXml.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdExportXml.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdExportXml.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cmdExportXml.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdExportXml.Appearance.Options.UseBackColor = true;
            this.cmdExportXml.Appearance.Options.UseFont = true;
            this.cmdExportXml.Appearance.Options.UseForeColor = true;
            this.cmdExportXml.HelpText = "";
            this.cmdExportXml.Location = new System.Drawing.Point(117, 277);
            this.cmdExportXml.Name = "cmdExportXml";
            this.cmdExportXml.Size = new System.Drawing.Size(100, 22);
            this.cmdExportXml.TabIndex = 17;
            this.cmdExportXml.Text = "Kết xuất XML";
            this.cmdExportXml.Click += new System.EventHandler(this.cmdExportXml_Click);
            // 
            // cmdDelete
            // 
            this.cmdDelete.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdDelete.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdDelete.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cmdDelete.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdDelete.Appearance.Options.UseBackColor = true;
            this.cmdDelete.Appearance.Options.UseFont = true;
            this.cmdDelete.Appearance.Options.UseForeColor = true;
            this.cmdDelete.HelpText = "";
            this.cmdDelete.Location = new System.Drawing.Point(224, 277);
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Size = new System.Drawing.Size(100, 22);
            this.cmdDelete.TabIndex = 18;
            this.cmdDelete.Text = "Xóa";
            this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
            // 
            // txtLink
            // 
            this.txtLink.BackColor = System.Drawing.Color.Transparent;
            this.txtLink.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtLink.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtLink.HelpText = "";
            this.txtLink.LabelLength = 110;
            this.txtLink.LabelText = "Chọn file excel";
            this.txtLink.Location = new System.Drawing.Point(28, 33);
            this.txtLink.Name = "txtLink";
            this.txtLink.Size = new System.Drawing.Size(255, 21);
            this.txtLink.TabIndex = 24;
            this.txtLink.Text = "Chọn file excel";
            // 
            // btnBrowse
            // 
            this.btnBrowse.HelpText = "";
            this.btnBrowse.Location = new System.Drawing.Point(284, 32);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(40, 22);
            this.btnBrowse.TabIndex = 25;
            this.btnBrowse.Text = "...";
            this.btnBrowse.Click += new System.EventHandler(this.cmdIDBrowse_Click);
            // 
            // cmdCreateExcel
            // 
            this.cmdCreateExcel.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdCreateExcel.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdCreateExcel.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cmdCreateExcel.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdCreateExcel.Appearance.Options.UseBackColor = true;
            this.cmdCreateExcel.Appearance.Options.UseFont = true;
            this.cmdCreateExcel.Appearance.Options.UseForeColor = true;
            this.cmdCreateExcel.HelpText = "";
            this.cmdCreateExcel.Location = new System.Drawing.Point(10, 303);
            this.cmdCreateExcel.Name = "cmdCreateExcel";
            this.cmdCreateExcel.Size = new System.Drawing.Size(100, 22);
            this.cmdCreateExcel.TabIndex = 35;
            this.cmdCreateExcel.Text = "Tạo Excel";
            this.cmdCreateExcel.Click += new System.EventHandler(this.btnCreateFileExcel_Click);
            // 
            // cmdCopyCB
            // 
            this.cmdCopyCB.HelpText = "";
            this.cmdCopyCB.Location = new System.Drawing.Point(10, 33);
            this.cmdCopyCB.Name = "btnOpenFile";
            this.cmdCopyCB.Size = new System.Drawing.Size(12, 22);
            this.cmdCopyCB.TabIndex = 37;
            this.cmdCopyCB.Text = "...";
            this.cmdCopyCB.Click += new System.EventHandler(this.sbo_Click);
            // 
            // FrmExport_To_Excel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(674, 461);
            this.Controls.Add(this.groupCommand);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmExport_To_Excel";
            this.Text = "FrmExport_To_Excel";
            this.Controls.SetChildIndex(this.groupCommand, 0);
            this.Controls.SetChildIndex(this.groupGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palFill)).EndInit();
            this.palFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupCommand)).EndInit();
            this.groupCommand.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
