// The constructor Pr_Item_Output_New.cs calls with the main object only.
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
    public partial class Pr_Item_Output_New_V1
    {
        /// <summary>Loads the data and maps the fields, as the constructor with isempty false.</summary>
        public Pr_Item_Output_New_V1(GARRERIAMain ftsmain) : this(ftsmain, false)
        {
        }
    }
}
