/*
 * Fills the form's employee object in one of two ways: from the database for an existing employee
 * ID, or from JSON data saved under the current user key and tab. Either way, the employee's info
 * section becomes the form's bound data object.
 */
namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHrMain_EditDetail : Base.Forms.FrmDataEditDetail_Layout
    {
        #region ================ LOAD DATA FROM DATABASE

        public override void LoadData()
        {
            if (employeeMain == null)
            {
                if (dataSet != null)
                {
                    // The database path runs only for a non-empty ID when JSON mode is off, and
                    // its return skips the JSON path.
                    if (employeeId != string.Empty && !fromJsonData)
                    {
                        employeeMain = new GARRERIA.HRMBusiness.HR.Hr_Employee_Main(GARRERIAMain, dataSet, employeeId);
                        this.DataObject = employeeMain.Hr_Info;
                        return;
                    }
                }
            }

            // Reached when employeeMain already exists, dataSet is null, the ID is empty or
            // fromJsonData is set. An empty user key leaves everything unchanged.
            if (currentUserKey != string.Empty)
            {
                var blJsonData = new GARRERIA.HRMBusiness.Common.Json_Data(GARRERIAMain, Lookups.IntLookup.Get(494600) != 0);
                employeeMain = new GARRERIA.HRMBusiness.HR.Hr_Employee_Main(GARRERIAMain, dataSet, Lookups.IntLookup.Get(494604) != 0);
                this.DataObject = employeeMain.Hr_Info;

                // Each section is loaded empty before the JSON values are copied into it below.
                employeeMain.LoadEmpty("Hr_Adress");
                employeeMain.LoadEmpty("Hr_Contract");
                employeeMain.LoadEmpty("Hr_Img");
                employeeMain.LoadEmpty("Hr_Other");
                employeeMain.LoadEmpty("Hr_Position");
                employeeMain.LoadEmpty("Hr_Status");
                employeeMain.LoadEmpty("Salary_Base");

                blJsonData.LoadDataByMasterFrKey(currentUserKey, currentTabIndex);
                blJsonData.LoadJsonDataToObjectBase(employeeMain.Hr_Info);
                blJsonData.LoadJsonDataToObjectBase(employeeMain.Hr_Other);
                blJsonData.LoadJsonDataToObjectBase(employeeMain.Hr_Img);
                blJsonData.LoadJsonDataToObjectBase(employeeMain.Hr_Position);
                blJsonData.LoadJsonDataToObjectBase(employeeMain.Hr_Contract);
                blJsonData.LoadJsonDataToObjectBase(employeeMain.Hr_Status);
                blJsonData.LoadJsonDataToObjectBase(employeeMain.Salary_Base);
                blJsonData.LoadJsonDataToObjectBase(employeeMain.Hr_Adress);

                // Runs after Hr_Img has received its JSON values.
                LoadImageEmpl();
            }
        }

        #endregion
    }
}
