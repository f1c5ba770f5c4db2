using GARRERIA.Base.Systems;

// The constructors Dg_Plan_Ex_Im.cs (ftsmain, isEmpty, NoDanhmuc) and JobOfferManagement/Error_Log.cs
// (ftsmain, isEmpty) call and no piece of the class declares: with isEmpty no rows are loaded (the
// callers load by key or cancel a key list next); NoDanhmuc goes to the base.
namespace GARRERIA.HRMBusiness.Digital
{
    public partial class Dg_Plan_Import
    {
        public Dg_Plan_Import(GARRERIAMain ftsmain, bool isEmpty)
            : this(ftsmain, isEmpty, false)
        {
        }

        public Dg_Plan_Import(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
            : base(ftsmain, "HR_DG_PLAN_IMPORT", NoDanhmuc)
        {
            if (!isEmpty)
            {
                LoadData();
            }
            this.LoadFields();
        }
    }
}
