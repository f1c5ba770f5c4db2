namespace GARRERIA.ShareBusiness.Prints.TK
{
    /// <summary>
    /// One row of the list of organizations granted a certificate (TTTCGP): number, name, tax code, validity dates and note.
    /// </summary>
    public class TCGP
    {
        public short STT { get; set; }
        public string TTCGP { get; set; } = string.Empty;
        public string MSTTCGP { get; set; } = string.Empty;
        public string TNgay { get; set; } = string.Empty;
        public string DNgay { get; set; } = string.Empty;
        public string GChu { get; set; } = string.Empty;

        public TCGP Copy()
        {
            return (TCGP)this.MemberwiseClone();
        }
    }

    /// <summary>
    /// One row of the list of organizations receiving data (TTTCTN): number, name, tax code, validity dates and note.
    /// </summary>
    public class TCTN
    {
        public short STT { get; set; }
        public string TTCTN { get; set; } = string.Empty;
        public string MSTTCTN { get; set; } = string.Empty;
        public string TNgay { get; set; } = string.Empty;
        public string DNgay { get; set; } = string.Empty;
        public string GChu { get; set; } = string.Empty;

        public TCTN Copy()
        {
            return (TCTN)this.MemberwiseClone();
        }
    }

    /// <summary>
    /// One row of the list of certificates in use by an organization (TTTNSDung): number, name, tax code, serial, validity dates and note.
    /// </summary>
    public class TNSDung
    {
        public short STT { get; set; }
        public string TTCGP { get; set; } = string.Empty;
        public string MSTTCGP { get; set; } = string.Empty;
        public string Seri { get; set; } = string.Empty;
        public string TNgay { get; set; } = string.Empty;
        public string DNgay { get; set; } = string.Empty;
        public string GChu { get; set; } = string.Empty;

        public TNSDung Copy()
        {
            return (TNSDung)this.MemberwiseClone();
        }
    }

    /// <summary>
    /// One row of the list of transmission service providers (TTDVHTPT): number, name, tax code, validity dates and note.
    /// </summary>
    public class DVHTPT
    {
        public short STT { get; set; }
        public string TDVHTPT { get; set; } = string.Empty;
        public string MSTDVHTPT { get; set; } = string.Empty;
        public string TNgay { get; set; } = string.Empty;
        public string DNgay { get; set; } = string.Empty;
        public string GChu { get; set; } = string.Empty;

        public DVHTPT Copy()
        {
            return (DVHTPT)this.MemberwiseClone();
        }
    }
}
