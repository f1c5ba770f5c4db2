/*
 * Event handlers for a candidate detail form. They load and save the photo shown in photoEdit,
 * pick a candidate from a selection list and copy its key and a summary into the current record,
 * and run fingerprint capture that fills ImageTitle and ImageDate. LoadFile reads a chosen file
 * into ImageBytes and ImageFileName, checking its size against limits taken from system variables.
 * ExportFile writes either the stored by_user bytes or those loaded bytes to a file the user
 * chooses. ExportFile returns early while ImageBytes is null, so LoadFile or other code must fill
 * ImageBytes first.
 */
using GARRERIA.Tools;
using GARRERIA.Base.Utilities;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using DevExpress.XtraGrid;
using System.IO;
using GARRERIA.Base.Classes;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraLayout;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMUI.TimeKeeping;

namespace GARRERIA.HRMUI.Recruitment
{
    public partial class FrmHr_Candidates_Info_New_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail_Layout
    {
        #region Xử lý hình ảnh
        /// <summary>
        /// Lets the user pick a file using the resource "55392" filter, loads it with
        /// Image.FromFile and shows it in photoEdit; a failed load goes to ExceptionManager and
        /// photoEdit keeps its previous image.
        /// </summary>
        private void SelectPhoto(object sender, EventArgs e)
        {
            Image img = null;
            OpenFileDialog fdlg = new OpenFileDialog();
            fdlg.Filter = GARRERIAMain.ResourceManager.GetString("55392");
            fdlg.FilterIndex = 1;
            if (fdlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The wait dialog caption carries RemarkBox's text, so the user sees whose
                    // record is being updated while the file loads.
                    this.GARRERIAMain.WaitDialogShow("", "", "Save", "Họ và Tên: " + RemarkBox.Text);
                    img = Image.FromFile(fdlg.FileName);
                    photoEdit.Image = img;
                    this.GARRERIAMain.WaitDialogHide();
                }
                catch (Exception ex)
                {
                    // The wait dialog is hidden here as well, so it doesn't stay open over the
                    // error report when Image.FromFile throws.
                    this.GARRERIAMain.WaitDialogHide();
                    GARRERIAMain.ExceptionManager.ProcessException(ex);
                }
            }

        }
        /// <summary>
        /// Copies the image into a new Bitmap and converts that copy to a byte array through the
        /// type converter that TypeDescriptor returns for Bitmap, using invariant culture; the
        /// bytes are whatever encoding that converter writes.
        /// </summary>
        public byte[] imageToByteArray(System.Drawing.Image imageIn)
        {
            Bitmap img = new Bitmap(imageIn);
            return (byte[])TypeDescriptor.GetConverter(img).ConvertTo(null, System.Globalization.CultureInfo.InvariantCulture, img, typeof(byte[]));
        }

        #endregion

