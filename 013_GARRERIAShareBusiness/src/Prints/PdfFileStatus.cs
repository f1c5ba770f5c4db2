/*
 * Defines the status codes for PDF files and builds a localized choice list from them.
 * GetPdfFileStatusList pairs each code with text from the message manager, using keys formed as
 * PDFFILE_STATUS_ plus the code.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;


namespace GARRERIA.ShareBusiness.Prints
{
    public class PdfFileStatus
    {
        /// <summary>
        /// These are compile-time constants, so they can appear in switch case labels, and their
        /// values are copied into calling code when it compiles.
        /// </summary>
        public const string DRAFT = "DRAFT";                          // Chua kiem tra
        public const string TVAN = "TVAN";                         //T-VAN
        public const string CQT = "CQT";                           //Gui HDKTao den CQT thanh cong
        public const string KOHOPLE = "KOHOPLE";                            //Kh-Ple
        public const string KTRADL = "KTRADL";                           //KT-Ra
        public const string ALL ="ALL";


        /// <summary>
        /// ALL comes first. The statuses then follow in an order that differs from their
        /// declarations: DRAFT, TVAN, KOHOPLE, KTRADL, then CQT. A new list is built on every call,
        /// and a null ftsmain throws when its MsgManager is read.
        /// </summary>
        public static List<ItemCombobox> GetPdfFileStatusList(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>
            {
                new ItemCombobox(PdfFileStatus.ALL, ftsmain.MsgManager.Localize("PDFFILE_STATUS_ALL")),
                new ItemCombobox(PdfFileStatus.DRAFT, ftsmain.MsgManager.Localize("PDFFILE_STATUS_DRAFT")),
                new ItemCombobox(PdfFileStatus.TVAN, ftsmain.MsgManager.Localize("PDFFILE_STATUS_TVAN")),
                new ItemCombobox(PdfFileStatus.KOHOPLE, ftsmain.MsgManager.Localize("PDFFILE_STATUS_KOHOPLE")),
                new ItemCombobox(PdfFileStatus.KTRADL, ftsmain.MsgManager.Localize("PDFFILE_STATUS_KTRADL")),
                new ItemCombobox(PdfFileStatus.CQT, ftsmain.MsgManager.Localize("PDFFILE_STATUS_CQT")),
            };
        }
    }
}
