/*
 * Signs XML invoice files and PDF documents with an X.509 certificate, and checks the XML
 * signatures it produced. GetCertificate sets the shared static OID from the configured hash name
 * and lets the user pick a time-valid certificate from the current user's personal store. SignMsg
 * later reads that OID as the CMS digest algorithm, so GetCertificate has to run before any
 * signing that goes through SignMsg. XML signing builds enveloped SignedXml signatures over the
 * whole document, and the file-level overloads load, sign and save. PDF signing uses iTextSharp
 * stampers in append mode, in one of two ways: it hashes the byte ranges itself and embeds a CMS
 * blob from SignMsg, or it hands a BouncyCastle key to MakeSignature.SignDetached.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraEditors.Registrator;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Security.Certificates;
using Org.BouncyCastle.Utilities.IO;
using Org.BouncyCastle.Utilities.Net;
using Org.BouncyCastle.X509;
using String = System.String;
using X509Certificate = Org.BouncyCastle.X509.X509Certificate;
using Org.BouncyCastle.Utilities.Encoders;
using iTextSharp.text;
using System.Drawing.Imaging;
using System.Reflection;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Web;
using GARRERIA.Tools;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.security;

namespace GARRERIA.Base.Security
{
    public partial class GARRERIACertificate
    {
        /// <summary>
        /// Digest algorithm OID shared by every caller in the process; set by GetCertificate and
        /// read by SignMsg, so the last GetCertificate call decides it.
        /// </summary>
        public static string OID = string.Empty;
        /// <summary>
        /// Text form of the configured hash algorithm, compared against HashAlgorithmName names to
        /// choose OID.
        /// </summary>
        public static string HashAlgorithmValue = string.Empty;
        /// <summary>
        /// Returns the certificate the user picks, or null when the dialog is cancelled or no valid
        /// certificate exists, so callers must null-check.
        /// </summary>
        public static X509Certificate2 GetCertificate(GARRERIAMain ftsmain)
        {
            //Find digital signature certificate
            try
            {
                // Any exception while reading the setting, including a null ftsmain, falls through
                // to the fallback value below.
                HashAlgorithmValue = ftsmain.SystemVars.HashAlgorithm.ToString();
            }
            catch
            {
                HashAlgorithmValue = "SHA-1";
            }

            // HashAlgorithmName.SHA1.ToString() gives "SHA1", so a configured "SHA1" selects the
            // SHA-1 OID; the fallback "SHA-1" matches neither test, and OID then keeps whatever
            // value it already held.
            if (HashAlgorithmValue == HashAlgorithmName.SHA1.ToString())
            {
                OID = "1.3.14.3.2.26";//SHA1
            }
            if (HashAlgorithmValue == HashAlgorithmName.SHA256.ToString())
            {
                OID = "2.16.840.1.101.3.4.2.1";//SHA256;
            }
            // Opens the personal store of the current Windows user; OpenExistingOnly requires that
            // store to already exist.
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.OpenExistingOnly);
            X509Certificate2 card = null;

            X509Certificate2Collection collection = (X509Certificate2Collection)store.Certificates;
            // Keeps only certificates whose validity period covers the current local time;
            // validOnly false means the chain is not validated here.
            X509Certificate2Collection fcollection = (X509Certificate2Collection)collection.Find(X509FindType.FindByTimeValid, DateTime.Now, false);
            // Shows a modal Windows dialog with single selection; cancelling yields an empty
            // collection.
            X509Certificate2Collection scollection = X509Certificate2UI.SelectFromCollection(fcollection, "Digital Signature of TRD Scheme", "Select certificate from the following list", X509SelectionFlag.SingleSelection);
            // With an empty selection card stays null and null is returned.
            if (scollection.Count > 0)
            {
                X509Certificate2Enumerator enumerator = scollection.GetEnumerator();
                enumerator.MoveNext();
                card = enumerator.Current;
                var privatekeyvalid = card.HasPrivateKey;
            }

            // The store is closed before returning; the selected certificate object remains usable
            // by the caller.
            store.Close();

            return card;
        }
        /// <summary>
        /// Converts encoded image bytes into an iTextSharp image through System.Drawing; any
        /// failure, including a null or undecodable array, returns null.
        /// </summary>
        public static iTextSharp.text.Image byteArrayToImage(byte[] byteArrayIn)
        {
            try
            {
                // The stream wraps the caller's array with a fixed size, so the write below only
                // rewrites the same bytes in place.
                using (System.IO.MemoryStream oMem = new System.IO.MemoryStream(byteArrayIn, 0, byteArrayIn.Length))
                {
                    oMem.Write(byteArrayIn, 0, byteArrayIn.Length);
                    System.Drawing.Image images = System.Drawing.Image.FromStream(oMem, true);
                    iTextSharp.text.Image returnImage = iTextSharp.text.Image.GetInstance(images, iTextSharp.text.BaseColor.BLACK);
                    return returnImage;
                }
            }
            catch
            {
            }

            return null;

        }
        /// <summary>
        /// Signs the whole document with a bare RSA key and appends the Signature element as the
        /// last child of the root; no KeyInfo is written, so a verifier must already hold the
        /// public key.
        /// </summary>
        public static void SignXml(XmlDocument xmlDoc, RSA key)
        {
            // Check arguments.
            if (xmlDoc == null)
                throw new ArgumentException("xmlDoc");
            // Null arguments throw ArgumentException carrying the argument name as its message.
            if (key == null)
                throw new ArgumentException("Key");
            //Create a SignedXml object.
            SignedXml signedXml = new SignedXml(xmlDoc);
            //Add the key to the SignedXml document.  
            signedXml.SigningKey = key;

            // Create a reference to be signed
            Reference reference = new Reference();
            // An empty Uri makes the reference cover the entire containing document.
            reference.Uri = "";

            // Add an enveloped transformation to the reference.
            XmlDsigEnvelopedSignatureTransform env = new XmlDsigEnvelopedSignatureTransform();
            // The enveloped transform removes the enclosing Signature element from the digest, so
            // appending it after signing does not change the digested content.
            reference.AddTransform(env);

            // Add the reference to the SignedXml object.
            signedXml.AddReference(reference);

            // Compute the signature.
            signedXml.ComputeSignature();

            // Get the XML representation of the signature and save
            // it to an XmlElement object.
            XmlElement xmlDigitalSignature = signedXml.GetXml();

            // Append the element to the XML document.
            XmlNode sss = xmlDoc.DocumentElement.AppendChild(xmlDoc.ImportNode(xmlDigitalSignature, true));
        }
        /// <summary>
        /// Signs with the certificate's RSA key and embeds the certificate, issuer/serial and
        /// subject in KeyInfo; returns false for a null document, a key that is not RSA or absent,
        /// or any exception, including a null card.
        /// </summary>
        public static bool SignXml(XmlDocument xmlDoc, X509Certificate2 card, bool isnew_xml, string name)
        {

            try
            {
                // PrivateKey may open the key container; for a non-RSA key the cast yields null
                // and the method returns false.
                RSA key = card.PrivateKey as RSA;
                if (xmlDoc == null)
                {
                    return false;
                }
                if (key == null)
                {
                    return false;
                }

                //Create a SignedXml object.
                SignedXml signedXml = new SignedXml(xmlDoc);

                //Add the key to the SignedXml document.  
                signedXml.SigningKey = key;

                // Create a reference to be signed
                Reference reference = new Reference();
                reference.Uri = "";

                // Add an enveloped transformation to the reference.
                XmlDsigEnvelopedSignatureTransform env = new XmlDsigEnvelopedSignatureTransform();
                reference.AddTransform(env);

                //Instatiate a KeyInfo class
                KeyInfo keyInfo = new KeyInfo();

                //Instatiate a KeyInfoX509Data class
                KeyInfoX509Data keyInfoX509Data = new KeyInfoX509Data(card);

                //Set in KeyInfoX509Data Certificate issuer and serial number 
                keyInfoX509Data.AddIssuerSerial(card.Issuer, card.SerialNumber);

                //Set in KeyInfoX509Data suject name
                keyInfoX509Data.AddSubjectName(card.Subject);

                //Add the KeyInfoX509Data to the KeyInfo
                keyInfo.AddClause(keyInfoX509Data);

                //Add keyInfo to SignedXml
                signedXml.KeyInfo = keyInfo;

                // Add the reference to the SignedXml object.
                signedXml.AddReference(reference);

                // When isnew_xml is false the existing document is signed as it is; otherwise a
                // BINVOICE block is built first, so those new elements fall inside the digest.
                if (!isnew_xml)
                {
                    // Compute the signature.
                    signedXml.ComputeSignature();

                    // Get the XML representation of the signature and save
                    // it to an XmlElement object.
                    XmlElement xmlDigitalSignature = signedXml.GetXml();

                    // Append the element to the XML document.
                    XmlNode sss = xmlDoc.DocumentElement.AppendChild(xmlDoc.ImportNode(xmlDigitalSignature, true));
                }
                else
                {
                    // Builds root/BINVOICE/B with BLOCKSELLER (SIGNERNAME, SIGNDATEE) and BSUMMARY
                    // (four totals, the last holding ID and REMARK); the signature is later placed
                    // under BINVOICE beside B.
                    XmlNode element = xmlDoc.CreateNode(XmlNodeType.Element, "BINVOICE", string.Empty);
                    XmlNode newBinvoice = xmlDoc.DocumentElement.AppendChild(element);

                    element = xmlDoc.CreateNode(XmlNodeType.Element, "B", string.Empty);
                    // The indexer returns the first BINVOICE child of the root; the positional
                    // ChildNodes paths below assume that this BINVOICE has no earlier child nodes,
                    // which PreserveWhitespace text nodes would break.
                    XmlNode newB = xmlDoc.DocumentElement["BINVOICE"].AppendChild(element);

                    element = xmlDoc.CreateNode(XmlNodeType.Element, "BLOCKSELLER", string.Empty);
                    XmlNode newBLOCKSELLER = xmlDoc.DocumentElement["BINVOICE"].ChildNodes[0].AppendChild(element);

                    element = xmlDoc.CreateNode(XmlNodeType.Element, "SIGNERNAME", string.Empty);
                    element.InnerText = name;
                    XmlNode newBLOCKSELLER_SIGNERNAME = xmlDoc.DocumentElement["BINVOICE"].ChildNodes[0].ChildNodes[0].AppendChild(element);

                    element = xmlDoc.CreateNode(XmlNodeType.Element, "SIGNDATEE", string.Empty);
                    // Day and month are zero-padded to two digits, so day 5 of month 3 gives
                    // "Date: 05 / 03 / " followed by the four-digit year, all in local time.
                    string[] signdate = new string[6];
                    signdate[0] = "Date: ";
                    signdate[1] = DateTime.Now.Day.ToString().PadLeft(2, '0');
                    signdate[2] = " / ";
                    signdate[3] = DateTime.Now.Month.ToString().PadLeft(2, '0');
                    signdate[4] = " / ";
                    signdate[5] = DateTime.Now.Year.ToString();
                    element.InnerText = string.Concat(signdate);
                    XmlNode BLOCKSELLER_SIGNDATEE = xmlDoc.DocumentElement["BINVOICE"].ChildNodes[0].ChildNodes[0].AppendChild(element);

                    element = xmlDoc.CreateNode(XmlNodeType.Element, "BSUMMARY", string.Empty);
                    XmlNode newBSUMMARY = xmlDoc.DocumentElement["BINVOICE"].ChildNodes[0].AppendChild(element);

                    element = xmlDoc.CreateNode(XmlNodeType.Element, "TOTALNOOFINVOICES", string.Empty);
                    // Index 1 is BSUMMARY because BLOCKSELLER was appended to B first.
                    XmlNode newBSUMMARY_TOTALNOOFINVOICES = xmlDoc.DocumentElement["BINVOICE"].ChildNodes[0].ChildNodes[1].AppendChild(element);

                    element = xmlDoc.CreateNode(XmlNodeType.Element, "TOTALAMOUNT", string.Empty);
                    XmlNode newBSUMMARY_TOTALAMOUNT = xmlDoc.DocumentElement["BINVOICE"].ChildNodes[0].ChildNodes[1].AppendChild(element);

                    element = xmlDoc.CreateNode(XmlNodeType.Element, "TOTALVATAMOUNT", string.Empty);
                    XmlNode newBSUMMARY_TOTALVATAMOUNT = xmlDoc.DocumentElement["BINVOICE"].ChildNodes[0].ChildNodes[1].AppendChild(element);

                    element = xmlDoc.CreateNode(XmlNodeType.Element, "TOTALAMOUNTPLUSVAT", string.Empty);
                    XmlNode newBSUMMARY_TOTALAMOUNTPLUSVAT = xmlDoc.DocumentElement["BINVOICE"].ChildNodes[0].ChildNodes[1].AppendChild(element);

                    element = xmlDoc.CreateNode(XmlNodeType.Element, "ID", string.Empty);
                    element.InnerText = "Sender";
                    // Index 3 is TOTALAMOUNTPLUSVAT, the fourth child appended to BSUMMARY.
                    XmlNode newBSUMMARY_TOTALAMOUNTPLUSVAT_ID = xmlDoc.DocumentElement["BINVOICE"].ChildNodes[0].ChildNodes[1].ChildNodes[3].AppendChild(element);

                    element = xmlDoc.CreateNode(XmlNodeType.Element, "REMARK", string.Empty);
                    element.InnerText = "Â Â Â ";
                    XmlNode newBSUMMARY_TOTALAMOUNTPLUSVAT_REMARK = xmlDoc.DocumentElement["BINVOICE"].ChildNodes[0].ChildNodes[1].ChildNodes[3].AppendChild(element);

                    // Compute the signature.
                    signedXml.ComputeSignature();

                    // Get the XML representation of the signature and save
                    // it to an XmlElement object.
                    XmlElement xmlDigitalSignature = signedXml.GetXml();

                    // The signature goes under BINVOICE rather than the root; the enveloped
                    // transform still drops this Signature element from the digest wherever it
                    // sits.
                    XmlNode NewSender = xmlDoc.DocumentElement["BINVOICE"].AppendChild(xmlDoc.ImportNode(xmlDigitalSignature, true));
                }

                return true;
            }
            catch
            {
                return false;
            }

        }
        /// <summary>
        /// Adds and signs a buyer block under an existing BINVOICE; a document with no BINVOICE
        /// throws on the lookup below and returns false.
        /// </summary>
        public static bool SignBuyerXml(XmlDocument xmlDoc, X509Certificate2 card, string name)
        {
            try
            {
                RSA key = card.PrivateKey as RSA;
                if (xmlDoc == null)
                {
                    return false;
                }
                if (key == null)
                {
                    return false;
                }

                //Create a SignedXml object.
                SignedXml signedXml = new SignedXml(xmlDoc);

                //Add the key to the SignedXml document.  
                signedXml.SigningKey = key;

                // Create a reference to be signed
                Reference reference = new Reference();
                reference.Uri = "";

                // Add an enveloped transformation to the reference.
                XmlDsigEnvelopedSignatureTransform env = new XmlDsigEnvelopedSignatureTransform();
                reference.AddTransform(env);

                //Instatiate a KeyInfo class
                KeyInfo keyInfo = new KeyInfo();

                //Instatiate a KeyInfoX509Data class
                KeyInfoX509Data keyInfoX509Data = new KeyInfoX509Data(card);

                //Set in KeyInfoX509Data Certificate issuer and serial number 
                keyInfoX509Data.AddIssuerSerial(card.Issuer, card.SerialNumber);

                //Set in KeyInfoX509Data suject name
                keyInfoX509Data.AddSubjectName(card.Subject);

                //Add the KeyInfoX509Data to the KeyInfo
                keyInfo.AddClause(keyInfoX509Data);

                //Add keyInfo to SignedXml
                signedXml.KeyInfo = keyInfo;

                // Add the reference to the SignedXml object.
                signedXml.AddReference(reference);

                // Expects the layout left by the new-invoice branch of SignXml: BINVOICE holding B
                // and then the seller Signature.
                XmlNode newBinvoice = xmlDoc.DocumentElement["BINVOICE"];
                // If a BLOCKBUYER already exists nothing is added and no signature is computed,
                // yet the method still returns true.
                if (newBinvoice["BLOCKBUYER"] == null)
                {
                    XmlNode element = xmlDoc.CreateNode(XmlNodeType.Element, "BLOCKBUYER", string.Empty);
                    XmlNode newBLOCKBUYER = newBinvoice.AppendChild(element);

                    element = xmlDoc.CreateNode(XmlNodeType.Element, "BLOCKSELLER", string.Empty);
                    // Index 2 is the BLOCKBUYER just appended, and it is third only when BINVOICE
                    // held exactly two child nodes before.
                    XmlNode newBLOCKBUYER_BLOCK = newBinvoice.ChildNodes[2].AppendChild(element);

                    element = xmlDoc.CreateNode(XmlNodeType.Element, "SIGNERNAME", string.Empty);
                    // The signer name comes from the caller; the file overload passes an empty
                    // string.
                    element.InnerText = name;
                    XmlNode newBLOCKBUYER_SIGNERNAME = newBinvoice.ChildNodes[2].ChildNodes[0].AppendChild(element);

                    element = xmlDoc.CreateNode(XmlNodeType.Element, "SIGNDATEE", string.Empty);
                    string[] signdate = new string[6];
                    signdate[0] = "Date: ";
                    signdate[1] = DateTime.Now.Day.ToString().PadLeft(2, '0');
                    signdate[2] = " / ";
                    signdate[3] = DateTime.Now.Month.ToString().PadLeft(2, '0');
                    signdate[4] = " / ";
                    signdate[5] = DateTime.Now.Year.ToString();
                    element.InnerText = string.Concat(signdate);
                    XmlNode BLOCKBUYER_SIGNDATEE = newBinvoice.ChildNodes[2].ChildNodes[0].AppendChild(element);

                    element = xmlDoc.CreateNode(XmlNodeType.Element, "BSUMMARY", string.Empty);
                    XmlNode newBSUMMARY = newBinvoice.ChildNodes[2].AppendChild(element);

                    element = xmlDoc.CreateNode(XmlNodeType.Element, "TOTALNOOFINVOICES", string.Empty);
                    // Index 1 under BLOCKBUYER is the BSUMMARY appended after its first child.
                    XmlNode newBSUMMARY_TOTALNOOFINVOICES = newBinvoice.ChildNodes[2].ChildNodes[1].AppendChild(element);

                    element = xmlDoc.CreateNode(XmlNodeType.Element, "TOTALAMOUNT", string.Empty);
                    XmlNode newBSUMMARY_TOTALAMOUNT = newBinvoice.ChildNodes[2].ChildNodes[1].AppendChild(element);

                    element = xmlDoc.CreateNode(XmlNodeType.Element, "TOTALVATAMOUNT", string.Empty);
                    XmlNode newBSUMMARY_TOTALVATAMOUNT = newBinvoice.ChildNodes[2].ChildNodes[1].AppendChild(element);

                    element = xmlDoc.CreateNode(XmlNodeType.Element, "TOTALAMOUNTPLUSVAT", string.Empty);
                    XmlNode newBSUMMARY_TOTALAMOUNTPLUSVAT = newBinvoice.ChildNodes[2].ChildNodes[1].AppendChild(element);

                    element = xmlDoc.CreateNode(XmlNodeType.Element, "ID", string.Empty);
                    element.InnerText = "Sender";
                    // Index 3 is TOTALAMOUNTPLUSVAT, the fourth totals element, which receives ID
                    // and REMARK.
                    XmlNode newBSUMMARY_TOTALAMOUNTPLUSVAT_ID = newBinvoice.ChildNodes[2].ChildNodes[1].ChildNodes[3].AppendChild(element);

                    element = xmlDoc.CreateNode(XmlNodeType.Element, "REMARK", string.Empty);
                    element.InnerText = "Â Â Â ";
                    XmlNode newBSUMMARY_TOTALAMOUNTPLUSVAT_REMARK = newBinvoice.ChildNodes[2].ChildNodes[1].ChildNodes[3].AppendChild(element);

                    // Compute the signature.
                    signedXml.ComputeSignature();

                    // Get the XML representation of the signature and save
                    // it to an XmlElement object.
                    XmlElement xmlDigitalSignature = signedXml.GetXml();

                    // The buyer Signature becomes the last child of BINVOICE, after B, the seller
                    // Signature and BLOCKBUYER.
                    XmlNode NewSender = newBinvoice.AppendChild(xmlDoc.ImportNode(xmlDigitalSignature, true));
                }

                return true;
            }
            catch
            {
                return false;
            }

        }
        /// <summary>
        /// Loads InputFile, signs it through the in-memory overload and saves to OutputFile; every
        /// exception, including the null-file checks thrown inside the try, ends in false.
        /// </summary>
        public static bool SignXml(X509Certificate2 card, string seller, string tax_file_number, string InputFile, string OutputFile, bool isnew_xml)
        {
            bool result = false;
            try
            {
                if (InputFile == null) throw new ArgumentNullException("Input file is required"); if (OutputFile == null) throw new ArgumentNullException("Output file is required");

                X509CertificateParser cp = new X509CertificateParser();
                X509Certificate[] chain = new X509Certificate[] { null };
                // Parsing the raw certificate with BouncyCastle means a certificate it cannot read
                // also leads to false.
                chain[0] = cp.ReadCertificate(card.RawData);

                // Upper-casing an empty string gives an empty string, so this branch runs only
                // when seller is empty or only whitespace; any other value shows the message and
                // returns false.
                if (seller.Trim().ToUpper() == string.Empty.Trim().ToUpper())
                {

                    CspParameters cspParameters = new CspParameters();
                    cspParameters.KeyContainerName = "XmlDSIG RSAKey";
                    RSACryptoServiceProvider rsaKey = new RSACryptoServiceProvider(cspParameters);
                    XmlDocument doc = new XmlDocument();
                    // PreserveWhitespace keeps whitespace nodes so the saved file keeps the exact
                    // text that was digested; it also means whitespace counts in ChildNodes
                    // indexes.
                    doc.PreserveWhitespace = true;
                    doc.Load(InputFile);
                    // The seller value passed here as the signer name is necessarily blank,
                    // because of the check above.
                    bool ch = SignXml(doc, card, isnew_xml, seller);
                    doc.Save(OutputFile);
                    result = true;
                }
                else
                {
                    GARRERIAMessageBox.ShowInfoMessage("you have to Sign by username in ERP the same as a last time!");
                    result = false;
                }
                return result;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// File form of SignBuyerXml: loads the file, signs the buyer block with an empty signer
        /// name, and saves to OutputFile only when in-memory signing reports success.
        /// </summary>
        public static bool SignBuyerXml(X509Certificate2 card, string InputFile, string OutputFile)
        {
            bool result = false;
            try
            {
                if (InputFile == null) throw new ArgumentNullException("Input file is required"); if (OutputFile == null) throw new ArgumentNullException("Output file is required");

                X509CertificateParser cp = new X509CertificateParser();
                X509Certificate[] chain = new X509Certificate[] { null };
                chain[0] = cp.ReadCertificate(card.RawData);


                string seller = string.Empty;

                CspParameters cspParameters = new CspParameters();
                cspParameters.KeyContainerName = "XmlDSIG RSAKey";
                RSACryptoServiceProvider rsaKey = new RSACryptoServiceProvider(cspParameters);
                XmlDocument doc = new XmlDocument();
                doc.PreserveWhitespace = true;
                doc.Load(InputFile);

                // A false result leaves OutputFile untouched.
                if (SignBuyerXml(doc, card, seller))
                {
                    doc.Save(OutputFile);
                    result = true;
                }
                else
                {
                    result = false;
                }
                return result;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Verifies each Signature element in the file and returns one flag per signature in
        /// document order; a file with no signatures yields a single false.
        /// </summary>
        public static bool[] VerifyXmlFile1(String Name)
        {
            // Check arguments.
            bool[] result = new bool[] { false };
            // A null path throws before any I/O; load and Base64 errors later are not caught and
            // reach the caller.
            if (Name == null)
                throw new ArgumentNullException("Name");

            // Create a new XML document.
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.PreserveWhitespace = true;
            // Load the passed XML file into the document. 
            xmlDocument.Load(Name);
            // Create a new SignedXml object and pass it
            // the XML document class.
            SignedXml signedXml = new SignedXml(xmlDocument);

            // Find the "Signature" node and create a new
            // XmlNodeList object.
            XmlNodeList nodeList = xmlDocument.GetElementsByTagName("Signature");
            // Signatures and certificates are paired by position, so the i-th Signature is checked
            // against the i-th X509Certificate element; this matches documents where each
            // signature embeds exactly one certificate.
            XmlNodeList nodecert = xmlDocument.GetElementsByTagName("X509Certificate");
            // Math.Max keeps the array at length 1 or more, so an empty file still returns one
            // false entry.
            result = new bool[Math.Max(nodeList.Count, 1)];
            int Index = 0;
            // Load the signature node.
            foreach (XmlElement xmlitem in nodeList)
            {

                // The element text is the Base64 DER certificate written by KeyInfoX509Data.
                X509Certificate2 pubKeyCert = new X509Certificate2(Convert.FromBase64String(nodecert[Index].InnerText));
                // The same SignedXml instance is reused; LoadXml replaces the signature loaded on
                // the previous pass.
                signedXml.LoadXml(xmlitem);
                // verifySignatureOnly false makes CheckSignature validate the certificate as well
                // as the signature value.
                result[Index] = signedXml.CheckSignature(pubKeyCert, false);
                Index = Index + 1;
            }
            // Check the signature and return the result.
            return result;
        }

        /// <summary>
        /// Signs an iTextSharp signature appearance in deferred mode: it reserves space, hashes the
        /// byte ranges, gets a CMS blob from SignMsg and closes the appearance with it; returns
        /// false when SignMsg yields nothing.
        /// </summary>
        public static bool SetSigCryptoFromX509(PdfSignatureAppearance sigAppearance, X509Certificate2 card, X509Certificate[] chain, bool _isCheck)
        {
            // The ADBE_PKCS7_SHA1 subfilter states that the SHA-1 digest of the signed byte ranges
            // is the content of the PKCS#7 object, which is why SignMsg is called non-detached
            // below.
            sigAppearance.CryptoDictionary = new PdfSignature(PdfName.ADOBE_PPKMS, PdfName.ADBE_PKCS7_SHA1)
            {
                Reason = sigAppearance.Reason,
                Location = sigAppearance.Location,
                Contact = sigAppearance.Contact,
                Date = new PdfDate(sigAppearance.SignDate)
            };

            Dictionary<PdfName, int> exc = new Dictionary<PdfName, int>();
            // Reserves 8192 * 2 + 2 = 16386 bytes for /Contents: 8192 signature bytes written as
            // 16384 hex characters plus the two angle brackets.
            exc.Add(PdfName.CONTENTS, 8192 * 2 + 2);
            // PreClose writes the document with the placeholder and has to come before
            // GetRangeStream, which exposes every byte except that placeholder.
            sigAppearance.PreClose(exc);
            // The PDF hash is always SHA-1 here, independent of the OID used inside the CMS.
            HashAlgorithm sha = new SHA1CryptoServiceProvider();

            Stream s = sigAppearance.GetRangeStream();
            byte[] data = new byte[8192];
            int read;
            // Reads the ranges in 8192-byte chunks; TransformBlock writes its output back into the
            // same buffer, which is then refilled.
            while ((read = s.Read(data, 0, 8192)) > 0)
            {
                int i1 = sha.TransformBlock(data, 0, read, data, 0);

            }
            s.Close();
            // A final block of zero bytes completes the hash, after which sha.Hash holds the
            // 20-byte SHA-1 digest.
            byte[] i2 = sha.TransformFinalBlock(data, 0, 0);
            data = new byte[0];

            // Non-detached, so the digest itself is embedded as the CMS content.
            byte[] encSignature = SignMsg(sha.Hash, card, false);

            // On a null or empty result the appearance is left unclosed and false is returned.
            if (encSignature != null)
                if (encSignature.Length > 0)
                {

                    // The signature is zero-padded to exactly the reserved 8192 bytes; a CMS blob
                    // longer than 8192 bytes makes Array.Copy throw.
                    byte[] paddedSig = new byte[8192];
                    Array.Copy(encSignature, 0, paddedSig, 0, encSignature.Length);

                    PdfDictionary dic = new PdfDictionary();
                    // Hex writing produces the 16384 characters that fill the reserved space.
                    dic.Put(PdfName.CONTENTS, new PdfString(paddedSig).SetHexWriting(true));
                    // Close writes the signature into the placeholder and finishes the stamper's
                    // output stream.
                    sigAppearance.Close(dic);
                    return true;

                }
            return false;

        }
        /// <summary>
        /// Hashes the appearance's byte ranges with SHA-1 and returns a detached CMS signature;
        /// unlike SetSigCryptoFromX509 it neither reserves space nor closes the appearance, so the
        /// caller must call PreClose before and Close after.
        /// </summary>
        public static byte[] SetSigCryptoFromX509Multi(PdfSignatureAppearance sigAppearance, X509Certificate2 card, X509Certificate[] chain, bool _isCheck)
        {
            HashAlgorithm sha = new SHA1CryptoServiceProvider();

            Stream s = sigAppearance.GetRangeStream();
            byte[] data = new byte[8192];
            int read;
            while ((read = s.Read(data, 0, 8192)) > 0)
            {
                int i1 = sha.TransformBlock(data, 0, read, data, 0);

            }
            byte[] i2 = sha.TransformFinalBlock(data, 0, 0);
            // Detached mode: the digest is signed but not embedded in the returned CMS.
            byte[] encSignature = GARRERIA.Base.Security.GARRERIACertificate.SignMsg(sha.Hash, card, true);
            return encSignature;
        }
        /// <summary>
        /// Wraps msg in a CMS/PKCS#7 SignedData signed by signerCert and returns its DER encoding,
        /// or an empty array when signing fails.
        /// </summary>
        public static byte[] SignMsg(Byte[] msg, X509Certificate2 signerCert, bool detached)
        {
            // Place message in a ContentInfo object.
            // This is required to build a SignedCms object.
            ContentInfo contentInfo = new ContentInfo(msg);

            // Instantiate SignedCms object with the ContentInfo above.
            // Has default SubjectIdentifierType IssuerAndSerialNumber.
            SignedCms signedCms = new SignedCms(contentInfo, detached);

            // Formulate a CmsSigner object for the signer.
            CmsSigner cmsSigner = new CmsSigner(SubjectIdentifierType.IssuerAndSerialNumber, signerCert);

            string myAlgorithm = signerCert.SignatureAlgorithm.FriendlyName;

            Byte[] result = new byte[0];
            try
            {
                // Uses the shared OID chosen by GetCertificate as the CMS digest algorithm; if
                // GetCertificate has not run, OID is still its initial empty string.
                cmsSigner.DigestAlgorithm = new Oid(OID);
                // WholeChain puts the signer's certificate chain into the CMS, so verifiers need
                // no separate copy.
                cmsSigner.IncludeOption = X509IncludeOption.WholeChain;
                // Sign the CMS/PKCS #7 message.
                signedCms.ComputeSignature(cmsSigner, true);
                // Encode is the last step, so any exception leaves result as the empty array set
                // above.
                result = signedCms.Encode();
            }
            catch (System.Exception)
            {
                // Any exception while signing returns the still-empty result array.
                try
                {
                    return result;
                }
                catch (CryptographicException)
                {
                    return new byte[0];
                }
            }
            return result;
        }
        /// <summary>
        /// Copies a string into a read-only SecureString character by character; an empty string
        /// gives an empty SecureString and null throws.
        /// </summary>
        public static System.Security.SecureString ConvertToSecureString(string password)
        {
            if (password == null)
                throw new ArgumentNullException("password");

            var securePassword = new SecureString();

            foreach (char c in password)
                securePassword.AppendChar(c);

            securePassword.MakeReadOnly();
            return securePassword;
        }

        #region [PDF Sign']
        /// <summary>
        /// Sets the sign date and the visible text: signer common name, labels from the settings
        /// and the time.
        /// </summary>
        private static void SignText(PdfSignatureAppearance appearance, IList<X509Certificate> chain, DateTime dtServer, SignSetting _signSetting)
        {
            appearance.SignDate = dtServer;
            // Takes the CN of the first chain certificate, upper-cased.
            string s = CertificateInfo.GetSubjectFields(chain[0]).GetField("CN").ToUpper();
            DateTime date = appearance.SignDate;
            // A non-empty SignatureValid adds a leading "Verify by Adobe:" line; eleven line
            // breaks separate the top text from the signer lines in both layouts.
            if (_signSetting.SignatureValid.Length > 0)
            {
                // ByTextSign and DateTextSign are concatenated into the format string, so braces
                // inside them would be read as placeholders; {2:d MMMM yyyy} receives a string,
                // whose format is ignored, so a time such as 14:05:09 prints as that text.
                appearance.Layer2Text = string.Format("Verify by Adobe: {0}\n\n\n\n\n\n\n\n\n\n\n" + _signSetting.ByTextSign + "\n" + _signSetting.DateTextSign + "\n{1}\n{2:d MMMM yyyy}", _signSetting.SignatureValid, s, dtServer.ToString("HH:mm:ss"));
            }
            else
            {
                // Same layout without the validation line; {1:d MMMM yyyy} receives the formatted
                // time string and prints it as is.
                appearance.Layer2Text = string.Format(_signSetting.ByTextSign + "\n\n\n\n\n\n\n\n\n\n\n" + _signSetting.DateTextSign + "\n{0}\n{1:d MMMM yyyy}", s, dtServer.ToString("HH:mm:ss"));
            }
            appearance.Layer2Font = _signSetting.FontSign;
        }
        /// <summary>
        /// Appearance text for a signature without a certificate: the signer name comes from the
        /// caller and is shown with the server time.
        /// </summary>
        private static void SignTextNoCert(PdfSignatureAppearance appearance, string s, DateTime dtServer)
        {
            // The Fonts folder is taken as a sibling of the Windows system folder.
            DirectoryInfo directory = Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.System));
            string systemroot = Path.Combine(directory.FullName, "Fonts");
            // Fonts are loaded with Identity-H encoding and marked for embedding.
            BaseFont fontTh = BaseFont.CreateFont(systemroot + "\\" + "Angsa.ttf", BaseFont.IDENTITY_H, true);
            BaseFont fontEn = BaseFont.CreateFont(systemroot + "\\" + "Tahoma.ttf", BaseFont.IDENTITY_H, true);
            appearance.SignDate = dtServer;
            DateTime date = appearance.SignDate;
            // The second argument is already a string, so the date format is ignored and only the
            // HH:mm:ss time appears.
            appearance.Layer2Text = string.Format("SIGNATURE BY: {0}\n\n{1:d MMMM yyyy HH:mm:ss}", s, dtServer.ToString("HH:mm:ss"));
            appearance.Layer2Font = new Font(fontEn);
        }
        /// <summary>
        /// Places the visible signature on _page, either in the given rectangle or, when none is
        /// given, in a default box whose height on the page depends on how many signatures the PDF
        /// already has.
        /// </summary>
        private static void SignAnyPage(PdfSignatureAppearance sappear, int _page, Rectangle _posAPP, int _totalSigned, PdfReader read)
        {
            int _totalPage = read.NumberOfPages;
            if (_posAPP == null)
            {
                float _sx = 36;
                float _sy = 36;
                float _ex = 36 + 110;
                float _ey = 36 + 80;
                // GetRight(130) is 130 points left of page 1's right edge; a 595-point-wide page
                // gives x from 465 to 575.
                _sx = read.GetPageSize(1).GetRight(130);
                // Each existing signature raises the box by 36 points, so 0 signatures put it at y
                // 0 and 2 signatures at y 72, 80 points tall.
                _sy = 36 * (_totalSigned / 1); //----> Auto Increase
                _ex = _sx + 110;
                _ey = _sy + 80;
                _posAPP = new Rectangle(_sx, _sy, _ex, _ey);
            }
            // A null field name lets iTextSharp create a new signature field.
            sappear.SetVisibleSignature(_posAPP, _page, null);
        }
        /// <summary>
        /// Argument checks run before any work; a certificate without a private key is rejected
        /// with a general Exception.
        /// </summary>
        protected static void CheckInputOutputAndCertificate(Stream input, Stream output, X509Certificate2 certificate)
        {
            if (input == null) { throw new ArgumentNullException("Input stream"); }
            if (output == null) { throw new ArgumentNullException("Output stream"); }
            if (certificate == null) { throw new ArgumentNullException("Certificate"); }
            if (!certificate.HasPrivateKey) { throw new Exception("Certificate does not contain a private key"); }
        }
        protected static void CheckInputOutputAndCertificate(byte[] input, X509Certificate2 certificate)
        {
            if (input == null) { throw new ArgumentNullException("Input stream"); }
            if (certificate == null) { throw new ArgumentNullException("Certificate"); }
            if (!certificate.HasPrivateKey) { throw new Exception("Certificate does not contain a private key"); }
        }
        /// <summary>
        /// Applies one certificate signature per entry in SignField; each pass re-reads the
        /// previous pass's output and appends a new revision, so earlier signatures stay intact;
        /// returns an empty array if any pass fails.
        /// </summary>
        public static byte[] SignFilePDF(byte[] input, X509Certificate2 certificate, SignSetting signSetting, DateTime dtServer, GARRERIAMain ftsmain)
        {
            CheckInputOutputAndCertificate(input, certificate);
            PdfReader reader = null;
            // The wait dialog is hidden before signing begins.
            ftsmain.WaitDialogHide();
            try
            {
                X509CertificateParser cp = new X509CertificateParser();
                X509Certificate[] chain = new X509Certificate[] { null };
                chain[0] = cp.ReadCertificate(certificate.RawData);
                PdfStamper st = null;
                MemoryStream msimg = null;
                // Once a pass fails, _isCheck turns false, the remaining fields are skipped and an
                // empty array is returned.
                bool _isCheck = true;

                for (int i = 0; i < signSetting.Manager.SignField.Count; i++)
                {
                    if (_isCheck)
                    {
                        // The first pass reads the caller's bytes; each later pass reads the bytes
                        // just produced and writes into a fresh stream.
                        if (msimg == null)
                        {
                            msimg = new MemoryStream();
                            reader = new PdfReader(input);
                        }
                        else
                        {
                            reader = new PdfReader(msimg.ToArray());
                            msimg = new MemoryStream();
                        }

                        // Append mode (last argument true) adds an incremental update; '\0' keeps
                        // the PDF version and a null temp file keeps everything in memory.
                        st = PdfStamper.CreateSignature(reader, msimg, '\0', null, true);

                        PdfSignatureAppearance sap = st.SignatureAppearance;

                        sap.Acro6Layers = false; // ถ้าเป็น false จะใส่ ตรา 

                        if (signSetting.ESignIcon != null)
                        {
                            iTextSharp.text.Image img = iTextSharp.text.Image.GetInstance(signSetting.ESignIcon);
                            sap.Image = img;
                        }

                        Rectangle rctAP = signSetting.Manager.SignField[i].position.GetRectangle(signSetting.Manager.SignField[i].position.Top, signSetting.Manager.SignField[i].position.Bottom);
                        // The signature count comes from the reader for this pass, so it includes
                        // signatures added by earlier passes.
                        SignAnyPage(sap, signSetting.Manager.SignField[i].page, rctAP, reader.AcroFields.GetSignatureNames().Count, reader);
                        // The text has to be set before SetSigCryptoFromX509, whose PreClose
                        // renders the appearance.
                        SignText(sap, chain, dtServer, signSetting);
                        _isCheck = SetSigCryptoFromX509(sap, certificate, chain, true);
                    }
                }

                if (_isCheck)
                {
                    // An empty SignField list skips the loop, leaving msimg null, so this line
                    // throws.
                    return msimg.ToArray();
                }
                else
                {
                    return new byte[0];
                }
            }
            finally
            {
                // Only the reader from the last pass is closed here.
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Signs with the certificate's RSA key through iTextSharp's MakeSignature, using SHA-256
        /// and CMS, inside a single stamper in append mode.
        /// </summary>
        public static byte[] SignFilePdfByHSM(byte[] input, X509Certificate2 certificate, SignSetting signSetting, DateTime dtServer)
        {
            PdfReader reader = null;
            try
            {
                using (System.IO.MemoryStream os = new System.IO.MemoryStream())
                {

                    reader = new PdfReader(input);

                    using (PdfStamper stamper = PdfStamper.CreateSignature(reader, os, '\0', null, true))
                    {
                        var cp = new X509CertificateParser();
                        X509Certificate[] chain = new X509Certificate[] { null };
                        chain[0] = cp.ReadCertificate(certificate.RawData);

                        PdfSignatureAppearance sap = stamper.SignatureAppearance;

                        sap.Acro6Layers = false; // ถ้าเป็น false จะใส่ ตรา 

                        if (signSetting.ESignIcon != null)
                        {
                            sap.Image = iTextSharp.text.Image.GetInstance(signSetting.ESignIcon);
                        }

                        for (int i = 0; i < signSetting.Manager.SignField.Count; i++)
                        {
                            Rectangle rctAP = signSetting.Manager.SignField[i].position.GetRectangle(signSetting.Manager.SignField[i].position.Top, signSetting.Manager.SignField[i].position.Bottom);
                            SignAnyPage(sap, signSetting.Manager.SignField[i].page, rctAP, reader.AcroFields.GetSignatureNames().Count, reader);

                            // GetRsaKeyPair exports the private RSA parameters, so the key must
                            // allow export.
                            var privateKey = certificate.GetRSAPrivateKey();
                            // The hash is SHA-256 regardless of the shared OID.
                            IExternalSignature pks = new PrivateKeySignature(DotNetUtilities.GetRsaKeyPair(privateKey).Private, "SHA-256");
                            // An estimated size of 0 lets iTextSharp choose the space reserved for
                            // the signature; no CRL, OCSP or timestamp is added.
                            MakeSignature.SignDetached(sap, pks, chain, null, null, null, 0, CryptoStandard.CMS);
                        }

                        SignText(sap, chain, dtServer, signSetting);
                        // The stamper is closed before ToArray so the stream holds the complete
                        // output; the finally block closes the reader again.
                        stamper.Close();
                        reader.Close();
                        return os.ToArray();
                    }

                }

            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }


        /// <summary>
        /// Stamps a fingerprint image and signer text through a signature appearance without
        /// computing a certificate signature.
        /// </summary>
        public static byte[] SignFilePdfFinger(byte[] input, SignSetting signSetting, byte[] imgFinger, string SignedBy, DateTime dtServer)
        {
            PdfReader reader = null;
            try
            {
                using (System.IO.MemoryStream os = new System.IO.MemoryStream())
                {

                    reader = new PdfReader(input);

                    using (PdfStamper stamper = PdfStamper.CreateSignature(reader, os, '\0', null, true))
                    {

                        PdfSignatureAppearance sap = stamper.SignatureAppearance;

                        sap.Acro6Layers = false; // ถ้าเป็น false จะใส่ ตรา 

                        // A null image leaves the appearance with text only.
                        if (imgFinger != null)
                        {
                            sap.Image = iTextSharp.text.Image.GetInstance(imgFinger);
                        }

                        Rectangle rctAP = signSetting.Employee.FieldPostion.position.GetRectangle(signSetting.Employee.FieldPostion.position.Top, signSetting.Employee.FieldPostion.position.Bottom);

                        // The signer name and server time come straight from the caller.
                        SignTextNoCert(sap, SignedBy, dtServer);
                        stamper.Close();
                        reader.Close();
                        return os.ToArray();
                    }

                }

            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }
        #endregion
    }
}
