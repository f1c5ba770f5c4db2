using System.Data;

namespace GARRERIA.AccBusiness.Cost
{
    public partial class Tool_Allocation
    {
        /// <summary>
        /// ACTIVE flag values of the lookup tables and of the allocation rows.
        /// </summary>
        enum DataActive
        {
            Inactive = 0,
            Active = 1
        }

        /// <summary>
        /// Writes value into the field only when it differs from what the row holds, so an
        /// unchanged source leaves the row unmodified.
        /// </summary>
        void SetValueIfChange(DataRow dr, string fieldname, object value)
        {
            if (!object.Equals(dr[fieldname], value))
                dr[fieldname] = value;
        }
    }
}
