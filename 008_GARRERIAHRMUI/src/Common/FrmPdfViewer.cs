/*
 * Shows PDF documents held as byte arrays in the rows of a DataView, one list entry per row, with
 * read-only header fields above the viewer. The main constructor fills the list and selects its
 * first entry, which runs the selection handler: it filters the view to that entry, fills the
 * header fields and wraps the row's bytes in a MemoryStream that Show loads into the viewer.
 * streamPrint is the state the handlers share; the print and save buttons act only when it is
 * non-null. The three flags pick which columns are read, and the first entry is loaded inside the
 * constructor, before a caller can set IsStatus or IsContract_Appendix.
 */
using DevExpress.Utils;
using DevExpress.Pdf;
using DevExpress.XtraPdfViewer;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using Resources;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.IO;

namespace GARRERIA.HRMUI.Common
{
    public class FrmPdfViewer : FrmBaseForm
    {
        /// <summary>
        /// Name of a manifest resource in the executing assembly. When non-empty, Show loads from
        /// it instead of streamPrint.
        /// </summary>
        private string linkPrint;
        /// <summary>
        /// Document currently shown. Null means nothing has been loaded; the print and save
        /// handlers test it before acting.
        /// </summary>
        private Stream streamPrint;        
        /// <summary>
        /// Name proposed by the save dialog. If it is empty at save time, it is set to a timestamp
        /// and keeps that value for later saves.
        /// </summary>
        public string ContractFileName;
        /// <summary>
        /// Source rows, kept by reference, so the RowFilter set on each selection stays on the
        /// caller's view. Every row needs ContractNo; the other columns read depend on the flags.
        /// </summary>
        private DataView dataView;
        public bool IsContract;
        public bool IsStatus;
        public bool IsContract_Appendix;
        private Cursor CursorPDF;
        /// <summary>
        /// Localized text put in lblStatus when a row's bytes cannot be shown and the default
        /// document is used instead.
        /// </summary>
        private string noFileMessage;
        /// <summary>
        /// Builds the controls only; no layout text, no data view and no list entries.
        /// </summary>
        public FrmPdfViewer()
        {            
            linkPrint = string.Empty;
            ContractFileName = string.Empty;
            IsContract = false;
            noFileMessage = string.Empty;
            InitializeComponent();
        }

        /// <summary>
        /// InitializeComponent must run before LoadLayout because LoadLayout writes to the
        /// controls. dataView must be assigned before LoadListboxContract, whose selection of index
        /// 0 loads the first document at once.
        /// </summary>
        public FrmPdfViewer(GARRERIAMain garreriaMain, DataView dataView, bool isContract) : base(garreriaMain, false)
        {
            IsContract = isContract;
            InitializeComponent();
            LoadLayout();            
            this.dataView = dataView;

            LoadListboxContract();
            this.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Khoi tao layout
        /// luu y: khi viet ngu nghia moi thi phai add ngu nghia vao
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // Each label is looked up by the upper-cased form name plus the control name, for
            // example "FRMPDFVIEWERTXBROLETYPE" when Name is "FrmPdfViewer". The second argument
            // is the fallback text. All four fields are made read-only because they only mirror
            // the selected row.
            base.LoadLayout(ftsmain);
            txbRoleType.LabelText = this.GARRERIAMain.ResourceManager.GetLocalizedText(this.Name.ToUpper() + "txbRoleType".ToUpper(), "Quyển");
            datCreateDate.LabelText = this.GARRERIAMain.ResourceManager.GetLocalizedText(this.Name.ToUpper() + "datCreateDate".ToUpper(), "Ngày");
            txbDescription.LabelText = this.GARRERIAMain.ResourceManager.GetLocalizedText(this.Name.ToUpper() + "txbDescription".ToUpper(), "Nội dung");
            txbContractNo.LabelText = this.GARRERIAMain.ResourceManager.GetLocalizedText(this.Name.ToUpper() + "txbContractNo".ToUpper(), "Số hợp đồng");
            txbDescription.SetFont("Times New Roman", 10, FontStyle.Bold, FontPositionType.ALL);
            txbRoleType.SetFont("Times New Roman", 10, FontStyle.Bold, FontPositionType.ALL);
            datCreateDate.SetFont("Times New Roman", 10, FontStyle.Bold, FontPositionType.ALL);
            txbContractNo.SetFont("Times New Roman", 10, FontStyle.Bold, FontPositionType.ALL);
            txbDescription.Textbox.Properties.ReadOnly = true;
            txbRoleType.Textbox.Properties.ReadOnly = true;
            datCreateDate.DateTime.Properties.ReadOnly = true;
            txbContractNo.Textbox.Properties.ReadOnly = true;
        }

