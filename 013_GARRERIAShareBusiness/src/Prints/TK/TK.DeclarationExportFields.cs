using System.Collections.Generic;

namespace GARRERIA.ShareBusiness.Prints.TK
{
    // Fields of the registration declaration that the invoice export (002 PrintsExport.21) fills;
    // strings start empty, lists null, as in the other pieces.
    public partial class TTChung
    {
        public string TNDDPLuat { get; set; } = string.Empty;
        public string DTDDPLuat { get; set; } = string.Empty;
        public string CCCDan { get; set; } = string.Empty;
        public string SHChieu { get; set; } = string.Empty;
        public string NSDDPLuat { get; set; } = string.Empty;
        public string GTinh { get; set; } = string.Empty;
    }

    public partial class BRAVIRIADon
    {
        public string CMTMTRenbevan { get; set; } = string.Empty;
    }

    public partial class HTGDLHDDT
    {
        public string CQXLTSCong { get; set; } = string.Empty;
    }

    public partial class LHDSDung
    {
        public string HDGTGTTHBLai { get; set; } = string.Empty;
        public string HDBHTHBLai { get; set; } = string.Empty;
        public string HDTMai { get; set; } = string.Empty;
        public string HDNCCNN { get; set; } = string.Empty;
    }

    public partial class NDTKhai
    {
        public List<TCGP> TTTCGP { get; set; }
        public List<TCTN> TTTCTN { get; set; }
        public List<TNSDung> TTTNSDung { get; set; }
        public List<DVHTPT> TTDVHTPT { get; set; }
    }
}
