/*
 * Places signature images and caption text into the blank signature fields of PDF documents, then
 * passes the stamped bytes on to HSM and 2ID digital signing. A constructor calls LoadTextAndFont,
 * which loads captions, the font and settings and creates seven SignInfo slots: Manager, Employee
 * and Step1 to Step5. The GetPositionByPdf and SetFieldPositionPdf methods read the PDF's blank
 * signature names and give each slot a field, either through the Dm_ESign_Field template mapping
 * or by position order. AddSigns, AddSignsToFileStream and AddSignFingerMulti then stamp
 * incremental PdfStamper updates. The slots, filename and dm_ESign_Field are shared state, so
 * field positions must be assigned before any stamping call.
 */
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Web.HSM;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Signature._2ID;
using HtmlAgilityPack;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Net.Mail;
using System.Security.Cryptography.X509Certificates;
using static GARRERIA.Base.Web.HSM.CertificateCrypto;
using FieldPosition = iTextSharp.text.pdf.AcroFields.FieldPosition;
namespace GARRERIA.Base.Web
{
    public partial class Signature
    {
        private GARRERIAMain garreriaMain;
        private string _pathfileTemp;
        private byte[] _eSignIcon;
        /// <summary>
        /// Template mapping from blank signature field names to roles. It is built by the second
        /// constructor or by the position methods when a job id and key are both given. IsAutoField
        /// treats a null value as "not automatic".
        /// </summary>
        private Dm_ESign_Field dm_ESign_Field;
        /// <summary>
        /// Table of transfer-process steps, produced by the third constructor from either the
        /// caller's GetSignStep delegate or GetTableSignStep.
        /// </summary>
        private DataTable dt_Transfer;
        /// <summary>
        /// Passed to Sign2ID.GetApiConfig inside LoadTextAndFont. Only the third constructor sets
        /// it, so in the other two constructors it is still null when the settings load.
        /// </summary>
        private string appDataFilePath;
        private Font _fontSign;
        private string _byTextSign;
        private string _byEmployeeTextSignFinger;
        private string _byEmployeeTextSignOTP;
        private string _byEmployeeTextSign;
        private string _dateTextSign;
        private string _signatureValid;
        /// <summary>
        /// Path of the PDF on disk. GetPositionByPdf and SetFieldPositionPdf fall back to it when
        /// their directory argument is empty, and AddEmployeeSign stamps the file it names.
        /// </summary>
        private string _filename;
        private string _companySeal;
        private string _companyCertAlias;
        /// <summary>
        /// Result of the last AutoSetField pass made by AddEmployeeSign or the CreateSignature
        /// overloads. The list-based AddSigns and signing steps then consume it.
        /// </summary>
        private List<SignInfo> _signInfos;
        private Sign2IDSetting _sign2IDSetting;
        /// <summary>
        /// The seven role slots, Manager through Step5, are recreated by every LoadTextAndFont call
        /// with fixed indexes 0 to 6. Each index picks the blank signature name at that position in
        /// the manual path of SetFieldPositionPdf.
        /// </summary>
        private SignInfo _manager;
        private SignInfo _employee;
        private SignInfo _step1;
        private SignInfo _step2;
        private SignInfo _step3;
        private SignInfo _step4;
        private SignInfo _step5;
        public string PathFileTemp
        {
            get { return _pathfileTemp; }
            set { _pathfileTemp = value; }
        }
        /// <summary>
        /// Ảnh chữ ký
        /// </summary>
        public byte[] ESignIcon
        {
            get { return _eSignIcon; }
            set { _eSignIcon = value; }
        }
        /// <summary>
        /// Hàm khởi tạo class
        /// </summary>
        /// <param name="garreriaMain"></param>
        public Signature(GARRERIAMain garreriaMain)
        {
            this.garreriaMain = garreriaMain;
            LoadTextAndFont();
        }
        /// <summary>
        /// Hàm khởi tạo class
        /// </summary>
        /// <param name="garreriaMain"></param>
        /// <param name="job_tran_id">Job_Tran_ID đổ ở sm trên sm.dbo.DM_ESign_Field_Template</param>
        /// <param name="pr_key_tran_no">PR_KY_NO dòng dữ liệu chứng từ</param>
        public Signature(GARRERIAMain garreriaMain, string job_tran_id, string pr_key_tran_no)
        {
            this.garreriaMain = garreriaMain;
            LoadTextAndFont();
            // Loads the field template for this job and document key at construction time, so that
            // IsAutoField can choose template-driven placement later.
            this.dm_ESign_Field = new Dm_ESign_Field(garreriaMain, job_tran_id, pr_key_tran_no);
        }
        /// <summary>
        /// Callback that receives the document row and the full transfer table and returns the
        /// table of signing steps to keep in dt_Transfer.
        /// </summary>
        public delegate DataTable GetSignStep(DataRow row, DataTable dt_transf);
        /// <summary>
        /// Hàm khởi tạo class
        /// </summary>
        /// <param name="garreriaMain"></param>
        /// <param name="row">Dòng dữ liệu bên trong datatable</param>
        /// <param name="dt_Transfer">Datatable dữ liệu quy trình chuyển</param>
        public Signature(GARRERIAMain garreriaMain, DataRow row, DataTable dt_Transfer, GetSignStep getSignStep, string appDataFilePath = "")
        {
            this.garreriaMain = garreriaMain;
            // This must be stored before LoadTextAndFont runs, because that method hands
            // appDataFilePath to Sign2ID.GetApiConfig.
            this.appDataFilePath = appDataFilePath;
            // A supplied delegate replaces the default step lookup completely. GetTableSignStep
            // runs only when no delegate is given.
            if (getSignStep != null)
            {
                this.dt_Transfer = getSignStep.Invoke(row, dt_Transfer);
            }
            else
            {
                this.dt_Transfer = GetTableSignStep(row, dt_Transfer);
            }
            LoadTextAndFont();
        }
        /// <summary>
        /// Hàm load file font
        /// </summary>
        public void LoadTextAndFont()
        {
            try
            {
                // If the icon cannot be loaded or converted, ESignIcon becomes null instead of
                // stopping construction. Every later line still runs.
                ESignIcon = Functions.imageToByteArray(Functions.LoadIconSign(garreriaMain, Resources.ESignImage));
            }
            catch 
            {
                ESignIcon = null;
            }
            // Makes sure the working folder exists under the application base directory before any
            // temporary file is written.
            PathFileTemp = getForderTemp();
            // Each caption is looked up with a pair of resource keys, so the text follows the
            // current language of GARRERIAMain.
            SignatureValid = garreriaMain.ResourceManager.GetLanguage(Resources.ChuKyKhongHopLe, Resources.InvalidSignature);
            ByTextSign = garreriaMain.ResourceManager.GetLanguage(Resources.DaKyBoi, Resources.SignedBy);
            DateTextSign = garreriaMain.ResourceManager.GetLanguage(Resources.Ngay, Resources.Date);
            ByEmployeeTextSignFinger = garreriaMain.ResourceManager.GetLanguage(Resources.KyBangVanTayBoi, Resources.SignedFingerprintBy);
            ByEmployeeTextSignOTP = garreriaMain.ResourceManager.GetLanguage(Resources.ThucHienBoi, Resources.PerformedBy);
            ByEmployeeTextSign = garreriaMain.ResourceManager.GetLanguage(Resources.DaKyKhacBoi, Resources.SignedOtherBy);
            // The font folder sits under the parent of the user's Documents folder. The file name
            // is then added by plain string concatenation, not Path.Combine.
            DirectoryInfo drtParent = Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments));
            var directory = Path.Combine(drtParent.FullName, Resources.MyFirstFont);
            // IDENTITY_H encoding with embedding turned on lets FontSign draw any Unicode glyph
            // the font file holds. If the file is missing, CreateFont throws and construction
            // fails.
            BaseFont baseFont = BaseFont.CreateFont(directory + Resources.FontFileName, BaseFont.IDENTITY_H, true);
            // The dark green color (0, 128, 0) at size 12 matches the color and size that the
            // stamping methods use for their own caption fonts.
            var colorSign = new BaseColor(0, 128, 0);
            FontSign = new Font(baseFont, 12, Font.NORMAL, colorSign);
            // The company seal and certificate alias are read from application configuration each
            // time this method runs.
            CompanySeal = GARRERIA.Base.Systems.Sys_App_Config.GetAppConfig(garreriaMain, App_Config_Default.COMPANY_SEAL, false);
            CompanyCertAlias = GARRERIA.Base.Systems.Sys_App_Config.GetAppConfig(garreriaMain, App_Config_Default.COMPANY_CERT_ALIAS, false);
            sign2IDSetting = Sign2ID.GetApiConfig(garreriaMain, appDataFilePath);
            // New SignInfo objects replace any existing slots, so calling this method again
            // discards positions, images and sign flags set earlier.
            Manager = new SignInfo();
            Employee = new SignInfo();
            Step1 = new SignInfo();
            Step2 = new SignInfo();
            Step3 = new SignInfo();
            Step4 = new SignInfo();
            Step5 = new SignInfo();
            // These indexes are positions in the list of blank signature names. For example,
            // Step1.index = 2 makes SetFieldPositionPdf give Step1 the third blank field.
            Manager.index = 0;
            Employee.index = 1;
            Step1.index = 2;
            Step2.index = 3;
            Step3.index = 4;
            Step4.index = 5;
            Step5.index = 6;
        }
        /// <summary>
        /// Hàm Lấy DiretoryPath
        /// </summary>
        /// <returns></returns>
        public string getForderTemp()
        {
            // The resource value is appended to BaseDirectory by string concatenation.
            // CreateDirectory runs only when the folder is missing, so repeated calls are
            // harmless.
            String path = AppDomain.CurrentDomain.BaseDirectory + Resources.GARRERIA_INFO;
            if (!Directory.Exists(path))
            {
                DirectoryInfo di = Directory.CreateDirectory(path);
            }
            return path;
        }
        /// <summary>
        /// Font ký
        /// </summary>
        public Font FontSign
        {
            get { return _fontSign; }
            set { _fontSign = value; }
        }
        /// <summary>
        ///  Văn bản thông báo ký
        /// </summary>
        public string ByTextSign
        {
            get { return _byTextSign; }
            set { _byTextSign = value; }
        }
        /// <summary>
        ///  Văn bản thông báo ký bằng vân tay
        /// </summary>
        public string ByEmployeeTextSignFinger
        {
            get { return _byEmployeeTextSignFinger; }
            set { _byEmployeeTextSignFinger = value; }
        }
        /// <summary>
        ///  Văn bản thông báo ký
        /// </summary>
        public string ByEmployeeTextSignOTP
        {
            get { return _byEmployeeTextSignOTP; }
            set { _byEmployeeTextSignOTP = value; }
        }
        /// <summary>
        ///  Văn bản thông báo ký
        /// </summary>
        public string ByEmployeeTextSign
        {
            get { return _byEmployeeTextSign; }
            set { _byEmployeeTextSign = value; }
        }
        /// <summary>
        /// Văn bản thông báo ngày ký
        /// </summary>
        public string DateTextSign
        {
            get { return _dateTextSign; }
            set { _dateTextSign = value; }
        }
        public string SignatureValid
        {
            get { return _signatureValid; }
            set { _signatureValid = value; }
        }
        public string filename
        {
            get { return _filename; }
            set { _filename = value; }
        }
        public string CompanySeal
        {
            get { return _companySeal; }
            set { _companySeal = value; }
        }
        public string CompanyCertAlias
        {
            get { return _companyCertAlias; }
            set { _companyCertAlias = value; }
        }
        /// <summary>
        /// Filled by the AddEmployeeSign byte overload and the CreateSignature overloads, and
        /// consumed by the list-based stamping and signing calls.
        /// </summary>
        public List<SignInfo> signInfos
        {
            get { return _signInfos; }
            set { _signInfos = value; }
        }
        public Sign2IDSetting sign2IDSetting
        {
            get { return _sign2IDSetting; }
            set { _sign2IDSetting = value; }
        }
        public SignInfo Manager
        {
            get { return _manager; }
            set { _manager = value; }
        }
        public SignInfo Employee
        {
            get { return _employee; }
            set { _employee = value; }
        }
        public SignInfo Step1
        {
            get { return _step1; }
            set { _step1 = value; }
        }
        public SignInfo Step2
        {
            get { return _step2; }
            set { _step2 = value; }
        }
        public SignInfo Step3
        {
            get { return _step3; }
            set { _step3 = value; }
        }
        public SignInfo Step4
        {
            get { return _step4; }
            set { _step4 = value; }
        }
        public SignInfo Step5
        {
            get { return _step5; }
            set { _step5 = value; }
        }
        /// <summary>
        /// Hàm chèn chữ ký đếm từng chữ kỳ
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public byte[] AddSigns(string filename)
        {
            byte[] bytes = new byte[0];
            FileInfo fileInfo = new FileInfo(filename);
            // The output path is the source file's directory plus the TempDirectory and PDF
            // resources around a new Guid. Every call therefore writes a separate file and leaves
            // the source unchanged.
            string outfilename = string.Concat(fileInfo.DirectoryName, Resources.TempDirectory, Guid.NewGuid().ToString(), Resources.PDF);
            PdfReader pdfReader = new PdfReader(filename);
            // The '\0' argument keeps the source PDF version, and the final true makes PdfStamper
            // write an incremental (append) update. Earlier revisions and any existing signatures
            // stay in the file.
            PdfStamper stamper = new PdfStamper(pdfReader, new FileStream(outfilename, FileMode.Append), '\0', true);
            try
            {
                // A slot is stamped only when it has at least one target field and a non-empty
                // Base64 image. The slots are processed in fixed order, Manager, Employee, then
                // Step1 to Step5, all on the same stamper.
                if (Manager.SignField != null && Manager.SignField.Count > 0 && !string.IsNullOrEmpty(Manager.Base64))
                {
                    SetImageBase64(stamper, Manager);
                }
                if (Employee.SignField != null && Employee.SignField.Count > 0 && !string.IsNullOrEmpty(Employee.Base64))
                {
                    SetImageBase64(stamper, Employee);
                }
                if (Step1.SignField != null && Step1.SignField.Count > 0 && !string.IsNullOrEmpty(Step1.Base64))
                {
                    SetImageBase64(stamper, Step1);
                }
                if (Step2.SignField != null && Step2.SignField.Count > 0 && !string.IsNullOrEmpty(Step2.Base64))
                {
                    SetImageBase64(stamper, Step2);
                }
                if (Step3.SignField != null && Step3.SignField.Count > 0 && !string.IsNullOrEmpty(Step3.Base64))
                {
                    SetImageBase64(stamper, Step3);
                }
                if (Step4.SignField != null && Step4.SignField.Count > 0 && !string.IsNullOrEmpty(Step4.Base64))
                {
                    SetImageBase64(stamper, Step4);
                }
                if (Step5.SignField != null && Step5.SignField.Count > 0 && !string.IsNullOrEmpty(Step5.Base64))
                {
                    SetImageBase64(stamper, Step5);
                }
            }
            catch (Exception) { }
            // Closing the stamper writes the incremental update to outfilename. This also happens
            // when an exception inside the try block was caught, so the file then holds only the
            // slots stamped before the failure.
            stamper.Close();
            pdfReader.Close();
            // The whole stamped file is read back as the result. The temporary file is left in
            // place on disk.
            bytes = File.ReadAllBytes(outfilename);
            return bytes;
        }
        /// <summary>
        /// Draws one slot's image into every field in its SignField list. When the slot has
        /// TextOut, it also draws a rectangle outline and the caption text on top of the image.
        /// </summary>
        public void SetImageBase64(PdfStamper stamper, SignInfo signInfo)
        {
            // Counts processed fields, so the n-th field marks the n-th entry of RectRows as
            // signed.
            int index = 0;
            foreach (var rec in signInfo.SignField)
            {
                // The image is decoded and loaded again for every field. Invalid Base64 throws
                // FormatException and ends the whole loop.
                byte[] imageBytes = System.Convert.FromBase64String(signInfo.Base64);
                iTextSharp.text.Image jpg = iTextSharp.text.Image.GetInstance(imageBytes);
                // SetAbsolutePosition places the image's lower-left corner at the field's
                // lower-left corner. ScaleAbsolute(rectangle) then stretches the image to the
                // field's exact width and height, with no regard for aspect ratio.
                jpg.SetAbsolutePosition(rec.position.Left, rec.position.Bottom);
                jpg.ScaleAbsolute(rec.position);
                // Over-content is drawn above the page's existing content, so the image covers
                // whatever is already inside the field rectangle.
                PdfContentByte canvas = stamper.GetOverContent(rec.page);
                canvas.AddImage(jpg);
                if (!string.IsNullOrEmpty(signInfo.TextOut))
                {
                    Paragraph text = new Paragraph();
                    // The font is created from the segoeui font bytes embedded in resources,
                    // registered under the given name, with embedding and caching turned off.
                    BaseFont font = BaseFont.CreateFont("MyFirstFont.ttf", BaseFont.IDENTITY_H, false, false, GARRERIA.Base.Properties.Resources.segoeui, null);
                    Font fontV = new iTextSharp.text.Font(font, 12, iTextSharp.text.Font.NORMAL, new BaseColor(0, 128, 0));
                    Chunk chunk = new Chunk(signInfo.TextOut, fontV);
                    // The field rectangle is outlined with the default stroke before the caption
                    // is laid out inside the same rectangle.
                    canvas.Rectangle(rec.position);
                    canvas.Stroke();
                    ColumnText ct = new ColumnText(canvas);
                    ct.SetSimpleColumn(rec.position);
                    ct.AddElement(new Paragraph(chunk));
                    var finished = ct.Go();
                }
                // Only marks the entry when RectRows has one at this position. Extra fields beyond
                // the RectRows count are stamped but not marked.
                if (signInfo.RectRows != null && signInfo.RectRows.Count > index)
                {
                    signInfo.RectRows[index].signed = true;
                }
                index += 1;
            }
        }
        /// <summary>
        /// Hàm chèn chữ ký đếm từng chữ kỳ mới
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public byte[] AddSignsToFileStream(string filename)
        {
            byte[] bytes = new byte[0];
            // The whole input file is read into memory and the stream is closed before PdfReader
            // opens the same path.
            FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
            byte[] oldBytes = new byte[(int)fs.Length];
            int readBytes = fs.Read(oldBytes, 0, (int)fs.Length);
            fs.Close();
            FileInfo fileInfo = new FileInfo(filename);
            // Uses the same Guid-based naming as AddSigns, so each call creates a fresh output
            // file next to the source.
            string outfilename = string.Concat(fileInfo.DirectoryName, Resources.TempDirectory, Guid.NewGuid().ToString(), Resources.PDF);
            PdfReader pdfReader = new PdfReader(filename);
            // Append mode again keeps earlier revisions. Unlike AddSigns, this method places each
            // slot through its single FieldPostion, not its SignField list.
            PdfStamper stamper = new PdfStamper(pdfReader, new FileStream(outfilename, FileMode.Append, FileAccess.Write), '\0', true);
            try
            {
                // Only Manager, Employee, Step1, Step2 and Step3 are handled here, each needing a
                // FieldPostion and a non-empty Base64 image.
                if (Manager.FieldPostion != null && !string.IsNullOrEmpty(Manager.Base64))
                {
                    FieldPosition rec = Manager.FieldPostion;
                    byte[] imageBytes = System.Convert.FromBase64String(Manager.Base64);
                    iTextSharp.text.Image jpg = iTextSharp.text.Image.GetInstance(imageBytes);
                    jpg.SetAbsolutePosition(rec.position.Left, rec.position.Bottom);
                    jpg.ScaleAbsolute(rec.position);
                    PdfContentByte canvas = stamper.GetOverContent(rec.page);
                    canvas.AddImage(jpg);
                    if (!string.IsNullOrEmpty(Manager.TextOut))
                    {
                        Paragraph text = new Paragraph();
                        // The caption uses the built-in Helvetica font here, not FontSign or the
                        // embedded segoeui font.
                        Font font = new Font(Font.FontFamily.HELVETICA, 12, Font.NORMAL, new BaseColor(0, 128, 0));
                        Chunk chunk = new Chunk(Manager.TextOut, font);
                        canvas.Rectangle(rec.position);
                        canvas.Stroke();
                        ColumnText ct = new ColumnText(canvas);
                        ct.SetSimpleColumn(rec.position);
                        ct.AddElement(new Paragraph(chunk));
                        var finished = ct.Go();
                    }
                }
                // Same steps as the Manager block: the image is stretched to the field rectangle,
                // then an outline and caption are drawn when TextOut is set.
                if (Employee.FieldPostion != null && !string.IsNullOrEmpty(Employee.Base64))
                {
                    FieldPosition rec = Employee.FieldPostion;
                    byte[] imageBytes = System.Convert.FromBase64String(Employee.Base64);
                    iTextSharp.text.Image jpg = iTextSharp.text.Image.GetInstance(imageBytes);
                    jpg.SetAbsolutePosition(rec.position.Left, rec.position.Bottom);
                    jpg.ScaleAbsolute(rec.position);
                    PdfContentByte canvas = stamper.GetOverContent(rec.page);
                    canvas.AddImage(jpg);
                    if (!string.IsNullOrEmpty(Employee.TextOut))
                    {
                        Paragraph text = new Paragraph();
                        Font font = new Font(Font.FontFamily.HELVETICA, 12, Font.NORMAL, new BaseColor(0, 128, 0));
                        Chunk chunk = new Chunk(Employee.TextOut, font);
                        canvas.Rectangle(rec.position);
                        canvas.Stroke();
                        ColumnText ct = new ColumnText(canvas);
                        ct.SetSimpleColumn(rec.position);
                        ct.AddElement(new Paragraph(chunk));
                        var finished = ct.Go();
                    }
                }
                // Step1 is placed the same way, on the page named in its FieldPostion.
                if (Step1.FieldPostion != null && !string.IsNullOrEmpty(Step1.Base64))
                {
                    FieldPosition rec = Step1.FieldPostion;
                    byte[] imageBytes = System.Convert.FromBase64String(Step1.Base64);
                    iTextSharp.text.Image jpg = iTextSharp.text.Image.GetInstance(imageBytes);
                    jpg.SetAbsolutePosition(rec.position.Left, rec.position.Bottom);
                    jpg.ScaleAbsolute(rec.position);
                    PdfContentByte canvas = stamper.GetOverContent(rec.page);
                    canvas.AddImage(jpg);
                    if (!string.IsNullOrEmpty(Step1.TextOut))
                    {
                        Paragraph text = new Paragraph();
                        Font font = new Font(Font.FontFamily.HELVETICA, 12, Font.NORMAL, new BaseColor(0, 128, 0));
                        Chunk chunk = new Chunk(Step1.TextOut, font);
                        canvas.Rectangle(rec.position);
                        canvas.Stroke();
                        ColumnText ct = new ColumnText(canvas);
                        ct.SetSimpleColumn(rec.position);
                        ct.AddElement(new Paragraph(chunk));
                        var finished = ct.Go();
                    }
                }
                // Step2 is placed the same way.
                if (Step2.FieldPostion != null && !string.IsNullOrEmpty(Step2.Base64))
                {
                    FieldPosition rec = Step2.FieldPostion;
                    byte[] imageBytes = System.Convert.FromBase64String(Step2.Base64);
                    iTextSharp.text.Image jpg = iTextSharp.text.Image.GetInstance(imageBytes);
                    jpg.SetAbsolutePosition(rec.position.Left, rec.position.Bottom);
                    jpg.ScaleAbsolute(rec.position);
                    PdfContentByte canvas = stamper.GetOverContent(rec.page);
                    canvas.AddImage(jpg);
                    if (!string.IsNullOrEmpty(Step2.TextOut))
                    {
                        Paragraph text = new Paragraph();
                        Font font = new Font(Font.FontFamily.HELVETICA, 12, Font.NORMAL, new BaseColor(0, 128, 0));
                        Chunk chunk = new Chunk(Step2.TextOut, font);
                        canvas.Rectangle(rec.position);
                        canvas.Stroke();
                        ColumnText ct = new ColumnText(canvas);
                        ct.SetSimpleColumn(rec.position);
                        ct.AddElement(new Paragraph(chunk));
                        var finished = ct.Go();
                    }
                }
                // Step3 is the last slot this method stamps.
                if (Step3.FieldPostion != null && !string.IsNullOrEmpty(Step3.Base64))
                {
                    FieldPosition rec = Step3.FieldPostion;
                    byte[] imageBytes = System.Convert.FromBase64String(Step3.Base64);
                    iTextSharp.text.Image jpg = iTextSharp.text.Image.GetInstance(imageBytes);
                    jpg.SetAbsolutePosition(rec.position.Left, rec.position.Bottom);
                    jpg.ScaleAbsolute(rec.position);
                    PdfContentByte canvas = stamper.GetOverContent(rec.page);
                    canvas.AddImage(jpg);
                    if (!string.IsNullOrEmpty(Step3.TextOut))
                    {
                        Paragraph text = new Paragraph();
                        Font font = new Font(Font.FontFamily.HELVETICA, 12, Font.NORMAL, new BaseColor(0, 128, 0));
                        Chunk chunk = new Chunk(Step3.TextOut, font);
                        canvas.Rectangle(rec.position);
                        canvas.Stroke();
                        ColumnText ct = new ColumnText(canvas);
                        ct.SetSimpleColumn(rec.position);
                        ct.AddElement(new Paragraph(chunk));
                        var finished = ct.Go();
                    }
                }
            }
            catch (System.Exception)
            {
            }
            // As in AddSigns, the stamper is closed and the output read back even after a caught
            // exception, so the result can hold only part of the slots.
            stamper.Close();
            pdfReader.Close();
            bytes = File.ReadAllBytes(outfilename);
            return bytes;
        }
        /// <summary>
        /// Kiểm tra file Pdf có phải là Filed Null
        /// </summary>
        /// <param name="directory"></param>
        /// <returns></returns>
        public static List<string> GetIndexPdf(string directory)
        {
            PdfReader pdfReaderTemp;
            AcroFields FormFinders;
            List<string> listNames = new List<string>();
            // An empty or null path skips reading and returns an empty list. A path that does not
            // point to a readable PDF makes PdfReader throw.
            if (!string.IsNullOrEmpty(directory))
            {
                pdfReaderTemp = new PdfReader(directory);
                FormFinders = pdfReaderTemp.AcroFields;
                // GetBlankSignatureNames lists signature fields that do not yet carry a signature,
                // in the order iTextSharp reports them.
                listNames = FormFinders.GetBlankSignatureNames();
                pdfReaderTemp.Close();
            }
            return listNames;
        }
        /// <summary>
        /// Kiểm tra file Pdf có phải là Filed Null
        /// </summary>
        /// <param name="pdfbyte"></param>
        /// <returns></returns>
        public static List<string> GetIndexPdf(byte[] pdfbyte = null)
        {
            PdfReader pdfReaderTemp;
            AcroFields FormFinders;
            List<string> listNames = new List<string>();
            // Null or zero-length input returns an empty list without creating a reader.
            if (pdfbyte != null && pdfbyte.Length > 0)
            {
                pdfReaderTemp = new PdfReader(pdfbyte);
                FormFinders = pdfReaderTemp.AcroFields;
                listNames = FormFinders.GetBlankSignatureNames();
                pdfReaderTemp.Close();
            }
            return listNames;
        }
        /// <summary>
        /// Lấy dữ liệu từ bang sm.dbo.DM_ESign_Group ,sm.dbo.DM_ESign_Sign_Temp ,sm.dbo.DM_ESign_Field_Template ,sm.dbo.DM_ESign_Field là xác định Signature Tự động
        /// </summary>
        /// <returns></returns>
        public bool IsAutoField()
        {
            // Returns true only when a template was loaded and at least one of its rows has
            // SignatureExecutionType 1. A null dm_ESign_Field or an empty table gives false.
            if (dm_ESign_Field != null && dm_ESign_Field.DataTable.Rows.Count > 0)
            {
                DataRow[] drs = dm_ESign_Field.DataTable.Select("SignatureExecutionType = 1");
                if (drs.Length > 0)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Gives blank signature fields to role slots by looking up each field name in the template
        /// table. It is only called after IsAutoField returned true, so dm_ESign_Field is not null
        /// here.
        /// </summary>
        public void AutoSetField(AcroFields af, List<string> listNames)
        {
            // All seven lists are rebuilt first, so fields from an earlier call are dropped.
            // isSign flags are only ever set to true here, never cleared.
            Manager.SignField = new List<FieldPosition>();
            Employee.SignField = new List<FieldPosition>();
            Step1.SignField = new List<FieldPosition>();
            Step2.SignField = new List<FieldPosition>();
            Step3.SignField = new List<FieldPosition>();
            Step4.SignField = new List<FieldPosition>();
            Step5.SignField = new List<FieldPosition>();
            // A field name with no template row, or whose ColumnFieldDesc matches no role
            // resource, is skipped. Several fields can map to one role and then all go into that
            // role's list.
            foreach (var item in listNames)
            {
                // Filters on TemplateName equal to the name quoted by QuotedStr, and on a
                // non-empty ColumnFieldDesc.
                DataRow[] drs = dm_ESign_Field.DataTable.Select(string.Concat("TemplateName = ", garreriaMain.QuotedStr(item), " AND ColumnFieldDesc <> '' "));
                if (drs.Length > 0)
                {
                    // When several rows match, only the first row's ColumnFieldDesc decides the
                    // role.
                    string ColumnFieldDesc = drs[0]["ColumnFieldDesc"].ToString();
                    if (ColumnFieldDesc == Resources.NguoiQuanly)
                    {
                        Manager.isSign = true;
                        // Only the first widget position of the field is used, even when the field
                        // has more than one widget.
                        Manager.SignField.Add(af.GetFieldPositions(item)[0]);
                    }
                    else if (ColumnFieldDesc == Resources.NguoiXacNhan)
                    {
                        Employee.isSign = true;
                        Employee.SignField.Add(af.GetFieldPositions(item)[0]);
                    }
                    else if (ColumnFieldDesc == Resources.NguoiLap)
                    {
                        Step1.isSign = true;
                        Step1.SignField.Add(af.GetFieldPositions(item)[0]);
                    }
                    else if (ColumnFieldDesc == Resources.NguoiDuyet)
                    {
                        Step2.isSign = true;
                        Step2.SignField.Add(af.GetFieldPositions(item)[0]);
                    }
                    else if (ColumnFieldDesc == Resources.BanGiamDoc)
                    {
                        Step3.isSign = true;
                        Step3.SignField.Add(af.GetFieldPositions(item)[0]);
                    }
                    else if (ColumnFieldDesc == Resources.NguoiDuocKy)
                    {
                        Step4.isSign = true;
                        Step4.SignField.Add(af.GetFieldPositions(item)[0]);
                    }
                    else if (ColumnFieldDesc == Resources.NguoiKy)
                    {
                        Step5.isSign = true;
                        Step5.SignField.Add(af.GetFieldPositions(item)[0]);
                    }
                }
            }
        }
        /// <summary>
        /// Lấy Position từ directory file Pdf
        /// </summary>
        /// <param name="directory"></param>
        public void GetPositionByPdf(string directory, string job_tran_id = "", string pr_key_tran_no = "")
        {
            // Both flags are cleared first, so a PDF without blank signature fields leaves Manager
            // and Employee unsigned. Any earlier positions stay in place.
            Employee.isSign = false;
            Manager.isSign = false;
            PdfReader pdfReaderTemp;
            AcroFields FormFinders;
            List<string> listNames = new List<string>();
            //Nếu tham số directory khác rỗng, gán filename bằng tham số directory
            if (!string.IsNullOrEmpty(directory))
            {
                // A non-empty argument also updates the filename property, so later calls such as
                // AddEmployeeSign use the same file.
                filename = directory;
            }
            //Nếu filename khác rỗng, tiến hành kiến tra
            if (!string.IsNullOrEmpty(filename))
            {
                // Reads the blank signature names from the file named by filename.
                pdfReaderTemp = new PdfReader(filename);
                FormFinders = pdfReaderTemp.AcroFields;
                listNames = FormFinders.GetBlankSignatureNames();
                //Trường hợp danh sách SignatureNames trong pdf lớn hơn 0
                if (listNames.Count > 0)
                {
                    // A new template is loaded only when both keys are given. Otherwise any
                    // template from the constructor or an earlier call decides IsAutoField.
                    if (!string.IsNullOrEmpty(job_tran_id) && !string.IsNullOrEmpty(pr_key_tran_no))
                    {
                        dm_ESign_Field = new Dm_ESign_Field(garreriaMain, job_tran_id, pr_key_tran_no);
                    }
                    if (IsAutoField())
                    {
                        AutoSetField(FormFinders, listNames);
                    }
                    else
                    {
                        // Without an automatic template, the first blank field goes to Manager.
                        // FieldPostion and a one-item SignField are both set, so both AddSigns and
                        // AddSignsToFileStream can use the slot.
                        Manager.isSign = true;
                        Manager.FieldPostion = FormFinders.GetFieldPositions(listNames[0])[0];
                        Manager.SignField = new List<FieldPosition>() { Manager.FieldPostion };
                        //Nếu số lượng SignInfo lớn hơn 1 thì lấy phần tử thứ 2 để gán nhân viên ký.
                        if (listNames.Count > 1)
                        {
                            // The second blank field, if there is one, goes to Employee. Any
                            // further blank fields are ignored in this path.
                            Employee.isSign = true;
                            Employee.FieldPostion = FormFinders.GetFieldPositions(listNames[1])[0];
                            Employee.SignField = new List<FieldPosition>() { Employee.FieldPostion };
                        }
                    }
                }
                // The reader is closed on the normal path only. An exception from the calls above
                // leaves it open.
                pdfReaderTemp.Close();
            }
        }
        /// <summary>
        /// Lấy Position từ byte file Pdf
        /// </summary>
        /// <param name="pdfbyte"></param>
        public void GetPositionByPdf(byte[] pdfbyte = null, string job_tran_id = "", string pr_key_tran_no = "")
        {
            // Same steps as the path overload, but reading the PDF from memory. Null or empty
            // input only clears the two flags.
            Employee.isSign = false;
            Manager.isSign = false;
            PdfReader pdfReaderTemp;
            AcroFields FormFinders;
            List<string> listNames = new List<string>();
            //Nếu pdfbyte khác rỗng, tiến hành kiểm tra
            if (pdfbyte != null && pdfbyte.Length > 0)
            {
                pdfReaderTemp = new PdfReader(pdfbyte);
                FormFinders = pdfReaderTemp.AcroFields;
                listNames = FormFinders.GetBlankSignatureNames();
                //Trường hợp danh sách SignatureNames trong pdf lớn hơn 0
                if (listNames.Count > 0)
                {
                    // Template reload follows the same rule: both keys must be non-empty.
                    if (!string.IsNullOrEmpty(job_tran_id) && !string.IsNullOrEmpty(pr_key_tran_no))
                    {
                        dm_ESign_Field = new Dm_ESign_Field(garreriaMain, job_tran_id, pr_key_tran_no);
                    }
                    if (IsAutoField())
                    {
                        AutoSetField(FormFinders, listNames);
                    }
                    else
                    {
                        // The first blank field goes to Manager and the second, if present, to
                        // Employee.
                        Manager.isSign = true;
                        Manager.FieldPostion = FormFinders.GetFieldPositions(listNames[0])[0];
                        Manager.SignField = new List<FieldPosition>() { Manager.FieldPostion };
                        //Nếu số lượng SignInfo lớn hơn 1 thì lấy phần tử thứ 2 để gán nhân viên ký.
                        if (listNames.Count > 1)
                        {
                            Employee.isSign = true;
                            Employee.FieldPostion = FormFinders.GetFieldPositions(listNames[1])[0];
                            Employee.SignField = new List<FieldPosition>() { Employee.FieldPostion };
                        }
                    }
                }
                // The reader is closed once the fields have been read.
                pdfReaderTemp.Close();
            }
        }
        /// <summary>
        /// Lấy AcroFields từ byte file Pdf
        /// </summary>
        /// <param name="pdfbyte"></param>
        public static AcroFields GetlistNamesSignByPdf(byte[] pdfbyte = null)
        {
            PdfReader pdfReaderTemp;
            AcroFields FormFinders = null;
            List<string> listNames = new List<string>();
            // Returns null for null or empty input. Otherwise it returns the AcroFields object
            // taken from the reader before the reader is closed.
            if (pdfbyte != null && pdfbyte.Length > 0)
            {
                pdfReaderTemp = new PdfReader(pdfbyte);
                FormFinders = pdfReaderTemp.AcroFields;
                pdfReaderTemp.Close();
            }
            return FormFinders;
        }
        /// <summary>
        /// Lấy Position từ byte file Pdf
        /// </summary>
        /// <param name="pdfbyte"></param>
        public void SetFieldPositionPdf(byte[] pdfbyte = null, string job_tran_id = "", string pr_key_tran_no = "")
        {
            // Manager, Employee and Step1 to Step3 are flagged before the PDF is read, so they
            // stay flagged even when no field is found for them. Step4 and Step5 are flagged only
            // when a field is actually assigned.
            Manager.isSign = true;
            Employee.isSign = true;
            Step1.isSign = true;
            Step2.isSign = true;
            Step3.isSign = true;
            PdfReader pdfReaderTemp;
            AcroFields FormFinders;
            List<string> listNames = new List<string>();
            //Nếu pdfbyte khác rỗng, tiến hành kiểm tra
            if (pdfbyte != null && pdfbyte.Length > 0)
            {
                pdfReaderTemp = new PdfReader(pdfbyte);
                FormFinders = pdfReaderTemp.AcroFields;
                listNames = FormFinders.GetBlankSignatureNames();
                //Trường hợp danh sách SignatureNames trong pdf lớn hơn 0
                if (listNames.Count > 0)
                {
                    if (!string.IsNullOrEmpty(job_tran_id) && !string.IsNullOrEmpty(pr_key_tran_no))
                    {
                        dm_ESign_Field = new Dm_ESign_Field(garreriaMain, job_tran_id, pr_key_tran_no);
                    }
                    // The template-driven path uses AutoSetField exactly as GetPositionByPdf does.
                    if (IsAutoField())
                    {
                        AutoSetField(FormFinders, listNames);
                    }
                    else
                    {
                        // Slots take the blank name at their index when the list is long enough.
                        // With three blank fields, Manager gets name 0, Employee name 1 and Step1
                        // name 2, while Step2 to Step5 are skipped and keep their earlier
                        // positions.
                        if (Manager.index >= 0 && listNames.Count >= (Manager.index + 1))
                        {
                            Manager.isSign = true;
                            Manager.FieldPostion = FormFinders.GetFieldPositions(listNames[Manager.index])[0];
                            Manager.SignField = new List<FieldPosition>() { Manager.FieldPostion };
                        }
                        if (Employee.index >= 0 && listNames.Count >= (Employee.index + 1))
                        {
                            Employee.isSign = true;
                            Employee.FieldPostion = FormFinders.GetFieldPositions(listNames[Employee.index])[0];
                            Employee.SignField = new List<FieldPosition>() { Employee.FieldPostion };
                        }
                        if (Step1.index >= 0 && listNames.Count >= (Step1.index + 1))
                        {
                            Step1.isSign = true;
                            Step1.FieldPostion = FormFinders.GetFieldPositions(listNames[Step1.index])[0];
                            Step1.SignField = new List<FieldPosition>() { Step1.FieldPostion };
                        }
                        if (Step2.index >= 0 && listNames.Count >= (Step2.index + 1))
                        {
                            Step2.isSign = true;
                            Step2.FieldPostion = FormFinders.GetFieldPositions(listNames[Step2.index])[0];
                            Step2.SignField = new List<FieldPosition>() { Step2.FieldPostion };
                        }
                        if (Step3.index >= 0 && listNames.Count >= (Step3.index + 1))
                        {
                            Step3.isSign = true;
                            Step3.FieldPostion = FormFinders.GetFieldPositions(listNames[Step3.index])[0];
                            Step3.SignField = new List<FieldPosition>() { Step3.FieldPostion };
                        }
                        if (Step4.index >= 0 && listNames.Count >= (Step4.index + 1))
                        {
                            Step4.isSign = true;
                            Step4.FieldPostion = FormFinders.GetFieldPositions(listNames[Step4.index])[0];
                            Step4.SignField = new List<FieldPosition>() { Step4.FieldPostion };
                        }
                        // Step5 needs at least seven blank signature fields, because its index is
                        // 6.
                        if (Step5.index >= 0 && listNames.Count >= (Step5.index + 1))
                        {
                            Step5.isSign = true;
                            Step5.FieldPostion = FormFinders.GetFieldPositions(listNames[Step5.index])[0];
                            Step5.SignField = new List<FieldPosition>() { Step5.FieldPostion };
                        }
                    }
                }
                // The reader is closed after all slots are examined.
                pdfReaderTemp.Close();
            }
        }
        /// <summary>
        /// Lấy Position từ directory file Pdf
        /// </summary>
        /// <param name="directory"></param>
        public void SetFieldPositionPdf(string directory, string job_tran_id = "", string pr_key_tran_no = "")
        {
            // The path overload flags the same five slots up front as the byte overload.
            Manager.isSign = true;
            Employee.isSign = true;
            Step1.isSign = true;
            Step2.isSign = true;
            Step3.isSign = true;
            PdfReader pdfReaderTemp;
            AcroFields FormFinders;
            List<string> listNames = new List<string>();
            //Nếu tham số directory khác rỗng, gán filename bằng tham số directory
            if (!string.IsNullOrEmpty(directory))
            {
                // A non-empty directory updates filename before the file is opened.
                filename = directory;
            }
            //Nếu filename khác rỗng, tiến hành kiểm tra
            if (!string.IsNullOrEmpty(filename))
            {
                pdfReaderTemp = new PdfReader(filename);
                FormFinders = pdfReaderTemp.AcroFields;
                listNames = FormFinders.GetBlankSignatureNames();
                //Trường hợp danh sách SignatureNames trong pdf lớn hơn 0
                if (listNames.Count > 0)
                {
                    if (!string.IsNullOrEmpty(job_tran_id) && !string.IsNullOrEmpty(pr_key_tran_no))
                    {
                        dm_ESign_Field = new Dm_ESign_Field(garreriaMain, job_tran_id, pr_key_tran_no);
                    }
                    // The choice between template-driven and index-based placement is the same as
                    // in the byte overload.
                    if (IsAutoField())
                    {
                        AutoSetField(FormFinders, listNames);
                    }
                    else
                    {
                        // Index-based placement follows the same rule: Count >= index + 1 is
                        // required before listNames[index] is read.
                        if (Manager.index >= 0 && listNames.Count >= (Manager.index + 1))
                        {
                            Manager.isSign = true;
                            Manager.FieldPostion = FormFinders.GetFieldPositions(listNames[Manager.index])[0];
                            Manager.SignField = new List<FieldPosition>() { Manager.FieldPostion };
                        }
                        if (Employee.index >= 0 && listNames.Count >= (Employee.index + 1))
                        {
                            Employee.isSign = true;
                            Employee.FieldPostion = FormFinders.GetFieldPositions(listNames[Employee.index])[0];
                            Employee.SignField = new List<FieldPosition>() { Employee.FieldPostion };
                        }
                        if (Step1.index >= 0 && listNames.Count >= (Step1.index + 1))
                        {
                            Step1.isSign = true;
                            Step1.FieldPostion = FormFinders.GetFieldPositions(listNames[Step1.index])[0];
                            Step1.SignField = new List<FieldPosition>() { Step1.FieldPostion };
                        }
                        if (Step2.index >= 0 && listNames.Count >= (Step2.index + 1))
                        {
                            Step2.isSign = true;
                            Step2.FieldPostion = FormFinders.GetFieldPositions(listNames[Step2.index])[0];
                            Step2.SignField = new List<FieldPosition>() { Step2.FieldPostion };
                        }
                        if (Step3.index >= 0 && listNames.Count >= (Step3.index + 1))
                        {
                            Step3.isSign = true;
                            Step3.FieldPostion = FormFinders.GetFieldPositions(listNames[Step3.index])[0];
                            Step3.SignField = new List<FieldPosition>() { Step3.FieldPostion };
                        }
                        if (Step4.index >= 0 && listNames.Count >= (Step4.index + 1))
                        {
                            Step4.isSign = true;
                            Step4.FieldPostion = FormFinders.GetFieldPositions(listNames[Step4.index])[0];
                            Step4.SignField = new List<FieldPosition>() { Step4.FieldPostion };
                        }
                        if (Step5.index >= 0 && listNames.Count >= (Step5.index + 1))
                        {
                            Step5.isSign = true;
                            Step5.FieldPostion = FormFinders.GetFieldPositions(listNames[Step5.index])[0];
                            Step5.SignField = new List<FieldPosition>() { Step5.FieldPostion };
                        }
                    }
                }
                pdfReaderTemp.Close();
            }
        }
        /// <summary>
        /// Lấy dữ liệu Datarow sm.dbo.sp_Get_ESign_Option_Position
        /// </summary>
        /// <param name="Ftsmain"></param>
        /// <param name="employee_id"></param>
        /// <param name="effective_date"></param>
        /// <returns></returns>
        public static DataRow GetDataRowPosition(GARRERIAMain ftsmain, string employee_id, DateTime effective_date)
        {
            // Returns the first row from sp_Get_ESign_Option_Position for the employee and date,
            // or null when the procedure returns no rows.
            DataRow Dr = null;
            string SQLCommand = "";
            // The command text is built from the procedure name followed by resource pieces for
            // the parameter names, the separator and the ending. The values themselves are bound
            // as parameters below.
            string[] SpArray = new string[5];
            SpArray[0] = "sp_Get_ESign_Option_Position";
            SpArray[1] = Resources.Employee_ID;
            SpArray[2] = Resources.ParamSeparator;
            SpArray[3] = Resources.EffectiveDate;
            SpArray[4] = Resources.CommandEnd;
            SQLCommand = string.Concat(SpArray);
            DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(SQLCommand);
            // The parameters are added by name, so adding EffectiveDate before Employee_ID does
            // not need to match their order in the command text.
            ftsmain.DbMain.AddInParameter(dbCommand, Resources.EffectiveDate, DbType.DateTime, effective_date);
            ftsmain.DbMain.AddInParameter(dbCommand, Resources.Employee_ID, DbType.String, employee_id);
            DataTable DT = ftsmain.DbMain.LoadDataTable(dbCommand, Resources.TableName);
            if (DT.Rows.Count > 0)
            {
                Dr = DT.Rows[0];
            }
            return Dr;
        }
        /// <summary>
        /// Converts a rectangle given as fractions of the page, measured from the top-left corner,
        /// into PDF points measured from the bottom-left corner.
        /// </summary>
        public FieldPosition ConvertToPointPdf(Rect_Rows rect, Rectangle pageSize)
        {
            // For a 600 x 800 page and a rect with left 0.1, top 0.2, width 0.25 and height 0.1,
            // the width is 150, the height 80 and the left edge 60.
            float width = pageSize.Width * rect.width;
            float height = pageSize.Height * rect.height;
            float left = rect.left * pageSize.Width;
            // The bottom is (1 - 0.2) * 800 - 80 = 560, because PDF y grows upward while rect.top
            // is measured downward.
            float bottom = ((1 - rect.top) * pageSize.Height) - height;
            float top = left + width;
            float right = bottom + height;
            // The Rectangle arguments are lower-left x, lower-left y, upper-right x and
            // upper-right y, so the example gives (60, 560, 210, 640). The 0-based pageIndex
            // becomes the 1-based PDF page number.
            FieldPosition fieldPosition = new FieldPosition() { page = rect.pageIndex + 1, position = new Rectangle(left, bottom, top, right) };
            return fieldPosition;
        }
        /// <summary>
        /// Inverse of ConvertToPointPdf: turns a field's point rectangle back into page fractions
        /// measured from the top-left corner.
        /// </summary>
        public static Rect_Rows DeConvertToPointPdf(FieldPosition fieldPosition, Rectangle pageSize)
        {
            Rectangle position = fieldPosition.position;
            var left = position.Left / pageSize.Width;
            // Continuing the example, the top is 1 - (560 + 80) / 800 = 0.2, and the left is 60 /
            // 600 = 0.1, which recovers the original rect.
            var top = (1 - ((position.Bottom + position.Height) / pageSize.Height));
            var width = position.Width / pageSize.Width;
            var height = position.Height / pageSize.Height;
            // Turns the 1-based PDF page number back into a 0-based index.
            var pageIndex = fieldPosition.page - 1;
            Rect_Rows rect = new Rect_Rows() { pageIndex = pageIndex, left = left, top = top, width = width, height = height };
            return rect;
        }
        /// <summary>
        /// Kí bằng chữ ký nhân viên
        /// </summary>
        /// <param name="Ftsmain"></param>
        /// <param name="report"></param>
        /// <param name="directory"></param>
        /// <returns></returns>
        public byte[] AddEmployeeSign(GARRERIAMain Ftsmain, XtraReport report, string directory)
        {
            byte[] bytes = new byte[0];
            // AddSignSettings is called first, then SetFieldPositionPdf fills the slot positions.
            // Stamping has to come after both, because AddSigns skips any slot without fields or
            // an image.
            AddSignSettings(Ftsmain, report);
            // A non-empty directory also becomes filename, which is the path AddSigns reads on the
            // next line.
            SetFieldPositionPdf(directory);
            bytes = AddSigns(filename);
            // The stamped bytes, not the original file, are what AddSignsHSM receives. The visible
            // images are therefore already part of the document it works on.
            bytes = AddSignsHSM(bytes);
            return bytes;
        }
        /// <summary>
        /// Kí bằng chữ ký nhân viên
        /// </summary>
        /// <param name="Ftsmain"></param>
        /// <param name="report"></param>
        /// <param name="pdfbyte"></param>
        /// <returns></returns>
        public byte[] AddEmployeeSign(GARRERIAMain Ftsmain, XtraReport report, byte[] pdfbyte)
        {
            byte[] bytes = new byte[0];
            // Slot assignment here comes from the AutoSetField overload that takes the report and
            // the PDF bytes, and it also sets the signInfos property.
            signInfos = AutoSetField(Ftsmain, report, pdfbyte);
            bytes = AddSigns(signInfos, pdfbyte);
            bytes = AddSignsHSM(bytes);
            return bytes;
        }
        /// <summary>
        /// Tạo chữ ký
        /// </summary>
        /// <param name="row"></param>
        /// <param name="pdfbyte"></param>
        /// <returns></returns>
        public byte[] CreateSignature(DataRow row, List<Rect_Rows> rectRows, byte[] pdfbyte = null, string appDataFile = "")
        {
            byte[] bytes = new byte[0];
            // Stages in order: assign slots from the row and rects, stamp the images, sign each
            // step through HSM, then apply 2ID signing. Each stage receives the bytes returned by
            // the one before.
            signInfos = AutoSetField(row, rectRows, pdfbyte);
            bytes = AddSigns(signInfos, pdfbyte);
            bytes = AddSignHSM_ByStep(signInfos, bytes);
            bytes = Sign2ID.SignToByte(garreriaMain, signInfos, bytes);
            return bytes;
        }
        public byte[] CreateSignature(DataRow row, List<Rect_Rows> rectRows, bool isManager, byte[] pdfbyte = null, string appDataFile = "")
        {
            byte[] bytes = new byte[0];
            // Same pipeline as the overload above, with isManager passed on to slot assignment.
            signInfos = AutoSetField(row, rectRows, pdfbyte, isManager);
            bytes = AddSigns(signInfos, pdfbyte);
            bytes = AddSignHSM_ByStep(signInfos, bytes);
            bytes = Sign2ID.SignToByte(garreriaMain, signInfos, bytes);
            return bytes;
        }
        public byte[] CreateSignatureImageSign(Employee_Profile_Sign employee_Profile, List<Rect_Rows> rectRows, byte[] pdfbyte = null)
        {
            byte[] bytes = new byte[0];
            try
            {
                bool isSigned = false;
                // Assignment reports through isSigned whether the employee profile produced a slot
                // to sign. When it did not, the input bytes are returned unchanged.
                SignInfo signInfo = AutoSetFieldImageSign(employee_Profile, rectRows, out isSigned, pdfbyte);
                if (isSigned)
                {
                    // Stamps the slot, then runs fingerprint-style placement on pdfbyte.
                    bytes = AddSignsSinger(signInfo, pdfbyte);
                    bytes = SignSingerFingerToByte(pdfbyte, signInfo);
                    return bytes;
                }
                else
                {
                    return pdfbyte;
                }
            }
            catch (Exception)
            {
                // Any exception in assignment or stamping yields the original bytes, so callers
                // cannot tell a failure from an unsigned document by the result alone.
                return pdfbyte;
            }
        }
        public byte[] CreateSignatureSingerSign(SignInfo signInfo, byte[] pdfbyte = null)
        {
            byte[] bytes = new byte[0];
            try
            {
                // isSigned is a constant true here, so the stamping branch always runs.
                bool isSigned = true;
                if (isSigned)
                {
                    bytes = AddSignsSinger(signInfo, pdfbyte);
                    bytes = SignSingerFingerToByte(pdfbyte, signInfo);
                    return bytes;
                }
                else
                {
                    return pdfbyte;
                }
            }
            catch (Exception)
            {
                // As in CreateSignatureImageSign, a failure returns the input bytes unchanged.
                return pdfbyte;
            }
        }
        /// <summary>
        /// Tạo chữ ký
        /// </summary>
        /// <param name="row"></param>
        /// <param name="signInfos"></param>
        /// <param name="pdfbyte"></param>
        /// <returns></returns>
        public byte[] CreateSignature(DataRow row, List<SignInfo> signInfos, byte[] pdfbyte = null, string appDataFile = "", bool isManager = true)
        {
            byte[] bytes = new byte[0];
            // This overload takes the slots from the caller, stamps them and goes straight to 2ID
            // signing, with no HSM stage.
            signInfos = AutoSetField(signInfos, pdfbyte, isManager);
            bytes = AddSigns(signInfos, pdfbyte);
            bytes = Sign2ID.SignToByte(garreriaMain, signInfos, bytes);
            return bytes;
        }
        /// <summary>
        /// Kiểm ttra chữ ký số HSM
        /// </summary>
        /// <param name="input"></param> File Pdf dạng byte
        /// <param name="employeeid"></param>  HSM
        /// <param name="base64Image"></param> Image
        /// <param name="textout"></param>
        /// <param name="signaturename"></param>
        /// <param name="fieldPos"></param>
        /// <param name="dtServer"></param>
        /// <param name="ismanager"></param>
        /// <param name="sHash"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public byte[] SignHsmToByte(byte[] input, string employeeid, string base64Image, string textout, string signaturename, FieldPosition fieldPos, DateTime dtServer, bool ismanager = true, string sHash = "SHA-1", int type = 3)
        {
            string AccessKey = string.Empty;
            PDFSigner signer = null;
            byte[] output = null;
            try
            {
                // With no image, type is forced to 3 whatever value the caller passed.
                if (string.IsNullOrEmpty(base64Image))
                {
                    type = 3;
                }
                // The HSM credentials are looked up for the employee, with the ismanager flag
                // passed along. The signer is then built from the key's access key, secret,
                // region, service, host and endpoint.
                SignHsmKey hsmKey = new SignHsmKey(garreriaMain, employeeid, ismanager, "");
                signer = new PDFSigner(hsmKey.AccessKey, hsmKey.Secretkey, hsmKey.Region, hsmKey.Service, hsmKey.Host, hsmKey.EndPointURI);
                // SignHashPosition receives the field position, image, caption and server time,
                // and hashes with sHash, which defaults to SHA-1.
                output = signer.SignHashPosition(input, sHash, type, base64Image, textout, signaturename, fieldPos, dtServer);
                // A null result is turned into an exception with the SignFail message.
                if (output == null)
                {
                    throw new Exception(Resources.SignFail);
                }
                // The signed output is reopened, and every signature in it, not only the new one,
                // is checked with PDFSigner.VerifySignature.
                PdfReader reader2 = new PdfReader(output);
                AcroFields af = reader2.AcroFields;
                List<string> names = af.GetSignatureNames();
                foreach (string name in names)
                {
                    bool signatureIsLastAndDoc = PDFSigner.VerifySignature(af, name);
                    // Verification returning false for any signature throws with the
                    // SignFail_DocumentChanged message, and no bytes are returned.
                    if (!signatureIsLastAndDoc)
                    {
                        throw new Exception(Resources.SignFail_DocumentChanged);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return output;
        }
        public byte[] SignHsmToByte(byte[] input, string employeeid, SignInfo signInfo, bool ismanager = true)
        {
            string AccessKey = string.Empty;
            PDFSigner signer = null;
            byte[] output = null;
            try
            {
                // Year 1 means SignatureDate was never set, because default(DateTime) falls in
                // year 1. In that case the server time is fetched, otherwise the slot's own date
                // is used.
                DateTime dtServer = signInfo.SignatureDate.Year == 1 ? Functions.GetDateTimeServer(garreriaMain) : signInfo.SignatureDate;
                // Without an image, TypeSignature is set to 3 on the caller's SignInfo itself, so
                // the change stays after the call.
                if (string.IsNullOrEmpty(signInfo.Base64))
                {
                    signInfo.TypeSignature = 3;
                }
                SignHsmKey hsmKey = new SignHsmKey(garreriaMain, employeeid, ismanager, "");
                signer = new PDFSigner(hsmKey.AccessKey, hsmKey.Secretkey, hsmKey.Region, hsmKey.Service, hsmKey.Host, hsmKey.EndPointURI);
                // This overload gives the whole SignInfo to the signer, which takes the position,
                // image and caption from it.
                output = signer.SignHashPosition(input, signInfo, dtServer);
                if (output == null)
                {
                    throw new Exception(Resources.SignFail);
                }
                // Every signature in the result is verified, just as in the overload above.
                PdfReader reader2 = new PdfReader(output);
                AcroFields af = reader2.AcroFields;
                List<string> names = af.GetSignatureNames();
                foreach (string name in names)
                {
                    bool signatureIsLastAndDoc = PDFSigner.VerifySignature(af, name);
                    if (!signatureIsLastAndDoc)
                    {
                        throw new Exception(Resources.SignFail_DocumentChanged);
                    }
                }
            }
            catch (Exception ex)
            {
                // When the slot has no SignField, the original exception is replaced by a new one
                // with the SignFail message. Otherwise the caught exception is thrown again.
                if (signInfo.SignField == null)
                {
                    throw new Exception(Resources.SignFail);
                }
                throw ex;
            }
            return output;
        }
        private string Getbase64Image(string idNumber)
        {
            // Looks up Base64Image by ID_Number, with the number bound as a parameter.
            string SQLCommand = "SELECT Base64Image FROM HRM TS1 WHERE ID_Number =@ID_Number";
            DbCommand dbCommand = garreriaMain.DbMain.GetSqlStringCommand(SQLCommand);
            garreriaMain.DbMain.AddInParameter(dbCommand, Resources.ID_Number, DbType.String, idNumber);
            object objexecute = garreriaMain.DbMain.ExecuteScalar(dbCommand);
            // Both a missing row (null) and a database NULL return an empty string.
            if (objexecute != null && objexecute != DBNull.Value)
            {
                return objexecute.ToString();
            }
            return string.Empty;
        }
        /// <summary>
        /// Hàm chèn chữ ký theo dạng vân tay
        /// </summary>
        /// <param name="input"></param>
        /// <param name="signInfo"></param>
        /// <returns></returns>
        public byte[] SignSingerFingerToByte(byte[] input, SignInfo signInfo)
        {
            byte[] bytes = input;
            try
            {
                // Uses the slot's caption, image and field list with the instance FontSign, the
                // green embedded font loaded at construction.
                bytes = AddSignFingerMulti(bytes, signInfo.TextOut, signInfo.Base64, signInfo.SignField, FontSign);
                // A null result is turned into the SignFail exception.
                if (bytes == null)
                {
                    throw new Exception(Resources.SignFail);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return bytes;
        }
      
        /// <summary>
        /// Ký xét duyệt theo dạng vân tay nhiều trường ký
        /// </summary>
        /// <param name="input"></param>
        /// <param name="TextOut"></param>
        /// <param name="base64Image"></param>
        /// <param name="SignField"></param>
        /// <param name="fontSign"></param>
        /// <returns></returns>
        public static byte[] AddSignFingerMulti(byte[] input, string TextOut, string base64Image, List<FieldPosition> SignField, Font fontSign)
        {
            // For each field, puts the image at the top of the field, scaled to the field width,
            // and writes the caption centered below it. The result is one incremental update in
            // memory.
            byte[] bytes = new byte[0];
            PdfReader reader = null;
            try
            {
                using (MemoryStream output = new MemoryStream())
                {
                    reader = new PdfReader(input);
                    // The stamper uses append mode, so existing signatures in the input stay in
                    // the document.
                    PdfStamper stamper = new PdfStamper(reader, output, '\0', true);
                    // Every field gets the same image and caption. The position is read from each
                    // field's own rectangle and page.
                    foreach (var sf in SignField)
                    {
                        PdfContentByte canvas = stamper.GetOverContent(sf.page);
                        float top = sf.position.Top;
                        float left = sf.position.Left;
                        float signWidth = sf.position.Width;
                        try
                        {
                            // If decoding or loading the image throws, the image is skipped for
                            // this field and the caption starts at the field's top edge.
                            byte[] imageBytes = System.Convert.FromBase64String(base64Image);
                            iTextSharp.text.Image jpg = iTextSharp.text.Image.GetInstance(imageBytes);
                            float rww = signWidth;
                            // The height keeps the image's aspect ratio at the field width. A 300
                            // x 100 image in a field 150 wide becomes 150 x 50.
                            float rhh = jpg.Height * rww / jpg.Width;
                            jpg.ScaleAbsolute(rww, rhh);
                            // The image hangs from the field top. With a top of 700 and a height
                            // of 50, the image covers y 650 to 700.
                            jpg.SetAbsolutePosition(left, top - rhh);
                            canvas.AddImage(jpg);
                            // Moves the text baseline down below the image, to 650 in the example.
                            top -= rhh;
                        }
                        catch { }
                        ColumnText ct = new ColumnText(canvas);
                        // The column runs from the field's left edge to its right edge, and from y
                        // = -1 up to the current top. The caption can therefore run below the
                        // field's own bottom edge.
                        ct.SetSimpleColumn(left, -1, left + signWidth, top);
                        Paragraph text = new Paragraph(TextOut, fontSign);
                        // Centered text inside the column lines the caption up under the image.
                        text.Alignment = Element.ALIGN_CENTER;
                        ct.AddElement(text);
                        var finished = ct.Go();
                    }
                    // Closing the stamper writes the update into the memory stream. ToArray is
                    // read after this, so the result includes the update.
                    stamper.Close();
                    reader.Close();
                    bytes = output.ToArray();
                }
            }
            finally
            {
                // Closes the reader again on the exception path as well. The null-conditional
                // handles a failure that happens before the reader is created.
                reader?.Close();
            }
            return bytes;
        }
    }
}
