using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Runtime.Serialization;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HotelBusiness.Hotel;
using GARRERIA.HotelUI.Hotel;
using GARRERIA.ShareBusiness.Hotel;
using Xunit;

namespace GARRERIA.Tests
{
	/// <summary>
	/// Hotel rooms: saving a room from its edit form (Dm_Room.EndEdit, run by the form's save)
	/// keeps only the amenities given a quantity. Room assignment (HotelStartProcedure
	/// ROOM_ASIGNMENT → FrmRoomAsignment, a FrmRoomAsignmentAdvanced) refuses a room already held
	/// for the night asked. Laundry (HotelStartProcedure LAUNDARY → FrmHotel_Laundary) totals a
	/// record with a deleted line. Booking (HotelStartProcedure HT_BOOKING → FrmHotel_Booking)
	/// carries a new header discount to the lines left after one is deleted, and puts an arrival
	/// in December in a season running from November to March. An early check-in is charged by an
	/// active surcharge tier of the user's organization only. Objects are made without their
	/// constructors, which read tables the test database lacks.
	/// </summary>
	public class HotelTests
	{
		[Fact]
		public void AmenityWithClearedQuantityIsDroppedWhenTheRoomIsSaved()
		{
			Dm_Room room = (Dm_Room)FormatterServices.GetUninitializedObject(typeof(Dm_Room));
			typeof(ObjectBase).GetField("mTableName", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(room, "DM_ROOM");
			room.DataSet = new DataSet();
			DataTable rooms = room.DataSet.Tables.Add("DM_ROOM");
			rooms.Columns.Add("ROOM_ID");
			rooms.Columns.Add("PHONE_EXTENSION");
			rooms.Rows.Add("P101", "101");
			DataTable amenities = room.DataSet.Tables.Add("DM_ROOM_AMENITIES");
			amenities.Columns.Add("ROOM_ID");
			amenities.Columns.Add("AMENITIES_ID");
			amenities.Columns.Add("QUANTITY", typeof(short));
			DataRow tv = amenities.Rows.Add("P101", "TV", (short)1);
			DataRow fridge = amenities.Rows.Add("P101", "FRIDGE", (short)1);
			room.DataSet.AcceptChanges();
			// The user clears the fridge's quantity in the amenity grid and saves.
			fridge["QUANTITY"] = System.DBNull.Value;
			room.EndEdit();
			Assert.Equal(DataRowState.Deleted, fridge.RowState);
			Assert.Equal(DataRowState.Unchanged, tv.RowState);
		}

		[Fact]
		public void RoomReservedForTheNightIsNotVacantForAnotherOneNightStay()
		{
			FrmRoomAsignmentAdvanced form = (FrmRoomAsignmentAdvanced)FormatterServices.GetUninitializedObject(typeof(FrmRoomAsignmentAdvanced));
			Ht_Folio folio = (Ht_Folio)FormatterServices.GetUninitializedObject(typeof(Ht_Folio));
			folio.DataSet = new DataSet();
			DataTable plan = folio.DataSet.Tables.Add("PLAN_BY_ROOM");
			plan.Columns.Add("ROOM_ID");
			plan.Columns.Add("10_03_2024", typeof(decimal));
			plan.Columns.Add("11_03_2024", typeof(decimal));
			// Room P101 is reserved (10 + 2 on each day) for the night of 10 to 11 March.
			DataRow room = plan.Rows.Add("P101", 12m, 12m);
			typeof(FrmRoomAsignmentAdvanced).GetField("mHt_Folio", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, folio);
			object vacant = typeof(FrmRoomAsignmentAdvanced).GetMethod("CheckVacant", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(form, new object[] { room, new System.DateTime(2024, 3, 10), new System.DateTime(2024, 3, 11) });
			Assert.False((bool)vacant);
		}

		[Fact]
		public void LaundryTotalSkipsADeletedLine()
		{
			FrmHotel_Laundary form = new FrmHotel_Laundary();
			Ht_Laundary_Manager manager = (Ht_Laundary_Manager)FormatterServices.GetUninitializedObject(typeof(Ht_Laundary_Manager));
			DataSet data = new DataSet();
			DataTable detail = data.Tables.Add("HT_LAUNDARY_DETAIL");
			detail.Columns.Add("AMOUNT_ORIG", typeof(decimal));
			detail.Rows.Add(100m);
			DataRow removed = detail.Rows.Add(50m);
			DataTable vat = data.Tables.Add("DM_VAT_TAX");
			vat.PrimaryKey = new[] { vat.Columns.Add("VAT_TAX_ID") };
			vat.Columns.Add("VAT_TAX_RATE", typeof(decimal));
			data.AcceptChanges();
			typeof(ManagerBase).GetField("mDataSet", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(manager, data);
			form.ObjectManager = manager;
			typeof(FrmHotel_Laundary).GetField("mHt_Laundary_Manager", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, manager);
			// The user deletes the second stored line; the totals are worked out again.
			removed.Delete();
			form.CalculateData();
			GARRERIAReadOnlyNumericCom amount = (GARRERIAReadOnlyNumericCom)typeof(FrmHotel_Laundary).GetField("txtAmount_Orig", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
			Assert.Equal(100d, System.Convert.ToDouble(amount.NumericTextBox.EditValue));
		}

		[Fact]
		public void NewDiscountRateReachesTheLinesLeftAfterOneIsDeleted()
		{
			GARRERIAMain main = new GARRERIAMain();
			StartTests.Start(new List<string>(), main.Run, form => { }, "admin");
			FrmHotel_Booking booking = new FrmHotel_Booking();
			booking.GARRERIAMain = main;
			Ht_Booking_Manager manager = (Ht_Booking_Manager)FormatterServices.GetUninitializedObject(typeof(Ht_Booking_Manager));
			DataSet data = new DataSet();
			DataTable head = data.Tables.Add("HT_BOOKING");
			head.Columns.Add("DISCOUNT_TYPE");
			head.Columns.Add("DISCOUNT_RATE", typeof(decimal));
			head.Columns.Add("EXCHANGE_RATE", typeof(decimal));
			head.Rows.Add(HotelEnum.DiscountType.Per_Of_All_Nights.ToString(), 0m, 1m);
			DataTable detail = data.Tables.Add("HT_BOOKING_DETAIL");
			foreach (string name in new[] { "DISCOUNT_RATE", "UNIT_PRICE", "AMOUNT", "DISCOUNT_AMOUNT", "SERVICE_AMOUNT", "COMMISSION_AMOUNT", "VAT_TAX_AMOUNT", "TOTAL_AMOUNT" })
			{
				detail.Columns.Add(name, typeof(decimal)).DefaultValue = 0m;
				detail.Columns.Add(name + "_ORIG", typeof(decimal)).DefaultValue = 0m;
			}
			DataRow removed = detail.Rows.Add();
			removed["AMOUNT_ORIG"] = 500m;
			DataRow kept = detail.Rows.Add();
			kept["AMOUNT_ORIG"] = 1000m;
			DataTable formulas = data.Tables.Add("SYS_TRAN_CALCULATION_ORIG");
			formulas.Columns.Add("FIELD_ID");
			formulas.Columns.Add("FORMULA");
			formulas.Rows.Add("DISCOUNT_AMOUNT_ORIG", ".AMOUNT_ORIG.*.DISCOUNT_RATE./100");
			data.AcceptChanges();
			Ht_Booking header = (Ht_Booking)FormatterServices.GetUninitializedObject(typeof(Ht_Booking));
			typeof(ObjectBase).GetField("mTableName", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(header, "HT_BOOKING");
			header.DataSet = data;
			Ht_Booking_Detail lines = (Ht_Booking_Detail)FormatterServices.GetUninitializedObject(typeof(Ht_Booking_Detail));
			lines.DataTable = detail;
			manager.ht_booking = header;
			manager.ht_booking_detail = lines;
			typeof(ManagerBase).GetField("mGARRERIAMain", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(manager, main);
			typeof(ManagerBase).GetField("mDataSet", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(manager, data);
			typeof(ManagerBase).GetField("mObjectList", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(manager, new List<ObjectBase> { header });
			booking.ObjectManager = manager;
			typeof(FrmHotel_Booking).GetField("ht_booking_manager", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(booking, manager);
			// The user deletes the first line, then types a discount of 10 % in the header.
			removed.Delete();
			head.Rows[0]["DISCOUNT_RATE"] = 10m;
			GARRERIANumericCom discount = (GARRERIANumericCom)typeof(FrmHotel_Booking).GetField("txtDiscount", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(booking);
			discount.IsChanged = true;
			List<string> messages = new List<string>();
			System.Action<string> shown = text => messages.Add(text);
			GARRERIAMessageBox.Shown += shown;
			try
			{
				typeof(FrmHotel_Booking).GetMethod("NumericCom_Leave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(booking, new object[] { discount, System.EventArgs.Empty });
			}
			finally
			{
				GARRERIAMessageBox.Shown -= shown;
			}
			Assert.Empty(messages);
			Assert.Equal(100m, kept["DISCOUNT_AMOUNT_ORIG"]);
		}

		[Fact]
		public void ArrivalInDecemberFallsInASeasonFromNovemberToMarch()
		{
			Ht_Booking_Manager manager = (Ht_Booking_Manager)FormatterServices.GetUninitializedObject(typeof(Ht_Booking_Manager));
			DataSet data = new DataSet();
			DataTable seasons = data.Tables.Add("DM_SEASON");
			seasons.Columns.Add("SEASON_ID");
			foreach (string name in new[] { "MONTH_START", "DAY_START", "MONTH_END", "DAY_END" })
				seasons.Columns.Add(name, typeof(int));
			seasons.Rows.Add("WINTER", 11, 1, 3, 31);
			typeof(ManagerBase).GetField("mDataSet", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(manager, data);
			manager.ht_booking = (Ht_Booking)FormatterServices.GetUninitializedObject(typeof(Ht_Booking));
			manager.ht_booking.DataTable = new DataTable();
			manager.ht_booking.DataTable.Columns.Add("ARRIVE_DATE", typeof(System.DateTime));
			manager.ht_booking.DataTable.Columns.Add("SEASON_ID");
			manager.ht_booking.DataTable.Rows.Add(new System.DateTime(2024, 12, 15));
			// The user leaves the arrival date box of the booking form (Date_Leave) after typing 15 December.
			manager.SetSeason();
			Assert.Equal("WINTER", manager.ht_booking.DataTable.Rows[0]["SEASON_ID"]);
		}

		[Fact]
		public void EarlyCheckInChargesOnlyAnActiveTierOfTheUsersOrganization()
		{
			GARRERIAMain main = new GARRERIAMain();
			StartTests.Start(new List<string>(), main.Run, form => { }, "admin");
			main.DbMain.ExecuteNonQuery(main.DbMain.GetSqlStringCommand("create table HT_CHARGES_CHECK_IN_BEFORE (FROM_HOUR decimal, TO_HOUR decimal, CHARGES_PERCENT decimal, ACTIVE bit, ORGANIZATION_ID varchar(20))"));
			System.Data.Common.DbCommand insert = main.DbMain.GetSqlStringCommand("insert into HT_CHARGES_CHECK_IN_BEFORE values (2, 4, 50, 0, @ORG), (2, 4, 30, 1, 'OTHER'), (2, 4, 20, 1, @ORG)");
			main.DbMain.AddInParameter(insert, "ORG", DbType.String, main.UserInfo.OrganizationID);
			main.DbMain.ExecuteNonQuery(insert);
			// A guest checks in 2.5 hours early; the deactivated tier and another organization's tier cover those hours too.
			Assert.Equal(20m, Ht_Charges_Check_In_Before.GetChargesPercent(main, 2.5m));
		}
	}
}
