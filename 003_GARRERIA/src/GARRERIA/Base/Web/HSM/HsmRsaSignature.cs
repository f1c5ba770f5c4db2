/*
 * Produces RSA signatures for iTextSharp PDF signing by hashing the message locally with
 * BouncyCastle and passing a DER-encoded DigestInfo to an injected byte signer. The constructor
 * turns the hash name into an enum value once. Sign then picks the matching digest and object
 * identifier from that value. GetHashAlgorithm reports the same enum name, so the reported
 * algorithm matches the hash actually used.
 */
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Digests;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Security;
using System;
using Org.BouncyCastle.Asn1.Pkcs;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Crypto.Encodings;
using Org.BouncyCastle.Asn1.Sec;
using Org.BouncyCastle.Crypto.Signers;

namespace GARRERIA.Base.Web.HSM
{
    public class HsmRsaSignature : iTextSharp.text.pdf.security.IExternalSignature
    {

        private readonly IByteSigner byteSigner;
        private readonly string algHash;
        /// <summary>
        /// Starts as SHA256, and an algHash value the constructor does not recognise leaves it at
        /// SHA256.
        /// </summary>
        private Pkcs11InteropHashAlgorithm hashAlgorithm = Pkcs11InteropHashAlgorithm.SHA256;

        public HsmRsaSignature(IByteSigner byteSigner, string algHash)
        {
            this.byteSigner = byteSigner;
            this.algHash = algHash;
            // Matching ignores case and accepts names with or without a hyphen, so "SHA-384" and
            // "sha384" both select SHA384; a null algHash throws when ToLower is called.
            if (algHash.ToLower().Equals("sha1") || algHash.ToLower().Equals("sha-1"))
            {
                hashAlgorithm = (Pkcs11InteropHashAlgorithm.SHA1);
            }
            else if (algHash.ToLower().Equals("sha256") || algHash.ToLower().Equals("sha-256"))
            {
                hashAlgorithm = (Pkcs11InteropHashAlgorithm.SHA256);
            }
            else if (algHash.ToLower().Equals("sha384") || algHash.ToLower().Equals("sha-384"))
            {
                hashAlgorithm = (Pkcs11InteropHashAlgorithm.SHA384);
            }
            else if (algHash.ToLower().Equals("sha512") || algHash.ToLower().Equals("sha-512"))
            {
                hashAlgorithm = (Pkcs11InteropHashAlgorithm.SHA512);
            }
        }

        public string GetHashAlgorithm()
        {
            // Returns the enum member's name, for example "SHA256", not the original algHash text.
            return hashAlgorithm.ToString();
        }

        public string GetEncryptionAlgorithm()
        {
            return "RSA";
        }

        private byte[] DigestAlgorithm(IDigest messageDigest, byte[] buffer)
        {
            if (messageDigest == null)
            {
                throw new ArgumentNullException("messageDigest");
            }
            if (buffer == null)
            {
                throw new ArgumentNullException("buffer");
            }
            // The output buffer is sized from the digest, for example 32 bytes for SHA-256. Reset
            // clears any earlier state before the whole buffer is hashed.
            byte[] digestValue = new byte[messageDigest.GetDigestSize()];
            messageDigest.Reset();
            messageDigest.BlockUpdate(buffer, 0, buffer.Length);
            var result = messageDigest.DoFinal(digestValue, 0);

            return digestValue;

        }
        /// <summary>
        /// Builds the ASN.1 DigestInfo (algorithm identifier with NULL parameters, then the
        /// digest), which is the structure PKCS#1 v1.5 signing pads before the RSA operation.
        /// </summary>
        private byte[] CreateDigestInfo(byte[] digest, string digestOid)
        {
            DerObjectIdentifier algOID = new DerObjectIdentifier(digestOid);

            AlgorithmIdentifier algId = new AlgorithmIdentifier(algOID, DerNull.Instance);

            DigestInfo digestInfo = new DigestInfo(algId, digest);

            return digestInfo.GetDerEncoded();

        }
        public byte[] Sign(byte[] message)
        {
            byte[] digestAlgoritmData = new byte[0];
            byte[] digestInfo = new byte[0];

            switch (hashAlgorithm)
            {
                // Each case pairs a digest with its standard object identifier for SHA-1, SHA-256,
                // SHA-384 or SHA-512.
                case Pkcs11InteropHashAlgorithm.SHA1:
                    digestAlgoritmData = DigestAlgorithm(new Sha1Digest(), message);
                    digestInfo = CreateDigestInfo(digestAlgoritmData, "1.3.14.3.2.26");
                    break;
                case Pkcs11InteropHashAlgorithm.SHA256:
                    digestAlgoritmData = DigestAlgorithm(new Sha256Digest(), message);
                    digestInfo = CreateDigestInfo(digestAlgoritmData, "2.16.840.1.101.3.4.2.1");
                    break;
                case Pkcs11InteropHashAlgorithm.SHA384:
                    digestAlgoritmData = DigestAlgorithm(new Sha384Digest(), message);
                    digestInfo = CreateDigestInfo(digestAlgoritmData, "2.16.840.1.101.3.4.2.2");
                    break;
                case Pkcs11InteropHashAlgorithm.SHA512:
                    digestAlgoritmData = DigestAlgorithm(new Sha512Digest(), message);
                    digestInfo = CreateDigestInfo(digestAlgoritmData, "2.16.840.1.101.3.4.2.3");
                    break;
            }

            // The signer receives the encoded DigestInfo rather than the message, because the
            // hashing has already been done here.
            return byteSigner.Sign(digestInfo);
        }

    }
}