        private void LoadListboxContract()
        {
            // Read here rather than in the constructor so it is ready before the first selection
            // needs it.
            noFileMessage = this.GARRERIAMain.ResourceManager.GetLocalizedText("FrmPdfViewerNew", "FrmPdfViewerNameFile");
            cfcListbox.Items.Clear();
            // The list ID is the trimmed ContractNo. In non-contract mode each entry also carries
            // isHasFile, and the selection handler adds the item's Tag to its filter, so rows
            // sharing a ContractNo can be told apart.
            foreach (DataRowView item in dataView)
            {
                if (IsContract)
                {
                    cfcListbox.Items.Add(new ObjectInfo(item["ContractNo"].ToString().Trim(), item["ContractName"].ToString()));
                }
                else
                {
                    cfcListbox.Items.Add(new ObjectInfo(item["ContractNo"].ToString().Trim(), item["Description"].ToString(), item["isHasFile"].ToString()));
                }
            }
            if (cfcListbox.Items.Count > 0)
            {
                // Setting the index raises SelectedIndexChanged, which loads the first document.
                // An empty view leaves the list empty and nothing is loaded.
                cfcListbox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Picks the source in order: the resource named by linkPrint, then the current streamPrint
        /// passed through unchanged, otherwise null. LoadDocument is called only for a non-null
        /// result.
        /// </summary>
        private void Show()
        {
            pdfViewer.ClearSelection();
            pdfViewer.DocumentCreator = "Torledor Technology";
            pdfViewer.DocumentProducer = "Torledor Technology";

            if (!string.IsNullOrEmpty(linkPrint))
            {
                this.streamPrint = GetDocumentFromFile(this.linkPrint);
            }
            else
            {
                if (streamPrint != null)
                {
                    this.streamPrint = GetDocumentFromStream(streamPrint);
                }
                else
                {
                    this.streamPrint = GetDocumentFromFile(string.Empty);
                }
            }
            try
            {
                if (this.streamPrint != null)
                {
                    pdfViewer.LoadDocument(this.streamPrint);
                }
            }
            catch (Exception ex)
            {
                // A document that fails to load is replaced by an empty stream, which is loaded in
                // its place.
                this.streamPrint = Stream.Null;
                pdfViewer.LoadDocument(this.streamPrint);
            }
        }
        /// <summary>
        /// Draws three fixed strings in black at fixed page coordinates; the last two share y = 600
        /// and sit at x = 85 and x = 300. Each font is disposed right after its string is drawn.
        /// </summary>
        public void DrawGraphics(PdfGraphics graph)
        { 
            SolidBrush brush = Brushes.Black as SolidBrush;
            using (System.Drawing.Font font = new Font("Times New Roman", 12, FontStyle.Bold))
            {
                graph.DrawString("Việt Nam, ngày … tháng … năm …", font, brush, 125, 500);
            }
            using (System.Drawing.Font font = new Font("Courier", 15))
            {
                graph.DrawString("Người xác nhận", font, brush, 85, 600);
            }
            using (System.Drawing.Font font = new Font("Courier", 15))
            {
                graph.DrawString("Người tạo đơn", font, brush, 300, 600);
            }
        }  

        private void btnSaveAS_Click(object sender, EventArgs e)
        {
            DateTime dt = DateTime.Now;
            string dateText = string.Empty;
            dateText = dt.ToString("dd/MM/yyyy HH:mm:ss");

            // The timestamp format "dd/MM/yyyy HH:mm:ss" contains '/' and ':', so the file name
            // the user accepts comes from the dialog.
            if (ContractFileName.Length == 0)
            {
                ContractFileName = dateText;
            }

            // An empty result skips saving. What gets written is the document loaded in pdfViewer;
            // streamPrint is only tested for null.
            string fileName = base.ShowSaveFileDialog("PDF (*.pdf)|*.pdf", "Tiêu đề", ContractFileName, string.Empty);
            if (fileName.Length != 0)
            {
                try
                {
                    if (this.streamPrint != null)
                    {
                        bool success = pdfViewer.SaveDocument(fileName);
                        GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("GARRERIA.HRMUI.Common.FrmPdfViewer", "GARRERIA.HRMUI.Common.FrmPdfViewer.Message.SaveSuccess"));
                    }
                }
                catch (Exception ex)
                {
                    GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
                    GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("GARRERIA.HRMUI.Common.FrmPdfViewer", "GARRERIA.HRMUI.Common.FrmPdfViewer.ErrMessage.SaveFail"));
                }
            }
        }        
        
