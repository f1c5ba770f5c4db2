// Members that Deleted_Messages.cs uses and the first commit does not declare: S gives the SQL text or column
// name it is handed, ReadOnlyMode says whether the object is opened read-only (it is not, unless set).
namespace GARRERIA.HRMBusiness.MessageChat
{
    partial class Deleted_Messages
    {
        public bool ReadOnlyMode { get; set; }

        private static string S(string text) { return text; }
    }
}
