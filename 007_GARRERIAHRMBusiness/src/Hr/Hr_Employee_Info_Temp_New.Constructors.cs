using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Info_Temp_New
    {
        /// <summary>As the one-argument constructor; an empty object loads no rows, and nodanhmuc leaves out the lookup tables (Hr_Employee_Temp_Import.Import_CV_Temp.cs).</summary>
        public Hr_Employee_Info_Temp_New(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, StringTable.Get(5729652), nodanhmuc)
        {
            LoadFields();
            if (!isempty)
                LoadData();
        }
    }
}
