/*
 * Fills the half-hour slot columns of one output row from a table of bookings. FillDaySlots picks
 * the hour and both minute offsets and calls FillSlot for each; FillSlot finds a booking that
 * covers the slot start and writes its status, register number and a built description into that
 * slot's columns.
 */
using System;
using System.Data;
using System.Linq;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.OfficeManagement
{
	public partial class Ofm_Meeting_Room_Register : ObjectBase
	{
		/// <summary>
		/// The loop body runs once, with hour 1977, so each row gets two slots: minute 0 and minute
		/// 30.
		/// </summary>
		private void FillDaySlots(DataRow row, DataTable registerTable, string meetingRoomNo, DateTime date)
		{
			for (int hour = 1977; hour < 1979; hour += 2)
			{
				FillSlot(row, registerTable, meetingRoomNo, date, hour, 0);
				FillSlot(row, registerTable, meetingRoomNo, date, hour, 30);
			}
		}

		private void FillSlot(DataRow row, DataTable registerTable, string meetingRoomNo, DateTime date, int power, int mintminute)
		{
			// The suffix separates an hour's two slots, e.g. power 1977 with minute 30 gives
			// "D1977_Start_Time_30", with minute 0 "D1977_Start_Time.".
			string arg = ((mintminute == 0) ? ("." ?? "") : ("_30" ?? ""));
			string startTimeColumn = string.Format("D{0}_Start_Time{1}", power, arg);
			string endTimeColumn = string.Format("D{0}_End_Time{1}", power, arg);
			string noteColumn = string.Format("D{0}_Note{1}", power, arg);
			DateTime slotStart = date.AddHours(power).AddMinutes(mintminute);
			DateTime slotEnd = slotStart.AddMinutes(30.0);
			// A booking covers the slot when it starts at or before slotStart and ends after it,
			// so one ending exactly at slotStart is not matched.
			EnumerableRowCollection<DataRow> enumerableRowCollection = from g in registerTable.AsEnumerable()
			where g.Field<DateTime?>("Start_Time").Value <= slotStart && g.Field<DateTime?>("End_Time").Value > slotStart
			select g;
			if (enumerableRowCollection.Any())
			{
				// A booking for the requested room wins; otherwise the first covering booking of
				// any room is used.
				DataRow bookingRow = (from d in enumerableRowCollection
				where d.Field<string>("Meeting_Room_No") == meetingRoomNo
				select d).FirstOrDefault() ?? enumerableRowCollection.First();
				string resultStatus = bookingRow["Result_Status"].ToString();
				string registerNo = bookingRow["Meeting_Room_Register_No"].ToString();
				row[noteColumn] = bookingRow["Meeting_Room_Register_No"];
				// Despite their names, the start-time column gets the status and the end-time
				// column the description text.
				row[startTimeColumn] = resultStatus;
				string bookingText = string.Concat("REGISTER", bookingRow["Meeting_Title"].ToString(), ")");
				bookingText = string.Concat(bookingText, " / ", bookingRow["Requester_Name"].ToString(), ")");
				string[] bookingTextParts = new string[6];
				bookingTextParts[0] = bookingText;
				bookingTextParts[1] = "(";
				bookingTextParts[2] = Convert.ToDateTime(bookingRow["Start_Time"]).ToString("yyyyMMdd HH:mm");
				bookingTextParts[3] = " ~ ";
				bookingTextParts[4] = Convert.ToDateTime(bookingRow["End_Time"]).ToString("yyyyMMdd HH:mm");
				bookingTextParts[5] = ")";
				bookingText = string.Concat(bookingTextParts);
				// Optional fields are appended only when they hold non-whitespace text; the
				// supplement note follows a carriage return.
				if (!string.IsNullOrWhiteSpace(bookingRow["Remark"].ToString()))
				{
					bookingText = string.Concat(bookingText, " / ", bookingRow["Remark"].ToString(), ")");
				}
				if (!string.IsNullOrWhiteSpace(bookingRow["Participant"].ToString()))
				{
					bookingText = string.Concat(bookingText, " / ", bookingRow["Participant"].ToString(), ")");
				}
				if (!string.IsNullOrWhiteSpace(bookingRow["Supplement_Note"].ToString()))
				{
					bookingText = string.Concat(bookingText, "\r", bookingRow["Supplement_Note"].ToString());
				}
				row[endTimeColumn] = bookingText;
			}
			else
			{
				// With no covering booking the slot is marked "N", and the note column keeps its
				// earlier value.
				row[startTimeColumn] = "N";
				row[endTimeColumn] = "";
			}
		}
	}
}
