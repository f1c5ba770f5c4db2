/*
 * Places signature images and caption text onto the blank signature fields of a PDF with
 * iTextSharp, then adds HSM digital signatures on top. The work runs in stages that share this
 * object's state: a constructor loads localized labels, the signature font and, depending on the
 * overload, a field-mapping table or a sign-step table; a positioning method (GetPositionByPdf,
 * SetFieldPositionPdf or an AutoSetField overload) decides which field belongs to which signer;
 * LoadSignByte and AddSignSettings fetch each signer's stored image as Base64; AddSigns draws the
 * images; AddSignsHSM or AddSignHSM_ByStep signs the stamped bytes. Signers live either in seven
 * fixed SignInfo slots or in a list grouped by signer and sign type. The AddEmployeeSign overloads
 * run these stages in the needed order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;

using DevExpress.XtraReports.UI;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.security;

namespace GARRERIA.Base.Web
{
    /// <summary>
    /// Holds the signing state for one document: the seven fixed SignInfo slots, an optional list
    /// of SignInfo entries, the last PDF path used, the caption labels and font, and the
    /// database-backed tables that decide how fields map to signers. Methods read and overwrite
    /// this state, so a positioning call has to run before the stamping and HSM methods read the
    /// slots.
    /// </summary>
    public class SignSetting
    {
        /// <summary>
        /// Application context used for localized text, database commands, loading the signature
        /// icon, the HSM key lookup and the server time; every constructor assigns it first because
        /// the icon load and LoadTextAndFont read it.
        /// </summary>
        private GARRERIAMain garreriaMain;
        /// <summary>
        /// path Folder temp please to set folder temp pdf sign
        /// </summary>
        private string pathFileTemp;
        /// <summary>
        /// Bytes of the e-sign icon; every constructor sets it, and it is null when loading or
        /// converting the icon throws.
        /// </summary>
        private byte[] _esignIcon;
        /// <summary>
        /// Field-mapping table keyed by DM_ESIGN_FIELD_ID. Among the constructors only the second
        /// loads it; GetPositionByPdf and SetFieldPositionPdf replace it when both job_tran_id and
        /// pr_key_tran_no are non-empty. While it is null, IsAutoField returns false and the
        /// positioning methods fall back to index-based mapping.
        /// </summary>
        private Dm_ESign_Field dm_esign_field;
        /// <summary>
        /// Sign-step table read by AutoSetField(DataRow, List&lt;Rect_Rows&gt;, byte[]); only the
        /// third constructor fills it, and while it is null that overload returns an empty list.
        /// </summary>
        private DataTable _dataTableStep;
        /// <summary>
        /// Font built by LoadTextAndFont from the file in the system font folder and exposed
        /// through FontSign.
        /// </summary>
        private Font fontsign;
        /// <summary>
        /// Caption labels filled by LoadTextAndFont from the resource manager, each looked up under
        /// GlobalVariable.label_description; they hold the texts current at construction or at the
        /// last LoadTextAndFont call.
        /// </summary>
        private string bytextsign;
        private string byemployeetextsignfinger;
        private string byemployeetextsignotp;
        private string byemployeetextsign;
        private string datetextsign;
        private string signaturevalid;
        /// <summary>
        /// Last PDF path remembered by GetPositionByPdf(string) and SetFieldPositionPdf(string);
        /// AddEmployeeSign with a path passes it on to AddSigns(string), and a later call with an
        /// empty path reuses it.
        /// </summary>
        private string _filename;
        /// <summary>
        /// Signer list produced by the list-returning AutoSetField overloads and stored by
        /// AddEmployeeSign; AddSigns(byte[]) iterates it, and while it is null that call fails
        /// inside its try block and returns the input bytes unchanged.
        /// </summary>
        private List<SignInfo> _signInfos;
        /// <summary>
        /// Fixed signer slots. Each holds an index into the blank-signature-name list, its field
        /// positions (SignField, plus FieldPostion for the positional methods), a Base64 image and
        /// caption text; AddSigns(string) visits them in the order Manager, Employee, Step1 to
        /// Step5.
        /// </summary>
        private SignInfo manager;
        private SignInfo employee;
        private SignInfo signstep1;
        private SignInfo signstep2;
        private SignInfo signstep3;
        private SignInfo signstep4;
        private SignInfo signstep5;


        /// <summary>
        /// Builds a setting with no field-mapping table and no step table, so later positioning
        /// uses slot indexes unless a GetPositionByPdf or SetFieldPositionPdf call loads a table.
        /// </summary>
        public SignSetting(GARRERIAMain garreriaMain)
        {
            this.garreriaMain = garreriaMain;
            // getForderTemp creates the temp folder if it is missing, so constructing this object
            // touches the file system.
            PathFileTemp = this.getForderTemp();
            Manager = new SignInfo();
            Employee = new SignInfo();
            Step1 = new SignInfo();
            Step2 = new SignInfo();
            Step3 = new SignInfo();
            Step4 = new SignInfo();
            Step5 = new SignInfo();


            // These indexes choose which blank signature name a slot takes in SetFieldPositionPdf
            // and gate image loading in AddSignSettings; an index below GlobalVariable.int_default
            // leaves the slot out of both.
            Manager.index = GlobalVariable.sign_index_managger;
            Employee.index = GlobalVariable.sign_index_employee;
            Step1.index = GlobalVariable.sign_index_step1;
            Step2.index = GlobalVariable.sign_index_step2;
            Step3.index = GlobalVariable.sign_index_step3;
            Step4.index = GlobalVariable.sign_index_step4;
            Step5.index = GlobalVariable.sign_index_step5;

            try
            {
                // The icon path is path_print followed directly by img_iconesign with no separator
                // inserted. An exception from loading or converting leaves ESignIcon null instead
                // of failing construction.
                ESignIcon = Functions.imageToByteArray(Functions.LoadIconSign(garreriaMain, GlobalVariable.path_print + GlobalVariable.img_iconesign));
            }
            catch
            {

                ESignIcon = null;
            }

            // LoadTextAndFont is outside any try block, so a missing font file or resource failure
            // propagates out of the constructor.
            LoadTextAndFont();
        }

        /// <summary>
        /// Same setup as the first constructor plus the field-mapping table for the given
        /// transaction, which lets IsAutoField switch positioning to the table-driven AutoSetField.
        /// </summary>
        public SignSetting(GARRERIAMain garreriaMain,string job_tran_id,string pr_key_tran_no= "")
        {
            this.garreriaMain = garreriaMain;
            PathFileTemp = this.getForderTemp();
            Manager = new SignInfo();
            Employee = new SignInfo();
            Step1 = new SignInfo();
            Step2 = new SignInfo();
            Step3 = new SignInfo();
            Step4 = new SignInfo();
            Step5 = new SignInfo();


            Manager.index = GlobalVariable.sign_index_managger;
            Employee.index = GlobalVariable.sign_index_employee;
            Step1.index = GlobalVariable.sign_index_step1;
            Step2.index = GlobalVariable.sign_index_step2;
            Step3.index = GlobalVariable.sign_index_step3;
            Step4.index = GlobalVariable.sign_index_step4;
            Step5.index = GlobalVariable.sign_index_step5;

            try
            {
                ESignIcon = Functions.imageToByteArray(Functions.LoadIconSign(garreriaMain, GlobalVariable.path_print + GlobalVariable.img_iconesign));
            }
            catch
            {
                ESignIcon = null;
            }
            // Loaded after the slots exist because the table-driven AutoSetField later writes into
            // them; here pr_key_tran_no may be empty, whereas the positioning methods reload the
            // table only when both ids are non-empty.
            dm_esign_field = new Dm_ESign_Field(garreriaMain, job_tran_id, pr_key_tran_no);
            LoadTextAndFont();
        }

        /// <summary>
        /// Signature of a caller-supplied builder for the sign-step table; it receives the document
        /// row and the transfer table, which may be null, and its result becomes _dataTableStep.
        /// </summary>
        public delegate DataTable GetSignStep(DataRow row, DataTable dt_transf);
        /// <summary>
        /// Builds the sign steps from the data row and the transfer table
        /// </summary>
        public SignSetting(GARRERIAMain garreriaMain, DataRow row, DataTable dt_Transfer, GetSignStep getSignStep)
        {
            // Unlike the other constructors this one leaves PathFileTemp null and loads no
            // field-mapping table; it fills _dataTableStep for the rectangle-based AutoSetField
            // instead.
            this.garreriaMain = garreriaMain;
            Manager = new SignInfo();
            Employee = new SignInfo();
            Step1 = new SignInfo();
            Step2 = new SignInfo();
            Step3 = new SignInfo();
            Step4 = new SignInfo();
            Step5 = new SignInfo();


            Manager.index = GlobalVariable.sign_index_managger;
            Employee.index = GlobalVariable.sign_index_employee;
            Step1.index = GlobalVariable.sign_index_step1;
            Step2.index = GlobalVariable.sign_index_step2;
            Step3.index = GlobalVariable.sign_index_step3;
            Step4.index = GlobalVariable.sign_index_step4;
            Step5.index = GlobalVariable.sign_index_step5;

            try
            {
                ESignIcon = Functions.imageToByteArray(Functions.LoadIconSign(garreriaMain, GlobalVariable.path_print + GlobalVariable.img_iconesign));
            }
            catch
            {
                ESignIcon = null;
            }
            //Set Data signstep
            if (getSignStep != null)
            {
                // A supplied builder fully replaces GetTableSignStep; whatever it returns, null
                // included, is stored as is.
                _dataTableStep = getSignStep(row, dt_Transfer);
            }
            else
            {
                // The default builder queries the database and, when dt_Transfer is null, loads
                // the transfer table itself too.
                _dataTableStep = GetTableSignStep(row, dt_Transfer);
            }

            LoadTextAndFont();
        }

        /// <summary>
        /// Please define path folder temp pdf sign
        /// </summary>
        public string PathFileTemp
        {
            get { return pathFileTemp; }
            set
            {
                pathFileTemp = value;
            }
        }
        /// <summary>
        /// set ESign Icon
        /// </summary>
        public byte[] ESignIcon
        {
            get { return _esignIcon; }
            set { _esignIcon = value; }
        }

        /// <summary>
        /// Refreshes the six caption labels from the resource manager and rebuilds FontSign;
        /// calling it again picks up texts for the current resource language.
        /// </summary>
        public void LoadTextAndFont()
        {
            SignatureValid = garreriaMain.ResourceManager.GetLocalizedText(GlobalVariable.label_signature_valid, GlobalVariable.label_description);
            ByTextSign = garreriaMain.ResourceManager.GetLocalizedText(GlobalVariable.label_by_sign, GlobalVariable.label_description);
            DateTextSign = garreriaMain.ResourceManager.GetLocalizedText(GlobalVariable.label_date_sign, GlobalVariable.label_description);
            ByEmployeeTextSignFinger = garreriaMain.ResourceManager.GetLocalizedText(GlobalVariable.label_by_employee_sign_finger, GlobalVariable.label_description);
            ByEmployeeTextSignOTP = garreriaMain.ResourceManager.GetLocalizedText(GlobalVariable.label_by_employee_sign_otp, GlobalVariable.label_description);
            ByEmployeeTextSign = garreriaMain.ResourceManager.GetLocalizedText(GlobalVariable.label_by_employee_sign, GlobalVariable.label_description);

            //Font from the system font folder
            DirectoryInfo windowsDirectory = Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.System));
            // SpecialFolder.System is the system directory inside the Windows folder, so its
            // parent is the Windows folder; the font folder name is combined under it.
            string fontDirectory = Path.Combine(windowsDirectory.FullName, GlobalVariable.folder_fonts);
            // font_sign_file is joined to the directory by plain concatenation, so any separator
            // has to be part of that value; the font is embedded with the encode_winansi encoding,
            // and CreateFont throws if the file cannot be read.
            BaseFont baseFont = BaseFont.CreateFont(fontDirectory + GlobalVariable.font_sign_file, GlobalVariable.encode_winansi, BaseFont.EMBEDDED);
            BaseColor color = new BaseColor(GlobalVariable.color_r, GlobalVariable.color_g, GlobalVariable.color_b);
            // Size 12 in the RGB colour from GlobalVariable, the same colour SetImageBase64 uses
            // for caption text.
            FontSign = new Font(baseFont, 12, Font.NORMAL, color);
        }

        /// <summary>
        /// Returns the application's temp folder under the base directory, creating it and any
        /// missing parent folders first; an existing folder is left as is.
        /// </summary>
        public string getForderTemp()
        {
            string directory = AppDomain.CurrentDomain.BaseDirectory;
            // Plain string concatenation: paht_temp is placed right after BaseDirectory without a
            // separator being inserted.
            string tempPath = directory + GlobalVariable.paht_temp;
            if (!Directory.Exists(tempPath))
            {
                DirectoryInfo dicInfo = System.IO.Directory.CreateDirectory(tempPath);
            }

            return tempPath;
        }
        /// <summary>
        /// define font Sign on pdf
        /// </summary>
        public Font FontSign
        {
            get { return fontsign; }
            set { fontsign = value; }
        }
        /// <summary>
        /// Text by sign
        /// </summary>
        public string ByTextSign
        {
            get { return bytextsign; }
            set { bytextsign = value; }
        }
        /// <summary>
        /// Text by employee Sign ByEmployee
        /// </summary>
        public string ByEmployeeTextSignFinger
        {
            get { return byemployeetextsignfinger; }
            set { byemployeetextsignfinger = value; }
        }
        public string ByEmployeeTextSignOTP
        {
            get { return byemployeetextsignotp; }
            set { byemployeetextsignotp = value; }
        }

        public string ByEmployeeTextSign
        {
            get { return byemployeetextsign; }
            set { byemployeetextsign = value; }
        }
        /// <summary>
        /// Date text sign
        /// </summary>
        public string DateTextSign
        {
            get { return datetextsign; }
            set { datetextsign = value; }
        }
        /// <summary>
        /// Signature Valid
        /// </summary>
        public string SignatureValid
        {
            get { return signaturevalid; }
            set { signaturevalid = value; }
        }
        /// <summary>
        /// file name output
        /// </summary>
        public string filename
        {
            get { return _filename; }
            set { _filename = value; }
        }

        public List<SignInfo> signInfos
        {
            get { return _signInfos; }
            set { _signInfos = value; }
        }
        public SignInfo Manager
        {
            get { return manager; }
            set { manager = value; }
        }
        public SignInfo Employee
        {
            get { return employee; }
            set { employee = value; }
        }
        public SignInfo Step1
        {
            get { return signstep1; }
            set { signstep1 = value; }
        }
        public SignInfo Step2
        {
            get { return signstep2; }
            set { signstep2 = value; }
        }
        public SignInfo Step3
        {
            get { return signstep3; }
            set { signstep3 = value; }
        }
        public SignInfo Step4
        {
            get { return signstep4; }
            set { signstep4 = value; }
        }
        public SignInfo Step5
        {
            get { return signstep5; }
            set { signstep5 = value; }
        }
        /// <summary>
        /// Stamps the fixed slots onto the PDF at the given path and returns the stamped bytes. The
        /// result is written to a new file next to the input, named from format_sign, a fresh GUID
        /// and format_sign_end, so repeated calls create distinct files and this method removes
        /// none of them. A slot is drawn only when SignField is non-null with more than int_default
        /// entries and Base64 is non-empty; isSign is not consulted.
        /// </summary>
        public byte[] AddSigns(string filename)
        {
            // Placeholder that is replaced by the output file's contents before returning.
            byte[] ret = new byte[GlobalVariable.int_default];
            FileInfo file = new FileInfo(filename);
            string Output = file.DirectoryName + GlobalVariable.format_sign + Guid.NewGuid().ToString() + GlobalVariable.format_sign_end;

            PdfReader pdfReader = new PdfReader(filename);
            // The stamper writes to the output file, which is complete only after stamper.Close in
            // the finally block; that is why the bytes are read after it.
            PdfStamper stamper = new PdfStamper(pdfReader, new FileStream(Output, FileMode.Create), GlobalVariable.char_default, GlobalVariable.bool_default);
            try
            {
                // The same three-part guard repeats for each slot: a null SignField, too few
                // entries or an empty Base64 skips the slot rather than failing.
                if (Manager.SignField != null)
                {
                    if (Manager.SignField.Count > GlobalVariable.int_default)
                    {
                        if (!string.IsNullOrEmpty(Manager.Base64))
                        {
                            SetImageBase64(stamper, Manager);
                        }

                    }
                }
                if (Employee.SignField != null)
                {
                    if (Employee.SignField.Count > GlobalVariable.int_default)
                    {
                        if (!string.IsNullOrEmpty(Employee.Base64))
                        {
                            SetImageBase64(stamper, Employee);
                        }

                    }
                }
                if (Step1.SignField != null)
                {
                    if (Step1.SignField.Count > GlobalVariable.int_default)
                    {
                        if (!string.IsNullOrEmpty(Step1.Base64))
                        {
                            SetImageBase64(stamper, Step1);
                        }

                    }
                }
                if (Step2.SignField != null)
                {
                    if (Step2.SignField.Count > GlobalVariable.int_default)
                    {
                        if (!string.IsNullOrEmpty(Step2.Base64))
                        {
                            SetImageBase64(stamper, Step2);
                        }

                    }
                }
                if (Step3.SignField != null)
                {
                    if (Step3.SignField.Count > GlobalVariable.int_default)
                    {
                        if (!string.IsNullOrEmpty(Step3.Base64))
                        {
                            SetImageBase64(stamper, Step3);
                        }

                    }
                }
                if (Step4.SignField != null)
                {
                    if (Step4.SignField.Count > GlobalVariable.int_default)
                    {
                        if (!string.IsNullOrEmpty(Step4.Base64))
                        {
                            SetImageBase64(stamper, Step4);
                        }

                    }
                }
                if (Step5.SignField != null)
                {
                    if (Step5.SignField.Count > GlobalVariable.int_default)
                    {
                        if (!string.IsNullOrEmpty(Step5.Base64))
                        {
                            SetImageBase64(stamper, Step5);
                        }

                    }
                }
            }
            catch (Exception ex)
            {
            }
            finally
            {
                // The stamper closes before the reader because it still reads page content from
                // the reader while it writes out.
                stamper.Close();
                pdfReader.Close();
            }
            // Reads the finished output file back; the file itself stays on disk.
            ret = File.ReadAllBytes(Output);
            return ret;
        }
        /// <summary>
        /// add sign to pdf byte
        /// </summary>
        public byte[] AddSigns(byte[] pdfbyte)
        {
            // Stamps the entries of the signInfos property onto an in-memory PDF. An entry is
            // drawn only when isSign is set, SignField has more than int_default entries, Base64
            // is non-empty and SignType is empty or equal to sign_manager. Any exception,
            // including a null signInfos list or invalid Base64 text, makes the method return the
            // original bytes unchanged.
            PdfReader pdfReader = null;

            byte[] ret = new byte[GlobalVariable.int_default];
            try
            {

                using (MemoryStream ms = new MemoryStream())
                {
                    pdfReader = new PdfReader(pdfbyte);
                    PdfStamper stamper = new PdfStamper(pdfReader, ms, GlobalVariable.char_default, GlobalVariable.bool_default);

                    foreach (SignInfo signInfo in signInfos)
                    {
                        if (signInfo.isSign)
                        {
                            if (signInfo.SignField != null)
                            {
                                if (signInfo.SignField.Count > GlobalVariable.int_default)
                                {
                                    if (!string.IsNullOrEmpty(signInfo.Base64))
                                    {
                                        // Entries of any other sign type are not drawn by this
                                        // method.
                                        if (signInfo.SignType == string.Empty || signInfo.SignType == GlobalVariable.sign_manager)
                                        {
                                            this.SetImageBase64(stamper, signInfo);
                                        }
                                    }

                                }
                            }
                        }

                    }


                    // The stamper produces the finished PDF only when closed, so it has to close
                    // before ms.ToArray; MemoryStream.ToArray still returns the data after the
                    // stream is closed.
                    stamper.Close();
                    pdfReader.Close();
                    return ms.ToArray();
                }
            }
            catch (Exception ex)
            {
                if (pdfReader != null)
                {
                    pdfReader.Close();
                }
                return pdfbyte;
            }
            finally
            {
                if (pdfReader != null)
                {
                    pdfReader.Close();
                }
            }

        }
        /// <summary>
        /// add sign to pdf byte
        /// </summary>
        public byte[] AddSigns(List<SignInfo> signInfos, byte[] pdfbyte)
        {
            // Same stamping as the overload above, but over the list passed in instead of the
            // signInfos property, so a list can be stamped without storing it first; a null list
            // ends in the catch and returns pdfbyte.
            PdfReader pdfReader = null;

            byte[] ret = new byte[GlobalVariable.int_default];
            try
            {

                using (MemoryStream ms = new MemoryStream())
                {
                    pdfReader = new PdfReader(pdfbyte);
                    PdfStamper stamper = new PdfStamper(pdfReader, ms, GlobalVariable.char_default, GlobalVariable.bool_default);

                    foreach (SignInfo signInfo in signInfos)
                    {
                        if (signInfo.isSign)
                        {
                            if (signInfo.SignField != null)
                            {
                                if (signInfo.SignField.Count > GlobalVariable.int_default)
                                {
                                    if (!string.IsNullOrEmpty(signInfo.Base64))
                                    {
                                        if (signInfo.SignType == string.Empty || signInfo.SignType == GlobalVariable.sign_manager)
                                        {
                                            this.SetImageBase64(stamper, signInfo);
                                        }
                                    }

                                }
                            }
                        }

                    }


                    stamper.Close();
                    pdfReader.Close();
                    return ms.ToArray();
                }
            }
            catch (Exception ex)
            {
                if (pdfReader != null)
                {
                    pdfReader.Close();
                }
                return pdfbyte;
            }
            finally
            {
                if (pdfReader != null)
                {
                    pdfReader.Close();
                }
            }

        }
        /// <summary>
        /// Draws one signer's image into every position in signInfo.SignField and, when TextOut is
        /// set, a border and the caption inside the same rectangle. The image is placed at the
        /// rectangle's lower-left corner and stretched to its width and height, so its shape
        /// follows the field, not the picture. After each position the RectRows entry with the same
        /// position number is marked signed, which relies on SignField and RectRows being appended
        /// in step, as both list-building AutoSetField overloads do.
        /// </summary>
        public void SetImageBase64(PdfStamper stamper, SignInfo signInfo)
        {
            // Counter kept in step with the foreach over SignField; it starts at int_default and
            // grows by int_one per position.
            int index = GlobalVariable.int_default;
            foreach (var item in signInfo.SignField)
            {
                // Decoded again for every position; Convert.FromBase64String throws
                // FormatException on invalid text, which is not caught here and so reaches the
                // calling AddSigns.
                byte[] imageBytes = Convert.FromBase64String(signInfo.Base64);
                Image imgPNG = Image.GetInstance(imageBytes);
                imgPNG.SetAbsolutePosition(item.position.Left, item.position.Bottom);
                imgPNG.ScaleAbsolute(item.position);
                // Over-content is drawn above the page's existing content, so the image covers
                // whatever the field area showed.
                PdfContentByte cb = stamper.GetOverContent(item.page);
                cb.AddImage(imgPNG);
                // The caption font is built from the segoeui font bytes in the project resources
                // rather than from FontSign, at size 12 in the GlobalVariable colour.
                if (!string.IsNullOrEmpty(signInfo.TextOut))
                {
                    //Create paragraph with textout
                    Paragraph pararaph = new Paragraph();

                    //Set Font
                    BaseFont bf = BaseFont.CreateFont(GlobalVariable.format_other, GlobalVariable.encode_winansi, GlobalVariable.bool_default, GlobalVariable.bool_default, GARRERIA.Base.Properties.Resources.segoeui, null);
                    Font NormalFont = new Font(bf, 12, Font.NORMAL, new BaseColor(GlobalVariable.color_r, GlobalVariable.color_g, GlobalVariable.color_b));


                    //Create Chunk and Set Font
                    Chunk chunk = new Chunk(signInfo.TextOut, NormalFont);
                    //Draw rectangle                    
                    cb.Rectangle(item.position);
                    // Outlines the field rectangle so the caption sits in a visible frame.
                    cb.Stroke();
                    //Add to ColumnText
                    ColumnText ct = new ColumnText(cb);
                    ct.SetSimpleColumn(item.position);
                    ct.AddElement(new iTextSharp.text.Paragraph(chunk));
                    // ColumnText lays the caption out inside the field rectangle; text that does
                    // not fit the rectangle is not drawn.
                    int rt = ct.Go();
                }


                // A RectRows entry is marked only if one exists at this position; when RectRows is
                // null or shorter than SignField, the extra positions are drawn without being
                // marked.
                if (signInfo.RectRows != null)
                {
                    if (signInfo.RectRows.Count > index)
                    {
                        signInfo.RectRows[index].signed = true;
                    }
                }
                index += GlobalVariable.int_one;
            }
        }
        /// <summary>
        /// File-based stamping that uses each slot's single FieldPostion instead of its SignField
        /// list, with a Courier caption font, for Manager, Employee and Step1 to Step3. Like
        /// AddSigns(string), it writes a new GUID-named file next to the input and returns its
        /// bytes.
        /// </summary>
        public byte[] AddSignsToFileStream(string filename)
        {
            byte[] ret = new byte[GlobalVariable.int_default];
            FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
            byte[] buffer = new byte[fs.Length];
            int len = fs.Read(buffer, GlobalVariable.int_default, (int)fs.Length);
            fs.Close();

            FileInfo file = new FileInfo(filename);
            string Output = file.DirectoryName + GlobalVariable.format_sign + Guid.NewGuid().ToString() + GlobalVariable.format_sign_end;

            PdfReader pdfReader = new PdfReader(filename);
            // char_english_b is passed as the PDF version argument here, where the AddSigns
            // overloads pass char_default.
            PdfStamper stamper = new PdfStamper(pdfReader, new FileStream(Output, FileMode.Create, FileAccess.Write), GlobalVariable.char_english_b, GlobalVariable.bool_default);

            try
            {
                //Manager
                if (Manager.FieldPostion != null)
                {
                    // A slot is drawn when FieldPostion is set and Base64 is non-empty; isSign and
                    // SignField are not consulted, and the table-driven AutoSetField sets
                    // SignField only, so slots it maps are drawn here only if FieldPostion was set
                    // earlier.
                    if (!string.IsNullOrEmpty(Manager.Base64))
                    {
                        iTextSharp.text.pdf.AcroFields.FieldPosition signPosition = Manager.FieldPostion;
                        byte[] imageBytes = Convert.FromBase64String(Manager.Base64);
                        Image imgPNG = Image.GetInstance(imageBytes);
                        imgPNG.SetAbsolutePosition(signPosition.position.Left, signPosition.position.Bottom);
                        imgPNG.ScaleAbsolute(signPosition.position);
                        PdfContentByte cb = stamper.GetOverContent(signPosition.page);
                        cb.AddImage(imgPNG);
                        if (!string.IsNullOrEmpty(Manager.TextOut))
                        {
                            //Create paragraph with textout
                            Paragraph pararaph = new Paragraph();

                            //Set Font
                            Font NormalFont = new Font(Font.FontFamily.COURIER, 12, Font.NORMAL, new BaseColor(GlobalVariable.color_r, GlobalVariable.color_g, GlobalVariable.color_b));

                            //Create Chunk and Set Font
                            Chunk chunk = new Chunk(Manager.TextOut, NormalFont);
                            //Draw rectangle                    
                            cb.Rectangle(signPosition.position);
                            cb.Stroke();
                            //Add to ColumnText
                            ColumnText ct = new ColumnText(cb);
                            ct.SetSimpleColumn(signPosition.position);
                            ct.AddElement(new iTextSharp.text.Paragraph(chunk));
                            int rt = ct.Go();
                        }
                    }
                }
                //Employee
                if (Employee.FieldPostion != null)
                {
                    if (!string.IsNullOrEmpty(Employee.Base64))
                    {
                        iTextSharp.text.pdf.AcroFields.FieldPosition signPosition = Employee.FieldPostion;
                        byte[] imageBytes = Convert.FromBase64String(Employee.Base64);
                        Image imgPNG = Image.GetInstance(imageBytes);
                        imgPNG.SetAbsolutePosition(signPosition.position.Left, signPosition.position.Bottom);
                        imgPNG.ScaleAbsolute(signPosition.position);
                        PdfContentByte cb = stamper.GetOverContent(signPosition.page);
                        cb.AddImage(imgPNG);
                        if (!string.IsNullOrEmpty(Employee.TextOut))
                        {
                            //Create paragraph with textout
                            Paragraph pararaph = new Paragraph();
                            //Set Font
                            Font NormalFont = new Font(Font.FontFamily.COURIER, 12, Font.NORMAL, new BaseColor(GlobalVariable.color_r, GlobalVariable.color_g, GlobalVariable.color_b));

                            //Create Chunk and Set Font
                            Chunk chunk = new Chunk(Employee.TextOut, NormalFont);
                            //Draw rectangle                    
                            cb.Rectangle(signPosition.position);
                            cb.Stroke();
                            //Add to ColumnText
                            ColumnText ct = new ColumnText(cb);
                            ct.SetSimpleColumn(signPosition.position);
                            ct.AddElement(new iTextSharp.text.Paragraph(chunk));
                            int rt = ct.Go();
                        }
                    }
                }
                //Signstep1
                if (Step1.FieldPostion != null)
                {
                    if (!string.IsNullOrEmpty(Step1.Base64))
                    {
                        iTextSharp.text.pdf.AcroFields.FieldPosition signPosition = Step1.FieldPostion;
                        byte[] imageBytes = Convert.FromBase64String(Step1.Base64);
                        Image imgPNG = Image.GetInstance(imageBytes);
                        imgPNG.SetAbsolutePosition(signPosition.position.Left, signPosition.position.Bottom);
                        imgPNG.ScaleAbsolute(signPosition.position);
                        PdfContentByte cb = stamper.GetOverContent(signPosition.page);
                        cb.AddImage(imgPNG);
                        if (!string.IsNullOrEmpty(Step1.TextOut))
                        {
                            //Create paragraph with textout
                            Paragraph pararaph = new Paragraph();
                            //Set Font
                            Font NormalFont = new Font(Font.FontFamily.COURIER, 12, Font.NORMAL, new BaseColor(GlobalVariable.color_r, GlobalVariable.color_g, GlobalVariable.color_b));

                            //Create Chunk and Set Font
                            Chunk chunk = new Chunk(Step1.TextOut, NormalFont);
                            //Draw rectangle                    
                            cb.Rectangle(signPosition.position);
                            cb.Stroke();
                            //Add to ColumnText
                            ColumnText ct = new ColumnText(cb);
                            ct.SetSimpleColumn(signPosition.position);
                            ct.AddElement(new iTextSharp.text.Paragraph(chunk));
                            int rt = ct.Go();
                        }
                    }
                }
                //Signstep2
                if (Step2.FieldPostion != null)
                {
                    if (!string.IsNullOrEmpty(Step2.Base64))
                    {
                        iTextSharp.text.pdf.AcroFields.FieldPosition signPosition = Step2.FieldPostion;
                        byte[] imageBytes = Convert.FromBase64String(Step2.Base64);
                        Image imgPNG = Image.GetInstance(imageBytes);
                        imgPNG.SetAbsolutePosition(signPosition.position.Left, signPosition.position.Bottom);
                        imgPNG.ScaleAbsolute(signPosition.position);
                        PdfContentByte cb = stamper.GetOverContent(signPosition.page);
                        cb.AddImage(imgPNG);
                        if (!string.IsNullOrEmpty(Step2.TextOut))
                        {
                            //Create paragraph with textout
                            Paragraph pararaph = new Paragraph();

                            //Set Font
                            Font NormalFont = new Font(Font.FontFamily.COURIER, 12, Font.NORMAL, new BaseColor(GlobalVariable.color_r, GlobalVariable.color_g, GlobalVariable.color_b));

                            //Create Chunk and Set Font
                            Chunk chunk = new Chunk(Step2.TextOut, NormalFont);
                            //Draw rectangle                    
                            cb.Rectangle(signPosition.position);
                            cb.Stroke();
                            //Add to ColumnText
                            ColumnText ct = new ColumnText(cb);
                            ct.SetSimpleColumn(signPosition.position);
                            ct.AddElement(new iTextSharp.text.Paragraph(chunk));
                            int rt = ct.Go();
                        }
                    }
                }

                //Signstep3
                if (Step3.FieldPostion != null)
                {
                    if (!string.IsNullOrEmpty(Step3.Base64))
                    {
                        iTextSharp.text.pdf.AcroFields.FieldPosition signPosition = Step3.FieldPostion;
                        byte[] imageBytes = Convert.FromBase64String(Step3.Base64);
                        Image imgPNG = Image.GetInstance(imageBytes);
                        imgPNG.SetAbsolutePosition(signPosition.position.Left, signPosition.position.Bottom);
                        imgPNG.ScaleAbsolute(signPosition.position);
                        PdfContentByte cb = stamper.GetOverContent(signPosition.page);
                        cb.AddImage(imgPNG);
                        if (!string.IsNullOrEmpty(Step3.TextOut))
                        {
                            //Create paragraph with textout
                            Paragraph pararaph = new Paragraph();

                            //Set Font
                            Font NormalFont = new Font(Font.FontFamily.COURIER, 12, Font.NORMAL, new BaseColor(GlobalVariable.color_r, GlobalVariable.color_g, GlobalVariable.color_b));

                            //Create Chunk and Set Font
                            Chunk chunk = new Chunk(Step3.TextOut, NormalFont);
                            //Draw rectangle                    
                            cb.Rectangle(signPosition.position);
                            cb.Stroke();
                            //Add to ColumnText
                            ColumnText ct = new ColumnText(cb);
                            ct.SetSimpleColumn(signPosition.position);
                            ct.AddElement(new iTextSharp.text.Paragraph(chunk));
                            int rt = ct.Go();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
            // These calls sit after the try/catch; since the catch handles any exception from the
            // drawing code they still run, while an exception from opening the reader or stamper
            // happens before the try and propagates.
            stamper.Close();
            pdfReader.Close();
            ret = File.ReadAllBytes(Output);
            return ret;
        }

        /// <summary>
        /// Returns the names of the PDF's unsigned signature fields, as iTextSharp reports them,
        /// for the file at the given path; a null or empty path gives an empty list without opening
        /// anything.
        /// </summary>
        public static List<string> GetIndexPdf(string directory)
        {

            List<string> listNames = new List<string>();

            if (!string.IsNullOrEmpty(directory))
            {
                PdfReader pdfReader = new PdfReader(directory);
                AcroFields af = pdfReader.AcroFields;
                listNames = af.GetBlankSignatureNames();
                pdfReader.Close();
            }


            return listNames;
        }
        /// <summary>
        /// Byte-array form: null input or a length equal to int_default gives an empty list;
        /// otherwise the names come from a reader over the bytes, which is closed before returning.
        /// </summary>
        public static List<string> GetIndexPdf(byte[] pdfbyte = null)
        {

            List<string> listNames = new List<string>();

            if (pdfbyte != null)
            {
                if (pdfbyte.Length != GlobalVariable.int_default)
                {
                    PdfReader pdfReader = new PdfReader(pdfbyte);
                    AcroFields af = pdfReader.AcroFields;
                    listNames = af.GetBlankSignatureNames();
                    pdfReader.Close();
                }
            }


            return listNames;
        }
        /// <summary>
        /// Chooses between table-driven and index-driven field mapping: true only when the
        /// field-mapping table is loaded, has more than int_default rows, and at least one row has
        /// IS_USE set to 'Y'. With no table, as after the first or third constructor, it returns
        /// false.
        /// </summary>
        public bool IsAutoField()
        {
            if (dm_esign_field != null)
            {
                if (dm_esign_field.DataTable.Rows.Count > GlobalVariable.int_default)
                {
                    DataRow[] rows = dm_esign_field.DataTable.Select("IS_USE='Y'");
                    if (rows.Length > GlobalVariable.int_default)
                    {
                        return true;
                    }

                }
            }
            return false;
        }
        /// <summary>
        /// Table-driven mapping for the fixed slots. All seven SignField lists are replaced with
        /// new empty lists, then each blank field name is looked up by DM_ESIGN_FIELD_ID and that
        /// field's position is appended to the slot named in the row's signstep column, so a slot
        /// can collect several fields. Names without a row, or with a signstep matching none of the
        /// seven, are ignored. FieldPostion is not touched, so code reading it still sees earlier
        /// values.
        /// </summary>
        public void AutoSetField(iTextSharp.text.pdf.AcroFields af, List<string> listNames)
        {
            Manager.SignField = new List<AcroFields.FieldPosition>();
            Employee.SignField = new List<AcroFields.FieldPosition>();
            Step1.SignField = new List<AcroFields.FieldPosition>();
            Step2.SignField = new List<AcroFields.FieldPosition>();
            Step3.SignField = new List<AcroFields.FieldPosition>();
            Step4.SignField = new List<AcroFields.FieldPosition>();
            Step5.SignField = new List<AcroFields.FieldPosition>();

            foreach (var itemName in listNames)
            {
                DataRow[] rows = dm_esign_field.DataTable.Select("DM_ESIGN_FIELD_ID = '"+ itemName + "'");
                if (rows.Length > GlobalVariable.int_default)
                {

                    // When several rows share a field id, only the row at index int_default of the
                    // Select result decides the slot.
                    string signstep = rows[GlobalVariable.int_default][GlobalVariable.column_dm_esign_field_signstep].ToString();

                    if(signstep == GlobalVariable.sign_managger)
                    {
                        Manager.isSign = true;
                        // GetFieldPositions returns one entry per widget of the field; only the
                        // widget at index int_default supplies the page and rectangle.
                        Manager.SignField.Add(af.GetFieldPositions(itemName)[GlobalVariable.int_default]);
                    }
                    else if (signstep == GlobalVariable.sign_employee)
                    {
                        Employee.isSign = false;
                        Employee.SignField.Add(af.GetFieldPositions(itemName)[GlobalVariable.int_default]);
                    }
                    else if (signstep == GlobalVariable.sign_step1)
                    {
                        // signstep1 is the backing field of Step1, so this sets the flag on the
                        // same object.
                        signstep1.isSign = true;
                        Step1.SignField.Add(af.GetFieldPositions(itemName)[GlobalVariable.int_default]);
                    }
                    else if (signstep == GlobalVariable.sign_step2)
                    {
                        signstep2.isSign = true;
                        Step2.SignField.Add(af.GetFieldPositions(itemName)[GlobalVariable.int_default]);
                    }
                    else if (signstep == GlobalVariable.sign_step3)
                    {
                        signstep3.isSign = true;
                        Step3.SignField.Add(af.GetFieldPositions(itemName)[GlobalVariable.int_default]);
                    }
                    else if (signstep == GlobalVariable.sign_step4)
                    {
                        signstep4.isSign = true;
                        Step4.SignField.Add(af.GetFieldPositions(itemName)[GlobalVariable.int_default]);
                    }
                    else if (signstep == GlobalVariable.sign_step5)
                    {
                        signstep5.isSign = true;
                        Step5.SignField.Add(af.GetFieldPositions(itemName)[GlobalVariable.int_default]);
                    }

                }
            }
        }
        /// <summary>
        /// ดีง signinfo จากfield ของเอกสาร 
        /// </summary>
        public List<SignInfo> AutoSetField(Systems.GARRERIAMain Ftsmain, XtraReport report, byte[] pdfbyte)
        {
            // Builds a signer list from the report data and the PDF's blank signature fields
            // through the field-mapping table. It needs the report's DataSource to be a DataSet
            // with the DataMember table, whose row at index int_default is the document row, a
            // label_column_other transfer table with more than int_default rows, PDF bytes of a
            // length other than int_default, and IsAutoField true; otherwise the list comes back
            // empty. Fields for the same signer and sign type are grouped into one entry.
            DataRow documentRow = null;
            DataSet ds = null;
            // A DataSource that is not a DataSet throws InvalidCastException here; a null
            // DataSource gives null and an empty result.
            ds = (DataSet)report.DataSource;


            List<SignInfo> listSignInfo = new List<SignInfo>();

            if (ds != null)
            {
                if (ds.Tables.Contains(report.DataMember))
                {
                    if (ds.Tables[report.DataMember].Rows.Count > GlobalVariable.int_default)
                    {
                        DataTable dt_transfer = null;
                        documentRow = ds.Tables[report.DataMember].Rows[GlobalVariable.int_default];

                        if (ds.Tables.Contains(GlobalVariable.label_column_other))
                        {
                            dt_transfer = ds.Tables[GlobalVariable.label_column_other];
                        }

                        if (documentRow != null && dt_transfer != null)
                        {
                            if (dt_transfer.Rows.Count > GlobalVariable.int_default)
                            {
                                List<string> listNames = new List<string>();

                                if (pdfbyte != null)
                                {

                                    if (pdfbyte.Length != GlobalVariable.int_default)
                                    {
                                        PdfReader pdfReader = new PdfReader(pdfbyte);
                                        AcroFields af = pdfReader.AcroFields;
                                        listNames = af.GetBlankSignatureNames();

                                        //Get Auto Field first
                                        if (IsAutoField())
                                        {
                                            foreach (var itemName in listNames)
                                            {
                                                DataRow[] rows = dm_esign_field.DataTable.Select("DM_ESIGN_FIELD_ID = '" + itemName + "'");
                                                if (rows.Length > GlobalVariable.int_default)
                                                {
                                                    // The signstep column names the signer:
                                                    // sign_employee, sign_managger, or a value matched
                                                    // against the transfer table's tran type column.
                                                    string signOf = rows[GlobalVariable.int_default][GlobalVariable.column_dm_esign_field_signstep].ToString();
                                                    string auto_field_type = string.Empty;

                                                    // The type column is optional; when it is absent or
                                                    // empty the field gets the sign_manager type, the
                                                    // type the list-based AddSigns draws.
                                                    if (rows[GlobalVariable.int_default].Table.Columns.Contains(GlobalVariable.column_type))
                                                    {
                                                        auto_field_type = rows[GlobalVariable.int_default][GlobalVariable.column_type].ToString();
                                                    }
                                                    if (string.IsNullOrEmpty(auto_field_type))
                                                    {
                                                        auto_field_type = GlobalVariable.sign_manager;
                                                    }
                                                    iTextSharp.text.pdf.AcroFields.FieldPosition fieldPosition = af.GetFieldPositions(itemName)[GlobalVariable.int_default];
                                                    Rect_Rows rectRow = new Rect_Rows();
                                                    // Fields found through the table are marked signed,
                                                    // so every entry created or extended here ends with
                                                    // isSign set to GlobalVariable.bool_true.
                                                    rectRow.signed = true;
                                                    rectRow.signDigital = auto_field_type;
                                                    // The grouping key is the pair of signer and sign
                                                    // type. Only entries that were added are searched,
                                                    // so if a signer's lookup below fails, the next
                                                    // field for the same key repeats the lookup instead
                                                    // of joining an entry.
                                                    List<SignInfo> signFinds = listSignInfo.Where((c) => c.SignOf == signOf
                                                                                    && c.SignType == rectRow.signDigital).ToList();

                                                    if (signFinds.Count == GlobalVariable.int_default)
                                                    {
                                                        SignInfo signInfo = new SignInfo();
                                                        if (signInfo.SignField == null)
                                                        {
                                                            signInfo.SignField = new List<AcroFields.FieldPosition>();
                                                        }
                                                        if (signInfo.RectRows == null)
                                                        {
                                                            signInfo.RectRows = new List<Rect_Rows>();
                                                        }
                                                        signInfo.SignOf = signOf;
                                                        signInfo.SignType = rectRow.signDigital;
                                                        signInfo.SignField.Add(fieldPosition);
                                                        signInfo.RectRows.Add(rectRow);

                                                        // Employee fields take the image from the document
                                                        // row's own employee id; the entry is added only
                                                        // when the document row has that column.
                                                        if (signInfo.SignOf == GlobalVariable.sign_employee)
                                                        {
                                                            if (documentRow.Table.Columns.Contains(GlobalVariable.column_employee_id))
                                                            {
                                                                signInfo.isSign = rectRow.signed == true ? GlobalVariable.bool_true : GlobalVariable.bool_default;
                                                                signInfo.Base64 = LoadSignByte(garreriaMain, documentRow[GlobalVariable.column_employee_id].ToString());

                                                                listSignInfo.Add(signInfo);

                                                            }

                                                        }
                                                        else if (signInfo.SignOf == GlobalVariable.sign_managger)
                                                        {
                                                            if (documentRow.Table.Columns.Contains(GlobalVariable.column_employee_id))
                                                            {
                                                                // The manager is the transfer row at index
                                                                // int_default among those whose tran type equals
                                                                // job_transfer_tran_type_promote; its employee id
                                                                // gives both the position row and the signature
                                                                // image.
                                                                DataRow[] rowPosition = dt_transfer.Select(GlobalVariable.column_job_transfer_tran_type + "='" + GlobalVariable.job_transfer_tran_type_promote + "'");
                                                                if (rowPosition.Length > GlobalVariable.int_default)
                                                                {
                                                                    DateTime effective_date = DateTime.Today;
                                                                    try
                                                                    {
                                                                        // Convert.ToDateTime throws on DBNull or text it
                                                                        // cannot parse; the empty catch then leaves today's
                                                                        // date, so the position lookup runs for the current
                                                                        // date.
                                                                        effective_date = Convert.ToDateTime(rowPosition[GlobalVariable.int_default][GlobalVariable.column_effective_date]);
                                                                    }
                                                                    catch (Exception ex)
                                                                    {
                                                                    }                                                     
                                                                    signInfo.isSign = rectRow.signed == true ? GlobalVariable.bool_true : GlobalVariable.bool_default;
                                                                    // Position row valid at the effective date, or null
                                                                    // when no position row matches.
                                                                    signInfo.Row = GetDataRowPosition(garreriaMain, rowPosition[GlobalVariable.int_default][GlobalVariable.column_employee_id].ToString(), effective_date);
                                                                    signInfo.Base64 = LoadSignByte(garreriaMain, rowPosition[GlobalVariable.int_default][GlobalVariable.column_employee_id].ToString());

                                                                    listSignInfo.Add(signInfo);
                                                                }
                                                            }

                                                        }
                                                        else
                                                        {
                                                            if (documentRow.Table.Columns.Contains(GlobalVariable.column_employee_id))
                                                            {
                                                                // Other signers come from transfer rows whose tran
                                                                // type equals the signstep value, sorted by
                                                                // label_column_seq_no descending; the row at index
                                                                // int_default of that order supplies the employee.
                                                                DataRow[] rowPosition = dt_transfer.Select(GlobalVariable.column_job_transfer_tran_type + "='" + signInfo.SignOf + "'", GlobalVariable.label_column_seq_no + " DESC");
                                                                if (rowPosition.Length > GlobalVariable.int_default)
                                                                {
                                                                    DateTime effective_date = DateTime.Today;
                                                                    try
                                                                    {
                                                                        effective_date = Convert.ToDateTime(rowPosition[GlobalVariable.int_default][GlobalVariable.column_effective_date]);
                                                                    }
                                                                    catch (Exception ex)
                                                                    {
                                                                    }
                                                                    
                                                                    signInfo.isSign = rectRow.signed == true ? GlobalVariable.bool_true : GlobalVariable.bool_default;
                                                                    signInfo.Row = GetDataRowPosition(garreriaMain, rowPosition[GlobalVariable.int_default][GlobalVariable.column_employee_id].ToString(), effective_date);
                                                                    signInfo.Base64 = LoadSignByte(garreriaMain, rowPosition[GlobalVariable.int_default][GlobalVariable.column_employee_id].ToString());

                                                                    listSignInfo.Add(signInfo);
                                                                }
                                                            }
                                                        }

                                                    }
                                                    else
                                                    {
                                                        // A later field for an existing entry only adds its
                                                        // position and rect row, keeping SignField and
                                                        // RectRows the same length for SetImageBase64.
                                                        signFinds[GlobalVariable.int_default].isSign = rectRow.signed == true ? GlobalVariable.bool_true : GlobalVariable.bool_default;
                                                        signFinds[GlobalVariable.int_default].SignField.Add(fieldPosition);
                                                        signFinds[GlobalVariable.int_default].RectRows.Add(rectRow);
                                                    }
                                                }
                                            }
                                        }

                                        pdfReader.Close();
                                    }
                                }



                            }
                        }
                    }
                }
            }

            return listSignInfo;
        }
        /// <summary>
        /// Positions the Manager and Employee slots from a PDF file. A given path replaces the
        /// remembered filename, and an empty path reuses the previous one. When both ids are
        /// supplied the field-mapping table is reloaded; if IsAutoField then holds, the
        /// table-driven AutoSetField maps all seven slots, otherwise the name at index int_default
        /// goes to Manager and, when Count exceeds int_one, the name at index int_one goes to
        /// Employee.
        /// </summary>
        public void GetPositionByPdf(string directory, string job_tran_id = "", string pr_key_tran_no = "")
        {
            //Set default;
            Employee.isSign = false;
            // Both flags are cleared first, so a PDF without blank signature fields leaves neither
            // slot marked.
            Manager.isSign = false;

            List<string> listNames = new List<string>();
            if (!string.IsNullOrEmpty(directory))
            {
                filename = directory;
            }
            if (!string.IsNullOrEmpty(filename))
            {
                PdfReader pdfReader = new PdfReader(filename);
                AcroFields af = pdfReader.AcroFields;
                listNames = af.GetBlankSignatureNames();
                if (listNames.Count > GlobalVariable.int_default)
                {
                    // The table is replaced only when both ids are non-empty; otherwise the
                    // current table, possibly null, decides IsAutoField.
                    if (!string.IsNullOrEmpty(job_tran_id))
                    {
                        if (!string.IsNullOrEmpty(pr_key_tran_no))
                        {
                            dm_esign_field = new Dm_ESign_Field(garreriaMain, job_tran_id, pr_key_tran_no);
                        }
                    }
                    // Table-driven mapping takes precedence whenever the loaded table has a row
                    // with IS_USE set to 'Y'.
                    if (IsAutoField())
                    {
                        this.AutoSetField(af, listNames);
                    }
                    else
                    {
                        Manager.isSign = true;
                        // Positional mapping sets FieldPostion, which the file-stream and
                        // finger-sign methods read, and a one-item SignField, which AddSigns and
                        // the HSM path read.
                        Manager.FieldPostion = af.GetFieldPositions(listNames[GlobalVariable.int_default])[GlobalVariable.int_default];
                        Manager.SignField = new List<iTextSharp.text.pdf.AcroFields.FieldPosition>() { Manager.FieldPostion };

                        if (listNames.Count > GlobalVariable.int_one)
                        {
                            Employee.isSign = true;
                            Employee.FieldPostion = af.GetFieldPositions(listNames[GlobalVariable.int_one])[GlobalVariable.int_default];
                            Employee.SignField = new List<iTextSharp.text.pdf.AcroFields.FieldPosition>() { Employee.FieldPostion };
                        }
                    }

                }
                pdfReader.Close();
            }
        }
        /// <summary>
        /// Byte-array counterpart of the method above with the same mapping rules; it does not
        /// touch the remembered filename, and null input or a length equal to int_default leaves
        /// both flags cleared.
        /// </summary>
        public void GetPositionByPdf(byte[] pdfbyte = null, string job_tran_id = "", string pr_key_tran_no = "")
        {
            //Set default;
            Employee.isSign = false;
            Manager.isSign = false;
            List<string> listNames = new List<string>();
            if (pdfbyte != null)
            {
                if (pdfbyte.Length != GlobalVariable.int_default)
                {
                    PdfReader pdfReader = new PdfReader(pdfbyte);
                    AcroFields af = pdfReader.AcroFields;
                    listNames = af.GetBlankSignatureNames();
                    if (listNames.Count > GlobalVariable.int_default)
                    {
                        if (!string.IsNullOrEmpty(job_tran_id))
                        {
                            if (!string.IsNullOrEmpty(pr_key_tran_no))
                            {
                                dm_esign_field = new Dm_ESign_Field(garreriaMain, job_tran_id, pr_key_tran_no);
                            }
                        }
                        if (IsAutoField())
                        {
                            this.AutoSetField(af, listNames);
                        }
                        else
                        {
                            Manager.isSign = true;
                            Manager.FieldPostion = af.GetFieldPositions(listNames[GlobalVariable.int_default])[GlobalVariable.int_default];
                            Manager.SignField = new List<iTextSharp.text.pdf.AcroFields.FieldPosition>() { Manager.FieldPostion };

                            if (listNames.Count > GlobalVariable.int_one)
                            {
                                Employee.isSign = GlobalVariable.bool_true;
                                Employee.FieldPostion = af.GetFieldPositions(listNames[GlobalVariable.int_one])[GlobalVariable.int_default];
                                Employee.SignField = new List<iTextSharp.text.pdf.AcroFields.FieldPosition>() { Employee.FieldPostion };
                            }
                        }

                    }
                    pdfReader.Close();
                }
            }
        }
        /// <summary>
        /// Index-driven positioning for all seven slots from PDF bytes. After the optional table
        /// reload, IsAutoField chooses table mapping; otherwise each slot whose index is not below
        /// int_default takes the blank field name at that index when the list is long enough. A
        /// slot whose index is out of range keeps its earlier FieldPostion and SignField; its
        /// isSign is cleared, except for Step4 and Step5, whose flags are not reset at the start.
        /// </summary>
        public void SetFieldPositionPdf(byte[] pdfbyte = null, string job_tran_id = "", string pr_key_tran_no = "")
        {
            //Set default;
            Manager.isSign = false;
            Employee.isSign = false;
            Step1.isSign = false;
            Step2.isSign = false;
            Step3.isSign = false;

            List<string> listNames = new List<string>();
            if (pdfbyte != null)
            {
                if (pdfbyte.Length != GlobalVariable.int_default)
                {
                    PdfReader pdfReader = new PdfReader(pdfbyte);
                    AcroFields af = pdfReader.AcroFields;
                    // GetBlankSignatureNames lists only unsigned signature fields, so fields that
                    // already carry a signature never receive a slot.
                    listNames = af.GetBlankSignatureNames();
                    if (listNames.Count > GlobalVariable.int_default)
                    {
                        if (!string.IsNullOrEmpty(job_tran_id))
                        {
                            if (!string.IsNullOrEmpty(pr_key_tran_no))
                            {
                                dm_esign_field = new Dm_ESign_Field(garreriaMain, job_tran_id, pr_key_tran_no);
                            }
                        }
                        if (IsAutoField())
                        {
                            this.AutoSetField(af, listNames);
                        }
                        else
                        {
                            if (Manager.index >= GlobalVariable.int_default)
                            {
                                // Count must be at least index plus int_one before
                                // listNames[index] is read, which keeps the lookup inside the
                                // list.
                                if (listNames.Count >= (Manager.index + GlobalVariable.int_one))
                                {
                                    Manager.isSign = true;
                                    Manager.FieldPostion = af.GetFieldPositions(listNames[Manager.index])[GlobalVariable.int_default];
                                    Manager.SignField = new List<iTextSharp.text.pdf.AcroFields.FieldPosition>() { Manager.FieldPostion };
                                }
                            }
                            if (Employee.index >= GlobalVariable.int_default)
                            {
                                if (listNames.Count >= (Employee.index + GlobalVariable.int_one))
                                {
                                    Employee.isSign = GlobalVariable.bool_true;
                                    Employee.FieldPostion = af.GetFieldPositions(listNames[Employee.index])[GlobalVariable.int_default];
                                    Employee.SignField = new List<iTextSharp.text.pdf.AcroFields.FieldPosition>() { Employee.FieldPostion };
                                }
                            }
                            if (Step1.index >= GlobalVariable.int_default)
                            {
                                if (listNames.Count >= (Step1.index + GlobalVariable.int_one))
                                {
                                    Step1.isSign = GlobalVariable.bool_true;
                                    Step1.FieldPostion = af.GetFieldPositions(listNames[Step1.index])[GlobalVariable.int_default];
                                    Step1.SignField = new List<iTextSharp.text.pdf.AcroFields.FieldPosition>() { Step1.FieldPostion };
                                }
                            }
                            if (Step2.index >= GlobalVariable.int_default)
                            {
                                if (listNames.Count >= (Step2.index + GlobalVariable.int_one))
                                {
                                    Step2.isSign = GlobalVariable.bool_true;
                                    Step2.FieldPostion = af.GetFieldPositions(listNames[Step2.index])[GlobalVariable.int_default];
                                    Step2.SignField = new List<iTextSharp.text.pdf.AcroFields.FieldPosition>() { Step2.FieldPostion };
                                }
                            }
                            if (Step3.index >= GlobalVariable.int_default)
                            {
                                if (listNames.Count >= (Step3.index + GlobalVariable.int_one))
                                {
                                    Step3.isSign = true;
                                    Step3.FieldPostion = af.GetFieldPositions(listNames[Step3.index])[GlobalVariable.int_default];
                                    Step3.SignField = new List<iTextSharp.text.pdf.AcroFields.FieldPosition>() { Step3.FieldPostion };
                                }
                            }
                            if (Step4.index >= GlobalVariable.int_default)
                            {
                                if (listNames.Count >= (Step4.index + GlobalVariable.int_one))
                                {
                                    Step4.isSign = true;
                                    Step4.FieldPostion = af.GetFieldPositions(listNames[Step4.index])[GlobalVariable.int_default];
                                    Step4.SignField = new List<iTextSharp.text.pdf.AcroFields.FieldPosition>() { Step4.FieldPostion };
                                }
                            }
                            if (Step5.index >= GlobalVariable.int_default)
                            {
                                if (listNames.Count >= (Step5.index + GlobalVariable.int_one))
                                {
                                    Step5.isSign = true;
                                    Step5.FieldPostion = af.GetFieldPositions(listNames[Step5.index])[GlobalVariable.int_default];
                                    Step5.SignField = new List<iTextSharp.text.pdf.AcroFields.FieldPosition>() { Step5.FieldPostion };
                                }
                            }
                        }

                    }
                    pdfReader.Close();
                }
            }
        }
        /// <summary>
        /// File-path counterpart of the method above: the given path, or the remembered filename
        /// when the path is empty, is opened and the same index- or table-driven mapping is
        /// applied; with no path at all nothing is read and only the flags reset at the start
        /// change.
        /// </summary>
        public void SetFieldPositionPdf(string directory, string job_tran_id = "", string pr_key_tran_no = "")
        {
            //Set default;
            Manager.isSign = false;
            Employee.isSign = false;
            Step1.isSign = false;
            Step2.isSign = false;
            Step3.isSign = false;

            List<string> listNames = new List<string>();
            if (!string.IsNullOrEmpty(directory))
            {
                filename = directory;
            }
            if (!string.IsNullOrEmpty(filename))
            {
                PdfReader pdfReader = new PdfReader(filename);
                AcroFields af = pdfReader.AcroFields;
                listNames = af.GetBlankSignatureNames();

                if (listNames.Count > GlobalVariable.int_default)
                {
                    if (!string.IsNullOrEmpty(job_tran_id))
                    {
                        if (!string.IsNullOrEmpty(pr_key_tran_no))
                        {
                            dm_esign_field = new Dm_ESign_Field(garreriaMain, job_tran_id, pr_key_tran_no);
                        }
                    }
                    if (IsAutoField())
                    {
                        this.AutoSetField(af, listNames);
                    }
                    else
                    {

                        if (Manager.index >= GlobalVariable.int_default)
                        {
                            if (listNames.Count >= (Manager.index + GlobalVariable.int_one))
                            {
                                Manager.isSign = true;
                                Manager.FieldPostion = af.GetFieldPositions(listNames[Manager.index])[GlobalVariable.int_default];
                                Manager.SignField = new List<iTextSharp.text.pdf.AcroFields.FieldPosition>() { Manager.FieldPostion };
                            }
                        }
                        if (Employee.index >= GlobalVariable.int_default)
                        {
                            if (listNames.Count >= (Employee.index + GlobalVariable.int_one))
                            {
                                Employee.isSign = true;
                                Employee.FieldPostion = af.GetFieldPositions(listNames[Employee.index])[GlobalVariable.int_default];
                                Employee.SignField = new List<iTextSharp.text.pdf.AcroFields.FieldPosition>() { Employee.FieldPostion };
                            }
                        }
                        if (Step1.index >= GlobalVariable.int_default)
                        {
                            if (listNames.Count >= (Step1.index + GlobalVariable.int_one))
                            {
                                Step1.isSign = true;
                                Step1.FieldPostion = af.GetFieldPositions(listNames[Step1.index])[GlobalVariable.int_default];
                                Step1.SignField = new List<iTextSharp.text.pdf.AcroFields.FieldPosition>() { Step1.FieldPostion };
                            }
                        }
                        if (Step2.index >= GlobalVariable.int_default)
                        {
                            if (listNames.Count >= (Step2.index + GlobalVariable.int_one))
                            {
                                Step2.isSign = true;
                                Step2.FieldPostion = af.GetFieldPositions(listNames[Step2.index])[GlobalVariable.int_default];
                                Step2.SignField = new List<iTextSharp.text.pdf.AcroFields.FieldPosition>() { Step2.FieldPostion };
                            }
                        }
                        if (Step3.index >= GlobalVariable.int_default)
                        {
                            if (listNames.Count >= (Step3.index + GlobalVariable.int_one))
                            {
                                Step3.isSign = true;
                                Step3.FieldPostion = af.GetFieldPositions(listNames[Step3.index])[GlobalVariable.int_default];
                                Step3.SignField = new List<iTextSharp.text.pdf.AcroFields.FieldPosition>() { Step3.FieldPostion };
                            }
                        }
                        if (Step4.index >= GlobalVariable.int_default)
                        {
                            if (listNames.Count >= (Step4.index + GlobalVariable.int_one))
                            {
                                Step4.isSign = true;
                                Step4.FieldPostion = af.GetFieldPositions(listNames[Step4.index])[GlobalVariable.int_default];
                                Step4.SignField = new List<iTextSharp.text.pdf.AcroFields.FieldPosition>() { Step4.FieldPostion };
                            }
                        }
                        if (Step5.index >= GlobalVariable.int_default)
                        {
                            if (listNames.Count >= (Step5.index + GlobalVariable.int_one))
                            {
                                Step5.isSign = true;
                                Step5.FieldPostion = af.GetFieldPositions(listNames[Step5.index])[GlobalVariable.int_default];
                                Step5.SignField = new List<iTextSharp.text.pdf.AcroFields.FieldPosition>() { Step5.FieldPostion };
                            }
                        }

                    }


                }
                pdfReader.Close();
            }
        }
        /// <summary>
        /// Load base 64
        /// </summary>
        /// <param name="employee_id"></param>
        /// <returns></returns>
        public static string LoadSignByte(Systems.GARRERIAMain GarreriaMain, string employee_id)
        {
            // Fetches an employee's stored signature image and returns it as Base64. The query is
            // sql_select_empl_sign_sql followed by the provider's parameter name, and
            // ExecuteScalar takes the first column of the first row. No row gives null and so an
            // empty string; a DBNull or non-byte value fails the cast inside the try and also
            // yields an empty string, which callers treat as no image.
            string base64 = string.Empty;

            string sql = GlobalVariable.sql_select_empl_sign_sql + GarreriaMain.BuildParameterName(GlobalVariable.column_employee_id);
            DbCommand cmd = GarreriaMain.DbMain.GetSqlStringCommand(sql);
            GarreriaMain.DbMain.AddInParameter(cmd, GlobalVariable.column_employee_id, DbType.String, employee_id);

            object objSign = GarreriaMain.DbMain.ExecuteScalar(cmd);
            if (objSign != null)
            {
                try
                {
                    byte[] bytePosition = (byte[])objSign;
                    base64 = Convert.ToBase64String(bytePosition);
                }
                catch (Exception ex)
                {
                }
            }
            return base64;
        }
        /// <summary>
        /// get Position get Postion by transfer
        /// </summary>
        /// <param name="employee_id"></param>
        /// <param name="effective_date"></param>
        /// <returns></returns>
        public static DataRow GetDataRowPosition(Systems.GARRERIAMain ftsmain, string employee_id, DateTime effective_date)
        {

            // Looks up an employee's position row valid at the given date. The SQL is concatenated
            // from five parts: the select, the employee parameter, the period clause, the period
            // parameter and the ordering; the row at index int_default of the result is returned,
            // or null when there is none.
            DataRow row = null;
            string sql = "";
          
            string[] arrSQLColumns = new string[GlobalVariable.int_five];
            arrSQLColumns[GlobalVariable.int_default] = GlobalVariable.sql_select_empl_position;
            arrSQLColumns[GlobalVariable.int_one] = ftsmain.BuildParameterName(GlobalVariable.column_employee_id);
            arrSQLColumns[GlobalVariable.int_two] = GlobalVariable.sql_empl_position_period;
            arrSQLColumns[GlobalVariable.int_three] = ftsmain.BuildParameterName(GlobalVariable.column_period);
            arrSQLColumns[GlobalVariable.int_four] = GlobalVariable.sql_empl_position_order;

            sql = string.Concat(arrSQLColumns);

            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, GlobalVariable.column_period, DbType.DateTime, effective_date);
            ftsmain.DbMain.AddInParameter(cmd, GlobalVariable.column_employee_id, DbType.String, employee_id);

            // LoadDataTable names the table label_dt_emplpos; the ordering clause decides which
            // row is returned.
            DataTable dt_ = ftsmain.DbMain.LoadDataTable(cmd, GlobalVariable.label_dt_emplpos);
            if (dt_.Rows.Count > GlobalVariable.int_default)
            {
                row = dt_.Rows[GlobalVariable.int_default];
            }

            return row;
        }
        public iTextSharp.text.pdf.AcroFields.FieldPosition ConvertToPointPdf(Rect_Rows rect, Rectangle pageSize)
        {
            // Turns a rectangle given as fractions of the page into PDF points. Width and left
            // scale by the page width and height by the page height: for a 600 by 800 page with
            // width 0.25, height 0.05 and left 0.1, the field is 150 wide and 40 high, running
            // from x = 60 to x = 210.
            float width = pageSize.Width * rect.width;
            float height = pageSize.Height * rect.height;

            float left = rect.left * pageSize.Width;
            // The vertical value is flipped: rect.top is subtracted from int_one before scaling
            // and the height is taken off, so the variable named top holds the field's lower y and
            // bottom its upper y, the lower-left then upper-right order the iTextSharp Rectangle
            // constructor expects.
            float top = (GlobalVariable.int_one - rect.top) * pageSize.Height - height;

            float right = left + width;
            float bottom = top + height;

            iTextSharp.text.pdf.AcroFields.FieldPosition position = new iTextSharp.text.pdf.AcroFields.FieldPosition();
            // pageIndex is shifted by int_one, the same shift the rectangle-based AutoSetField
            // applies before GetPageSize, because iTextSharp numbers pages from 1.
            position.page = rect.pageIndex + GlobalVariable.int_one;
            position.position = new iTextSharp.text.Rectangle(left, top, right, bottom);

            return position;
        }
        /// <summary>
        /// Use for AddEmployee Sign Auto DataRow 
        /// <param name="Ftsmain"></param>
        /// <param name="report"></param>
        /// </summary>
        public void AddSignSettings(Systems.GARRERIAMain Ftsmain, XtraReport report)
        {
            // Loads Base64 images into the fixed slots from the report data: the document row
            // gives the employee, the promote row of the label_column_other transfer table gives
            // the manager, and transfer rows whose tran type order is at most sign_step5 give
            // Step1 to Step5. Nothing is loaded unless the transfer table exists with more than
            // int_default rows. Slots whose index is below int_default get no image, though
            // Manager.Row is filled regardless.
            DataRow documentRow = null;

            DataSet ds = null;
            ds = (DataSet)report.DataSource;

            if (ds != null)
            {
                if (ds.Tables.Contains(report.DataMember))
                {
                    if (ds.Tables[report.DataMember].Rows.Count > GlobalVariable.int_default)
                    {
                        DataTable dt_transfer = null;
                        documentRow = ds.Tables[report.DataMember].Rows[GlobalVariable.int_default];

                        if (ds.Tables.Contains(GlobalVariable.label_column_other))
                        {
                            dt_transfer = ds.Tables[GlobalVariable.label_column_other];
                        }

                        if (dt_transfer != null)
                        {
                            if (dt_transfer.Rows.Count > GlobalVariable.int_default)
                            {
                                //set Employee
                                if (Employee.index >= GlobalVariable.int_default)
                                {
                                    // The document row must have the employee id column; the
                                    // DataRow indexer throws for a missing column.
                                    Employee.Base64 = LoadSignByte(Ftsmain, documentRow[GlobalVariable.column_employee_id].ToString());
                                }

                                //set manager
                                DataRow[] rowPosition = dt_transfer.Select(GlobalVariable.column_job_transfer_tran_type + "='" + GlobalVariable.job_transfer_tran_type_promote + "'");
                                // The manager comes from the row at index int_default among rows
                                // whose tran type equals job_transfer_tran_type_promote; with no
                                // such row the Manager slot keeps whatever it held.
                                if (rowPosition.Length > GlobalVariable.int_default)
                                {
                                    DateTime effective_date = DateTime.Today;
                                    try
                                    {
                                        // A missing or unreadable effective date leaves today's
                                        // date for the position lookup.
                                        effective_date = Convert.ToDateTime(rowPosition[GlobalVariable.int_default][GlobalVariable.column_effective_date]);
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                    Manager.Row = GetDataRowPosition(Ftsmain, rowPosition[GlobalVariable.int_default][GlobalVariable.column_employee_id].ToString(), effective_date);
                                    if (Manager.index >= GlobalVariable.int_default)
                                    {
                                        Manager.Base64 = LoadSignByte(Ftsmain, rowPosition[GlobalVariable.int_default][GlobalVariable.column_employee_id].ToString());
                                    }
                                }
                                //step1-5
                                rowPosition = dt_transfer.Select(GlobalVariable.column_job_transfer_tran_type_order + " <= " + GlobalVariable.sign_step5, GlobalVariable.sort_job_transfer_tran_type_order);
                                // Step rows are those whose order column is at most sign_step5,
                                // sorted by sort_job_transfer_tran_type_order. A row fills the
                                // step whose name equals its order text, and when several rows
                                // share a step, the one latest in sort order overwrites the
                                // earlier images.
                                if (rowPosition.Length > GlobalVariable.int_default)
                                {
                                    foreach (var itemRow in rowPosition)
                                    {
                                        if (itemRow[GlobalVariable.column_job_transfer_tran_type_order].ToString() == GlobalVariable.sign_step1)
                                        {
                                            if (Step1.index >= GlobalVariable.int_default)
                                            {
                                                Step1.Base64 = LoadSignByte(Ftsmain, itemRow[GlobalVariable.column_employee_id].ToString());
                                            }
                                        }
                                        if (itemRow[GlobalVariable.column_job_transfer_tran_type_order].ToString() == GlobalVariable.sign_step2)
                                        {
                                            if (Step2.index >= GlobalVariable.int_default)
                                            {
                                                Step2.Base64 = LoadSignByte(Ftsmain, itemRow[GlobalVariable.column_employee_id].ToString());
                                            }
                                        }
                                        if (itemRow[GlobalVariable.column_job_transfer_tran_type_order].ToString() == GlobalVariable.sign_step3)
                                        {
                                            if (Step3.index >= GlobalVariable.int_default)
                                            {
                                                Step3.Base64 = LoadSignByte(Ftsmain, itemRow[GlobalVariable.column_employee_id].ToString());
                                            }
                                        }
                                        if (itemRow[GlobalVariable.column_job_transfer_tran_type_order].ToString() == GlobalVariable.sign_step4)
                                        {
                                            if (Step4.index >= GlobalVariable.int_default)
                                            {
                                                Step4.Base64 = LoadSignByte(Ftsmain, itemRow[GlobalVariable.column_employee_id].ToString());
                                            }
                                        }
                                        if (itemRow[GlobalVariable.column_job_transfer_tran_type_order].ToString() == GlobalVariable.sign_step5)
                                        {
                                            if (Step5.index >= GlobalVariable.int_default)
                                            {
                                                Step5.Base64 = LoadSignByte(Ftsmain, itemRow[GlobalVariable.column_employee_id].ToString());
                                            }
                                        }
                                    }

                                }
                            }
                        }
                    }
                }
            }
        }
        public List<SignInfo> AutoSetField(DataRow row, List<Rect_Rows> rectRows, byte[] pdfbyte = null)
        {
            // Builds signer entries from caller-supplied rectangles instead of PDF fields,
            // resolving each signer through _dataTableStep. Nothing is built unless row is
            // non-null, the step table has more than int_default rows and pdfbyte has a length
            // other than int_default; rectRows must be non-null or the loop throws. Rectangles
            // with the same signer and signature type merge into one entry, and a new entry gets a
            // default caption when TextOut is empty.
            List<SignInfo> signInfos = new List<SignInfo>();
            if (row != null)
            {
                DataTable dt = _dataTableStep;
                if (dt != null)
                {
                    if (dt.Rows.Count > GlobalVariable.int_default)
                    {
                        if (pdfbyte != null)
                        {
                            if (pdfbyte.Length != GlobalVariable.int_default)
                            {
                                PdfReader pdfReader = new PdfReader(pdfbyte);
                                foreach (Rect_Rows rect in rectRows)
                                {
                                    // iTextSharp pages start at 1, so pageIndex is shifted by
                                    // int_one, as in ConvertToPointPdf.
                                    int index = rect.pageIndex + GlobalVariable.int_one;

                                    Rectangle pageSize = pdfReader.GetPageSize(index);
                                    AcroFields.FieldPosition fieldPosition = ConvertToPointPdf(rect, pageSize);
                                    string signOf = rect.signOfId;

                                    // signEm, when set, names a specific employee and overrides
                                    // signOfId; such an entry is then resolved by employee id
                                    // rather than by tran type.
                                    if (!string.IsNullOrEmpty(rect.signEm))
                                    {
                                        signOf = rect.signEm;
                                    }
                                    // Same grouping as the report-based overload, on signer plus
                                    // rect.signDigital; a rectangle whose signer cannot be
                                    // resolved is not remembered, so later rectangles for it retry
                                    // the lookup.
                                    List<SignInfo> signFinds = signInfos.Where((c) => c.SignOf == signOf
                                                                                         && c.SignType == rect.signDigital).ToList();

                                    if (signFinds.Count == GlobalVariable.int_default)
                                    {
                                        SignInfo signInfo = new SignInfo();
                                        if (signInfo.SignField == null)
                                        {
                                            signInfo.SignField = new List<AcroFields.FieldPosition>();
                                        }
                                        if (signInfo.RectRows == null)
                                        {
                                            signInfo.RectRows = new List<Rect_Rows>();
                                        }
                                        signInfo.SignOf = signOf;
                                        signInfo.SignType = rect.signDigital;
                                        signInfo.SignField.Add(fieldPosition);
                                        signInfo.RectRows.Add(rect);
                                        if (signInfo.SignOf == GlobalVariable.sign_employee)
                                        {
                                            if (row.Table.Columns.Contains(GlobalVariable.column_employee_id))
                                            {
                                                signInfo.isSign = rect.signed == true ? GlobalVariable.bool_true : GlobalVariable.bool_default;
                                                signInfo.Base64 = LoadSignByte(garreriaMain, row[GlobalVariable.column_employee_id].ToString());
                                                if (string.IsNullOrEmpty(signInfo.TextOut))
                                                {
                                                    // Caption: the localized employeebysign label, the
                                                    // current local time in format_sign_text and a line
                                                    // break; the alternate name is appended only if the
                                                    // document row has column_full_name_alt_2 with a
                                                    // non-empty value.
                                                    signInfo.TextOut = garreriaMain.ResourceManager.GetLocalizedText(GlobalVariable.label_employeebysign, GlobalVariable.label_description) + DateTime.Now.ToString(GlobalVariable.format_sign_text) + Environment.NewLine;

                                                    if (row.Table.Columns.Contains(GlobalVariable.column_full_name_alt_2))
                                                    {
                                                        if (!string.IsNullOrEmpty(row[GlobalVariable.column_full_name_alt_2].ToString()))
                                                        {
                                                            signInfo.TextOut += garreriaMain.ResourceManager.GetLocalizedText(GlobalVariable.label_bysign_alt, GlobalVariable.label_description) + row[GlobalVariable.column_full_name_alt_2].ToString();
                                                        }
                                                    }
                                                }
                                                signInfos.Add(signInfo);

                                            }
                                        }
                                        else if (signInfo.SignOf == GlobalVariable.sign_managger)
                                        {
                                            if (row.Table.Columns.Contains(GlobalVariable.column_employee_id))
                                            {
                                                // Within the step table, the manager is the row at
                                                // index int_default among rows whose tran type is
                                                // job_transfer_tran_type_promote.
                                                DataRow[] rowPosition = dt.Select(GlobalVariable.column_job_transfer_tran_type + "='" + GlobalVariable.job_transfer_tran_type_promote + "'");
                                                if (rowPosition.Length > GlobalVariable.int_default)
                                                {
                                                    DateTime effective_date = DateTime.Today;
                                                    try
                                                    {
                                                        effective_date = Convert.ToDateTime(rowPosition[GlobalVariable.int_default][GlobalVariable.column_effective_date]);
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                    }

                                                    signInfo.isSign = rect.signed == true ? GlobalVariable.bool_true : GlobalVariable.bool_default;
                                                    signInfo.Row = GetDataRowPosition(garreriaMain, rowPosition[GlobalVariable.int_default][GlobalVariable.column_employee_id].ToString(), effective_date);
                                                    signInfo.Base64 = LoadSignByte(garreriaMain, rowPosition[GlobalVariable.int_default][GlobalVariable.column_employee_id].ToString());
                                                    if (string.IsNullOrEmpty(signInfo.TextOut))
                                                    {
                                                        // Manager and step captions take the name from
                                                        // column_full_name_2 of the step row, while the
                                                        // employee caption uses column_full_name_alt_2 of
                                                        // the document row.
                                                        signInfo.TextOut = garreriaMain.ResourceManager.GetLocalizedText(GlobalVariable.label_employeebysign, GlobalVariable.label_description) + DateTime.Now.ToString(GlobalVariable.format_sign_text) + Environment.NewLine;
                                                        if (rowPosition[GlobalVariable.int_default].Table.Columns.Contains(GlobalVariable.column_full_name_2))
                                                        {
                                                            if (!string.IsNullOrEmpty(rowPosition[GlobalVariable.int_default][GlobalVariable.column_full_name_2].ToString()))
                                                            {
                                                                signInfo.TextOut += garreriaMain.ResourceManager.GetLocalizedText(GlobalVariable.label_bysign_alt, GlobalVariable.label_description) + rowPosition[GlobalVariable.int_default][GlobalVariable.column_full_name_2].ToString();
                                                            }
                                                        }
                                                    }
                                                    signInfos.Add(signInfo);

                                                }
                                            }

                                        }
                                        else if (!string.IsNullOrEmpty(rect.signEm))
                                        {
                                            if (row.Table.Columns.Contains(GlobalVariable.column_employee_id))
                                            {
                                                // Rows for the named employee are sorted by
                                                // label_column_seq_no descending, and the row at
                                                // index int_default of that order supplies the
                                                // effective date and position.
                                                DataRow[] rowPosition = dt.Select(GlobalVariable.column_employee_id + "='" + signInfo.SignOf + "'", GlobalVariable.label_column_seq_no + " DESC");
                                                if (rowPosition.Length > GlobalVariable.int_default)
                                                {
                                                    DateTime effective_date = DateTime.Today;
                                                    try
                                                    {
                                                        effective_date = Convert.ToDateTime(rowPosition[GlobalVariable.int_default][GlobalVariable.column_effective_date]);
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                    }

                                                    signInfo.isSign = rect.signed == true ? GlobalVariable.bool_true : GlobalVariable.bool_default;
                                                    signInfo.Row = GetDataRowPosition(garreriaMain, rowPosition[GlobalVariable.int_default][GlobalVariable.column_employee_id].ToString(), effective_date);
                                                    signInfo.Base64 = LoadSignByte(garreriaMain, rowPosition[GlobalVariable.int_default][GlobalVariable.column_employee_id].ToString());
                                                    if (string.IsNullOrEmpty(signInfo.TextOut))
                                                    {
                                                        signInfo.TextOut = garreriaMain.ResourceManager.GetLocalizedText(GlobalVariable.label_employeebysign, GlobalVariable.label_description) + DateTime.Now.ToString(GlobalVariable.format_sign_text) + Environment.NewLine;
                                                        if (rowPosition[GlobalVariable.int_default].Table.Columns.Contains(GlobalVariable.column_full_name_2))
                                                        {
                                                            if (!string.IsNullOrEmpty(rowPosition[GlobalVariable.int_default][GlobalVariable.column_full_name_2].ToString()))
                                                            {
                                                                signInfo.TextOut += garreriaMain.ResourceManager.GetLocalizedText(GlobalVariable.label_bysign_alt, GlobalVariable.label_description) + rowPosition[GlobalVariable.int_default][GlobalVariable.column_full_name_2].ToString();
                                                            }

                                                        }

                                                    }

                                                    signInfos.Add(signInfo);

                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (row.Table.Columns.Contains(GlobalVariable.column_employee_id))
                                            {
                                                // Remaining signers match their signOf against the
                                                // tran type column, again using the row at index
                                                // int_default after the descending sequence sort.
                                                DataRow[] rowPosition = dt.Select(GlobalVariable.column_job_transfer_tran_type + "='" + signInfo.SignOf + "'", GlobalVariable.label_column_seq_no + " DESC");
                                                if (rowPosition.Length > GlobalVariable.int_default)
                                                {
                                                    DateTime effective_date = DateTime.Today;
                                                    try
                                                    {
                                                        effective_date = Convert.ToDateTime(rowPosition[GlobalVariable.int_default][GlobalVariable.column_effective_date]);
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                    }

                                                    signInfo.isSign = rect.signed == true ? GlobalVariable.bool_true : GlobalVariable.bool_default;
                                                    signInfo.Row = GetDataRowPosition(garreriaMain, rowPosition[GlobalVariable.int_default][GlobalVariable.column_employee_id].ToString(), effective_date);
                                                    signInfo.Base64 = LoadSignByte(garreriaMain, rowPosition[GlobalVariable.int_default][GlobalVariable.column_employee_id].ToString());
                                                    if (string.IsNullOrEmpty(signInfo.TextOut))
                                                    {
                                                        signInfo.TextOut = garreriaMain.ResourceManager.GetLocalizedText(GlobalVariable.label_employeebysign, GlobalVariable.label_description) + DateTime.Now.ToString(GlobalVariable.format_sign_text) + Environment.NewLine;

                                                        if (rowPosition[GlobalVariable.int_default].Table.Columns.Contains(GlobalVariable.column_full_name_2))
                                                        {
                                                            if (!string.IsNullOrEmpty(rowPosition[GlobalVariable.int_default][GlobalVariable.column_full_name_2].ToString()))
                                                            {
                                                                signInfo.TextOut += garreriaMain.ResourceManager.GetLocalizedText(GlobalVariable.label_bysign_alt, GlobalVariable.label_description) + rowPosition[GlobalVariable.int_default][GlobalVariable.column_full_name_2].ToString();
                                                            }
                                                        }
                                                    }
                                                    signInfos.Add(signInfo);

                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Merging overwrites the entry's isSign with this
                                        // rectangle's flag, so the last rectangle for a signer
                                        // decides whether the whole entry is signed.
                                        signFinds[GlobalVariable.int_default].isSign = rect.signed == true ? GlobalVariable.bool_true : GlobalVariable.bool_default;
                                        signFinds[GlobalVariable.int_default].SignField.Add(fieldPosition);
                                        signFinds[GlobalVariable.int_default].RectRows.Add(rect);
                                    }
                                }
                                pdfReader.Close();
                            }

                        }
                    }
                }

            }

            return signInfos;

        }
        /// <summary>
        /// Fixed-slot pipeline for a PDF file: images are loaded from the report, positions are
        /// read from the file (which also becomes filename), the slots are stamped into a new
        /// GUID-named copy, and the result goes through AddSignsHSM for the Manager slot.
        /// Reordering these steps would stamp or sign with missing images or positions.
        /// </summary>
        public byte[] AddEmployeeSign(Systems.GARRERIAMain Ftsmain, XtraReport report, string directory)
        {
            byte[] bytePDF = new byte[GlobalVariable.int_default];

            AddSignSettings(Ftsmain, report);

            // Empty ids keep whatever field-mapping table the instance already has.
            this.SetFieldPositionPdf(directory, "", "");

            bytePDF = this.AddSigns(filename);

            // AddSignsHSM returns the stamped bytes unchanged when the Manager slot's SignType is
            // not sign_manag or signing yields no bytes.
            bytePDF = this.AddSignsHSM(bytePDF);

            return bytePDF;
        }
        /// <summary>
        /// Report- and byte-based pipeline: AutoSetField builds the list through the field-mapping
        /// table, AddSigns stamps it, and AddSignsHSM then signs with the Manager slot, which the
        /// list-building step does not fill.
        /// </summary>
        public byte[] AddEmployeeSign(Systems.GARRERIAMain Ftsmain, XtraReport report, byte[] pdfbyte)
        {
            byte[] bytePDF = new byte[GlobalVariable.int_default];
            signInfos = this.AutoSetField(Ftsmain, report, pdfbyte);
            bytePDF = this.AddSigns(signInfos, pdfbyte);
            bytePDF = this.AddSignsHSM(bytePDF);
            return bytePDF;
        }

        /// <summary>
        /// Rectangle-based pipeline for instances built with the step-table constructor: the list
        /// from AutoSetField is stored in signInfos and stamped, then every entry of type
        /// sign_manag marked for signing gets its own HSM signature, in list order.
        /// </summary>
        public byte[] AddEmployeeSign(DataRow row, List<Rect_Rows> rectRows,
            byte[] pdfbyte = null)
        {
            byte[] bytePDF = new byte[GlobalVariable.int_default];
            signInfos = this.AutoSetField(row, rectRows, pdfbyte);
            bytePDF = this.AddSigns(signInfos, pdfbyte);

            bytePDF = this.AddSignHSM_ByStep(this.signInfos, bytePDF);
            return bytePDF;
        }
        public DataTable GetTableSignStep(DataRow row, DataTable dt_transf)
        {

            // Builds the sign-step table for a document row: a query assembled from nine parts
            // around the row's job_transfer_tran_id, module_id and employee_id parameters, whose
            // rows then get an order and effective date from their matching transfer row. When no
            // transfer table is given it is loaded from the database by transaction number and id.
            // A null row turns every parameter into an empty string.
            string field = GlobalVariable.column_job_transfer_tran_no;
            // The key column defaults to column_job_transfer_tran_no and becomes the table's
            // primary key column at index int_default when one is defined; it supplies the tran no
            // value for the transfer query.
            if (row != null && row.Table.PrimaryKey != null)
            {
                if (row.Table.PrimaryKey.Length > GlobalVariable.int_default)
                {
                    field = row.Table.PrimaryKey[GlobalVariable.int_default].ColumnName;
                }
            }
            // job_tran_no is an SQL fragment inserted into both queries: empty when a row is
            // given, column_empty when it is not.
            string job_tran_no = row != null ? string.Empty : GlobalVariable.column_empty;

            string[] arrSQLColumns = new string[GlobalVariable.int_nine];
            arrSQLColumns[GlobalVariable.int_default] = GlobalVariable.sql_select;
            arrSQLColumns[GlobalVariable.int_one] = garreriaMain.DbMain.BuildParameterName(GlobalVariable.column_job_transfer_tran_id);
            arrSQLColumns[GlobalVariable.int_two] = GlobalVariable.column_as;
            arrSQLColumns[GlobalVariable.int_three] = garreriaMain.DbMain.BuildParameterName(GlobalVariable.column_module_id);
            arrSQLColumns[GlobalVariable.int_four] = GlobalVariable.sql_as_module_id;
            arrSQLColumns[GlobalVariable.int_five] = garreriaMain.DbMain.BuildParameterName(GlobalVariable.column_employee_id);
            arrSQLColumns[GlobalVariable.int_six] = GlobalVariable.sql_as_employee_from;
            arrSQLColumns[GlobalVariable.int_seven] = job_tran_no;
            arrSQLColumns[GlobalVariable.int_eight] = GlobalVariable.sql_order_effective;

            string sql = string.Concat(arrSQLColumns);

            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(sql);
            garreriaMain.DbMain.AddInParameter(cmd, GlobalVariable.column_job_transfer_tran_id, DbType.String, (row != null ? row[GlobalVariable.column_job_transfer_tran_id].ToString() : string.Empty));

            garreriaMain.DbMain.AddInParameter(cmd, GlobalVariable.column_module_id, DbType.String, (row != null ? row[GlobalVariable.column_module_id].ToString() : string.Empty));
           
            garreriaMain.DbMain.AddInParameter(cmd, GlobalVariable.column_employee_id, DbType.String, (row != null ? row[GlobalVariable.column_employee_id].ToString() : string.Empty));

            // The result is named label_column_other, the table name that the report-based methods
            // look for in a DataSet.
            DataTable dt_ = garreriaMain.DbMain.LoadDataTable(cmd, GlobalVariable.label_column_other);

            // The transfer table is loaded only when the caller passed none, matched on the row's
            // key value and transaction id.
            if (dt_transf == null)
            {
                sql = GlobalVariable.sql_select_dt_job_transfer + job_tran_no + GlobalVariable.sql_where2;

                cmd = garreriaMain.DbMain.GetSqlStringCommand(sql);
                garreriaMain.DbMain.AddInParameter(cmd, GlobalVariable.column_job_transfer_tran_no, DbType.String, row != null ? row[field].ToString() : string.Empty);
                garreriaMain.DbMain.AddInParameter(cmd, GlobalVariable.column_job_transfer_tran_id, DbType.String, row != null ? row[GlobalVariable.column_job_transfer_tran_id].ToString() : string.Empty);
                dt_transf = garreriaMain.DbMain.LoadDataTable(cmd, GlobalVariable.str_dt_table);

            }

            foreach (var items in dt_.Rows)
            {
                DataRow rows = (DataRow)items;
                // Transfer rows are matched on tran no equal to this step row's employee id and
                // sorted by str_eff; only the row at index int_default of that order is used.
                DataRow[] findRows = dt_transf.Select(GlobalVariable.column_job_transfer_tran_no + "='" + rows[GlobalVariable.column_employee_id].ToString() + "'", GlobalVariable.str_eff);
                if (findRows.Length > GlobalVariable.int_default)
                {
                    // A step row gets order int_one when both it and its matched transfer row are
                    // reject rows, or both are return rows; any other matched row gets int_two.
                    // Unmatched rows keep the order and effective date the query returned.
                    if (findRows[GlobalVariable.int_default][GlobalVariable.column_job_transfer_tran_type].ToString() == GlobalVariable.job_transfer_tran_type_reject)
                    {
                        if (rows[GlobalVariable.column_job_transfer_tran_type].ToString() == GlobalVariable.job_transfer_tran_type_reject)
                        {
                            rows[GlobalVariable.column_order] = GlobalVariable.int_one;
                            rows[GlobalVariable.column_effective_date] = findRows[GlobalVariable.int_default][GlobalVariable.str_eff];

                            // continue skips the default int_two assignment below.
                            continue;
                        }
                    }


                    if (findRows[GlobalVariable.int_default][GlobalVariable.column_job_transfer_tran_type].ToString() == GlobalVariable.job_transfer_tran_type_return)
                    {

                        if (rows[GlobalVariable.column_job_transfer_tran_type].ToString() == GlobalVariable.job_transfer_tran_type_return)
                        {
                            rows[GlobalVariable.column_order] = GlobalVariable.int_one;
                            rows[GlobalVariable.column_effective_date] = findRows[GlobalVariable.int_default][GlobalVariable.str_eff];
                            continue;
                        }

                    }
                    rows[GlobalVariable.column_order] = GlobalVariable.int_two;
                    rows[GlobalVariable.column_effective_date] = findRows[GlobalVariable.int_default][GlobalVariable.str_eff];
                }

            }

            return dt_;

        }

        #region "PDFHSMSignature"
        /// <summary>
        /// Signs with a certificate through GARRERIACertificate.SignFilePDF, but only when
        /// Manager.SignField has more than int_default entries; otherwise null is returned. Every
        /// signature in the result is then verified, and one failed check throws with
        /// msg_exc_verify. A null Manager.SignField throws inside the try and is rethrown.
        /// </summary>
        public byte[] SignTokenToByte(X509Certificate2 Card, byte[] input, string fileSignTemp, DateTime dateTimeSign)
        {
            byte[] output = null;
            try
            {
                if (Manager.SignField.Count > GlobalVariable.int_default)
                {
                    output = GARRERIACertificate.SignFilePDF(input, Card, this, dateTimeSign, garreriaMain);
                }
                if (output != null)
                {
                    // The signed bytes are reopened so every signature they contain is checked,
                    // not only the new one.
                    PdfReader pdfReader = new PdfReader(output);
                    AcroFields af = pdfReader.AcroFields;
                    List<String> names = af.GetSignatureNames();

                    foreach (String name in names)
                    {
                        if (!VerifySignature(af, name))
                        {
                            throw new Exception(GlobalVariable.msg_exc_verify);
                        }
                    }
                }
                return output;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Adds a finger signature at Employee.FieldPostion, which only the positional mappings
        /// set; a null result turns into an exception carrying msg_exc_cannotsign.
        /// </summary>
        public byte[] SignFingerToByte(byte[] input, string employee_name, string imageSignedby, string fileSignTemp, DateTime dateTimeSign)
        {
            byte[] output = null;

            try
            {
                output = HSM.PDFSigner.AddSignFinger(input, imageSignedby, employee_name, Employee.FieldPostion);
                if (output == null)
                {
                    throw new Exception(GlobalVariable.msg_exc_cannotsign);
                }
                return output;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Multi-field finger signing is delegated to HSM.PDFSigner with the whole setting object,
        /// so that call can read the slots; a null result throws with msg_exc_cannotsign.
        /// </summary>
        public byte[] SignMultiFingerToByte(byte[] input, string employee_name, string imageSignedby, SignSetting signSetting, DateTime dateTimeSign)
        {
            byte[] output = null;
            try
            {
                output = HSM.PDFSigner.AddSignFingerMulti(input, employee_name, imageSignedby, signSetting, dateTimeSign);

                if (output == null)
                {
                    throw new Exception(GlobalVariable.msg_exc_cannotsign);
                }
                return output;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Verify the signature
        /// </summary>
        /// <param name="fields">pdf field</param>
        /// <param name="name">The name of the signature to be verified</param>
        /// <returns></returns>
        public bool VerifySignature(AcroFields fields, string name)
        {
            // Returns the result of PdfPKCS7.Verify for the named signature, which checks the
            // digest of the signed content against the one stored in the signature.
            string labelcoversdoc = GlobalVariable.test_c_cover_doc + fields.SignatureCoversWholeDocument(name).ToString();
            string labelRAV = GlobalVariable.test_c_cds_rav + fields.GetRevision(name).ToString() + GlobalVariable.test_c_rev_total + fields.TotalRevisions.ToString();

            PdfPKCS7 pk = fields.VerifySignature(name);
            bool verify = pk.Verify();
            string labelverify = GlobalVariable.test_c_run_verify + verify.ToString();

            return verify;
        }
        public byte[] AddSignsHSM(byte[] input)
        {
            // HSM-signs the input as the Manager slot when its SignType equals sign_manag, and
            // otherwise returns the input unchanged. The signature name starts as SignType, the
            // separator and SignOf, and becomes the position row's full name when that column
            // exists; SignatureName and TextOut are filled only if still empty, so values set by
            // callers win. Exceptions from SignHsmToByte propagate to the caller.
            byte[] output = null;

            if (Manager.SignType == GlobalVariable.sign_manag)
            {
                string employee_id = string.Empty;
                // SignOf is set to an empty string on the slot itself, so the change stays after
                // this call.
                if (Manager.SignOf == null)
                {
                    Manager.SignOf = string.Empty;
                }
                string signatureName = Manager.SignType + GlobalVariable.sign_name_separator + Manager.SignOf;
                if (Manager.Row != null)
                {
                    if (Manager.Row.Table.Columns.Contains(GlobalVariable.column_employee_id))
                    {
                        employee_id = Manager.Row[GlobalVariable.column_employee_id].ToString();
                    }
                }
                if (Manager.Row != null)
                {
                    if (Manager.Row.Table.Columns.Contains(GlobalVariable.column_full_name))
                    {
                        // The full name replaces the composed name whenever the column exists,
                        // even when its value is empty.
                        signatureName = Manager.Row[GlobalVariable.column_full_name].ToString();
                    }
                }
                if (Manager.Row != null)
                {
                    if (Manager.Row.Table.Columns.Contains(GlobalVariable.column_full_name_alt_2))
                    {
                        if (string.IsNullOrEmpty(Manager.TextOut))
                        {
                            Manager.TextOut = Manager.Row[GlobalVariable.column_full_name_alt_2].ToString();
                        }
                    }
                }
                if (string.IsNullOrEmpty(Manager.SignatureName))
                {
                    Manager.SignatureName = signatureName;
                }
                output = SignHsmToByte(input, employee_id, Manager, GlobalVariable.bool_true);

            }
            // A null result, or one whose length equals int_default, falls back to the input
            // bytes.
            if (output != null)
            {
                if (output.Length != GlobalVariable.int_default)
                {
                    return output;
                }
            }
            return input;
        }
        /// <summary>
        /// If Auto step Required
        /// </summary>
        /// <param name="signInfos"></param>
        /// <returns></returns>
        public byte[] AddSignHSM_ByStep(List<SignInfo> signInfos, byte[] input)
        {
            // Applies one HSM signature per entry whose SignType is sign_manag and whose isSign is
            // set, chaining them: the first signs the input and each later one signs the previous
            // output, so all signatures end up in one document in list order. With no qualifying
            // entry the input is returned. An exception for any entry propagates and discards the
            // signatures already made.
            byte[] output = null;

            foreach (var itemSign in signInfos)
            {
                if (itemSign.SignType == GlobalVariable.sign_manag)
                {
                    if (itemSign.isSign)
                    {
                        bool ism = GlobalVariable.bool_true;
                        string employee_id = string.Empty;
                        // Unlike AddSignsHSM, this name is never replaced by the full-name column;
                        // it stays SignType, separator and SignOf unless SignatureName was already
                        // set.
                        string signatureName = itemSign.SignType + GlobalVariable.sign_name_separator + itemSign.SignOf;
                        if (itemSign.Row != null)
                        {
                            if (itemSign.Row.Table.Columns.Contains(GlobalVariable.column_employee_id))
                            {
                                employee_id = itemSign.Row[GlobalVariable.column_employee_id].ToString();
                            }
                        }
                        if (itemSign.Row != null)
                        {
                            if (itemSign.Row.Table.Columns.Contains(GlobalVariable.column_full_name_alt_2))
                            {
                                if (string.IsNullOrEmpty(itemSign.TextOut))
                                {
                                    itemSign.TextOut = itemSign.Row[GlobalVariable.column_full_name_alt_2].ToString();
                                }
                            }
                        }
                        if (string.IsNullOrEmpty(itemSign.SignatureName))
                        {
                            itemSign.SignatureName = signatureName;
                        }
                        if (output == null)
                        {
                            output = SignHsmToByte(input, employee_id, itemSign, ism);
                        }
                        else
                        {
                            output = SignHsmToByte(output, employee_id, itemSign, ism);
                        }

                    }
                }

            }
            if (output != null)
            {
                if (output.Length != GlobalVariable.int_default)
                {
                    return output;
                }
            }
            return input;
        }

        /// <summary>
        /// Employee Sign pdf 
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public byte[] SignHsmToByte(byte[] input, string employeeid, string base64Image, string textout, string signaturename,
            iTextSharp.text.pdf.AcroFields.FieldPosition fieldPos, DateTime dtServer, bool ismanager = true, String sHash = "SHA-1", int type = 3)
        {
            // Explicit-argument HSM signing: credentials are looked up for the employee id and
            // manager flag, hash name and signature type are passed through, and an empty image
            // switches the type to int_number1. The result is rejected when it is null or when any
            // signature in it fails HSM.PDFSigner.VerifySignature. The hash name defaults to
            // SHA-1.
            string set_output = string.Empty;
            HSM.PDFSigner signer = null;
            byte[] sign_output = null;
            try
            {
                if (string.IsNullOrEmpty(base64Image))
                {
                    type = GlobalVariable.int_number1;
                }

                // SignHsmKey receives sign_manag whatever ismanager says.
                HSM.SignHsmKey hsmKey = new HSM.SignHsmKey(garreriaMain, employeeid, ismanager, GlobalVariable.sign_manag);
                signer = new HSM.PDFSigner(hsmKey.AccessKey, hsmKey.Secretkey, hsmKey.Region, hsmKey.Service, hsmKey.Host, hsmKey.EndPointURI);
                sign_output = signer.SignHashPosition(input, sHash, type, base64Image, textout, signaturename, fieldPos, dtServer);
                if (sign_output == null)
                {
                    throw new Exception(GlobalVariable.msg_exc_cannotsign);
                }
                // Every signature name is verified, so earlier signatures already in the input are
                // checked again as well.
                PdfReader pdfReader = new PdfReader(sign_output);
                AcroFields af = pdfReader.AcroFields;
                List<String> names = af.GetSignatureNames();

                foreach (String name in names)
                {
                    if (!HSM.PDFSigner.VerifySignature(af, name))
                    {
                        throw new Exception(GlobalVariable.msg_exc_verify);
                    }
                }
                return sign_output;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// SignInfo-driven HSM signing used by both HSM pipelines: date, image, caption, name and
        /// positions come from signInfo. Every signature in the result is verified, including ones
        /// from earlier links of a chain, so an earlier signature that fails verification makes
        /// this call throw too.
        /// </summary>
        public byte[] SignHsmToByte(byte[] input, string employeeid, SignInfo signInfo, bool ismanager = true)
        {
            string set_output = string.Empty;
            HSM.PDFSigner signer = null;
            byte[] sign_output = null;
            try
            {
                // A SignatureDate left at its default value counts as unset, and the server time
                // is used instead.
                DateTime dtServer = signInfo.SignatureDate == default(DateTime) ? Utilities.Functions.GetDateTimeServer(garreriaMain) : signInfo.SignatureDate;

                if (string.IsNullOrEmpty(signInfo.Base64))
                {

                    // The no-image type is written into signInfo itself, so it stays set on that
                    // object after this call.
                    signInfo.TypeSignature = GlobalVariable.int_number3;
                }

                HSM.SignHsmKey hsmKey = new HSM.SignHsmKey(garreriaMain, employeeid, ismanager, GlobalVariable.sign_manag);
                signer = new HSM.PDFSigner(hsmKey.AccessKey, hsmKey.Secretkey, hsmKey.Region, hsmKey.Service, hsmKey.Host, hsmKey.EndPointURI);
                sign_output = signer.SignHashPosition(input, signInfo, dtServer);
                if (sign_output == null)
                {
                    throw new Exception(GlobalVariable.msg_exc_cannotsign);
                }
                PdfReader pdfReader = new PdfReader(sign_output);
                AcroFields af = pdfReader.AcroFields;
                List<String> names = af.GetSignatureNames();

                foreach (String name in names)
                {
                    if (!HSM.PDFSigner.VerifySignature(af, name))
                    {
                        throw new Exception(GlobalVariable.msg_exc_verify);
                    }
                }
                return sign_output;
            }
            catch (Exception ex)
            {
                // When the entry has no SignField, any failure is reported with msg_exc_cannotsign
                // instead of the original exception.
                if (signInfo.SignField == null)
                {
                    throw new Exception(GlobalVariable.msg_exc_cannotsign);
                }
                throw ex;
            }
        }
        #endregion
    }
}
