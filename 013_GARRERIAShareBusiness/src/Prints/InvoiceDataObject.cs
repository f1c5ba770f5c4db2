using System.Collections.Generic;

namespace GARRERIA.ShareBusiness.Prints
{
    /// <summary>
    /// An invoice as the print layouts read it: header, seller, buyer, lines and taxes.
    /// </summary>
    public class InvoiceDataObject
    {
        public string String_Total_Amount { get; set; }
        public string Driver_Name { get; set; }
        public bool Is_Edit { get; set; }
        public bool Is_Rep { get; set; }
        public bool Is_Background { get; set; }
        public bool Is_Logo { get; set; }
        public BuyerObject Buyer { get; set; }
        public string Comment_Edit { get; set; }
        public string Comment_Rep { get; set; }
        public string Comments { get; set; }
        public string Convert_Date { get; set; }
        public string Converter_Name { get; set; }
        public bool Is_Cancel { get; set; }
        public bool Is_Convert { get; set; }
        public bool Is_Del { get; set; }
        public bool Is_Ini { get; set; }
        public bool Is_Phathanh { get; set; }
        public List<ItemObject> Item { get; set; }
        public List<ItemVBObject> ItemVB { get; set; }
        public string Prints_Id { get; set; }
        public NorroNiabject Seller { get; set; }
        public string Sign_Date { get; set; }
        public string Sign_Name { get; set; }
        public string String_Sign_Date { get; set; }
        public string String_Vat_Tran_Date { get; set; }
        public string String_Vat_Tran_Date2 { get; set; }
        public List<TaxObject> Tax { get; set; }
        public string Template_Prints { get; set; }
        public string Vat_Tran_Date { get; set; }
        public string Vat_Tran_No { get; set; }
        public string Vat_Tran_Serie { get; set; }
        public string Vehicle_ID { get; set; }
        public string Verification_code { get; set; }
        public string totalAmount { get; set; }
        public string totalAmountGasWithVAT { get; set; }
        public string totalAmountGasWithoutVAT { get; set; }
        public string totalAmountShell { get; set; }
        public string Prints_Form { get; set; }
    }
}
