using System;

namespace GARRERIA.Base.Systems
{
	/// <summary>
	/// Texts of a report's fields and field groups, kept as resources keyed by the report id and the field id.
	/// </summary>
	public partial class ResourceManager
	{
		internal void SetFieldDisplayName(string reportId, object fieldId, string text)
		{
			UpdateResource(reportId + "." + fieldId, text);
		}

		internal void SetFieldGroupDisplayName(string reportId, object groupId, string text)
		{
			UpdateResource(reportId + "." + groupId, text);
		}

		/// <summary>The field's text; the field id itself when the report has none for it.</summary>
		internal string GetFieldDisplayName(string reportId, object fieldId)
		{
			return GetLocalizedText(reportId + "." + fieldId, Convert.ToString(fieldId));
		}

		/// <summary>The text of a line of a financial report; its own description when none is stored.</summary>
		internal string GetFinancialReportDescription(string reportId, string idField, string description)
		{
			return GetLocalizedText(reportId + "." + idField, description);
		}

		/// <summary>The Vietnamese text when the program runs in Vietnamese, the English one otherwise.</summary>
		internal string GetLanguage(string vietnamese, string english)
		{
			return mainBase.Language == Language.VN ? vietnamese : english;
		}
	}
}
