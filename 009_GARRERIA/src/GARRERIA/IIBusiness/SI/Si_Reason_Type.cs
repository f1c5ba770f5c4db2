/*
 * Builds ready-made lists of ItemCombobox code/label pairs for selection lists: reason codes
 * grouped as increase, reduction and adjustment plus one combined list, transaction kinds, reason
 * categories and employee statuses. Each item keeps its code as the value and gets its label from
 * the main object passed in. The label key is the class name joined directly to the code. Some
 * lists call ResourceManager.GetLocalizedText with an English fallback, and the others call
 * MsgManager.Localize with the key alone. Every call builds a new list and looks up every label
 * again, so a caller can change its list without touching anyone else's.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.IIBusiness.SI
{
    /// <summary>
    /// Holds the reason codes as public static fields. The static list builders turn them into
    /// labelled items. No instance state is involved.
    /// </summary>
    public class Si_Reason_Type
    {
        /// <summary>
        /// Empty constructor; every other member is static, so no instance is ever needed to build
        /// a list.
        /// </summary>
        public Si_Reason_Type()
        {
        }

        /// <summary>
        /// Increase codes. Each is both the item value and the suffix of its resource key. These
        /// are plain static fields, not constants, so assigning one changes the stored code and the
        /// key used by later calls.
        /// </summary>
        public static string IncreaseTmCode = "TM";
        public static string IncreaseTdCode = "TD";
        public static string IncreaseOnCode = "ON";
        public static string IncreaseAdCode = "AD";
        public static string IncreaseTtCode = "TT";
        public static string IncreaseTnCode = "TN";

        /// <summary>
        /// Reduction codes. Items are built from these fields in the order they are listed in each
        /// method, not in declaration order.
        /// </summary>
        public static string ReductionGhCode = "GH";
        public static string ReductionGdCode = "GD";
        public static string ReductionOfCode = "OF";
        public static string ReductionOfAltCode = "OF-1";
        public static string ReductionOfAltTwoCode = "OF-2";
        public static string ReductionTsCode = "TS";
        public static string ReductionKlCode = "KL";
        public static string ReductionSbCode = "SB";
        public static string ReductionTuCode = "TU";
        public static string ReductionGnCode = "GN";
        /// <summary>
        /// RET and DEA are added only by GetReasonTypeList_All_Reason, after every other reason.
        /// </summary>
        public static string RETIRED = "RET";
        public static string DEAD = "DEA";
       
        /// <summary>
        /// Adjustment codes, used by GetReasonTypeList_Adjustment and the combined list.
        /// </summary>
        public static string AdjustmentDcCode = "DC";
        public static string AdjustmentCdCode = "CD";


        /// <summary>
        /// Returns the six increase reasons in the order TM, TD, ON, AD, TT, TN. The key has no
        /// separator: "Si_Reason_Type" + "TM" gives "Si_Reason_TypeTM", and the second argument is
        /// the fallback label. ftsmain and its ResourceManager are dereferenced for each item, so
        /// both must be set.
        /// </summary>
        public static System.Collections.Generic.List<ItemCombobox> GetReasonTypeList_Increase(GARRERIAMain ftsmain)
        {
            return new System.Collections.Generic.List<ItemCombobox>
                   {
                       new ItemCombobox(IncreaseTmCode,
                                        ftsmain.ResourceManager.GetLocalizedText("Si_Reason_Type" + IncreaseTmCode, "Reason TM")),

                        new ItemCombobox(IncreaseTdCode,
                                        ftsmain.ResourceManager.GetLocalizedText("Si_Reason_Type" + IncreaseTdCode, "Reason TD")),

                       new ItemCombobox(IncreaseOnCode,
                                        ftsmain.ResourceManager.GetLocalizedText("Si_Reason_Type" + IncreaseOnCode, "Reason ON")),

                       new ItemCombobox(IncreaseAdCode,
                                        ftsmain.ResourceManager.GetLocalizedText("Si_Reason_Type" + IncreaseAdCode, "Reason AD")),

                       new ItemCombobox(IncreaseTtCode,
                                        ftsmain.ResourceManager.GetLocalizedText("Si_Reason_Type" + IncreaseTtCode, "Reason TT")),

                       new ItemCombobox(IncreaseTnCode,
                                        ftsmain.ResourceManager.GetLocalizedText("Si_Reason_Type" + IncreaseTnCode, "Reason TN"))

                   };
        }
        /// <summary>
        /// Returns the eight reduction reasons in the order GH, GD, OF, TS, KL, SB, TU, GN. Each
        /// label uses the same key pattern and fallback call as the increase list.
        /// </summary>
        public static System.Collections.Generic.List<ItemCombobox> GetReasonTypeList_Reduction(GARRERIAMain ftsmain)
        {
          
            return new System.Collections.Generic.List<ItemCombobox>
                   {
                       new ItemCombobox(ReductionGhCode,
                                        ftsmain.ResourceManager.GetLocalizedText("Si_Reason_Type" + ReductionGhCode, "Reason GH")),

                       new ItemCombobox(ReductionGdCode,
                                        ftsmain.ResourceManager.GetLocalizedText("Si_Reason_Type" + ReductionGdCode, "Reason GD")),

                       new ItemCombobox(ReductionOfCode,
                                        ftsmain.ResourceManager.GetLocalizedText("Si_Reason_Type" + ReductionOfCode, "Reason OF")),

                       new ItemCombobox(ReductionTsCode,
                                        ftsmain.ResourceManager.GetLocalizedText("Si_Reason_Type" + ReductionTsCode, "Reason TS")),

                       new ItemCombobox(ReductionKlCode,
                                        ftsmain.ResourceManager.GetLocalizedText("Si_Reason_Type" + ReductionKlCode, "Reason KL")),

                       new ItemCombobox(ReductionSbCode,
                                        ftsmain.ResourceManager.GetLocalizedText("Si_Reason_Type" + ReductionSbCode, "Reason AD")),

                       new ItemCombobox(ReductionTuCode,
                                        ftsmain.ResourceManager.GetLocalizedText("Si_Reason_Type" + ReductionTuCode, "Reason TU")),

                       new ItemCombobox(ReductionGnCode,
                                        ftsmain.ResourceManager.GetLocalizedText("Si_Reason_Type" + ReductionGnCode, "Reason GN"))

                   };
        }
      
        /// <summary>
        /// Returns the two adjustment reasons, DC then CD, with labels looked up the same way.
        /// </summary>
        public static System.Collections.Generic.List<ItemCombobox> GetReasonTypeList_Adjustment(GARRERIAMain ftsmain)
        {

            return new System.Collections.Generic.List<ItemCombobox>
                   {
                       new ItemCombobox(AdjustmentDcCode,
                                        ftsmain.ResourceManager.GetLocalizedText("Si_Reason_Type" + AdjustmentDcCode, "Reason DC")),

                       new ItemCombobox(AdjustmentCdCode,
                                        ftsmain.ResourceManager.GetLocalizedText("Si_Reason_Type" + AdjustmentCdCode, "Reason CD"))

                   };
        }

        /// <summary>
        /// Returns all 18 reasons in one list. The increase six come first, then adjustment DC and
        /// CD, then the reduction eight, then RET and DEA. The entries repeat the calls of the
        /// three smaller methods rather than reusing their lists, so each label is looked up again
        /// here.
        /// </summary>
        public static System.Collections.Generic.List<ItemCombobox> GetReasonTypeList_All_Reason(GARRERIAMain ftsmain)
        {

            return new System.Collections.Generic.List<ItemCombobox>
                   {
                       new ItemCombobox(IncreaseTmCode,
                                        ftsmain.ResourceManager.GetLocalizedText("Si_Reason_Type" + IncreaseTmCode, "Reason TM")),

                        new ItemCombobox(IncreaseTdCode,
                                        ftsmain.ResourceManager.GetLocalizedText("Si_Reason_Type" + IncreaseTdCode, "Reason TD")),

                       new ItemCombobox(IncreaseOnCode,
                                        ftsmain.ResourceManager.GetLocalizedText("Si_Reason_Type" + IncreaseOnCode, "Reason ON")),

                       new ItemCombobox(IncreaseAdCode,
                                        ftsmain.ResourceManager.GetLocalizedText("Si_Reason_Type" + IncreaseAdCode, "Reason AD")),

                       new ItemCombobox(IncreaseTtCode,
                                        ftsmain.ResourceManager.GetLocalizedText("Si_Reason_Type" + IncreaseTtCode, "Reason TT")),

                       new ItemCombobox(IncreaseTnCode,
                                        ftsmain.ResourceManager.GetLocalizedText("Si_Reason_Type" + IncreaseTnCode, "Reason TN")),
                       new ItemCombobox(AdjustmentDcCode,
                                        ftsmain.ResourceManager.GetLocalizedText("Si_Reason_Type" + AdjustmentDcCode, "Reason DC")),

                       new ItemCombobox(AdjustmentCdCode,
                                        ftsmain.ResourceManager.GetLocalizedText("Si_Reason_Type" + AdjustmentCdCode, "Reason CD")),

                       new ItemCombobox(ReductionGhCode,
                                        ftsmain.ResourceManager.GetLocalizedText("Si_Reason_Type" + ReductionGhCode, "Reason GH")),

                       new ItemCombobox(ReductionGdCode,
                                        ftsmain.ResourceManager.GetLocalizedText("Si_Reason_Type" + ReductionGdCode, "Reason GD")),

                       new ItemCombobox(ReductionOfCode,
                                        ftsmain.ResourceManager.GetLocalizedText("Si_Reason_Type" + ReductionOfCode, "Reason OF")),

                       new ItemCombobox(ReductionTsCode,
                                        ftsmain.ResourceManager.GetLocalizedText("Si_Reason_Type" + ReductionTsCode, "Reason TS")),

                       new ItemCombobox(ReductionKlCode,
                                        ftsmain.ResourceManager.GetLocalizedText("Si_Reason_Type" + ReductionKlCode, "Reason KL")),

                       new ItemCombobox(ReductionSbCode,
                                        ftsmain.ResourceManager.GetLocalizedText("Si_Reason_Type" + ReductionSbCode, "Reason AD")),

                       new ItemCombobox(ReductionTuCode,
                                        ftsmain.ResourceManager.GetLocalizedText("Si_Reason_Type" + ReductionTuCode, "Reason TU")),

                       new ItemCombobox(ReductionGnCode,
                                        ftsmain.ResourceManager.GetLocalizedText("Si_Reason_Type" + ReductionGnCode, "Reason GN")),

                       new ItemCombobox(RETIRED,
                                        ftsmain.ResourceManager.GetLocalizedText("Si_Reason_Type" + RETIRED, "Reason RET")),

                       new ItemCombobox(DEAD,
                                        ftsmain.ResourceManager.GetLocalizedText("Si_Reason_Type" + DEAD, "Reason DEA")),

                   };
        }
    }

    /// <summary>
    /// Offers the two transaction kinds as a list.
    /// </summary>
    public class Si_Tran_Type_Show
    {
        public Si_Tran_Type_Show()
        {
        }

        /// <summary>
        /// Each value is both the item code and the suffix of its lookup key, for example
        /// "Si_Tran_Type_ShowINCREASE".
        /// </summary>
        public static string INCREASE = "INCREASE";
        public static string REDUCTION = "REDUCTION";

        /// <summary>
        /// The two labels come from different sources. INCREASE goes through
        /// ResourceManager.GetLocalizedText with "Increase" as fallback text. REDUCTION goes
        /// through MsgManager.Localize with only the key, so no fallback text is supplied for it
        /// here.
        /// </summary>
        public static System.Collections.Generic.List<ItemCombobox> GetAllTranType_ShowList(GARRERIAMain ftsmain)
        {
            return new System.Collections.Generic.List<ItemCombobox>
                   {
                       new ItemCombobox(INCREASE,
                                        ftsmain.ResourceManager.GetLocalizedText("Si_Tran_Type_Show" + INCREASE, "Increase")),

                      new ItemCombobox(REDUCTION,
                                        ftsmain.MsgManager.Localize("Si_Tran_Type_Show" + REDUCTION)),
                   };
        }
    }

    /// <summary>
    /// Offers the two reason categories as a list. Both labels are looked up through MsgManager.
    /// </summary>
    public class Si_Reason_Type_Show
    {
        public Si_Reason_Type_Show()
        {
        }

        /// <summary>
        /// The values double as key suffixes, for example "Si_Reason_Type_ShowLABOR".
        /// </summary>
        public static string LABOR = "LABOR";
        public static string PREMIUMS = "PREMIUMS";

        /// <summary>
        /// Has the same name as the method in Si_Tran_Type_Show, so the class name decides which
        /// list a caller gets. Returns LABOR then PREMIUMS, each localized by key only.
        /// </summary>
        public static System.Collections.Generic.List<ItemCombobox> GetAllTranType_ShowList(GARRERIAMain ftsmain)
        {
            return new System.Collections.Generic.List<ItemCombobox>
                   {
                       new ItemCombobox(LABOR,
                                        ftsmain.MsgManager.Localize("Si_Reason_Type_Show" + LABOR)),

                      new ItemCombobox(PREMIUMS,
                                        ftsmain.MsgManager.Localize("Si_Reason_Type_Show" + PREMIUMS))
                   };
        }
    }

    /// <summary>
    /// Offers three employee statuses as a list. Every label is looked up through MsgManager.
    /// </summary>
    public class Si_Employee_Status
    {
        public Si_Employee_Status()
        {
        }

        /// <summary>
        /// REDUCTION has the same string value as Si_Tran_Type_Show.REDUCTION, but its key prefix
        /// differs: "Si_Employee_StatusREDUCTION" versus "Si_Tran_Type_ShowREDUCTION". The two
        /// labels can therefore differ even though the codes are equal.
        /// </summary>
        public static string JOINING = "JOINING";
        public static string REDUCTION = "REDUCTION";
        public static string TEM_REDUCTION = "TEM_REDUCTION";

        /// <summary>
        /// Returns JOINING, REDUCTION and TEM_REDUCTION in that order. Each label comes from
        /// MsgManager.Localize called with the class-name prefix joined to the code.
        /// </summary>
        public static System.Collections.Generic.List<ItemCombobox> GetSi_Status_List(GARRERIAMain ftsmain)
        {
            return new System.Collections.Generic.List<ItemCombobox>
                   {
                       new ItemCombobox(JOINING,
                                        ftsmain.MsgManager.Localize("Si_Employee_Status" + JOINING)),

                      new ItemCombobox(REDUCTION,
                                        ftsmain.MsgManager.Localize("Si_Employee_Status" + REDUCTION)),

                       new ItemCombobox(TEM_REDUCTION,
                                        ftsmain.MsgManager.Localize("Si_Employee_Status" + TEM_REDUCTION))
                   };
        }
    }
}
