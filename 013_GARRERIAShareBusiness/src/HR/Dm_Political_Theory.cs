/*
 * Describes the DM_POLITICAL_THEORY table as an ObjectBase. Four constructors choose between
 * loading rows, starting empty or working on a DataSet from the caller, and each of them finishes
 * by registering the same five columns. SetRole binds the table to the CRUD_DM_POLITICAL_THEORY
 * permission.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using System.Data;

namespace GARRERIA.ShareBusiness.HR
{
    public class Dm_Political_Theory : ObjectBase
    {
        public Dm_Political_Theory(GARRERIAMain ftsmain) : base(ftsmain, "DM_POLITICAL_THEORY")
        {
            LoadData();
            LoadFields();
        }
        public Dm_Political_Theory(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "DM_POLITICAL_THEORY")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Uses the caller's DataSet and does not call LoadData in this class's code, so the rows
        /// are whatever that set already holds.
        /// </summary>
        public Dm_Political_Theory(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "DM_POLITICAL_THEORY")
        {
            LoadFields();
        }
        /// <summary>
        /// LoadFields reads this.TableName, so its field lookups use whatever name the base
        /// constructor stores from these two name arguments.
        /// </summary>
        public Dm_Political_Theory(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, "DM_POLITICAL_THEORY")
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            this.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CLASS_LEVEL", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DESCRIPTION", DbType.String, false));
            // MAXVAL and CREATED_BY are the integer columns, while CLASS_LEVEL is registered as a
            // string.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MAXVAL", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREATED_BY", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREATED_DATE", DbType.DateTime, false));
        }

        public override void SetRole()
        {
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_POLITICAL_THEORY;

        }
    }
}
