// The statement maker that Ofm_Meeting_Room_Register.SyncStatus.cs calls as Libs.String.Methods.BuildSqlExec_StrParam(values).
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	internal static class Libs
	{
		internal static class String
		{
			internal static class Methods
			{
				/// <summary>EXEC followed by the values as text arguments, in order (an unset value as NULL).</summary>
				internal static string BuildSqlExec_StrParam(string[] values)
				{
					string[] args = new string[values.Length];
					for (int i = 0; i < values.Length; i++)
						args[i] = values[i] == null ? "NULL" : string.Concat("N'", values[i].Replace("'", "''"), "'");
					return string.Concat("EXEC ", string.Join(",", args));
				}
			}
		}
	}
}
