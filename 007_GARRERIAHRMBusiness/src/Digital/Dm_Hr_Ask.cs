/*
 * Data object for the HR_ASK table built on ObjectBase. Its constructors choose whether rows are
 * loaded, and each one sets up field metadata. LoadFields declares nine HR_ASK columns with their
 * database types. When NoDanhmuc is false, LoadOtherDm adds the HR_ASK and HR_ASK_CLASS tables to
 * the shared DataSet, but only if they are not already there.
 */
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.HRMBusiness.ASK;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.Digital
{
    public class Dm_Hr_Ask : ObjectBase 
    {
        /// <summary>
        /// This overload always loads rows and registers the fields before doing so.
        /// </summary>
        public Dm_Hr_Ask(GARRERIAMain ftsmain) : base(ftsmain, "HR_ASK")
        {
            LoadFields();

            LoadData();
        }

        /// <summary>
        /// With isEmpty true, LoadData is skipped and only field metadata is set up.
        /// </summary>
        public Dm_Hr_Ask(GARRERIAMain ftsmain, bool isEmpty) : base(ftsmain, "HR_ASK")
        {
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// nodanhmuc is handed to the base constructor along with the table name.
        /// </summary>
        public Dm_Hr_Ask(GARRERIAMain ftsmain, bool isEmpty, bool nodanhmuc) : base(ftsmain, "HR_ASK",nodanhmuc)
        {
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {
            // A fresh list replaces any earlier one, so calling this again does not add duplicate
            // fields.
            this.FieldCollection = new List<Base.Systems.FieldInfo>();

            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ASK_ID", System.Data.DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_ID", System.Data.DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ASK_NAME", System.Data.DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ASK_CLASS_TYPE", System.Data.DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ASK_TYPE", System.Data.DbType.String, true));       
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CONTENT_ASK", System.Data.DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NOTE", System.Data.DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_ID", System.Data.DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREATE_DATE", System.Data.DbType.DateTime, true));
        }

        public override void LoadOtherDm()
        {
            if (this.NoDanhmuc == false)
            {
                // IndexOf returns -1 for a missing table; the check stops a second table with the
                // same name being added, which DataSet.Tables.Add would reject.
                if (this.DataSet.Tables.IndexOf("HR_ASK") < 0)
                {
                    var dtHR_ASK = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_ASK", "GARRERIA.HRMBusiness.Digital", "t_hr_ask");
                }

                if (this.DataSet.Tables.IndexOf("HR_ASK_CLASS") < 0)
                {
                    // The name HR_ASK_CLASS that ASK_CLASS gives its table matches the name
                    // checked just above.
                    this.DataSet.Tables.Add(Hr_Ask_Class.ASK_CLASS(this.GARRERIAMain));
                }
            }
        }
    }
}
