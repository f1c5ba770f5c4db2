// Names that Hr_File_Management.cs reads as FolderFile.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class FolderFile
    {
        public const string STORAGE_FOLDER = "STORAGE_FOLDER";
    }
}
