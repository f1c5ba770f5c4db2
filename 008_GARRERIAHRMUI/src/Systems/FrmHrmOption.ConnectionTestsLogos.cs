/*
 * Handles the actions of an HR options form. It tests FTP, shared-folder, web-service and MySQL
 * connections using values typed into the form and reports each outcome in a message box. It also
 * keeps a few controls in step: a combo's read-only state, a pair of linked check boxes, and the
 * font and alignment combos. QR-format designer dialogs are seeded with the field names of an
 * employee or asset business object. Chosen logo images are handed to Functions.UpdateLogo as
 * Base64 and shown in picture boxes, and a chosen executable path can be written to a text file
 * under the startup folder and read back.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.HR;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.Systems
{
    public partial class FrmHrmOption : GARRERIA.Base.Forms.FrmBaseForm
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only an explicit dispose (disposing true) releases the designer's component
            // container; with disposing false, only the base cleanup runs.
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
        /// Runs FTP_ManagerBase.CheckConnected with the host, user, password and passive flag read
        /// from the form. A false result and an exception both end in the same error message, so a
        /// refused login and a thrown error look alike to the user.
        /// </summary>
        private void TestFtpConnection(object sender, EventArgs e)
        {
            try
            {
                // An empty field whose EditValue is null throws here, and the outer catch then
                // shows the same connection-failed message.
                string ip = SharePathText.Textbox.EditValue.ToString();
                string usernam = UserNameText.Textbox.EditValue.ToString();
                string password = PasswordText.Textbox.EditValue.ToString();
                bool passive = Convert.ToBoolean(PassiveModeCheck.CheckBox.Checked);
                // This inner catch covers only the connection check itself, not the reading of the
                // fields above.
                try
                {
                    if (FTP_ManagerBase.CheckConnected(ip, usernam, password, passive))
                    {
                        GARRERIAMessageBox.ShowInfoMessage(CaptionMsg.Msg94051);
                    }
                    else
                    {
                        GARRERIAMessageBox.ShowErrorMessage(CaptionMsg.Msg94094);
                    }
                }
                catch
                {
                    GARRERIAMessageBox.ShowErrorMessage(CaptionMsg.Msg94094);
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(CaptionMsg.Msg94094);
            }
        }

        /// <summary>
        /// Success means only that the ConnectToSharedFolder constructor returned without throwing;
        /// the share path, user and password come from the same fields the FTP test uses.
        /// </summary>
        private void TestShareFolderConnection(object sender, EventArgs e)
        {
            try
            {
                string ip = SharePathText.Textbox.EditValue.ToString();
                string usernam = UserNameText.Textbox.EditValue.ToString();
                string password = PasswordText.Textbox.EditValue.ToString();

                try
                {
                    System.Net.NetworkCredential credentials = new System.Net.NetworkCredential(usernam, password);
                    ConnectToSharedFolder connectToSharedFolder = new ConnectToSharedFolder(ip, credentials);
                    GARRERIAMessageBox.ShowInfoMessage(CaptionMsg.Msg94135);
                }
                catch
                {
                    GARRERIAMessageBox.ShowErrorMessage(CaptionMsg.Msg94168);
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(CaptionMsg.Msg94168);
            }
        }

        /// <summary>
        /// ModeCombo is editable only while ComboLockCheck is ticked: ticked gives ReadOnly false,
        /// and unticked gives ReadOnly true.
        /// </summary>
        private void UpdateComboReadOnly(object sender, EventArgs e)
        {
            if (!ComboLockCheck.CheckBox.Checked)
            {
                ModeCombo.ComboBox.Properties.ReadOnly = true;
            }
            else
            {
                ModeCombo.ComboBox.Properties.ReadOnly = false;
            }
        }

        /// <summary>
        /// A one-way link: ticking SecondaryCheck forces PrimaryCheck on, and unticking it changes
        /// nothing.
        /// </summary>
        private void LoadPrimaryCheckState(object sender, EventArgs e)
        {
            if (SecondaryCheck.CheckBox.Checked)
            {
                PrimaryCheck.CheckBox.Checked = true;
            }
        }

        /// <summary>
        /// The mirror of the method above: ticking PrimaryCheck forces SecondaryCheck on, so
        /// running either method on a ticked box leaves both ticked.
        /// </summary>
        private void LoadSecondaryCheckState(object sender, EventArgs e)
        {
            if (PrimaryCheck.CheckBox.Checked)
            {
                SecondaryCheck.CheckBox.Checked = true;
            }
        }

        /// <summary>
        /// Sends a GET to api/controller/Validate, resolved against the URL in ServiceUrlText,
        /// while a wait dialog is shown. A 200 response shows the response body as an info message,
        /// and any other status shows the status name, for example NotFound. The wait dialog is
        /// hidden in each branch, again after the branches, and in the catch, so an invalid URI or
        /// a network error also closes it.
        /// </summary>
        private void TestWebServiceConnection(object sender, EventArgs e)
        {
            try
            {
                base.GARRERIAMain.WaitDialogShow(CaptionMsg.Msg94209, "", global::Resources.IntConstants.Get(28316), global::Resources.IntConstants.Get(28320));
                using (var client = new System.Net.Http.HttpClient())
                {
                    client.BaseAddress = new Uri(ServiceUrlText.Textbox.EditValue.ToString());
                    var response = client.GetAsync("api/controller/Validate");
                    // Wait blocks the UI thread until the response arrives; a failed request
                    // surfaces as an AggregateException that the outer catch passes to the
                    // exception manager.
                    response.Wait();
                    if (response.Result.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        base.GARRERIAMain.WaitDialogHide();
                        var result = response.Result.Content.ReadAsStringAsync();
                        result.Wait();
                        GARRERIAMessageBox.ShowInfoMessage(result.Result);
                    }
                    else
                    {
                        base.GARRERIAMain.WaitDialogHide();
                        GARRERIAMessageBox.ShowErrorMessage(response.Result.StatusCode.ToString());
                    }
                    base.GARRERIAMain.WaitDialogHide();
                }
            }
            catch (Exception ex)
            {
                base.GARRERIAMain.WaitDialogHide();
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Gives the QR-format designer the names of every field listed by Hr_Employee_Info, a
        /// value map whose TEM_ADD_EDIT key holds the service URL, and the current template text.
        /// Only an OK close writes the designer's Result back, so cancelling leaves EmployeeQrText
        /// unchanged.
        /// </summary>
        private void ShowEmployeeQrDialog(object sender, EventArgs e)
        {
            try
            {
                IHRMObject t = new GARRERIA.ShareBusiness.HR.Hr_Employee_Info(this.GARRERIAMain);

                List<FieldInfo> fieldsProperty = t.ListFieldInfo;
                List<string> fields = fieldsProperty.Select(x => x.Name).ToList();
                Dictionary<string, string> values = new Dictionary<string, string>();
                values.Add("TEM_ADD_EDIT", ServiceUrlText.Textbox.EditValue.ToString());

                FrmDesign_Format_QR_Code f = new FrmDesign_Format_QR_Code(this.GARRERIAMain, fields, values, EmployeeQrText.Textbox.EditValue.ToString());

                DialogResult dr = f.ShowDialog(this);
                // The form's DialogResult property holds the same value that ShowDialog returned
                // into dr.
                if (f.DialogResult == DialogResult.OK)
                {
                    EmployeeQrText.Textbox.EditValue = f.Result;
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }

        /// <summary>
        /// Same flow as the employee QR dialog, but the field names come from As_Assets and the
        /// result goes into AssetQrText.
        /// </summary>
        private void ShowAssetQrDialog(object sender, EventArgs e)
        {
            try
            {
                IHRMObject t = new GARRERIA.HRMBusiness.ASM.As_Assets(this.GARRERIAMain);

                List<FieldInfo> fieldsProperty = t.ListFieldInfo;
                List<string> fields = fieldsProperty.Select(x => x.Name).ToList();
                Dictionary<string, string> values = new Dictionary<string, string>();
                values.Add("TEM_ADD_EDIT", ServiceUrlText.Textbox.EditValue.ToString());

                FrmDesign_Format_QR_Code f = new FrmDesign_Format_QR_Code(this.GARRERIAMain, fields, values, AssetQrText.Textbox.EditValue.ToString());

                DialogResult dr = f.ShowDialog(this);
                if (f.DialogResult == DialogResult.OK)
                {
                    AssetQrText.Textbox.EditValue = f.Result;
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }

        async private void RunDeferredLoad(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// After a file is picked, the image is loaded for display, the file's raw bytes are
        /// Base64-encoded and passed to Functions.UpdateLogo with this logo's caption key. The
        /// picture box changes only after UpdateLogo returns, so if loading or saving throws, the
        /// old image stays and the exception text is shown.
        /// </summary>
        private void SelectLogoPicture(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog op = new OpenFileDialog();
                op.Filter = "Image Files (*.jpg, *.jpeg, *.png, *.bmp, *.gif)|*.jpg;*.jpeg;*.png;*.bmp;*.gif";
                op.FilterIndex = 2;
                if (op.ShowDialog(this) == DialogResult.OK)
                {
                    System.Drawing.Image logo_image = System.Drawing.Image.FromFile(op.FileName);
                    // Base64 turns every 3 bytes into 4 characters, so a 30,000-byte PNG becomes a
                    // 40,000-character string.
                    string files_data = Convert.ToBase64String(File.ReadAllBytes(op.FileName));
                    Functions.UpdateLogo(GARRERIAMain, files_data, CaptionMsg.Msg94427);
                    LogoPicture.Image = logo_image;
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Same flow as the first logo picker, but with a different caption key, and the image goes
        /// into SecondLogoPicture.
        /// </summary>
        private void SelectSecondLogoPicture(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog op = new OpenFileDialog();
                op.Filter = "Image Files (*.jpg, *.jpeg, *.png, *.bmp, *.gif)|*.jpg;*.jpeg;*.png;*.bmp;*.gif";
                op.FilterIndex = 6;
                if (op.ShowDialog(this) == DialogResult.OK)
                {
                    System.Drawing.Image logo_image = System.Drawing.Image.FromFile(op.FileName);
                    string files_data = Convert.ToBase64String(File.ReadAllBytes(op.FileName));
                    Functions.UpdateLogo(GARRERIAMain, files_data, CaptionMsg.Msg82023);
                    SecondLogoPicture.Image = logo_image;
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Same flow again, with its own caption key and ThirdLogoPicture as the target.
        /// </summary>
        private void SelectThirdLogoPicture(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog op = new OpenFileDialog();
                op.Filter = "Image Files (*.jpg, *.jpeg, *.png, *.bmp, *.gif)|*.jpg;*.jpeg;*.png;*.bmp;*.gif";
                op.FilterIndex = 6;
                if (op.ShowDialog(this) == DialogResult.OK)
                {
                    System.Drawing.Image logo_image = System.Drawing.Image.FromFile(op.FileName);
                    string files_data = Convert.ToBase64String(File.ReadAllBytes(op.FileName));
                    Functions.UpdateLogo(GARRERIAMain, files_data, CaptionMsg.Msg82050);
                    ThirdLogoPicture.Image = logo_image;
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Adds every installed font family name to both font combos in the same order, so a given
        /// index names the same font in each. The four alignment captions are then added in
        /// identical order to both alignment combos. Items are appended, not replaced, so calling
        /// this twice would list everything twice.
        /// </summary>
        private void PopulateFontAndAlignCombos()
        {
            // 1. Create the InstalledFontCollection object.
            System.Drawing.Text.InstalledFontCollection installedFontCollection = new System.Drawing.Text.InstalledFontCollection();

            // 2. Get the array of FontFamily objects.
            System.Drawing.FontFamily[] fontFamilies = installedFontCollection.Families;

            // 4. Iterate through the font families.
            String puntos = string.Empty;
            foreach (System.Drawing.FontFamily font in fontFamilies)
            {
                // puntos only carries the current family name into the two Add calls.
                puntos = font.Name;
                int i = PrimaryFontCombo.Properties.Items.Add(puntos);
                int j = SecondaryFontCombo.Properties.Items.Add(puntos);
            }

            // Positions 0 to 3 hold the same caption in the primary and secondary alignment
            // combos.
            int I = PrimaryAlignCombo.Properties.Items.Add(CaptionMsg.Msg94444);
            int II = PrimaryAlignCombo.Properties.Items.Add(CaptionMsg.Msg94453);
            int III = PrimaryAlignCombo.Properties.Items.Add(CaptionMsg.Msg94468);
            int IIII = PrimaryAlignCombo.Properties.Items.Add(CaptionMsg.Msg94481);

            int IV = SecondaryAlignCombo.Properties.Items.Add(CaptionMsg.Msg94444);
            int V = SecondaryAlignCombo.Properties.Items.Add(CaptionMsg.Msg94453);
            int VI = SecondaryAlignCombo.Properties.Items.Add(CaptionMsg.Msg94468);
            int VII = SecondaryAlignCombo.Properties.Items.Add(CaptionMsg.Msg94481);
        }

        /// <summary>
        /// Reads host, user, password, database name and port as text and opens MySQL through
        /// GARRERIAMain. Success shows an info message and then runs a query on the opened
        /// connection, keeping the rows in dt. A false result shows a fixed error, while an
        /// exception, such as a null field, shows its own message.
        /// </summary>
        private void TestMySqlConnection(object sender, EventArgs e)
        {
            try
            {
                string ip = ServerHostText.Textbox.EditValue.ToString();
                string sqlName = DatabaseUserText.Textbox.EditValue.ToString();
                string sqlPass = DatabasePasswordText.Textbox.EditValue.ToString();
                string nameDb = DatabaseNameText.Textbox.EditValue.ToString();
                string port = DatabasePortText.Textbox.EditValue.ToString();

                // The argument order is host, password, user name, database, port, with the
                // password ahead of the user name.
                if (base.GARRERIAMain.OpenMySQL(ip, sqlPass, sqlName, nameDb, port))
                {
                    GARRERIAMessageBox.ShowInfoMessage(CaptionMsg.Msg94502);
                    DataTable dt = base.GARRERIAMain.GetDataTableInMySQL($@"SELECT * FROM dbkrb410.staff");
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(CaptionMsg.Msg94600);
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// The first filter limits the picker to .exe files, and the second allows any file. The
        /// chosen path only fills ExePathText; storing it is left to SaveExePath.
        /// </summary>
        private void BrowseExePath(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog openFileDialog = new OpenFileDialog())
                {
                    openFileDialog.Filter = "Executable files (*.exe)|*.exe|All files (*.*)|*.*";
                    openFileDialog.Title = CaptionMsg.Msg94790;

                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        string selectedExePath = openFileDialog.FileName;
                        // Lưu hoặc sử dụng đường dẫn của tệp .exe được chọn
                        ExePathText.Textbox.EditValue = selectedExePath;
                    }
                }

            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
        /// <summary>
        /// Writes the path as the whole content of a file in a folder under the startup directory;
        /// the folder and file names come from CaptionMsg entries. Any earlier content is
        /// overwritten, and there is no catch here, so an I/O error such as a read-only install
        /// folder reaches the caller.
        /// </summary>
        public void SaveExePath(string exePath)
        {
            string localAppDataFolder = Path.Combine(Application.StartupPath, CaptionMsg.Msg94635);

            if (!Directory.Exists(localAppDataFolder))
            {
                DirectoryInfo directoryInfo = Directory.CreateDirectory(localAppDataFolder);
            }

            // Tạo thư mục nếu nó chưa tồn tại
            if (!Directory.Exists(localAppDataFolder))
            {
                DirectoryInfo directoryInfo = Directory.CreateDirectory(localAppDataFolder);
            }

            // Ghi đường dẫn vào tệp
            File.WriteAllText(Path.Combine(localAppDataFolder, CaptionMsg.Msg94660), exePath);
        }

        /// <summary>
        /// Builds the same folder and file path as SaveExePath and creates the folder if it is
        /// missing, even though this only reads. It returns the file's full text, or an empty
        /// string when no file exists, so a missing file and a saved empty path look the same.
        /// </summary>
        public string ReadExePath()
        {
            // Đọc đường dẫn đã lưu từ tệp (nếu có)
            string localAppDataFolder = Path.Combine(Application.StartupPath, CaptionMsg.Msg94635);

            if (!Directory.Exists(localAppDataFolder))
            {
                DirectoryInfo directoryInfo = Directory.CreateDirectory(localAppDataFolder);
            }

            string savedPath = Path.Combine(localAppDataFolder, CaptionMsg.Msg94660);

            if (File.Exists(savedPath))
            {
                return File.ReadAllText(savedPath);
            }
            else
            {
                return string.Empty;
            }
        }
    }
}
