/*
 * Wraps an HR employee record on ObjectBase: the constructor sets the default organization ID from
 * system variables, then calls LoadData and LoadFields. Eployee_Name reads and writes through the
 * DataTable via GetValue and SetValue, while Employee_Id is held only in a private field.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness;
using System.Data;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Infor : ObjectBase
    {
        private string _Organization_ID = "";
        private string _Position_ID = "";

        public bool check_businessRule = false;
        public bool loadAllNoGetOrganizationFilter = false;
        public bool isUpdateAddress = false;
        public bool isUsingJsonData = false;

        public string FR_KEY_JSON = "";

        public int Step_ID;

        public Hr_Employee_Infor(GARRERIAMain ftsmain) : base(ftsmain, "Hr_Employee_Infor")
        {
            _Organization_ID = GARRERIAMain.SystemVars.GetSystemVar("Default_Organization_ID").ToString();
            LoadData();
            LoadFields();
        }

        public string Eployee_Name
        {
            get
            {
                // With no rows the getter skips GetValue and returns an empty string; otherwise
                // the stored text passes through Str.ConvertVN.
                if (DataTable.Rows.Count > 0)
                {
                    return Str.ConvertVN(GetValue("Eployee_Name", ""));
                }
                return string.Empty;
            }

            set
            {
                // Writes are dropped when the table is empty, and null is stored as an empty
                // string.
                if (DataTable.Rows.Count > 0)
                    SetValue("Eployee_Name", "", value == null ? string.Empty : value);
            }
        }

        private string _Employee_Id;
        public string Employee_Id
        {
            get
            {
                return _Employee_Id;
            }
            set
            {
                _Employee_Id = value;
            }
        }

    }
}
