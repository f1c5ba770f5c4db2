// The statement that Dg_Work_Handover.cs builds as MyLib.EM(verb, table, rest): the rest already
// names the table, so the verb and the rest make the statement.
namespace GARRERIA.HRMBusiness.Digital
{
	internal static class MyLib
	{
		internal static string EM(string verb, string table, string rest)
		{
			return string.Concat(verb, " ", rest);
		}
	}
}
