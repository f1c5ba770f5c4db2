/*
 * Numbered codes for how a cost is applied, starting at one.
 */
namespace GARRERIA.AccBusiness.Cost
{
	public enum CostApplicationMethod
	{
	    ByTransfer=1,
		ByAccount=2,
		ByRatio=3,
		ByItemRatio=4,
		ByItem=5,
		ByTPOrder=6
	}
}
