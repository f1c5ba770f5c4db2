namespace GARRERIA.AccBusiness.Cost
{
    public enum ProductCostMethod
    {
        /// <summary>
        /// Simple is zero and is therefore the default value.
        /// </summary>
        Simple=0,
        Ratio=1       
    }
}
