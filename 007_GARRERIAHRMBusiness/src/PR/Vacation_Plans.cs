/*
 * Declares Vacation_Plans as an ObjectBase subclass that adds no members of its own; its
 * properties region is empty.
 */
using DevExpress.Utils;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMBusiness.PR
{
    public class Vacation_Plans : ObjectBase
    {
        #region Properties
        #endregion
    }
}
