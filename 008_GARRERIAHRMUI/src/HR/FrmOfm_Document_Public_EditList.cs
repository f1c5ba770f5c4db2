/*
 * A Windows Forms edit list that shows public document records in a tree and moves an attached
 * file between the user's disk and remote storage. The constructor builds the controls, creates
 * the data object, sets up tree and actions, and picks a period whose bounds feed the from/to date
 * pickers. The reload button reads the pickers and calls LoadData, which refreshes the records and
 * reads the system flags that choose a transfer route. Clicks on the tree's INSERT and DOWNLOAD
 * button columns go to the upload and download paths, which branch on those flags and on whether
 * the document API client exists.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.OfficeManagement;
using System.Diagnostics;
using System.Drawing.Printing;
using System.Collections;
using DevExpress.XtraCharts;

namespace GARRERIA.HRMUI.HR
{
    public class FrmOfm_Document_Public_EditList : FrmDataTreeEditList
    {
        /// <summary>
        /// Read from system variables on every LoadData call except the first. When the SVN route
        /// is not taken, this flag picks the FTP helper route for both upload and download.
        /// </summary>
        private bool isUploadFTP_Host = false;
        /// <summary>
        /// When true, and objFtp has been created, the document API client takes precedence over
        /// the FTP host route in both upload and download.
        /// </summary>
        private bool isUploadFTP_SVN = false;
        /// <summary>
        /// Period bounds. The constructor passes them to FillPeriod to choose a combo entry, and
        /// the reload button overwrites them from the pickers.
        /// </summary>
        private DateTime dateFrom = DateTime.Today;
        private DateTime dateTo = DateTime.Today;
        /// <summary>
        /// Document API client. It is created only in LoadData when isUploadFTP_SVN is true, and
        /// otherwise may be null, so each transfer checks it before use.
        /// </summary>
        private MIRORIADocumentAPI objFtp;
        /// <summary>
        /// Typed alias of DataObject. It is null until the first LoadData call, and that nullness
        /// decides whether LoadData creates the object or refreshes it.
        /// </summary>
        private Ofm_Document_Public thisObject;

        /// <summary>
        /// Disposed in Dispose only when non-null.
        /// </summary>
        private IContainer components;

        private GARRERIATreeList treeList1;
        private GARRERIAButton btnLoad;
        private GARRERIADateCom dateToCom;
        private GARRERIADateCom dateFromCom;
        private GARRERIASingleComboCom cmbMonth;

        /// <summary>
        /// Runs only the designer setup, with no data object, tree configuration or period
        /// selection.
        /// </summary>
        public FrmOfm_Document_Public_EditList()
        {
            InitializeComponent();
        }

        public FrmOfm_Document_Public_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            dateFrom = DateTime.Today;
            dateTo = DateTime.Today;

            // InitializeComponent must run first, because the later steps touch cmbMonth and both
            // date pickers.
            InitializeComponent();
            // thisObject is still null here, so this call only creates the data object and
            // returns. The transfer flags stay false until LoadData runs again, for example from
            // the reload button.
            LoadData();
            ConfigTree();
            ConfigAction();
            LoadLayout();
            // With both dates set to today, this selects the first period that contains today. The
            // next two lines then write today back into both pickers, replacing any period bounds
            // the selection may have put there.
            FillPeriod(dateFrom, dateTo);
            dateFromCom.DateTime.EditValue = dateFrom;
            dateToCom.DateTime.EditValue = dateTo;
            this.Tree.OptionsMenu.EnableColumnMenu = true;
            this.Tree.OptionsView.AutoWidth = true;
            this.IsShowMenu = true;
        }

        #region Config global function

        /// <summary>
        /// Used as the remote root for uploads and downloads. getDirectory returns the same value
        /// as the target folder.
        /// </summary>
        private string getRootPath()
        {
            return MessageCatalog.Common.Common.C000944;
        }

        private string getStrFtpServer()
        {
            return this.GARRERIAMain.SystemVars[MessageCatalog.Common.Common.C000801].ToString();
        }

        private string getStrFtpUser()
        {
            return this.GARRERIAMain.SystemVars[MessageCatalog.Common.Common.C000802].ToString();
        }

        private bool getUsePassiveMode()
        {
            return Convert.ToBoolean(this.GARRERIAMain.SystemVars[MessageCatalog.Common.Common.C000721]);
        }

        /// <summary>
        /// The password is kept encrypted in the system variables and is decrypted through
        /// Functions.Decrypt on every call.
        /// </summary>
        private string getStrFtpPassword()
        {
            return Functions.Decrypt(this.GARRERIAMain.SystemVars[MessageCatalog.Common.Common.C000784].ToString());
        }

        private string getValueSVNString()
        {
            return this.GARRERIAMain.SystemVars[MessageCatalog.Common.Common.C000538].ToString();
        }

        /// <summary>
        /// Returns exactly what getRootPath returns. The upload paths pass it as the destination
        /// folder.
        /// </summary>
        public string getDirectory()
        {
            return this.getRootPath();
        }

        #endregion

        /// <summary>
        /// Loads the report periods into the combo and selects index 0 as a fallback. It then
        /// selects the first period, in list order, whose range covers the whole dFrom..dTo span.
        /// Example: with periods [Jan 1–Jan 31, Feb 1–Feb 28] and dFrom = dTo = Feb 10, index 0
        /// fails because Jan 31 &lt; Feb 10, index 1 matches, and index 1 is selected.
        /// </summary>
        private void FillPeriod(DateTime dFrom, DateTime dTo)
        {
            ArrayList objList = ReportPeriod.LoadReportPeriod(this.GARRERIAMain);
            cmbMonth.Set(objList);
            cmbMonth.ComboBox.SelectedIndex = 0;
            for (int i = 0; i < this.cmbMonth.ComboBox.Properties.Items.Count; i++)
            {
                ReportPeriod item =
                    (ReportPeriod)this.cmbMonth.ComboBox.Properties.Items[i];

                // Both nested conditions must hold: the period starts on or before dFrom and ends
                // on or after dTo. The break keeps the earliest match.
                if (item.DayStart <= dFrom)
                    if (item.DayEnd >= dTo)
                    {
                        this.cmbMonth.ComboBox.SelectedIndex = i;
                        break;
                    }
            }
        }

        /// <summary>
        /// Copies the selected period's start and end into the date pickers. No records are
        /// reloaded here; the reload button reads the pickers afterwards.
        /// </summary>
        void cmbHID_SelectedIndexChanged(object sender, ComboChangedEventArgs e)
        {
            try
            {
                // SelectedItem is cast directly. A null selection throws NullReferenceException,
                // which this catch, limited to GARRERIAException, does not handle.
                ReportPeriod item = (ReportPeriod)this.cmbMonth.ComboBox.SelectedItem;
                dateFromCom.DateTime.EditValue = item.DayStart;
                dateToCom.DateTime.EditValue = item.DayEnd;
            }
            catch (GARRERIAException garreria)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(garreria);
            }
        }

        /// <summary>
        /// Works in two phases. The first call creates the data object and returns at once. Later
        /// calls refresh the records and re-read the transfer flags, so a configuration change
        /// takes effect on the next reload.
        /// </summary>
        public override void LoadData()
        {
            if (thisObject == null)
            {
                this.DataObject = new Ofm_Document_Public(this.GARRERIAMain, true);
                thisObject = (Ofm_Document_Public)this.DataObject;
                // Returning here skips thisObject.LoadData and the flag reads on this first call.
                return;
            }

            thisObject.LoadData();
            isUploadFTP_Host = Convert.ToBoolean(this.GARRERIAMain.SystemVars[MessageCatalog.Common.Common.C000543]);
            isUploadFTP_SVN = Convert.ToBoolean(this.GARRERIAMain.SystemVars[MessageCatalog.Common.Common.C000757]);
            //upload svn
            if (isUploadFTP_SVN)
            {
                // A new client is built on each reload while the flag is true. When the flag is
                // false, any earlier client is kept, but the transfer paths also require the flag,
                // so that client is not used.
                objFtp = new MIRORIADocumentAPI();
                objFtp.SetConnectionInfo(this.GARRERIAMain);
            }
        }

        /// <summary>
        /// Configures every column on a tree built from DataObject.DataTable. Both combo columns
        /// take their choices from tables in DataObject.DataSet. BindData comes last so that all
        /// column settings are in place before the data is shown.
        /// </summary>
        public override void BindTree()
        {
            this.Tree.CreateTreeList(this.DataObject.DataTable, MessageCatalog.HR.Ofm_Document_Public.EMPLOYEE,      MessageCatalog.HR.Ofm_Document_Public.EMPLOYEE_ID);
            this.Tree.SetTextColumn(DataObject.GetFieldInfo(MessageCatalog.HR.Ofm_Document_Public.EMPLOYEE), true);
            this.Tree.SetTextColumn(DataObject.GetFieldInfo(MessageCatalog.HR.Ofm_Document_Public.EMPLOYEE), true);
            this.Tree.SetComboMultiColumn(DataObject.GetFieldInfo(MessageCatalog.HR.Ofm_Document_Public.DEPARTMENT_ID), DataObject.DataSet.Tables[MessageCatalog.HR.Ofm_Document_Public.DEPARTMENT], MessageCatalog.HR.Ofm_Document_Public.DEPARTMENT_ID,         MessageCatalog.HR.Ofm_Document_Public.DEPARTMENT_ID, ComboComType.NameOnly, false);
            this.Tree.SetTextColumn(DataObject.GetFieldInfo(MessageCatalog.HR.Ofm_Document_Public.FILENAME), true);
            this.Tree.SetTextColumn(DataObject.GetFieldInfo(MessageCatalog.HR.Ofm_Document_Public.FILEPATH), true);
            this.Tree.SetTextColumn(DataObject.GetFieldInfo(MessageCatalog.HR.Ofm_Document_Public.FILENAMECONVERT), true);
            this.Tree.SetDateColumn(DataObject.GetFieldInfo(MessageCatalog.HR.Ofm_Document_Public.UPLOADDATE));
            this.Tree.SetTextColumn(DataObject.GetFieldInfo(MessageCatalog.HR.Ofm_Document_Public.NOTE), true);
            this.Tree.SetCheckColumn(DataObject.GetFieldInfo(MessageCatalog.HR.Ofm_Document_Public.ISCHECKVPN));
            this.Tree.SetCheckColumn(DataObject.GetFieldInfo(MessageCatalog.HR.Ofm_Document_Public.ISAPPROVED));
            this.Tree.SetTextColumn(DataObject.GetFieldInfo(MessageCatalog.HR.Dec_Item.CATEGORY_ITEM_ID), true);
            this.Tree.SetTextColumn(DataObject.GetFieldInfo(MessageCatalog.HR.Dec_Item.CATEGORY_ITEM_NAME), true);
            this.Tree.SetComboMultiColumn(DataObject.GetFieldInfo(MessageCatalog.HR.Ofm_Document_Public.STATUS_ID), DataObject.DataSet.Tables[MessageCatalog.HR.Ofm_Document_Public.STATUS], MessageCatalog.HR.Ofm_Document_Public.STATUS_ID, MessageCatalog.HR.Ofm_Document_Public.STATUS_ID, ComboComType.NameOnly, false);
            this.Tree.SetLookupTextColumn(DataObject.GetFieldInfo(MessageCatalog.Common.Common.EMPLOYEE_ID), true);
            this.Tree.SetLookupTextColumn(DataObject.GetFieldInfo(MessageCatalog.Common.Common.FULL_NAME), true);
            this.Tree.SetLookupTextColumn(DataObject.GetFieldInfo(MessageCatalog.Common.Common.DEPARTMENT_ID), true);
            this.Tree.SetTextColumn(DataObject.GetFieldInfo(MessageCatalog.HR.Ofm_Document_Public.APPROVED_BY), true);
            this.Tree.SetNumberColumn(DataObject.GetFieldInfo(MessageCatalog.HR.Ofm_Document_Public.FILESIZE), 2);
            this.Tree.SetDateColumn(DataObject.GetFieldInfo(MessageCatalog.HR.Ofm_Document_Public.DATECREATED));
            this.Tree.SetDateColumn(DataObject.GetFieldInfo(MessageCatalog.HR.Ofm_Document_Public.DATEMODIFIED));
            this.Tree.SetTextColumn(DataObject.GetFieldInfo(MessageCatalog.HR.Fw_Company.FULL_NAME), true);
            this.Tree.SetTextColumn(DataObject.GetFieldInfo(MessageCatalog.HR.Fw_Company.FULL_NAME), true);
            this.Tree.SetTextColumn(DataObject.GetFieldInfo(MessageCatalog.HR.Ofm_Document_Public.NOTEAPPROVED), true);
            this.Tree.SetTextColumn(DataObject.GetFieldInfo(MessageCatalog.HR.Ofm_Document_Public.UPLOADBY), true);
            this.Tree.SetTextColumn(DataObject.GetFieldInfo(MessageCatalog.HR.Ofm_Document_Public.DOCUMENTNUMBER), true);
            this.Tree.SetTextColumn(DataObject.GetFieldInfo(MessageCatalog.HR.Ofm_Document_Public.DOCUMENTNAME), true);
            this.Tree.SetTextColumn(DataObject.GetFieldInfo(MessageCatalog.Common.Common.DESCRIPTION), true);
            this.Tree.SetTextColumn(DataObject.GetFieldInfo(MessageCatalog.HR.Ofm_Document_Public.CODE_ITEM_ID), true);
            this.Tree.SetTextColumn(DataObject.GetFieldInfo(MessageCatalog.HR.Ofm_Document_Public.CODE_ITEM_NAME), true);
            this.Tree.SetTextColumn(DataObject.GetFieldInfo(MessageCatalog.HR.Ofm_Document_Public.DOCUMENTARRIVALNUMBER), true);
            this.Tree.SetTextColumn(DataObject.GetFieldInfo(MessageCatalog.HR.Ofm_Document_Public.DOCUMENTARRIVALCODE), true);
            this.Tree.SetTextColumn(DataObject.GetFieldInfo(MessageCatalog.HR.Ofm_Document_Public.EDITION), true);
            this.Tree.SetTextColumn(DataObject.GetFieldInfo(MessageCatalog.HR.Ofm_Document_Public.AMENDMENT), true);
            this.Tree.SetTextColumn(DataObject.GetFieldInfo(MessageCatalog.HR.Ofm_Document_Public.ISSUEDBY), true);
            // These two button columns are the ones TreeListButtonClick dispatches on. It compares
            // the clicked column's FieldName against the same INSERT and DOWNLOAD names.
            this.Tree.SetButton(DataObject.GetFieldInfo(MessageCatalog.HR.Ofm_Document_Public.INSERT), MessageCatalog.HR.Ofm_Document_Public.INSERT);
            this.Tree.SetButton(DataObject.GetFieldInfo(MessageCatalog.HR.Ofm_Document_Public.DOWNLOAD), MessageCatalog.HR.Ofm_Document_Public.DOWNLOAD);

            this.Tree.BindData();
        }

        /// <summary>
        /// After the base layout, focuses the first root node when at least one node exists, so the
        /// button handlers' reads of FocusedNode have a row. It then expands every node.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            if (this.Tree.Nodes.Count > 0)
            {
                int thisNodeIndex = this.Tree.SetFocusedNode(this.Tree.Nodes[0]);
            }
            this.Tree.ExpandAll();
        }

        protected override void LayoutTree()
        {
            base.LayoutTree();
        }

        /// <summary>
        /// Dispatches on the clicked column's field name. INSERT uploads a chosen file and writes
        /// the result into the focused row. DOWNLOAD reads that row's stored path and saves the
        /// file locally. Any other column does nothing.
        /// </summary>
        public override void TreeListButtonClick(GARRERIATreeList buttongrid, DevExpress.XtraEditors.Controls.EditorButton button, int nrow, DevExpress.XtraTreeList.Columns.TreeListColumn ncol)
        {
            try
            {
                if (ncol.FieldName.ToString() == MessageCatalog.HR.Ofm_Document_Public.INSERT)
                {
                    string FileExtension = "";
                    OpenFileDialog ofdLogo = new OpenFileDialog();
                    ofdLogo.Filter = MessageCatalog.Common.Common.C000553;
                    ofdLogo.FilterIndex = 8;
                    // The dialog is shown before any settings are read. Nothing is uploaded unless
                    // the result is OK.
                    DialogResult result = ofdLogo.ShowDialog();

                    int height = 0;
                    int l_width = 0;
                    // TryParse leaves 0 when the text does not parse, so blank, non-numeric and 0
                    // values all fall back to the defaults of 200 and 300.
                    int.TryParse(this.GARRERIAMain.SystemVars[MessageCatalog.Common.Common.C000270].ToString().Trim(), out height);
                    if (height == 0)
                        height = 200;

                    int.TryParse(this.GARRERIAMain.SystemVars[MessageCatalog.Common.Common.C000271].ToString().Trim(), out l_width);
                    if (l_width == 0)
                        l_width = 300;

                    if (result == DialogResult.OK)
                    {
                        #region Upload : 1:FTP HOST; 2: FTP SVN

                        // The API route wins whenever it is enabled and its client exists. On
                        // success only FILEPATH is set, to the value the API returns, and FILENAME
                        // is left as it was. On failure nothing is written and no message is
                        // shown.
                        if (isUploadFTP_SVN && objFtp != null)
                        {
                            string resultUpload = string.Empty;
                            if (objFtp.UploadFile(ofdLogo.FileName, this.getDirectory(), out resultUpload))
                            {
                                FileExtension = Path.GetExtension(ofdLogo.FileName);
                                FileInfo fileupload = new FileInfo(ofdLogo.FileName);
                                this.Tree.SetRowCellValue(this.Tree.FocusedNode, MessageCatalog.HR.Ofm_Document_Public.FILEPATH, resultUpload);
                            }

                        }
                        else
                            if (isUploadFTP_Host)
                            {

                                FileExtension = Path.GetExtension(ofdLogo.FileName);
                                FileInfo file = new FileInfo(ofdLogo.FileName);

                                string serverdir = string.Empty;

                                string directory = MessageCatalog.Common.Common.DIRECTORY;
                                // Fills the DIRECTORY pattern with the application path, the
                                // current time in the C000264 format and the target folder.
                                // CreateDirectory does nothing when the folder already exists.
                                directory = String.Format(directory, Functions.GetPathName(), DateTime.Now.ToString(MessageCatalog.Common.Common.C000264), this.getDirectory());

                                DirectoryInfo dir = Directory.CreateDirectory(directory);
                                Guid fileID = Guid.NewGuid();

                                string newPath = Path.Combine(directory, Path.GetFileName(ofdLogo.FileName));

                                // Each upload gets a fresh Guid, so two uploads of the same file
                                // pass different identifiers. The returned server path is what
                                // FILEPATH stores.
                                serverdir = FTP_ManagerBase.Upload(string.Format(MessageCatalog.Common.Common.C000492, this.getRootPath(), this.getDirectory()), ofdLogo.FileName,
                                        this.getStrFtpServer(), this.getStrFtpUser(), this.getStrFtpPassword(), this.getUsePassiveMode(), fileID, this.getRootPath());
                                int lastIndex = ofdLogo.FileName.LastIndexOf(MessageCatalog.Common.Common.PATHBACKSLASH);
                                // Takes the file name without its extension. Example:
                                // "C:\docs\report.pdf" has length 18, lastIndex 7 and extension
                                // ".pdf" (4), so it takes Substring(8, 18 - 4 - 7 - 1 = 6), which
                                // is "report". If the separator is absent, lastIndex is -1 and the
                                // name starts at 0.
                                string filenameconvert = ofdLogo.FileName.Substring(lastIndex + 1, ofdLogo.FileName.Length - FileExtension.Length - lastIndex - 1);
                                this.Tree.SetRowCellValue(this.Tree.FocusedNode, MessageCatalog.HR.Ofm_Document_Public.FILEPATH, serverdir);
                                this.Tree.SetRowCellValue(this.Tree.FocusedNode, MessageCatalog.HR.Ofm_Document_Public.FILENAME, filenameconvert);
                            }

                        #endregion
                    }

                }
                else if (ncol.FieldName.ToString() == MessageCatalog.HR.Ofm_Document_Public.DOWNLOAD)
                {
                    string sInfo = string.Empty;
                    string filename = string.Empty;
                    string filedownload = string.Empty;
                    string sExtAllow = string.Empty;

                    #region Download


                    // FILEPATH is read twice. filename is transformed for filter lookup, while
                    // sInfo keeps the raw value that the API download receives. FILENAME becomes
                    // the suggested save name.
                    filename = this.Tree.FocusedNode.GetValue(MessageCatalog.HR.Ofm_Document_Public.FILEPATH).ToString();
                    filedownload = this.Tree.FocusedNode.GetValue(MessageCatalog.HR.Ofm_Document_Public.FILENAME).ToString();
                    sInfo = this.Tree.FocusedNode.GetValue(MessageCatalog.HR.Ofm_Document_Public.FILEPATH).ToString();

                    // Split always returns at least one element, so the last ';'-separated segment
                    // is always taken. For example, "a;b;c.pdf" yields "c.pdf". That segment is
                    // then passed through SEncrypt with a catalog key.
                    String[] allowSelected = filename.Split(new char[] { ';' });
                    if (allowSelected.Length != 0)
                    {
                        filename = allowSelected[allowSelected.Length - 1];
                        filename = Functions.SEncrypt(MessageCatalog.HR.HR.C000247, filename);
                    }
                    #region Select Outfile

                    SaveFileDialog sSaveInfo = new SaveFileDialog();
                    sSaveInfo.Title = MessageCatalog.HR.HR.C000248;
                    sSaveInfo.FileName = filedownload;

                    // A dated folder under the application path is created when absent. It serves
                    // as the dialog's starting folder and as the API route's download destination.
                    if (!Directory.Exists(Functions.GetPathName() + MessageCatalog.Common.Common.C001173 + DateTime.Today.ToString(MessageCatalog.Common.Common.C000264)))
                    {
                        DirectoryInfo dir = Directory.CreateDirectory(Functions.GetPathName() + MessageCatalog.Common.Common.C001173 + DateTime.Today.ToString(MessageCatalog.Common.Common.C000264));
                    }

                    sSaveInfo.InitialDirectory = Functions.GetPathName() + MessageCatalog.Common.Common.C001173 + DateTime.Today.ToString(MessageCatalog.Common.Common.C000264);

                    // The transformed value, not the raw path, is what GetFileExtension matches
                    // when it chooses the save filter.
                    sExtAllow = GetFileExtension(filename);

                    // An empty filter means no match was found. The user then gets an information
                    // message and no save dialog.
                    if (sExtAllow.Trim() != string.Empty)
                    {
                        sSaveInfo.Filter = sExtAllow;
                        sSaveInfo.FilterIndex = 8;
                        if (sSaveInfo.ShowDialog() == DialogResult.OK)
                        {
                            string sResult = string.Empty;

                            #region Download : 1:FTP HOST; 2: FTP SVN ; 3: Load local


                            // The API route downloads into the dated folder rather than to the
                            // name chosen in the dialog. The file it offers to open is the path
                            // the API returns in sResult.
                            if (isUploadFTP_SVN && objFtp != null)
                            {
                                if (objFtp.DownloadFile(sInfo, Functions.GetPathName() + MessageCatalog.Common.Common.C001173 + DateTime.Today.ToString(MessageCatalog.Common.Common.C000264), out sResult))
                                {
                                    GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize(MessageCatalog.Common.Common.C000517));
                                    if (GARRERIAMessageBox.ShowYesNoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText(MessageCatalog.Common.Common.C000493, MessageCatalog.Common.Common.C000012),
                                        MessageCatalog.Common.Common.C000012) == DialogResult.Yes)
                                    {
                                        try
                                        {
                                            // Opens the file with the OPEN verb in a maximized
                                            // window. A failure to start is caught and reported as
                                            // a generic error, and the Start result is ignored.
                                            bool blCheck = (new Process { StartInfo = { FileName = sResult, Verb = MessageCatalog.Common.Common.OPEN, WindowStyle = ProcessWindowStyle.Maximized } }.Start());
                                        }
                                        catch
                                        {
                                            GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.MsgManager.Localize(MessageCatalog.Common.Common.C000891));
                                        }
                                    }


                                }

                            }
                            else
                                if (isUploadFTP_Host)
                                {
                                    // Downloads by the focused row's C000027 value into the file
                                    // chosen in the dialog. A false result shows an error message.
                                    if (FTP_ManagerBase.Download(this.getRootPath(), this.getStrFtpServer(), this.getStrFtpUser(), this.getStrFtpPassword(), this.getUsePassiveMode(), this.Tree.FocusedNode.GetValue(MessageCatalog.Common.Common.C000027).ToString(), sSaveInfo.FileName))
                                    {
                                        GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize(MessageCatalog.Common.Common.C000517));
                                        if (GARRERIAMessageBox.ShowYesNoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText(MessageCatalog.Common.Common.C000493, MessageCatalog.Common.Common.C000012),
                                            MessageCatalog.Common.Common.C000012) == DialogResult.Yes)
                                        {
                                            try
                                            {
                                                bool blCheck = (new Process { StartInfo = { FileName = sSaveInfo.FileName, Verb = MessageCatalog.Common.Common.OPEN, WindowStyle = ProcessWindowStyle.Maximized } }.Start());
                                            }
                                            catch
                                            {
                                                GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.MsgManager.Localize(MessageCatalog.Common.Common.C000891));
                                            }
                                        }
                                    }
                                    else
                                        GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.MsgManager.Localize(MessageCatalog.Common.Common.C000951));
                                }
                                else
                                    if (!isUploadFTP_Host)
                                    {
                                        Lan_ManagerBase objLanBF = new Lan_ManagerBase(getRootPath(), this.Tree.FocusedNode.GetValue(MessageCatalog.Common.Common.C000027).ToString(), this.getStrFtpServer(), this.getStrFtpUser(), this.getStrFtpPassword());
                                        if (objLanBF.DownloadFileByte(sSaveInfo.FileName))
                                        {
                                            GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize(MessageCatalog.Common.Common.C000517));
                                            if (GARRERIAMessageBox.ShowYesNoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText(MessageCatalog.Common.Common.C000493, MessageCatalog.Common.Common.C000012),
                                                MessageCatalog.Common.Common.C000012) == DialogResult.Yes)
                                            {
                                                try
                                                {
                                                    bool blCheck = (new Process { StartInfo = { FileName = sSaveInfo.FileName, Verb = MessageCatalog.Common.Common.OPEN, WindowStyle = ProcessWindowStyle.Maximized } }.Start());
                                                }
                                                catch
                                                {
                                                    GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.MsgManager.Localize(MessageCatalog.Common.Common.C000891));
                                                }
                                            }
                                        }
                                    }


                            #endregion
                        }
                    }
                    else
                    {
                        GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize(MessageCatalog.Common.Common.C000934));
                    }

                    #endregion

                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Shows the full exception text and then rethrows, so the caller still receives
                // the exception.
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Lowercases the whole argument and compares it for exact equality against catalog
        /// constants, returning the paired filter of the first match. Any value that equals none of
        /// them returns an empty string, which makes the download path show an information message
        /// instead of a save dialog.
        /// </summary>
        private string GetFileExtension(string FileName)
        {
            string mimeString = string.Empty;
            string fileExtension = FileName.ToLower();
            if (fileExtension != null)
            {
                if (fileExtension == MessageCatalog.Common.Common.C000300)
                {
                    mimeString = MessageCatalog.Common.Common.C000592;
                }
                else if (fileExtension == MessageCatalog.Common.Common.C000393)
                {
                    mimeString = MessageCatalog.Common.Common.C000768;
                }
                else if (fileExtension == MessageCatalog.Common.Common.C000542)
                {
                    mimeString = MessageCatalog.Common.Common.C000743;
                }
                else if (fileExtension == MessageCatalog.Common.Common.C000187)
                {
                    mimeString = MessageCatalog.Common.Common.C001179;
                }
                else if (fileExtension == MessageCatalog.Common.Common.C000357)
                {
                    mimeString = MessageCatalog.Common.Common.C000810;
                }
                else if (fileExtension == MessageCatalog.Common.Common.C000356)
                {
                    mimeString = MessageCatalog.Common.Common.C000667;
                }
                else if (fileExtension == MessageCatalog.Common.Common.C000794)
                {
                    mimeString = MessageCatalog.Common.Common.C001134;
                }
                else if (fileExtension == MessageCatalog.Common.Common.C000627)
                {
                    mimeString = MessageCatalog.Common.Common.C001167;
                }
                else if (fileExtension == MessageCatalog.Common.Common.C001180)
                {
                    mimeString = MessageCatalog.Common.Common.C001043;
                }
                else if (fileExtension == MessageCatalog.Common.Common.FILE_EXT_10)
                {
                    mimeString = MessageCatalog.Common.Common.FILE_FILTER_10;
                }
                else if (fileExtension == MessageCatalog.Common.Common.FILE_EXT_11)
                {
                    mimeString = MessageCatalog.Common.Common.FILE_FILTER_11;
                }
                else if (fileExtension == MessageCatalog.Common.Common.FILE_EXT_12)
                {
                    mimeString = MessageCatalog.Common.Common.FILE_FILTER_12;
                }
                else if (fileExtension == MessageCatalog.Common.Common.FILE_EXT_13)
                {
                    mimeString = MessageCatalog.Common.Common.FILE_FILTER_13;
                }
            }
            return mimeString;
        }

        /// <summary>
        /// Handles lookups only for the EMPLOYEE_ID column, comparing the column name in upper
        /// case. It delegates to ProcessLookupColumn with the category id and name fields and
        /// ignores the result. Unlike the button handler, errors here go to the exception manager
        /// and are not rethrown.
        /// </summary>
        public override void TreeListTextBoxLookup(GARRERIATreeList sendgrid, DevExpress.XtraEditors.TextEdit textbox, int nrow, DevExpress.XtraTreeList.Columns.TreeListColumn ncol)
        {

            try
            {
                if (ncol.FieldName.ToUpper() == MessageCatalog.Common.Common.EMPLOYEE_ID)
                {
                    bool blCheck = ProcessLookupColumn(sendgrid, textbox, MessageCatalog.Common.Common.FW_CATEGORYID,
                    MessageCatalog.Common.Common.FW_CATEGORYNAME, ncol, new string[] { MessageCatalog.Common.Common.FW_CATEGORYID, MessageCatalog.Common.Common.FW_CATEGORYNAME }
                    , new string[] { MessageCatalog.Common.Common.FW_CATEGORYID, MessageCatalog.Common.Common.FW_CATEGORYNAME });

                }

            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }

        /// <summary>
        /// Wired to btnLoad's Click in InitializeComponent. Convert.ToDateTime turns a null picker
        /// value into DateTime.MinValue. Any failure shows only the message and leaves the current
        /// records in place.
        /// </summary>
        private void btViewReport_Click(object sender, EventArgs e)
        {
            try
            {
                dateFrom = Convert.ToDateTime(dateFromCom.DateTime.EditValue);
                dateTo = Convert.ToDateTime(dateToCom.DateTime.EditValue);
                LoadData();
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Cập nhật
        /// </summary>
        public override void UpdateRecord()
        {
            // The confirmation is shown only if the base save returns normally. The catch rethrows
            // unchanged, so a failed save reaches the caller with no message from here.
            try
            {
                base.UpdateRecord();
                GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText(MessageCatalog.Common.Common.C000268, MessageCatalog.Common.Common.C000270));
            }
            catch (Exception)
            {
                throw;
            }
        }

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

        #region code tự động tạo
        /// <summary>
        /// Designer layout. The top group box holds the period combo, both date pickers and the
        /// reload button. The combo's ComboChange event is wired to cmbHID_SelectedIndexChanged,
        /// and the button's Click event to btViewReport_Click.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOfm_Document_Public_EditList));
            this.treeList1 = new GARRERIA.Base.Controls.GARRERIATreeList();
            this.btnLoad = new GARRERIA.Base.Controls.GARRERIAButton();
            this.dateToCom = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dateFromCom = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.cmbMonth = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.btnLoad);
            this.groupBox.Controls.Add(this.dateToCom);
            this.groupBox.Controls.Add(this.dateFromCom);
            this.groupBox.Controls.Add(this.cmbMonth);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox.Location = new System.Drawing.Point(8, 5);
            this.groupBox.Size = new System.Drawing.Size(1478, 40);
            // 
            // groupTree
            // 
            this.groupTree.Location = new System.Drawing.Point(8, 48);
            this.groupTree.Size = new System.Drawing.Size(1478, 626);
            // 
            // treeList1
            // 
            this.treeList1.Appearance.EvenRow.BackColor = System.Drawing.Color.White;
            this.treeList1.Appearance.EvenRow.Options.UseBackColor = true;
            this.treeList1.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Blue;
            this.treeList1.Appearance.FocusedCell.Options.UseForeColor = true;
            this.treeList1.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.treeList1.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeList1.Appearance.OddRow.BackColor = System.Drawing.Color.WhiteSmoke;
            this.treeList1.Appearance.OddRow.Options.UseBackColor = true;
            this.treeList1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.treeList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList1.Location = new System.Drawing.Point(0, 0);
            this.treeList1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.treeList1.Name = "treeList1";
            this.treeList1.OptionsMenu.EnableColumnMenu = false;
            this.treeList1.OptionsMenu.EnableFooterMenu = false;
            this.treeList1.OptionsNavigation.EnterMovesNextColumn = true;
            this.treeList1.OptionsView.EnableAppearanceEvenRow = true;
            this.treeList1.OptionsView.EnableAppearanceOddRow = true;
            this.treeList1.Size = new System.Drawing.Size(1460, 610);
            this.treeList1.TabIndex = 12;
            // 
            // btnLoad
            // 
            this.btnLoad.HelpText = "";
            this.btnLoad.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnLoad.ImageOptions.Image")));
            this.btnLoad.Location = new System.Drawing.Point(426, 8);
            this.btnLoad.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(103, 23);
            this.btnLoad.TabIndex = 3;
            this.btnLoad.Text = "Tải lại";
            this.btnLoad.Click += new System.EventHandler(this.btViewReport_Click);
            // 
            // dateToCom
            // 
            this.dateToCom.BackColor = System.Drawing.Color.Transparent;
            this.dateToCom.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dateToCom.HelpText = "";
            this.dateToCom.IsChanged = true;
            this.dateToCom.LabelText = "Đến ngày";
            this.dateToCom.Location = new System.Drawing.Point(262, 9);
            this.dateToCom.Margin = new System.Windows.Forms.Padding(4);
            this.dateToCom.Name = "dateToCom";
            this.dateToCom.Size = new System.Drawing.Size(157, 23);
            this.dateToCom.TabIndex = 2;
            this.dateToCom.Text = "Đến ngày";
            // 
            // dateFromCom
            // 
            this.dateFromCom.BackColor = System.Drawing.Color.Transparent;
            this.dateFromCom.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dateFromCom.HelpText = "";
            this.dateFromCom.IsChanged = true;
            this.dateFromCom.LabelText = "Từ ngày";
            this.dateFromCom.Location = new System.Drawing.Point(98, 8);
            this.dateFromCom.Margin = new System.Windows.Forms.Padding(4);
            this.dateFromCom.Name = "dateFromCom";
            this.dateFromCom.Size = new System.Drawing.Size(157, 23);
            this.dateFromCom.TabIndex = 1;
            this.dateFromCom.Text = "Từ ngày";
            // 
            // cmbMonth
            // 
            this.cmbMonth.BackColor = System.Drawing.Color.Transparent;
            this.cmbMonth.HelpText = "";
            this.cmbMonth.LabelText = "Tháng";
            this.cmbMonth.Location = new System.Drawing.Point(-40, 9);
            this.cmbMonth.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.cmbMonth.Name = "cmbMonth";
            this.cmbMonth.Size = new System.Drawing.Size(134, 23);
            this.cmbMonth.TabIndex = 0;
            this.cmbMonth.Text = "Tháng";
            this.cmbMonth.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cmbHID_SelectedIndexChanged);
            // 
            // FrmOfm_Document_Public_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1494, 684);
            this.Name = "FrmOfm_Document_Public_EditList";
            this.Text = "FrmOfm_Document_Public_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
