/*
 * Maps rows of the HT_FOLIO_GUEST table to a business object built on ObjectBase and adds static
 * queries that count guests. Each constructor fills data in its own way: from the database, left
 * empty, or from a caller's DataSet. Each then registers the column list and sets
 * ExcludedFieldList. AddNew gives every new guest row a booking status. The three static counters
 * run a parameterized scalar SQL command and return 0 when no value comes back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
namespace GARRERIA.HotelBusiness.Hotel
{
	public class Ht_Folio_Guest : GARRERIA.Base.Classes.ObjectBase
	{
		#region Constructors
		//=============================================================================
		// Constructors
		//=============================================================================
		public Ht_Folio_Guest(GARRERIAMain ftsmain) : base(ftsmain, "HT_FOLIO_GUEST") {
			// Data is loaded before the fields are registered, which is the same order the isempty
			// constructor uses.
			LoadData();
            LoadFields();
            // This is set last in every constructor, and neither of the two booking key columns
            // named here is among the fields LoadFields registers.
            base.ExcludedFieldList = "PR_KEY_BOOKING_DETAIL,PR_KEY_BOOKING";
		}
        public Ht_Folio_Guest(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "HT_FOLIO_GUEST")
        {
            // When isempty is true, LoadData is skipped and only the field list is built, so the
            // object starts with no fetched rows.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
            base.ExcludedFieldList = "PR_KEY_BOOKING_DETAIL,PR_KEY_BOOKING";
        }
		/// <summary>
		/// Rows come from the supplied DataSet, so there is no LoadData call here.
		/// </summary>
		public Ht_Folio_Guest(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "HT_FOLIO_GUEST", true) {
            LoadFields();
            base.ExcludedFieldList = "PR_KEY_BOOKING_DETAIL,PR_KEY_BOOKING";
		}	
		#endregion
		#region Overrride Methods
		//=============================================================================
		// Overrride Methods
		//=============================================================================
		public override void LoadFields() {
			// A fresh list is created on each call, so calling LoadFields again replaces the
			// registrations instead of appending duplicates; only PR_KEY is passed true as the
			// last argument.
			FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY", System.Data.DbType.Guid, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FR_KEY", System.Data.DbType.Guid, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GUEST_ID", System.Data.DbType.String, false));
			// Arrival and departure are each stored as a date column plus separate integer hour
			// and minute columns.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GUEST_ARRIVE_DATE", System.Data.DbType.Date, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GUEST_ARRIVE_HOUR", System.Data.DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GUEST_ARRIVE_MINUTE", System.Data.DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GUEST_DEPART_DATE", System.Data.DbType.Date, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GUEST_DEPART_HOUR", System.Data.DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GUEST_DEPART_MINUTE", System.Data.DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GUEST_STATUS", System.Data.DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGANIZATION_ID", System.Data.DbType.String, false));
		}
		public override void CheckBusinessRules() {
			base.CheckBusinessRules();
		}
		public override void LoadOtherDm() {
		}
		public override void RefreshDm() {
		}
        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();
            // The status is stored as the enum member's name text, the same form the count queries
            // below compare against.
            row["GUEST_STATUS"] = GARRERIA.ShareBusiness.Hotel.HotelEnum.FolioStatus.BOOKING.ToString();
            // EndEdit commits the status assignment on the row that base.AddNew returned.
            row.EndEdit();
            return row;
        }
        public static int GetGuestsFolio(string room_id, GARRERIAMain ftsmain)
        {
            // This counts guest rows joined to folios of the given room whose STATUS is the
            // CHECKIN name. For example, a room with a checked-in folio holding 3 guests and
            // another folio holding 2 guests under a different status returns 3.
            string sqlcmd = "SELECT count(" + "HT_FOLIO_GUEST" + ".PR_KEY) as GUESTS FROM HT_FOLIO INNER JOIN HT_FOLIO_GUEST ON HT_FOLIO.PR_KEY = HT_FOLIO_GUEST.FR_KEY WHERE HT_FOLIO.ROOM_ID =" + ftsmain.BuildParameterName("ROOM_ID") + " and HT_FOLIO.STATUS = '" + ShareBusiness.Hotel.HotelEnum.FolioStatus.CHECKIN.ToString() + "'";
            System.Data.Common.DbCommand dbcmd = ftsmain.DbMain.GetSqlStringCommand(sqlcmd);
            ftsmain.DbMain.AddInParameter(dbcmd, "ROOM_ID", DbType.String, room_id);
            object val = ftsmain.DbMain.ExecuteScalar(dbcmd);
            // A null or DBNull result is treated as zero guests.
            if (val != null && (val != DBNull.Value))
            {
                return (int)val;
            }
            return 0;
        }
        public static int GetGuestsFolio(object pr_key, GARRERIAMain ftsmain)
        {
            // The same count is keyed by the folio's own key, so a folio with any status other
            // than CHECKIN yields 0.
            string sqlcmd = "SELECT count(" + "HT_FOLIO_GUEST" + ".PR_KEY) as GUESTS FROM HT_FOLIO INNER JOIN HT_FOLIO_GUEST ON HT_FOLIO.PR_KEY = HT_FOLIO_GUEST.FR_KEY WHERE HT_FOLIO.PR_KEY =" + ftsmain.BuildParameterName("PR_KEY") + " and HT_FOLIO.STATUS = '" + ShareBusiness.Hotel.HotelEnum.FolioStatus.CHECKIN.ToString() + "'";
            System.Data.Common.DbCommand dbcmd = ftsmain.DbMain.GetSqlStringCommand(sqlcmd);
            ftsmain.DbMain.AddInParameter(dbcmd, "PR_KEY", System.Data.DbType.Guid, pr_key);
            object val = ftsmain.DbMain.ExecuteScalar(dbcmd);
            if (val != null && (val != DBNull.Value))
            {
                return (int)val;
            }
            return 0;
        }
        public static int GetGuestsGroup(object pr_key_booking, GARRERIAMain ftsmain)
        {
            // The query follows guest to folio to booking detail to booking, with no status
            // filter, so it counts guests of every folio under the booking across all of its
            // rooms.
            string sqlcmd = "SELECT count(" + "HT_FOLIO_GUEST" + ".PR_KEY) as GUESTS FROM HT_FOLIO_GUEST INNER JOIN HT_FOLIO ON HT_FOLIO_GUEST.FR_KEY = HT_FOLIO.PR_KEY INNER JOIN HT_BOOKING_DETAIL ON HT_FOLIO.PR_KEY_BOOKING_DETAIL = HT_BOOKING_DETAIL.PR_KEY INNER JOIN HT_BOOKING ON HT_BOOKING_DETAIL.FR_KEY = HT_BOOKING.PR_KEY WHERE HT_BOOKING.PR_KEY =" + ftsmain.BuildParameterName("PR_KEY");
            System.Data.Common.DbCommand dbcmd = ftsmain.DbMain.GetSqlStringCommand(sqlcmd);
            ftsmain.DbMain.AddInParameter(dbcmd, "PR_KEY", System.Data.DbType.Guid, pr_key_booking);
            object val = ftsmain.DbMain.ExecuteScalar(dbcmd);
            // As in the other counters, a missing scalar falls through to return 0.
            if (val != null && (val != DBNull.Value))
            {
                return (int)val;
            }
            return 0;
        }
		#endregion
	}
}
