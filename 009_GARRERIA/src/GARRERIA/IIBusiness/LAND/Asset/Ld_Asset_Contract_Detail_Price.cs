/*
 * Describes the table-backed object named by StringTable entry 123050 with six fields typed Guid,
 * Guid, String, Decimal, Date and Date, where only the first field passes true to GetFieldInfo. It
 * overrides only LoadFields, so loading rows is left to ObjectBase.
 */
using System.Data;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using App.Helpers;
namespace GARRERIA.IIBusiness.LAND.Asset
{
	public class Ld_Asset_Contract_Detail_Price : ObjectBase {
		#region Hàm dựng khởi tạo đối tượng truy vấn
		public Ld_Asset_Contract_Detail_Price ( GARRERIAMain ftsmain ): base ( ftsmain, StringTable.Get(123050) )
		{
		// Builds the field list before loading rows, which is the reverse of the order used in
		// LD_Contract_Warning; the flag constructor also passes isempty on to the base
		// constructor.
		LoadFields ( );
		LoadData ( );

				}		public Ld_Asset_Contract_Detail_Price ( GARRERIAMain ftsmain , bool isempty ): base ( ftsmain, StringTable.Get(123050), isempty )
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
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(5237), DbType.Guid, true));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(118803), DbType.Guid, false));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(15419), DbType.String, false));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(122963), DbType.Decimal, false));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(122988), DbType.Date, false));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(123021), DbType.Date, false));

		}
	}
}
