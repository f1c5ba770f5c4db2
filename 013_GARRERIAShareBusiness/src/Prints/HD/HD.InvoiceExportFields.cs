using System.Collections.Generic;

namespace GARRERIA.ShareBusiness.Prints.HD
{
    // Fields of the invoice that the invoice export (002 PrintsExport.11) fills; strings start
    // empty, lists null, as in the other pieces.
    public partial class NMua
    {
        public string MDVQHNSach { get; set; } = string.Empty;
        public string CCCDan { get; set; } = string.Empty;
        public string SHChieu { get; set; } = string.Empty;
    }

    public partial class NBan
    {
        public string MCHang { get; set; } = string.Empty;
        public string TCHang { get; set; } = string.Empty;
    }

    public partial class HHDVu
    {
        public List<TTin> TTHHDTrung { get; set; }
    }

    public partial class TTin
    {
        public string LHHDTrung { get; set; } = string.Empty;
    }
}
