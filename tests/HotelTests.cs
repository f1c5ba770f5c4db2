using System.Data;
using System.Reflection;
using System.Runtime.Serialization;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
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
	/// record with a deleted line. Objects are made without their constructors, which read tables
	/// the test database lacks.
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
	}
}
