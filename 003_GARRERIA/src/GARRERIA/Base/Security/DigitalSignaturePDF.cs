/*
 * Signs a PDF with a key from a PKCS#12 store and writes the signed copy to a new file.
 * DigiSignPdf loads the store, picks the key alias, opens the source with PdfReader and sets
 * reason, location and an optional visible box through PdfStamper.CreateSignature. It then builds
 * the certificate chain and applies a detached CMS signature.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.parser;
using iTextSharp.text.pdf.security;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.X509;
using System.IO;

namespace GARRERIA.Base.Security
{
    public class DigitalSignaturePDF
    {
        public DigitalSignaturePDF()
        {
        }

        public void DigiSignPdf(string sourceDocument, string destinationPath, Stream privateKeyStream,
        string keyPassword, string reason, string location, bool isVisibleSignature)
        {
            var pk12 = new Pkcs12Store(privateKeyStream, keyPassword.ToCharArray());
            // The caller's stream is disposed here, so the caller cannot reuse it after this call.
            privateKeyStream.Dispose();

            var alias = "";

            // The first alias that holds a private key is used, and any later key entries are
            // ignored; the chain read below comes from the same alias.
            foreach (string aliasOnKeyStore in pk12.Aliases)
            {
                if (pk12.IsKeyEntry(aliasOnKeyStore))
                {
                    alias = aliasOnKeyStore;
                    break;
                }
            }

            var privateKey = pk12.GetKey(alias).Key;

            var pdfReader = new PdfReader(sourceDocument);

            // Create truncates any existing file at this path, so no trailing bytes remain
            // past the new output.
            using (var output = new FileStream(destinationPath, FileMode.Create, FileAccess.Write))
            {
                // Passing '\0' as the version keeps the source document's PDF version.
                using (var stamper = PdfStamper.CreateSignature(pdfReader, output, '\0'))
                {
                    var appearance = stamper.SignatureAppearance;
                    appearance.Reason = reason;
                    appearance.Location = location;

                    if (isVisibleSignature)
                    {
                        // The corners are (100,100) and (300,200), which gives a box 200 wide and
                        // 100 high on the last page, since NumberOfPages is also the last page's
                        // number.
                        appearance.SetVisibleSignature(new Rectangle(100, 100, 300, 200),
                            pdfReader.NumberOfPages, "");
                    }

                    var chain = pk12.GetCertificateChain(alias);
                    // The store returns certificate entries, so each one is unwrapped into the
                    // plain certificate array that SignDetached expects.
                    var certificateChain = new X509Certificate[chain.Length];

                    for (var i = 0; i < chain.Length; i++)
                    {
                        certificateChain[i] = chain[i].Certificate;
                    }

                    IExternalSignature signatureExternal = new PrivateKeySignature(privateKey, "GARRERIA-SHA256");

                    // No CRL, OCSP or timestamp client is supplied, and an estimated size of 0
                    // lets iText choose the space it reserves for the signature.
                    MakeSignature.SignDetached(appearance, signatureExternal, certificateChain, null, null,
                        null, 0, CryptoStandard.CMS);

                    stamper.Close();
                }
            }

            pdfReader.Close();
            pdfReader.Dispose();
        }
    }
}
