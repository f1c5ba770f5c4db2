/*
 * Describes the Dm_Hr_Education_Status table as an ObjectBase business object. It follows the same
 * shape as the other catalog classes: the constructors set the table name in the base, optionally
 * call LoadData, and then always call LoadFields. The two DataSet constructors never load data
 * themselves. SetRole assigns the CRUD function constant for this table.
 */
using System;
using System.Collections.Generic;

using System.Data;
using System.Data.Common;

using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

using GARRERIA.Base.Security;

using DevExpress.XtraReports.UI;

using System.Xml.Serialization;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GARRERIA.ShareBusiness.HR
{
    public class Dm_Hr_Education_Status : ObjectBase
    {
        public Dm_Hr_Education_Status(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Hr_Education_Status")
        {
            // LoadData comes before LoadFields, so the field list is built after the rows are
            // fetched.
            LoadData();
            LoadFields();

        }

        public Dm_Hr_Education_Status(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_Hr_Education_Status")
        {
            // Passing true gives an object with no rows loaded whose field list is still ready.
            if (isempty == false)
                LoadData();
            LoadFields();
        }

        public Dm_Hr_Education_Status(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Dm_Hr_Education_Status")
        {
            LoadFields();
        }

        public Dm_Hr_Education_Status(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "Dm_Hr_Education_Status")
        {
            LoadFields();
        }

        //override chức năng load field cho từng đối tượng
        public override void LoadFields()
        {
            // A new list replaces any earlier one, so repeated calls never duplicate fields.
            // Lookups use base.TableName.
            base.FieldCollection = new List<FieldInfo>();
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Education_Status_Id", DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Education_Status_Name", DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "User", DbType.String, true));
            // As with the other fields, DateTime is registered as DbType.String with the same true
            // flag.
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "DateTime", DbType.String, true));
        }

        public override void SetRole()
        {
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_HR_EDUCATION_STATUS;
        }
    }
}
