/*
 * Defines a record object over the database table named by StringTable entry 125494: it builds a
 * list of field descriptions and fills a shared DataSet from SQL text that is also kept in
 * StringTable. The constructors decide how much is loaded. The plain constructor queries rows and
 * then builds the field list. The flag constructor can skip the query. The DataSet constructor
 * builds only the field list over data the caller supplies. Every load path ends in LoadOtherDm,
 * which adds lookup tables to the same DataSet only when a table with that name is not already
 * there, so repeated loads reuse existing tables.
 */
using System.Data;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using App.Helpers;
namespace GARRERIA.IIBusiness.LAND.Asset
{
	public class LD_Contract_Warning : ObjectBase {
		#region Hàm dựng khởi tạo đối tượng truy vấn
		/// <summary>
		/// Runs the query first and builds the field list second; both work against the table name
		/// given to the base constructor.
		/// </summary>
		public LD_Contract_Warning ( GARRERIAMain ftsmain ): base ( ftsmain, StringTable.Get(125494) )
		{
		LoadData ( );
		LoadFields ( );

				}		public LD_Contract_Warning ( GARRERIAMain ftsmain , bool isempty ): base ( ftsmain, StringTable.Get(125494) )
		{
		// With isempty true, no query runs and the object only gets its field list; this
		// constructor does not pass the flag on to the base constructor.
		if(!isempty)
		{
		LoadData ( );
		}
		LoadFields ( );

				}
		/// <summary>
		/// Wraps a DataSet that the caller already holds, so no query runs here; only the field
		/// list is built.
		/// </summary>
		public LD_Contract_Warning ( GARRERIAMain ftsmain, DataSet ds ): base ( ftsmain, ds, StringTable.Get(125494) )
		{
		LoadFields ( );
				}
		#endregion
		public override void LoadFields( )
		{
			// The list is rebuilt from scratch on each call, so calling this twice does not
			// duplicate entries. Entries keep the order in which they are added, and only the
			// first passes true as the last GetFieldInfo argument; every other entry passes false.
			FieldCollection = new List<FieldInfo>();			
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(5237), DbType.Guid, true));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(118803), DbType.Guid, false));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(113167), DbType.String, false));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(10791), DbType.String, false));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(5253), DbType.String, false));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(120971), DbType.String, false));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(113058), DbType.String, false));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(121008), DbType.String, false));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(121031), DbType.Date, false));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(121058), DbType.Currency, false));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(121077), DbType.Currency, false));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(121104), DbType.Int32, false));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(121131), DbType.Date, false));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(6768), DbType.Int32, false));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(5406), DbType.String, false));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(113829), DbType.String, false));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(121156), DbType.String, false));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(117785), DbType.String, false));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(10720), DbType.Date, false));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(10739), DbType.Date, false));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(121181), DbType.Int32, false));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(121204), DbType.Int32, false));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(113815), DbType.String, false));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(123111), DbType.String, false));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(123146), DbType.Date, false));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(123171), DbType.Currency, false));

		}		public override void LoadOtherDm ( )
		{
		// Each lookup table is loaded only when IndexOf returns -1, meaning the DataSet has no
		// table by that name, so repeated calls reuse a table that is already present.
		if(this.DataSet.Tables.IndexOf(StringTable.Get(13480)) < 0)
		{
		GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, StringTable.Get(13480), StringTable.Get(118105), StringTable.Get(11227));
		}
		if(this.DataSet.Tables.IndexOf(StringTable.Get(113764)) < 0)
		{
		DataTable lookupTable1=this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, StringTable.Get(113764), StringTable.Get(36391), StringTable.Get(11227));
		}
		if(this.DataSet.Tables.IndexOf(StringTable.Get(113527)) < 0)
		{
		this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, StringTable.Get(113527), StringTable.Get(121330), StringTable.Get(11227));
		}
		if(this.DataSet.Tables.IndexOf(StringTable.Get(121381)) < 0)
		{
		DataTable lookupTable2=this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, StringTable.Get(113128), StringTable.Get(36391), StringTable.Get(11227));
		}
		if(this.DataSet.Tables.IndexOf(StringTable.Get(752)) < 0)
		{
		DataTable lookupTable3=this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, StringTable.Get(752), StringTable.Get(118007), StringTable.Get(11227));
		}
		if(this.DataSet.Tables.IndexOf(StringTable.Get(113887)) < 0)
		{
		this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, StringTable.Get(113887), StringTable.Get(121414), StringTable.Get(11227));
		}
		if(this.DataSet.Tables.IndexOf(StringTable.Get(118964)) < 0)
		{
		DataTable lookupTable4=this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, StringTable.Get(118964), StringTable.Get(123198), StringTable.Get(11227));
		}

		}
		public override void LoadEmptyData ( )
		{
		// Loads the result of a separate SQL text from StringTable into the table named TableName.
		string sql = StringTable.Get(123233);
		GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql),DataSet,TableName);
		// Points DataTable at the table just filled; LoadData makes no such assignment.
		DataTable = DataSet.Tables[ TableName ];
		LoadOtherDm ( );
		}		public override void LoadData ( )
		{
		string sql = StringTable.Get(123593);
		// A non-empty Condittion is appended after a fixed separator string. For example, a
		// Condittion of length 0 leaves sql equal to entry 123593, so the base query runs
		// unchanged.
		if (this.Condittion.Length > 0)
		{
		sql += StringTable.Get(125485) + this.Condittion;
		}
		// Existing rows are removed first so that a reload does not keep rows from an earlier
		// call; DataTable can still be null on the first load, which is why the check is needed.
		if ( DataTable != null )
        {
        DataTable.Clear();
        }		GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql),DataSet,TableName);
		
		// Lookup tables are added only after the main rows are in the DataSet.
		LoadOtherDm ( );
		}
	}
}
