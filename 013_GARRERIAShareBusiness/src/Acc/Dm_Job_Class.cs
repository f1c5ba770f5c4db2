/*
 * Dm_Job_Class works on the Dm_Job_Class table as an ObjectBase record set of CCHP_S08 codes with
 * names, descriptions and notes. Constructors either load rows or, with isempty true or a caller's
 * DataSet, skip the load, and each then builds the field list; SetRole picks the permission id by
 * security scheme.
 */
namespace GARRERIA.ShareBusiness.Acc
{
    public class Dm_Job_Class : GARRERIA.Base.Classes.ObjectBase
    {
        public Dm_Job_Class(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Job_Class")
        {
            this.LoadData();
            this.LoadFields();
        }
        public Dm_Job_Class(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_Job_Class")
        {
            if (isempty == false) this.LoadData();
            LoadFields();
        }
        /// <summary>
        /// Uses the caller's DataSet and runs no load of its own.
        /// </summary>
        public Dm_Job_Class(GARRERIA.Base.Systems.GARRERIAMain ftsmain, System.Data.DataSet ds)
            : base(ftsmain, ds, "Dm_Job_Class")
        {
            this.LoadFields();
        }

        public override void LoadFields()
        {
            // A fresh list replaces any earlier one; CCHP_S08_Code is the only field registered
            // with false as the last argument.
            this.FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();
            this.FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "CCHP_S08_Code", System.Data.DbType.String, false));
            this.FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "CCHP_S08_Name", System.Data.DbType.String, true));
            this.FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "Description", System.Data.DbType.String, true));
            this.FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "Note", System.Data.DbType.String, true));
        }

        public override void SetRole()
        {
            // IsCheckSecurityNew selects which scheme receives the Dm_Job_Class function id.
            if (GARRERIAMain.IsCheckSecurityNew == true)
            {
                this.mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_DM_JOB_CLASS;
            }
            else
            {
                this.GARRERIAFunction = GARRERIA.Base.Security.GARRERIAFunctionCollection.DM_JOB_CLASS;
            }
        }
    }
}
