namespace GARRERIA.HRMBusiness.TempHtml
{
	/// <summary>
	/// Text helpers the mail templates read as StringTool.X: joining pieces and comparing texts.
	/// </summary>
	internal static class StringTool
	{
		internal static string Cats(params string[] values)
		{
			return string.Concat(values);
		}

		internal static bool IsEqualString(string first, string second)
		{
			return string.Equals(first, second);
		}

		/// <summary>
		/// The variable list of a mail template (the PaySlipData layout): seven names, which the
		/// callers fill in (Rpt_Email_Meeting_Room.cs, Rpt_Email_Ofm_Document.cs).
		/// </summary>
		internal static string[] GetT(string template)
		{
			return new string[7];
		}

		internal static string String_Join(params string[] values)
		{
			return string.Concat(values);
		}
	}
}
