/*
 * Describes a lookup table of work purposes: the type binds to one fixed table name and registers
 * five string columns, a key, an ID, two name columns and a status. Each constructor registers the
 * fields and, unless told to stay empty, loads rows. The first constructor registers the fields
 * before loading, while the other two load first and register afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.OfficeManagement.StationeryItem
{
    public class Dm_Ofm_Purpose_Of_Work : ObjectBase
    {
        public Dm_Ofm_Purpose_Of_Work(GARRERIAMain ftsmain) : base(ftsmain, "HRM_02_001_DM_OFM_PURPOSE_OF_WORK")
        {
            LoadFields();
            LoadData();
        }

        public Dm_Ofm_Purpose_Of_Work(GARRERIAMain ftsmain, bool nodanhmuc, bool isEmpty) : base(ftsmain, "HRM_02_001_DM_OFM_PURPOSE_OF_WORK", nodanhmuc)
        {
            if (!isEmpty)
                LoadData();

            LoadFields();
        }

        public Dm_Ofm_Purpose_Of_Work(GARRERIAMain ftsmain, bool isEmpty) : base(ftsmain, "HRM_02_001_DM_OFM_PURPOSE_OF_WORK")
        {
            if (!isEmpty)
                LoadData();

            LoadFields();
        }

        /// <summary>
        /// Rebuilds the field list from scratch on every call, so repeated calls never add
        /// duplicate entries. Each column is looked up through the field manager by table name.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PURPOSE_OF_WORK_KEY", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PURPOSE_OF_WORK_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DM", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DM_ENG", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HR_STATUS", DbType.String, true));
        }
    }
}
