// The table and column names Hr_Labor_Plan reads as TABLE_NAME and ORGANIZATION_ID; no piece of the first
// commit declares them.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Labor_Plan
    {
        private const string TABLE_NAME = "Hr_Labor_Plan";
        private const string ORGANIZATION_ID = "ORGANIZATION_ID";
    }
}
