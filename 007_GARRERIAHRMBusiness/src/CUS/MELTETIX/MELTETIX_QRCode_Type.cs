/*
 * Builds dropdown items for two QR code types with localized captions, and builds the text stored
 * in a QR code by putting a header chosen by type in front of a value. The same two constants are
 * the item keys in GetQRCodeType and the values that GetTextQRCode compares against, so a key
 * taken from that list selects its matching header.
 */
using System;
using System.Collections.Generic;

using GARRERIA.Base.Systems;
namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
    public static class MELTETIX_QRCode_Type
    {
        public const string SPS = "SPS";
        public const string SRO = "SRO";
        public static List<GARRERIA.Base.Classes.ItemCombobox> GetQRCodeType(GARRERIAMain ftsmain)
        {
           
            var retulst = new List<GARRERIA.Base.Classes.ItemCombobox>()
            {
                new GARRERIA.Base.Classes.ItemCombobox(SPS, ftsmain.ResourceManager.GetLocalizedText("_customer_qrcode_production_symbol", "Ký hiệu lệnh sản xuất")),
                new GARRERIA.Base.Classes.ItemCombobox(SRO, ftsmain.ResourceManager.GetLocalizedText("_customer_qrcode_run_bom_symbol", "Ký hiệu quy trình chạy hàng")),               
            };
            return retulst;
        }

        public static string GetTextQRCode(string typeQR, string value)
        {
            var textOutput = String.Empty;
            if (typeQR == SPS)
            {
                // Example: for SPS the result is the order-number header, then the separator
                // constant, then the value.
                textOutput = GARRERIA.Base.Systems.AppConstant.DXQRCODE_HEADER_ORDER_NO + GARRERIA.Base.Systems.AppConstant.DXQRCODE_SPACE + value;
            }
            else if (typeQR == SRO)
            {
                textOutput = GARRERIA.Base.Systems.AppConstant.DXQRCODE_HEADER_SERIES + GARRERIA.Base.Systems.AppConstant.DXQRCODE_SPACE + value;
            }
            // Any other type, including null, matches neither branch and returns an empty string
            // instead of the bare value.
            return textOutput;
        }
    }
}
