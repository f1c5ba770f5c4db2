/*
 * Fills in and mails meeting-room confirmations for the meeting register. RenderConfirm collects
 * the distinct meeting ids of rows that carry a schedule id and counts, per for_user, the accepted
 * or rejected schedule rows of those meetings. It then copies each count into the "area" column of
 * Personal_Work rows whose employee id matches. Send_Mail builds a Vietnamese HTML notice from the
 * first row of a given table and sends it to two addresses taken from that row.
 */
using System;
using System.Linq;
using System.Data.Common;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.HRMBusiness.JobOfferManagement;
using DevExpress.Xpo;
using MimeKit;
using GARRERIA.Global;
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	public partial class Ofm_Meeting_Room_Register:ObjectBase
	{
		public void RenderConfirm()
		{
			var current_table = DataTable.AsEnumerable();

			// A DBNull schedule id also gives "" from ToString, so rows with no schedule are
			// skipped; ids 5, 5, 7 become the array {"5","7"}.
			var dt_meeting = current_table.Where(x => x[Ofm_Meeting_Schedule.MEET_SCHEDULE_ID.FieldName].ToString() != "")
				.Select(x => x[Ofm_Meeting_Room_Register.MEETING_ID.FieldName].ToString()).Distinct().ToArray();
			var str_meeting = string.Join(@",", dt_meeting);
			// The charindex test wraps both the id and the joined list in commas, so with list
			// "5,7" the string ",5,7," contains ",5," but not ",57,", which prevents partial id
			// matches.
			var arr = new string[]{
				@"select c.for_user, COUNT(*) area
				from Ofm_Meeting_Register a WITH (NOLOCK), Ofm_Meeting_Schedule c WITH (NOLOCK)
				where charindex(',' + convert(nvarchar(50), a.meeting_id) + ',', ',' + @char_join + ',') > 0
				and a.del_if = 0
				and a.meeting_id = c.meeting_id
				and c.del_if = 0
				and charindex(',' + convert(nvarchar(50), a.meeting_id) + ',', ',' + ",
				this.GARRERIAMain.BuildParameterName(Ofm_Meeting_Register.MEETING_ID.FieldName),
				@" + ',') > 0 and c.status in ('", Job_Tran_Status.ACCEPT, @"', '", Job_Tran_Status.REJECT, @"')
				GROUP BY c.for_user"
			};

			// The pieces are concatenated as they stand, so the status values are inlined into the
			// SQL text and only the meeting list is bound.
			var sql_stringStr = string.Concat(arr);
			DbCommand dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql_stringStr);
			GARRERIAMain.DbMain.AddInParameter(dbCmd, "@char_join", DbType.String, str_meeting);
			// The selected meeting ids are bound here as well, so the count covers the same
			// meetings that the filter above lists.
			GARRERIAMain.DbMain.AddInParameter(dbCmd, Ofm_Meeting_Register.MEETING_ID.FieldName, DbType.String, str_meeting);
			var dt = GARRERIAMain.DbMain.LoadDataTable(dbCmd, "Table");

			// The status value is written straight into the DataTable filter expression, so it
			// must not contain a quote.
			DataRow[] dr = DataTable.Select(Ofm_Meeting_Register.STATUS.FieldName + " = '" + Dm_Ofm_Status.Personal_Work + "'");
			for(int i = 0;i <dr.Length;i++)
				{
					var drtmp=dr[i];
					// Matches the query's for_user against the row's employee id compared as text.
					DataRow[] rows = dt.Select("for_user = '" + drtmp[Ofm.EMPLOYEE_ID.FieldName].ToString() + "'");
					if(rows.Length != 0)
					{
						// Only the first match is used; rows with no counted schedules keep their
						// existing area value.
						drtmp["area"] = rows[0]["area"];
					}
					// Marks the row unchanged, so the filled-in count is not treated as a pending
					// edit of that row.
					drtmp.AcceptChanges();
				}
		}
		public bool Send_Mail(DataTable dt)
		{
			// Read before the try, so an empty table throws here instead of returning false.
			var email_title = dt.Rows[0][Ofm_Meeting_Register.MEETING_TITLE.FieldName].ToString();
			try
			{
				// EMAIL is never assigned and is passed empty to Sys_SendMail; EMAIL1 is the fixed
				// second argument.
				string EMAIL = string.Empty, EMAIL1 = string.Empty, message = string.Empty;
				EMAIL1 = "meeting.notice@mail.example";
				message += "<p><strong>*** TH&Ocirc;NG B&Aacute;O V" +
					"&Agrave;O THAM DỰ CUỘC HỌP ***</strong></p>";
				message += "<p> Anh/ Chị <b>";
				message += "</b> được triệu tập tham dự cuộc họp: ";
				// The date is built from unpadded parts as day/month/year, parsed with the current
				// culture.
				message = message + "<p><b>*** THỜI GIAN GỬI THÔNG BÁO XEM PHÒNG HỌP NGÀY: <b>" + DateTime.Parse(dt.Rows[0][Ofm_Meeting_Register.U_STAMP.FieldName].ToString()).Day +
						"/" + DateTime.Parse(dt.Rows[0][Ofm_Meeting_Register.U_STAMP.FieldName].ToString()).Month + "/" + DateTime.Parse(dt.Rows[0][Ofm_Meeting_Register.U_STAMP.FieldName].ToString()).Year + "</b></p>";
				// The title must match exactly; any other title takes the last branch.
				if(email_title=="Họp chuyên môn")
				{
					var sub = new string[]{
						message,@"<p> - Từ ngày <b>",
						DateTime.Parse(dt.Rows[0][Ofm_Meeting_Register.MEETING_DATE.FieldName].ToString()).Day
						.ToString(),@"/",DateTime.Parse(dt.Rows[0][Ofm_Meeting_Register.MEETING_DATE.FieldName].ToString()).Month.ToString(),@"/",
						DateTime.Parse(dt.Rows[0][Ofm_Meeting_Register.MEETING_DATE.FieldName].ToString()).Year.ToString(),
						@" </b></p>- Thời gian: <b>từ: ",DateTime.Parse(dt.Rows[0][Ofm_Meeting_Register.HLP_MEETING_DATE.FieldName].ToString()).TimeOfDay.ToString(),@" phút đến: ",
						DateTime.Parse(dt.Rows[0][Ofm_Meeting_Register.HLP_MEETING_DATE.FieldName].ToString()).TimeOfDay.ToString(),
						@" </b></p>"
					};
					message = string.Concat(sub);
				}
				else if(email_title=="Họp chung")
				{
					// The general-meeting branch shows the stored text as is, HTML-encoded,
					// without parsing it as a date.
					message = message + "<p> - Từ ngày <b>" + System.Net.WebUtility.HtmlEncode(dt.Rows[0][Ofm_Meeting_Register.EXT_MEETING_DATE.FieldName].ToString()) + "</b></p>";
				}else
				{
					var sub = new string[]{
						message,@"<p> - Từ ngày <b>",
						DateTime.Parse(dt.Rows[0][Ofm_Meeting_Register.MEETING_DATE.FieldName].ToString()).Day
						.ToString(),@"/",DateTime.Parse(dt.Rows[0][Ofm_Meeting_Register.MEETING_DATE.FieldName].ToString()).Month.ToString(),@"/",
						DateTime.Parse(dt.Rows[0][Ofm_Meeting_Register.MEETING_DATE.FieldName].ToString()).Year.ToString(),
						@" </b> </p> - Thời gian: <b> Bắt đầu: ",
						DateTime.Parse(dt.Rows[0][Ofm_Meeting_Register.HLP_MEETING_DATE.FieldName].ToString()).TimeOfDay.ToString(),
						@" <br/> Kết thúc: ",
						DateTime.Parse(dt.Rows[0][Ofm_Meeting_Register.HLP_MEETING_DATE.FieldName].ToString()).TimeOfDay.ToString(),
						@" </b></p>"};
					message = string.Concat(sub);
				}
				// User-entered values are HTML-encoded so they cannot inject markup into the mail
				// body.
				message += "<p>- Tại địa điểm <b> " + System.Net.WebUtility.HtmlEncode(dt.Rows[0][Ofm_Room.ROOM_NAME.FieldName].ToString()) + "</b></p>";
				message += "<p> - Giờ đến sớm để cắm hoa, trang trí <b>" + System.Net.WebUtility.HtmlEncode(dt.Rows[0][Ofm_User.USER_NAME.FieldName].ToString())
					+ "</b></p><p> ** Nội dung cuộc họp: <b>" + System.Net.WebUtility.HtmlEncode(dt.Rows[0][Ofm_Meeting_Register.MEETING_CONTENT.FieldName].ToString())
					+ "</b></p><p> ** Ghi chú: <b>" + System.Net.WebUtility.HtmlEncode(dt.Rows[0][Ofm_Meeting_Register.NOTE.FieldName].ToString()) + "</b></p>";
				message += "<p> Trân trọng!";
				message += "</p>";
				var s = new Sys_SendMail(GARRERIAMain, EMAIL, EMAIL1, message);
				// Both addresses are joined with a comma even when one of them is empty.
				s.list_to = dt.Rows[0][Ofm_Meeting_Schedule.Email.FieldName].ToString().Trim() + "," + dt.Rows[0][Ofm_User.EMAIL.FieldName].ToString().Trim();
				return s.Send_Mail(true);
			}
			catch(Exception)
			{
				// Any exception while building or sending reports failure as false.
				return false;
			}
		}
	}
}
