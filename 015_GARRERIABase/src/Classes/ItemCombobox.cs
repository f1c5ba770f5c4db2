using System;
using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Classes
{
	/// <summary>
	/// An item of a combo box: the value (Id) and the text shown (Name).
	/// </summary>
	[Serializable]
	public class ItemCombobox
	{
		public string Id { get; set; } = string.Empty;
		public string Name { get; set; } = string.Empty;
		public object Tag { get; set; }

		public ItemCombobox()
		{
		}

		public ItemCombobox(string id, string name)
		{
			Id = id;
			Name = name;
		}

		public ItemCombobox(string id, string name, object tag)
			: this(id, name)
		{
			Tag = tag;
		}

		/// <summary>
		/// The name is the resource text of key, or defaultname when there is none.
		/// </summary>
		public ItemCombobox(string id, ResourceManager resourcemanager, string key, string defaultname)
			: this(id, resourcemanager.GetLocalizedText(key, defaultname))
		{
		}

		public override string ToString()
		{
			return Name;
		}
	}
}
