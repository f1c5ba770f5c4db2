using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools.Design;
using GARRERIA.Base.DataAccess;

namespace GARRERIA.ShareBusiness.Cost
{
    /// <summary>
    /// Price kinds used in cost tables: fuel oil and diesel oil.
    /// </summary>
    public enum TypeFuelPrice
    {
        FO_PRICE,
        DO_PRICE
    }
}
