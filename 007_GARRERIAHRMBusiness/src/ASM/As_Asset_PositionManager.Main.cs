using System.Text;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.ASM
{
	public partial class As_Asset_PositionManager
	{
		/// <summary>
		/// The database of the object's GARRERIAMain, under the name the class reads it by.
		/// </summary>
		private Database DbMain
		{
			get { return GARRERIAMain.DbMain; }
		}

		/// <summary>
		/// The statement of LoadData with its condition mark filled: parts[1] is the statement,
		/// parts[0] the mark in it and parts[3] the condition that takes the mark's place.
		/// </summary>
		StringBuilder SQLMain(string[] parts)
		{
			return new StringBuilder(parts[1].Replace(parts[0], string.Concat("WHERE ", parts[3])));
		}
	}

	/// <summary>The organization id LoadData compares the user's with (Common.Organization_Type_Enterprise).</summary>
	internal static class Common
	{
		public const string Organization_Type_Enterprise = "Organization_Type_Enterprise";
	}

	/// <summary>The step that LoadData calls as DatabasePermitUtils.GetDatabaseName(main): the name of the
	/// program's database (for the @DATABASE@ mark).</summary>
	internal static class DatabasePermitUtils
	{
		internal static string GetDatabaseName(GARRERIAMain garreriaMain)
		{
			return garreriaMain.DatabaseName;
		}
	}
}
