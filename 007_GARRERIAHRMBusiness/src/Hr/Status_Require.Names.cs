// Names that callers read as Status_Require.X.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Status_Require
    {
        public const string thDataTable = "thDataTable";
    }
}
