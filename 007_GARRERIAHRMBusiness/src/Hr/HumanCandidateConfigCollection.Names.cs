// Names that Hr_Employee_Manager_Temp.cs reads as HumanCandidateConfigCollection.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class HumanCandidateConfigCollection
    {
        public const string EMPLOYEE_HEADISON = "EMPLOYEE_HEADISON";
    }
}
