/*
 * Lets a user edit Momo connection settings and three stored server entries. The constructor that
 * takes the main form builds the business object, fills three boxes from its data (decrypting one
 * of them) and makes one box read-only. The process button runs CheckValues, which copies box text
 * into fields, and then SetValues, which publishes the Momo fields to the main form's SystemVars
 * and saves the three entries in a row coded "Momo". The check button writes PGP key files to an
 * Encrypt folder, posts an encrypted wallet request, decrypts the reply and deletes the files.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;

using GARRERIA.HRMBusiness.Ixvilia_Econtract;
using Newtonsoft.Json;
using GARRERIA.Base.Utilities;
using System.Net.Http;
using System.Security.Cryptography;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmConnectMomo : FrmBaseForm
    {
        /// <summary>
        /// Set only by the constructor that takes the main form. The parameterless constructor
        /// leaves it null, so LoadValues and the saving part of SetValues check it first.
        /// </summary>
        public Hr_Bussiness_Api _Bussiness_Api;

        #region More Structures

        /// <summary>
        /// These four hold the values for the three stored keys and for the read-only box.
        /// CheckValues fills them and SetValues saves them, so the field names do not match the
        /// keys they are saved under.
        /// </summary>
        public string API_Link = string.Empty;

        public string API_UserId = string.Empty;

        public string API_Password = string.Empty;

        public string company_code = string.Empty;


        /// <summary>
        /// Filled by CheckValues from the Momo boxes, trimmed, and copied by SetValues into
        /// SystemVars entries.
        /// </summary>
        private string ApiPaymentUrl = string.Empty;
        private string ApiCancelUrl = string.Empty;
        private string ApiInquiryUrl = string.Empty;
        private string ApiRefundUrl = string.Empty;
        private string signatureKeyPartner = string.Empty;
        private string accessKey = string.Empty;
        private string seKey = string.Empty;
        private string partnerCode = string.Empty;
        private string rsaPublicKey = string.Empty;
        #endregion
        #region Constructor

        /// <summary>
        /// Builds only the controls, with no business object, so nothing is loaded and SetValues
        /// only updates SystemVars.
        /// </summary>
        public FrmConnectMomo()
        {
            InitializeComponent();
        }

        public FrmConnectMomo(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            // These resets leave every field empty until CheckValues reads the boxes.
            API_Link = string.Empty;
            API_UserId = string.Empty;
            API_Password = string.Empty;
            company_code = string.Empty;

            ApiPaymentUrl = string.Empty;
            ApiCancelUrl = string.Empty;
            ApiInquiryUrl = string.Empty;
            ApiRefundUrl = string.Empty;
            signatureKeyPartner = string.Empty;
            accessKey = string.Empty;
            seKey = string.Empty;
            partnerCode = string.Empty;
            rsaPublicKey = string.Empty;

            InitializeComponent();

            // Must exist before LoadValues, which does nothing while this is null.
            _Bussiness_Api = new Hr_Bussiness_Api(ftsmain, false);

            this.LoadLayout();

            LoadValues();

            garreriaTextCom3.Textbox.Properties.ReadOnly = true;
        }


        /// <summary>
        /// Reads the stored Momo data and fills the three boxes only when at least one row came
        /// back. An empty table leaves the boxes as the designer set them.
        /// </summary>
        public void LoadValues()
        {
            if ((_Bussiness_Api != null))
            {
                _Bussiness_Api.LoadDataMomo();

                if ((_Bussiness_Api.DataTable.Rows.Count > 0))
                {
                    garreriaTextCom8.Textbox.EditValue = _Bussiness_Api.GetValue("Server_Ca_Xep_Key").ToString();

                    garreriaTextCom1.Textbox.EditValue = _Bussiness_Api.GetValue("Server_Ket_Thuc_Key").ToString();

                    // The stored value is kept encrypted, so it is decrypted for editing and then
                    // masked with asterisks. CheckValues encrypts it again before it is saved.
                    garreriaTextCom4.Textbox.EditValue = Functions.Decrypt(_Bussiness_Api.GetValue("Server_Hoan_Tat_Key").ToString());
                    garreriaTextCom4.Textbox.Properties.PasswordChar = '*';
                }
            }
        }

        #endregion
        #region Events

        private void cmdProcess_Click(object sender, EventArgs e)
        {
            try
            {
                // CheckValues must run first because SetValues only reads the fields it fills. Any
                // exception, including one from a null EditValue, goes to the catch blocks and is
                // shown as a message, which skips saving.
                CheckValues();
                SetValues();
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private async void cmdCheckMomo_Click(object sender, EventArgs e)
        {
            MomoPayment _momo = new MomoPayment("");
            _momo.PublicKeyDataPartner = "<PARTNER_PGP_PUBLIC_KEY>";
            _momo.PrivateKeyData = "<PGP_PRIVATE_KEY>";
            _momo.PublicKeyData = "<PGP_PUBLIC_KEY>";
            _momo.Passphrase = "<PGP_PASSPHRASE>";

            // The key files go in an Encrypt subfolder of the path from Functions.GetPathName. The
            // encrypt and decrypt calls take this folder and the file names rather than the key
            // text.
            string path = string.Concat(Functions.GetPathName(), "\\Encrypt\\");
            Functions.CreateFile(path, MomoAPI_Config.filenamePGPPublicKeyPartner, _momo.PublicKeyDataPartner);
            Functions.CreateFile(path, MomoAPI_Config.filenamePGPPrivateKey, _momo.PrivateKeyData);
            Functions.CreateFile(path, MomoAPI_Config.filenamePGPPublicKey, _momo.PublicKeyData);

            string objJSON = JsonConvert.SerializeObject(new WalletInfo { walletId = "0900000000" });
            var inputFile = objJSON;
            // The JSON is encrypted with the partner public key file and the private key file.
            // Decrypting the reply below uses only the private key file.
            string encryptToFile = _momo.PGPEncryptMomo(inputFile, path, MomoAPI_Config.filenamePGPPublicKeyPartner, MomoAPI_Config.filenamePGPPrivateKey);
            string responseMessage = _momo.sendHttpPostRequestMomoAsync("<MOMO_ENDPOINT>", encryptToFile);

            responseMessage = _momo.PGPDeEncryptMomo(responseMessage, path, MomoAPI_Config.filenamePGPPrivateKey);

            // The temporary key files in the folder are removed after the reply is processed.
            _momo.DeleteFileTemp(path);
        }

        private void garreriaButton1_Click(object sender, EventArgs e)
        {
        }

        #endregion

        #region Methods

        #region Set_value
        public void SetValues()
        {
            //Momo Payment
            this.GARRERIAMain.SystemVars["Api_Payment_Url"] = ApiPaymentUrl;
            this.GARRERIAMain.SystemVars["Api_Cancel_Url"] = ApiCancelUrl;
            this.GARRERIAMain.SystemVars["Api_Inquiry_Url"] = ApiInquiryUrl;
            this.GARRERIAMain.SystemVars["Api_Refund_Url"] = ApiRefundUrl;
            this.GARRERIAMain.SystemVars["Signature_key_Partner"] = signatureKeyPartner;
            this.GARRERIAMain.SystemVars["Partner_code"] = partnerCode;
            this.GARRERIAMain.SystemVars["Access_Key"] = accessKey;
            this.GARRERIAMain.SystemVars["Se_Key"] = seKey;

            //PGP
            this.GARRERIAMain.SystemVars["Rsa_Public_Key"] = rsaPublicKey;

            if ((_Bussiness_Api != null))
            {
                // With no stored row yet, a new row coded "Momo" is added so the SetValue calls
                // have a row to write to.
                if ((_Bussiness_Api.DataTable.Rows.Count <= 0))
                {
                    DataRow objRow = _Bussiness_Api.AddNew();
                    objRow["Code"] = "Momo";
                    objRow.EndEdit();
                }

                _Bussiness_Api.SetValue("Server_Ca_Xep_Key", this.API_Link);
                _Bussiness_Api.SetValue("Server_Ket_Thuc_Key", this.API_UserId);
                // This value has already been encrypted by CheckValues.
                _Bussiness_Api.SetValue("Server_Hoan_Tat_Key", this.API_Password);

                _Bussiness_Api.UpdateData();
            }
        }
        #endregion

        #region CheckValiable
        private void CheckValues()
        {
            // An empty box leaves the earlier field value in place. For example, clearing this box
            // after a load keeps the value from the previous save, or the empty string on a new
            // form.
            if (garreriaTextCom8.Textbox.EditValue.ToString().Length > 0)
            {
                API_Link = garreriaTextCom8.Textbox.EditValue.ToString();
            }

            if (garreriaTextCom1.Textbox.EditValue.ToString().Length > 0)
            {
                API_UserId = garreriaTextCom1.Textbox.EditValue.ToString();
            }

            if (garreriaTextCom4.Textbox.EditValue.ToString().Length > 0)
            {
                API_Password = Functions.Encrypt(garreriaTextCom4.Textbox.EditValue.ToString());
            }

            // The Momo fields are always overwritten, even with an empty string, and are trimmed,
            // unlike the three fields above.
            ApiPaymentUrl = garreriaTextCom46.Textbox.EditValue.ToString().Trim();

            ApiCancelUrl = garreriaTextCom50.Textbox.EditValue.ToString().Trim();

            ApiInquiryUrl = garreriaTextCom54.Textbox.EditValue.ToString().Trim();

            ApiRefundUrl = garreriaTextCom62.Textbox.EditValue.ToString().Trim();

            signatureKeyPartner = garreriaTextCom19.Textbox.EditValue.ToString().Trim();

            partnerCode = garreriaTextCom65.Textbox.EditValue.ToString().Trim();

            accessKey = garreriaTextCom39.Textbox.EditValue.ToString().Trim();

            seKey = garreriaTextCom27.Textbox.EditValue.ToString().Trim();

            rsaPublicKey = garreriaTextCom41.Textbox.EditValue.ToString().Trim();

            company_code = garreriaTextCom3.Textbox.EditValue.ToString();
        }
        #endregion
        #endregion
    }
}
