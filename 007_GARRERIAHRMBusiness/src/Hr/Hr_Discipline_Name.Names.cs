// Names that Family_Member.cs reads as Hr_Discipline_Name.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Discipline_Name
    {
        public const string COL_ID = "ID";
        public const string COL_NAME = "NAME";
    }
}
