// Members the other pieces of Hr_Labor_Plan use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Labor_Plan
    {
        private const string CLASSLEVEL = "CLASSLEVEL";
        private const string DAY_START = "DAY_START";
        private const string DAY_END = "DAY_END";
        private const string PLAN_QTY = "PLAN_QTY";
        private const string VERSION = "VERSION";
        private const string TABLE_NAME_CLASS_LEVEL_PLAN_DM = "TABLE_NAME_CLASS_LEVEL_PLAN_DM";
        private const string TABLE_NAME_FN = "TABLE_NAME_FN";
    }
}
