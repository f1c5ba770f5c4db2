// Names that the callers read as Hr_Time_Work_Tmp.X and none of its pieces declares.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_Tmp
    {
        public const string fldDAY_COM_IN = "fldDAY_COM_IN";
        public const string fldDAY_COM_OUT = "fldDAY_COM_OUT";
        public const string fldEARLY_IN_MINUTES = "fldEARLY_IN_MINUTES";
        public const string fldEARLY_OUT_MINUTES = "fldEARLY_OUT_MINUTES";
        public const string fldEARLY_STATUS = "fldEARLY_STATUS";
        public const string fldFIRST_IN = "fldFIRST_IN";
        public const string fldFIRST_OUT = "fldFIRST_OUT";
        public const string fldLATE_IN_MINUTES = "fldLATE_IN_MINUTES";
        public const string fldLATE_OUT_MINUTES = "fldLATE_OUT_MINUTES";
        public const string fldLATE_STATUS = "fldLATE_STATUS";
        public const string fldLEAVE_CODE = "fldLEAVE_CODE";
        public const string fldMISSING_HRS = "fldMISSING_HRS";
        public const string fldOVERTIME_HRS = "fldOVERTIME_HRS";
        public const string fldPART_FRACTION = "fldPART_FRACTION";
        public const string fldPAY_FRACTION = "fldPAY_FRACTION";
        public const string fldSECOND_IN = "fldSECOND_IN";
        public const string fldSECOND_OUT = "fldSECOND_OUT";
        public const string fldSIGN_XT = "fldSIGN_XT";
        public const string fldTOTAL_HRS = "fldTOTAL_HRS";
        public const string fldWORKING_DAY = "fldWORKING_DAY";
        public const string fldWORKING_HRS = "fldWORKING_HRS";
        public const string fldWORKING_HRS_STD = "fldWORKING_HRS_STD";
        public const string fldis_sun = "fldis_sun";
        public const string fldpay_sun = "fldpay_sun";
        public const string fldratio_pay = "fldratio_pay";
        public const string fldround_dw_hr_to = "fldround_dw_hr_to";
        public const string fldround_up_hr_to = "fldround_up_hr_to";
    }
}
