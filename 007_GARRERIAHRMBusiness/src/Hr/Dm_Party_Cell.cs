/*
 * Backs a party cell table through ObjectBase and narrows it by the type held in Party_Cell_Type.
 * LoadData adds that type to its query only when a check against an empty string passes, and
 * AddNew stamps the same type into each new row, so loading and inserting share one setting. The
 * constructors call LoadData before a caller can set the type. A load for one type therefore needs
 * the property set first and LoadData called again. SetRole picks a CRUD function only under the
 * newer security check.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;

namespace GARRERIA.HRMBusiness.HR
{
	/// <summary>
	/// Summary description for Dm_Party_Cell.
	/// </summary>
	public class Dm_Party_Cell : ObjectBase
	{
		#region Constructor
		/// <summary>
		/// LoadData runs here while Party_Cell_Type still holds its empty default.
		/// </summary>
		public Dm_Party_Cell(GARRERIAMain ftsmain) : base(ftsmain, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5214645))
		{
			LoadData();
			LoadFields();
		}

		/// <summary>
		/// With isempty true, loading is skipped altogether. Set Party_Cell_Type and call LoadData
		/// afterwards to fill rows for one type.
		/// </summary>
		public Dm_Party_Cell(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5214645))
		{
            if (!isempty) LoadData();
            LoadFields();
		}

		/// <summary>
		/// Rows come from the caller's DataSet, so this class applies no type filter to them.
		/// </summary>
		public Dm_Party_Cell(GARRERIAMain ftsmain, System.Data.DataSet ds) : base(ftsmain, ds, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5214645))
		{
			LoadFields();
		}

		public Dm_Party_Cell(GARRERIAMain ftsmain, System.Data.DataSet ds, string tablename) : base(ftsmain, ds, tablename, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5214645))
		{
			LoadFields();
		}
		#endregion

		#region variables
		/// <summary>
		/// Read by both LoadData and AddNew. It starts empty and this class never resets it.
		/// </summary>
		private string mPartyCellType = string.Empty;
		public string Party_Cell_Type
		{
			get { return mPartyCellType; }
			set { mPartyCellType = value; }
		}
		#endregion

		public override void LoadFields()
		{
			// A fresh list is built on each call, holding ten entries. Each entry is a column key
			// with its DbType and a flag set when the second looked-up number is nonzero.
			FieldCollection = new System.Collections.Generic.List<FieldInfo>();
			
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7285), (DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(424724), A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(424728) != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5214538), (DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(424732), A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(424736) != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5237201), (DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(424740), A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(424744) != 0));
			// AddNew fills this same column with Party_Cell_Type.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5237232), (DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(424748), A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(424752) != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5237263), (DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(424756), A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(424760) != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(313837), (DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(424764), A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(424768) != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(12311), (DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(424772), A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(424776) != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(12435), (DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(424780), A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(424784) != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(272352), (DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(424788), A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(424792) != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(11982), (DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(424796), A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(424800) != 0));
		}

		#region override methods
		public override void LoadData()
		{
            string sqlcmd = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5237290);
            // The type is appended only when the check against string.Empty passes. Otherwise the
            // base query runs unchanged.
            if (A.c78003aea202637a33cedb4990ffe2a08.c324b81e19024e7536cd92dffc5038cd9(Party_Cell_Type, string.Empty))
            {
                // The type is joined between two fixed fragments, with each single quote doubled
                // as SQL string literals require (a'b becomes a''b). The ?? operator covers a null
                // assigned through the property.
                sqlcmd = A.c728a5c05c76e1f196b388dcf2a0c7b01.c324b81e19024e7536cd92dffc5038cd9(sqlcmd, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5237347), (Party_Cell_Type ?? string.Empty).Replace("'", "''"), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(71643));
            }
            // The finished text goes to the base loader as a plain command with no bound
            // parameters.
            LoadDataByCommand(GARRERIAMain.DbMain.GetSqlStringCommand(sqlcmd));
		}
		
		public override DataRow AddNew()
		{
			// base.AddNew supplies the row, and this override only adds the type column.
			DataRow ret = base.AddNew();
			// A new row takes whatever type is set at that moment, so a blank type gives the row
			// an empty string here.
			ret[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5237232)] = Party_Cell_Type;
			// EndEdit commits the assignment before the row is returned.
			ret.EndEdit();
			return ret;
		}
		public override void SetRole()
		{
            // When the newer security check is off, mMIRORIAFunction keeps whatever value it
            // already had.
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_PARTY_CELL;
            }
		}
		public override void CheckBusinessRules()
		{
			// Only the base rules apply, and this class adds no checks of its own.
			base.CheckBusinessRules();
		}
		#endregion
	}
}
