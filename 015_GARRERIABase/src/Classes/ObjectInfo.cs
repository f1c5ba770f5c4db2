using System;

namespace GARRERIA.Base.Classes
{
	/// <summary>
	/// An id and the name shown for it (list and combo items).
	/// </summary>
	[Serializable]
	public class ObjectInfo
	{
		public string ID = string.Empty;
		public string Name = string.Empty;
		public object Tag;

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
