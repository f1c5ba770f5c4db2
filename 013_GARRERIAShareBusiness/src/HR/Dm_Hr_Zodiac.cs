/*
 * Describes a record over the DM_HR_Zodiac table. The base class receives the table name,
 * constructors either run LoadData or wrap a supplied DataSet, and every constructor ends with
 * LoadFields, which registers six columns with their database types. Where LoadData runs, it
 * precedes LoadFields. SetRole picks the guarding right from the security mode, and the
 * LoadOtherDm and RefreshDm overrides are left empty.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using System.Data;
using System.Collections.Generic;

namespace GARRERIA.ShareBusiness.HR
{
    public class Dm_Hr_Zodiac : ObjectBase
    {
        public Dm_Hr_Zodiac(GARRERIAMain ftsmain)
            : base(ftsmain,"DM_HR_Zodiac")
        {
            LoadData();
            LoadFields();
        }

        public Dm_Hr_Zodiac(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain,"DM_HR_Zodiac")
        {
            // Rows are read only when isempty is false.
            if (!isempty)
                LoadData();
            LoadFields();
        }

        public Dm_Hr_Zodiac(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "DM_HR_Zodiac")
        {            
            LoadFields();
        }

        /// <summary>
        /// The extra tablename argument goes to the base constructor together with the fixed
        /// DM_HR_Zodiac name; no rows are read here.
        /// </summary>
        public Dm_Hr_Zodiac(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "DM_HR_Zodiac")
        {            
            LoadFields();
        }
        public override void LoadFields()
        {
            // Pk_Seq is registered fifth here, after the text columns; the fresh list means
            // repeated calls do not duplicate entries.
            this.FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Code", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Period", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Description", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pk_Seq", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Status", DbType.Int32, false));
        }
        public override void SetRole()
        {
            // IsCheckSecurityNew chooses between the CRUD function and the older GARRERIAFunction
            // right.
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_HR_ZODIAC;
            }
            else
            {
                this.GARRERIAFunction = GARRERIAFunctionCollection.DM_HR_ZODIAC;
            }
        }
        /// <summary>
        /// Empty override: calling it does nothing for this record.
        /// </summary>
        public override void LoadOtherDm()
        {
            
        }

        /// <summary>
        /// Empty override as well, so a refresh request has no effect here.
        /// </summary>
        public override void RefreshDm()
        {
           
        }
    }
}
