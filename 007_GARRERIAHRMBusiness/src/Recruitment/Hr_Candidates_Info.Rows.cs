using System.Data;

namespace GARRERIA.HRMBusiness.Recruitment
{
	public partial class Hr_Candidates_Info
	{
		/// <summary>The row's value of the field as text, for the messages of CheckBusinessRules.</summary>
		private static string GetValueNameDataRow(DataRow row, string field)
		{
			return row[field].ToString();
		}
	}
}
