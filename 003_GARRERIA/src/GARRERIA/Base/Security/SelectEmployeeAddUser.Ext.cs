using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Security
{
    public partial class SelectEmployeeAddUser
    {
        /// <summary>Separator of the e-mail and id lists the picker reads and returns.</summary>
        public const string C_SEPARATOR_EMAIL = ";";

        /// <summary>With isempty set only the fields are built; the picker loads its rows later.</summary>
        public SelectEmployeeAddUser(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "GARRERIA_SELEMPADDUS")
        {
            cBusiness = ftsmain.SystemVars["BUSINESSCODE"].ToString();
            if (!isempty)
                LoadData();
            LoadFields();
        }
    }
}
