/*
 * Wraps the employee view record through ObjectBase: construction loads data, then fields;
 * EMPLOYEE_NAME reads and writes the culture-keyed name only when the table has rows, and
 * EMPLOYEE_ID stays in this object.
 */
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Info_View : ObjectBase
    {
        private string _textValue1;
        public bool check_businessRule;
        private string _textValue2;
        private string _textValue3;

        public Hr_Employee_Info_View(GARRERIAMain ftsmain)
            : base(ftsmain, ObjectName.HRM_Employee_View)
        {
            this.LoadData();
            LoadFields();
        }
        public string EMPLOYEE_NAME
        {
            get
            {
                // With no rows, returns empty instead of reading.
                if (DataTable.Rows.Count > 0)
                {
                    return this.GetValue(Hr_EMPLOYEE_INFO.EMPLOYEE_NAME, CULTURE).ToString();
                }
                return string.Empty;
            }
            set
            {
                // On an empty table the set is dropped; null is stored as empty.
                if (DataTable.Rows.Count > 0)
                {
                    this.SetValue(Hr_EMPLOYEE_INFO.EMPLOYEE_NAME, CULTURE, (value == null ? string.Empty : value));
                }
            }
        }
        private string _EMPLOYEE_ID;
        /// <summary>
        /// Never touches the DataTable.
        /// </summary>
        public string EMPLOYEE_ID
        {
            get { return _EMPLOYEE_ID; }
            set { _EMPLOYEE_ID = value; }
        }
    }
}
