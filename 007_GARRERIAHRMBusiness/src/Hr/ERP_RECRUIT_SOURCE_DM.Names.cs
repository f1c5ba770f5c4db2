// Names that Hr_Profile_Exit.cs reads as ERP_RECRUIT_SOURCE_DM.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class ERP_RECRUIT_SOURCE_DM
    {
        public const string DESCRIPTION = "DESCRIPTION";
        public const string RECRUIT_SOURCE_ID = "RECRUIT_SOURCE_ID";
        public const string TableName = "TableName";
    }
}
