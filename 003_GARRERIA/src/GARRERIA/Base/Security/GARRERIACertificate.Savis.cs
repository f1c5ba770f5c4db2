using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using GARRERIA.Base.Systems;
using iTextSharp.text.pdf;
using Org.BouncyCastle.Security;

namespace GARRERIA.Base.Security
{
    public partial class GARRERIACertificate
    {
        /// <summary>The last answer of the signing server (empty when it was not reached).</summary>
        public static string message = string.Empty;

        /// <summary>
        /// Signs inputFile into outputFile with the signing server (Savis, TT78 XML) at url for the
        /// account userSign. The server is an outside host and is not reached from here: nothing is
        /// sent and the document stays unsigned (false).
        /// </summary>
        public static bool SignSavisTT78(GARRERIAMain ftsmain, string userSign, string url, string prKey, string inputFile, string outputFile,
            string prDetailNameEn, string xmlType, string tagName, string signType)
        {
            message = string.Empty;
            return false;
        }

        /// <summary>
        /// Signs inputFile into outputFile with the signing server (token from tokenUrl, signature
        /// from signUrl). The server is an outside host and is not reached: nothing is sent and the
        /// document stays unsigned (false).
        /// </summary>
        public static bool SignSavis(GARRERIAMain ftsmain, string tokenUrl, string userSign, string passwordSign, string signUrl, string prKey,
            string inputFile, string keyCert, string name, string outputFile, string prDetailNameEn, string xmlType, string tagName)
        {
            message = string.Empty;
            return false;
        }

        /// <summary>
        /// The name on the signing account's certificate, as the signing server reports it. The
        /// server is an outside host and is not reached: this throws.
        /// </summary>
        public static string GetCertName(GARRERIAMain ftsmain, string tokenUrl, string userSign, string passwordSign, string signUrl, string id,
            string inputFile, string keyCert, string outputFile, string xmlFile, string xmlType, string tagName)
        {
            throw new InvalidOperationException(signUrl);
        }

        /// <summary>
        /// Signs the PDF inputFile with the certificate's private key into outputFile (a
        /// Windows-certificate signature over the whole file). True when the file was written.
        /// </summary>
        public static bool SignHashed(X509Certificate2 certificate, string inputFile, string outputFile)
        {
            RSA rsa = certificate.GetRSAPrivateKey();
            var keyPair = DotNetUtilities.GetRsaKeyPair(rsa);
            var chain = new Org.BouncyCastle.X509.X509Certificate[] { DotNetUtilities.FromX509Certificate(certificate) };
            PdfReader reader = new PdfReader(inputFile);
            using (FileStream output = new FileStream(outputFile, FileMode.Create, FileAccess.Write))
            {
                PdfStamper stamper = PdfStamper.CreateSignature(reader, output, '\0');
                stamper.SignatureAppearance.SetCrypto(keyPair.Private, chain, null, PdfSignatureAppearance.WincerSigned);
                stamper.Close();
            }
            reader.Close();
            return true;
        }
    }
}
