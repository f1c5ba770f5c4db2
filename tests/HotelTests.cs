using System.Data;
using System.Reflection;
using System.Runtime.Serialization;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.Hotel;
using Xunit;

namespace GARRERIA.Tests
{
	/// <summary>
	/// Hotel rooms: saving a room from its edit form (Dm_Room.EndEdit, run by the form's save)
	/// keeps only the amenities given a quantity. The room is made without its constructor,
	/// which reads tables the test database lacks.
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
	}
}
