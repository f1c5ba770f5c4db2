// The step that As_Assets_Verification_Plan.cs calls as GARRERIA.Base.Converts.ConvertString.BindingValueFrom(sql, op, condition).
namespace GARRERIA.Base.Converts
{
	internal static class ConvertString
	{
		/// <summary>The statement with the condition joined on by the operator (and/or).</summary>
		internal static string BindingValueFrom(string sql, string op, string condition)
		{
			return string.Concat(sql, " ", op, " ", condition);
		}
	}
}
