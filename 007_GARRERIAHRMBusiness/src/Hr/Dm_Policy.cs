/*
 * Backs a policy table through ObjectBase. The constructors either load rows with LoadData or take
 * them from a supplied DataSet, and each one builds the five-entry column list in LoadFields.
 * SetRole is overridden with an empty body, so this class assigns no security function, unlike
 * Dm_Party_Cell.
 */
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;

namespace GARRERIA.HRMBusiness.HR
{
	/// <summary>
	/// Summary description for Dm_Policy.
	/// </summary>
	public class Dm_Policy : ObjectBase
	{
		#region Constructor
		/// <summary>
		/// Loads the rows first, then builds the field list.
		/// </summary>
		public Dm_Policy(GARRERIAMain ftsmain) : base(ftsmain, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5237436))
		{
			LoadData();
			LoadFields();
		}

		/// <summary>
		/// With isempty true the table is left unloaded, but FieldCollection is still built.
		/// </summary>
		public Dm_Policy(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5237436))
		{
            if (!isempty) LoadData();
            LoadFields();
		}

		/// <summary>
		/// Uses the caller's DataSet, so no query runs here.
		/// </summary>
		public Dm_Policy(GARRERIAMain ftsmain, System.Data.DataSet ds) : base(ftsmain, ds, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5237436))
		{
			LoadFields();
		}

		public Dm_Policy(GARRERIAMain ftsmain, System.Data.DataSet ds, string tablename) : base(ftsmain, ds, tablename, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5237436))
		{
			LoadFields();
		}
		#endregion

		public override void LoadFields()
		{
			// A new list is made on each call, so repeated calls do not duplicate entries. Each
			// entry's flag is true when its second looked-up number is nonzero.
			FieldCollection = new System.Collections.Generic.List<FieldInfo>();
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5237394), (DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(424816), A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(424820) != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5237413), (DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(424824), A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(424828) != 0));
			// This key and the two below also appear in Dm_Party_Cell's field list, and the last
			// two appear in Dm_Notification_Group's as well.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(12311), (DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(424832), A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(424836) != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(12435), (DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(424840), A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(424844) != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(11982), (DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(424848), A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(424852) != 0));
		}

		#region override methods
		/// <summary>
		/// The empty body leaves mMIRORIAFunction unset under either security mode, in contrast to
		/// Dm_Party_Cell's SetRole.
		/// </summary>
		public override void SetRole()
		{
		}
		#endregion
	}
}
