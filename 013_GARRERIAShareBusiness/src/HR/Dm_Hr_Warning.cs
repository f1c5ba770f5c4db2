using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;

namespace GARRERIA.ShareBusiness.HR
{
    /// <summary>
    /// Lookup record for disciplinary warnings, keyed by Pk_Seq and carrying a Code, Name,
    /// Description and Status.
    /// </summary>
    public class Dm_Hr_Warning : ObjectBase
    {
        public Dm_Hr_Warning(GARRERIAMain ftsmain)
            : base(ftsmain,"DM_HR_Warning")
        {
            LoadData();
            LoadFields();
        }

        public Dm_Hr_Warning(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain,"DM_HR_Warning")
        {
            // Data is loaded only when isempty is false; true gives a record with columns declared
            // but no rows read.
            if (!isempty)
                LoadData();
            LoadFields();
        }

        public Dm_Hr_Warning(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "DM_HR_Warning")
        {            
            LoadFields();
        }

        public override void LoadFields()
        {
            base.FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pk_Seq", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Code", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Description", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Status", DbType.Int32, false));
        }
        /// <summary>
        /// The security mode picks which right guards the record: the new CRUD function, or the
        /// older GARRERIAFunction entry when IsCheckSecurityNew is false.
        /// </summary>
        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_HR_WARNING;
            }
            else
            {
                this.GARRERIAFunction = GARRERIAFunctionCollection.DM_HR_WARNING;
            }
        }
        /// <summary>
        /// Adds no rules of its own; validation is whatever the base class performs.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }
    }
}
