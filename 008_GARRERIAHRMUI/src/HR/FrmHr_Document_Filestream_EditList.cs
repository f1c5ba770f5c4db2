/*
 * Shows HR document records in an editable grid and moves each record's file between the local
 * disk and a configured store. Each constructor stores the filter values in fields, builds the
 * grid and loads data. The first constructor also adds a document-class tree and a period and date
 * filter. LoadData reads two system flags that choose the store for every Upload, Download and
 * View click: the document API when the SVN flag is on, otherwise FTP when the FTP flag is on,
 * otherwise the LAN manager. The location each store returns is written to the row's
 * Folder_Document column, and later downloads and views read it back from there. Files that View
 * copies into a dated local folder are recorded, and the form deletes them when it closes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness;
using System.Net;
using System.IO;
using Newtonsoft.Json;
using System.Collections;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.ShareUI.HRM;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// Edit-list form over Hr_Document_Filestream data, with grid-button, tree-focus and lookup
    /// overrides layered on the FrmDataEditList base.
    /// </summary>
    public class FrmHr_Document_Filestream_EditList: FrmDataEditList
    {
        /// <summary>
        /// Typed handle to the same object as DataObject. LoadData creates it on first use and
        /// afterwards pushes the filter fields into it before reloading.
        /// </summary>
        public Hr_Document_Filestream mHr_Document_Filestream;
        #region Field  
        /// <summary>
        /// Storage flags are refreshed on every LoadData call. In each button handler the SVN test
        /// comes first, so the FTP flag matters only when SVN is off or no API client exists.
        /// </summary>
        private bool _Config_Document_FTP = false;
        private bool _Config_Document_SVN = false;
        /// <summary>
        /// Document API client. It is created and given connection info only when the SVN flag is
        /// on, which is why every use also checks it for null.
        /// </summary>
        MIRORIADocumentAPI _miroRiaCloud;
        /// <summary>
        /// An empty value means the list is not limited to one employee. LayoutGrid then leaves
        /// Doc_Date and Doc_Name editable.
        /// </summary>
        string _employee_id = string.Empty;
        private System.ComponentModel.IContainer components;
        private GARRERIADateCom LastDayCom;
        private GARRERIADateCom FirstDayCom;
        private GARRERIASingleComboCom LastestPayrollPeriodCom;
        private GARRERIAButton ReportButton;
        string _id_document = string.Empty;
        string _document_name = string.Empty;
        string _document_class_id = string.Empty;
        string _tbl_name = string.Empty;
        /// <summary>
        /// A non-empty value makes LoadData parse it with Guid.Parse and load by that key. Any text
        /// that is not a GUID throws FormatException there.
        /// </summary>
        string _fr_key = string.Empty;
        /// <summary>
        /// Both keys are cleared and then refilled from the focused tree node in
        /// FocusedNodeChanged.
        /// </summary>
        string _mast_key = string.Empty;
        string _node_key  = string.Empty;
        
        /// <summary>
        /// Date range copied into Day_start/Day_end on the data object. It starts at today and
        /// changes through the date constructor or the period combo.
        /// </summary>
        DateTime _fromdate = DateTime.Today;
        DateTime _todate = DateTime.Today;
        /// <summary>
        /// When true, UpdateRecord saves through the data object directly instead of calling the
        /// base save path.
        /// </summary>
        private bool _isTab;
        /// <summary>
        /// Full local paths of files copied for viewing. The FormClosed handler deletes each one.
        /// </summary>
        ArrayList tempFileLink = new ArrayList();
        private string _pr_org_id = string.Empty;
        #endregion
        #region Initialization
        /// <summary>
        /// Parameterless form for designer support. It only builds the controls and loads no data.
        /// </summary>
        public FrmHr_Document_Filestream_EditList()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Tree-mode constructor. InitializeComponent must run before loadPayroll_Period and the
        /// date editors are touched, because it creates those controls. The tree is bound before
        /// the grid and its first node is focused afterwards.
        /// </summary>
        public FrmHr_Document_Filestream_EditList(GARRERIAMain ftsmain): base(ftsmain)
        {
            //Init variable
            _employee_id = string.Empty;
            _id_document = string.Empty;
            _document_name = string.Empty;
            _document_class_id = string.Empty;
            _tbl_name = string.Empty;
            _fr_key = string.Empty;
            _mast_key = string.Empty;
            _node_key = string.Empty;
            _fromdate = DateTime.Today;
            _todate = DateTime.Today;
            tempFileLink = new ArrayList();
            _pr_org_id = string.Empty;
            

            // The grid and the tree are linked on Document_Class_ID, and Parent_Document_Class_ID
            // gives the tree its hierarchy.
            this.RelTreeListIdField = "Document_Class_ID";
            this.RelGridIdField = "Document_Class_ID";
            this.ParentRelGridIdField = "Parent_Document_Class_ID";

            InitializeComponent();
            this.Name = "HR_Document_Filestream";
            // Selects the period that covers today, then shows the same start and end in the two
            // date editors.
            loadPayroll_Period(_fromdate, _todate);
            FirstDayCom.DateTime.EditValue = _fromdate;
            LastDayCom.DateTime.EditValue = _todate;
            ShowTreeList = true;
            BindTreeList();
            BindGrid();
            ConfigGrid();
            ConfigTreeList();
            // When the tree has any nodes, the first one becomes the current class. An empty tree
            // leaves no node focused.
            if (this.treeList.Nodes.Count > 0)
                this.treeList.SetFocusedNode(this.treeList.Nodes[0]);

            ShowTextFooter = true;
            LoadLayout();
            
        }
        /// <summary>
        /// Constructor for one document context with no tree. The parameter named _fr_key hides the
        /// field, so the field is reached through this.
        /// </summary>
        public FrmHr_Document_Filestream_EditList(GARRERIAMain ftsmain, string employee_id, string document_id, string document_name, string document_class_id, string tbl_name, string _fr_key = "", string pr_org_id = ""): base(ftsmain)
        {
            // Init variable
            _employee_id = string.Empty;
            _id_document = string.Empty;
            _document_name = string.Empty;
            _document_class_id = string.Empty;
            _tbl_name = string.Empty;
            this._fr_key = string.Empty;
            _mast_key = string.Empty;
            _node_key = string.Empty;
            _fromdate = DateTime.Today;
            _todate = DateTime.Today;
            tempFileLink = new ArrayList();
            _pr_org_id = string.Empty;

            InitializeComponent();
            _employee_id = employee_id;
            _id_document = document_id;
            _document_name = document_name;
            _document_class_id = document_class_id;
            _tbl_name = tbl_name;

            _pr_org_id = pr_org_id;
            // Copies the parameter into the field. An empty value keeps LoadData on its plain load
            // path.
            this._fr_key = _fr_key;

            BindGrid();
            LoadData();

            ShowTextFooter = true;
            ConfigGrid();
            LoadLayout();
        }
        /// <summary>
        /// Employee-only constructor used when the form is hosted as a tab. isTab switches
        /// UpdateRecord to the direct save path.
        /// </summary>
        public FrmHr_Document_Filestream_EditList(GARRERIAMain ftsmain, string employee_id, bool isTab) : base(ftsmain)
        {
            // Init variable
            _employee_id = string.Empty;
            _id_document = string.Empty;
            _document_name = string.Empty;
            _document_class_id = string.Empty;
            _tbl_name = string.Empty;
            _fr_key = string.Empty;
            _mast_key = string.Empty;
            _node_key = string.Empty;
            _fromdate = DateTime.Today;
            _todate = DateTime.Today;
            tempFileLink = new ArrayList();
            _pr_org_id = string.Empty;

            InitializeComponent();
            _employee_id = employee_id;
            _isTab = isTab;
           
            this._fr_key = this._fr_key;

            BindGrid();
            LoadData();

            ShowTextFooter = true;
            ConfigGrid();
            LoadLayout();
        }
        /// <summary>
        /// Same as the document-context constructor, but it also takes a date range that replaces
        /// the today defaults.
        /// </summary>
        public FrmHr_Document_Filestream_EditList(GARRERIAMain ftsmain, string employee_id, string document_id, string document_name, string document_class_id, string tbl_name, DateTime dayStart, DateTime dayEnd, string _fr_key = "", string pr_org_id = "") : base(ftsmain)
        {
            //Init variable
            _employee_id = string.Empty;
            _id_document = string.Empty;
            _document_name = string.Empty;
            _document_class_id = string.Empty;
            _tbl_name = string.Empty;
            this._fr_key = string.Empty;
            _mast_key = string.Empty;
            _node_key = string.Empty;
            _fromdate = DateTime.Today;
            _todate = DateTime.Today;
            tempFileLink = new ArrayList();
            _pr_org_id = string.Empty;

            InitializeComponent();
            _employee_id = employee_id;
            _id_document = document_id;
            _document_name = document_name;
            _document_class_id = document_class_id;
            _tbl_name = tbl_name;
            _pr_org_id = pr_org_id;
            _fromdate = dayStart;
            _todate = dayEnd;
            // The key field is overwritten only by a non-empty argument, so an empty argument
            // keeps the empty default.
            if (_fr_key != string.Empty) this._fr_key = _fr_key;

            BindGrid();
            LoadData();

            ShowTextFooter = true;
            ConfigGrid();
            LoadLayout();
        }
        #endregion
        #region Load Data
        /// <summary>
        /// Folder or subfolder name passed to all three stores and used in local paths. Changing it
        /// moves every new upload and breaks lookups of earlier ones.
        /// </summary>
        public string getDirectory()
        {
            return "HR_FILE_STREAM";
        }
        private string getFTPServer()
        {
            return GARRERIAMain.SystemVars["FTP_ADDRESS"].ToString();
        }
        private string getFTPUser()
        {
            return GARRERIAMain.SystemVars["FTP_USER"].ToString();
        }
        /// <summary>
        /// The stored FTP password value is passed through Functions.Decrypt before use. The same
        /// credentials are also handed to the LAN manager.
        /// </summary>
        private string getFTPPassword()
        {
            return Functions.Decrypt(GARRERIAMain.SystemVars["FTP_PASSWORD"].ToString());
        }
        /// <summary>
        /// Convert.ToBoolean accepts a bool or "True"/"False" text and returns false for null.
        /// </summary>
        private bool isFTLS()
        {
            return Convert.ToBoolean(GARRERIAMain.SystemVars["FTP_FTLS"]);
        }

        /// <summary>
        /// On the first call it only creates the data object. On later calls it copies the
        /// employee, document, table, organisation and date filters into it and reloads, by Fr_Key
        /// when that is set. Both paths then re-read the storage flags.
        /// </summary>
        public override void LoadData()
        {
            if (mHr_Document_Filestream == null)
            {
                DataObject = new Hr_Document_Filestream(this.GARRERIAMain, true);
                mHr_Document_Filestream = (Hr_Document_Filestream)DataObject;
            }
            else
            {
                mHr_Document_Filestream.Employee_ID = _employee_id;
                mHr_Document_Filestream.Document_ID = _id_document;
                mHr_Document_Filestream.Document_Name = _document_name;
                mHr_Document_Filestream.Tbl_Name = _tbl_name;
                mHr_Document_Filestream.Pr_Org_ID = _pr_org_id;
               
                mHr_Document_Filestream.Day_start = _fromdate;
                mHr_Document_Filestream.Day_end = _todate;

                // A key turns the load into a single keyed lookup instead of the filtered load.
                if (_fr_key != string.Empty)
                {
                    mHr_Document_Filestream.Fr_Key = Guid.Parse(_fr_key);
                    mHr_Document_Filestream.LoadDataByFrkey(mHr_Document_Filestream.Fr_Key);
                }
                else
                    mHr_Document_Filestream.LoadData();
            }
            // Convert.ToBoolean returns false for a null system value, so a missing setting means
            // that store is off.
            _Config_Document_FTP = Convert.ToBoolean(GARRERIAMain.SystemVars["CONFIG_DOCUMENT_FTP"]);
            _Config_Document_SVN = Convert.ToBoolean(GARRERIAMain.SystemVars["CONFIG_DOCUMENT_SVN"]);
            // A new client is built each time the SVN flag is read as on. When the flag is off,
            // any client from an earlier call is kept.
            if (_Config_Document_SVN)
            {
                _miroRiaCloud = new MIRORIADocumentAPI();
                _miroRiaCloud.SetConnectionInfo(this.GARRERIAMain);
            }
        }

        /// <summary>
        /// Fills the period combo and selects the first period whose range contains
        /// FirstDay..LastDay, or index 0 when none does. Example: with periods 1–31 Jan and 1–28
        /// Feb and the range 10 Feb..10 Feb, January fails DayEnd &gt;= LastDay and February
        /// matches, so index 1 is selected.
        /// </summary>
        private void loadPayroll_Period(DateTime FirstDay, DateTime LastDay)
        {
            ArrayList period = ReportPeriod.LoadReportPeriod(GARRERIAMain);
            LastestPayrollPeriodCom.Set(period);
            LastestPayrollPeriodCom.ComboBox.SelectedIndex = 0;
            // Walks the periods in the order LoadReportPeriod returned them, so when periods
            // overlap the earlier one in the list wins.
            for (int i = 0; i < LastestPayrollPeriodCom.ComboBox.Properties.Items.Count; i++)
            {
                ReportPeriod _repperiod = (ReportPeriod)LastestPayrollPeriodCom.ComboBox.Properties.Items[i];
                if (_repperiod.DayStart <= FirstDay)
                {
                    if (_repperiod.DayEnd >= LastDay)
                    {
                        LastestPayrollPeriodCom.ComboBox.SelectedIndex = i;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Saves the grid. Only GARRERIAException is caught and passed to the exception manager, so
        /// any other exception reaches the caller.
        /// </summary>
        public override void UpdateRecord()
        {

            try
            {
                if (_isTab == false)
                {
                    base.UpdateRecord();
                }
                else
                {
                    // In tab mode the pending cell edit is committed first, so the required-column
                    // check and UpdateData see the value the user just typed.
                    this.EndEdit();
                    this.CheckGridRequire(this.grid);
                    mHr_Document_Filestream.UpdateData();
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion
        /// <summary>
        /// Creates the grid columns from the data object's field info and then binds the data. All
        /// column setup must come before BindData.
        /// </summary>
        public void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            grid.SetTextColumn(DataObject.GetFieldInfo("Hr_Document_Filestream_ID"), false, false);
            // The employee column is a multi-column combo over the dtEmployee table in the same
            // DataSet, showing code, name, department and position, and stores Employee_ID.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Employee_ID"),DataObject.DataSet.Tables["dtEmployee"], "kcode,fName,sNameDep,sNamePos",  "Employee_ID", ComboComType.NameOnly, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Doc_Name"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("Doc_No"), true, true);

            if (Tools.Conversion.cStr(_employee_id) != string.Empty)
            {
                grid.SetDateTimeColumn(DataObject.GetFieldInfo("Doc_Date"), "dd/MM/yyyy");
            }
            else
            {
                grid.SetDateTimeColumn(DataObject.GetFieldInfo("Doc_Date"), "dd/MM/yyyy");
            }

            grid.SetDateTimeColumn(DataObject.GetFieldInfo("Upd_Date_Document"), "dd/MM/yyyy");
            grid.SetTextColumn(DataObject.GetFieldInfo("Document_Class_ID"), true, false);
            // Table-name column offers the list from HR_Table_Name. LayoutGrid makes it read-only.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Tbl_Name"), HR_Table_Name.GetComBoList(this.GARRERIAMain));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Length_File"), 4);
            grid.SetTextColumn(DataObject.GetFieldInfo("Upload_Name"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Folder_Document"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Document_Extention"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("UserName"), true, false);
        
            grid.SetCheckColumn(DataObject.GetFieldInfo("Is_Complete"));

            // These three field names are the keys that GridButtonClick compares against
            // ncol.FieldName. Renaming a column here means changing that method as well.
            grid.SetButton(DataObject.GetFieldInfo("ButtonUpload"), "ButtonUpload");
            grid.SetButton(DataObject.GetFieldInfo("ButtonDownLoad"), "ButtonDownLoad");
            grid.SetButton(DataObject.GetFieldInfo("ButtonView"), "ButtonView");
            // Turns the class id column into a lookup text box, which GridTextBoxLookup serves
            // from the class tree table.
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("Document_Class_ID"));

            grid.SetTextColumn(DataObject.GetFieldInfo("Document_Class_Name"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Parent_Document_Class_ID"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Mast_Key"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Field_Name"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Fr_Key"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Tbl_Key"), false, false);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("Tr_Date"),"dd/MM/yyyy");
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("Upd_Date"), "dd/MM/yyyy");
            grid.BindData();
        }

        /// <summary>
        /// Runs the base focus logic, then keeps the focused class id in _mast_key and its parent
        /// id in _node_key. Both are blanked first, so a failure in the base call leaves them empty
        /// instead of stale.
        /// </summary>
        public override void FocusedNodeChanged(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            try
            {
                _mast_key = string.Empty;
                _node_key = string.Empty;

                base.FocusedNodeChanged(node);
                _mast_key = ((DataRowView)this.TreeList.GetDataRecordByNode(node))[this.RelTreeListIdField].ToString();
                _node_key = ((DataRowView)this.TreeList.GetDataRecordByNode(node))[this.ParentRelGridIdField].ToString();
                // Indicator width follows the current row count, so the row-number column fits the
                // rows shown after the focus change.
                this.grid.SetIndicatorWidth(this.grid.ViewGrid.RowCount);
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Builds a self-referencing tree from the HR_Document_Class table: each row's
        /// Parent_Document_Class_ID points at another row's Document_Class_ID.
        /// </summary>
        public override void BindTreeList()
        {
            treeList.CreateTreeList(DataObject.DataSet.Tables["HR_Document_Class"], "Document_Class_ID", "Parent_Document_Class_ID");
            treeList.SetTextColumn(DataObject.GetFieldInfo("Document_Class_ID"), true);
            treeList.SetTextColumn(DataObject.GetFieldInfo("Parent_Document_Class_ID"), false);
            treeList.SetTextColumn(DataObject.GetFieldInfo("Document_Class_Name"), true);
            treeList.BindData();
        }
        /// <summary>
        /// Runs after the base layout so these AllowEdit settings override it. Only the class id
        /// stays editable among these columns, plus Doc_Date and Doc_Name when no employee filter
        /// is set.
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            grid.ViewGrid.Columns["Hr_Document_Filestream_ID"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["Doc_Date"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["Upd_Date_Document"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["Document_Class_ID"].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns["Doc_Name"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["Document_Extention"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["Tbl_Name"].OptionsColumn.AllowEdit = false;

            if (_employee_id == string.Empty)
            {
                grid.ViewGrid.Columns["Doc_Date"].OptionsColumn.AllowEdit = true;
                grid.ViewGrid.Columns["Doc_Name"].OptionsColumn.AllowEdit = true;
            }
        }

        /// <summary>
        /// ImageConverter returns the image's encoded bytes as a byte array.
        /// </summary>
        public byte[] imageToByteArray(Image imageIn)
        {
            ImageConverter converter = new ImageConverter();
            return (byte[])converter.ConvertTo(imageIn, typeof(System.Byte[]));
        }

        #region Grid Button
        /// <summary>
        /// Dispatches on the clicked column's FieldName. Upload and Download each use one store,
        /// chosen in the order document API, then FTP, then LAN. View uses the same order. Any
        /// exception is shown with its full text and then rethrown to the grid.
        /// </summary>
        public override void GridButtonClick(GARRERIADataGrid buttongrid, DevExpress.XtraEditors.Controls.EditorButton button, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
        {
            try
            {
                
                    string filename,extension;
                    if (ncol.FieldName.ToString() == "ButtonUpload")
                    {
                        filename = string.Empty;

                        // The filter allows any file type. An extension check happens only when
                        // downloading or viewing.
                        var dialog = new OpenFileDialog();
                        dialog.Filter = "All Files (*.*)|*.*";
                        dialog.FilterIndex = 1;

                        DialogResult result = dialog.ShowDialog();

                        int intFileExtensionsMaxSize;
                        int AllFileMaxSize;

                        // TryParse leaves 0 when the setting is blank or not a number. Zero is
                        // then replaced by 104857600 bytes, which is 100 × 1024 × 1024, or 100
                        // MiB.
                        int.TryParse(this.GARRERIAMain.SystemVars["FILE_EXTENSIONS_MAX_SIZE"].ToString().Trim(), out intFileExtensionsMaxSize);
                        if (intFileExtensionsMaxSize == 0)
                        {
                            intFileExtensionsMaxSize = 104857600;
                        }

                        int.TryParse(this.GARRERIAMain.SystemVars["FILE_MAX_SIZE"].ToString().Trim(), out AllFileMaxSize);
                        if (AllFileMaxSize == 0)
                        {
                            AllFileMaxSize = 104857600;
                        }

                        // Cancelling the dialog writes nothing to the row.
                        if (result == DialogResult.OK)
                        {
                            // Document API upload. The row is changed only when UploadFile returns
                            // true, and the returned URL becomes Folder_Document. Here Upload_Name
                            // keeps its extension, for example "report.pdf".
                            if(_Config_Document_SVN && _miroRiaCloud != null)
                            {
                                String url = string.Empty;

                                if (_miroRiaCloud.UploadFile(dialog.FileName, getDirectory(), out url, "") == true)
                                {

                                    extension = Path.GetExtension(dialog.FileName);
                                    FileInfo fi = new FileInfo(dialog.FileName);
                                    grid.SetValue(nrow, "Document_Extention", extension.ToString());
                                    grid.SetValue(nrow, "Upd_Date_Document", DateTime.Now);
                                    grid.SetValue(nrow, "Upload_Name", fi.Name.ToString());
                                    grid.SetValue(nrow, "Folder_Document", url);
                                }
                            }
                            else if (_Config_Document_FTP)/*CHECK 'UPLOAD BẰNG FTP HAY LƯU TRÊN ĐĨA' CHO PHÉP UP BẰNG FTP*/
                            {/*UPLOAD BẰNG FTP*/
                                extension = Path.GetExtension(dialog.FileName);
                                FileInfo fi2 = new FileInfo(dialog.FileName);
                                string ftpPath = string.Empty;

                                // A local DATA\<year>\HR_FILE_STREAM folder under the application
                                // path is created before the FTP upload. CreateDirectory does
                                // nothing when the folder already exists.
                                string year = DateTime.Now.ToString("yyyy");

                                string pathserver = Functions.GetPathName() + @"\DATA";
                                string fullPath = string.Format(@"{0}\{1}\{2}", pathserver, year, getDirectory());

                                DirectoryInfo di = Directory.CreateDirectory(fullPath);

                                // A fresh GUID goes with each upload. The path the FTP helper
                                // returns is what later downloads and views use to find the file.
                                Guid myGuide = Guid.NewGuid();
                                string str = Path.Combine(fullPath, Path.GetFileName(dialog.FileName));
                                ftpPath = FTP_ManagerBase.Upload(string.Format(@"ftp://{0}/{1}", getFTPServer(), getDirectory()), dialog.FileName, getFTPUser(), getFTPPassword(), isFTLS(), myGuide, "");

                                grid.SetValue(nrow, "Document_Extention", extension);
                                grid.SetValue(nrow, "Upd_Date_Document", DateTime.Now);
                                // Removes the folder and the extension to get the stored name.
                                // Example: "C:\docs\cv.final.pdf" gives startIndex 7 and length 20
                                // with a 4-character extension, so Substring(8, 8) is "cv.final".
                                // A file with no extension keeps its whole name.
                                var startIndex = dialog.FileName.LastIndexOf(@"\");
                                var trimmed = dialog.FileName.Substring(startIndex + 1, dialog.FileName.Length - extension.Length - startIndex - 1);
                                grid.SetValue(nrow, "Upload_Name", trimmed);
                                grid.SetValue(nrow, "Folder_Document", ftpPath);

                            }
                            else if(_Config_Document_FTP == false)/*UPLOAD BẰNG FILE TRÊN ĐĨA*/
                            {
                                string url = string.Empty;

                                extension = Path.GetExtension(dialog.FileName);
                                FileInfo fi2 = new FileInfo(dialog.FileName);

                                url = new Lan_Manager.Lan_ManagerBase(getDirectory(), dialog.FileName, getFTPServer(), getFTPUser(), getFTPPassword()).FileUpload();

                                grid.SetValue(nrow, "Document_Extention", extension);
                                grid.SetValue(nrow, "Upd_Date_Document", DateTime.Now);
                                var startIndex = dialog.FileName.LastIndexOf(@"\");
                                var trimmed = dialog.FileName.Substring(startIndex + 1, dialog.FileName.Length - extension.Length - startIndex - 1);
                                grid.SetValue(nrow, "Upload_Name", trimmed);
                                grid.SetValue(nrow, "Folder_Document", url);
                            }
                            else
                            {
                                FileInfo fi2 = new FileInfo(dialog.FileName);
                                extension = Path.GetExtension(dialog.FileName);
                                try
                                {
                                    using (FileStream fsReader = File.OpenRead(dialog.FileName))
                                    {
                                        if (extension == ".bmp" || extension == ".jpg" ||
                                           extension == ".gif" || extension == ".png")
                                        {
                                            if (fsReader.Length >= intFileExtensionsMaxSize)
                                            {
                                                GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize("Size of file too large"));
                                            }
                                        }
                                        else
                                        {
                                            if (fsReader.Length >= AllFileMaxSize)
                                            {
                                                GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize("Size of file too large"));
                                            }
                                            else
                                            {
                                                byte[] btFile = new byte[(int)fsReader.Length];
                                                int numBytesRead = fsReader.Read(btFile, 0, Convert.ToInt32(fsReader.Length));

                                                mHr_Document_Filestream.Row_index = nrow;
                                                mHr_Document_Filestream.VALUE_BYTE = btFile;
                                                mHr_Document_Filestream.Row_index = -1;

                                                grid.SetValue(nrow, "Document_Extention", extension);
                                                grid.SetValue(nrow, "Upd_Date_Document", DateTime.Now);
                                                var startIndex = dialog.FileName.LastIndexOf(@"\");
                                                var trimmed = dialog.FileName.Substring(startIndex + 1, dialog.FileName.Length - extension.Length - startIndex - 1);
                                                grid.SetValue(nrow, "Upload_Name", trimmed);
                                            }
                                        }
                                    }
                                }

                                catch (Exception ex)
                                {
                                    GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
                                    throw;
                                }
                            }
                        }

                    }
                    else if (ncol.FieldName.ToString() == "ButtonDownLoad")
                    {
                        // Download reads the row's stored extension, its location and its upload
                        // name, which is used as the default save name.
                        string document_name = string.Empty;
                        string downloaduploadname = string.Empty;
                        string urlsourceFIMS = string.Empty;

                        document_name = grid.GetValue(nrow, "Document_Extention").ToString();
                        urlsourceFIMS = grid.GetValue(nrow, "Folder_Document").ToString();

                        downloaduploadname = grid.GetValue(nrow, "Upload_Name").ToString();

                        SaveFileDialog sfdFile = new SaveFileDialog();

                        sfdFile.Title = "Lưu tập tin";
                        sfdFile.FileName = downloaduploadname;

                        // A local folder named SFILE\<dd-MM-yyyy> under the application path is
                        // created if missing and used as the dialog's starting folder. The API
                        // download also writes into this folder.
                        string strfilesName = Functions.GetPathName() + @"\SFILE\" + DateTime.Today.ToString("dd-MM-yyyy");
                        if (!Directory.Exists(strfilesName))
                        {
                            string str = Functions.GetPathName() + @"\SFILE\" + DateTime.Today.ToString("dd-MM-yyyy");
                            DirectoryInfo di = Directory.CreateDirectory(str);
                        }

                        sfdFile.InitialDirectory = strfilesName;

                        // filename now holds the filter text from validateFile. An empty result
                        // skips the download and shows the "No choose this file format" message.
                        filename = validateFile(document_name);
                        if (Conversion.cStr(filename) != string.Empty)
                        {
                            sfdFile.Filter = filename;
                            sfdFile.FilterIndex = 2;
                            if (sfdFile.ShowDialog() == DialogResult.OK)
                            {
                                // The document API saves into the dated SFILE folder, not the path
                                // picked in the save dialog, and the file it opens is the
                                // downloadedLocation it reports.
                                if(_Config_Document_SVN && _miroRiaCloud != null)
                                {
                                    string downloadedLocation = string.Empty;

                                    if (_miroRiaCloud.DownloadFile(urlsourceFIMS, Functions.GetPathName() + @"\SFILE\" + DateTime.Today.ToString("dd-MM-yyyy"), out downloadedLocation))
                                    {
                                        GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize("Downloaded successful"));

                                        if (GARRERIAMessageBox.ShowYesNoMessage(this.GARRERIAMain.ResourceManager.GetString("Question_open_file"), this.GARRERIAMain.ResourceManager.GetString("Open")) == DialogResult.Yes)
                                        {
                                            try
                                            {
                                                bool run = new System.Diagnostics.Process
                                                {
                                                    StartInfo = { FileName = downloadedLocation, Verb = "Open", WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal }
                                                }.Start();
                                            }
                                            catch
                                            {
                                                GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.MsgManager.Localize("There is no application available for this type of file"));
                                            }
                                        }
                                    }
                                }
                                else if (_Config_Document_FTP)/*CHECK 'DOWNLOAD BẰNG FTP HAY LƯU TRÊN ĐĨA' CHO PHÉP DOWNLOAD BẰNG FTP*/
                                {/*DOWNLOAD BẰNG FTP*/
                                    // FTP download writes straight to the path chosen in the
                                    // dialog. A false result shows the "Can not download" error.
                                    if (FTP_ManagerBase.Download(string.Format(@"ftp://{0}/{1}", getFTPServer(), getDirectory()), getFTPUser(), getFTPPassword(), isFTLS(), urlsourceFIMS, sfdFile.FileName))
                                    {
                                        GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize("Downloaded successful"));
                                        if (GARRERIAMessageBox.ShowYesNoMessage(this.GARRERIAMain.ResourceManager.GetString("Question_open_file"), this.GARRERIAMain.ResourceManager.GetString("Open")) == DialogResult.Yes)
                                        {
                                            try
                                            {
                                                bool run = new System.Diagnostics.Process
                                                {
                                                    StartInfo = { FileName = sfdFile.FileName, Verb = "Open", WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal }
                                                }.Start();
                                            }
                                            catch
                                            {
                                                GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.MsgManager.Localize("There is no application available for this type of file"));
                                            }
                                        }
                                    }
                                    else
                                    {
                                        GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.MsgManager.Localize("Can not download to local directory"));
                                    }
                                }
                                else if (_Config_Document_FTP == false)/*DOWNLOAD BẰNG FILE TRÊN ĐĨA*/
                                {/*DOWNLOAD LAN*/
                                    // LAN download writes to the chosen path. A false result shows
                                    // no message.
                                    if (new Lan_Manager.Lan_ManagerBase(getDirectory(), urlsourceFIMS, getFTPServer(), getFTPUser(), getFTPPassword()).DownloadFileByte(sfdFile.FileName))
                                    {
                                        GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize("Downloaded successful"));
                                        if (GARRERIAMessageBox.ShowYesNoMessage(this.GARRERIAMain.ResourceManager.GetString("Question_open_file"), this.GARRERIAMain.ResourceManager.GetString("Open")) == DialogResult.Yes)
                                        {
                                            try
                                            {
                                                bool run = new System.Diagnostics.Process
                                                {
                                                    StartInfo = { FileName = sfdFile.FileName, Verb = "Open", WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal }
                                                }.Start();
                                            }
                                            catch
                                            {
                                                GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.MsgManager.Localize("There is no application available for this type of file"));
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    mHr_Document_Filestream.Row_index = nrow;
                                    byte[] btFile = mHr_Document_Filestream.VALUE_BYTE;
                                    mHr_Document_Filestream.Row_index = -1;

                                    FileStream fs = (FileStream)sfdFile.OpenFile();
                                    fs.Write(btFile, 0, btFile.Length);
                                    fs.Close();

                                    GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize("Downloaded successful"));
                                    if (GARRERIAMessageBox.ShowYesNoMessage(this.GARRERIAMain.ResourceManager.GetString("Question_open_file"), this.GARRERIAMain.ResourceManager.GetString("Open")) == DialogResult.Yes)
                                    {
                                        try
                                        {
                                            bool run = new System.Diagnostics.Process
                                            {
                                                StartInfo = { FileName = fs.Name, Verb = "Open", WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal }
                                            }.Start();
                                        }
                                        catch
                                        {
                                            GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.MsgManager.Localize("There is no application available for this type of file"));
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize("No choose this file format"));
                        }
                    }
                    else if (ncol.FieldName.ToString() == "ButtonView")
                    {
                        // View picks a handler from the stored extension: .jpeg, .jpg and .png
                        // open in FrmViewFile, .exe is started as a process, and any other
                        // extension gets the format error. Every copied file path is recorded for
                        // deletion on close.
                        string docname = grid.GetValue(nrow, "Document_Extention").ToString();
                        Guid guid = Guid.NewGuid();
                        string urlsourceFIMS = grid.GetValue(nrow, "Folder_Document").ToString();
                        if (_Config_Document_SVN && _miroRiaCloud != null)
                        {
                            string strfilesExe = Functions.GetPathName() + @"\SFILE\" + DateTime.Today.ToString("dd-MM-yyyy");
                            if (!Directory.Exists(strfilesExe))
                            {
                                string str = Functions.GetPathName() + @"\SFILE\" + DateTime.Today.ToString("dd-MM-yyyy");
                                DirectoryInfo di = Directory.CreateDirectory(str);
                            }

                            string tempFilePath = string.Empty;

                            // The API download writes into the dated folder and reports the file's
                            // path. The format check and the record for deletion happen only when
                            // the download succeeds.
                            if (_miroRiaCloud.DownloadFile(urlsourceFIMS, Functions.GetPathName() + @"\SFILE\" + DateTime.Today.ToString("dd-MM-yyyy"), out tempFilePath))
                            {
                                if (docname.ToLower() == ".jpeg" || docname.ToLower() == ".jpg" || docname.ToLower() == ".png")
                                {
                                    FrmViewFile frmview = new FrmViewFile(tempFilePath, docname);
                                    DialogResult dlg = frmview.ShowDialog(this);
                                    // The viewer's image is disposed once the modal dialog
                                    // returns.
                                    if (frmview.PicEdit != null) frmview.PicEdit.Image.Dispose();
                                }
                                else if (docname.ToLower() == ".exe")
                                {
                                    System.Diagnostics.Process p = new System.Diagnostics.Process();
                                    string src = tempFilePath;
                                    p.StartInfo.FileName = src;
                                    p.StartInfo.Verb = "Open";
                                    p.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                                    bool run = p.Start();
                                }
                                else
                                {
                                    GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("ErrorFileFormat", "Nhập sai định dạng tệp tin xem"));
                                }

                                if (Conversion.cStr(tempFilePath) != string.Empty)
                                {
                                    int j = tempFileLink.Add(tempFilePath);
                                }
                            }
                        }
                        else if (_Config_Document_FTP)/*CHECK 'VIEW BẰNG FTP HAY LƯU TRÊN ĐĨA' CHO PHÉP VIEW BẰNG FTP*/
                        {/*VIEW BẰNG FTP*/
                            string strfilesExe = Functions.GetPathName() + @"\SFILE\" + DateTime.Today.ToString("dd-MM-yyyy");
                            if (!Directory.Exists(strfilesExe))
                            {
                                string str = Functions.GetPathName() + @"\SFILE\" + DateTime.Today.ToString("dd-MM-yyyy");
                                DirectoryInfo di = Directory.CreateDirectory(str);
                            }

                            // Builds a unique local target such as <app>\SFILE\<dd-MM-yyyy>\<new
                            // guid>.png, so repeated views of the same record never overwrite each
                            // other.
                            string[] getpathValue2 = new string[6];
                            getpathValue2[0] = Functions.GetPathName();
                            getpathValue2[1] = @"\SFILE\";
                            getpathValue2[2] = DateTime.Today.ToString("dd-MM-yyyy");
                            getpathValue2[3] = @"\";
                            getpathValue2[4] = guid.ToString();
                            getpathValue2[5] = docname;

                            string getLocation = string.Concat(getpathValue2);

                            if (docname.ToLower() == ".jpeg" || docname.ToLower() == ".jpg" || docname.ToLower() == ".png")
                            {
                                // The viewer receives the FTP folder URI, the credentials, the
                                // stored location and the local target, and loads the image
                                // itself.
                                FrmViewFile frmview = new FrmViewFile(false, string.Format(@"ftp://{0}/{1}", getFTPServer(), getDirectory()), getFTPUser(), getFTPPassword(), isFTLS(), urlsourceFIMS, getLocation, docname);
                                DialogResult dlg = frmview.ShowDialog(this);
                                if (frmview.PicEdit != null) frmview.PicEdit.Image.Dispose();
                            }
                            else if (docname.ToLower() == ".exe")
                            {
                                System.Diagnostics.Process p = new System.Diagnostics.Process();
                                // DownLoadFileEx returns where it saved the file. That path is
                                // made absolute and then started with the Open verb.
                                string src = Path.GetFullPath(FTP_ManagerBase.DownLoadFileEx(string.Format(@"ftp://{0}/{1}", getFTPServer(), getDirectory()), getFTPUser(), getFTPPassword(), isFTLS(), urlsourceFIMS, getLocation));

                                p.StartInfo.FileName = src;
                                p.StartInfo.Verb = "Open";
                                p.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                                bool run = p.Start();
                            }
                            else
                            {
                                GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("ErrorFileFormat", "Nhập sai định dạng tệp tin xem"));
                            }
                            // The target is always non-empty here, so it is recorded even when no
                            // file was written for an unsupported extension.
                            if (Conversion.cStr(getLocation) != string.Empty)
                            {
                                int j = tempFileLink.Add(getLocation);
                            }
                        }
                        else if (_Config_Document_FTP == false)/*VIEW BẰNG FILE TRÊN ĐĨA*/
                        {/*VIEW LAN*/
                            string strfilesExe = Functions.GetPathName() + @"\SFILE\" + DateTime.Today.ToString("dd-MM-yyyy");
                            if (!Directory.Exists(strfilesExe))
                            {
                                string str = Functions.GetPathName() + @"\SFILE\" + DateTime.Today.ToString("dd-MM-yyyy");
                                DirectoryInfo di = Directory.CreateDirectory(str);
                            }

                            string[] getpathValue2 = new string[6];
                            getpathValue2[0] = Functions.GetPathName();
                            getpathValue2[1] = @"\SFILE\";
                            getpathValue2[2] = DateTime.Today.ToString("dd-MM-yyyy");
                            getpathValue2 [3] = @"\";
                            getpathValue2[4] = guid.ToString();
                            getpathValue2[5] = docname;

                            string getLocation = string.Concat(getpathValue2);

                            if (docname.ToLower() == ".jpeg" || docname.ToLower() == ".jpg" || docname.ToLower() == ".png")
                            {
                                // LAN variant of the image viewer. It gets the server, the folder
                                // name, the credentials, the stored location and the local target.
                                FrmViewFile frmview = new FrmViewFile(true, getFTPServer(), getDirectory(), getFTPUser(), getFTPPassword(), urlsourceFIMS, getLocation, docname);
                                DialogResult dlg = frmview.ShowDialog(this);
                                if (frmview.PicEdit != null) frmview.PicEdit.Image.Dispose();
                            }
                            else if (docname.ToLower() == ".exe")
                            {
                                System.Diagnostics.Process p = new System.Diagnostics.Process();

                                // DownloadFileEx copies the stored file to getLocation and returns
                                // the path to start.
                                string src = new Lan_Manager.Lan_ManagerBase(getDirectory(), urlsourceFIMS, getFTPServer(), getFTPUser(), getFTPPassword()).DownloadFileEx(getLocation);
                                p.StartInfo.FileName = src;
                                p.StartInfo.Verb = "Open";
                                p.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                                bool run = p.Start();
                            }
                            else
                            {
                                GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("ErrorFileFormat", "Nhập sai định dạng tệp tin xem"));
                            }
                            if (Conversion.cStr(getLocation) != string.Empty)
                            {
                                int j = tempFileLink.Add(getLocation);
                            }
                        }
                    }
                
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
                throw;
            }
        }
        #endregion

        #region TextLookup
        /// <summary>
        /// Only the document-class column has a lookup, matched without regard to case. It searches
        /// the HR_Document_Class tree by name and id and returns the same two columns. Any
        /// exception goes to the exception manager.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid sendgrid, DevExpress.XtraEditors.TextEdit textbox, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
        {
            try
            {

                if (ncol.FieldName.ToUpper() == "DOCUMENT_CLASS_ID")
                {
                    this.ProcessLookupColumnTree(sendgrid, textbox, "HR_Document_Class", "Document_Class_ID", nrow, ncol, new string[] { "Document_Class_Name", "Document_Class_ID" }, new string[] { "Document_Class_Name", "Document_Class_ID" });
                }
            }
            catch(Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #endregion
        /// <summary>
        /// Resolves the dictionary list form for a table name through the shared GetTypeDic
        /// mapping.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Resolves the detail-edit form for a table name through the HRM-specific mapping.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        #region functions
        /// <summary>
        /// Checks that an FTP directory exists by sending a PWD request to it with a trailing
        /// slash. A response means true, and any WebException means false. The response is disposed
        /// right away.
        /// </summary>
        private bool checkFTPExist(string directory, string userName, string password)
        {
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(string.Format(@"{0}/", directory));
            request.Method = WebRequestMethods.Ftp.PrintWorkingDirectory;
            request.Credentials = new NetworkCredential(userName, password);
            try
            {
                using (WebResponse response = request.GetResponse())
                {
                    return true;
                }
            }
            catch (WebException)
            {
                return false;
            }
        }

        /// <summary>
        /// Maps an extension without its dot, of 3 or 4 characters, to filter text for the save
        /// dialog. The first character picks a switch case, and other letters fall through to the
        /// default chain. Example: "pdf" starts with 'p', goes to default and returns
        /// ".pdf/.jpg`Program files`*.pdf". "jpg" matches no case and returns empty, as do null and
        /// other lengths.
        /// </summary>
        private string validateFile(string filesValid)
        {
            string typefile = String.Empty;
            if(filesValid != null)
            {
                int leng = filesValid.Length;

                // Inputs of any other length return an empty string at once, and the caller treats
                // that as an unsupported format.
                if (leng == 3 || leng == 4)
                {

                    char temp = filesValid[0];

                    switch (temp)
                    {
                        case 'e':
                            if (filesValid == "exe")
                            {
                                typefile = ".exe`Program files`*.exe";
                            }
                            break;
                        case 'b':
                            if (filesValid == "bmp")
                            {
                                typefile = ".bmp/.jpg`Program files`*.bmp";
                            }
                            break;
                        case 'g':
                            if (filesValid == "gif")
                            {
                                typefile = ".gif`Program files`*.gif";
                            }
                            break;
                        case 't':
                            if (filesValid == "tiff")
                            {
                                typefile = ".tiff`Program files`*.tiff";
                            }
                            break;
                        default:
                            if (filesValid == "jpeg")
                            {
                                typefile = "jpeg`Program files`*.jpeg";
                            }
                            else if (filesValid == "pdf")
                            {
                                typefile = ".pdf/.jpg`Program files`*.pdf";
                            }
                            else if (filesValid == "xlsx" || filesValid == "xls")
                            {
                                typefile = ".xlsx/.xls`Program files`*.xls*|*.xlsx";
                            }
                            else if (filesValid == "docx" || filesValid == "docs")
                            {
                                typefile = ".docx/.docs`Program files`*.doc*|*.docx";
                            }
                            else if (filesValid == "pptx" || filesValid == "ppt")
                            {
                                typefile = ".pptx/.ppt`Program files`*.ppt*|*.pptx";
                            }
                            else if (filesValid == "rar")
                            {
                                typefile = ".rar`Program files`*.rar";
                            }
                            else if (filesValid == "zip")
                            {
                                typefile = ".zip`Program files`*.zip";
                            }
                            else if (filesValid == "jpe")
                            {
                                typefile = ".jpe`Program files`*.jpe";
                            }
                            else if (filesValid == "png")
                            {
                                typefile = ".png`Program files`*.png";
                            }
                            break;

                    }
                }
            }
            return typefile;
        }
        #endregion


        /// <summary>
        /// Search button: copies both date editors into the data object and reloads it. Any
        /// exception is ignored, and the grid keeps its earlier rows.
        /// </summary>
        private void SearchButton_Click(object sender, EventArgs e)
        {
            try
            {
                mHr_Document_Filestream.Day_start = Convert.ToDateTime(FirstDayCom.DateTime.EditValue);
                mHr_Document_Filestream.Day_end = Convert.ToDateTime(LastDayCom.DateTime.EditValue);
                mHr_Document_Filestream.LoadData();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Changing the period copies its start and end into the editors, the form fields and the
        /// data object, then reloads. Later LoadData calls keep this range because the fields were
        /// updated too.
        /// </summary>
        private void LastestPayrollPeriodCom_ComboChange(object Sender, GARRERIA.Base.Controls.ComboChangedEventArgs e)
        {
            ReportPeriod reportperiod = (ReportPeriod)LastestPayrollPeriodCom.ComboBox.SelectedItem;
            FirstDayCom.DateTime.EditValue = reportperiod.DayStart;
            LastDayCom.DateTime.EditValue = reportperiod.DayEnd;

            _fromdate = reportperiod.DayStart;
            _todate = reportperiod.DayEnd;
            mHr_Document_Filestream.Day_start = reportperiod.DayStart;
            mHr_Document_Filestream.Day_end = reportperiod.DayEnd;
            mHr_Document_Filestream.LoadData();
        }

        /// <summary>
        /// Creates the FTP directory with MakeDirectory when checkFTPExist reports it missing. A
        /// failure to create it surfaces as a WebException from GetResponse.
        /// </summary>
        private void TestWeb(string getUrl, string userName, string password)
        {
            if (checkFTPExist(getUrl, userName, password) == false)
            {
                WebRequest request = WebRequest.Create(new Uri(getUrl));
                request.Method = WebRequestMethods.Ftp.MakeDirectory;
                request.Credentials = new NetworkCredential(userName, password);

                WebResponse wr = (FtpWebResponse)request.GetResponse();
                wr.Close();
            }
        }

        #region function
        /// <summary>
        /// Returns "&lt;server&gt;/HR_FILE_STREAM" after making sure that directory exists on the
        /// server.
        /// </summary>
        public string getFtpUriWorking()
        {
            string folder = getFTPServer() + "/" + getDirectory();
            TestWeb(folder, getFTPUser(), getFTPPassword());
            return folder;
        }
        /// <summary>
        /// Prefixes a stored relative link with the configured FTP server address.
        /// </summary>
        public string getFtpLink(string ftpLink)
        {
            return getFTPServer() + "/" + ftpLink;
        }
        /// <summary>
        /// Builds a server-relative path, for example getUrl("abc") returns "/HR_FILE_STREAM/abc".
        /// </summary>
        public string getUrl(string folder)
        {
            return "/" + getDirectory() + "/" + folder;
        }
        /// <summary>
        /// Returns a placeholder image decoded from embedded Base64 data through a MemoryStream.
        /// </summary>
        public Image NoImage()
        {
            return Image.FromStream(new MemoryStream(Convert.FromBase64String(@"iVBORw0KGgoAAAANSUhEUgAAABwAAAAcCAYAAAByDd+UAAAAAXNSR0IArs4c6QAAAERlWElmTU0AKgAAAAgAAYdpAAQAAAABAAAAGgAAAAAAAqACAAQAAAABAAAAHKADAAQAAAABAAAAHAAAAABjDMoQAAAByUlEQVRIDWNgGGAg/L8YBQy4jaEUJ2DCF2NgYGBgxCXXufJ4IMN/BiikcA2hFD9gwhdjQAaksH66P0xICUg1fkAGJKgEJxALQAYBcTRQ7BcQE4KRXXsKQSkGEYxhZGRk/A/EICAAESzx4P9/oAGYcJ7TQ/XP2zdAhV8Y/hsgs9AlIZRglNRhbEH24tcPHxhuHDoILAENQlPskISizhxwYQEBAbA5ILB06VIwxszMDOWHhIRAbYTGoSQJJQWoscg6UGMhAsDA6aH65+0bxqS7GyOAGpGzUZKEkgKEYku4oCDQcC2o2I8fPxj+Alxw7s6dDMAQ0MBEHR0dKAaycN68eQz/gVasWbMGyIcHoCEDmfdAKQZ0eJ3TQ/Uvd+8yghOIZGcDSzBcu3YNLgQTRwoC8qANmPDFSMHIND8sDElhgPs/1CCkHDwL5IArgOx9QJwF5UBAi7ICIqAbuAIMG4u6Hap//vjxg3H5qkNAA/8AbRND54nwIAOA6g8CcSOQiwKUtNwBDVoqJSXFBBeCYVBQEIwBNLgO6Fo2KB9kMSGZP3/+PEMyMBjhIisAACPrV/TGna0tAAAAAElFTkSuQmCC")) as Stream);
        }
        /// <summary>
        /// Calls the FTP delete helper and always returns a JSON-serialised GARRERIAException. On
        /// failure it carries the caught message, so callers read the outcome from the JSON instead
        /// of catching.
        /// </summary>
        public string Delete()
        {
            GARRERIAException fExc = new GARRERIAException();
            try
            {
                FTP_ManagerBase.Delete(string.Empty, getFTPUser(), getFTPPassword(), isFTLS());
            }
            catch (GARRERIAException ex)
            {
                fExc = new GARRERIAException(ex.Message);
            }
            catch (Exception ex)
            {
                fExc = new GARRERIAException(ex.Message);
            }
            return JsonConvert.SerializeObject(fExc);
        }
        #endregion
        #region FormClose
        /// <summary>
        /// Deletes every file recorded by View. File.Delete does not throw for a missing file, but
        /// it does throw if a file is still open in another program.
        /// </summary>
        private void FrmHr_Document_Filestream_EditList_FormClosed(object sender,FormClosedEventArgs e)
        {
            if (tempFileLink.Count > 0)
            {
                foreach (var item in tempFileLink)
                {
                    File.Delete(Convert.ToString(item));     
                }
            }
        }
        #endregion

        /// <summary>
        /// Designer dispose pattern. It releases the components container when one exists, then
        /// lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the period combo, the two date editors and the Search button inside
        /// groupTop, and wires the combo change, Search click and FormClosed handlers. Every
        /// constructor except the parameterless one must call this before touching these controls.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Document_Filestream_EditList));
            this.LastDayCom = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.FirstDayCom = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.LastestPayrollPeriodCom = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.ReportButton = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 76);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(4);
            this.groupGrid.Size = new System.Drawing.Size(1000, 500);
            // 
            // groupBox
            // 
            this.groupBox.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox.Size = new System.Drawing.Size(250, 576);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(4);
            this.split.Size = new System.Drawing.Size(1000, 576);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.ReportButton);
            this.groupTop.Controls.Add(this.LastDayCom);
            this.groupTop.Controls.Add(this.FirstDayCom);
            this.groupTop.Controls.Add(this.LastestPayrollPeriodCom);
            this.groupTop.Margin = new System.Windows.Forms.Padding(4);
            this.groupTop.Size = new System.Drawing.Size(1000, 76);
            // 
            // LastDayCom
            // 
            this.LastDayCom.BackColor = System.Drawing.Color.Transparent;
            this.LastDayCom.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.LastDayCom.HelpText = "";
            this.LastDayCom.IsChanged = false;
            this.LastDayCom.LabelText = "To date";
            this.LastDayCom.Location = new System.Drawing.Point(520, 35);
            this.LastDayCom.Margin = new System.Windows.Forms.Padding(4);
            this.LastDayCom.Name = "LastDayCom";
            this.LastDayCom.Size = new System.Drawing.Size(250, 22);
            this.LastDayCom.TabIndex = 2;
            this.LastDayCom.Text = "To date";
            // 
            // FirstDayCom
            // 
            this.FirstDayCom.BackColor = System.Drawing.Color.Transparent;
            this.FirstDayCom.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.FirstDayCom.HelpText = "";
            this.FirstDayCom.IsChanged = false;
            this.FirstDayCom.LabelText = "From date";
            this.FirstDayCom.Location = new System.Drawing.Point(260, 35);
            this.FirstDayCom.Margin = new System.Windows.Forms.Padding(4);
            this.FirstDayCom.Name = "FirstDayCom";
            this.FirstDayCom.Size = new System.Drawing.Size(250, 22);
            this.FirstDayCom.TabIndex = 1;
            this.FirstDayCom.Text = "From date";
            // 
            // LastestPayrollPeriodCom
            // 
            this.LastestPayrollPeriodCom.BackColor = System.Drawing.Color.Transparent;
            this.LastestPayrollPeriodCom.HelpText = "";
            this.LastestPayrollPeriodCom.LabelText = "Period";
            this.LastestPayrollPeriodCom.Location = new System.Drawing.Point(10, 35);
            this.LastestPayrollPeriodCom.Margin = new System.Windows.Forms.Padding(4);
            this.LastestPayrollPeriodCom.Name = "LastestPayrollPeriodCom";
            this.LastestPayrollPeriodCom.Size = new System.Drawing.Size(240, 22);
            this.LastestPayrollPeriodCom.TabIndex = 0;
            this.LastestPayrollPeriodCom.Text = "Period";
            this.LastestPayrollPeriodCom.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.LastestPayrollPeriodCom_ComboChange);
            // 
            // ReportButton
            // 
            this.ReportButton.HelpText = "";
            this.ReportButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("ReportButton.ImageOptions.Image")));
            this.ReportButton.Location = new System.Drawing.Point(780, 33);
            this.ReportButton.Margin = new System.Windows.Forms.Padding(4);
            this.ReportButton.Name = "ReportButton";
            this.ReportButton.Size = new System.Drawing.Size(100, 27);
            this.ReportButton.TabIndex = 3;
            this.ReportButton.Text = "Search";
            this.ReportButton.Click += new System.EventHandler(this.SearchButton_Click);
            // 
            // FrmHr_Document_Filestream_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 652);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "FrmHr_Document_Filestream_EditList";
            this.Text = "FrmHr_Document_Filestream_EditList";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmHr_Document_Filestream_EditList_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