        /// <summary>
        /// Reads an embedded resource of the executing assembly, not a disk file. An empty name
        /// returns null, and so does a resource name that does not exist.
        /// </summary>
        public Stream GetDocumentFromFile(string filename)
        {
            if (filename.Length == 0)
            {
                return null;
            }
            return Assembly.GetExecutingAssembly().GetManifestResourceStream(filename);
        }
        /// <summary>
        /// Returns the same stream object, so the caller's stream and streamPrint are one instance.
        /// </summary>
        public Stream GetDocumentFromStream(Stream stream)
        {
            return stream;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }        

        /// <summary>
        /// Fields are cleared first, so values from the previous row do not remain if reading the
        /// new row throws partway.
        /// </summary>
        private void cfcListbox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.lblStatus.Text = string.Empty;
            if (cfcListbox.SelectedIndex >= 0)
            {
                this.txbRoleType.Textbox.EditValue = string.Empty;
                this.txbDescription.Textbox.EditValue = string.Empty;
                this.datCreateDate.DateTime.EditValue = DateTime.Today;
                this.txbContractNo.Textbox.EditValue = string.Empty;
                if (cfcListbox.SelectedIndex < 0)
                {
                    return;
                }
                string itemId = (cfcListbox.Items[cfcListbox.SelectedIndex] as ObjectInfo).ID;
                string releationShips = (cfcListbox.Items[cfcListbox.SelectedIndex] as ObjectInfo).Tag != null ? (cfcListbox.Items[cfcListbox.SelectedIndex] as ObjectInfo).Tag.ToString() : string.Empty;

                if (cfcListbox.Items.Count > 0)
                {
                    if (IsContract)
                    {
                        // For ID "HD01" the filter is ContractNo='HD01'. In non-contract mode with
                        // Tag "True" it becomes ContractNo='HD01' AND isHasFile='True'. Only the
                        // first matching row, dataView[0], is shown.
                        dataView.RowFilter = "ContractNo='" + itemId + "'";
                    }
                    else
                    {
                        dataView.RowFilter = "ContractNo='" + itemId + "' AND isHasFile='" + releationShips + "'";
                    }
                }

                if (dataView.Count > 0)
                {
                    // Both branches below replace this value with a MemoryStream before Show runs.
                    streamPrint = System.IO.Stream.Null;
                    DataRowView rowFilter = dataView[0];                    
                    byte[] docByteData ;
                    // A missing column or a DBNull date makes Convert or the indexer throw. The
                    // error is swallowed, so header fields filled before it keep their values and
                    // the rest stay cleared.
                    try
                    {
                        this.txbRoleType.Textbox.EditValue = itemId;
                        if (IsContract)
                        {
                            this.txbDescription.Textbox.EditValue = rowFilter["ContractName"].ToString();
                        }
                        else 
                        {
                            this.txbDescription.Textbox.EditValue = rowFilter["Description"].ToString();
                        }
                        // Date source: StatusDate when IsStatus, EffectiveDate for appendices,
                        // otherwise ModifiedDate. The contract number field is filled from
                        // ContractNo or ContractCode, and stays empty for appendices.
                        if (IsStatus)
                        {                        
                            this.datCreateDate.DateTime.EditValue = Convert.ToDateTime(rowFilter["StatusDate"]);
                            this.txbContractNo.Textbox.EditValue = rowFilter["ContractNo"].ToString();
                        }
                        else
                        {
                            if (IsContract_Appendix)
                            {
                                this.datCreateDate.DateTime.EditValue = Convert.ToDateTime(rowFilter["EffectiveDate"]);
                            }
                            else
                            {
                                this.datCreateDate.DateTime.EditValue = Convert.ToDateTime(rowFilter["ModifiedDate"]);
                                this.txbContractNo.Textbox.EditValue = rowFilter["ContractCode"].ToString();
                            }
                        }                        
                    }
                    catch { }

                    try
                    {
                        if (IsStatus)
                        {
                            // A DBNull or missing column makes this cast throw, which sends
                            // control to the catch below.
                            docByteData = (Byte[])(rowFilter["Attachment"]);
                        }
                        else
                        {
                            docByteData = (Byte[])(rowFilter["Content"]);
                        }
                        MemoryStream mstream = new MemoryStream(docByteData);
                        this.streamPrint = mstream;                        
                        Show();                        
                    }
                    catch
                    {
                        // Fallback: shows the default document from ImageResources and sets
                        // lblStatus, so the user sees that the row had no usable bytes.
                        byte[] docByteDataDefault = ImageResources.EContractDefault;
                        Stream strem = new MemoryStream(docByteDataDefault);
                        this.streamPrint = strem;
                        Show();
                        this.lblStatus.Text = this.noFileMessage;

                    }
                }
            }
        }

