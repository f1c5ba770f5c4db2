/*
 * Root type for XML serialization of an invoice document; it maps to a non-nullable element named
 * invoice that holds one invoiceData child.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using GARRERIA.ShareBusiness.Prints;
namespace GARRERIA.ShareBusiness.POS
{
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlRootAttribute("invoice", Namespace="http://invoice.example/2018/invoicexml/v1", IsNullable=false)]
public class invoice {
    
    private invoiceData invoiceDataField;
    
    public invoiceData invoiceData {
        get {
            return this.invoiceDataField;
        }
        set {
            this.invoiceDataField = value;
        }
    }
    /// <summary>
    /// Tạo bản sao của đối tượng
    /// </summary>
    public invoice Copy()
    {
      // Shallow copy: the clone shares the same invoiceData object.
      return (invoice)MemberwiseClone();
    }
}
}
