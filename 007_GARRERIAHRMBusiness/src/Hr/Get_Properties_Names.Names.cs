// Names that Hr_Type_Question.cs reads as Get_Properties_Names.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Get_Properties_Names
    {
        public const string Hr_Type_Question_Object = "Hr_Type_Question_Object";
    }
}
