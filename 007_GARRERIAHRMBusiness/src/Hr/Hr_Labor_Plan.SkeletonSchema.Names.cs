// Members the other pieces of Hr_Labor_Plan use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Labor_Plan
    {
        private const string PARENT_TABLE_NAME = "PARENT_TABLE_NAME";
        private const string TABLE_NAME_SKELETON_SCHEMA = "TABLE_NAME_SKELETON_SCHEMA";
    }
}
