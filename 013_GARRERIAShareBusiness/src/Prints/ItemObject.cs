namespace GARRERIA.ShareBusiness.Prints
{
    /// <summary>
    /// One line of an invoice as the print layouts read it.
    /// </summary>
    public class ItemObject
    {
        public int List_Order { get; set; }
        public decimal Amount { get; set; }
        public decimal Amount_Orig { get; set; }
        public string Item_Id { get; set; }
        public string Item_Name { get; set; }
        public decimal Quantity { get; set; }
        public string Unit_Id { get; set; }
        public decimal Unit_Price { get; set; }
        public decimal Quantity_Wh { get; set; }
        public string Unit_Id_Wh { get; set; }
    }
}
