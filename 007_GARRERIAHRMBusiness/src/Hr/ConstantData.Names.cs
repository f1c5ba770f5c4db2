// Names that Hr_Kaizen_Initiative.cs reads as ConstantData.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class ConstantData
    {
        public const string cEMPLOYEE_ID = "cEMPLOYEE_ID";
        public const string cJob_Tran_Id = "cJob_Tran_Id";
        public const string cPR_KEY = "cPR_KEY";
        public const string cSTATUS_ID = "cSTATUS_ID";
        public const string cUserId = "cUserId";
    }
}
