/*
 * Builds the employee temp-import object: every constructor binds it to the import table, reads
 * the employee root code from the system variables, optionally calls LoadData, then always calls
 * LoadFields.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;

namespace GARRERIA.HRMBusiness.HR {
    public partial class Hr_Employee_Temp_Import : ObjectBase {

        private GARRERIACollection<ObjectBase> TempList = null;
        private String emplcode1 = String.Empty;
        /// <summary>
        /// Holds the date the object was created, with no time part.
        /// </summary>
        private DateTime Currdt31 = DateTime.Today;
        /// <summary>
        /// Defaults to the standard temp-import type; only the three-argument constructor replaces
        /// it.
        /// </summary>
        private String TypeData = TypeTempImport.TEMP_IMPORT;
        public Hr_Employee_Temp_Import(GARRERIAMain ftsmain) : base(ftsmain, TableNames.HR_EMPLOYEE_TEMP_IMPORT_TABLE) {
            emplcode1 = GARRERIAMain.SystemVars[SystemKeys.EMPLOYEE_ROOT_CODE].ToString();
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Passing true for isempty skips LoadData but still loads fields.
        /// </summary>
        public Hr_Employee_Temp_Import(GARRERIAMain ftsmain, Boolean isempty) : base(ftsmain, TableNames.HR_EMPLOYEE_TEMP_IMPORT_TABLE) {
            emplcode1 = GARRERIAMain.SystemVars[SystemKeys.EMPLOYEE_ROOT_CODE].ToString();

            if (!isempty) {
                LoadData();
            }
            LoadFields();
        }
        public Hr_Employee_Temp_Import(GARRERIAMain ftsmain, Boolean isempty,String TypeData) : base(ftsmain, TableNames.HR_EMPLOYEE_TEMP_IMPORT_TABLE) {
            // Set before LoadData so the chosen type is already in place when that call runs.
            this.TypeData = TypeData;
            emplcode1 = GARRERIAMain.SystemVars[SystemKeys.EMPLOYEE_ROOT_CODE].ToString();

            if (!isempty) {
                LoadData();
            }
            LoadFields();
        }
    }
}
