// Constructors the callers of Json_Data use beside the one-argument constructor of the first commit.
using System.Data;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.Common
{
    partial class Json_Data
    {
        /// <summary>As the one-argument constructor; an empty object loads no rows.</summary>
        public Json_Data(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "HRMJson_Data")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>As above; NoDanhmuc goes to the base (JobOfferManagement/Job_Tran_Message.ObjectSwitch.cs).</summary>
        public Json_Data(GARRERIAMain ftsmain, bool isempty, bool NoDanhmuc)
            : base(ftsmain, "HRMJson_Data", NoDanhmuc)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
    }
}
