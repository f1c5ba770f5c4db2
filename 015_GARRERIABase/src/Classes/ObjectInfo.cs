using System;

namespace GARRERIA.Base.Classes
{
	/// <summary>
	/// An id and the name shown for it (list and combo items).
	/// </summary>
	[Serializable]
	public class ObjectInfo
	{
		public string ID { get; set; } = string.Empty;
		public string Name { get; set; } = string.Empty;
		public object Tag { get; set; }

		public ObjectInfo(string id, string name)
		{
			ID = id;
			Name = name;
		}

		public ObjectInfo(string id, string name, object tag)
			: this(id, name)
		{
			Tag = tag;
		}

		public override string ToString()
		{
			return Name;
		}
	}
}
