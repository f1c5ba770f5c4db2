// Names that Hr_Employee_Manager_Temp.cs reads as Hr_Candidates_Hr_Works.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Candidates_Hr_Works
    {
        public const string FC_COMPANY_NAME = "COMPANY_NAME";
    }
}
