// Hr_Kaizen_Initiative.AddNew gives its new step row a fresh id with GuidHelper.NewId(ref guid).
using System;

namespace GARRERIA.HRMBusiness.HR
{
    internal static class GuidHelper
    {
        public static void NewId(ref Guid guid)
        {
            guid = Guid.NewGuid();
        }
    }
}
