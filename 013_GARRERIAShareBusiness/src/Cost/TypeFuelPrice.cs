/*
 * Enumerates two fuel price kinds: FO_PRICE (0) and DO_PRICE (1).
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.Cost
{
    public enum TypeFuelPrice
    {
        FO_PRICE,
        DO_PRICE
    }
}
