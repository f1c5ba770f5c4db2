/*
 * Defines fixed string codes for customer transaction types and builds localized combo box lists
 * that pair each code with display text. GetType_Add lists the two balance types, recharge and
 * spending. GetType_Transaction lists the four service types. Each call builds a new list and
 * looks up every caption through the message manager of the main object passed in, so the text
 * follows whatever language that manager is set to.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
    public static class GetStatus_Customer_Transaction_Log
    {
        /// <summary>
        /// The codes are strings, and the lists read these fields each time they are built.
        /// </summary>
        public static string RECHARGE = "100";
        public static string SPENDING = "101";

        public static string BOOK_ROOMS = "104";
        public static string TICKET_BOOKING = "105";
        public static string BOOK_ANOTHER_SERVICE = "107";
        public static string BILL_PAYMENT = "108";

        /// <summary>
        /// Returns recharge first and then spending, each paired with its localized caption.
        /// </summary>
        public static List<ItemCombobox> GetType_Add(GARRERIAMain garreriaMain)
        {
            List<ItemCombobox> itemCombo = new List<ItemCombobox>()
            {
                new ItemCombobox(RECHARGE, garreriaMain.MsgManager.Localize("Language_Recharge")),
                new ItemCombobox(SPENDING, garreriaMain.MsgManager.Localize("Language_Spending")),
            };

            return itemCombo;
        }

        // transaction log
        public static List<ItemCombobox> GetType_Transaction(GARRERIAMain garreriaMain)
        {
            // Returns room booking, ticket booking, other services and bill payment, in that
            // order; the two balance codes are not in this list.
            List<ItemCombobox> itemCombo = new List<ItemCombobox>()
            {
                new ItemCombobox(BOOK_ROOMS, garreriaMain.MsgManager.Localize("Language_BookRoom")),
                new ItemCombobox(TICKET_BOOKING, garreriaMain.MsgManager.Localize("Language_TicketBooking")),
                new ItemCombobox(BOOK_ANOTHER_SERVICE, garreriaMain.MsgManager.Localize("Language_BookAnotherService")),
                new ItemCombobox(BILL_PAYMENT, garreriaMain.MsgManager.Localize("Language_BillPayment")),
            };

            return itemCombo;
        }
    }
}
