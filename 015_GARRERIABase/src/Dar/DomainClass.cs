namespace GARRERIA.Base.Domain
{
	/// <summary>
	/// A record placed on the map designer; DARPropertyObject shows and edits these properties of
	/// the selected one.
	/// </summary>
	public class DomainClass
	{
		public string Code { get; set; }
		public string MaskedId { get; set; }
		public string RoomClassId { get; set; }
		public string ReferenceData { get; set; }
	}
}
