using System;

namespace GARRERIA.Base.Classes
{
	public partial class ObjectBase
	{
		/// <summary>
		/// Check flags a business object passes with its code, name and audit columns in LoadFields
		/// (beside IsCheckId); false unless the object sets them.
		/// </summary>
		public bool IsCheckCode { get; set; }

		public bool IsCheckName { get; set; }

		public bool IsLog { get; set; }

		/// <summary>
		/// The object's select text, as LoadData starts it: "select &lt;FieldList or *&gt; from &lt;table&gt;".
		/// </summary>
		public virtual string TableSelectCommand
		{
			get { return "select " + (FieldList.Length > 0 ? FieldList : "*") + " from " + TableNameOrig; }
		}
	}
}
