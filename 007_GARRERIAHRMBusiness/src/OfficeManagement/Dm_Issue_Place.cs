/*
 * Describes a lookup table with an Int32 code, a name, a note, an id and an English name, filling
 * its rows at construction only when isempty is false. Loading is inherited from the base class.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness;

namespace GARRERIA.HRMBusiness.OfficeManagement
{
    public class Dm_Issue_Place : ObjectBase
    {
        public Dm_Issue_Place(GARRERIAMain ftsmain, bool isempty, bool NoDanhmuc)
            : base(ftsmain, ShareTableName.DM_ISSUE_PLACE_TABLE)
		{
			// Only isempty decides whether rows are read. The field list below is built either
			// way.
			if (!isempty)
			{
				LoadData();				
			}
            LoadFields();
		}

		public override void LoadFields()
		{
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            // The code column is typed Int32 and listed before the Guid id, so the field order
            // here differs from the id-first order used in the other tables.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, OFFICEMANAGER_ISSUE_PLACE.CODE_COLUMN, DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, OFFICEMANAGER_ISSUE_PLACE.NAME_COLUMN, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ShareColumnName.NOTE, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ShareColumnName.ID, DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ShareColumnName.ENGLISH_NAME, DbType.String, true));
		}
    }
}
