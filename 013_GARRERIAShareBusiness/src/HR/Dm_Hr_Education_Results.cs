/*
 * Describes the Dm_Hr_Education_Results table as an ObjectBase business object. Each constructor
 * passes the table name, and where given a DataSet and a table name, to the base, then always
 * calls LoadFields. Only the single-argument constructor and the bool constructor with isempty
 * false call LoadData first. SetRole links the object to its CRUD function constant.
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
    public class Dm_Hr_Education_Results : ObjectBase
    {
        public Dm_Hr_Education_Results(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Hr_Education_Results")
        {
            // Rows are loaded before the field list is set. The DataSet constructors skip this
            // step.
            LoadData();
            LoadFields();

        }

        public Dm_Hr_Education_Results(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_Hr_Education_Results")
        {
            // isempty set to true leaves the object without loaded data but with its four fields
            // registered.
            if (isempty == false)
                LoadData();
            LoadFields();
        }

        public Dm_Hr_Education_Results(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Dm_Hr_Education_Results")
        {
            LoadFields();
        }

        public Dm_Hr_Education_Results(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "Dm_Hr_Education_Results")
        {
            LoadFields();
        }

        //override chức năng load field cho từng đối tượng
        public override void LoadFields()
        {
            // The list is rebuilt from scratch on every call, and each field is resolved against
            // base.TableName.
            base.FieldCollection = new List<FieldInfo>();
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Education_Results_Id", DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Education_Results_Name", DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "User", DbType.String, true));
            // The DateTime field is registered as DbType.String like the other three, not as a
            // date type.
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "DateTime", DbType.String, true));
        }

        public override void SetRole()
        {
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_HR_EDUCATION_RESULTS;
        }
    }
}
