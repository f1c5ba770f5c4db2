// Names that Hr_Employee_EContract.cs reads as Decision_Type.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Decision_Type
    {
        public const string CODE_TRANSFER = "CODE_TRANSFER";
    }
}
