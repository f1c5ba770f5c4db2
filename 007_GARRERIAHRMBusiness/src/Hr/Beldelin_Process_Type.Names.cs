// Names that Emp_Internal_Request.cs reads as Beldelin_Process_Type.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Beldelin_Process_Type
    {
        public const string REQUEST = "REQUEST";
    }
}
