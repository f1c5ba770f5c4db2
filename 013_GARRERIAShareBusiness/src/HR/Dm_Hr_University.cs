/*
 * Describes a record over the DM_HR_University table for the ObjectBase framework. Each
 * constructor hands the table name to the base class, then either reads rows through LoadData or
 * takes a supplied DataSet, and finally calls LoadFields to register nine columns with their
 * database types through FieldManager. Where LoadData runs, it comes before LoadFields. SetRole
 * fixes the CRUD function that guards access.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.ShareBusiness.HR
{
    public class Dm_Hr_University : ObjectBase
    {
        public Dm_Hr_University(GARRERIAMain ftsmain)
            : base(ftsmain, "DM_HR_University")
        {
            LoadData();
            LoadFields();
        }

        public Dm_Hr_University(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "DM_HR_University")
        {
            // Here rows are read when isempty is true; false declares the columns without reading
            // any.
            if (isempty)
                LoadData();
            LoadFields();
        }

        public Dm_Hr_University(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "DM_HR_University")
        {
            LoadFields();
        }

        /// <summary>
        /// Passes a caller-chosen table name to the base together with the fixed DM_HR_University
        /// name; no LoadData call is made here.
        /// </summary>
        public Dm_Hr_University(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "DM_HR_University")
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            // A new list replaces any earlier one, so calling LoadFields again leaves exactly
            // these nine entries rather than adding duplicates.
            this.FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pk_Seq", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Name_E", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Name_J", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Name_C", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Description", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Address", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Status", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Tax_Code", DbType.String, false));
        }
        public override void SetRole()
        {
            // Assigns only the CRUD function, without consulting IsCheckSecurityNew as the
            // warning, zodiac and marital status records do.
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_HR_UNIVERSITY;
        }
    }
}