        /// <summary>
        /// Prints the viewer's loaded document. Exceptions are only passed to the exception
        /// manager; no message is shown.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                if (streamPrint != null)
                {                    
                    pdfViewer.Print();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }

        /// <summary>
        /// Saves every list entry into one chosen folder; cancelling the dialog saves nothing.
        /// </summary>
        private void btnSavePath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.Description = "Vui lòng chọn thư mục muốn lưu file";
            fbd.ShowNewFolderButton = true;
            string str = string.Empty;
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                str = fbd.SelectedPath;
            }
            else
            {
                return;
            }

            for (int i = 0; i < cfcListbox.ItemCount; i++)
            {
                // Setting SelectedIndex runs the selection handler, which loads that entry into
                // pdfViewer before SaveDocument is called. The last entry stays selected
                // afterwards.
                cfcListbox.SelectedIndex = i;
                dynamic item = cfcListbox.SelectedItem;

                // ID is resolved at runtime through dynamic. The index suffix keeps names distinct
                // when IDs repeat; for ID "HD01" at index 2 the file is HD01_2.pdf.
                string name = item.ID + "_" + i + ".pdf";
                var fileName = Path.Combine(str, name);

                if (name.Length != 0)
                {
                    try
                    {
                        if (streamPrint != null)
                        {
                            bool success = pdfViewer.SaveDocument(fileName);
                        }
                    }
                    catch (Exception ex)
                    {
                        GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
                        GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("GARRERIA.HRMUI.Common.FrmPdfViewer", "Lưu file mã hợp đồng số: " + i.ToString()));
                    }
                }
            }
            GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("GARRERIA.HRMUI.Common.FrmPdfViewer", "GARRERIA.HRMUI.Common.FrmPdfViewer.Message.SaveSuccess"));
        }     

        #region Các hàm mặc định
        /// <summary>
        /// The components container owns pdfViewer and imageCollection, which were built with it,
        /// so disposing it releases them too.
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
        
        #region Show controls
        /// <summary>
        /// panelControl4, docked at the top, holds the header fields and the button column.
        /// groupBox fills the rest, with the viewer beside the list docked on the right. Button
        /// icons are indices into imageCollection.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPdfViewer));
            this.pdfViewer = new GARRERIAPdfViewer(this.components);
            this.panelControl4 = new GARRERIAShadowPanel();
            this.panelControl3 = new GARRERIAShadowPanel();
            this.lblStatus = new GARRERIALabel();
            this.datCreateDate = new GARRERIADateCom();
            this.txbContractNo = new GARRERIATextCom();
            this.txbDescription = new GARRERIATextCom();
            this.txbRoleType = new GARRERIATextCom();
            this.panelControl2 = new GARRERIAShadowPanel();
            this.btnPrint = new GARRERIAButton();
            this.imageCollection = new ImageCollection(this.components);
            this.btnClose = new GARRERIAButton();
            this.btnSaveAS = new GARRERIAButton();
            this.panelControl1 = new GARRERIAShadowPanel();
            this.cfcListbox = new DevExpress.XtraEditors.ListBoxControl();
            this.btnSavePath = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)this.groupBox).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cfcListbox)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.pdfViewer);
            this.groupBox.Controls.Add(this.panelControl1);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(4, 4);
            this.groupBox.Size = new System.Drawing.Size(981, 662);
            // 
            // pdfViewer
            // 
            this.pdfViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pdfViewer.Location = new System.Drawing.Point(2, 2);
            this.pdfViewer.Name = "pdfViewer";
            this.pdfViewer.Size = new System.Drawing.Size(775, 658);
            this.pdfViewer.TabIndex = 8;
            // 
            // panelControl4
            // 
            this.panelControl4.BorderColor = System.Drawing.Color.Empty;
            this.panelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl4.Controls.Add(this.panelControl3);
            this.panelControl4.Controls.Add(this.panelControl2);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl4.Location = new System.Drawing.Point(4, 4);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.NoBorderColor = true;
            this.panelControl4.ShowCaption = false;
            this.panelControl4.Size = new System.Drawing.Size(981, 72);
            this.panelControl4.SkinBackColor = System.Drawing.SystemColors.Control;
            this.panelControl4.TabIndex = 0;
            this.panelControl4.Text = "flp_Master  form";
            // 
            // panelControl3
            // 
            this.panelControl3.BorderColor = System.Drawing.Color.Empty;
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.lblStatus);
            this.panelControl3.Controls.Add(this.datCreateDate);
            this.panelControl3.Controls.Add(this.txbContractNo);
            this.panelControl3.Controls.Add(this.txbDescription);
            this.panelControl3.Controls.Add(this.txbRoleType);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl3.Location = new System.Drawing.Point(0, 0);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.NoBorderColor = true;
            this.panelControl3.ShowCaption = false;
            this.panelControl3.Size = new System.Drawing.Size(837, 72);
            this.panelControl3.SkinBackColor = System.Drawing.SystemColors.Control;
            this.panelControl3.TabIndex = 8;
            this.panelControl3.Text = "flp_Master  form";
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("Times New Roman", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.ForeColor = System.Drawing.Color.IndianRed;
            this.lblStatus.HelpText = "";
            this.lblStatus.Location = new System.Drawing.Point(402, 11);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(0, 22);
            this.lblStatus.TabIndex = 13;
            this.lblStatus.Text = "lblStatus";
            // 
            // datCreateDate
            // 
            this.datCreateDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.datCreateDate.HelpText = "";
            this.datCreateDate.IsChanged = false;
            this.datCreateDate.LabelLength = 100;
            this.datCreateDate.LabelText = "Created date";
            this.datCreateDate.Location = new System.Drawing.Point(156, 11);
            this.datCreateDate.Name = "datCreateDate";
            this.datCreateDate.Size = new System.Drawing.Size(240, 21);
            this.datCreateDate.TabIndex = 2;
            this.datCreateDate.Text = "Created date";
            // 
            // txbContractNo
            // 
            this.txbContractNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txbContractNo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txbContractNo.HelpText = "";
            this.txbContractNo.LabelLength = 100;
            this.txbContractNo.LabelText = "contractNo";
            this.txbContractNo.Location = new System.Drawing.Point(156, 37);
            this.txbContractNo.Name = "txbContractNo";
            this.txbContractNo.Size = new System.Drawing.Size(240, 21);
            this.txbContractNo.TabIndex = 3;
            this.txbContractNo.Text = "contractNo";
            // 
            // txbDescription
            // 
            this.txbDescription.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txbDescription.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txbDescription.HelpText = "";
            this.txbDescription.LabelLength = 100;
            this.txbDescription.LabelText = "roleGroupName";
            this.txbDescription.Location = new System.Drawing.Point(402, 37);
            this.txbDescription.Name = "txbDescription";
            this.txbDescription.Size = new System.Drawing.Size(402, 21);
            this.txbDescription.TabIndex = 1;
            this.txbDescription.Text = "roleGroupName";
            // 
            // txbRoleType
            // 
            this.txbRoleType.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txbRoleType.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txbRoleType.HelpText = "";
            this.txbRoleType.LabelLength = 100;
            this.txbRoleType.LabelText = "roleName";
            this.txbRoleType.Location = new System.Drawing.Point(402, 11);
            this.txbRoleType.Name = "txbRoleType";
            this.txbRoleType.Size = new System.Drawing.Size(402, 21);
            this.txbRoleType.TabIndex = 4;
            this.txbRoleType.Text = "roleName";
            // 
            // panelControl2
            // 
            this.panelControl2.BorderColor = System.Drawing.Color.Empty;
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.btnSavePath);
            this.panelControl2.Controls.Add(this.btnPrint);
            this.panelControl2.Controls.Add(this.btnClose);
            this.panelControl2.Controls.Add(this.btnSaveAS);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelControl2.Location = new System.Drawing.Point(837, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.NoBorderColor = true;
            this.panelControl2.ShowCaption = false;
            this.panelControl2.Size = new System.Drawing.Size(144, 72);
            this.panelControl2.SkinBackColor = System.Drawing.SystemColors.Control;
            this.panelControl2.TabIndex = 7;
            this.panelControl2.Text = "flp_Master  form";
            // 
            // btnPrint
            // 
            this.btnPrint.Appearance.Options.UseTextOptions = true;
            this.btnPrint.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnPrint.HelpText = "";
            this.btnPrint.ImageOptions.ImageIndex = 33;
            this.btnPrint.ImageOptions.ImageList = this.imageCollection;
            this.btnPrint.Location = new System.Drawing.Point(9, 6);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(130, 28);
            this.btnPrint.TabIndex = 7;
            this.btnPrint.Text = "In nội dung";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // imageCollection
            // 
            this.imageCollection.ImageSize = new System.Drawing.Size(16, 16);
            this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection.ImageStream")));
            this.imageCollection.Images.SetKeyName(0, "Editer.gif");
            this.imageCollection.Images.SetKeyName(1, "Preview.gif");
            this.imageCollection.Images.SetKeyName(2, "Save.gif");
            this.imageCollection.Images.SetKeyName(3, "Exit.gif");
            this.imageCollection.Images.SetKeyName(4, "Del.gif");
            this.imageCollection.Images.SetKeyName(5, "Add.gif");
            this.imageCollection.Images.SetKeyName(6, "Cancel.gif");
            this.imageCollection.Images.SetKeyName(7, "histotyAdd.png");
            this.imageCollection.Images.SetKeyName(8, "histotyDel.png");
            // 
            // btnClose
            // 
            this.btnClose.Appearance.Options.UseTextOptions = true;
            this.btnClose.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnClose.HelpText = "";
            this.btnClose.ImageOptions.ImageIndex = 3;
            this.btnClose.ImageOptions.ImageList = this.imageCollection;
            this.btnClose.Location = new System.Drawing.Point(9, 72);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(130, 28);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Đóng lại";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSaveAS
            // 
            this.btnSaveAS.Appearance.Options.UseTextOptions = true;
            this.btnSaveAS.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnSaveAS.HelpText = "";
            this.btnSaveAS.ImageOptions.ImageIndex = 0;
            this.btnSaveAS.ImageOptions.ImageList = this.imageCollection;
            this.btnSaveAS.Location = new System.Drawing.Point(9, 38);
            this.btnSaveAS.Name = "btnSaveAS";
            this.btnSaveAS.Size = new System.Drawing.Size(130, 28);
            this.btnSaveAS.TabIndex = 6;
            this.btnSaveAS.Text = "Ghi nội dung";
            this.btnSaveAS.Click += new System.EventHandler(this.btnSaveAS_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.BorderColor = System.Drawing.Color.Empty;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.cfcListbox);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelControl1.Location = new System.Drawing.Point(779, 2);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.NoBorderColor = true;
            this.panelControl1.ShowCaption = false;
            this.panelControl1.Size = new System.Drawing.Size(200, 658);
            this.panelControl1.SkinBackColor = System.Drawing.SystemColors.Control;
            this.panelControl1.TabIndex = 7;
            this.panelControl1.Text = "flp_Master  form";
            // 
            // cfcListbox
            // 
            this.cfcListbox.Appearance.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cfcListbox.Appearance.Options.UseFont = true;
            this.cfcListbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cfcListbox.Location = new System.Drawing.Point(0, 0);
            this.cfcListbox.Margin = new System.Windows.Forms.Padding(1);
            this.cfcListbox.Name = "cfcListbox";
            this.cfcListbox.Size = new System.Drawing.Size(200, 658);
            this.cfcListbox.TabIndex = 7;
            this.cfcListbox.SelectedIndexChanged += new System.EventHandler(this.cfcListbox_SelectedIndexChanged);
            // 
            // btnSavePath
            // 
            this.btnSavePath.Appearance.Options.UseTextOptions = true;
            this.btnSavePath.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnSavePath.HelpText = "";
            this.btnSavePath.ImageOptions.ImageIndex = 0;
            this.btnSavePath.ImageOptions.ImageList = this.imageCollection;
            this.btnSavePath.Location = new System.Drawing.Point(9, 105);
            this.btnSavePath.Name = "btnSavePath";
            this.btnSavePath.Size = new System.Drawing.Size(130, 28);
            this.btnSavePath.TabIndex = 8;
            this.btnSavePath.Text = "Ghi đường dẫn";
            this.btnSavePath.Click += new System.EventHandler(this.btnSavePath_Click);
            // 
            // FrmPdfViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1019, 702);
            this.Controls.Add(this.panelControl4);
            this.Name = "FrmPdfViewer";
            this.Text = "FrmPdfViewer";
            this.WindowState = System.Windows.Forms.FormWindowState.Normal;
            this.Controls.SetChildIndex(this.panelControl4, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.panelControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cfcListbox)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Container passed to the viewer and the image collection so that Dispose can release
        /// them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private GARRERIAPdfViewer pdfViewer;

        private GARRERIAShadowPanel panelControl4;
        private GARRERIAShadowPanel panelControl2;
        private GARRERIAButton btnPrint;
        private ImageCollection imageCollection;
        private GARRERIAButton btnClose;
        private GARRERIAButton btnSaveAS;
        private GARRERIAShadowPanel panelControl1;
        private DevExpress.XtraEditors.ListBoxControl cfcListbox;
        private GARRERIAShadowPanel panelControl3;
        private GARRERIADateCom datCreateDate;
        private GARRERIATextCom txbDescription;
        private GARRERIATextCom txbContractNo;
        private GARRERIATextCom txbRoleType;
        private GARRERIALabel lblStatus;
        private GARRERIAButton btnSavePath;        
        #endregion
    }
}
