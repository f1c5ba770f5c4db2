/*
 * Describes the Dm_Hr_Collated_Relationship table as a business object built on ObjectBase. Every
 * constructor hands the table name to the base, and the DataSet constructors also pass an existing
 * DataSet and, optionally, a table name. Every constructor then calls LoadFields so the object
 * always has its field list. The first constructor calls LoadData before that, and the bool
 * constructor skips loading when isempty is true. SetRole links the object to its CRUD function
 * constant.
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
    public class Dm_Hr_Collated_Relationship : ObjectBase
    {
        public Dm_Hr_Collated_Relationship(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Hr_Collated_Relationship")
        {
            // Data is loaded before the field list is built. The DataSet constructors below never
            // call LoadData and only build the field list.
            LoadData();
            LoadFields();

        }

        public Dm_Hr_Collated_Relationship(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_Hr_Collated_Relationship")
        {
            // Passing true gives an object with no data loaded whose field list is still set.
            if (isempty == false)
                LoadData();
            LoadFields();
        }

        public Dm_Hr_Collated_Relationship(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Dm_Hr_Collated_Relationship")
        {
            LoadFields();
        }

        public Dm_Hr_Collated_Relationship(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "Dm_Hr_Collated_Relationship")
        {
            LoadFields();
        }

        //override chức năng load field cho từng đối tượng
        public override void LoadFields()
        {
            // A fresh list replaces any earlier one, so calling LoadFields again does not add
            // entries twice. Each field is looked up against base.TableName.
            base.FieldCollection = new List<FieldInfo>();
            // All four fields are registered as DbType.String with the same true flag passed to
            // GetFieldInfo.
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Collated_Relationship_Id", DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Collated_Relationship_Code", DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "N", DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "E", DbType.String, true));
        }

        public override void SetRole()
        {
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_HR_COLLATED_RELATIONSHIP;
        }
    }
}
