// Names that Hr_Employee_Position_Edit.cs reads as Dm_Hr_Contract_Type.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Dm_Hr_Contract_Type
    {
        public const string C_VIEW_TYPE_CONTRACT = "C_VIEW_TYPE_CONTRACT";
    }
}
