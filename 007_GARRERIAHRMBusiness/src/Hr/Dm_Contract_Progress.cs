/*
 * Defines a data object for one table, built like the other ObjectBase subclasses. Its
 * constructors set the name, optionally load rows, and always call LoadFields, which lists seven
 * columns, each with a DbType and a flag. It also overrides SetRole to bind the object to a
 * contract-progress permission, choosing between two security schemes according to
 * IsCheckSecurityNew.
 */
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using System.Data.Common;
using System.Data;
using GARRERIA.Tools;

namespace GARRERIA.HRMBusiness.HR
{
    public class Dm_Contract_Progress : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Loads immediately through the inherited LoadData, since this class does not override it.
        /// </summary>
        public Dm_Contract_Progress(GARRERIAMain ftsmain)
            : base(ftsmain, Obfuscation.StringStore.Get(5212214))
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// isempty true skips the query, so only the field list is built.
        /// </summary>
        public Dm_Contract_Progress(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, Obfuscation.StringStore.Get(5212214))
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Uses the rows the caller supplies in ds; nothing is queried.
        /// </summary>
        public Dm_Contract_Progress(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, Obfuscation.StringStore.Get(5212214))
        {
            LoadFields();
        }

        /// <summary>
        /// Passes the caller's table name to the base class in addition to the stored name.
        /// </summary>
        public Dm_Contract_Progress(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, Obfuscation.StringStore.Get(5212214))
        {
            LoadFields();
        }




        public override void LoadFields()
        {
            // A fresh list on each call replaces the old one instead of extending it; each flag is
            // true for any nonzero stored number.
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Obfuscation.StringStore.Get(5212020), (DbType)Obfuscation.NumberStore.Get(421180), Obfuscation.NumberStore.Get(421184) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Obfuscation.StringStore.Get(5212061), (DbType)Obfuscation.NumberStore.Get(421188), Obfuscation.NumberStore.Get(421192) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Obfuscation.StringStore.Get(5212106), (DbType)Obfuscation.NumberStore.Get(421196), Obfuscation.NumberStore.Get(421200) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Obfuscation.StringStore.Get(5212157), (DbType)Obfuscation.NumberStore.Get(421204), Obfuscation.NumberStore.Get(421208) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Obfuscation.StringStore.Get(11982), (DbType)Obfuscation.NumberStore.Get(421212), Obfuscation.NumberStore.Get(421216) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Obfuscation.StringStore.Get(12435), (DbType)Obfuscation.NumberStore.Get(421220), Obfuscation.NumberStore.Get(421224) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Obfuscation.StringStore.Get(3370149), (DbType)Obfuscation.NumberStore.Get(421228), Obfuscation.NumberStore.Get(421232) != 0));
        }



        /// <summary>
        /// Only one permission field is set, and which one depends on the security mode:
        /// IsCheckSecurityNew picks mMIRORIAFunction, otherwise GARRERIAFunction is used. A change to
        /// this permission has to be made in both branches.
        /// </summary>
        public override void SetRole()
        {
            // The mode is read each time SetRole runs, so whatever is in effect then decides which
            // field is set; the other field keeps its earlier value.
            if (this.GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_DM_CONTRACT_PROGRESS;
            }
            else
            {
                this.GARRERIAFunction = GARRERIA.Base.Security.GARRERIAFunctionCollection.DM_CONTRACT_PROGRESS;
            }
        }
    }
}
