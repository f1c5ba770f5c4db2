/*
 * Shows, in a read-only grid, employee CV records imported from files the user picks, backed by an
 * Import_CV_Employee business object. The user picks files with the Import button (ToolBar_Import)
 * or through SelectRow. The FileOk handler copies the chosen paths into str_filenames. ImportFile
 * then walks them in turn: for each path it finds or adds a grid row and has Import_CV fill it. It
 * pulls the first picture out of the workbook through Excel interop and saves it as the employee
 * photo. Each row also gets a result message. On close, blGetData decides whether the form reports
 * OK or Cancel.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using Resources;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// Kế thừa lớp FrmDataList class dùng để nhập liệu
    /// </summary>
    public class FrmImport_CVEmployee_List : Base.Forms.FrmDataList
    {
        /// <summary>
        /// Lớp xử lý của ứng dụng
        /// </summary>
        private Import_CV_Employee _Import_CV_emp;

        /// <summary>
        /// Tạo đối tượng hộp thoại mở file
        /// </summary>
        private OpenFileDialog m_FileDialog;

        /// <summary>
        /// Tạo đối tượng hộp thoại chờ
        /// </summary>
        private WaitDialogForm _Wait = null;
        /// <summary>
        /// Set to true at the end of every ImportFile run and never reset in this form; OnClosed
        /// turns it into DialogResult.OK, otherwise Cancel.
        /// </summary>
        private bool blGetData = false;

        /// <summary>
        /// Holds the paths to import: the dialog's FileNames after FileOk, or an array built from
        /// one grid row by GridButtonClick.
        /// </summary>
        string[] str_filenames = null;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Created in InitializeComponent, placed on palBottom, and its Click is wired to
        /// ToolBar_Import.
        /// </summary>
        private GARRERIAButton btnImport;

        #region ***KHỞI TẠO ĐỐI TƯỢNG (Constructor)

        /// <summary>
        /// Khởi tạo đối tượng
        /// </summary>
        public FrmImport_CVEmployee_List()
        {
            // Only builds the controls; no grid columns are bound and no file dialog is created
            // here.
            InitializeComponent();
        }

        /// <summary>
        /// Khởi tạo đối tượng
        /// </summary>
        public FrmImport_CVEmployee_List(GARRERIAMain ftsmain)
            : base(ftsmain, StringTable.Get(8084), !GARRERIAConvert.ToBoolean("00"))
        {
            InitializeComponent();

            // BindGrid dereferences DataObject directly, so the business object must already exist
            // when this runs; columns are built before ConfigGrid and LoadLayout act on them.
            BindGrid();

            ConfigGrid();

            this.LoadLayout();

            // The dialog is created here, or by the Import button when another constructor was
            // used, so SelectRow depends on this one.
            m_FileDialog = new OpenFileDialog();

            // The default file name and the filter text both come from the string table.
            m_FileDialog.FileName = StringTable.Get(1762136);

            m_FileDialog.Filter = StringTable.Get(1762153);

            // Multiselect lets FileNames return several paths, and ImportFile imports each one in
            // turn.
            m_FileDialog.Multiselect = GARRERIAConvert.ToBoolean("01");

            //Khi bắt đầu chọn file để import
            m_FileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.OpenFileDialog_FileOk);

            // The grid is read-only because rows are filled only by importing files.
            grid.ViewGrid.OptionsBehavior.Editable = GARRERIAConvert.ToBoolean("0");
        }

        /// <summary>
        /// Khởi tạo đối tượng
        /// </summary>
        public FrmImport_CVEmployee_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val,
            bool allowempty)
            : base(ftsmain, ds, StringTable.Get(8084), condition, val, allowempty)
        {
            // This overload passes the dataset, condition and value to the base and calls
            // ConfigAction, but creates no file dialog; ToolBar_Import creates it on first use.
            InitializeComponent();

            BindGrid();

            ConfigGrid();

            this.ConfigAction();

            this.LoadLayout();
        }

        #endregion

        #region ***CÁC PHƯƠNG THỨC (Methods)

        #region ***THƯ VIỆN DÙNG CHUNG (Local Methods)

        /// <summary>
        /// Runs the base layout first, then hides the New, Edit and Choice toolbar items so records
        /// enter only through import.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

            this.ToolBar.NewVisible = BarItemVisibility.Never;

            this.ToolBar.EditVisible = BarItemVisibility.Never;

            this.ToolBar.ChoiceVisible = BarItemVisibility.Never;
        }

        /// <summary>
        /// Hàm khởi tạo dữ liệu cho đối lớp xử lý nếu chưa được khởi tạo
        /// </summary>
        public override void LoadData()
        {
            // Creates the business object only once, so later calls keep the existing table and
            // its rows. The base DataObject and the typed _Import_CV_emp refer to the same
            // instance, which ImportFile and ToolBar_Import rely on.
            if (_Import_CV_emp == null)
            {
                DataObject = new Import_CV_Employee(GARRERIAMain);
                this._Import_CV_emp = (Import_CV_Employee)DataObject;
            }
        }

        /// <summary>
        /// Hàm xây dựng Grid để hiển thị dữ liệu ra Form
        /// </summary>
        public override void BindGrid()
        {
            // Builds the grid from the business object's dataset and table; each following call
            // shapes one column from that object's field info.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            // The fixed-name identity fields become text columns with literal flags true and
            // false.
            grid.SetTextColumn(DataObject.GetFieldInfo("EMPLOYEE_CODE"), true, false);

            grid.SetTextColumn(DataObject.GetFieldInfo("EMPLOYEE_NAME"), true, false);

            grid.SetTextColumn(DataObject.GetFieldInfo("GENDER_ID"), true, false);
            // Birth and ID-issue dates use date columns, and the fields between them use text
            // columns.
            grid.SetDateColumn(DataObject.GetFieldInfo("BIRTH_DATE"));

            grid.SetTextColumn(DataObject.GetFieldInfo("BIRTH_ADDR"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("STATUS_ID"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("NATIONALITY_ID"), true, false);

            grid.SetTextColumn(DataObject.GetFieldInfo("ID_CARD"), true, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("ISSUED_DATE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("ISSUED_BY"), true, false);

            grid.SetTextColumn(DataObject.GetFieldInfo("MARITAL_STATUS"), true, false);

            // The remaining fields are named by string-table keys; each pair of flags is a
            // looked-up integer compared with zero, so any non-zero value means true.
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(49918)));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(49078)), IntConstants.Get(697296) != 0, IntConstants.Get(697300) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(50049)));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(49119)), IntConstants.Get(697304) != 0, IntConstants.Get(697308) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(50172)));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(49148)), IntConstants.Get(697312) != 0, IntConstants.Get(697316) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(49195)), IntConstants.Get(697320) != 0, IntConstants.Get(697324) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(49226)), IntConstants.Get(697328) != 0, IntConstants.Get(697332) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(49245)), IntConstants.Get(697336) != 0, IntConstants.Get(697340) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(49268)), IntConstants.Get(697344) != 0, IntConstants.Get(697348) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(49303)), IntConstants.Get(697352) != 0, IntConstants.Get(697356) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(49336)), IntConstants.Get(697360) != 0, IntConstants.Get(697364) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(49373)), IntConstants.Get(697368) != 0, IntConstants.Get(697372) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(49394)), IntConstants.Get(697376) != 0, IntConstants.Get(697380) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(45140)), IntConstants.Get(697384) != 0, IntConstants.Get(697388) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(49417)), IntConstants.Get(697392) != 0, IntConstants.Get(697396) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(49438)), IntConstants.Get(697400) != 0, IntConstants.Get(697404) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(49459)), IntConstants.Get(697408) != 0, IntConstants.Get(697412) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(49484)), IntConstants.Get(697416) != 0, IntConstants.Get(697420) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(49513)), IntConstants.Get(697424) != 0, IntConstants.Get(697428) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(49534)), IntConstants.Get(697432) != 0, IntConstants.Get(697436) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(49551)), IntConstants.Get(697440) != 0, IntConstants.Get(697444) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(364106)), IntConstants.Get(697448) != 0, IntConstants.Get(697452) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(612621)));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(612664)), IntConstants.Get(697456) != 0, IntConstants.Get(697460) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(181383)));
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(26092)));
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(181414)));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(612740)), IntConstants.Get(697464) != 0, IntConstants.Get(697468) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(612767)), IntConstants.Get(697472) != 0, IntConstants.Get(697476) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(300911)), IntConstants.Get(697480) != 0, IntConstants.Get(697484) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(612299)), IntConstants.Get(697488) != 0, IntConstants.Get(697492) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(5273)), IntConstants.Get(697496) != 0, IntConstants.Get(697500) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(398156)));
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(341725)));
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(125088)));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(25636)), IntConstants.Get(697504) != 0, IntConstants.Get(697508) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(25989)), IntConstants.Get(697512) != 0, IntConstants.Get(697516) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(286631)), IntConstants.Get(697520) != 0, IntConstants.Get(697524) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(422047)), IntConstants.Get(697528) != 0, IntConstants.Get(697532) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(422086)), IntConstants.Get(697536) != 0, IntConstants.Get(697540) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(612798)), IntConstants.Get(697544) != 0, IntConstants.Get(697548) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(612827)), IntConstants.Get(697552) != 0, IntConstants.Get(697556) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(612864)), IntConstants.Get(697560) != 0, IntConstants.Get(697564) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(8084)), IntConstants.Get(697568) != 0, IntConstants.Get(697572) != 0);
            // GridButtonClick reads this column from the focused row to learn which file the row
            // came from.
            grid.SetTextColumn(DataObject.GetFieldInfo("FILE_NAME"), IntConstants.Get(697576) != 0, IntConstants.Get(697580) != 0);

            // Numeric columns take their second argument as a plain integer from the constant
            // table, not as a flag.
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(783909)), IntConstants.Get(697584));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(1739276)), IntConstants.Get(697588));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(192981)), IntConstants.Get(697592));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(1739239)), IntConstants.Get(697596));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(1761785)), IntConstants.Get(697600));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(1761820)), IntConstants.Get(697604));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(47932)), IntConstants.Get(697608));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(142449)), IntConstants.Get(697612));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(237571)), IntConstants.Get(697616));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(1738911)), IntConstants.Get(697620));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(1739141)), IntConstants.Get(697624));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(1761837)), IntConstants.Get(697628));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(1761876)), IntConstants.Get(697632));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(1716374)), IntConstants.Get(697636));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(144265)), IntConstants.Get(697640));

            // These two button columns are told apart in GridButtonClick by column Name:
            // FILE_NAME_1 opens the file and FILE_NAME_2 re-imports it.
            grid.SetButton(DataObject.GetFieldInfo("FILE_NAME_1"), StringTable.Get(57613));
            grid.SetButton(DataObject.GetFieldInfo("FILE_NAME_2"), StringTable.Get(57613));

            // Binding runs last, after every column has been configured.
            grid.BindData();
        }

        /// <summary>
        /// Xử lý sự kiện khi ấn vào nút trên dòng của Grid
        /// </summary>
        public override void GridButtonClick(GARRERIADataGrid buttongrid, EditorButton button, int nrow, GridColumn ncol)
        {

            // Acts only on a real data row; a negative handle, such as no focus or a group row, is
            // ignored.
            if (((ColumnView)this.grid.ViewGrid).FocusedRowHandle >= 0)
            {
                // Get File name to open
                string fileName = ((ColumnView)this.grid.ViewGrid).GetFocusedRowCellValue("FILE_NAME").ToString();

                // Replaces any earlier file selection with an array holding only the focused row's
                // path, so a later import works on that file alone.
                string[] files = new string[IntConstants.Get(697648)];
                files[IntConstants.Get(697652)] = fileName;
                this.str_filenames = files;

                try
                {
                    // FILE_NAME_1 opens the file through Process.Start with the shell's default
                    // handler. FILE_NAME_2 re-imports it without clearing the table, and
                    // ImportFile updates the existing row found by path. Only GARRERIAException is
                    // caught here, so other exceptions leave the handler.
                    if (ncol.Name.ToString() == "FILE_NAME_1")
                    {
                        //Mở file
                        System.Diagnostics.Process objOpen = System.Diagnostics.Process.Start(fileName);
                    }
                    else if (ncol.Name.ToString() == "FILE_NAME_2")
                    {
                        this.ImportFile(str_filenames);
                    }
                }
                catch (GARRERIAException)
                {
                }

            }
        }

        #endregion

        #region ***THƯ VIỆN RIÊNG CHO CHỨC NĂNG IMPORT EXCEL (Modules Methods)
        private void ImportFile(string[] str_filenames)
        {
            // One wait dialog covers the whole batch, and its caption changes to each file's name
            // as that file is processed.
            _Wait = new WaitDialogForm("Import CV ......", this.GARRERIAMain.ResourceManager.GetLocalizedText("title", StringTable.Get(1723074)), new Size(300, 50));
            // Counts the files whose Import_CV call returned true; the total appears in the
            // closing message.
            int rowadd = 0;
            string msg = string.Empty;
            foreach (string v_str in str_filenames)
            {
                // Reset for each file so one file's message is never written into the next file's
                // row.
                msg = string.Empty;
                // Paths no longer than a length taken from the constant table are skipped without
                // a message.
                if (v_str.Length > IntConstants.Get(697672))
                {
                    string ext = Path.GetExtension(v_str);
                    string str_filename = string.Empty;
                    try
                    {
                        if (v_str.Trim() != string.Empty)
                        {
                            string key = string.Empty;
                            string picfilename = string.Empty;

                            // Finds the last occurrence of a separator character, then keeps the
                            // text after it up to the extension; the offsets in the Substring call
                            // also come from the constant table.
                            int pos = v_str.LastIndexOf((char)IntConstants.Get(697676));
                            str_filename = v_str.Substring(pos + IntConstants.Get(697680), v_str.Length - ext.Length - pos - IntConstants.Get(697684));

                            // Splits that base name on a single character; picfilename is filled
                            // only when the split gives exactly the expected count of parts,
                            // otherwise Import_CV receives an empty string.
                            char[] separators = new char[IntConstants.Get(697688)];
                            separators[IntConstants.Get(697692)] = (char)IntConstants.Get(697696);
                            string[] parts = str_filename.Split(separators);
                            if (parts.Length == IntConstants.Get(697700))
                            {
                                picfilename = parts[IntConstants.Get(697708)];
                            }

                            _Wait.SetCaption(str_filename);

                            // Rows.Find needs a primary key on the table and matches the full
                            // path, so re-importing the same file reuses its row instead of adding
                            // another.
                            DataRow currow = DataObject.DataTable.Rows.Find(v_str);

                            if (currow == null)
                                currow = DataObject.AddNew();

                            // Import_CV fills currow and returns key and msg by ref; only a true
                            // result runs the photo step and increments the counter.
                            if (_Import_CV_emp.Import_CV(v_str, ext, ref key, picfilename, ref msg, ref currow))
                            {
                                //LUU HINH
                                Hr_Employee_Images himg = new Hr_Employee_Images(GARRERIAMain, key);
                                // Opens the same file again in Excel and returns the bytes of the
                                // first picture found, or null.
                                himg.EMPLOYEE_PHOTO = GetBytesImages(v_str);
                                if (himg.EMPLOYEE_PHOTO != null)
                                {
                                    // The photo is saved only when bytes were found; the column
                                    // named after the upper-cased image table name gets 1 when
                                    // saved and 0 otherwise.
                                    himg.UpdateData();
                                    currow[himg.TableName.ToUpper()] = GARRERIAConvert.ToInt32("1");
                                }
                                else
                                    currow[himg.TableName.ToUpper()] = GARRERIAConvert.ToInt32("0");
                                currow.EndEdit();

                                rowadd = rowadd + 1;
                            }
                            // The message is written for every file, successful or not, so the
                            // grid shows each file's outcome.
                            currow[StringTable.Get(8084)] = msg;
                            currow.EndEdit();
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failing file closes the wait dialog and shows both an info message and
                        // the exception text. A fresh wait dialog is then created so the loop goes
                        // on with the next file. str_filename may still be empty if the failure
                        // came before it was set.
                        _Wait.Hide();
                        _Wait.Dispose();

                        this.Cursor = Cursors.Default;

                        //MessageBox thông báo import không thành công
                        GARRERIAMessageBox.ShowInfoMessage("Error when import data from (" + str_filename + StringTable.Get(1645871) + msg);

                        GARRERIAMessageBox.ShowErrorMessage(ex.ToString());

                        _Wait = new WaitDialogForm("Import CV ......", this.GARRERIAMain.ResourceManager.GetLocalizedText("title", StringTable.Get(1723074)), new Size(300, 50));
                    }
                }
            }

            // After the loop, the last wait dialog is closed and the cursor restored.
            _Wait.Hide();
            _Wait.Dispose();

            this.Cursor = Cursors.Default;

            // Set even when no file succeeded, so closing the form afterwards reports OK.
            blGetData = true;

            //MessageBox thông báo import thành công
            GARRERIAMessageBox.ShowInfoMessage("Tong so row import thanh cong la: " + rowadd.ToString() + StringTable.Get(33238));
        }
        /// <summary>
        /// Make new form tpye to edit data import
        /// </summary>
        /// <param name="tablename">Name table in databases</param>
        /// <returns>
        /// Form type
        /// </returns>
        public override Type GetFrmDicEditList(string tablename)
        {
            // Delegates the lookup of the edit-form type for the given table to GetTypeHRMDic.
            return Systems.GetTypeHRMDic.GetTypeEditList(tablename);
        }

        /// <summary>
        /// Sự kiện xảy ra khi kết thúc việc chọn file để import
        /// </summary>
        /// <param name="sender">
        /// đối tượng gửi nên sự kiện
        /// </param>
        /// <param name="e">
        /// Tham số
        /// </param>
        private void OpenFileDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // FileOk fires before ShowDialog returns OK, so the paths are stored before the
                // caller passes them to ImportFile. A cancelled dialog leaves the earlier paths in
                // place.
                str_filenames = m_FileDialog.FileNames;
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Lấy hình ảnh từ file
        /// </summary>
        /// <param name="xlsPath">đường đẫn file</param>
        private byte[] GetBytesImages(string xlsPath)
        {
            // Starts an Excel instance through COM interop; the finally block quits it and
            // releases every COM reference even when a picture is returned early.
            Microsoft.Office.Interop.Excel.Application ExcelObj = new Microsoft.Office.Interop.Excel.ApplicationClass();
            Microsoft.Office.Interop.Excel.Workbook theWorkbook = null;
            Microsoft.Office.Interop.Excel.Worksheet theWorkSheet = null;
            try
            {
                theWorkbook = ExcelObj.Workbooks.Open(xlsPath, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                ExcelObj.Visible = true;
                // Excel's Worksheets collection is 1-based, hence the start at 1; the loop step
                // comes from the constant table.
                for (int i = 1; i <= theWorkbook.Worksheets.Count; i += IntConstants.Get(697768))
                {
                    theWorkSheet = ((Microsoft.Office.Interop.Excel.Worksheet)theWorkbook.Worksheets[i]);
                    // Pictures may be null or empty on a sheet; either case moves on to the next
                    // sheet.
                    Microsoft.Office.Interop.Excel.Pictures thePictures = ((Microsoft.Office.Interop.Excel.Pictures)theWorkSheet.Pictures(System.Reflection.Missing.Value));
                    if (thePictures != null)  //THE EXCEL SHEET CONTAIN THE PICTURES
                    {
                        if (thePictures.Count > 0)
                        {
                            //THIS IS BECAUSE THERE IS PICTURE ON THE WORKBOOK!! FETCHING 1'ST PICTURE..THERE MIGHT BE MORE THAN 1'S PICTURE SETUP...

                            object theObj = thePictures.CopyPicture(Microsoft.Office.Interop.Excel.XlPictureAppearance.xlScreen, Microsoft.Office.Interop.Excel.XlCopyPictureFormat.xlBitmap);
                            //Returns true or false, depeneding on whether or not a graphic or OLE Object is present
                            if (System.Windows.Forms.Clipboard.ContainsImage())
                            {
                                // CopyPicture puts the pictures on the Windows clipboard as a
                                // bitmap, and the image is read back from there. Clipboard access
                                // needs an STA thread, which the form's event handlers provide.
                                // The image is then converted to bytes with ImageConverter.
                                System.Drawing.Image img = System.Windows.Forms.Clipboard.GetImage();
                                var converter = new System.Drawing.ImageConverter();
                                return (byte[])converter.ConvertTo(img, typeof(byte[]));
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The caught exception is rethrown as is, so callers see the original exception
                // type after the finally block has cleaned up.
                throw e;
            }
            finally
            {
                if (theWorkbook != null)
                {
                    // The workbook is saved back to its path before closing, and Excel is quit
                    // even when the method returns early from inside the try.
                    theWorkbook.Save();
                    theWorkbook.Close();
                }
                ExcelObj.Quit();

                // COM objects are released in order: worksheet, workbook, then application.
                // theWorkSheet refers only to the last sheet visited.
                releaseObject(theWorkSheet);
                releaseObject(theWorkbook);
                releaseObject(ExcelObj);
            }
            // Reached when no sheet has a picture or the clipboard holds no image after copying.
            return null;
        }

        /// <summary>
        /// Release all 
        /// </summary>
        public void releaseObject(object obj)
        {
            // ReleaseComObject lowers the runtime wrapper's reference count, and the count it
            // returns is not used. Setting obj to null only clears the local parameter.
            try
            {
                if (obj != null)
                {
                    int refCountToDelete = Marshal.ReleaseComObject(obj);
                }
                obj = null;
            }
            catch (Exception ex)
            {
                obj = null;
                // A release failure is rethrown as a new Exception whose message embeds the
                // original exception text.
                throw new Exception("Exception Occurred while Releasing object: " + ex.ToString());
            }
            finally
            {
                // Runs on every call, so each GetBytesImages call forces three garbage
                // collections.
                GC.Collect();
            }
        }
        #endregion
        #endregion

        #region Cac phuong thuc tu component

        /// <summary>
        /// Close Form
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            // DialogResult is set before the base OnClosed runs, so a caller that opened this form
            // as a dialog sees OK only after at least one import pass.
            if (blGetData)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
            }
            base.OnClosed(e);
        }

        /// <summary>
        /// Nhấn vào nút Import
        /// </summary>
        /// <param name="sender">
        /// Đối tượng gửi đến
        /// </param>
        /// <param name="e">
        /// Tham số
        /// </param>
        private void ToolBar_Import(object sender, EventArgs e)
        {
            // Forms built by the parameterless or third constructor have no dialog yet, so it is
            // created here with the same settings as in the second constructor.
            if (m_FileDialog == null)
            {
                m_FileDialog = new OpenFileDialog();
                m_FileDialog.FileName = StringTable.Get(1762136);
                m_FileDialog.Filter = StringTable.Get(1762153);
                m_FileDialog.Multiselect = GARRERIAConvert.ToBoolean("01");
                m_FileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.OpenFileDialog_FileOk);
            }
            if (m_FileDialog.ShowDialog() == DialogResult.OK)
            {
                // Clears the previous results before a new batch, so the grid shows only the files
                // just chosen. SelectRow does not clear, so its rows are added to or update the
                // existing ones.
                if (this._Import_CV_emp.DataTable != null)
                {
                    this._Import_CV_emp.DataTable.Clear();
                }
                this.ImportFile(str_filenames);
            }
        }

        /// <summary>
        /// Hàm xử lý sự kiện khi chọn một dòng trên Grid
        /// </summary>
        protected override void SelectRow()
        {
            // Reopens the file dialog and imports into the current table; it relies on
            // m_FileDialog already existing.
            if (m_FileDialog.ShowDialog() == DialogResult.OK)
            {
                this.ImportFile(str_filenames);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes only the designer container when disposing; the base class releases
            // everything else.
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
        /// Designer layout: the inherited panels get positions and sizes, btnImport is added to
        /// palBottom with its Click wired to ToolBar_Import, and layout is suspended and resumed
        /// around these changes.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmImport_CVEmployee_List));
            this.btnImport = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = IntConstants.Get(697772) != 0;
            this.palMain.Location = new System.Drawing.Point(IntConstants.Get(697776), IntConstants.Get(697780));
            this.palMain.Size = new System.Drawing.Size(IntConstants.Get(697784), IntConstants.Get(697788));
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(IntConstants.Get(697792), IntConstants.Get(697796));
            // 
            // palBottom
            // 
            this.palBottom.Controls.Add(this.btnImport);
            this.palBottom.Dock = (DockStyle)IntConstants.Get(697800);
            this.palBottom.Location = new System.Drawing.Point(IntConstants.Get(697804), IntConstants.Get(697808));
            this.palBottom.Size = new System.Drawing.Size(IntConstants.Get(697812), IntConstants.Get(697816));
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(IntConstants.Get(697820), IntConstants.Get(697824));
            this.palRight.Size = new System.Drawing.Size(IntConstants.Get(697828), IntConstants.Get(697832));
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(IntConstants.Get(697836), IntConstants.Get(697840));
            this.splitRight.Size = new System.Drawing.Size(IntConstants.Get(697844), IntConstants.Get(697848));
            // 
            // btnImport
            // 
            this.btnImport.Dock = (DockStyle)IntConstants.Get(697852);
            this.btnImport.HelpText = "";
            this.btnImport.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(61647))));
            this.btnImport.Location = new System.Drawing.Point(IntConstants.Get(697856), IntConstants.Get(697860));
            this.btnImport.Name = StringTable.Get(61682);
            this.btnImport.Size = new System.Drawing.Size(IntConstants.Get(697864), IntConstants.Get(697868));
            this.btnImport.TabIndex = IntConstants.Get(697872);
            this.btnImport.Text = StringTable.Get(1761957);
            this.btnImport.ToolTip = StringTable.Get(1761984);
            this.btnImport.Click += new System.EventHandler(this.ToolBar_Import);
            // 
            // FrmImport_CVEmployee_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.FloatResources(697876), IntConstants.FloatResources(697880));
            this.AutoScaleMode = (AutoScaleMode)IntConstants.Get(697884);
            this.ClientSize = new System.Drawing.Size(IntConstants.Get(697888), IntConstants.Get(697892));
            this.Name = StringTable.Get(1762085);
            this.Text = StringTable.Get(1762085);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(IntConstants.Get(697896) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(IntConstants.Get(697900) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(IntConstants.Get(697904) != 0);
        }

        #endregion
    }

}
