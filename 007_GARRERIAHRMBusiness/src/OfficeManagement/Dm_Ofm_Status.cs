/*
 * Defines the string codes for office-management statuses, visibility and meeting types, and
 * builds three small lookup DataTables from them. GetStatus pairs workflow codes with ids in a
 * keyed table. Dm_Status lists the Public and Hide options. Dm_Meeting_Type pairs each
 * meeting-type code with text fetched through the supplied main object's resource manager. Each
 * method builds a new table on every call, so a caller can change the result without affecting
 * later calls.
 */
using System;
using System.Linq;
using System.Text;
using GARRERIA.Base.Systems;
using System.Data;

namespace GARRERIA.HRMBusiness.OfficeManagement
{
    public static partial class Dm_Ofm_Status
    {
        /// <summary>
        /// The tables read these fields when they are built, so each table holds whatever values
        /// the fields have at call time. Wait through Assign feed GetStatus, Public and Hide feed
        /// Dm_Status, and the five meeting codes feed Dm_Meeting_Type.
        /// </summary>
        public static string Wait = "Wait";
        public static string Approve = "Approve";
        public static string Reject = "Reject";
        public static string Process = "Process";
        public static string Complete = "Complete";
        public static string Offer = "Offer";
        public static string Agree = "Agree";
        public static string Disagree = "Disagree";
        public static string Assign = "Assign";
        public static string Meeting_Room = "Meeting_Room";
        public static string Meeting_Online = "Meeting_Online";
        public static string Personal_Work = "Personal_Work";
        public static string Company_Events = "Company_Events";
        public static string Meeting_Guest_Room = "Meeting_Guest_Room";
        public static string Public = "Public";
        public static string Hide = "Hide";
        public static DataTable GetStatus()
        {
            DataTable statusTable = new DataTable("Status");
            // Both columns hold strings, and StatusId becomes the table's primary key once all
            // rows are added.
            DataColumn dataColumnStatus = new DataColumn("StatusId", System.Type.GetType("System.String"));
            statusTable.Columns.Add(dataColumnStatus);
            dataColumnStatus = new DataColumn("StatusName", System.Type.GetType("System.String"));
            statusTable.Columns.Add(dataColumnStatus);

            DataRow dr = statusTable.NewRow();
            // Only this row and the Complete row use an id that differs from the name. For
            // example, Rows.Find("Wait_01") returns the row whose StatusName is "Wait", while
            // Rows.Find("Wait") returns null.
            dr["StatusId"] = "Wait_01";
            dr["StatusName"] = Dm_Ofm_Status.Wait;
            statusTable.Rows.Add(dr);

            dr = statusTable.NewRow();
            dr["StatusId"] = "Approve";
            dr["StatusName"] = Dm_Ofm_Status.Approve;
            statusTable.Rows.Add(dr);

            dr = statusTable.NewRow();
            dr["StatusId"] = "Reject";
            dr["StatusName"] = Dm_Ofm_Status.Reject;
            statusTable.Rows.Add(dr);

            dr = statusTable.NewRow();
            dr["StatusId"] = "Process";
            dr["StatusName"] = Dm_Ofm_Status.Process;
            statusTable.Rows.Add(dr);

            dr = statusTable.NewRow();
            dr["StatusId"] = "Complete_06";
            dr["StatusName"] = Dm_Ofm_Status.Complete;
            statusTable.Rows.Add(dr);

            dr = statusTable.NewRow();
            dr["StatusId"] = "Offer";
            dr["StatusName"] = Dm_Ofm_Status.Offer;
            statusTable.Rows.Add(dr);

            dr = statusTable.NewRow();
            dr["StatusId"] = "Agree";
            dr["StatusName"] = Dm_Ofm_Status.Agree;
            statusTable.Rows.Add(dr);

            dr = statusTable.NewRow();
            dr["StatusId"] = "Disagree";
            dr["StatusName"] = Dm_Ofm_Status.Disagree;
            statusTable.Rows.Add(dr);

            dr = statusTable.NewRow();
            dr["StatusId"] = "Assign";
            dr["StatusName"] = Dm_Ofm_Status.Assign;
            statusTable.Rows.Add(dr);


            // AcceptChanges marks all nine rows Unchanged, so a caller's GetChanges on this table
            // starts out empty instead of reporting them as added.
            statusTable.AcceptChanges();

            // The key is set after the rows are in place, which lets callers look rows up with
            // Rows.Find by StatusId. A duplicate id among the rows would make this assignment
            // throw.
            statusTable.PrimaryKey = new DataColumn[] { statusTable.Columns["StatusId"] };
            return statusTable;
        }

        public static DataTable Dm_Status()
        {
            DataTable statusTable = new DataTable("Dm_Status");
            DataColumn dataColumnId = statusTable.Columns.Add("Id", typeof(System.String));
            DataColumn dataColumnName = statusTable.Columns.Add("Name", typeof(System.String));

            // Id and Name carry the same code. Unlike GetStatus, this table has no primary key and
            // its rows stay in the Added state.
            statusTable.Rows.Add(Dm_Ofm_Status.Public, Dm_Ofm_Status.Public);
            statusTable.Rows.Add(Dm_Ofm_Status.Hide, Dm_Ofm_Status.Hide);


            return statusTable;
        }

        public static DataTable Dm_Meeting_Type(GARRERIAMain garreriaMain)
        {
            DataTable meetingTypeTable = new DataTable("Dm_Meeting_Type");
            DataColumn dataColumnId = meetingTypeTable.Columns.Add("Id", typeof(System.String));
            DataColumn dataColumnName = meetingTypeTable.Columns.Add("Name", typeof(System.String));

            // The resource key joins the table name, "Name" and the code, for example
            // "Dm_Meeting_TypeNameMeeting_Room", and a Vietnamese literal is passed alongside it.
            // Id always holds the untranslated code, whatever text GetLocalizedText returns. A
            // null garreriaMain throws here, on the first row.
            meetingTypeTable.Rows.Add(Dm_Ofm_Status.Meeting_Room, garreriaMain.ResourceManager.GetLocalizedText(string.Concat(meetingTypeTable.TableName, "Name", Dm_Ofm_Status.Meeting_Room), "Cuộc họp tại phòng"));
            meetingTypeTable.Rows.Add(Dm_Ofm_Status.Meeting_Online, garreriaMain.ResourceManager.GetLocalizedText(string.Concat(meetingTypeTable.TableName, "Name", Dm_Ofm_Status.Meeting_Online), "Cuộc họp online"));
            meetingTypeTable.Rows.Add(Dm_Ofm_Status.Personal_Work, garreriaMain.ResourceManager.GetLocalizedText(string.Concat(meetingTypeTable.TableName, "Name", Dm_Ofm_Status.Personal_Work), "Công việc cá nhân"));
            meetingTypeTable.Rows.Add(Dm_Ofm_Status.Company_Events, garreriaMain.ResourceManager.GetLocalizedText(string.Concat(meetingTypeTable.TableName, "Name", Dm_Ofm_Status.Company_Events), "Sự kiện công ty"));
            meetingTypeTable.Rows.Add(Dm_Ofm_Status.Meeting_Guest_Room, garreriaMain.ResourceManager.GetLocalizedText(string.Concat(meetingTypeTable.TableName, "Name", Dm_Ofm_Status.Meeting_Guest_Room), "Cuộc họp tại phòng khách"));


            return meetingTypeTable;
        }
    }

}
