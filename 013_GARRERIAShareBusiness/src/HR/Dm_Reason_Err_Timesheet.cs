/*
 * Maps the TBuV table onto ObjectBase: each constructor hands the table name to the base, fetches
 * rows through LoadData unless is_empty is true, and then builds the field list.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using System.Collections.Generic;
using System.Data;
namespace GARRERIA.ShareBusiness.HR
{
    public class Dm_Reason_Err_Timesheet : ObjectBase
    {
        /// <summary>
        /// Passes nodanhmuc to the base unchanged; the other constructor omits it.
        /// </summary>
        public Dm_Reason_Err_Timesheet(GARRERIAMain ftsmain, bool nodanhmuc, bool is_empty) : base(ftsmain, "TBuV", nodanhmuc)
        {
            if (is_empty == false) LoadData();
            LoadFields();
        }

        public Dm_Reason_Err_Timesheet(GARRERIAMain ftsmain, bool is_empty) : base(ftsmain, "TBuV")
        {
            if (is_empty == false) LoadData();
            LoadFields();
        }

        /// <summary>
        /// Replaces FieldCollection with a new list on every call, so calling it twice does not
        /// duplicate the five string fields.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Err_ts_Id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ESol_Code", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Err_Reason", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Grade", DbType.String, false));
        }
    }
}
