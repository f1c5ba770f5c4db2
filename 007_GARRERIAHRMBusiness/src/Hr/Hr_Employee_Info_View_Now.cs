/*
 * Exposes an employee record held in the base object's DataTable through typed properties. The
 * constructor passes the main object and a looked-up value to the base, then calls LoadData before
 * LoadFields. EMPLOYEE_NAME reads and writes the table through GetValue and SetValue.
 */
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Info_View_Now : ObjectBase
    {
        public Hr_Employee_Info_View_Now(GARRERIAMain ftsmain) : base(ftsmain, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(105930))
        {
            LoadData();
            LoadFields();
        }
        public string EMPLOYEE_NAME
        {
            get
            {
                // Unless the row count exceeds the looked-up value, the getter returns an empty
                // string instead of reading the table.
                if (DataTable.Rows.Count > A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(472432))
                    return A.cd791c9d695c50dab9f7b19c0763c29f1.c9f679e8d6a78fa74afe7d7099a6740a0(GetValue(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(472436),
                        A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(38149)));
                return string.Empty;
            }
            set
            {
                // Writes are dropped under the same row-count guard; null is stored as an empty
                // string.
                if (DataTable.Rows.Count > A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(472440))
                    SetValue(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(472444), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(38149),
                        value == null ? string.Empty : value);
            }
        }
        /// <summary>
        /// Plain auto-property, so setting it leaves the DataTable unchanged.
        /// </summary>
        public string EMPLOYEE_ID { get; set; }
        string _auxText1;
        public bool check_businessRule;
        string _auxText2;
        string _auxText3;
    }
}
