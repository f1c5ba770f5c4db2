namespace GARRERIA.ShareBusiness.Prints
{
    /// <summary>
    /// One line of a stock delivery note as the print layouts read it.
    /// </summary>
    public class ItemVBObject
    {
        public int List_Order { get; set; }
        public decimal Amount { get; set; }
        public decimal Amount_Orig { get; set; }
        public string Item_Id { get; set; }
        public string Item_Name { get; set; }
        public decimal Quantity_Balance { get; set; }
        public decimal Quantity_Issue { get; set; }
        public decimal Quantity_Receipt { get; set; }
        public string Unit_Id { get; set; }
        public decimal Unit_Price { get; set; }
        public string Unit_Id_Wh { get; set; }
    }
}
