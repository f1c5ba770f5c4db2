// Stand-in for the project's fork of Enterprise Library Data over Mono.Data.Sqlite:
// a company the login form lists (Database.GetCompanyOnline).
namespace Microsoft.Practices.EnterpriseLibrary.Global.Classes
{
	public class CompanyInfo
	{
		public CompanyInfo(string id, string name)
		{
			Id = id;
			Name = name;
		}

		public string Id { get; set; }

		public string Name { get; set; }
	}
}
