// Names that Hr_Employee_Position_Edit.cs reads as Dm_Hr_Working_Form.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Dm_Hr_Working_Form
    {
        public const string C_VIEW = "C_VIEW";
    }
}
