/*
 * Describes the service type table's columns; its constructors load rows, skip loading when
 * isempty is true, or work on a supplied DataSet, and then always build the field list.
 */
namespace GARRERIA.HRMBusiness.HIS
{
    using System;
    using System.Data;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Classes;
    using System.Collections.Generic;
    using GARRERIA.Base.Security;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
    public partial class Dm_His_Service_Type : ObjectBase
    {
        #region Section Constructor
        public Dm_His_Service_Type(GARRERIAMain ftsmain)
            : base(ftsmain, B.ClassName)

        {
            this.LoadData();
            this.LoadFields();
        }

        public Dm_His_Service_Type(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, B.ClassName)

        {
            // With isempty true no query runs, leaving only the field list built.
            if (!isempty) this.LoadData();
            this.LoadFields();
        }
        public Dm_His_Service_Type(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, B.ClassName)

        {
            this.LoadFields();
        }
        #endregion

        #region Section Init Field
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            // Type_Code and ID pass false as the last argument while Create_Uid and Create_Date
            // pass true; ID is Int64, as in the group class.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, B.Fields_Type_Code, DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, B.Fields_ID, DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, B.Fields_Create_Uid, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, B.Fields_Create_Date, DbType.DateTime, true));

        }
        #endregion


    }	
}
