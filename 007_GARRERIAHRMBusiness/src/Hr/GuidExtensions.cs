// Hr_Employee_Status_Temp_New.LoadData calls guid.NullGuid() on the guid it uses as the "not set" marker:
// the guid becomes the empty guid.
using System;

namespace GARRERIA.HRMBusiness.HR
{
    internal static class GuidExtensions
    {
        public static void NullGuid(ref this Guid guid)
        {
            guid = Guid.Empty;
        }
    }
}
