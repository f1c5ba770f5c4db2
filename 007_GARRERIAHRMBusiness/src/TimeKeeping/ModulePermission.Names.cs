// Names that Hr_Employee_FingerDataFaceWeb.cs read as ModulePermission.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class ModulePermission
    {
        public const string IS_HR_FACE_IMAGE = "IS_HR_FACE_IMAGE";
    }
}
