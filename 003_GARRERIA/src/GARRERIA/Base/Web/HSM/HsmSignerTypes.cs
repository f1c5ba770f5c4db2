namespace GARRERIA.Base.Web.HSM
{
    /// <summary>Digest HsmRsaSignature signs with; the member names are the names it reports to the signature container.</summary>
    public enum Pkcs11InteropHashAlgorithm
    {
        SHA1,
        SHA256,
        SHA384,
        SHA512
    }

    /// <summary>Signs a DER DigestInfo with the key held in the HSM (PKCS#1 v1.5 padding and the raw RSA operation only).</summary>
    public interface IByteSigner
    {
        byte[] Sign(byte[] data);
    }
}
