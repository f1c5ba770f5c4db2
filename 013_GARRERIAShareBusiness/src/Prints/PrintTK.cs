/*
 * Defines string constants for three choice sets and builds ItemCombobox lists that pair each
 * constant with text from ftsmain.MsgManager.Localize. Each call creates a fresh list in
 * declaration order, so a caller can change its list without affecting other callers.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

using Microsoft.Practices.EnterpriseLibrary.Data;

using System.Collections.Generic;
using System.Xml.Serialization;

namespace GARRERIA.ShareBusiness.Prints
{
    public class TKType
    {
        public const string TYPE1 = "1";
        public const string TYPE2 = "2";
        /// <summary>
        /// The item values are the constants "1" and "2" and the display text comes from Localize
        /// with keys TK_TYPE_1 and TK_TYPE_2; a null ftsmain throws NullReferenceException before
        /// any list is returned.
        /// </summary>
        public static List<ItemCombobox> GetTKFormList(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>()
            {
                new ItemCombobox(TKType.TYPE1, ftsmain.MsgManager.Localize("TK_TYPE_1")),
                new ItemCombobox(TKType.TYPE2, ftsmain.MsgManager.Localize("TK_TYPE_2"))
            };
        }
    }
    public class TransferForm
    {
        public const string NNTDBKKHAN = "NNTDBKKHAN";
        public const string NNTKTDNUBND = "NNTKTDNUBND";
        public const string CDLTTDCQT = "CDLTTDCQT";
        public const string CDLQTCTN = "CDLQTCTN";
        /// <summary>
        /// The four items keep the order of the constants above, and each Localize key is the
        /// constant prefixed with TRANSFORM_FORM_.
        /// </summary>
        public static List<ItemCombobox> GetTransferFormList(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>()
            {
                new ItemCombobox(TransferForm.NNTDBKKHAN, ftsmain.MsgManager.Localize("TRANSFORM_FORM_NNTDBKKHAN")),
                new ItemCombobox(TransferForm.NNTKTDNUBND, ftsmain.MsgManager.Localize("TRANSFORM_FORM_NNTKTDNUBND")),
                new ItemCombobox(TransferForm.CDLTTDCQT, ftsmain.MsgManager.Localize("TRANSFORM_FORM_CDLTTDCQT")),
                new ItemCombobox(TransferForm.CDLQTCTN, ftsmain.MsgManager.Localize("TRANSFORM_FORM_CDLQTCTN"))
            };
        }
    }
    public class XMLType
    {
        public const string XMLTT78 = "XMLTT78";
        /// <summary>
        /// Returns a single-entry list, so a combobox bound to it offers only XMLTT78.
        /// </summary>
        public static List<ItemCombobox> GetXMLTypeList(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>()
            {
                new ItemCombobox(XMLType.XMLTT78, ftsmain.MsgManager.Localize("XML_TYPE_XMLTT78"))
            };
        }
    }
}
