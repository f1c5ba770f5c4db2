/*
 * Wraps the Hr_Recruitment_Channels table together with the Rc_Agency and Hr_Unit lookups it uses.
 * The constructors differ in where the data comes from. The plain one queries through LoadData,
 * and the boolean one can skip that query. The DataSet ones take an existing DataSet and call no
 * LoadData here. Each constructor calls LoadFields last.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using GARRERIA.Base;

namespace GARRERIA.HRMBusiness.Recruitment
{
    public class Hr_Recruitment_Channels : GARRERIA.Base.Classes.ObjectBase
    {
        public Hr_Recruitment_Channels(GARRERIAMain ftsmain)
            : base(ftsmain, "Hr_Recruitment_Channels")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Passing true skips LoadData, so only the field list is set up.
        /// </summary>
        public Hr_Recruitment_Channels(GARRERIAMain ftsmain, bool isempty): base(ftsmain, "Hr_Recruitment_Channels")
        {
            if(! isempty) LoadData();
            LoadFields();
        }

        public Hr_Recruitment_Channels(GARRERIAMain ftsmain, DataSet ds): base(ftsmain, ds, "Hr_Recruitment_Channels")
        {
            LoadFields();
        }
        /// <summary>
        /// tablename is handed to the base constructor together with the fixed table name.
        /// </summary>
        public Hr_Recruitment_Channels(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "Hr_Recruitment_Channels")
        {
            LoadFields();
        }

        /// <summary>
        /// Registers the column metadata for this table; Recruitment_channels_name is the only
        /// entry passed with the flag set to true.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Recruitment_channels_id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Recruitment_channels_name", DbType.String, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Recruitment_Channels_Code", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Remark", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Create_by", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Create_date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Update_by", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Update_date", DbType.DateTime, false));
        }

        /// <summary>
        /// Each lookup is loaded into the DataSet only if it is absent, so a shared DataSet is not
        /// reloaded; both calls pass Agency_name as the display column.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("Rc_Agency") < 0)
            {
                DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Rc_Agency", GARRERIADatabase.VIEW_ID, "Agency_name");
            }

            if (DataSet.Tables.IndexOf("Hr_Unit") < 0)
            {
                DataTable dt2 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Unit", GARRERIADatabase.VIEW_ID, "Agency_name");
            }
        }
        
        /// <summary>
        /// Reloads both lookups whether or not they are already present.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Rc_Agency", GARRERIADatabase.VIEW_ID, "Agency_name");
            DataTable dt2 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Unit", GARRERIADatabase.VIEW_ID, "Agency_name");
        }

        public override void SetRole()
        {

        }
    }
    
    
}