        #region Chọn ứng viên
        /// <summary>
        /// Opens the candidate selection list against the
        /// "recruitment/Candidates_New/GetDataSelectV2" service path and, on OK, writes the chosen
        /// candidate's key into the row the form is currently bound to and fills RemarkBox with a
        /// summary.
        /// </summary>
        private void SelectCandidate(object sender, EventArgs e)
        {
            GARRERIA.Base.Forms.FrmDataList Fr = new FrmHr_Recruitment_New_List_Selection(this.GARRERIAMain,
                                                                            this.DataObject.DataSet,
                                                                            "recruitment/Candidates_New/GetDataSelectV2",
                                                                            String.Empty,
                                                                            String.Empty,
                                                                            true);
            DialogResult rs;
            rs = Fr.ShowDialog();
            if (Fr.DialogResult == DialogResult.OK)
            {
                // The BindingContext's Current row is the record at the form's current position,
                // so the key lands in the record being edited and not simply in the table's first
                // row.
                DataRowView drv2 = (DataRowView)this.BindingContext[this.DataObject.DataSet.Tables[this.DataObject.TableName]].Current;//Dòng hiện tại
                try
                {
                    // Guid.Parse throws if the returned key is not a valid GUID; guidText is then
                    // left unchanged, because its assignment comes after the parse.
                    drv2["garreria_candidates_info_new_key"] = Guid.Parse(Fr.RetRow["garreria_candidates_info_new_key"].ToString());
                    guidText.Textbox.Text = Fr.RetRow["garreria_candidates_info_new_key"].ToString();
                }
                catch (Exception ex)
                {
                    DialogResult result = MessageBox.Show(ex.Message, "Cút", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                // This tests guidText and not the parse result, so after a failed parse it can
                // still hold an earlier key and the summary is built anyway.
                if (guidText.Textbox.Text != string.Empty)
                {
                    // Example: full_name "A", date_of_birth "1990", place "X", issuer "Y", issue
                    // date "2010" gives "A - 1990 - X - Y - 2010".
                    RemarkBox.Textbox.Text = string.Format("{0} - {1} - {2} - {3} - {4}",
                        Fr.RetRow["full_name"],
                        Fr.RetRow["date_of_birth"],
                        Fr.RetRow["place_of_birth_name"],
                        Fr.RetRow["issued_by_name"],
                        Fr.RetRow["date_of_issue"]);
                }
            }
        }
        #endregion

        #region Lưu ảnh
        /// <summary>
        /// Saves photoEdit's image under a name the user picks; the encoder defaults to PNG and
        /// changes only for the exact extensions ".jpg" and ".bmp".
        /// </summary>
        private void SavePhoto(object sender, EventArgs e)
        {
            try
            {
                if (photoEdit.Image != null)
                {
                    SaveFileDialog sflg = new SaveFileDialog();
                    sflg.Filter = this.GARRERIAMain.ResourceManager.GetString("1252");
                    System.Drawing.Imaging.ImageFormat Format = System.Drawing.Imaging.ImageFormat.Png;

                    if (sflg.ShowDialog() == DialogResult.OK)
                    {
                        string myExtension = Path.GetExtension(sflg.FileName);
                        // The match is exact and case-sensitive, so "photo.JPG" or "photo.jpeg" is
                        // still written as PNG data.
                        switch (myExtension)
                        {
                            case ".jpg":
                                Format = System.Drawing.Imaging.ImageFormat.Jpeg;
                                break;
                            case ".bmp":
                                Format = System.Drawing.Imaging.ImageFormat.Bmp;
                                break;
                        }
                        Bitmap i = new Bitmap(photoEdit.Image);
                        //Save dưới đuôi gì cũng được. chỉ cần nới đúng format của ảnh
                        i.Save(sflg.FileName, Format);
                        // The same resource text ("1252") is shown after a save and in the
                        // no-image branch below, so both outcomes show an identical message.
                        GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("1252", "1252"));
                    }
                }
                else
                {
                    GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("1252", "1252"));
                }


            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #endregion

        #region Lấy vân tay
        /// <summary>
        /// Runs fingerprint capture only when mHr_Candidates_Other_New exists and the Info table
        /// has rows; the chosen template and its update date are stored in ImageTitle and
        /// ImageDate.
        /// </summary>
        private void ImportFingerprint(object sender, EventArgs e)
        {

            try
            {
                if (this.mHr_Candidates_Other_New != null)
                {
                    if (this.mHr_Candidates_Info_New.DataTable.Rows.Count > 0)
                    {
                        // The Other table's row count isn't tested, so if that table is empty,
                        // Rows[0] throws and the catch below shows the error.
                        string PictureInfor = this.mHr_Candidates_Other_New.DataTable.Rows[0]["by_user"].ToString();
                        string empID = "";
                        FrmGet_Fingerprints mfrmGetFtIfo = new FrmGet_Fingerprints(this.GARRERIAMain);
                        DialogResult rs = mfrmGetFtIfo.ShowDialog();
                        if (mfrmGetFtIfo.DialogResult == DialogResult.OK)
                        {
                            // Only the Device and Sensor connection types open a capture form; any
                            // other type returned on OK does nothing.
                            if (mfrmGetFtIfo.Type_connect == Dm_Connect_Type_Finger.Device)
                            {
                                FrmConnect_Device mfrmConnect = new FrmConnect_Device(this.GARRERIAMain, PictureInfor, mfrmGetFtIfo.Type_connect, "");
                                // User_finger is always set to the empty empID here.
                                mfrmConnect.User_finger = empID;

                                rs = mfrmConnect.ShowDialog();
                                if (mfrmConnect.DialogResult == DialogResult.OK)
                                {
                                    this.ImageTitle = mfrmConnect.Finger_template;
                                    this.ImageDate = mfrmConnect.Date_update_finger;
                                }
                            }
                            else if (mfrmGetFtIfo.Type_connect == Dm_Connect_Type_Finger.Sensor)
                            {
                                FrmConnectSensor_V2 mfrmConnect = new FrmConnectSensor_V2(this.GARRERIAMain, PictureInfor);

                                rs = mfrmConnect.ShowDialog();
                                if (mfrmConnect.DialogResult == DialogResult.OK)
                                {
                                    this.ImageTitle = mfrmConnect.Finger_template;
                                    this.ImageDate = mfrmConnect.Date_update_finger;
                                }
                            }
                        }

                    }
                }

            }
            catch (Exception ex)
            {
                // The full exception text, including the stack trace, is shown with "1252"
                // prepended.
                GARRERIAMessageBox.ShowErrorMessage("1252" + ex.ToString());
            }

        }
        #endregion

        #region Xử lý thêm ảnh
        /// <summary>
        /// Reads a user-chosen file into ImageBytes and stores its extension, not its name, in
        /// ImageFileName, then enables button4 and button12.
        /// </summary>
        private void LoadFile(object sender, EventArgs e)
        {
            try
            {
                string PictureName = string.Empty;
                OpenFileDialog ofdPicture = new OpenFileDialog();
                ofdPicture.Filter = GARRERIAMain.ResourceManager.GetString("55392");
                ofdPicture.FilterIndex = 1;

                DialogResult rs;
                rs = ofdPicture.ShowDialog();
                int IMAGE_FILE_SIZE = 0;
                int IMAGE_FILE_SIZE_FTSSIGNTURE = 0;
                // A missing, unparseable or zero system variable leaves the limit at 0, which is
                // replaced by the default below; both limits are read even when the dialog was
                // cancelled.
                int.TryParse(GARRERIAMain.SystemVars.GetSystemVar("GARRERIA_FILE_SIZE_FTSPHOTO").ToString().Trim(), out IMAGE_FILE_SIZE);
                if (IMAGE_FILE_SIZE == 0)
                {
                    IMAGE_FILE_SIZE = 100000;
                }
                int.TryParse(GARRERIAMain.SystemVars.GetSystemVar("GARRERIA_FILE_SIZE_SIGNTURE").ToString().Trim(), out IMAGE_FILE_SIZE_FTSSIGNTURE);
                if (IMAGE_FILE_SIZE_FTSSIGNTURE == 0)
                {
                    IMAGE_FILE_SIZE_FTSSIGNTURE = 1024000;
                }
                if (rs == DialogResult.OK)
                {
                    FileInfo Imfo = new FileInfo(ofdPicture.FileName);
                    PictureName = Path.GetExtension(ofdPicture.FileName);

                    FileStream outStream = System.IO.File.OpenRead(ofdPicture.FileName);
                    try
                    {
                        // Only these four exact extensions count as images; ".PNG" or ".BMP" fall
                        // through to the non-image branch with the larger limit.
                        if (PictureName == ".bmp" || PictureName == ".jpg" || PictureName == ".png" || PictureName == ".JPG")
                        {
                            // For images an oversize file only triggers a warning and is still
                            // stored: with the default 100000 limit, a 150000-byte .jpg shows
                            // message 5979 and is then loaded.
                            if (outStream.Length >= IMAGE_FILE_SIZE)
                            {
                                string sss = GARRERIAMain.MsgManager.Localize("5979");
                                GARRERIAMessageBox.ShowInfoMessage(sss);
                            }
                            // Convert.ToInt32 throws OverflowException for a file longer than
                            // int.MaxValue bytes; the inner catch shows it and the outer catch
                            // shows it again.
                            byte[] ImageContend = new byte[outStream.Length];
                            int ByteRead = outStream.Read(ImageContend, 0, System.Convert.ToInt32(outStream.Length));

                            this.ImageBytes = ImageContend;
                            this.ImageFileName = PictureName;
                            this.button4.Enabled = true;
                            this.button12.Enabled = true;
                        }
                        else if (outStream.Length >= IMAGE_FILE_SIZE_FTSSIGNTURE)
                        {
                            string sss = GARRERIAMain.MsgManager.Localize("5979");
                            GARRERIAMessageBox.ShowInfoMessage(sss);
                        }
                        else
                        {
                            byte[] ImageContend = new byte[outStream.Length];
                            int ByteRead = outStream.Read(ImageContend, 0, System.Convert.ToInt32(outStream.Length));

                            this.ImageBytes = ImageContend;
                            this.ImageFileName = PictureName;
                            this.button4.Enabled = true;
                            this.button12.Enabled = true;

                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("65328", "65329"));
                        }
                    }
                    catch (Exception ex)
                    {
                        GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
                        // The rethrow sends the error to the outer catch, so the user sees the
                        // full text here and then the message alone.
                        throw;
                    }
                    finally
                    {
                        // The stream is closed on success and on failure, so the chosen file is
                        // not left open.
                        outStream.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
        #endregion

        #region Xử lý hiển thị ảnh và bản photo
        /// <summary>
        /// Saves attachment bytes from the form to a file the user picks, then offers to open that
        /// file with its default shell handler.
        /// </summary>
        private void ExportFile(object sender, EventArgs e)
        {
            try
            {
                if (this.mHr_Candidates_Other_New.DataTable.Rows.Count > 0)
                {
                    if (this.ImageBytes == null)
                    {
                        // Nothing has been loaded yet, so there is nothing to export.
                        return;
                    }
                    string sPictureName = string.Empty;
                    string sDescription = string.Empty;
                    string sTitle = string.Empty;
                    sPictureName = this.mHr_Candidates_Other_New.DataTable.Rows[0]["full_name"].ToString();
                    // Example: full_name "A" and id 5 in the Info table's first row give the
                    // default file name "QUA TRÌNH CHỤP_A_PHIẾU_5".
                    sTitle = "QUA TRÌNH CHỤP_" + this.mHr_Candidates_Info_New.DataTable.Rows[0]["full_name"].ToString()
                        + "_PHIẾU_" + this.mHr_Candidates_Info_New.DataTable.Rows[0]["id"].ToString();

                    SaveFileDialog sfdPicture = new SaveFileDialog();
                    sfdPicture.Title = "Đường dẫn lưu file ảnh";
                    sfdPicture.FileName = sTitle;
                    sfdPicture.InitialDirectory = Directory.GetCurrentDirectory();

                    // TranslateCode turns the Other row's full_name into the dialog filter; an
                    // empty result stops the export with message 2524.
                    sDescription = this.TranslateCode(sPictureName);

                    if (String.IsNullOrEmpty(sDescription))
                    {
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("2524"));
                    }
                    else
                    {
                        sfdPicture.Filter = sDescription;
                        // DefaultExt is the same full_name value with any trailing dots removed.
                        sfdPicture.DefaultExt = sPictureName.TrimEnd(new char[] { '.' });
                        sfdPicture.FilterIndex = 1;

                        DialogResult rs;
                        rs = sfdPicture.ShowDialog();
                        if (rs == DialogResult.OK)
                        {
                            // The stored by_user value wins; ImageBytes is used only when by_user
                            // is null or DBNull and ImageBytes is non-empty.
                            byte[] image = this.mHr_Candidates_Other_New.DataTable.Rows[0]["by_user"] as byte[];
                            if (this.mHr_Candidates_Other_New.DataTable.Rows[0]["by_user"] == null || this.mHr_Candidates_Other_New.DataTable.Rows[0]["by_user"] == DBNull.Value)
                            {
                                if (this.ImageBytes.Length != 0)
                                {
                                    image = this.ImageBytes;
                                }
                            }
                            // If image is still null (by_user is not a byte[], or ImageBytes is
                            // empty), image.Length throws, and the outer catch shows the error and
                            // rethrows it.
                            FileStream fs = (FileStream)sfdPicture.OpenFile();
                            fs.Write(image, 0, image.Length);
                            fs.Close();

                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("20400"));

                            if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("69", "66")) == DialogResult.Yes)
                            {
                                try
                                {
                                    // fs.Name still holds the saved path after Close, so the
                                    // "open" verb launches the file with its default handler; a
                                    // launch failure shows message 67 instead of propagating.
                                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo() { FileName = fs.Name, Verb = "open", WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal });
                                }
                                catch
                                {
                                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("67"));
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
                // After showing the error, the exception is rethrown to the caller of this event
                // handler.
                throw;
            }
        }
        #endregion
    }
}
