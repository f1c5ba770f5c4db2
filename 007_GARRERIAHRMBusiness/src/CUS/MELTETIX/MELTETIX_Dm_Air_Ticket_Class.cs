/*
 * Describes the air ticket class catalogue table as an ObjectBase bound to the table name passed
 * to the base. The constructor reads the rows unless isEmpty is set, then always registers the
 * field list. The LoadOtherDm override adds the airline company table to the same DataSet as a
 * related lookup, unless the no-catalogue flag is set.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
    public class MELTETIX_Dm_Air_Ticket_Class : ObjectBase
    {
        /// <summary>
        /// Passing isEmpty as true skips LoadData, so the object has no rows but still gets its
        /// field list.
        /// </summary>
        public MELTETIX_Dm_Air_Ticket_Class(GARRERIAMain garreriaMain, bool isEmpty,bool NoDanhMuc) : base(garreriaMain, "MELTETIX_Dm_Air_Ticket_Class", NoDanhMuc)
        {
            // Check isEmpty data
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {
            #region Load Fields
            // The list is created anew, so each call replaces the fields instead of adding to
            // them.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Name_VN", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Name_English", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Airline_Company", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.String, false));
            // Inactive and Auto are registered as strings, like every other field here.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Inactive", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Auto", DbType.String, false));
            #endregion
        }

        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                // MELTETIX_Dm_Airline_Company
                if (DataSet.Tables.IndexOf("MELTETIX_Dm_Airline_Company") < 0)
                {
                    // The IndexOf check loads the airline company table only if the shared DataSet
                    // lacks it, so repeated calls do not add it twice; the returned table is not
                    // used further.
                    DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "MELTETIX_Dm_Airline_Company", "Name_VN", "*");
                }
            }
        }
    }

}
