// Names that callers read as Dm_Hr_Leave_Reason.X.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Dm_Hr_Leave_Reason
    {
        public const string ClassName = "ClassName";
        public const string Name = "Name";
        public const string ObjectName = "ObjectName";
    }
}
