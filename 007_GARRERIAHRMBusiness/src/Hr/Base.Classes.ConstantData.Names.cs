// Names that Hr_Kaizen_Initiative.cs reads as Base.Classes.ConstantData.X (column and parameter names, given as
// Hr/ConstantData.Names.cs gives the ones it reads as ConstantData.X).
namespace GARRERIA.Base.Classes
{
    internal static class ConstantData
    {
        public const string cASSIGN_EMPLOYEE_ID = "cASSIGN_EMPLOYEE_ID";
        public const string cDATE_CREATE = "cDATE_CREATE";
        public const string cEMPLOYEE_ID = "cEMPLOYEE_ID";
        public const string cMANAGER_EMPLOYEE_ID = "cMANAGER_EMPLOYEE_ID";
        public const string cSTATUS_ID = "cSTATUS_ID";
        public const string cStep_Employee_Id = "cStep_Employee_Id";
    }
}
