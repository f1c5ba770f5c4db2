/*
 * Supplies the fixed code strings for booking status and client type, and turns each set into
 * lookup data for the UI. GetTypeClient and GetStatusBooking pair each code with display text from
 * the resource manager, looked up under the key "Ofm_Booking_Status." plus the code.
 * Dm_Type_Client_Ofm and Dm_Status_Booking_Ofm wrap those lists in DataTables with Id and Name
 * columns. Ofm_Tran_Booking_Detail.LoadOtherDm checks for the table name "Dm_Status_Booking_Ofm"
 * so it adds that table only once.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace GARRERIA.HRMBusiness.OfficeManagement
{
    public static class Ofm_Booking_Status
    {
        /// <summary>
        /// WAIT, CHECKIN, CHECKEDOUT and CANCEL are the Id values that GetStatusBooking and
        /// Dm_Status_Booking_Ofm produce, in that order.
        /// </summary>
        public static string WAIT = "WAIT";
        public static string CHECKIN = "CHECKIN";
        public static string CHECKEDOUT = "CHECKEDOUT";
        public static string CANCEL = "CANCEL";
        /// <summary>
        /// EMPLOYEE and CLIENT are the client-type codes, and their localization keys share the
        /// "Ofm_Booking_Status." prefix with the status codes.
        /// </summary>
        public static string EMPLOYEE = "EMPLOYEE";
        public static string CLIENT = "CLIENT";
        /// <summary>
        /// For example, EMPLOYEE is looked up as "Ofm_Booking_Status.EMPLOYEE", with "Employ"
        /// passed as the second argument. A new list is built on each call.
        /// </summary>
        public static List<ItemCombobox> GetTypeClient(GARRERIAMain garreriaMain)
        {
            return new List<ItemCombobox>
            {
                new ItemCombobox(Ofm_Booking_Status.EMPLOYEE, garreriaMain.ResourceManager.GetLocalizedText("Ofm_Booking_Status." + EMPLOYEE, "Employ")),
                new ItemCombobox(Ofm_Booking_Status.CLIENT, garreriaMain.ResourceManager.GetLocalizedText("Ofm_Booking_Status." + CLIENT, "Client")),

            };
        }
        public static List<ItemCombobox> GetStatusBooking(GARRERIAMain garreriaMain)
        {
            return new List<ItemCombobox>
            {
                new ItemCombobox(Ofm_Booking_Status.WAIT, garreriaMain.ResourceManager.GetLocalizedText("Ofm_Booking_Status." + WAIT, "Wait")),
                new ItemCombobox(Ofm_Booking_Status.CHECKIN, garreriaMain.ResourceManager.GetLocalizedText("Ofm_Booking_Status." + CHECKIN, "Stay")),
                new ItemCombobox(Ofm_Booking_Status.CHECKEDOUT, garreriaMain.ResourceManager.GetLocalizedText("Ofm_Booking_Status." + CHECKEDOUT, "Leave")),
                new ItemCombobox(Ofm_Booking_Status.CANCEL, garreriaMain.ResourceManager.GetLocalizedText("Ofm_Booking_Status." + CANCEL, "Cancel")),
            };
        }

        /// <summary>
        /// Columns added by name only are string columns, and rows follow the list order, which
        /// gives two rows here. The table is named "Dm_Type_Client_Ofm" so a DataSet can find it by
        /// that name.
        /// </summary>
        public static DataTable Dm_Type_Client_Ofm(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> dmdata = GetTypeClient(ftsmain);

            DataTable clientTypeTable = new DataTable("Dm_Type_Client_Ofm");

            DataColumn colId = clientTypeTable.Columns.Add("Id");
            DataColumn colName = clientTypeTable.Columns.Add("Name");
            foreach (var row in dmdata)
            {
                DataRow clientTypeRow = clientTypeTable.NewRow();
                clientTypeRow["Id"] = row.Id;
                clientTypeRow["Name"] = row.Name;
                clientTypeTable.Rows.Add(clientTypeRow);
            }

            return clientTypeTable;
        }

        /// <summary>
        /// Same shape as Dm_Type_Client_Ofm, but it yields four rows in the order wait, stay,
        /// leave, cancel.
        /// </summary>
        public static DataTable Dm_Status_Booking_Ofm(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> dmdata = GetStatusBooking(ftsmain);

            DataTable bookingStatusTable = new DataTable("Dm_Status_Booking_Ofm");

            DataColumn colId = bookingStatusTable.Columns.Add("Id");
            DataColumn colName = bookingStatusTable.Columns.Add("Name");
            foreach (var row in dmdata)
            {
                DataRow bookingStatusRow = bookingStatusTable.NewRow();
                bookingStatusRow["Id"] = row.Id;
                bookingStatusRow["Name"] = row.Name;
                bookingStatusTable.Rows.Add(bookingStatusRow);
            }

            return bookingStatusTable;
        }
    }
}
