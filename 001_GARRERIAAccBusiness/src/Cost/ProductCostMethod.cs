namespace GARRERIA.AccBusiness.Cost
{
    public enum ProductCostMethod
    {
        /// <summary>
        /// Simple is zero and is therefore the default value.
        /// </summary>
        Simple=0,
        Ratio=1       
        // The name CtrlProductCost uses for the method whose with/without-quantity choice it shows
        // (CA_Product_Cost.CalculateProductCost reads that choice only for Ratio).
        ,Default=Ratio
    }
}
