/*
 * Shows one document in a viewer form, taken either from a local path or from a download over FTP
 * or from a LAN share. The constructors store the connection and file details in fields and run
 * InitializeComponent. They then hand off to LoadPicture for a local file, or to ViewFile_FTP,
 * which picks FTP_ManagerBase or Lan_ManagerBase by the is_ftp flag. Every path chooses the viewer
 * by the lowercased file type: pdf goes to a read-only RichEditControl, and tif or png to a
 * picture editor, each built at run time to fill the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraRichEdit;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using static GARRERIA.ShareBusiness.HR.Lan_Manager;

namespace GARRERIA.ShareUI.HRM
{
    public class FrmViewFile :GARRERIAForm
    {
        /// <summary>
        /// Passive-mode flag used only by the FTP download; the LAN constructor leaves it false.
        /// </summary>
        bool mpassivemode =false;
        string muri = string.Empty;
        string muser = string.Empty;
        string mpassword = string.Empty;
        string musername = string.Empty;
        string mlocalfilename = string.Empty;
        string mfiletype= string.Empty;
        /// <summary>
        /// Transfer id used only by the LAN download; the first FTP constructor leaves it empty.
        /// </summary>
        string mtran_id = string.Empty;

        public GARRERIAPictureEdit PicEdit;
        public RichEditControl RichEdit;
        /// <summary> 
        /// Biến thiết kế bắt buộc.
        /// </summary>
        private IContainer components = null;
        public FrmViewFile()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        /// <summary>
        /// The fields are filled before InitializeComponent and ViewFile_FTP because the download
        /// reads them from the fields, not from parameters.
        /// </summary>
        public FrmViewFile(bool is_ftp , string uri, string user,string password,bool passivemode,string filename,string local_file, string file_type)
        {
            mfiletype = file_type;
            mlocalfilename = local_file;
            muri = uri;
            muser = user;
            mpassword = password;
            musername = filename;
            mpassivemode = passivemode;
            
            InitializeComponent();

            ViewFile_FTP(is_ftp);
        }
        /// <summary>
        /// The local-file constructor does no download; the path is opened directly.
        /// </summary>
        public FrmViewFile(string FilePath,string file_type)
        {
            mfiletype = file_type;
            mlocalfilename = FilePath;
            InitializeComponent();
            this.LoadPicture(FilePath, mfiletype);
        }
        
        public FrmViewFile(bool is_ftp , string uri, string tran_id, string user,string password,string filename,string local_file, string file_type)
        {
            mtran_id = tran_id;
            mfiletype = file_type;
            mlocalfilename = local_file;
            muri = uri;
            muser = user;
            mpassword = password;
            musername = filename;
           
            InitializeComponent();

            ViewFile_FTP(is_ftp);
        }

        private void LoadPicture(string file_path, string file_type)
        {
            // An empty path throws; a type other than pdf, tif or png matches no case, so the form
            // keeps the blank layout from InitializeComponent.
            if (file_path != string.Empty)
            {
                // Example: file_type "PDF" lowers to "pdf", so the existing controls are cleared
                // and a read-only rich edit control loads the file.
                switch (file_type.ToLower())
                {
                    case "pdf":
                        // Clearing first removes any viewer already on the form before the new one
                        // is added.
                        this.Controls.Clear();
                        InitializeComponent_RichEdit();
                        bool hasload = this.RichEdit.LoadDocument(file_path);
                        this.RichEdit.ReadOnly = bool.Parse("1");
                        break;
                    case "tif":
                        this.Controls.Clear();
                        InitializeComponent_Picture();
                        // Image.FromFile keeps the file open for as long as the image lives, so
                        // the file stays locked while the picture is shown.
                        this.PicEdit.Image = Image.FromFile(file_path);
                        break;
                    case "png":
                        this.Controls.Clear();
                        InitializeComponent_Picture();
                        this.PicEdit.Image = Image.FromFile(file_path);
                        break;
                }
            }
            else
            {
                throw new GARRERIAException("FrmViewFile.LoadPicture(string file_path, string file_type) - file not found!");
            }
        }
        private void ViewFile_FTP(bool T_F)
        {
            
            string phy_path;
            string l_FileType;
            // True sends the download through FTP_ManagerBase with the passive-mode flag; false
            // builds a Lan_ManagerBase from the transfer id, file name, location and credentials.
            if(T_F==true)
            {
                // DownLoadFileEx returns the path of the local copy; an empty result throws before
                // any viewer is built.
                phy_path = FTP_ManagerBase.DownLoadFileEx(muri, muser, mpassword, mpassivemode, musername, mlocalfilename);
                if (phy_path != string.Empty)
                {
                    l_FileType = mfiletype.ToLower();
                    switch (l_FileType)
                    {
                        case "pdf":
                            this.Controls.Clear();
                            InitializeComponent_RichEdit();
                            bool hasload = this.RichEdit.LoadDocument(phy_path);
                            this.RichEdit.ReadOnly = bool.Parse("1");
                            break;
                        case "tif":
                            this.Controls.Clear();
                            InitializeComponent_Picture();
                            this.PicEdit.Image = Image.FromFile(phy_path);
                            break;
                        case "png":
                            this.Controls.Clear();
                            InitializeComponent_Picture();
                            this.PicEdit.Image = Image.FromFile(phy_path);
                            break;

                    }
                }
                else
                {
                    throw new GARRERIAException("FrmViewFile.LoadPicture(string file_path, string file_type) - file not found!");
                }
            }
            else
            {
                // The path returned by DownloadFileEx is used directly for the viewer chosen
                // below.
                Lan_ManagerBase file = new Lan_ManagerBase(mtran_id, musername, muri, muser, mpassword);
                phy_path = file.DownloadFileEx(mlocalfilename);
                l_FileType = mfiletype.ToLower();
                switch (l_FileType)
                {
                    case "pdf":
                        this.Controls.Clear();
                        InitializeComponent_RichEdit();
                        bool hasload = this.RichEdit.LoadDocument(phy_path);
                        this.RichEdit.ReadOnly = bool.Parse("1");
                        break;
                    case "tif":
                        this.Controls.Clear();
                        InitializeComponent_Picture();
                        this.PicEdit.Image = Image.FromFile(phy_path);
                        break;
                    case "png":
                        this.Controls.Clear();
                        InitializeComponent_Picture();
                        this.PicEdit.Image = Image.FromFile(phy_path);
                        break;

                }
            }
        }
        #region bien local
        /// <summary> 
        /// Dọn dẹp bất kỳ tài nguyên nào đang được sử dụng.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if(components!=null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent_RichEdit()
        {
            // Builds the pdf viewer; Dock Fill sizes it to the form, so the Location and Size set
            // here give way to docking.
            this.RichEdit = new  RichEditControl();
            //
            //RichTextEdit1
            //
            this.RichEdit.Dock = DockStyle.Fill;
            this.RichEdit.Location = new Point(0,0);
            this.RichEdit.Name = "RichTextEdit1";
            this.RichEdit.Size = new Size(800,456);
            this.RichEdit.TabIndex= int.Parse("0");
            this.RichEdit.Text = "";
            this.Controls.Add(this.RichEdit);
        }
        private void InitializeComponent_Picture()
        {
            // Builds the image viewer the same way; BeginInit and EndInit around its Properties
            // group the property changes into one initialization.
            this.PicEdit = new  GARRERIAPictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.PicEdit.Properties)).BeginInit();
            //
            //PicEdit
            //
            this.PicEdit.Dock = DockStyle.Fill;
            this.PicEdit.Location = new Point(0,0);
            this.PicEdit.Name = "PicEdit";
            this.PicEdit.Size = new Size(584,455);
            this.PicEdit.TabIndex= int.Parse("0");
            ((System.ComponentModel.ISupportInitialize)(this.PicEdit.Properties)).EndInit();
            this.Controls.Add(this.PicEdit);

        }
        /// <summary>
        /// Designer-generated base layout; the viewers are added later by the methods above.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrmViewFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(600, 473);
            this.Name = "FrmViewFile";
            this.Text = "FrmViewFile";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
