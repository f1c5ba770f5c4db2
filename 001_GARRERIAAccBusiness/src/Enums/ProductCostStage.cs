namespace GARRERIA.AccBusiness.Enums
{
    /// <summary>
    /// The steps of the product cost wizard (FrmProductCost), in the order it walks them.
    /// </summary>
    public enum ProductCostStage
    {
        SelectJob,
        BeginningQuantity,
        BeginningAmount,
        FinishedQuantity,
        Expense,
        ExpenseDecrease,
        PreviousStageExpense,
        EndingQuantity,
        EndingAmount,
        CalculatePrice,
        ApplyToProduct
    }
}
