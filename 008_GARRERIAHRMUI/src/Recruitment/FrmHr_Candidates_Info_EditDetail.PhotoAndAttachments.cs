/*
 * Handles the candidate photo or attachment on the recruitment edit form. Two handlers write
 * stored bytes out to a file the user picks, and one reads a file from disk into the candidate
 * record. The export handlers read row 0 of either the images data object or the info data object.
 * They build a suggested file name from the stored name and type fields, write the bytes through a
 * save dialog, then offer to open the saved file with the shell. The import handler stores the
 * file extension and the raw bytes in the type and photo columns of row 0 of the info data, which
 * are the columns the second export handler reads back. BuildFileFilter maps a stored extension to
 * a save-dialog filter, and an empty result stops that export.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.ShareBusiness;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.ShareUI;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.Recruitment;

namespace GARRERIA.HRMUI.Recruitment
{
    public partial class FrmHr_Candidates_Info_EditDetail : FrmDataEditDetail
    {
        /// <summary>
        /// Exports the photo held by the images data object. Nothing is shown when that object is
        /// null or has no rows. Once the save dialog has been shown, the method returns whether or
        /// not the user confirmed, so a cancel produces no hint. Only GARRERIAException is handled
        /// here; other exceptions leave the handler.
        /// </summary>
        private void SavePhotoClick(object sender, System.EventArgs e)
        {
            try
            {

                if (this.mHr_Candidates_Images!=null)
                {
                    if (this.mHr_Candidates_Images.DataTable.Rows.Count > 0)
                    {
                        if (this.mHr_Candidates_Images.DataTable.Rows[0] != null)
                        { 
                            string DataString = this.mHr_Candidates_Images.DataTable.Rows[0][Hr_Candidates_Images.CANDIDATES_PHOTO_TYPE].ToString();
                            string DataName = this.mHr_Candidates_Images.DataTable.Rows[0][Hr_Candidates_Images.FILE_NAME].ToString();
                            // The bytes come from the object's CANDIDATES_PHOTO property rather
                            // than from the row, while the name and type come from the row's
                            // columns.
                            byte[] DocFileData = this.mHr_Candidates_Images.CANDIDATES_PHOTO;
                            if (DocFileData != null)
                            {
                                if (!DataString.Equals(string.Empty))
                                {
                                    if (!DataName.Equals(string.Empty))
                                    {
                                        SaveFileDialog sfd = new SaveFileDialog();
                                        #region 抓取選取檔案名稱
                                        //設定對話框的標題
                                        sfd.Title = "檔案儲存";
                                        //預設路徑
                                        sfd.InitialDirectory = System.IO.Directory.GetCurrentDirectory();
                                        // No filter lookup happens here, unlike in the other
                                        // export, so any stored type is accepted and only needs to
                                        // be non-empty.
                                        sfd.Filter = "所有檔案 (*.*)|*.*";
                                        sfd.FilterIndex = 1;
                                        // The suggested name is the stored file name field, a dot, then
                                        // the stored type field, joined in that order.
                                        sfd.FileName = string.Concat(DataName, ".", DataString);
                                        #endregion

                                        //是否按下確定
                                        if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                        {
                                            System.IO.FileStream fs;
                                            // OpenFile creates or overwrites the chosen file. The
                                            // whole array is written in one call, and the stream
                                            // is closed before its path is reused below.
                                            fs = (System.IO.FileStream)sfd.OpenFile();
                                            fs.Write(DocFileData, 0, DocFileData.Length);
                                            fs.Close();

                                            GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize("SAVE_PICTURE_SUCCESS"));

                                            if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("HINT", "ARE_OPEN_FILE_QUERY")) == DialogResult.Yes)
                                            {
                                                try
                                                {
                                                    // fs.Name still holds the full path after Close, so
                                                    // it is passed to the shell with the Open verb,
                                                    // which starts the program associated with the
                                                    // extension. Any failure to start is caught here and
                                                    // reported as LOST_PICTURE instead of reaching the
                                                    // outer catch.
                                                    bool rn = new System.Diagnostics.Process()
                                                    {
                                                        StartInfo =
                                                        {
                                                            FileName = fs.Name,
                                                            Verb = "Open",
                                                            WindowStyle = System.Diagnostics.ProcessWindowStyle.Maximized
                                                        }
                                                    }.Start();
                                                }
                                                catch
                                                {
                                                    GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.MsgManager.Localize("LOST_PICTURE"));
                                                }
                                            }
                                        }
                                        return;
                                    }
                                }
                            }
                            // Reached only when row 0 exists but the bytes are null or the type or
                            // name field is empty.
                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("HINT", "PICTURE_ESIST"));
                        }
                    }
                }
            }
            catch (GARRERIAException ex)
            {
               // Only GARRERIAException is caught here; any other exception leaves this handler.
               GARRERIAMessageBox.ShowErrorMessage( ex.ExceptionID + " " + ex.ExtraInformation);
            }
        }



        #region BuildFileFilter
        /// <summary>
        /// Returns a save-dialog filter for a stored extension. The extension must include the
        /// leading dot and match exactly in lower case, because the switch compares strings
        /// ordinally. For example ".docx" yields the Word 2007 filter with pattern *.docx. By
        /// contrast, ".DOCX", ".jpg", null or any type not listed yields the empty string, which
        /// the caller treats as unsupported.
        /// </summary>
        private String BuildFileFilter(String p_DocFileType)
        {
            String lvDocFilters = string.Empty;

            if (p_DocFileType != null)
            {
                switch (p_DocFileType)
                {
                    case ".doc":
                        lvDocFilters = "Microsoft Word檔案 (*.doc)|*.doc";
                        break;

                    case ".dot":
                        lvDocFilters = "Microsoft Word檔案 (*.dot)|*.dot";
                        break;

                    case ".ppt":
                        lvDocFilters = "Microsoft PoverPoint檔案 (*.ppt)|*.ppt";
                        break;

                    case ".pps":
                        lvDocFilters = "Microsoft PoverPoint檔案 (*.pps)|*.pps";
                        break;

                    case ".xls":
                        lvDocFilters = "Microsoft Excel (*.xls)|*.xls";
                        break;

                    case ".xlt":
                        lvDocFilters = "Microsoft Excel (*.xlt)|*.xlt";
                        break;

                    case ".docx":
                        lvDocFilters = "Microsoft Word 2007檔案 (*.docx)|*.docx";
                        break;

                    case ".dotx":
                        lvDocFilters = "Microsoft Word 2007檔案 (*.dotx)|*.dotx";
                        break;

                    default:
                        break;
                }
            }

            return lvDocFilters;
        }
        #endregion

        /// <summary>
        /// Exports the file stored in row 0 of the info data, but only for the document types
        /// BuildFileFilter recognises. Any other stored type, including the image extensions
        /// written by ImportAttachment, gets the PICTURE_ESIST hint instead of a dialog. With no
        /// rows, nothing happens. Every exception is shown with its full text and then rethrown, so
        /// it also leaves this event handler.
        /// </summary>
        private void cbe5YesNo_EditValueChanged1(object sender, EventArgs e)
        {
          
            try
            {
                if (this.mHr_Candidates_Info.DataTable.Rows.Count > 0)
                {    
                string DocFileType = string.Empty;
                string DocFilters = string.Empty;
                string DocFileName = string.Empty;
                DocFileType = this.mHr_Candidates_Info.DataTable.Rows[0][Hr_Candidates_Info.CANDIDATES_PHOTO_TYPE].ToString();
                // The suggested name is prefixed with "Candidate_", then the file name field and
                // the type field, which holds the extension with its dot.
                DocFileName = string.Concat("Candidate_", this.mHr_Candidates_Info.DataTable.Rows[0][Hr_Candidates_Images.FILE_NAME].ToString(), this.mHr_Candidates_Info.DataTable.Rows[0][Hr_Candidates_Images.CANDIDATES_PHOTO_TYPE].ToString());
                
                SaveFileDialog sfd = new SaveFileDialog();
                    
                //设置对话框的标题
                sfd.Title = "檔案儲存";
                // For a file name field of report and a type field of .docx, this suggests
                // Candidate_report.docx.
                sfd.FileName = DocFileName;
                //预设路径
                sfd.InitialDirectory = System.IO.Directory.GetCurrentDirectory();
                DocFilters = BuildFileFilter(DocFileType);
                if (DocFilters != string.Empty)
                {
                    sfd.Filter = DocFilters;
                    sfd.FilterIndex = 1;

                          
                        //是否按下确定
                        if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            // The bytes are read only after the user confirms. The cast requires
                            // the photo column to hold a byte array; any other value, such as
                            // DBNull, throws into the outer catch.
                            byte[] DocFileData = (byte[])this.mHr_Candidates_Info.DataTable.Rows[0][Hr_Candidates_Info.CANDIDATES_PHOTO];
                            System.IO.FileStream fs;
                            fs = (System.IO.FileStream)sfd.OpenFile();
                            fs.Write(DocFileData, 0, DocFileData.Length);
                            fs.Close();
                            GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize("SAVE_PICTURE_SUCCESS"));
                            if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("HINT", "ARE_OPEN_FILE_QUERY")) == DialogResult.Yes)
                            {
                                try
                                {
                                    // Same shell-open step as in SavePhotoClick, using the path of
                                    // the already closed stream.
                                    bool rn = new System.Diagnostics.Process()
                                    {
                                        StartInfo =
                                           {
                                               FileName = fs.Name,
                                               Verb = "Open",
                                               WindowStyle = System.Diagnostics.ProcessWindowStyle.Maximized
                                           }
                                    }.Start();
                                }
                                catch
                                {
                                    GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.MsgManager.Localize("LOST_PICTURE"));
                                }
                            }
                        }
                   }
               else
                        GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize("PICTURE_ESIST")); 
                             }

            }
            catch (System.Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Loads a file chosen by the user into row 0 of the info data, then ends the row edit.
        /// Only the three lower-case image extensions get the smaller photo limit. Every other
        /// extension, including upper-case ones such as .JPG, is checked against the larger general
        /// limit. Nothing is stored when there are no rows or the dialog is cancelled.
        /// </summary>
        private void ImportAttachment(object sender, System.EventArgs e)
        {
            try
            {
                if (this.mHr_Candidates_Info.DataTable.Rows.Count > 0)
                {    
                   string PhotoString = string.Empty;
                    System.Windows.Forms.OpenFileDialog DocFileOpenDialog = new System.Windows.Forms.OpenFileDialog();
                    // The filter lists images only, but a name typed into the dialog can have any
                    // extension, and such files take the general branch below.
                    DocFileOpenDialog.Filter = "相片檔案(*.jpg;*.gif;*.png)|*.jpg;*.gif;*.png";//設定檔案類型
                    DocFileOpenDialog.FilterIndex = 1;
                    // The dialog is shown before the size limits are read, so the limits are
                    // fetched even when the user cancels.
                    DialogResult ds = DocFileOpenDialog.ShowDialog();
                    
                    int DefaultPhotoSize = 10240;//相片預設最大值
                    int PhotoSize = 102400;//其它檔案最大值 
                    //相片預設值
                    int.TryParse(((object)this.GARRERIAMain.SystemVars.GetSystemVar(SystemVar.CANDIDATES_INFO_DOC_MAX_SIZE)).ToString().Trim(), out DefaultPhotoSize);
                    if (DefaultPhotoSize == 0)
                    {
                        DefaultPhotoSize = 10240;
                    }
                    //其它檔案最大值
                    int.TryParse(((object)this.GARRERIAMain.SystemVars.GetSystemVar(SystemVar.MEM_DOC_MAX_SIZE)).ToString().Trim(), out PhotoSize);
                    if (PhotoSize == 0)
                    {
                        PhotoSize = 102400;
                    }
                    if (ds == System.Windows.Forms.DialogResult.OK)
                    {
                        System.IO.FileInfo DocFileInfo = new System.IO.FileInfo(DocFileOpenDialog.FileName);

                        // GetExtension keeps the dot, so "scan.png" gives ".png", the same form
                        // BuildFileFilter matches against.
                        PhotoString = System.IO.Path.GetExtension(DocFileOpenDialog.FileName);
                        // The stream is opened outside the inner try. The finally below closes it
                        // on every path out of that try, including the early return after a
                        // rejected photo.
                        System.IO.FileStream DocFileStream = System.IO.File.OpenRead(DocFileOpenDialog.FileName);

                        try
                        {

                            if (PhotoString.Equals(".jpg") || PhotoString.Equals(".gif")|| PhotoString.Equals(".png"))
                            {
                                #region..相片
                                // A file exactly at the limit is rejected: with the default 10240,
                                // a 10240-byte photo is refused and a 10239-byte one accepted.
                                if (DocFileStream.Length >= DefaultPhotoSize)
                                {
                                    GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize("HR_PICTURE_SIZE_MAX"));
                                    return;
                                }
                                // The length is cast to int so that the buffer is sized for the
                                // whole file, which a single Read then fills.
                                byte[] DocFileData = new byte[((int)DocFileStream.Length)];
                                int n = DocFileStream.Read(DocFileData, 0, System.Convert.ToInt32(DocFileStream.Length));
                                // The extension and the bytes go into the same columns that the
                                // info-data export reads back.
                                this.mHr_Candidates_Info.DataTable.Rows[0][Hr_Candidates_Info.CANDIDATES_PHOTO_TYPE] = PhotoString;
                                this.mHr_Candidates_Info.DataTable.Rows[0][Hr_Candidates_Info.CANDIDATES_PHOTO] = DocFileData;
                    
                                this.mHr_Candidates_Info.DataTable.Rows[0].EndEdit();

                                #endregion
                            }
                            else
                            {
                                #region..其它文档
                                // There is no return in this branch. When the file is too large,
                                // the else leaves the row unchanged, and the method ends after the
                                // finally closes the stream.
                                if (DocFileStream.Length >= PhotoSize)
                                {
                                    GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize("HR_PICTURE_SIZE_MAX"));

                                }
                                else
                                {
                                byte[] DocFileData = new byte[((int)DocFileStream.Length)];
                                int n = DocFileStream.Read(DocFileData, 0, System.Convert.ToInt32(DocFileStream.Length));
                                
                                // A non-image file is written to the same photo columns, replacing
                                // any photo stored there.
                                this.mHr_Candidates_Info.DataTable.Rows[0][Hr_Candidates_Info.CANDIDATES_PHOTO_TYPE] = PhotoString;
                                this.mHr_Candidates_Info.DataTable.Rows[0][Hr_Candidates_Info.CANDIDATES_PHOTO] = DocFileData;
  
                                this.mHr_Candidates_Info.DataTable.Rows[0].EndEdit();
                                }
                                #endregion
                            }

                        }
                        catch (System.Exception ex)
                        {
                            // The error is shown with its full text and rethrown, so the outer
                            // catch shows it a second time with only its message.
                            GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
                            throw;
                        }
                        finally
                        {
                            DocFileStream.Close();
                        }
                    }
                }
            }
            catch (System.Exception exc)
            {
                // Catches every failure, including those rethrown by the inner catch, so no
                // exception leaves this handler.
                GARRERIAMessageBox.ShowErrorMessage(exc.Message);
            }
        }

    }
}
