/*
 * Wraps the DM_MBO_CLASS table as an ObjectBase business object and lists its columns through the
 * shared field manager. Each constructor names the table to the base class and then calls
 * LoadFields. The first constructor always loads rows, the second loads them only when isempty is
 * false, and the third works on a DataSet the caller supplies.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.EVALUATION
{
    public class Dm_MBO_Class : ObjectBase
    {
        #region Constructors
        public Dm_MBO_Class(GARRERIAMain ftsmain)
            : base(ftsmain, "DM_MBO_CLASS")
        {
            // Rows are read before the field list is built, but LoadFields uses only
            // base.TableName and the field manager, so it does not depend on the loaded rows.
            LoadData();
            LoadFields();
        }

        public Dm_MBO_Class(GARRERIAMain ftsmain, bool isempty, bool NoDanhMuc)
            : base(ftsmain, "DM_MBO_CLASS", NoDanhMuc)
        {
            // With isempty true no rows are read, yet LoadFields still runs, so the column
            // descriptions are available on an empty object.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public Dm_MBO_Class(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "DM_MBO_CLASS")
        {
            LoadFields();
        }
        #endregion

        #region Initialization functions
        //Define Fields
        public override void LoadFields()
        {
            // A new list is created on each call, so calling LoadFields again replaces the field
            // set rather than extending it.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Pr_mbo", DbType.String, true));//Pr_mbo
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Mbo_Class", DbType.String, true));//Mbo_Class
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Note", DbType.String, false));//Note
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Modified_Date", DbType.DateTime, false));//Modified_Date
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Modified_User", DbType.String, false));//Modified_User
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Create_Date", DbType.DateTime, false));//Create_Date
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Create_User", DbType.String, false));//Create_User
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Time_Stamp", DbType.Binary, false));//Time_Stamp
        }

        #endregion

        #region XS003
        /// <summary>
        /// Adds no rules of its own, so validation is exactly what the base class performs.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }

        #endregion

    }
}
