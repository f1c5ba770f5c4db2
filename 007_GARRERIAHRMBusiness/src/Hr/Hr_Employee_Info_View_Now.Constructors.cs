// The constructors Json_Data.UpdateToTargetTable.cs and Hr_Employee_Main.cs use beside the one-argument constructor of the first
// commit: the same table and steps, with the base's flag that leaves the lookup tables out (nodanhmuc), or in
// the caller's DataSet holding the row of one employee.
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Info_View_Now
    {
        public Hr_Employee_Info_View_Now(GARRERIAMain ftsmain, bool nodanhmuc)
            : base(ftsmain, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(105930), nodanhmuc)
        {
            LoadData();
            LoadFields();
        }

        public Hr_Employee_Info_View_Now(GARRERIAMain ftsmain, string employee_id, System.Data.DataSet ds)
            : base(ftsmain, ds, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(105930))
        {
            LoadDataByID(employee_id);
            LoadFields();
        }
    }
}
