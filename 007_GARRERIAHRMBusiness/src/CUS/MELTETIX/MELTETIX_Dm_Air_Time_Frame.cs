/*
 * Describes the air time frame catalogue table, whose rows refer to a ticket class through
 * Air_Ticket_Class. The constructor reads the rows unless isEmpty is set, then registers the
 * fields. This class has no LoadOtherDm override, so it adds no lookup table of its own.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
    public class MELTETIX_Dm_Air_Time_Frame : ObjectBase
    {
        public MELTETIX_Dm_Air_Time_Frame(GARRERIAMain garreriaMain, bool isEmpty, bool NoDanhMuc) : base(garreriaMain, "MELTETIX_Dm_Air_Time_Frame", NoDanhMuc)
        {
            // Check isEmpty data
            if (!isEmpty)
            {
                // LoadData runs before LoadFields, so the field list is built after any rows have
                // been read.
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Load lại tên trường
        /// </summary>
        public override void LoadFields()
        {
            #region Load Fields
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Air_Ticket_Class", DbType.String, false));
            // Start_Time and End_Time are the only DateTime fields. Every other field, including
            // Price_per_day, is registered as a string.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Start_Time",  DbType.DateTime , false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "End_Time", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Price_per_day", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Inactive", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Auto", DbType.String, false));
            #endregion
        }
    }

}
