using GARRERIA.Base.Systems;

// The constructor JobOfferManagement/Error_Log.cs calls (ftsmain, isEmpty) and no piece of the class
// declares: with isEmpty no rows are loaded (the caller loads by key next).
namespace GARRERIA.HRMBusiness.Digital
{
    public partial class Dg_Plan_Ex_Im
    {
        public Dg_Plan_Ex_Im(GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, "Dg_Plan_Ex_Im")
        {
            LoadFields();
            if (!isEmpty)
            {
                LoadData();
            }
        }
    }
}
