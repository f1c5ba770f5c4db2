/*
 * Declares an empty class that has only a parameterless constructor.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.ASSET_V2
{
    public class Dm_Assets_Statistics
    {
        public Dm_Assets_Statistics()
        {           
        }
    }
}
