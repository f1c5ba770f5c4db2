// Names that Json_Data.ObjectBaseConversion.cs reads as JobOfferFlowStepField.X.
namespace GARRERIA.HRMBusiness.Common
{
    internal static class JobOfferFlowStepField
    {
        public const string IS_ACTION_STEP = "IS_ACTION_STEP";
        public const string TO_POSITION_ID = "TO_POSITION_ID";
        public const string TRAN_STATUS = "TRAN_STATUS";
    }
}
