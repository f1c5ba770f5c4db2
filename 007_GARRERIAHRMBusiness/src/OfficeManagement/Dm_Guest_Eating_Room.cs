/*
 * Describes a lookup table with an Int32 code, three name columns and a note. Rows are loaded at
 * construction unless an empty instance is requested, and the load itself comes from the base
 * class.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness;

namespace GARRERIA.HRMBusiness.OfficeManagement
{
    public class Dm_Guest_Eating_Room : ObjectBase
    {
        public Dm_Guest_Eating_Room(GARRERIAMain ftsmain)
            : base(ftsmain, ShareTableName.DM_GUEST_EATING_ROOM_TABLATE)
		{
            // Rows are loaded before the field list is built, the same order the other constructor
            // keeps.
            LoadData();
            LoadFields();
		}

        public Dm_Guest_Eating_Room(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, ShareTableName.DM_GUEST_EATING_ROOM_TABLATE)
        {
			// When isempty is true the table is left unfilled, but LoadFields still runs so the
			// column list exists.
			if (!isempty)
			{
				LoadData();				
			}
            LoadFields();
		}

        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            // The code column is registered as Int32 here, not as a string, so values bound to it
            // are treated as numbers.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMColumnName.LTYPE_CODE_COLUMN, DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMColumnName.LTYPE_NAME_COLUMN, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMColumnName.LTYPE_SHORT_NAME_COLUMN, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMColumnName.LTYPE_ENGLISH_NAME_COLUMN, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMColumnName.NOTE_COLUMN, DbType.String, true));
        }
	}
}
