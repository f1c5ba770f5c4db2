/*
 * Holds the status and type codes used by the JALMETEC objects and turns groups of them into
 * localized combo-box item lists. Each Get method builds a new List<ItemCombobox> on every call.
 * Each item pairs a code with text from ResourceManager.GetLocalizedText, which receives that same
 * code plus a resource key. Codes are unique only within a group, so a value such as "02" means
 * different things depending on which list it came from.
 */
using System;
using System.Collections.Generic;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
namespace GARRERIA.HRMBusiness.CUS.JALMETEC
{
    public static partial class JALMETEC_Static
    {
        /// <summary>
        /// The lists group these codes as document book (05, 06), reward (01, 02), emergency (SMALL
        /// 03, DEFAULT 02, LARGE 01), processing status, type manager (01 to 03) and result rating
        /// (01 to 03). The value "02" is shared by INSIGNIA, DEFAULT, WAITING, DOCUMENT_MANAGEMENT
        /// and RATHER. DRAFT is the only one-character code, and an ordinal string comparison
        /// treats "1" and "01" as different values.
        /// </summary>
        public static String BOOK_DOCUMENT_GO = "05",
                             BOOK_DOCUMENT_TO = "06",
                             ARMORIAL = "01",
                             INSIGNIA = "02",
                             SMALL = "03",
                             DEFAULT = "02",
                             LARGE = "01",
                             DRAFT = "1",
                             WITHDRAW = "09",
                             WAITING = "02",
                             PROCESSING = "03",
                             FINISH = "05",
                             SUBMITTED = "04",
                             NOT_SEEN = "07",
                             CANCEL = "08",
                             APPROVED = "06",
                             REJECT = "10",
                             GET_TO_KNOW = "01",
                             DOCUMENT_MANAGEMENT = "02",
                             COMBINATION = "03",
                             NOT_GOOD = "01",
                             RATHER = "02",
                             GOOD = "03";

        /// <summary>
        /// Returns BOOK_DOCUMENT_GO ("05") then BOOK_DOCUMENT_TO ("06"). Each item has its own
        /// resource key, so each label is looked up separately.
        /// </summary>
        public static List<ItemCombobox> GetTypeDocument(GARRERIAMain garreriaMain)
        {
            return new List<ItemCombobox>() { new ItemCombobox(BOOK_DOCUMENT_GO, garreriaMain.ResourceManager.GetLocalizedText(BOOK_DOCUMENT_GO, "CDVB_SCV_Text")),
                                              new ItemCombobox(BOOK_DOCUMENT_TO, garreriaMain.ResourceManager.GetLocalizedText(BOOK_DOCUMENT_TO, "CDTB_NCDT_Text")) };
        }
        /// <summary>
        /// Returns two items, ARMORIAL "01" then INSIGNIA "02".
        /// </summary>
        public static List<ItemCombobox> GetTypeReward(GARRERIAMain garreriaMain)
        {
            return new List<ItemCombobox>() { new ItemCombobox(ARMORIAL, garreriaMain.ResourceManager.GetLocalizedText(ARMORIAL, "CAHD_Text")),
                                               new ItemCombobox(INSIGNIA, garreriaMain.ResourceManager.GetLocalizedText(INSIGNIA, "HH"))};
        }
        /// <summary>
        /// Lists the codes in descending order, SMALL "03", DEFAULT "02", LARGE "01", so anything
        /// bound to this list shows them in that order rather than by code value.
        /// </summary>
        public static List<ItemCombobox> GetStatusEmergency(GARRERIAMain garreriaMain)
        {
            return new List<ItemCombobox>() { new ItemCombobox(SMALL, garreriaMain.ResourceManager.GetLocalizedText(SMALL, "SR_Text")),
                                               new ItemCombobox(DEFAULT, garreriaMain.ResourceManager.GetLocalizedText(DEFAULT, "Hien_Tai_Text")),
                                               new ItemCombobox(LARGE, garreriaMain.ResourceManager.GetLocalizedText(LARGE, "GR_Text"))};
        }

        /// <summary>
        /// Builds the status items in display order, which is not code order. DRAFT "1" comes
        /// first, then SUBMITTED "04", WAITING "02", PROCESSING "03" and FINISH "05", followed by
        /// the remaining codes.
        /// </summary>
        public static List<ItemCombobox> GetStatus(GARRERIAMain garreriaMain)
        {
            return new List<ItemCombobox>() { new ItemCombobox(DRAFT, garreriaMain.ResourceManager.GetLocalizedText(DRAFT, "DRAFT_Text")),
                                               new ItemCombobox(SUBMITTED, garreriaMain.ResourceManager.GetLocalizedText(SUBMITTED, "SUBMIT_Text")),
                                               new ItemCombobox(WAITING, garreriaMain.ResourceManager.GetLocalizedText(WAITING, "WAITING_Text")),
                                               new ItemCombobox(PROCESSING, garreriaMain.ResourceManager.GetLocalizedText(PROCESSING, "PROCESSING_Text")),
                                               new ItemCombobox(FINISH, garreriaMain.ResourceManager.GetLocalizedText(FINISH, "FINISH_Text")),
                                               new ItemCombobox(NOT_SEEN, garreriaMain.ResourceManager.GetLocalizedText(NOT_SEEN, "ST_KSA_Text")),
                                               new ItemCombobox(CANCEL,garreriaMain.ResourceManager.GetLocalizedText(CANCEL,"ST_HUY_Text")),
                                               new ItemCombobox(APPROVED, garreriaMain.ResourceManager.GetLocalizedText(APPROVED, "APPROVED_Text")),
                                               new ItemCombobox(NOT_SEEN, garreriaMain.ResourceManager.GetLocalizedText(NOT_SEEN, "ST_KSA_Text")),
                                               new ItemCombobox(REJECT, garreriaMain.ResourceManager.GetLocalizedText(REJECT, "REJECT_Text"))};
        }
         /// <summary>
         /// Returns three items, GET_TO_KNOW "01", DOCUMENT_MANAGEMENT "02" and COMBINATION "03",
         /// which are the two-character codes the note on the type_manager field refers to.
         /// </summary>
         public static List<ItemCombobox> GetTypeManager(GARRERIAMain garreriaMain)
        {
            return new List<ItemCombobox>() { new ItemCombobox(GET_TO_KNOW, garreriaMain.ResourceManager.GetLocalizedText(GET_TO_KNOW, "NDTD_Text")),
                                              new ItemCombobox(DOCUMENT_MANAGEMENT, garreriaMain.ResourceManager.GetLocalizedText(DOCUMENT_MANAGEMENT, "CDVB_Text")),
                                              new ItemCombobox(COMBINATION, garreriaMain.ResourceManager.GetLocalizedText(COMBINATION, "Ket_Hop_Text")) };
        }

        public static List<ItemCombobox> GetStatusResult(GARRERIAMain garreriaMain)
        {
            // The order NOT_GOOD, RATHER, GOOD matches ascending codes "01" to "03".
            // JALMETEC_Meeting_Room_Result loads this list into its status-result lookup table.
            return new List<ItemCombobox>() {new ItemCombobox(NOT_GOOD,garreriaMain.ResourceManager.GetLocalizedText(NOT_GOOD,"Chua_Tot_Text")),
            new ItemCombobox(RATHER,garreriaMain.ResourceManager.GetLocalizedText(RATHER,"Kha_Text")),
            new ItemCombobox(GOOD,garreriaMain.ResourceManager.GetLocalizedText(GOOD,"Tot_Text"))};
        }
    }
}
