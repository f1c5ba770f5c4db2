using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Contract_Temp_New
    {
        /// <summary>As (ftsmain, isempty); nodanhmuc leaves out the lookup tables (Hr_Employee_Temp_Import.Import_CV_Temp.cs).</summary>
        public Hr_Employee_Contract_Temp_New(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, TableNames.NV_HR_EMPLOYEE_CONTRACT_TEMP_NEW, nodanhmuc)
        {
            if (!isempty) LoadData();
            LoadFields();
        }
    }
}
