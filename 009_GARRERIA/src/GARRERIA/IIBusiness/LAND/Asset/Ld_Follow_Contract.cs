/*
 * Loads rows of the table named by StringTable entry 125932 using SQL built at run time from
 * StringTable pieces, an optional field list, an optional condition and an organization filter,
 * and then adds one lookup table to the same DataSet.
 */
using System.Data;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using App.Helpers;
namespace GARRERIA.IIBusiness.LAND.Asset
{
	public class Ld_Follow_Contract : ObjectBase {
		#region Hàm dựng khởi tạo đối tượng truy vấn
		public Ld_Follow_Contract ( GARRERIAMain ftsmain ): base ( ftsmain, StringTable.Get(125932) )
		{
		LoadFields ( );
		LoadData ( );

				}		public Ld_Follow_Contract ( GARRERIAMain ftsmain , bool isempty ): base ( ftsmain, StringTable.Get(125932) )
		{
		if(!isempty)
		{
		LoadData ( );
		}
		LoadFields ( );

				}
		#endregion
		public override void LoadFields( )
		{
			FieldCollection = new List<FieldInfo>();			
// All five fields pass true as the last GetFieldInfo argument, and the amount field at entry
// 123171 is typed Double rather than Currency.
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(113815), DbType.String,true ));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(123111), DbType.String,true ));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(123146), DbType.Date,true ));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(123171), DbType.Double,true ));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(15419), DbType.String,true ));

		}		public override void LoadOtherDm ( )
		{
		if(this.DataSet.Tables.IndexOf(StringTable.Get(121605)) < 0)
		{
		DataTable contractTable=this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, StringTable.Get(121605), StringTable.Get(125533), StringTable.Get(11227));
		}

		}		public override void LoadData ( )
		{
		string sql = StringTable.Get(125570);
		// A non-empty FieldList replaces the default query entirely with one built from that list
		// and TableNameOrig.
		if (this.FieldList.Length > 0)
        {
        sql=StringTable.Get(7954) + this.FieldList + StringTable.Get(7969) + this.TableNameOrig;
        }
		// There are four cases, each appending text after entry 7982: the condition with the
		// organization filter; the condition with the user's organization id and code values; the
		// filter alone; or the id and code values alone. For example, with an empty Condittion and
		// IsOrganizationFilter false, sql gains entry 7982, the id string for TableNameOrig, entry
		// 7997 and then the code value for the current user.
		if (this.Condittion.Length > 0)
		{
		if (this.IsOrganizationFilter)
		{
		sql=sql + StringTable.Get(7982) + this.Condittion + StringTable.Get(7997) + this.GetOrganizationFilter();
		}
		else
		{
		sql=sql + StringTable.Get(7982) + this.Condittion + StringTable.Get(7997) + GARRERIAMain.IdManager.GetStringValue(this.TableNameOrig,GARRERIAMain.UserInfo.OrganizationID) + StringTable.Get(7997) + GARRERIAMain.OrgManager.GetCodeValue(this.TableNameOrig,GARRERIAMain.UserInfo.OrganizationID,GARRERIAMain.UserInfo.UserID );
		}
		}
		else if ( this.IsOrganizationFilter )
        {
        sql=sql + StringTable.Get(7982) + this.GetOrganizationFilter();
        }
		else
		{
		sql=sql + StringTable.Get(7982) + GARRERIAMain.IdManager.GetStringValue(this.TableNameOrig,GARRERIAMain.UserInfo.OrganizationID) + StringTable.Get(7997) + GARRERIAMain.OrgManager.GetCodeValue(this.TableNameOrig,GARRERIAMain.UserInfo.OrganizationID,GARRERIAMain.UserInfo.UserID );
		}

		// IdField, when set, is appended last after entry 117549, so it always follows the filter
		// text.
		if (this.IdField.Length > 0)
        {
        sql=sql + StringTable.Get(117549) + this.IdField;
        }
		// Clearing first keeps rows from an earlier call out of the reloaded table, and the null
		// check covers the first load.
		if ( DataTable != null )
        {
        DataTable.Clear();
        }		GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql),DataSet,TableName);
		
		// The lookup table is added only if the DataSet does not already hold one with that name.
		LoadOtherDm ( );
		}

	}
}
