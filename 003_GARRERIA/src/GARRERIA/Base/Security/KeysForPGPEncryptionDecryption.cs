using System;
using System.IO;
using Org.BouncyCastle.Bcpg;
using Org.BouncyCastle.Bcpg.OpenPgp;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Security;

namespace GARRERIA.Base.Security
{
    /// <summary>The PGP key pair of FrmPGP (BouncyCastle OpenPGP).</summary>
    internal static class KeysForPGPEncryptionDecryption
    {
        /// <summary>
        /// Makes an RSA key pair for identity, the secret key protected by passPhrase, and writes
        /// both ASCII-armored into folder + publicKeyFile and folder + privateKeyFile.
        /// </summary>
        public static void GenerateKey(string identity, string passPhrase, string folder, string publicKeyFile, string privateKeyFile)
        {
            SecureRandom random = new SecureRandom();
            RsaKeyPairGenerator generator = new RsaKeyPairGenerator();
            generator.Init(new RsaKeyGenerationParameters(BigInteger.ValueOf(0x10001), random, 2048, 12));
            AsymmetricCipherKeyPair pair = generator.GenerateKeyPair();

            PgpSecretKey secretKey = new PgpSecretKey(PgpSignature.DefaultCertification, PublicKeyAlgorithmTag.RsaGeneral,
                pair.Public, pair.Private, DateTime.UtcNow, identity, SymmetricKeyAlgorithmTag.Aes256,
                (passPhrase ?? string.Empty).ToCharArray(), null, null, random);

            using (Stream file = File.Create(folder + privateKeyFile))
            using (ArmoredOutputStream armored = new ArmoredOutputStream(file))
                secretKey.Encode(armored);

            using (Stream file = File.Create(folder + publicKeyFile))
            using (ArmoredOutputStream armored = new ArmoredOutputStream(file))
                secretKey.PublicKey.Encode(armored);
        }
    }
}
