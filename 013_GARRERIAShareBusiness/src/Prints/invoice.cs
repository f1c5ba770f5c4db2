using System;
using System.Xml.Serialization;

namespace GARRERIA.ShareBusiness.Prints
{
    /// <summary>
    /// Root element of the invoice XML the print layouts read (PrintsExport.CreateXML): one
    /// InvoiceData. The e-invoice service's document is the other invoice, ShareBusiness.POS.invoice.
    /// </summary>
    [Serializable]
    [XmlRoot("invoice")]
    public class invoice
    {
        public InvoiceDataObject InvoiceData { get; set; }
    }
}
